namespace Lanrotia.NoiseSafe.Archive_Results
{
    partial class ArchiveResults
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.splitContainer = new Telerik.WinControls.UI.RadSplitContainer();
            this.treePanel = new Telerik.WinControls.UI.SplitPanel();
            this.treeView = new Telerik.WinControls.UI.RadTreeView();
            this.gridPanel = new Telerik.WinControls.UI.SplitPanel();
            this.gridView = new Telerik.WinControls.UI.RadGridView();
            this.folderContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.folderHeaderItem = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.newFolderItem = new Telerik.WinControls.UI.RadMenuItem();
            this.deleteFolderItem = new Telerik.WinControls.UI.RadMenuItem();
            this.renameFolderItem = new Telerik.WinControls.UI.RadMenuItem();
            this.refreshItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem6 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.expandAllItem = new Telerik.WinControls.UI.RadMenuItem();
            this.collapseAllItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.generateIndividualReportsForAllResultsInFolderMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.generateMergedReportForAllResultsInFolderMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.importBinaryFilesItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.importCsvFilesItem = new Telerik.WinControls.UI.RadMenuItem();
            this.fileContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.fileHeaderItem = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.openOneSecondFileItem = new Telerik.WinControls.UI.RadMenuItem();
            this.openOneMinuteFileItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem5 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.editNoteFileItem = new Telerik.WinControls.UI.RadMenuItem();
            this.playAudioNoteItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.generateReportForSelectedResultMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.generateIndividualReportsForSelectedResultsMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.generateMergedReportForSelectedResultsMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem7 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.deleteFileItem = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treePanel)).BeginInit();
            this.treePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPanel)).BeginInit();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Controls.Add(this.treePanel);
            this.splitContainer.Controls.Add(this.gridPanel);
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitContainer.Size = new System.Drawing.Size(1047, 576);
            this.splitContainer.TabIndex = 0;
            this.splitContainer.TabStop = false;
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitContainer_SplitterMoved);
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.treeView);
            this.treePanel.Location = new System.Drawing.Point(0, 0);
            this.treePanel.Name = "treePanel";
            this.treePanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.treePanel.Size = new System.Drawing.Size(303, 576);
            this.treePanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.2094918F, 0F);
            this.treePanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(-219, 0);
            this.treePanel.TabIndex = 0;
            this.treePanel.TabStop = false;
            // 
            // treeView
            // 
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(303, 576);
            this.treeView.SpacingBetweenNodes = -1;
            this.treeView.TabIndex = 0;
            this.treeView.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.TreeView_SelectedNodeChanged);
            // 
            // gridPanel
            // 
            this.gridPanel.Controls.Add(this.gridView);
            this.gridPanel.Location = new System.Drawing.Point(307, 0);
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.gridPanel.Size = new System.Drawing.Size(740, 576);
            this.gridPanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.2094918F, 0F);
            this.gridPanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(219, 0);
            this.gridPanel.TabIndex = 1;
            this.gridPanel.TabStop = false;
            // 
            // gridView
            // 
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.gridView.MasterTemplate.AllowAddNewRow = false;
            this.gridView.MasterTemplate.AllowColumnChooser = false;
            this.gridView.MasterTemplate.AllowColumnReorder = false;
            this.gridView.MasterTemplate.AllowDeleteRow = false;
            this.gridView.MasterTemplate.AllowEditRow = false;
            this.gridView.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridView.Name = "gridView";
            this.gridView.Size = new System.Drawing.Size(740, 576);
            this.gridView.TabIndex = 0;
            this.gridView.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.GridView_CellDoubleClick);
            // 
            // folderContextMenu
            // 
            this.folderContextMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.folderHeaderItem,
            this.newFolderItem,
            this.deleteFolderItem,
            this.renameFolderItem,
            this.refreshItem,
            this.radMenuSeparatorItem6,
            this.expandAllItem,
            this.collapseAllItem,
            this.radMenuSeparatorItem1,
            this.generateIndividualReportsForAllResultsInFolderMenuItem,
            this.generateMergedReportForAllResultsInFolderMenuItem,
            this.radMenuSeparatorItem4,
            this.importBinaryFilesItem,
            this.radMenuSeparatorItem2,
            this.importCsvFilesItem});
            this.folderContextMenu.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.FolderContextMenu_DropDownOpening);
            // 
            // folderHeaderItem
            // 
            this.folderHeaderItem.Name = "folderHeaderItem";
            this.folderHeaderItem.Text = "Folder Options";
            // 
            // newFolderItem
            // 
            this.newFolderItem.Name = "newFolderItem";
            this.newFolderItem.Text = "New Folder";
            this.newFolderItem.Click += new System.EventHandler(this.NewFolderItem_Click);
            // 
            // deleteFolderItem
            // 
            this.deleteFolderItem.Name = "deleteFolderItem";
            this.deleteFolderItem.Text = "Delete...";
            this.deleteFolderItem.Click += new System.EventHandler(this.DeleteFolderItem_Click);
            // 
            // renameFolderItem
            // 
            this.renameFolderItem.Name = "renameFolderItem";
            this.renameFolderItem.Text = "Rename";
            this.renameFolderItem.Click += new System.EventHandler(this.RenameFolderItem_Click);
            // 
            // refreshItem
            // 
            this.refreshItem.Name = "refreshItem";
            this.refreshItem.Text = "Refresh File List";
            this.refreshItem.Click += new System.EventHandler(this.RefreshItem_Click);
            // 
            // radMenuSeparatorItem6
            // 
            this.radMenuSeparatorItem6.Name = "radMenuSeparatorItem6";
            this.radMenuSeparatorItem6.Text = "radMenuSeparatorItem6";
            this.radMenuSeparatorItem6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // expandAllItem
            // 
            this.expandAllItem.Name = "expandAllItem";
            this.expandAllItem.Text = "Expand All Folders";
            this.expandAllItem.Click += new System.EventHandler(this.ExpandAllItem_Click);
            // 
            // collapseAllItem
            // 
            this.collapseAllItem.Name = "collapseAllItem";
            this.collapseAllItem.Text = "Collapse All Folders";
            this.collapseAllItem.Click += new System.EventHandler(this.CollapseAllItem_Click);
            // 
            // radMenuSeparatorItem1
            // 
            this.radMenuSeparatorItem1.Name = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.Text = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // generateIndividualReportsForAllResultsInFolderMenuItem
            // 
            this.generateIndividualReportsForAllResultsInFolderMenuItem.Name = "generateIndividualReportsForAllResultsInFolderMenuItem";
            this.generateIndividualReportsForAllResultsInFolderMenuItem.Text = "Generate Individual Reports For All Results In This Folder";
            // 
            // generateMergedReportForAllResultsInFolderMenuItem
            // 
            this.generateMergedReportForAllResultsInFolderMenuItem.Name = "generateMergedReportForAllResultsInFolderMenuItem";
            this.generateMergedReportForAllResultsInFolderMenuItem.Text = "Generate Merged Report For All Results In This Folder";
            // 
            // radMenuSeparatorItem4
            // 
            this.radMenuSeparatorItem4.Name = "radMenuSeparatorItem4";
            this.radMenuSeparatorItem4.Text = "radMenuSeparatorItem4";
            this.radMenuSeparatorItem4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // importBinaryFilesItem
            // 
            this.importBinaryFilesItem.Name = "importBinaryFilesItem";
            this.importBinaryFilesItem.Text = "Import Binary Files...";
            // 
            // radMenuSeparatorItem2
            // 
            this.radMenuSeparatorItem2.Name = "radMenuSeparatorItem2";
            this.radMenuSeparatorItem2.Text = "radMenuSeparatorItem2";
            this.radMenuSeparatorItem2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // importCsvFilesItem
            // 
            this.importCsvFilesItem.Name = "importCsvFilesItem";
            this.importCsvFilesItem.Text = "Import CSV Files...";
            // 
            // fileContextMenu
            // 
            this.fileContextMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.fileHeaderItem,
            this.openOneSecondFileItem,
            this.openOneMinuteFileItem,
            this.radMenuSeparatorItem5,
            this.editNoteFileItem,
            this.playAudioNoteItem,
            this.radMenuSeparatorItem3,
            this.generateReportForSelectedResultMenuItem,
            this.generateIndividualReportsForSelectedResultsMenuItem,
            this.generateMergedReportForSelectedResultsMenuItem,
            this.radMenuSeparatorItem7,
            this.deleteFileItem});
            // 
            // fileHeaderItem
            // 
            this.fileHeaderItem.Name = "fileHeaderItem";
            this.fileHeaderItem.Text = "Result Options";
            // 
            // openOneSecondFileItem
            // 
            this.openOneSecondFileItem.Name = "openOneSecondFileItem";
            this.openOneSecondFileItem.Text = "Open using One Second Profile";
            // 
            // openOneMinuteFileItem
            // 
            this.openOneMinuteFileItem.Name = "openOneMinuteFileItem";
            this.openOneMinuteFileItem.Text = "Open using One Minute Profile";
            // 
            // radMenuSeparatorItem5
            // 
            this.radMenuSeparatorItem5.Name = "radMenuSeparatorItem5";
            this.radMenuSeparatorItem5.Text = "radMenuSeparatorItem5";
            this.radMenuSeparatorItem5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editNoteFileItem
            // 
            this.editNoteFileItem.Name = "editNoteFileItem";
            this.editNoteFileItem.Text = "Edit Note...";
            // 
            // playAudioNoteItem
            // 
            this.playAudioNoteItem.Name = "playAudioNoteItem";
            this.playAudioNoteItem.Text = "Play Audio Note";
            // 
            // radMenuSeparatorItem3
            // 
            this.radMenuSeparatorItem3.Name = "radMenuSeparatorItem3";
            this.radMenuSeparatorItem3.Text = "radMenuSeparatorItem3";
            this.radMenuSeparatorItem3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // generateReportForSelectedResultMenuItem
            // 
            this.generateReportForSelectedResultMenuItem.Name = "generateReportForSelectedResultMenuItem";
            this.generateReportForSelectedResultMenuItem.Text = "Generate Report For Selected Result";
            // 
            // generateIndividualReportsForSelectedResultsMenuItem
            // 
            this.generateIndividualReportsForSelectedResultsMenuItem.Name = "generateIndividualReportsForSelectedResultsMenuItem";
            this.generateIndividualReportsForSelectedResultsMenuItem.Text = "Generate Individual Reports For Selected Results";
            // 
            // generateMergedReportForSelectedResultsMenuItem
            // 
            this.generateMergedReportForSelectedResultsMenuItem.Name = "generateMergedReportForSelectedResultsMenuItem";
            this.generateMergedReportForSelectedResultsMenuItem.Text = "Generate Merged Report For Selected Results";
            // 
            // radMenuSeparatorItem7
            // 
            this.radMenuSeparatorItem7.Name = "radMenuSeparatorItem7";
            this.radMenuSeparatorItem7.Text = "radMenuSeparatorItem7";
            this.radMenuSeparatorItem7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deleteFileItem
            // 
            this.deleteFileItem.Name = "deleteFileItem";
            this.deleteFileItem.Text = "Delete";
            this.deleteFileItem.Click += new System.EventHandler(this.DeleteFileItem_Click);
            // 
            // ArchiveResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "ArchiveResults";
            this.Size = new System.Drawing.Size(1047, 576);
            this.Load += new System.EventHandler(this.ArchiveResults_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treePanel)).EndInit();
            this.treePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPanel)).EndInit();
            this.gridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        private Telerik.WinControls.UI.RadSplitContainer splitContainer;
        private Telerik.WinControls.UI.SplitPanel treePanel;
        private Telerik.WinControls.UI.SplitPanel gridPanel;
        private Telerik.WinControls.UI.RadTreeView treeView;
        private Telerik.WinControls.UI.RadGridView gridView;
        private Telerik.WinControls.UI.RadContextMenu folderContextMenu;
        private Telerik.WinControls.UI.RadMenuHeaderItem folderHeaderItem;
        private Telerik.WinControls.UI.RadMenuItem deleteFolderItem;
        private Telerik.WinControls.UI.RadMenuItem newFolderItem;
        private Telerik.WinControls.UI.RadMenuItem renameFolderItem;
        private Telerik.WinControls.UI.RadContextMenu fileContextMenu;
        private Telerik.WinControls.UI.RadMenuHeaderItem fileHeaderItem;
        private Telerik.WinControls.UI.RadMenuItem openOneMinuteFileItem;
        private Telerik.WinControls.UI.RadMenuItem openOneSecondFileItem;
        private Telerik.WinControls.UI.RadMenuItem playAudioNoteItem;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
        private Telerik.WinControls.UI.RadMenuItem importBinaryFilesItem;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuItem importCsvFilesItem;
        private Telerik.WinControls.UI.RadMenuItem refreshItem;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem3;
        private Telerik.WinControls.UI.RadMenuItem generateReportForSelectedResultMenuItem;
        private Telerik.WinControls.UI.RadMenuItem generateIndividualReportsForSelectedResultsMenuItem;
        private Telerik.WinControls.UI.RadMenuItem generateMergedReportForSelectedResultsMenuItem;
        private Telerik.WinControls.UI.RadMenuItem generateIndividualReportsForAllResultsInFolderMenuItem;
        private Telerik.WinControls.UI.RadMenuItem generateMergedReportForAllResultsInFolderMenuItem;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem4;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem5;
        private Telerik.WinControls.UI.RadMenuItem expandAllItem;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem6;
        private Telerik.WinControls.UI.RadMenuItem collapseAllItem;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem7;
        private Telerik.WinControls.UI.RadMenuItem deleteFileItem;
        private Telerik.WinControls.UI.RadMenuItem editNoteFileItem;
    }
}
