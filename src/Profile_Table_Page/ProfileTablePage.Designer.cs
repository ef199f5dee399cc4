namespace Lanrotia.NoiseSafe.Profile_Table_Page
{
    partial class ProfileTablePage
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

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.gridView = new Telerik.WinControls.UI.RadGridView();
            this.noDataLabel = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noDataLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView
            // 
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.Location = new System.Drawing.Point(0, 0);
            this.gridView.MasterTemplate.AllowAddNewRow = false;
            this.gridView.MasterTemplate.AllowColumnChooser = false;
            this.gridView.MasterTemplate.AllowColumnReorder = false;
            this.gridView.MasterTemplate.AllowDeleteRow = false;
            this.gridView.MasterTemplate.AllowEditRow = false;
            this.gridView.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridView.Name = "gridView";
            this.gridView.Size = new System.Drawing.Size(800, 600);
            this.gridView.TabIndex = 0;
            this.gridView.Visible = false;
            // 
            // noDataLabel
            // 
            this.noDataLabel.AutoSize = false;
            this.noDataLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noDataLabel.Location = new System.Drawing.Point(0, 0);
            this.noDataLabel.Name = "noDataLabel";
            this.noDataLabel.Size = new System.Drawing.Size(800, 600);
            this.noDataLabel.TabIndex = 1;
            this.noDataLabel.Text = "No Profile Data to Table";
            this.noDataLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProfileTablePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.noDataLabel);
            this.Name = "ProfileTablePage";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noDataLabel)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadGridView gridView;
        private Telerik.WinControls.UI.RadLabel noDataLabel;
    }
}
