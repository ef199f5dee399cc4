namespace Lanrotia.NoiseSafe.Archive_Results
{
    // Standard
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;

    // Telerik UI
    using Telerik.WinControls.UI;
    using Telerik.WinControls.Data;

    // NoiseSafe
    using Lanrotia.NoiseSafe.ApplicationTrace;

    /// <summary>
    /// Scans folders off the UI thread. The result is a list of detached RadTreeNode roots, one per
    /// existing path, for the completion handler to attach.
    /// </summary>
    internal class ArchiveWorker : BackgroundWorker
    {
        // Public fields
        public const string PLACE_HOLDER_NAME = "3B54E355-8009-41D2-AB2C-D8F0D5BF68A1";

        // Constructors
        public ArchiveWorker()
            : base()
        {
            // Allow cancellation and progress notification.
            WorkerSupportsCancellation = true;
            WorkerReportsProgress = true;
        }
        // Public events
        public event EventHandler OnReportProgress;
        public event EventHandler OnReportComplete;

        // Public constants
        public const string DATA_SET_NAME = "archive_data";
        public const string DATA_TABLE_NAME_FOLDERS = "folders";
        public const string COLUMN_NAME_FOLDER_ID = "id";
        public const string COLUMN_NAME_FOLDER_PARENT_ID = "pid";
        public const string COLUMN_NAME_FOLDER_TEXT = "text";
        public const string COLUMN_NAME_FOLDER_PATH = "path";

        /// <summary>
        /// A null argument or one that is not a List&lt;string&gt; gives an empty root list, not an
        /// error.
        /// </summary>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // Process the args for this worker.
            List<string> folderPaths = e.Argument as List<string>;

            // Name the thread (for diagnostics)
            if (Thread.CurrentThread.Name == null)
            {
                // Pool threads are reused, and a thread name can be set only once.
                Thread.CurrentThread.Name = "ArchiveWorker";
            }

            // create a list of the root folder nodes, so we don't need to create an absolute parent
            List<RadTreeNode> rootFolders = new List<RadTreeNode>();

            if (folderPaths != null)
            {
                // populate the nodes asynchronously
                foreach (string path in folderPaths)
                {
                    // get the folder info
                    DirectoryInfo di = new DirectoryInfo(path);
                    if (di.Exists)
                    {
                        // populate the folders
                        RadTreeNode node = new RadTreeNode(di.Name);
                        // The root Tag holds the parent directory, not the folder itself:
                        // C:\Archive\Site1 stores C:\Archive, and a drive root gives null. Child
                        // nodes get no Tag.
                        node.Tag = Path.GetDirectoryName(di.FullName);

                        // descend the tree
                        this.PopulateFolderNode(di, node);

                        // add the root folder
                        rootFolders.Add(node);
                    }
                }
            }

            // pass the results
            e.Result = rootFolders;
        }

        // Report progress
        protected override void OnProgressChanged(ProgressChangedEventArgs e)
        {
            base.OnProgressChanged(e);

            if (OnReportProgress != null)
            {
                OnReportProgress(this, e);
            }
        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // Base runs first, so RunWorkerCompleted subscribers see the result before
            // OnReportComplete.
            base.OnRunWorkerCompleted(e);

            if (OnReportComplete != null)
            {
                OnReportComplete(this, e);
            }
        }

        /// <summary>
        /// traverse the folder tree
        /// </summary>
        private void PopulateFolderNode(DirectoryInfo di, RadTreeNode parentNode)
        {
            // Failures such as denied access are logged and swallowed. This folder keeps the
            // children already added, and its siblings are still scanned.
            try
            {
                if (di != null && di.Exists)
                {
                    // add this as a child node
                    foreach (DirectoryInfo subDir in di.GetDirectories("*", SearchOption.TopDirectoryOnly))
                    {
                        RadTreeNode node = new RadTreeNode(subDir.Name);

                        this.PopulateFolderNode(subDir, node);

                        parentNode.Nodes.Add(node);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("ArchiveWorker.PopulateFolderNode()", String.Format("{0} {1}", ex.Message, ex.StackTrace));
            }
        }
    }
}
