namespace Lanrotia.NoiseSafe.Search_Results
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    public partial class SearchResults
    {
        private IContainer components = null;

        private RadSplitContainer splitContainer;
        private SplitPanel devicePanel;
        private SplitPanel resultsPanel;
        private Label messageLabel;
        private RadListControl deviceList;
        private DataGridView resultsGrid;
        private DataGridViewCheckBoxColumn selectColumn;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn startTimeColumn;
        private DataGridViewTextBoxColumn endTimeColumn;
        private DataGridViewTextBoxColumn runDurationColumn;
        private FlowLayoutPanel buttonPanel;
        private RadButton downloadSelectedButton;
        private RadButton downloadAllButton;
        private RadButton setClockButton;
        private RadButton deleteAllButton;

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer = new Telerik.WinControls.UI.RadSplitContainer();
            this.devicePanel = new Telerik.WinControls.UI.SplitPanel();
            this.deviceList = new Telerik.WinControls.UI.RadListControl();
            this.messageLabel = new System.Windows.Forms.Label();
            this.resultsPanel = new Telerik.WinControls.UI.SplitPanel();
            this.resultsGrid = new System.Windows.Forms.DataGridView();
            this.selectColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.runDurationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.downloadSelectedButton = new Telerik.WinControls.UI.RadButton();
            this.downloadAllButton = new Telerik.WinControls.UI.RadButton();
            this.setClockButton = new Telerik.WinControls.UI.RadButton();
            this.deleteAllButton = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devicePanel)).BeginInit();
            this.devicePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Controls.Add(this.devicePanel);
            this.splitContainer.Controls.Add(this.resultsPanel);
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitContainer.Size = new System.Drawing.Size(1047, 576);
            this.splitContainer.TabIndex = 0;
            this.splitContainer.TabStop = false;
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitContainer_SplitterMoved);
            // 
            // devicePanel
            // 
            this.devicePanel.Controls.Add(this.deviceList);
            this.devicePanel.Controls.Add(this.messageLabel);
            this.devicePanel.Location = new System.Drawing.Point(0, 0);
            this.devicePanel.Name = "devicePanel";
            this.devicePanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.devicePanel.Size = new System.Drawing.Size(300, 576);
            this.devicePanel.TabIndex = 0;
            this.devicePanel.TabStop = false;
            // 
            // deviceList
            // 
            this.deviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceList.Location = new System.Drawing.Point(0, 40);
            this.deviceList.Name = "deviceList";
            this.deviceList.Size = new System.Drawing.Size(300, 536);
            this.deviceList.TabIndex = 1;
            // 
            // messageLabel
            // 
            this.messageLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.messageLabel.Location = new System.Drawing.Point(0, 0);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(300, 40);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // resultsPanel
            // 
            this.resultsPanel.Controls.Add(this.resultsGrid);
            this.resultsPanel.Controls.Add(this.buttonPanel);
            this.resultsPanel.Location = new System.Drawing.Point(304, 0);
            this.resultsPanel.Name = "resultsPanel";
            this.resultsPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.resultsPanel.Size = new System.Drawing.Size(743, 576);
            this.resultsPanel.TabIndex = 1;
            this.resultsPanel.TabStop = false;
            // 
            // resultsGrid
            // 
            this.resultsGrid.AllowUserToAddRows = false;
            this.resultsGrid.AllowUserToDeleteRows = false;
            this.resultsGrid.AutoGenerateColumns = false;
            this.resultsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.resultsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectColumn,
            this.idColumn,
            this.startTimeColumn,
            this.endTimeColumn,
            this.runDurationColumn});
            this.resultsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsGrid.Location = new System.Drawing.Point(0, 0);
            this.resultsGrid.Name = "resultsGrid";
            this.resultsGrid.RowHeadersVisible = false;
            this.resultsGrid.Size = new System.Drawing.Size(743, 536);
            this.resultsGrid.TabIndex = 0;
            // 
            // selectColumn
            // 
            this.selectColumn.FillWeight = 20F;
            this.selectColumn.HeaderText = "";
            this.selectColumn.Name = "selectColumn";
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "ID";
            this.idColumn.FillWeight = 20F;
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            // 
            // startTimeColumn
            // 
            this.startTimeColumn.DataPropertyName = "StartTime";
            this.startTimeColumn.Name = "startTimeColumn";
            this.startTimeColumn.ReadOnly = true;
            // 
            // endTimeColumn
            // 
            this.endTimeColumn.DataPropertyName = "EndTime";
            this.endTimeColumn.Name = "endTimeColumn";
            this.endTimeColumn.ReadOnly = true;
            // 
            // runDurationColumn
            // 
            this.runDurationColumn.DataPropertyName = "RunDuration";
            this.runDurationColumn.Name = "runDurationColumn";
            this.runDurationColumn.ReadOnly = true;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.downloadSelectedButton);
            this.buttonPanel.Controls.Add(this.downloadAllButton);
            this.buttonPanel.Controls.Add(this.setClockButton);
            this.buttonPanel.Controls.Add(this.deleteAllButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 536);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(743, 40);
            this.buttonPanel.TabIndex = 1;
            // 
            // downloadSelectedButton
            // 
            this.downloadSelectedButton.Name = "downloadSelectedButton";
            this.downloadSelectedButton.Size = new System.Drawing.Size(140, 30);
            this.downloadSelectedButton.TabIndex = 0;
            this.downloadSelectedButton.Text = "Download Selected";
            this.downloadSelectedButton.Click += new System.EventHandler(this.DownloadSelectedButton_Click);
            // 
            // downloadAllButton
            // 
            this.downloadAllButton.Name = "downloadAllButton";
            this.downloadAllButton.Size = new System.Drawing.Size(140, 30);
            this.downloadAllButton.TabIndex = 1;
            this.downloadAllButton.Text = "Download All";
            this.downloadAllButton.Click += new System.EventHandler(this.DownloadAllButton_Click);
            // 
            // setClockButton
            // 
            this.setClockButton.Name = "setClockButton";
            this.setClockButton.Size = new System.Drawing.Size(140, 30);
            this.setClockButton.TabIndex = 2;
            this.setClockButton.Text = "Set Clock";
            this.setClockButton.Click += new System.EventHandler(this.SetClockButton_Click);
            // 
            // deleteAllButton
            // 
            this.deleteAllButton.Name = "deleteAllButton";
            this.deleteAllButton.Size = new System.Drawing.Size(140, 30);
            this.deleteAllButton.TabIndex = 3;
            this.deleteAllButton.Text = "Delete All";
            this.deleteAllButton.Click += new System.EventHandler(this.DeleteAllButton_Click);
            // 
            // SearchResults
            // 
            this.Controls.Add(this.splitContainer);
            this.Name = "SearchResults";
            this.Size = new System.Drawing.Size(1047, 576);
            this.Load += new System.EventHandler(this.SearchResults_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.devicePanel)).EndInit();
            this.devicePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
