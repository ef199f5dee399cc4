using Lanrotia.NoiseSafe.String_Resources;

namespace Lanrotia.NoiseSafe.Open_Result_Dlg
{
    partial class OpenResultDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.questionLabel = new Telerik.WinControls.UI.RadLabel();
            this.updateGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.updateResultToView = new Telerik.WinControls.UI.RadRadioButton();
            this.updateViewToResult = new Telerik.WinControls.UI.RadRadioButton();
            this.dontAskMeAgain = new Telerik.WinControls.UI.RadCheckBox();
            this.okButton = new Telerik.WinControls.UI.RadButton();
            this.cancelButton = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.questionLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateGroupBox)).BeginInit();
            this.updateGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updateResultToView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateViewToResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dontAskMeAgain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // questionLabel
            // 
            this.questionLabel.AutoSize = false;
            this.questionLabel.Location = new System.Drawing.Point(12, 12);
            this.questionLabel.Name = "questionLabel";
            this.questionLabel.Size = new System.Drawing.Size(396, 36);
            this.questionLabel.TabIndex = 0;
            this.questionLabel.Text = SRDialogs.RecalculateQuestion;
            // 
            // updateGroupBox
            // 
            this.updateGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.updateGroupBox.Controls.Add(this.updateResultToView);
            this.updateGroupBox.Controls.Add(this.updateViewToResult);
            this.updateGroupBox.HeaderText = "";
            this.updateGroupBox.Location = new System.Drawing.Point(12, 54);
            this.updateGroupBox.Name = "updateGroupBox";
            this.updateGroupBox.Size = new System.Drawing.Size(396, 72);
            this.updateGroupBox.TabIndex = 1;
            // 
            // updateResultToView
            // 
            this.updateResultToView.Location = new System.Drawing.Point(10, 16);
            this.updateResultToView.Name = "updateResultToView";
            this.updateResultToView.Size = new System.Drawing.Size(376, 20);
            this.updateResultToView.TabIndex = 0;
            this.updateResultToView.Text = SRDialogs.UpdateResultToView;
            // 
            // updateViewToResult
            // 
            this.updateViewToResult.Location = new System.Drawing.Point(10, 42);
            this.updateViewToResult.Name = "updateViewToResult";
            this.updateViewToResult.Size = new System.Drawing.Size(376, 20);
            this.updateViewToResult.TabIndex = 1;
            this.updateViewToResult.Text = SRDialogs.UpdateViewToResult;
            // 
            // dontAskMeAgain
            // 
            this.dontAskMeAgain.Location = new System.Drawing.Point(12, 138);
            this.dontAskMeAgain.Name = "dontAskMeAgain";
            this.dontAskMeAgain.Size = new System.Drawing.Size(200, 20);
            this.dontAskMeAgain.TabIndex = 2;
            this.dontAskMeAgain.Text = SRDialogs.DontAskMeAgain;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(196, 170);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 24);
            this.okButton.TabIndex = 3;
            this.okButton.Text = SRDialogs.Ok;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(308, 170);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 24);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = SRGeneral.Cancel;
            // 
            // OpenResultDlg
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(420, 206);
            this.Controls.Add(this.questionLabel);
            this.Controls.Add(this.updateGroupBox);
            this.Controls.Add(this.dontAskMeAgain);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenResultDlg";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = SRDialogs.RecalculateTitle;
            ((System.ComponentModel.ISupportInitialize)(this.questionLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateGroupBox)).EndInit();
            this.updateGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.updateResultToView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateViewToResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dontAskMeAgain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel questionLabel;
        private Telerik.WinControls.UI.RadGroupBox updateGroupBox;
        private Telerik.WinControls.UI.RadRadioButton updateResultToView;
        private Telerik.WinControls.UI.RadRadioButton updateViewToResult;
        private Telerik.WinControls.UI.RadCheckBox dontAskMeAgain;
        private Telerik.WinControls.UI.RadButton okButton;
        private Telerik.WinControls.UI.RadButton cancelButton;
    }
}
