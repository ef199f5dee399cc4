namespace Lanrotia.NoiseSafe.Profile_Chart
{
    partial class SelectDecorationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new Telerik.WinControls.UI.RadButton();
            this.okButton = new Telerik.WinControls.UI.RadButton();
            this.decorationGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.audioEventsCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.exclusionZonesCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.notesCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.pausesCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decorationGroupBox)).BeginInit();
            this.decorationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.audioEventsCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exclusionZonesCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notesCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pausesCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(128, 150);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(107, 24);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancel";
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(12, 150);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(107, 24);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "Copy";
            // 
            // decorationGroupBox
            // 
            this.decorationGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.decorationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decorationGroupBox.Controls.Add(this.audioEventsCheckBox);
            this.decorationGroupBox.Controls.Add(this.exclusionZonesCheckBox);
            this.decorationGroupBox.Controls.Add(this.notesCheckBox);
            this.decorationGroupBox.Controls.Add(this.pausesCheckBox);
            this.decorationGroupBox.HeaderText = "Decorations";
            this.decorationGroupBox.Location = new System.Drawing.Point(12, 12);
            this.decorationGroupBox.Name = "decorationGroupBox";
            this.decorationGroupBox.Size = new System.Drawing.Size(223, 122);
            this.decorationGroupBox.TabIndex = 2;
            this.decorationGroupBox.Text = "Decorations";
            // 
            // audioEventsCheckBox
            // 
            this.audioEventsCheckBox.Location = new System.Drawing.Point(5, 21);
            this.audioEventsCheckBox.Name = "audioEventsCheckBox";
            this.audioEventsCheckBox.Size = new System.Drawing.Size(85, 18);
            this.audioEventsCheckBox.TabIndex = 0;
            this.audioEventsCheckBox.Text = "Audio Events";
            this.audioEventsCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.audioEventsCheckBox_ToggleStateChanged);
            // 
            // exclusionZonesCheckBox
            // 
            this.exclusionZonesCheckBox.Location = new System.Drawing.Point(5, 45);
            this.exclusionZonesCheckBox.Name = "exclusionZonesCheckBox";
            this.exclusionZonesCheckBox.Size = new System.Drawing.Size(99, 18);
            this.exclusionZonesCheckBox.TabIndex = 1;
            this.exclusionZonesCheckBox.Text = "Exclusion Zones";
            this.exclusionZonesCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.exclusionZonesCheckBox_ToggleStateChanged);
            // 
            // notesCheckBox
            // 
            this.notesCheckBox.Location = new System.Drawing.Point(5, 69);
            this.notesCheckBox.Name = "notesCheckBox";
            this.notesCheckBox.Size = new System.Drawing.Size(50, 18);
            this.notesCheckBox.TabIndex = 3;
            this.notesCheckBox.Text = "Notes";
            this.notesCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.notesCheckBox_ToggleStateChanged);
            // 
            // pausesCheckBox
            // 
            this.pausesCheckBox.Location = new System.Drawing.Point(5, 93);
            this.pausesCheckBox.Name = "pausesCheckBox";
            this.pausesCheckBox.Size = new System.Drawing.Size(54, 18);
            this.pausesCheckBox.TabIndex = 2;
            this.pausesCheckBox.Text = "Pauses";
            this.pausesCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.pausesCheckBox_ToggleStateChanged);
            // 
            // SelectDecorationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(247, 186);
            this.Controls.Add(this.decorationGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDecorationForm";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Required Items";
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decorationGroupBox)).EndInit();
            this.decorationGroupBox.ResumeLayout(false);
            this.decorationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.audioEventsCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exclusionZonesCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notesCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pausesCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadButton cancelButton;
        private Telerik.WinControls.UI.RadButton okButton;
        private Telerik.WinControls.UI.RadGroupBox decorationGroupBox;
        private Telerik.WinControls.UI.RadCheckBox notesCheckBox;
        private Telerik.WinControls.UI.RadCheckBox pausesCheckBox;
        private Telerik.WinControls.UI.RadCheckBox exclusionZonesCheckBox;
        private Telerik.WinControls.UI.RadCheckBox audioEventsCheckBox;
    }
}
