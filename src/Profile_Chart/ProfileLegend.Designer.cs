namespace Lanrotia.NoiseSafe.Profile_Chart
{
    partial class ProfileLegend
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
            this.components = new System.ComponentModel.Container();
            this.groupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.contextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.headerItem = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.changeColourItem = new Telerik.WinControls.UI.RadMenuItem();
            this.listHeaderItem = new Telerik.WinControls.UI.RadMenuHeaderItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox.Controls.Add(this.radLabel1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.HeaderText = "Legend";
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(248, 135);
            this.groupBox.TabIndex = 0;
            this.groupBox.Text = "Legend";
            // 
            // radLabel1
            // 
            this.radLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabel1.AutoSize = false;
            this.radLabel1.Location = new System.Drawing.Point(5, 21);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(238, 65);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "This label will be removed and replaced with suitable legend items";
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.headerItem,
            this.changeColourItem,
            this.listHeaderItem});
            this.contextMenu.DropDownClosing += new System.ComponentModel.CancelEventHandler(this.contextMenu_DropDownClosing);
            // 
            // headerItem
            // 
            this.headerItem.Name = "headerItem";
            this.headerItem.Text = "RadHeaderItem1";
            // 
            // changeColourItem
            // 
            this.changeColourItem.Name = "changeColourItem";
            this.changeColourItem.Text = "Change colour...";
            // 
            // listHeaderItem
            // 
            this.listHeaderItem.Name = "listHeaderItem";
            this.listHeaderItem.Text = "Display traces";
            // 
            // ProfileLegend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "ProfileLegend";
            this.Size = new System.Drawing.Size(248, 135);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadGroupBox groupBox;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadContextMenu contextMenu;
        private Telerik.WinControls.UI.RadMenuItem changeColourItem;
        private Telerik.WinControls.UI.RadMenuHeaderItem headerItem;
        private Telerik.WinControls.UI.RadMenuHeaderItem listHeaderItem;
    }
}
