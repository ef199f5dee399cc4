/*
 * Shows the result archive as a folder tree beside a grid of results, and lets the user open,
 * annotate, report on, move and delete results and manage folders. The tree is filled from disk on
 * request by TreeView_NodesNeeded, and each tree path maps to a disk path through BuildPath.
 * Selecting a folder reads its result files into _currentResultInfo and binds their cumulative
 * records to the grid. A hidden first column keeps each row's index into that list, so sorting
 * never breaks the link between a row and its result. Context menus, double-clicks and drags on
 * grid rows look results up by that index, and picking one raises OnResultPicked with its path.
 * The splitter position, the last folder and the column widths are written back to the main form's
 * configuration.
 */
namespace Lanrotia.NoiseSafe.Archive_Results
{
    using Newtonsoft.Json;
    using Telerik.WinControls.UI;
    using Telerik.WinControls.UI.Docking;
    using Telerik.WinControls.Data;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Drawing;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using System.Diagnostics;
    using Telerik.WinControls;
    using View_Configuration;
    using Image_Resources;
    using Lanrotia.NoiseSafe.Application_Helper;
    using Lanrotia.NoiseSafe.ApplicationTrace;
    using Parameters;
    using String_Resources;
    using Configuration;
    using Instrument_Interface;
    using Helper_Classes;
    using Int = System.Int32;

    public partial class ArchiveResults
        : UserControl
    {

        /// <summary>
        /// Event data for OnResultPicked, where path is the full disk path of the result file to
        /// open. The event is declared as a plain EventHandler, so handlers must cast the arguments
        /// to this type to read the path.
        /// </summary>
        public class ResultPickedEventArgs
            : EventArgs
        {
            public string path;
        }



        /// <summary>
        /// Name of the hidden column that holds each row's position in _currentResultInfo. It is
        /// always added first, so SelectedResultPaths, AllResultPaths and
        /// FileContextMenu_DropDownOpening can read it as Cells[0].
        /// </summary>
        private const string UNBOUND_ROW_INDEX_COLUMN_NAME = "Row_Index";
        /// <summary>
        /// Width used when a stored width is negative; for example -1 becomes 150.
        /// </summary>
        private const int DEFAULT_COLUMN_WIDTH = 150;
        /// <summary>
        /// Upper bound on a column width, applied both when columns are built and when widths are
        /// saved; a stored 1200 becomes 900.
        /// </summary>
        private const int MAX_COLUMN_WIDTH = 900;



        /// <summary>
        /// Raised when a result is double-clicked, loaded through LoadSelectedResult, or opened
        /// from the file menu. It is not raised for a double-clicked result whose profile holds no
        /// records.
        /// </summary>
        public event EventHandler OnResultPicked;



        /// <summary>
        /// Results of the selected folder, in the same order as the records bound to the grid, so
        /// entry i describes bound item i. It is null while no folder is loaded.
        /// </summary>
        private List<AmmendmentRecordJson> _currentResultInfo;
        /// <summary>
        /// Layered window for a drag hint image. It is hidden on every drag-over and when a drag
        /// stops, and it is shown only by SetHintWindowPosition.
        /// </summary>
        private readonly RadLayeredWindow _dropHintWindow = new RadLayeredWindow();
        private string _selectedFolderPath;
        /// <summary>
        /// Set by GridView_ContextMenuOpening, true only when the menu was opened over a data cell.
        /// FileContextMenu_DropDownOpening cancels the menu when it is false.
        /// </summary>
        private bool fileRowClicked = false;
        /// <summary>
        /// True while a dragged folder is being moved on disk, so that TreeView_NodesNeeded adds no
        /// nodes in the meantime.
        /// </summary>
        private bool treeViewFolderMoveInAction = false;



        public ArchiveResults()
        {
            // Must run first, because every later line uses controls created there.
            InitializeComponent();

            // The tree starts empty, so its first node is the root that TreeView_NodesNeeded adds.
            treeView.Nodes.Clear();

            // In-place editing is how folders are renamed. A committed edit goes through
            // TreeView_ValueValidating, which performs the rename on disk.
            treeView.AllowEdit = true;
            treeView.TreeViewElement.ShowNodeToolTips = true;
            // Folder nodes can be dragged within the tree. TreeView_DragEnding performs the
            // matching disk move, and TreeView_DragEnded clears the move flag.
            treeView.AllowDragDrop = true;
            treeView.SelectedNodeChanged += TreeView_SelectedNodeChanged;
            treeView.MouseDown += TreeView_MouseDown;
            treeView.DragEnding += TreeView_DragEnding;
            treeView.DragEnded += TreeView_DragEnded;
            treeView.ValueValidating += TreeView_ValueValidating;
            // Child nodes still come from TreeView_NodesNeeded. With LazyMode off they are
            // requested before a node is expanded rather than only when it is opened.
            treeView.LazyMode = false;
            treeView.NodesNeeded += TreeView_NodesNeeded;
            treeView.NodeFormatting += TreeView_NodeFormatting;
            treeView.TreeViewElement.EditMode = TreeNodeEditMode.Value;
            treeView.Edited += TreeView_Edited;

            // Read-only, full-row and multi-select settings give SelectedRows whole results, which
            // the report, delete and drag actions read.
            gridView.ReadOnly = true;
            gridView.SelectionMode = GridViewSelectionMode.FullRowSelect;
            gridView.MultiSelect = true;
            gridView.ShowGroupPanel = false;
            // Turned off because InitialiseGridViewColumns builds only the columns chosen in the
            // view configuration.
            gridView.AutoGenerateColumns = false;
            gridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            // The header is made twice as tall to fit the headers that InitialiseGridViewColumns
            // splits over two lines.
            gridView.TableElement.TableHeaderHeight = gridView.TableElement.TableHeaderHeight * 2;
            gridView.ContextMenuOpening += GridView_ContextMenuOpening;

            // These menu items get no Click handler from the designer, so they are wired here.
            importBinaryFilesItem.Click += ImportBinaryFilesItem_Click;
            importCsvFilesItem.Click += ImportCsvFilesItem_Click;

            fileContextMenu.DropDownOpening += FileContextMenu_DropDownOpening;
            openOneMinuteFileItem.Click += OpenOneMinuteFileItem_Click;
            openOneSecondFileItem.Click += OpenOneSecondFileItem_Click;
            editNoteFileItem.Click += EditNoteFileItem_Click;
            playAudioNoteItem.Click += PlayAudioNoteItem_Click;

            generateIndividualReportsForAllResultsInFolderMenuItem.Click += GenerateIndividualReportsForAllResultsInFolderMenuItem_Click;
            generateMergedReportForAllResultsInFolderMenuItem.Click += GenerateMergedReportForAllResultsInFolderMenuItem_Click;

            generateReportForSelectedResultMenuItem.Click += GenerateReportForSelectedResultMenuItem_Click;
            generateIndividualReportsForSelectedResultsMenuItem.Click += GenerateIndividualReportsForSelectedResultsMenuItem_Click;
            generateMergedReportForSelectedResultsMenuItem.Click += GenerateMergedReportForSelectedResultsMenuItem_Click;

            // Replacing the data-row behavior makes a left press on a row start the grid's
            // drag-drop service, so selected results can be dragged onto tree folders.
            var behavior = gridView.GridBehavior as BaseGridBehavior;
            behavior.UnregisterBehavior(typeof(GridViewDataRowInfo));
            behavior.RegisterBehavior(typeof(GridViewDataRowInfo), new ArchiveGridDataRowBehavior());

            // The preview events of this service decide where rows may be dropped, and they
            // perform the file move when rows are dropped.
            RadDragDropService dragDropService = this.gridView.GridViewElement.GetService<RadDragDropService>();
            dragDropService.PreviewDragStart += DragDropService_PreviewDragStart;
            dragDropService.PreviewDragOver += DragDropService_PreviewDragOver;
            dragDropService.PreviewDragDrop += DragDropService_PreviewDragDrop;
            dragDropService.Stopped += DragDropService_Stopped;
        }



        private void ArchiveResults_Load(object sender,EventArgs e)
        {
            // Columns are built before a folder is selected, because selecting loads rows and
            // writes their indexes into the hidden column.
            InitialiseGridViewColumns();

            // Selected Folder path
            var path = MainForm.Instance.Config.LastActiveArchiveFolder;
            // A null path selects the root node when one exists. Otherwise the deepest tree node
            // matching the path is selected.
            SelectedFolderPath = path;

            // Splitter position
            var splitLocation = new Size(splitContainer.Splitters[0].Location);
            var newSplit = MainForm.Instance.Config.ArchiveViewSplit;
            // A stored split at or beyond the control width would hide the grid, so 300 is used
            // instead. With a width of 1047, a stored 1200 becomes 300.
            if (newSplit >= splitContainer.Width)
            {
                newSplit = 300;
            }
            splitLocation.Width = newSplit;
            // Absolute size mode keeps the tree panel at this pixel width rather than at a
            // proportional share of the container.
            splitContainer.SplitPanels[0].SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
            splitContainer.SplitPanels[0].SizeInfo.AbsoluteSize = splitLocation;
        }



        /// <summary>
        /// components owns the two context menus. The hint window belongs to this class and is
        /// disposed here as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (_dropHintWindow != null)
            {
                _dropHintWindow.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Clearing the selection and then setting the same node raises SelectedNodeChanged again,
        /// so the grid reloads under the new configuration. For example, a switch between
        /// one-second and one-minute selection then lists .osr files instead of .omr files. When
        /// nothing is selected, the first root node is used.
        /// </summary>
        public void UpdateForConfigChange()
        {
            var node = treeView.SelectedNode;
            if (node == null)
            {
                node = treeView.Nodes[0];
            }
            if (node != null)
            {
                treeView.SelectedNode = null;
                treeView.SelectedNode = node;
            }
        }



        public void UpdateForViewConfigChange()
        {
            // The current sort is copied before the columns are rebuilt and added back after the
            // row indexes are rewritten, so the user's sort survives the rebuild.
            var sortDescriptors = gridView.SortDescriptors.ToList<SortDescriptor>();

            InitialiseGridViewColumns();
            // The new row-index column starts empty, so the indexes are written again.
            UpdateGridViewSource(gridView.DataSource as BindingList<CumulativeRecord>);

            gridView.SortDescriptors.AddRange(sortDescriptors);

            // The selected node's children are dropped so they can be supplied again from disk by
            // TreeView_NodesNeeded. SelectAll then selects every grid row.
            if (treeView.SelectedNode != null)
            {
                treeView.SelectedNode.Nodes.Clear();
                gridView.SelectAll();
            }
            else
            {
                // With no selection the whole tree is cleared, leaving TreeView_NodesNeeded to add
                // the root node again.
                treeView.Nodes.Clear();
            }
        }



        /// <summary>
        /// Builds the grid's columns from ArchiveViewList: the hidden index column first, then one
        /// column for each selected parameter, in list order.
        /// </summary>
        private void InitialiseGridViewColumns()
        {
            // Clearing first gives a fresh set on every call, so repeated calls never add
            // duplicate columns.
            gridView.Columns.Clear();    

            GridViewDataColumn column = new ArchiveDataGridViewTextBoxColumn()
            {
                Name = UNBOUND_ROW_INDEX_COLUMN_NAME,
                IsVisible = false,
                Width = 50,
            };
            // This becomes column 0, which UpdateGridViewSource fills. It is hidden so users never
            // see it.
            gridView.MasterTemplate.Columns.Add(column);

            // Entries 1 and 2 of DosimeterRecords are matched against parameter dosimeter indexes
            // 1 and 2 below. Parameters that belong to a disabled dosimeter get no column.
            bool d2Enabled = MainForm.Instance.ViewConfig.DosimeterRecords[1].Enabled;
            bool d3Enabled = MainForm.Instance.ViewConfig.DosimeterRecords[2].Enabled;

            // Ungrouped parameters
            foreach (var item in MainForm.Instance.ViewConfig.ArchiveViewList)
            {
                if (item.Selected == false)
                {
                    continue;
                }
                // The lookup is by name, so every selected ArchiveViewList name must exist in
                // ParametersCumulative.
                var parameter = ParameterBase.ParametersCumulative[item.ParameterName];
                if ((parameter.GetDosimeterIndex() == 1 && !d2Enabled) || (parameter.GetDosimeterIndex() == 2 && !d3Enabled))
                {
                    continue;
                }

                // The parameter's column type picks the column class, which governs how its values
                // are formatted. Any type not listed falls back to the plain text column.
                switch (parameter.GetColumnType())
                {
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN:
                        column = new ArchiveDataGridViewTextBoxColumn();
                        break;
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_NUMERIC_YES_NO_COLUMN:
                        column = new DataGridViewNumericYesNoColumn();
                        break;
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_BOOL_YES_NO_COLUMN:
                        column = new DataGridViewBoolYesNoColumn();
                        break;
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_0DP_DB_COLUMN:
                        column = new DataGridView0DpDbColumn();
                        break;
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN:
                        column = new DataGridView1DpDbColumn();
                        break;
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_2DP_DB_COLUMN:
                        column = new DataGridView2DpDbColumn();
                        break;
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_1DP_COLUMN:
                        column = new DataGridView1DpColumn();
                        break;
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_2DP_COLUMN:
                        column = new DataGridView2DpColumn();
                        break;
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_1DP_PERCENT_COLUMN:
                        column = new DataGridView1DpPercentColumn();
                        break;
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_EXCHANGE_RATE_COLUMN:
                        column = new DataGridViewExchangeRateColumn();
                        break;
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_DATETIME_COLUMN:
                        column = new DataGridViewDateTimeColumn();
                        break;

                    default:
                        column = new ArchiveDataGridViewTextBoxColumn();
                        break;
                }

                // The display name is split at the parameter's newline index, which gives the
                // two-line headers that the doubled header height makes room for.
                column.HeaderText = ApplicationHelper.InsertNewLine(parameter.GetDisplayName(), parameter.GetNewlineIndex());
                // FieldName binds the column to the CumulativeRecord member of that name. Name is
                // the key that SaveColumnWidths uses to find the list entry again.
                column.FieldName = item.ParameterName;
                column.Name = item.ParameterName;
                // Clamps the stored width: -1 becomes 150, 1200 becomes 900, and 200 stays 200.
                column.Width = (item.Width < 0) ? DEFAULT_COLUMN_WIDTH : ((item.Width > MAX_COLUMN_WIDTH) ? MAX_COLUMN_WIDTH : item.Width);

                gridView.MasterTemplate.Columns.Add(column);
            }
        }



        /// <summary>
        /// Tree path of the selected folder, in the form of a node's FullPath, which begins with
        /// the archive folder's own name.
        /// </summary>
        public string SelectedFolderPath
        {
            get
            {
                return _selectedFolderPath;
            }

            // Setting the path selects the matching node, which raises SelectedNodeChanged and
            // loads that folder's results.
            set
            {
                if (value == null && treeView.Nodes.Count > 0)
                {
                    _selectedFolderPath = treeView.Nodes[0].FullPath;
                    treeView.SelectedNode = treeView.Nodes[0];
                    return;
                }

                // Walks the tree one segment at a time. For "Archive\Site\Day1" it matches the
                // root "Archive", then its child "Site", then that node's child "Day1". A segment
                // with no match leaves the search at the same level, so node ends as the deepest
                // match found, or null when nothing matched.
                string[] fullPath = value.Split(Path.DirectorySeparatorChar);
                RadTreeNodeCollection collection = treeView.Nodes;
                RadTreeNode node = null;
                foreach (string path in fullPath)
                {
                    foreach (RadTreeNode child in collection)
                    {
                        if (path != child.Text)
                        {
                            continue;
                        }
                        node = child;
                        collection = child.Nodes;
                        break;
                    }
                }
                // The given text is stored first. If the selection then changes, the selection
                // handler replaces it with the selected node's path, or with null.
                _selectedFolderPath = value;
                treeView.SelectedNode = node;
            }
        }



        /// <summary>
        /// True once the tree holds at least the root node.
        /// </summary>
        public bool HasContent
        {
            get
            {
                return treeView.Nodes.Count > 0;
            }
        }



        public bool IsAtLeastOneSelected
        {
            get
            {
                return gridView.SelectedRows.Count > 0;
            }
        }



        /// <summary>
        /// Returns the paths of the selected rows. Each path is found through the row's hidden
        /// index into _currentResultInfo, not through the row's position on screen.
        /// </summary>
        public List<string> SelectedResultPaths
        {
            get
            {
                var resultsPaths = new List<string>();

                foreach (var row in gridView.SelectedRows)
                {
                    var index = Convert.ToInt32(row.Cells[0].Value);
                    resultsPaths.Add(_currentResultInfo[index].GetPath());
                }

                return resultsPaths;
            }
        }



        /// <summary>
        /// Returns the paths of every grid row, looked up through the hidden index in the same way.
        /// </summary>
        public List<string> AllResultPaths
        {
            get
            {
                var resultsPaths = new List<string>();

                foreach (var row in gridView.Rows)
                {
                    var index = Convert.ToInt32(row.Cells[0].Value);
                    resultsPaths.Add(_currentResultInfo[index].GetPath());
                }

                return resultsPaths;
            }
        }
        


        // Returns the full path by combining the specified Node with the Treeview'ss Root Name
        private string BuildPath(RadTreeNode node)
        {
            // The root node's text is the archive folder's name, so combining the tree path with
            // the archive folder's parent rebuilds a full disk path. With an archive folder of
            // C:\Data\Archive, a node whose FullPath is "Archive\Site" gives C:\Data\Archive\Site.
            return Path.Combine(Path.GetDirectoryName(MainForm.Instance.Config.ArchiveFolder), node.FullPath);
        }



        /// <summary>
        /// Replaces the stored result that has the same path, and the record at the same position
        /// in the bound list, so the grid shows the new values. Paths are compared with exact
        /// string equality; a record with no match changes nothing, and every matching entry is
        /// replaced.
        /// </summary>
        public void UpdateResult(AmmendmentRecordJson ammendmentRecord)
        {
            if (_currentResultInfo != null)
            {
                for (int i = 0; i < _currentResultInfo.Count; i++)
                {
                    if (_currentResultInfo[i].GetPath() == ammendmentRecord.GetPath())
                    {
                        _currentResultInfo[i] = ammendmentRecord;

                        var bindingList = gridView.DataSource as BindingList<CumulativeRecord>;
                        if (bindingList != null)
                        {
                            // This relies on _currentResultInfo and the binding list sharing
                            // positions. Assigning through the BindingList indexer raises a change
                            // notification for that item, so its grid row is redrawn.
                            bindingList[i] = ammendmentRecord.CumulativeRecord;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Reloads the grid whenever the tree selection changes. It clears the current results,
        /// reads each matching result file in the folder, binds their records, and stores the
        /// folder as the last active one.
        /// </summary>
        private void TreeView_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            _currentResultInfo = null;

            // The grid is emptied first, so while the folder is being read no row points into a
            // list that has been discarded.
            UpdateGridViewSource(null);

            if (e.Node != null)
            {
                _selectedFolderPath = e.Node.FullPath;

                var fullPath = BuildPath(e.Node);

                // Ignore null - this means we're deleting the last Node in the treeview
                if (fullPath == null)
                {
                    return;
                }

                MainForm.Instance.Cursor = Cursors.WaitCursor;

                var resultInfo = new List<AmmendmentRecordJson>();
                var records = new BindingList<CumulativeRecord>();

                // Check the directory exists
                var di = new DirectoryInfo(fullPath);
                if (di.Exists)
                {
                    // The configured result selection picks which files are listed: *.osr for
                    // one-second results and *.omr in every other case. The same folder therefore
                    // shows a different set of results under each setting.
                    string[] filePatterns;
                    switch (MainForm.Instance.Config.ResultSelection)
                    {
                        case Config.EResultSelection.OneSecond:
                            filePatterns = new[] { "*.osr" };
                            break;
                        default:
                        case Config.EResultSelection.OneMinute:
                            filePatterns = new[] { "*.omr" };
                            break;
                    }
                    // Each file adds one entry to both lists at the same position, which is what
                    // the hidden row index depends on.
                    foreach (var fi in di.GetFilesByExtensions(filePatterns))
                    {
                        // Extract the result
                        var ammendmentRecord = AmmendmentRecordJson.Read(fi.FullName);
                        resultInfo.Add(ammendmentRecord);

                        // Store the cumulative record
                        records.Add(ammendmentRecord.CumulativeRecord);
                    }
                }

                // A missing directory leaves both lists empty, so the grid shows no rows instead
                // of keeping the previous folder's rows.
                _currentResultInfo = resultInfo;

                UpdateGridViewSource(records);

                MainForm.Instance.Cursor = Cursors.Default;
            }
            else
            {
                _selectedFolderPath = null;
            }

            // Saved on every change, including null when nothing is selected, so
            // ArchiveResults_Load can restore it next time.
            MainForm.Instance.Config.LastActiveArchiveFolder = _selectedFolderPath;
        }



        /// <summary>
        /// Runs before the tree moves a dragged folder node. It performs the same move on disk and
        /// cancels the tree's move when the disk move is not possible.
        /// </summary>
        private void TreeView_DragEnding(object sender, RadTreeViewDragCancelEventArgs e)
        {
            var sourcePath = BuildPath(e.Node);
            string targetPath = null;

            // A drop before or after a node makes the dragged folder that node's sibling, so the
            // target folder is the node's parent. A root target has no parent, so the root itself
            // is used. A drop as a child targets the node directly, and None leaves the target
            // null, which cancels the drag below.
            switch (e.DropPosition)
            {
                case DropPosition.AfterNode:
                    targetPath = BuildPath(e.TargetNode.Parent ?? e.TargetNode);
                    break;
                case DropPosition.AsChildNode:
                    targetPath = BuildPath(e.TargetNode);
                    break;
                case DropPosition.BeforeNode:
                    targetPath = BuildPath(e.TargetNode.Parent ?? e.TargetNode);
                    break;
                case DropPosition.None:
                    break;
            }

            // Prevent drop if not valid
            if (targetPath == null)
            {
                e.Cancel = true;
                return;
            }
            // The target folder can't already hold a file or folder of the same name
            DirectoryInfo parentNodeDirInfo = new DirectoryInfo(targetPath);
            // The dragged node's name is used as the search pattern, so only an exact name clash
            // in the target folder is found.
            FileInfo[] filesInDir = parentNodeDirInfo.GetFiles(e.Node.Text, SearchOption.TopDirectoryOnly);
            if (filesInDir.Length > 0)
            {
                RadMessageBox.Show(
                    this,
                    SRGeneral.FileOfSameNameExistsFormat(Path.GetFileName(sourcePath), Path.GetFileName(targetPath)),
                    SRGeneral.ApplicationGuiName,
                    MessageBoxButtons.OK,
                    ImageResourceHelper.GetDialogIconExclamation());

                e.Cancel = true;
                return;
            }
            DirectoryInfo[] dirsInDir = parentNodeDirInfo.GetDirectories(e.Node.Text, SearchOption.TopDirectoryOnly);
            if (dirsInDir.Length > 0)
            {
                RadMessageBox.Show(
                    this,
                    SRGeneral.FolderOfSameNameExistsFormat(Path.GetFileName(sourcePath), Path.GetFileName(targetPath)),
                    SRGeneral.ApplicationGuiName,
                    MessageBoxButtons.OK,
                    ImageResourceHelper.GetDialogIconExclamation());

                e.Cancel = true;
                return;
            }

            // Move the directory
            MainForm.Instance.Cursor = Cursors.WaitCursor;
            MainForm.Instance.StatusBar.UpdateWaiting(true);
            // The flag is set before the move, so any NodesNeeded request raised during the move
            // is ignored. After a successful move, TreeView_DragEnded clears it.
            treeViewFolderMoveInAction = true;
            // A false result means the folder was not moved. A true result lets the tree finish
            // its own node move, which then matches the disk.
            var result = ApplicationHelper.Move(sourcePath, targetPath);
            MainForm.Instance.StatusBar.UpdateWaiting(false);
            MainForm.Instance.Cursor = Cursors.Default;

            if (!result)
            {
                RadMessageBox.Show(
                    this,
                    SRGeneral.UnableToMoveFolderFormat(Path.GetFileName(sourcePath), Path.GetFileName(targetPath)),
                    SRGeneral.ApplicationGuiName,
                    MessageBoxButtons.OK,
                    ImageResourceHelper.GetDialogIconExclamation());

                // Cancelling on a failed move keeps the tree as it was, matching the disk. A
                // cancelled drag raises no DragEnded, so the flag is cleared here.
                treeViewFolderMoveInAction = false;
                e.Cancel = true;
            }
        }



        /// <summary>
        /// The tree has finished placing the node, so TreeView_NodesNeeded may fill nodes again.
        /// </summary>
        private void TreeView_DragEnded(object sender, RadTreeViewDragEventArgs e)
        {
            treeViewFolderMoveInAction = false;
        }



        private void TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click attaches the folder menu to the node under the cursor. Clicks on empty
            // tree space attach nothing.
            if (e != null && e.Button == MouseButtons.Right)
            {
                RadTreeNode node = treeView.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    node.ContextMenu = folderContextMenu;
                }
            }
        }



        /// <summary>
        /// Commits an in-place rename by renaming the folder on disk, and sets Cancel so the node
        /// keeps its old text when the rename cannot be done. An invalid name, a missing path, an
        /// existing file or another folder with the new name, and any error during the rename all
        /// cancel it.
        /// </summary>
        private void TreeView_ValueValidating(object sender, TreeNodeValidatingEventArgs e)
        {
            string newName = e.NewValue as string;
            if (ApplicationHelper.IsValidFilename(newName))
            {
                var fullPath = BuildPath(e.Node);
                if (fullPath != null)
                {
                    var destPath = Path.Combine(Path.GetDirectoryName(fullPath), newName);
                    try
                    {
                        // File name with the same name already exists
                        if (File.Exists(destPath))
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Directory name with the same name already exists (but could be same path - just different case of letters)
                        if (Directory.Exists(destPath) && !fullPath.Equals(destPath, StringComparison.OrdinalIgnoreCase))
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Two stage rename is to cover scenarios where the new name is the same directory name with different case
                        var dirName = Path.GetDirectoryName(fullPath);
                        var tempPath = Path.Combine(dirName, Guid.NewGuid().ToString());
                        Directory.Move(fullPath, tempPath);
                        Directory.Move(tempPath, destPath);

                        // Rename the Node
                        e.Node.Text = Path.GetFileName(destPath);

                        // If renaming the root node, revise the configurations archive folder path
                        if (e.Node.Level == 0)
                        {
                            // Renaming the root renames the archive folder itself. ArchiveFolder
                            // must follow, or BuildPath and TreeView_NodesNeeded would keep
                            // resolving paths from the old name.
                            MainForm.Instance.Config.ArchiveFolder = destPath;
                        }
                    }
                    catch (Exception ex)
                    {
                        ApplicationTraceWriter.Error(
                            "ArchiveResults.TreeView_ValueValidating()",
                            string.Format("{0} {1}", ex.Message, ex.StackTrace));

                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }



        private void TreeView_NodesNeeded(object sender, NodesNeededEventArgs e)
        {
            // While a dragged folder is being moved on disk, the tree must not re-read
            // directories, or it would build nodes from a half-moved state. DragEnding sets the
            // flag, and DragEnded or a failed move clears it.
            if (treeViewFolderMoveInAction)
            {
                return;
            }

            // A request for top-level nodes (no parent) adds a single root named after the archive
            // folder, but only when the level is still empty. A request for any other node adds
            // one node for each subdirectory of that node's disk folder. ContainsNodeByText skips
            // names already present, so a repeated request adds no duplicates.
            if ((e.Parent == null))
            {
                if ((e.Nodes.Count == 0))
                {
                    // The root's text is the last segment of the archive folder path, which is
                    // what lets BuildPath map the root back onto ArchiveFolder.
                    var node = new RadTreeNode(new DirectoryInfo(MainForm.Instance.Config.ArchiveFolder).Name);
                    if (!e.Nodes.ContainsNodeByText(node.Text))
                    {
                        e.Nodes.Add(node);
                    }
                }
            }
            else
            {
                // The same tree-path-to-disk mapping that BuildPath uses.
                var di = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(MainForm.Instance.Config.ArchiveFolder), e.Parent.FullPath));
                if ((di.Exists))
                {

                    // only interested in the directories for the tree
                    foreach (var subDirecotry in di.GetDirectories())
                    {
                        RadTreeNode node = new RadTreeNode(subDirecotry.Name);
                        if (!e.Nodes.ContainsNodeByText(node.Text))
                        {
                            e.Nodes.Add(node);
                        }
                    }
                }
            }
        }



        private void TreeView_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
        }



        /// <summary>
        /// Recursively adds each subdirectory below di as nested nodes under parentNode, depth
        /// first, so one call builds the whole subtree. Each child node is filled before it is
        /// attached. Any error is logged, and the nodes added so far are kept.
        /// </summary>
        private void PopulateFolderNode(DirectoryInfo di, RadTreeNode parentNode)
        {
            try
            {
                if ((di != null && di.Exists))
                {
                    foreach (DirectoryInfo subDirecotry in di.GetDirectories("*", SearchOption.TopDirectoryOnly))
                    {
                        RadTreeNode node = new RadTreeNode(subDirecotry.Name);
                        this.PopulateFolderNode(subDirecotry, node);
                        parentNode.Nodes.Add(node);
                    }
                } // end if di exists
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("ArchiveWorker.PopulateFolderNode()", ex.Message + " " + ex.StackTrace);
            }
        }



        private void ImportBinaryFilesItem_Click(object sender, EventArgs e)
        {
            // The main form handles the whole binary import. The folder menu enables this item
            // only on the root node.
            MainForm.Instance.ReadBinaryFiles();
        }



        private void ImportCsvFilesItem_Click(object sender, EventArgs e)
        {
            // The tree path, not a disk path, is handed to ReadCsvFiles.
            var path = treeView.SelectedNode.FullPath;
            MainForm.Instance.ReadCsvFiles(path);
        }



        private void FolderContextMenu_DropDownOpening(object sender, CancelEventArgs e)
        {
            // Sets up the folder menu for the selected node before it opens. The root cannot be
            // deleted, binary import is offered only on the root, and the folder report items need
            // at least one grid row.
            var node = treeView.SelectedNode;
            deleteFolderItem.Enabled = (node.Parent != null);
            importBinaryFilesItem.Enabled = (node.Parent == null);
            if (gridView.Rows.Count == 0)
            {
                generateIndividualReportsForAllResultsInFolderMenuItem.Enabled = false;
                generateMergedReportForAllResultsInFolderMenuItem.Enabled = false;
            }
            else
            {
                generateIndividualReportsForAllResultsInFolderMenuItem.Enabled = true;
                generateMergedReportForAllResultsInFolderMenuItem.Enabled = true;
            }
        }



        /// <summary>
        /// Sends the selected non-root folder to the recycle bin after the user answers Yes. No,
        /// Cancel or closing the box does nothing.
        /// </summary>
        private void DeleteFolderItem_Click(object sender, EventArgs e)
        {
            var node = treeView.SelectedNode;
            if ((node == null))
            {
                return;
            }

            if ((node.Parent == null))
            {
                return;
            }

            if (RadMessageBox.Show(
                this,
                SRArchive.ConfirmFolderDeletionFormat(node.Text),
                SRGeneral.ApplicationGuiName,
                MessageBoxButtons.YesNoCancel,
                ImageResourceHelper.GetDialogIconQuestion()) != DialogResult.Yes)
            {
                return;
            }

            var path = BuildPath(node);

            // The node is removed only when the recycle call succeeds, which keeps the tree in
            // step with the disk.
            if (ApplicationHelper.SendToRecycleBin(path))
            {
                var parentNode = node.Parent;
                if ((parentNode != null))
                {
                    parentNode.Nodes.Remove(node);
                }
                else
                {
                    treeView.Nodes.Remove(node);
                }
            }
        }



        /// <summary>
        /// Creates a uniquely named subfolder under the selected folder and starts renaming it.
        /// With N as the localized new-folder text, it tries N, then "N (1)", "N (2)" and so on,
        /// until neither a folder nor a file already has that name.
        /// </summary>
        private void NewFolderItem_Click(object sender, EventArgs e)
        {
            int count = 0;
            string folderName = SRGeneral.NewFolder;
            RadTreeNode selectedNode = treeView.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            // Tree updates are suspended while the children are rebuilt, and resumed once the loop
            // ends.
            treeView.SuspendUpdate();
            var path = BuildPath(selectedNode);
            while (true)
            {
                string newFolderName = count == 0 ? folderName : folderName + string.Format(" ({0})", count);
                string candidatePath = Path.Combine(path, newFolderName);
                if (!Directory.Exists(candidatePath) && !File.Exists(candidatePath))
                {
                    Directory.CreateDirectory(candidatePath);
                    // Clearing the children lets them be supplied again from disk through
                    // TreeView_NodesNeeded. The loop below can then find the new folder's node by
                    // name, select it and start its in-place edit.
                    selectedNode.Nodes.Clear();
                    foreach (RadTreeNode node in selectedNode.Nodes)
                    {
                        if (node.Text == newFolderName)
                        {
                            treeView.SelectedNode = node;
                            RenameFolderItem_Click(null, null);
                        }
                    }
                    break;
                }
                ++count;
            }
            treeView.ResumeUpdate();
        }



        private void RenameFolderItem_Click(object sender, EventArgs e)
        {
            RadTreeNode node = treeView.SelectedNode;
            if (node != null)
            {
                // Starts an in-place edit. The committed text is checked and applied by
                // TreeView_ValueValidating.
                node.BeginEdit();
            }
        }



        private void TreeView_Edited(object sender, TreeNodeEditedEventArgs e)
        {
            // After a rename, the node's new tree path becomes both the selected folder and the
            // last active folder.
            _selectedFolderPath = e.Node.FullPath;
            MainForm.Instance.Config.LastActiveArchiveFolder = _selectedFolderPath;
        }



        private void RefreshItem_Click(object sender, EventArgs e)
        {
            // Clearing and then setting the same node forces SelectedNodeChanged, which reads the
            // folder's files again. DeleteFileItem_Click and dropped grid rows reach this through
            // RefreshCurrentFolder.
            treeView.SuspendUpdate();
            RadTreeNode selectedNode = treeView.SelectedNode;
            treeView.SelectedNode = null;
            treeView.SelectedNode = selectedNode;
            treeView.ResumeUpdate();
        }



        private void ExpandAllItem_Click(object sender, EventArgs e)
        {
            treeView.ExpandAll();
        }



        private void CollapseAllItem_Click(object sender, EventArgs e)
        {
            treeView.CollapseAll();
        }



        private void FileContextMenu_DropDownOpening(object sender, CancelEventArgs e)
        {
            // Sets up the file menu before it opens. It cancels the menu when it was not opened
            // over a data cell. For a single selected row, it enables opening the one-second or
            // one-minute file only when a file with the same base name and that extension is in
            // the result's folder, and it enables audio playback only when the record says a note
            // was recorded.
            var oneSecondFileExists = false;
            var oneMinuteFileExists = false;
            var audioNoteExists = false;
            var editNoteEnabled = false;

            if (!fileRowClicked)
            {
                e.Cancel = true;
                return;
            }

            if (gridView.SelectedRows.Count == 1)
            {
                try
                {
                    // The hidden index is read, so the lookup still works after the grid has been
                    // sorted.
                    var index = Convert.ToInt32(gridView.SelectedRows[0].Cells[0].Value);
                    var resultInfo = _currentResultInfo[index];
                    var folderName = Path.GetDirectoryName(resultInfo.GetPath());
                    
                    var oneMinuteFile = Path.GetFileNameWithoutExtension(resultInfo.GetPath()) + ".omr";
                    // With an exact file name as the pattern, GetFiles returns that one file when
                    // it exists, which gives the count of 1 tested here.
                    oneMinuteFileExists = (Directory.GetFiles(folderName, oneMinuteFile).Length == 1) && fileRowClicked;

                    var oneSecondFile = Path.GetFileNameWithoutExtension(resultInfo.GetPath()) + ".osr";
                    oneSecondFileExists = (Directory.GetFiles(folderName, oneSecondFile).Length == 1) && fileRowClicked;

                    if (resultInfo.CumulativeRecord.AudioNoteRecorded)
                    {
                        audioNoteExists = fileRowClicked;
                    }

                    editNoteEnabled = fileRowClicked;
                }
                catch (Exception ex)
                {
                    // Any error leaves the four flags false, so those items show as disabled
                    // instead of the menu failing to open.
                    ApplicationTraceWriter.Error(
                        "ArchiveResults.FileContextMenu_DropDownOpening()",
                        string.Format("{0} {1}", ex.Message, ex.StackTrace));
                }
            }

            // One selected row enables the single-result report. Zero or several rows enable the
            // two items for several results instead.
            if (gridView.SelectedRows.Count == 1)
            {
                generateReportForSelectedResultMenuItem.Enabled = true;
                generateIndividualReportsForSelectedResultsMenuItem.Enabled = false;
                generateMergedReportForSelectedResultsMenuItem.Enabled = false;
            }
            else
            {
                generateReportForSelectedResultMenuItem.Enabled = false;
                generateIndividualReportsForSelectedResultsMenuItem.Enabled = true;
                generateMergedReportForSelectedResultsMenuItem.Enabled = true;
            }

            openOneMinuteFileItem.Enabled = oneMinuteFileExists;
            openOneSecondFileItem.Enabled = oneSecondFileExists;
            playAudioNoteItem.Enabled = audioNoteExists;
            editNoteFileItem.Enabled = editNoteEnabled;

            var visibility = (fileRowClicked) ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            fileHeaderItem.Visibility = visibility;
            openOneMinuteFileItem.Visibility = visibility;
            openOneSecondFileItem.Visibility = visibility;
            playAudioNoteItem.Visibility = visibility;
            editNoteFileItem.Visibility = visibility;
        }



        private void OpenOneMinuteFileItem_Click(object sender, EventArgs e)
        {
            // Opens the one-minute file of the selected result: the same folder and base name with
            // .omr, passed on through OnResultPicked.
            if (gridView.SelectedRows.Count == 1)
            {
                var index = Convert.ToInt32(gridView.SelectedRows[0].Cells[0].Value);
                var resultInfo = _currentResultInfo[index];
                var folderName = Path.GetDirectoryName(resultInfo.GetPath());

                var file = Path.GetFileNameWithoutExtension(resultInfo.GetPath()) + ".omr";
                var newPath = Path.Combine(folderName, file);

                var args = new ResultPickedEventArgs()
                {
                    path = newPath,
                };
                OnResultPicked?.Invoke(this, args);
            }
        }



        private void OpenOneSecondFileItem_Click(object sender, EventArgs e)
        {
            // Opens the one-second file of the selected result: the same folder and base name with
            // .osr, passed on through OnResultPicked.
            if (gridView.SelectedRows.Count == 1)
            {
                var index = Convert.ToInt32(gridView.SelectedRows[0].Cells[0].Value);
                var resultInfo = _currentResultInfo[index];
                var folderName = Path.GetDirectoryName(resultInfo.GetPath());

                var file = Path.GetFileNameWithoutExtension(resultInfo.GetPath()) + ".osr";
                var newPath = Path.Combine(folderName, file);

                var args = new ResultPickedEventArgs()
                {
                    path = newPath,
                };
                OnResultPicked?.Invoke(this, args);
            }
        }



        private void EditNoteFileItem_Click(object sender, EventArgs e)
        {
            if (gridView.SelectedRows.Count != 1)
            {
                return;
            }

            // The hidden index locates the result, so the record edited is the one whose row is
            // shown.
            var index = Convert.ToInt32(gridView.SelectedRows[0].Cells[0].Value);
            var ammendmentRecord = _currentResultInfo[index];

            using (var dlg = new Lanrotia.NoiseSafe.Summary.EditNoteDlg()) 
            {
                dlg.NoteText = ammendmentRecord.CumulativeRecord.Note;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The binding list holds this same CumulativeRecord instance, so the note is
                    // saved to the result file and shown by repainting the row, with no reload. A
                    // failed write keeps the old note and is told to the user.
                    var oldNote = ammendmentRecord.CumulativeRecord.Note;
                    ammendmentRecord.CumulativeRecord.Note = dlg.NoteText;
                    if (ammendmentRecord.Write() == false)
                    {
                        ammendmentRecord.CumulativeRecord.Note = oldNote;
                        RadMessageBox.Show(this, SRGeneral.ErrorWritingResultFormat(Path.GetFileNameWithoutExtension(ammendmentRecord.GetPath())), SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                    }
                    gridView.SelectedRows[0].InvalidateRow();
                }
            }
        }



        private void PlayAudioNoteItem_Click(object sender, EventArgs e)
        {
            // Plays the audio note stored beside the selected result, and does nothing unless
            // exactly one row is selected and a note was recorded.
            if (gridView.SelectedRows.Count != 1)
            {
                return;
            }

            var index = Convert.ToInt32(gridView.SelectedRows[0].Cells[0].Value);
            var ammendmentRecord = _currentResultInfo[index];

            if (!ammendmentRecord.CumulativeRecord.AudioNoteRecorded)
            {
                return;
            }

            var extension = "";
            var resultFile = ammendmentRecord.GetPath();
            // The profile interval picks the audio file: 1 second reads the base name with .osb,
            // 60 seconds with .omb, and any other interval plays nothing.
            switch (ammendmentRecord.GetProfileIntervalSeconds())
            {
                case 1:
                    extension = ".osb";
                    break;
                case 60:
                    extension = ".omb";
                    break;
                default:
                    return;
            }


            var wavRecord = WavRecord.ReadAudioNote(Path.Combine(Path.GetDirectoryName(resultFile), Path.GetFileNameWithoutExtension(resultFile) + extension));
            MainForm.Instance.PlayAudioSample(wavRecord, SRGeneral.PlayingAudioNote);
        }



        private void GenerateIndividualReportsForAllResultsInFolderMenuItem_Click(object sender, EventArgs e)
        {
            // The report handlers pass only a report type and null to RunReport. The main form
            // decides which results to include.
            MainForm.Instance.RunReport(Reporting.ReportWorker.EReportType.IndividualAllFiles, null);
        }



        private void GenerateMergedReportForAllResultsInFolderMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.Instance.RunReport(Reporting.ReportWorker.EReportType.MergedAllFiles, null);
        }



        private void GenerateReportForSelectedResultMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same report type as the several-results item below. The file menu enables
            // only one of the two at a time, based on the selection count.
            MainForm.Instance.RunReport(Reporting.ReportWorker.EReportType.IndividualSelectedFiles, null);
        }



        private void GenerateIndividualReportsForSelectedResultsMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.Instance.RunReport(Reporting.ReportWorker.EReportType.IndividualSelectedFiles, null);
        }



        private void GenerateMergedReportForSelectedResultsMenuItem_Click(object sender, EventArgs e)  
        {
            MainForm.Instance.RunReport(Reporting.ReportWorker.EReportType.MergedSelectedFiles, null);
        }



        private void DeleteFileItem_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, worded for either one row or several. Any answer other than
            // Yes stops, and no selection does nothing.
            switch (gridView.SelectedRows.Count)
            {
                case 0:
                    return;
                case 1:
                    if (RadMessageBox.Show(this, SRGeneral.ConfirmDeleteFile, SRGeneral.ApplicationGuiName, MessageBoxButtons.YesNoCancel, ImageResourceHelper.GetDialogIconQuestion()) != DialogResult.Yes)
                    {
                        return;
                    }
                    break;
                default:
                    if (RadMessageBox.Show(this, SRGeneral.ConfirmDeleteFiles, SRGeneral.ApplicationGuiName, MessageBoxButtons.YesNoCancel, ImageResourceHelper.GetDialogIconQuestion()) != DialogResult.Yes)
                    {
                        return;
                    }
                    break;
            }

            MainForm.Instance.Cursor = Cursors.WaitCursor;

            try
            {
                foreach (var row in gridView.SelectedRows)
                {
                    var cumulativeRecord = ((GridViewDataRowInfo)row).DataBoundItem as CumulativeRecord;
                    if (cumulativeRecord != null)
                    {
                        // Builds a wildcard that matches every file of the result, from its start
                        // time and serial number. The four-digit year and the two-digit month,
                        // day, hour, minute and second are joined by hyphens, then comes " - ",
                        // then the serial padded to seven digits (42 becomes 0000042), then ".*"
                        // so that every extension matches.
                        var fileStart = string.Format("{0:0000}-{1:00}-{2:00}-{3:00}-{4:00}-{5:00} - {6:0000000}{7}", cumulativeRecord.StartTime.Year, cumulativeRecord.StartTime.Month, cumulativeRecord.StartTime.Day, cumulativeRecord.StartTime.Hour, cumulativeRecord.StartTime.Minute, cumulativeRecord.StartTime.Second, cumulativeRecord.SerialNumber, ".*");

                        // Files are looked for in the selected tree folder. The first failure
                        // shows a message, is logged, and ends the loop, so later rows are left
                        // untouched.
                        if (treeView.SelectedNode != null && !ApplicationHelper.SendToRecycleBin(Path.Combine(BuildPath(treeView.SelectedNode), fileStart)))
                        {
                            RadMessageBox.Show(
                                this,
                                SRGeneral.ProblemDeletingFileFormat(Path.GetFileNameWithoutExtension(fileStart)),
                                SRGeneral.ApplicationGuiName,
                                MessageBoxButtons.OK,
                                ImageResourceHelper.GetDialogIconExclamation());

                            ApplicationTraceWriter.Error(
                                "ArchiveResults.DeleteFileItem_Click()",
                                string.Format("Problem deleting files for result: {0}", Path.GetFileNameWithoutExtension(fileStart)));

                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error(
                    "ArchiveResults.DeleteFileItem_Click()",
                    string.Format("{0} {1}", ex.Message, ex.StackTrace));
            }

            // Refresh current folder
            RefreshCurrentFolder();

            // Reached whether or not a deletion failed, because the catch above logs errors
            // without rethrowing.
            MainForm.Instance.Cursor = Cursors.Default;
        }


        public void SaveColumnWidths()
        {
            // Saves the grid's current column widths into ArchiveViewList, the same entries the
            // columns were built from.
            var gridViewList =  MainForm.Instance.ViewConfig.ArchiveViewList;

            for (var index = 0; index < gridView.Columns.Count; index++)
            {
                var column = gridView.Columns[index] as ArchiveDataGridViewTextBoxColumn;

                if (index > 0)  // Ignore row index
                {
                    // Column 0 is the hidden row index. Each other column writes its width to the
                    // list entry it was built from, clamped in the same way as when columns are built.
                    var viewItem = gridViewList.Find(item => item.ParameterName == column.Name);
                    viewItem.Width = (column.Width < 0) ? DEFAULT_COLUMN_WIDTH : ((column.Width > MAX_COLUMN_WIDTH) ? MAX_COLUMN_WIDTH : column.Width);
                }

            }

            MainForm.Instance.ViewConfig.ArchiveViewList = gridViewList;
            // Marks the view configuration as changed. Writing it out is left to the code that
            // owns it.
            MainForm.Instance.ViewConfig.SetIsModified();
        }



        private void UpdateGridViewSource(BindingList<CumulativeRecord> records)
        {
            // Binds records, and a null list empties the grid.
            gridView.DataSource = records;

            // Rows are numbered 0, 1, 2 and so on as they are enumerated straight after binding,
            // which is list order. Each index therefore points at the matching entry in
            // _currentResultInfo.
            int index = 0;
            foreach (var row in gridView.Rows)
            {
                ((GridViewDataRowInfo)row).Cells[UNBOUND_ROW_INDEX_COLUMN_NAME].Value = index++;
            }
        }



        private void GridView_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Records whether the menu was opened over a data cell, then shows the file menu's
            // dropdown in place of the grid's own menu.
            fileRowClicked = e.ContextMenuProvider is GridDataCellElement;

            e.ContextMenu = fileContextMenu.DropDown;
        }



        public void LoadSelectedResult()
        {
            // Opens the first selected row as if it had been double-clicked, so the same
            // empty-profile check applies. Nothing happens when no row is selected.
            if (gridView.SelectedRows.Count == 0)
            {
                return;
            }

            var args = new GridViewCellEventArgs(gridView.SelectedRows[0], null, null);
            GridView_CellDoubleClick(null, args);
        }



        public void RefreshCurrentFolder()
        {
            // Goes through the refresh menu item, so the reload is identical to the user choosing
            // Refresh File List.
            refreshItem.PerformClick();
        }



        private void GridView_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Opens the result behind a double-clicked row. A negative RowIndex means a non-data
            // row, such as the header, and is ignored. A result with no profile records shows a
            // message instead of raising OnResultPicked.
            if (e != null)
            {
                if (e.RowIndex >= 0)
                {
                    // The hidden row-index column gives the place in _currentResultInfo, which
                    // a sort of the grid does not change.
                    var ammendmentRecord = _currentResultInfo[Convert.ToInt32(e.Row.Cells[UNBOUND_ROW_INDEX_COLUMN_NAME].Value)];
                    if (ammendmentRecord != null)
                    {
                        if (ammendmentRecord.CumulativeRecord.ProfileRecordCount == 0)
                        {
                            RadMessageBox.Show(
                                this,
                                SRGeneral.NoProfile,
                                SRGeneral.ApplicationGuiName,
                                MessageBoxButtons.OK,
                                ImageResourceHelper.GetDialogIconExclamation());
                        }
                        else
                        {
                            var args = new ResultPickedEventArgs()
                            {
                                path = ammendmentRecord.GetPath(),
                            };
                            OnResultPicked?.Invoke(this, args);
                        }
                    }
                }
            }
        }



        // https://www.telerik.com/forums/inter-tree-movenode
        // https://www.telerik.com/forums/custom-drag-drop-across-multiple-radtreeviews-using-radtreeview-s-built-in-dragdrop-services
        private void DragDropService_PreviewDragStart(object sender, PreviewDragStartEventArgs e)
        {
            // Any drag that reaches the service may start. Where it may land is decided in
            // PreviewDragOver.
            e.CanStart = true;
        }



        private void DragDropService_PreviewDragHint(object sender, PreviewDragHintEventArgs e)
        {
        }



        /// <summary>
        /// Only a tree node with a data item accepts a drop, so rows dropped anywhere else are not
        /// moved.
        /// </summary>
        private void DragDropService_PreviewDragOver(object sender, RadDragOverEventArgs e)
        {
            _dropHintWindow.Hide();

            var treeNodeElement = e.HitTarget as TreeNodeElement;
            if (treeNodeElement == null)
            {
                return;
            }

            if (treeNodeElement.Data == null)
            {
                return;
            }

            e.CanDrop = true;
        }



        /// <summary>
        /// Moves every file of each selected result into the folder of the tree node it was dropped
        /// on.
        /// </summary>
        private void DragDropService_PreviewDragDrop(object sender, RadDropEventArgs e)
        {
            var targetTreeNodeElement = e.HitTarget as TreeNodeElement;
            if (targetTreeNodeElement == null)
            {
                return;
            }

            // grab the paths of the selected items
            var resultPaths = new List<string>();

            // Paths are gathered before any move, because each successful move refreshes the
            // folder and rebinds the grid, which changes its rows and selection.
            foreach (GridViewRowInfo item in gridView.SelectedRows)
            {
                var index = Convert.ToInt32(item.Cells[UNBOUND_ROW_INDEX_COLUMN_NAME].Value);
                var ammendmentRecord = _currentResultInfo[index];
                resultPaths.Add(ammendmentRecord.GetPath());
            }

            foreach (var resultPath in resultPaths)
            {
                // The base name with ".*" matches all files that share the result's name, whatever
                // their extensions, so they all move together.
                var sourceFile = Path.Combine(Path.GetDirectoryName(resultPath), Path.GetFileNameWithoutExtension(resultPath) + ".*");

                var targetPath = BuildPath(targetTreeNodeElement.Data);

                var directoryInfo = new DirectoryInfo(targetPath);
                var fileStart = Path.GetFileNameWithoutExtension(resultPath) + ".*";

                var existingFiles = directoryInfo.GetFiles(fileStart, SearchOption.TopDirectoryOnly);
                var filesExist = (existingFiles.Length > 0);

                // Move the files from the source to the target folder
                try
                {
                    // The folder is refreshed after each successful move. An error is logged, and
                    // the next result is still tried.
                    if (ApplicationHelper.Move(sourceFile, targetPath))
                    {
                        RefreshCurrentFolder();
                    }
                }
                catch (Exception ex)
                {
                    ApplicationTraceWriter.Error(
                        "ArchiveResults.DragDropService_PreviewDragDrop()",
                        string.Format("{0} {1}", ex.Message, ex.StackTrace));
                }
            }
        }



        private void DragDropService_Stopped(object sender, EventArgs e)
        {
            _dropHintWindow.Hide();
        }



        /// <summary>
        /// Builds and shows a drag hint. A green icon for the drop position is drawn to the left of
        /// the original hint image, with a 10-pixel gap, on a white background with a light gray
        /// border. With a 24 by 24 icon and a 100 by 20 hint, the bitmap is 134 by 24.
        /// </summary>
        protected void SetHintWindowPosition(Point mousePt, TreeNodeElement nodeElement, Image originalHintImage)
        {
            this._dropHintWindow.Hide();
            var localPt = nodeElement.PointFromScreen(mousePt);

            DropPosition dropPos = this.GetDropPosition(localPt, nodeElement);
            Image positionHintImage = null;

            var greenIcon = ImageResourceHelper.GetBitmap("exclamation_green_24x24.png");

            switch (dropPos)
            {
                case DropPosition.BeforeNode:
                    //can drop
                    positionHintImage = greenIcon;
                    break;
                case DropPosition.AfterNode:
                    //can drop
                    positionHintImage = greenIcon;
                    break;
                case DropPosition.AsChildNode:
                    //can drop
                    positionHintImage = greenIcon;
                    break;
                case DropPosition.None:
                    break;
            }

            int distanceBetweenHintImages = 10;
            using (Bitmap dropHintBitmap = new Bitmap(originalHintImage.Width + positionHintImage.Width + distanceBetweenHintImages,
                Math.Max(originalHintImage.Height, positionHintImage.Height)))
            {
                using (Graphics g = Graphics.FromImage(dropHintBitmap))
                {
                    g.Clear(Color.White);
                    g.DrawImage(positionHintImage, Point.Empty);
                    g.DrawImage(originalHintImage, new Point(positionHintImage.Width + distanceBetweenHintImages, 0));
                    g.DrawRectangle(Pens.LightGray, new Rectangle(0, 0, dropHintBitmap.Width - 1, dropHintBitmap.Height - 1));
                }

                this._dropHintWindow.TopMost = true;
                this._dropHintWindow.BackgroundImage = dropHintBitmap;
                this._dropHintWindow.ShowWindow(mousePt);
            }
        }



        protected DropPosition GetDropPosition(Point dropLocation, TreeNodeElement targetNodeElement)
        {
            // Splits the node's height into thirds using integer division. For a 30-pixel node the
            // slice is 10, so Y from 0 to 9 means before, 10 to 20 means as a child, and 21 and
            // above means after.
            int slice = targetNodeElement.Size.Height / 3;// this is deviding by 3 because our target is to have 1/3 parts: Before,Inside,After
            int positionY = dropLocation.Y;
            if (positionY < slice)
            {
                // If we are in the first third of our node it means we're dropping before
                return DropPosition.BeforeNode;
            }
            else if (positionY >= slice && positionY <= slice * 2)
            {
                // If we are in the second third of our node it means we're dropping inside it
                return DropPosition.AsChildNode;
            }
            // Otherwise we're in the last third of our node and we're dropping after it
            return DropPosition.AfterNode;
        }



        private void SplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Stores the splitter's X position so ArchiveResults_Load can restore the tree panel's
            // width.
            MainForm.Instance.Config.ArchiveViewSplit = splitContainer.Splitters[0].Location.X;
        }



        /// <summary>
        /// Row behavior installed by the constructor. A left press on a data row starts the grid
        /// drag-drop service with auto-scrolling turned off, then runs the normal handling so the
        /// selection still updates. A press outside data rows goes straight to the base handling.
        /// </summary>
        public class ArchiveGridDataRowBehavior : GridDataRowBehavior
        {
            protected override bool OnMouseDownLeft(MouseEventArgs e)
            {
                var dataRow = this.GetRowAtPoint(e.Location) as GridDataRowElement;
                if (dataRow != null)
                {
                    var dragDropService = this.GridViewElement.GetService<RadGridViewDragDropService>();
                    dragDropService.AllowAutoScrollColumnsWhileDragging = false;
                    dragDropService.AllowAutoScrollRowsWhileDragging = false;
                    dragDropService.Start(dataRow);
                }

                return base.OnMouseDownLeft(e);
            }
        }
    }
}
