namespace Lanrotia.NoiseSafe
	{
    partial class MainForm
		{
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.statusBar = new Lanrotia.NoiseSafe.Status_Bar.StatusBar();
            this.bannerBar = new Lanrotia.NoiseSafe.Banner_Bar.BannerBar();
            this.menuBar = new Lanrotia.NoiseSafe.Vertical_Menu_Bar.MenuBar();
            this.pageView = new Telerik.WinControls.UI.RadPageView();
            ((System.ComponentModel.ISupportInitialize)(this.pageView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.BackColor = System.Drawing.SystemColors.Control;
            this.statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.statusBar.Location = new System.Drawing.Point(50, 566);
            this.statusBar.Margin = new System.Windows.Forms.Padding(0);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(1371, 24);
            this.statusBar.TabIndex = 2;
            // 
            // bannerBar
            // 
            this.bannerBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.bannerBar.Location = new System.Drawing.Point(50, 0);
            this.bannerBar.Margin = new System.Windows.Forms.Padding(0);
            this.bannerBar.Name = "bannerBar";
            this.bannerBar.Size = new System.Drawing.Size(1371, 57);
            this.bannerBar.TabIndex = 1;
            // 
            // menuBar
            // 
            this.menuBar.AboutButtonEnabled = true;
            this.menuBar.ArchiveButtonEnabled = true;
            this.menuBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.menuBar.DownloadButtonEnabled = true;
            this.menuBar.ExitButtonEnabled = true;
            this.menuBar.HelpButtonEnabled = true;
            this.menuBar.InstrumentConfigButtonEnabled = true;
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.Margin = new System.Windows.Forms.Padding(0);
            this.menuBar.Name = "menuBar";
            this.menuBar.OptionsButtonEnabled = true;
            this.menuBar.ReportButtonEnabled = true;
            this.menuBar.ResultButtonEnabled = true;
            this.menuBar.SaveButtonEnabled = true;
            this.menuBar.SearchButtonEnabled = true;
            this.menuBar.Size = new System.Drawing.Size(50, 590);
            this.menuBar.TabIndex = 0;
            // 
            // pageView
            // 
            this.pageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageView.Location = new System.Drawing.Point(50, 57);
            this.pageView.Name = "pageView";
            this.pageView.Size = new System.Drawing.Size(1371, 509);
            this.pageView.TabIndex = 3;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1421, 590);
            this.Controls.Add(this.pageView);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.bannerBar);
            this.Controls.Add(this.menuBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pageView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

            }

        private Lanrotia.NoiseSafe.Vertical_Menu_Bar.MenuBar menuBar;
        private Lanrotia.NoiseSafe.Banner_Bar.BannerBar bannerBar;
        private Lanrotia.NoiseSafe.Status_Bar.StatusBar statusBar;
        private Telerik.WinControls.UI.RadPageView pageView;
        }
    }
