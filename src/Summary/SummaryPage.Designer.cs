namespace Lanrotia.NoiseSafe.Summary
{
    partial class SummaryPage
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
            this.groupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.table = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox.Controls.Add(this.table);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.HeaderText = "Summary Data";
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.groupBox.Size = new System.Drawing.Size(800, 600);
            this.groupBox.TabIndex = 0;
            this.groupBox.Text = "Summary Data";
            // 
            // table
            // 
            this.table.AutoScroll = true;
            this.table.ColumnCount = 2;
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddRows;
            this.table.Location = new System.Drawing.Point(10, 20);
            this.table.Name = "table";
            this.table.Size = new System.Drawing.Size(780, 570);
            this.table.TabIndex = 0;
            // 
            // SummaryPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "SummaryPage";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadGroupBox groupBox;
        private System.Windows.Forms.TableLayoutPanel table;
    }
}
