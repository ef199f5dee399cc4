namespace Lanrotia.NoiseSafe.Vertical_Menu_Bar
{
    partial class MenuBar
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
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.instrumentConfigButton = new MenuButton();
            this.reportButton = new MenuButton();
            this.resultButton = new MenuButton();
            this.archiveButton = new MenuButton();
            this.downloadButton = new MenuButton();
            this.searchButton = new MenuButton();
            this.optionsButton = new MenuButton();
            this.helpButton = new MenuButton();
            this.exitButton = new MenuButton();
            this.aboutButton = new MenuButton();
            this.saveButton = new MenuButton();
            ((System.ComponentModel.ISupportInitialize)(this.instrumentConfigButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exitButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveButton)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // instrumentConfigButton
            // 
            this.instrumentConfigButton.Active = true;
            this.instrumentConfigButton.BackColor = System.Drawing.Color.Transparent;
            this.instrumentConfigButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.instrumentConfigButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.instrumentConfigButton.Location = new System.Drawing.Point(0, 300);
            this.instrumentConfigButton.MouseEnterImageKey = null;
            this.instrumentConfigButton.MouseLeaveImageKey = null;
            this.instrumentConfigButton.Name = "instrumentConfigButton";
            this.instrumentConfigButton.Size = new System.Drawing.Size(50, 50);
            this.instrumentConfigButton.TabIndex = 3;
            this.instrumentConfigButton.Text = "Config";
            // 
            // reportButton
            // 
            this.reportButton.Active = true;
            this.reportButton.BackColor = System.Drawing.Color.Transparent;
            this.reportButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.reportButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.reportButton.Location = new System.Drawing.Point(0, 250);
            this.reportButton.MouseEnterImageKey = null;
            this.reportButton.MouseLeaveImageKey = null;
            this.reportButton.Name = "reportButton";
            this.reportButton.Size = new System.Drawing.Size(50, 50);
            this.reportButton.TabIndex = 5;
            this.reportButton.Text = "Report";
            // 
            // resultButton
            // 
            this.resultButton.Active = true;
            this.resultButton.BackColor = System.Drawing.Color.Transparent;
            this.resultButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.resultButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.resultButton.Location = new System.Drawing.Point(0, 200);
            this.resultButton.MouseEnterImageKey = null;
            this.resultButton.MouseLeaveImageKey = null;
            this.resultButton.Name = "resultButton";
            this.resultButton.Size = new System.Drawing.Size(50, 50);
            this.resultButton.TabIndex = 7;
            this.resultButton.Text = "Result";
            // 
            // archiveButton
            // 
            this.archiveButton.Active = true;
            this.archiveButton.BackColor = System.Drawing.Color.Transparent;
            this.archiveButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.archiveButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.archiveButton.Location = new System.Drawing.Point(0, 100);
            this.archiveButton.MouseEnterImageKey = null;
            this.archiveButton.MouseLeaveImageKey = null;
            this.archiveButton.Name = "archiveButton";
            this.archiveButton.Size = new System.Drawing.Size(50, 50);
            this.archiveButton.TabIndex = 2;
            this.archiveButton.Text = "Archive";
            // 
            // downloadButton
            // 
            this.downloadButton.Active = true;
            this.downloadButton.BackColor = System.Drawing.Color.Transparent;
            this.downloadButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.downloadButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.downloadButton.Location = new System.Drawing.Point(0, 50);
            this.downloadButton.MouseEnterImageKey = null;
            this.downloadButton.MouseLeaveImageKey = null;
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Size = new System.Drawing.Size(50, 50);
            this.downloadButton.TabIndex = 1;
            this.downloadButton.Text = "Download";
            // 
            // searchButton
            // 
            this.searchButton.Active = true;
            this.searchButton.BackColor = System.Drawing.Color.Transparent;
            this.searchButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.searchButton.Location = new System.Drawing.Point(0, 0);
            this.searchButton.MouseEnterImageKey = null;
            this.searchButton.MouseLeaveImageKey = null;
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(50, 50);
            this.searchButton.TabIndex = 0;
            this.searchButton.Text = "Search";
            // 
            // optionsButton
            // 
            this.optionsButton.Active = true;
            this.optionsButton.BackColor = System.Drawing.Color.Transparent;
            this.optionsButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.optionsButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.optionsButton.Location = new System.Drawing.Point(0, 392);
            this.optionsButton.MouseEnterImageKey = null;
            this.optionsButton.MouseLeaveImageKey = null;
            this.optionsButton.Name = "optionsButton";
            this.optionsButton.Size = new System.Drawing.Size(50, 50);
            this.optionsButton.TabIndex = 3;
            this.optionsButton.Text = "Options";
            // 
            // helpButton
            // 
            this.helpButton.Active = true;
            this.helpButton.BackColor = System.Drawing.Color.Transparent;
            this.helpButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.helpButton.Location = new System.Drawing.Point(0, 442);
            this.helpButton.MouseEnterImageKey = null;
            this.helpButton.MouseLeaveImageKey = null;
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(50, 50);
            this.helpButton.TabIndex = 6;
            this.helpButton.Text = "Help";
            // 
            // exitButton
            // 
            this.exitButton.Active = true;
            this.exitButton.BackColor = System.Drawing.Color.Transparent;
            this.exitButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.exitButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.exitButton.Location = new System.Drawing.Point(0, 542);
            this.exitButton.MouseEnterImageKey = null;
            this.exitButton.MouseLeaveImageKey = null;
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(50, 50);
            this.exitButton.TabIndex = 4;
            this.exitButton.Text = "Exit";
            // 
            // aboutButton
            // 
            this.aboutButton.Active = true;
            this.aboutButton.BackColor = System.Drawing.Color.Transparent;
            this.aboutButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aboutButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.aboutButton.Location = new System.Drawing.Point(0, 492);
            this.aboutButton.MouseEnterImageKey = null;
            this.aboutButton.MouseLeaveImageKey = null;
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.Size = new System.Drawing.Size(50, 50);
            this.aboutButton.TabIndex = 8;
            this.aboutButton.Text = "About";
            // 
            // saveButton
            // 
            this.saveButton.Active = true;
            this.saveButton.BackColor = System.Drawing.Color.Transparent;
            this.saveButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.saveButton.Location = new System.Drawing.Point(0, 150);
            this.saveButton.MouseEnterImageKey = null;
            this.saveButton.MouseLeaveImageKey = null;
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(50, 50);
            this.saveButton.TabIndex = 9;
            this.saveButton.Text = "Save";
            // 
            // MenuBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.optionsButton);
            this.Controls.Add(this.instrumentConfigButton);
            this.Controls.Add(this.reportButton);
            this.Controls.Add(this.resultButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.archiveButton);
            this.Controls.Add(this.downloadButton);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.aboutButton);
            this.Controls.Add(this.exitButton);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MenuBar";
            this.Size = new System.Drawing.Size(50, 592);
            this.SizeChanged += new System.EventHandler(this.MenuBar_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.instrumentConfigButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exitButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveButton)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList;
        private MenuButton exitButton;
        private MenuButton optionsButton;
        private MenuButton archiveButton;
        private MenuButton downloadButton;
        private MenuButton searchButton;
        private MenuButton instrumentConfigButton;
        private MenuButton reportButton;
        private MenuButton helpButton;
        private MenuButton resultButton;
        private MenuButton aboutButton;
        private MenuButton saveButton;
    }
}
