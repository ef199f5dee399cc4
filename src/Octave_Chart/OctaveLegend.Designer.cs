namespace Lanrotia.NoiseSafe.Octave_Chart
{
    partial class OctaveLegend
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
            this.contextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.headerItem = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.changeColourItem = new Telerik.WinControls.UI.RadMenuItem();
            this.listHeaderItem = new Telerik.WinControls.UI.RadMenuHeaderItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.HeaderText = "Legend";
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(175, 212);
            this.groupBox.TabIndex = 0;
            this.groupBox.Text = "Legend";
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
            // OctaveLegend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "OctaveLegend";
            this.Size = new System.Drawing.Size(175, 212);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadGroupBox groupBox;
        private Telerik.WinControls.UI.RadContextMenu contextMenu;
        private Telerik.WinControls.UI.RadMenuItem changeColourItem;
        private Telerik.WinControls.UI.RadMenuHeaderItem headerItem;
        private Telerik.WinControls.UI.RadMenuHeaderItem listHeaderItem;
    }
}
