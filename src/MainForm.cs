/*
 * Runs the main window. It hosts every working page in one tabbed page view, turns menu-bar clicks
 * into page switches or background jobs, and shows each job's progress and cancel button on the
 * shared status bar. Each job keeps its worker in a field that is non-null only while it runs, so
 * that field doubles as the "already busy" guard. The loaded result record is shared by the save,
 * report, chart and idle-state logic. The form is built in the constructor, configured and
 * populated in Load, and started in Shown, which starts a device search. A named mutex lets only
 * the first process do any of this.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Diagnostics;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using Newtonsoft.Json;

using NAudio.Wave;

using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Configuration;
using Lanrotia.NoiseSafe.View_Configuration;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.Instrument_Configuration;
using Lanrotia.NoiseSafe.Search_Results;
using Lanrotia.NoiseSafe.Archive_Results;
using Lanrotia.NoiseSafe.One_Second_Profile_Chart;
using Lanrotia.NoiseSafe.One_Minute_Profile_Chart;
using Lanrotia.NoiseSafe.Octave_Chart;
using Lanrotia.NoiseSafe.Summary;
using Lanrotia.NoiseSafe.Profile_Table_Page;
using Lanrotia.NoiseSafe.Reporting;
using Lanrotia.NoiseSafe.Splash_Screen;
using Lanrotia.NoiseSafe.Banner_Bar;
using Lanrotia.NoiseSafe.Status_Bar;
using Lanrotia.NoiseSafe.Vertical_Menu_Bar;
using Lanrotia.NoiseSafe.String_Resources;
using Lanrotia.NoiseSafe.Image_Resources;
using Lanrotia.NoiseSafe.ApplicationTrace;

using Lanrotia.NoiseSafe.Application_Options;
using Lanrotia.NoiseSafe.About_Box;
using Lanrotia.NoiseSafe.Open_Result_Dlg;

namespace Lanrotia.NoiseSafe
	{
    public partial class MainForm : RadForm
		{
        /// <summary>
        /// Set by PageView_SelectedPageChanging whenever the user moves to one of the five result
        /// pages, and reopened by the Result button; while it is null, ActivateResultPage picks a
        /// page itself.
        /// </summary>
        private RadPageViewPage _lastActiveResultPage = null;
        /// <summary>
        /// An untitled page that is added collapsed at load; Application_Idle still gives it its
        /// own menu-button rules.
        /// </summary>
        private RadPageViewPage blankPage;

        /// <summary>
        /// Non-null only while a search is running: PerformDeviceSearch starts one only when this
        /// is null, and SearchWorker_OnReportComplete disposes it and sets it back to null.
        /// </summary>
        private SearchWorker searchWorker = null;
        private RadPageViewPage searchResultsPage = null;                   // Page that hosts the user control
        private SearchResults searchResults = null;                         // User control that enumerates search results

        /// <summary>
        /// Same busy-guard pattern as searchWorker, set by DownloadResults and cleared in
        /// DownloadWorker_OnReportComplete.
        /// </summary>
        private DownloadWorker downloadWorker = null;

        /// <summary>
        /// Busy guard for importing binary files; ReadBinaryFiles creates it and its completion
        /// handler disposes and clears it.
        /// </summary>
        private ReadBinaryWorker readBinaryWorker = null;
        /// <summary>
        /// Busy guard for importing a CSV file; ReadCsvFiles creates it and its completion handler
        /// disposes and clears it.
        /// </summary>
        private ReadCsvWorker readCsvWorker = null;

        private RadPageViewPage archiveResultsPage = null;                  // Page that hosts the user control
        private ArchiveResults archiveResults = null;                       // User control that lists archive contents

        /// <summary>
        /// Reads one result file in the background for ShowProfileChart; non-null while a load is
        /// running, so a second pick during a load does nothing.
        /// </summary>
        private ReadResultWorker profileChartWorker = null;
        /// <summary>
        /// The one-second and one-minute chart pages are not built at load; each successful result
        /// load removes both and rebuilds only the one that matches the record's profile interval,
        /// so at most one of them exists afterwards.
        /// </summary>
        private RadPageViewPage oneSecondProfileChartPage = null;         // Page that hosts the user control
        private OneSecondProfileChart oneSecondProfileChart = null;         // User control that charts a one second profile chart
        private RadPageViewPage oneMinuteProfileChartPage = null;         // Page that hosts the user control
        private OneMinuteProfileChart oneMinuteProfileChart = null;         // User control that charts a one minute profile chart
        private RadPageViewPage octaveChartPage = null;                     // Page that hosts the user control
        private OctaveChart octaveChart = null;                             // User control that charts the octave charts
        private RadPageViewPage summaryPage = null;                         // Page that hosts the user control
        private Summary.SummaryPage summary = null;                    // User control that charts the overview
        private RadPageViewPage profileTablePage = null;                    // Page that hosts the user control
        private ProfileTablePage profileTable = null;              // User control that charts the profile table

        /// <summary>
        /// Busy guard for report generation, set in RunReport and cleared in
        /// ReportWorker_OnReportComplete.
        /// </summary>
        private ReportWorker reportWorker = null;

        /// <summary>
        /// Built once during load, kept collapsed until the instrument-configuration button shows
        /// it.
        /// </summary>
        private RadPageViewPage instrumentConfigurationPage = null;
        private InstrumentConfiguration instrumentConfiguration = null;

        /// <summary>
        /// The player, reader and progress timer exist only while a sample plays; PlayAudioSample
        /// refuses to start while audioReader is non-null, and WaveOutEvent_PlaybackStopped
        /// disposes all three and clears them.
        /// </summary>
        private WaveOutEvent audioPlayer = null;
        private WaveFileReader audioReader = null;
        private System.Timers.Timer audioTimer = null;

        /// <summary>
        /// Set in Load when a stored view configuration path exists but cannot be read, so the user
        /// is told that a default view was loaded instead.
        /// </summary>
        bool promptUserViewConfig = false;

        /// <summary>
        /// The result being viewed. It is replaced only when a background read finishes
        /// successfully. Application_Idle, saving, reporting and the result pages all read it, and
        /// it stays null until the first load.
        /// </summary>
        private Lanrotia.NoiseSafe.Instrument_Interface.ResultRecord _currentResultRecord = null;
        /// <summary>
        /// The device most recently picked in the search results. Application_Idle enables Download
        /// on the search page only once this is set.
        /// </summary>
        private SearchWorkerTag _lastSelectedDeviceInfo = null;
        /// <summary>
        /// Returns the shared record reference itself, or null before any result has been loaded.
        /// </summary>
        public ResultRecord GetCurrentResultRecord()
            {
            return _currentResultRecord;
            }

        /// <summary>
        /// Exposes the designer-created status bar so other code can post messages and progress to
        /// it.
        /// </summary>
        public Status_Bar.StatusBar StatusBar
            {
            get { return statusBar; }
            }

        /// <summary>
        /// Null until MainForm_Load either reads the stored configuration or creates a new one;
        /// only this class can replace it.
        /// </summary>
        public Config Config { get; private set; } = null;
        /// <summary>
        /// Filled during Load. When it changes, PropogateViewConfigUpdate pushes it into the
        /// current record and the open views.
        /// </summary>
        public ViewConfig ViewConfig { get; set; } = null;

        public SearchWorkerTag LastSelectedDeviceInfo { get { return _lastSelectedDeviceInfo; } }

        /// <summary>
        /// Fixed name for a system-wide named mutex; every process of the application asks for the
        /// same name, so only the one that creates it counts as first.
        /// </summary>
        private const string _singleInstanceMutexName = @"A3A20AC3-6D4F-4358-BF5D-2ECB7EE1E9AB";
        /// <summary>
        /// Output of the Mutex constructor: true only in the process that created the named mutex.
        /// </summary>
        private bool _singleInstanceFirst = false;
        private Mutex _singleInstanceMutex = null;
        /// <summary>
        /// Creates the mutex on the first call and asks to own it; the out flag reports whether
        /// this process created it. Later calls only return the cached flag. Example: the first
        /// launch gets true, and a second launch while the first runs gets false for its whole
        /// life. The constructor, Load, FormClosing and FormClosed all use this answer.
        /// </summary>
        private bool IsApplicationFirstInstance()
            {
            if (_singleInstanceMutex == null)
                {
                _singleInstanceMutex = new Mutex(true, _singleInstanceMutexName, out _singleInstanceFirst);
                }
            return _singleInstanceFirst;
            }


        /// <summary>
        /// Backing field for Instance; null until first accessed.
        /// </summary>
        private static MainForm instance = null;

        /// <summary>
        /// Creates the form on first access and returns that same object on every later access, so
        /// other code can reach the window without a reference being passed in.
        /// </summary>
        public static MainForm Instance
            {
            get
                {
                if (instance == null)
                    instance = new MainForm();
                return instance;
                }
            }

        /// <summary>
        /// Runs whenever the application message queue empties and recomputes every menu button
        /// from the selected page. Search and Archive are enabled on every known page. Save follows
        /// the loaded record's IsModified flag, or is off when there is no record. Result is on for
        /// the non-result pages when a record exists. Report is on for the result pages, and on the
        /// archive page only when an entry is ticked. If no page is selected, or the page is not
        /// one listed here, the buttons keep their last state.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
            {
            RadPageViewPage page = this.pageView.SelectedPage;
            if (page != null)
                {
                // The blank page only offers navigation; Download and Report are off.
                if (page == blankPage)
                    {
                    menuBar.SearchButtonEnabled = true;
                    menuBar.DownloadButtonEnabled = false;
                    menuBar.ArchiveButtonEnabled = true;
                    menuBar.InstrumentConfigButtonEnabled = true;
                    // Save is shared by every branch: it is enabled only when a record is loaded
                    // and has unsaved amendments.
                    if (_currentResultRecord != null)
                        menuBar.SaveButtonEnabled = _currentResultRecord.IsModified;
                    else
                        menuBar.SaveButtonEnabled = false;
                    menuBar.ResultButtonEnabled = _currentResultRecord != null;
                    menuBar.ReportButtonEnabled = false;
                    }
                else if (page == searchResultsPage)
                    {
                    menuBar.SearchButtonEnabled = true;
                    // Download needs a device picked in the search results, which
                    // SearchResults_OnSelectedDeviceChanged records.
                    menuBar.DownloadButtonEnabled = _lastSelectedDeviceInfo != null;
                    menuBar.ArchiveButtonEnabled = true;
                    menuBar.InstrumentConfigButtonEnabled = true;
                    if (_currentResultRecord != null)
                        menuBar.SaveButtonEnabled = _currentResultRecord.IsModified;
                    else
                        menuBar.SaveButtonEnabled = false;
                    menuBar.ResultButtonEnabled = _currentResultRecord != null;
                    menuBar.ReportButtonEnabled = false;
                    }
                else if (page == archiveResultsPage)
                    {
                    menuBar.SearchButtonEnabled = true;
                    menuBar.DownloadButtonEnabled = false;
                    menuBar.ArchiveButtonEnabled = true;
                    menuBar.InstrumentConfigButtonEnabled = true;
                    if (_currentResultRecord != null)
                        menuBar.SaveButtonEnabled = _currentResultRecord.IsModified;
                    else
                        menuBar.SaveButtonEnabled = false;
                    menuBar.ResultButtonEnabled = _currentResultRecord != null;
                    // The archive control is built at load together with its page, so it exists
                    // whenever this page is selected.
                    menuBar.ReportButtonEnabled = archiveResults.IsAtLeastOneSelected;
                    }
                else if (page == summaryPage)
                    {
                    menuBar.SearchButtonEnabled = true;
                    menuBar.DownloadButtonEnabled = false;
                    menuBar.ArchiveButtonEnabled = true;
                    menuBar.InstrumentConfigButtonEnabled = true;
                    if (_currentResultRecord != null)
                        menuBar.SaveButtonEnabled = _currentResultRecord.IsModified;
                    else
                        menuBar.SaveButtonEnabled = false;
                    // Same rule as every result page: no Result button here, Report available.
                    menuBar.ResultButtonEnabled = false;
                    menuBar.ReportButtonEnabled = true;
                    }
                else if (page == oneMinuteProfileChartPage)
                    {
                    menuBar.SearchButtonEnabled = true;
                    menuBar.DownloadButtonEnabled = false;
                    menuBar.ArchiveButtonEnabled = true;
                    menuBar.InstrumentConfigButtonEnabled = true;
                    if (_currentResultRecord != null)
                        menuBar.SaveButtonEnabled = _currentResultRecord.IsModified;
                    else
                        menuBar.SaveButtonEnabled = false;
                    menuBar.ResultButtonEnabled = false;
                    menuBar.ReportButtonEnabled = true;
                    }
                else if (page == oneSecondProfileChartPage)
                    {
                    menuBar.SearchButtonEnabled = true;
                    menuBar.DownloadButtonEnabled = false;
                    menuBar.ArchiveButtonEnabled = true;
                    menuBar.InstrumentConfigButtonEnabled = true;
                    if (_currentResultRecord != null)
                        menuBar.SaveButtonEnabled = _currentResultRecord.IsModified;
                    else
                        menuBar.SaveButtonEnabled = false;
                    menuBar.ResultButtonEnabled = false;
                    menuBar.ReportButtonEnabled = true;
                    }
                else if (page == octaveChartPage)
                    {
                    menuBar.SearchButtonEnabled = true;
                    menuBar.DownloadButtonEnabled = false;
                    menuBar.ArchiveButtonEnabled = true;
                    menuBar.InstrumentConfigButtonEnabled = true;
                    if (_currentResultRecord != null)
                        menuBar.SaveButtonEnabled = _currentResultRecord.IsModified;
                    else
                        menuBar.SaveButtonEnabled = false;
                    menuBar.ResultButtonEnabled = false;
                    menuBar.ReportButtonEnabled = true;
                    }
                else if (page == profileTablePage)
                    {
                    menuBar.SearchButtonEnabled = true;
                    menuBar.DownloadButtonEnabled = false;
                    menuBar.ArchiveButtonEnabled = true;
                    menuBar.InstrumentConfigButtonEnabled = true;
                    if (_currentResultRecord != null)
                        menuBar.SaveButtonEnabled = _currentResultRecord.IsModified;
                    else
                        menuBar.SaveButtonEnabled = false;
                    menuBar.ResultButtonEnabled = false;
                    menuBar.ReportButtonEnabled = true;
                    }
                else if (page == instrumentConfigurationPage)
                    {
                    menuBar.SearchButtonEnabled = true;
                    menuBar.DownloadButtonEnabled = false;
                    menuBar.ArchiveButtonEnabled = true;
                    // The button that opens this page is disabled while the page is already shown.
                    menuBar.InstrumentConfigButtonEnabled = false;
                    if (_currentResultRecord != null)
                        menuBar.SaveButtonEnabled = _currentResultRecord.IsModified;
                    else
                        menuBar.SaveButtonEnabled = false;
                    menuBar.ResultButtonEnabled = _currentResultRecord != null;  // Do not assume the results are from this device
                    menuBar.ReportButtonEnabled = false;
                    }
                }
            }

        /// <summary>
        /// InitializeComponent runs for every process so the form object is complete, but only the
        /// first instance shows the splash screen; a second instance closes itself in Load.
        /// </summary>
        public MainForm()
            {
            InitializeComponent();
            if (IsApplicationFirstInstance() == false)
                return;
            // The splash title is the application name with a bracketed tag appended; the form
            // title set in Load uses the same text.
            SplashScreen.CreateSplashScreen(SRGeneral.ApplicationGuiName + " - [207098.05.00]", SRGeneral.AppLoadingPleaseWait);
            }

        /// <summary>
        /// A static, single-slot message held back until the main window is up. Prime overwrites
        /// any earlier message. Show displays it once and clears the slot, and Show without a
        /// primed message displays nothing and returns Cancel. Load primes it while the splash
        /// screen is still up, and Shown displays it.
        /// </summary>
        public class DelayedMessageBox
            {
            private static bool _primed = false;
            private static string _message = null;
            private static string _title = null;
            private static MessageBoxButtons _buttons;
            private static Bitmap _icon = null;
            /// <summary>
            /// Only stores the arguments and marks the slot primed; nothing is displayed until
            /// Show.
            /// </summary>
            public static void Prime(string message, string title, MessageBoxButtons buttons, Bitmap icon)
                {
                _message = message;
                _title = title;
                _buttons = buttons;
                _icon = icon;
                _primed = true;
                }
            public static bool IsPrimed
                {
                get { return _primed; }
                }
            /// <summary>
            /// Clears the flag before showing, so a second call shows nothing even if the first box
            /// is still open.
            /// </summary>
            public static DialogResult Show(IWin32Window parent)
                {
                if (_primed == true)
                    {
                    _primed = false;
                    return RadMessageBox.Show(parent, _message, _title, _buttons, _icon);
                    }

                return DialogResult.Cancel;
                }

            }

        /// <summary>
        /// Runs after the constructor and before the first display. In order, it loads or creates
        /// the application configuration, applies the theme, hooks idle processing, loads the view
        /// configuration, builds the fixed pages, hooks all events and restores the window
        /// placement. A later step depends on an earlier one, for example the pages need the theme
        /// and the restore needs Config.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
            {
            // A second instance closes here; FormClosing and FormClosed return early for it, so it
            // neither prompts the user nor writes any configuration.
            if (IsApplicationFirstInstance() == false)
                {
                this.Close();
                return;
                }

            // A null read is handled as a first run: default folders and templates are copied, and
            // the new configuration is marked modified so that FormClosing writes it out.
            Config = Configuration.Config.Read();
            if (Config == null)
                {
                ApplicationHelper.CreateDefaultFolders();
                ApplicationHelper.CopyReportTemplates();
                ApplicationHelper.CopyViewTemplates();

                Config = new Configuration.Config();
                Config.SetIsModified();
                }

            ApplicationTraceWriter.Info("MainForm.MainForm_Load()", "Configuration loaded");

            // The theme is loaded from an embedded package and made the application theme before
            // any page is built, so the pages created below use it.
            ThemeResolutionService.LoadPackageResource("Lanrotia.NoiseSafe.Lanrotia_Theme.LanrotiaMetro.tssp");
            ThemeResolutionService.ApplicationThemeName = "LanrotiaMetro";

            // From here on, Application_Idle keeps the menu buttons in step with the selected
            // page.
            Application.Idle += new EventHandler(Application_Idle);

            // The view configuration will be loaded to allow the user to view preexisting files
            //  Load the view configuration file if it exists

            string viewConfigPath = Config.LastViewConfigPath;
            // Three cases: no stored path creates a default view silently; a stored path that
            // fails to read creates a default and tells the user; a readable file is used as is.
            bool createDefaultViewConfigFile = false;
            if (viewConfigPath == null)
                createDefaultViewConfigFile = true;
            else
                {
                ViewConfig = ViewConfig.Read(viewConfigPath);
                if (ViewConfig == null)
                    {
                    createDefaultViewConfigFile = true;
                    promptUserViewConfig = true;
                    }
                }

            if (createDefaultViewConfigFile == true)
                {
                ViewConfig = new ViewConfig();
                // The default view file goes into the default view folder, named from
                // SRGeneral.View plus ".vcf". It is written at once, and its path becomes the
                // remembered LastViewConfigPath.
                ViewConfig.SetPath(System.IO.Path.Combine(ApplicationHelper.DefaultViewConfigFolder, SRGeneral.View + ".vcf"));
                ViewConfig.Write();
                Config.LastViewConfigPath = ViewConfig.GetPath();
                }

            // Only primed here because the splash screen is still showing; MainForm_Shown displays
            // it. The message names the file that failed, taken from the old stored path.
            if (promptUserViewConfig == true)
                DelayedMessageBox.Prime(SRGeneral.LoadedDefaultViewConfigFormat(Path.GetFileName(viewConfigPath)), SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());

            ApplicationTraceWriter.Info("MainForm.MainForm_Load()", "View configuration loaded");

            // Using global settings for page control
            pageView.ViewElement.DrawBorder = false;
            (pageView.ViewElement as RadPageViewStripElement).StripButtons = (StripViewButtons.LeftScroll | StripViewButtons.RightScroll | StripViewButtons.ItemList);

            // Build dynamic pages
            BuildBlankPage();
            // Pages are appended in this order, after the blank page, and each starts collapsed.
            // The one-second and one-minute chart pages are left out because they are built for
            // each loaded result.
            BuildSearchResultsPage();
            BuildArchiveResultsPage();
            BuildSummaryPage();
            BuildOctaveChartPage();
            BuildProfileTablePage();
            BuildInstrumentConfigurationPage();

            // Manage status bar
            statusBar.Dock = DockStyle.Bottom;
            this.Controls.Add(statusBar);

            // Place menu bar
            menuBar.Dock = DockStyle.Left;
            this.Controls.Add(menuBar);

            // Set the form's title
            this.Text = SRGeneral.ApplicationGuiName + " - [207098.05.00]";

            // Wire up the events
            pageView.SelectedPageChanging += new EventHandler<RadPageViewCancelEventArgs>(PageView_SelectedPageChanging);

            // Sets the status bar's idle state: Ready message, no waiting indicator, progress bar
            // hidden, cancel button hidden. Every job-completion handler below repeats these four
            // calls.
            statusBar.UpdateMessage(true, false, SRGeneral.Ready);
            statusBar.UpdateWaiting(false);
            statusBar.UpdateProgressBar(false, -1, -1, -1);
            statusBar.UpdateCancelButton(false, true, null);

            // Each menu button maps to one handler; Download is wired to a handler that does
            // nothing, and downloads start through DownloadResults instead.
            menuBar.OnSearchClicked += new EventHandler(MenuBar_OnSearchClicked);
            menuBar.OnDownloadClicked += new EventHandler(MenuBar_OnDownloadClicked);
            menuBar.OnArchiveClicked += new EventHandler(MenuBar_OnArchiveClicked);
            menuBar.OnInstrumentConfigClicked += new EventHandler(MenuBar_OnInstrumentConfigClicked);
            menuBar.OnSaveClicked += new EventHandler(MenuBar_OnSaveClicked);
            menuBar.OnResultClicked += new EventHandler(MenuBar_OnResultClicked);
            menuBar.OnReportClicked += new EventHandler(MenuBar_OnReportClicked);
            menuBar.OnOptionsClicked += new EventHandler(MenuBar_OnOptionsClicked);
            menuBar.OnHelpClicked += new EventHandler(MenuBar_OnHelpClicked);
            menuBar.OnAboutClicked += new EventHandler(MenuBar_OnAboutClicked);
            menuBar.OnExitClicked += new EventHandler(MenuBar_OnExitClicked);
            // Configuration changes that affect the archive list are forwarded to the archive
            // control by Config_OnArchiveViewUpdate.
            Config.OnArchiveViewUpdate += new EventHandler(Config_OnArchiveViewUpdate);

            // Restore window size and position
            MainFormProperties mfp = Config.MainFormProperties;
            // Restores the placement saved by FormClosing. For Normal, the check is on the form's
            // current size; if it is not empty, the saved location and size are applied with a
            // Manual start position so that the designer's CenterScreen no longer moves the
            // window. Minimized and Maximized are applied directly, and any other value keeps the
            // designer placement.
            switch (mfp.WindowState)
                {
                default:
                    break;

                case FormWindowState.Normal:
                    if (this.Size.IsEmpty == true)
                        {
                        this.WindowState = FormWindowState.Maximized;
                        }
                    else
                        {
                        this.StartPosition = FormStartPosition.Manual;
                        this.Location = mfp.Location;
                        this.Size = mfp.Size;
                        this.WindowState = FormWindowState.Normal;
                        }
                    break;

                case FormWindowState.Minimized:
                    this.WindowState = FormWindowState.Minimized;
                    break;

                case FormWindowState.Maximized:
                    this.WindowState = FormWindowState.Maximized;
                    break;
                }

            }

        private void MainForm_SizeChanged(object sender, EventArgs e)
            {
            }

        /// <summary>
        /// Lets a caller on another thread pass this method to Invoke.
        /// </summary>
        public delegate void PropogateViewConfigUpdateDelegate();
        /// <summary>
        /// Can be called from any thread: a call from another thread is sent to the UI thread
        /// through Invoke, which blocks that thread until the update finishes. The current record
        /// takes the new view settings and is recalculated first, so that the archive list,
        /// summary, profile charts and octave chart read the new values when they refresh. Views
        /// that were never built are skipped by the null checks.
        /// </summary>
        public void PropogateViewConfigUpdate()
            {
            if (this.InvokeRequired == true)
                {
                PropogateViewConfigUpdateDelegate del = new PropogateViewConfigUpdateDelegate(PropogateViewConfigUpdate);
                this.Invoke(del);
                return;
                }

            this.Cursor = Cursors.WaitCursor;

            if (_currentResultRecord != null)
                {
                // Must come before the view refreshes below, because they display values taken
                // from the recalculated record.
                _currentResultRecord.UpdateSettingsFromView(ViewConfig);
                _currentResultRecord.Recalculate(); 
                }
            if (archiveResults != null)
                {
                archiveResults.UpdateForViewConfigChange();
                }
            if (summary != null)
                {
                summary.UpdateForViewChange();
                }
            if (oneSecondProfileChart != null)
                {
                oneSecondProfileChart.UpdateForViewChange();
                }
            if (oneMinuteProfileChart != null)
                {
                oneMinuteProfileChart.UpdateForViewChange();
                }
            // ShowOctaveChart attaches data only when a record is loaded and has octaves enabled.
            ShowOctaveChart();


            this.Cursor = Cursors.Default;
            }

        /// <summary>
        /// Runs after the window is first displayed. The splash screen is removed before the primed
        /// message box is shown, and then a device search starts as if Search had been clicked.
        /// That search first asks for an archive folder if none is set.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
            {
            ApplicationTraceWriter.Info("MainForm.MainForm_Shown()", "Executed");
            /*******************************************************************
             * Activate only applies when a user clicks the explorer icon to 
             *  open NoiseSafe. It gives the GUI window focus allowing the user 
             *  to to start working, typing, etc. rather than having to click 
             *  the window first
             */
            this.Activate();

            SplashScreen.DestroySplashScreen();

            if (DelayedMessageBox.IsPrimed == true)
                {
                DelayedMessageBox.Show(this);
                }

            PerformDeviceSearch(SearchResults.ESearchTrigger.GuiButtonClick);
            }

        /// <summary>
        /// A second instance skips everything. Otherwise the user must confirm with Yes, or closing
        /// is cancelled. Window placement and archive column widths are stored next. The
        /// application and view configurations are written only when modified, and a failed write
        /// is reported but does not stop the close. Last, unsaved result amendments are offered for
        /// saving, and Cancel or a failed write cancels the close, after the configuration files
        /// have already been written.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
            {
            if (IsApplicationFirstInstance() == false)
                return;
            ApplicationTraceWriter.Info("MainForm.MainForm_FormClosing()", "Executed");
            if (PromptToClose() != DialogResult.Yes)
                {
                e.Cancel = true;
                return;
                }

            // Copies the live placement into the configuration object that MainForm_Load reads on
            // the next start.
            MainFormProperties mfp = Config.MainFormProperties;
            mfp.Location = this.Location;
            mfp.Size = this.Size;
            mfp.WindowState = this.WindowState;

            if (archiveResults != null)
                archiveResults.SaveColumnWidths();

            if ((this.Config != null) && (this.Config.GetIsModified() == true))
                {
                if (this.Config.Write() == false)
                    RadMessageBox.Show(this, SRGeneral.ErrorWritingConfig, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                }

            if ((this.ViewConfig != null) && (this.ViewConfig.GetIsModified() == true))
                {
                if (this.ViewConfig.Write() == false)
                    RadMessageBox.Show(this, SRGeneral.ErrorWritingViewConfig, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                }

            // SaveCurrentResult returns false on Cancel or on a failed write, which keeps the
            // window open.
            if (SaveCurrentResult() == false)
                e.Cancel = true;

            }

        /// <summary>
        /// Disposing the mutex releases the name, so the next launch becomes the first instance.
        /// The field is cleared so that Dispose skips it.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
            {
            if (IsApplicationFirstInstance() == false)
                return;
            if (_singleInstanceMutex != null)
                {
                _singleInstanceMutex.Dispose();
                _singleInstanceMutex = null;
                }

            ApplicationTraceWriter.Info("MainForm.MainForm_FormClosed()", "Executed");
            }
        #region ****************************** Object disposal ******************************
        /// <summary>
        /// Releases the designer components, then every page, control, worker and audio object held
        /// in fields. Fields already cleared by completion handlers or page rebuilds are skipped by
        /// the null checks.
        /// </summary>
        protected override void Dispose(bool disposing)
            {

            if (disposing && (components != null))
                {
                components.Dispose();
                }

            if (disposing == true)
                {
                if (this._lastActiveResultPage != null)
                    this._lastActiveResultPage.Dispose();
                if (this.blankPage != null)
                    this.blankPage.Dispose();
                if (this.searchWorker != null)
                    this.searchWorker.Dispose();
                if (this.searchResultsPage != null)
                    this.searchResultsPage.Dispose();
                if (this.searchResults != null)
                    this.searchResults.Dispose();
                if (this.downloadWorker != null)
                    this.downloadWorker.Dispose();
                if (this.archiveResultsPage != null)
                    this.archiveResultsPage.Dispose();
                if (this.archiveResults != null)
                    this.archiveResults.Dispose();
                if (this.readBinaryWorker != null)
                    this.readBinaryWorker.Dispose();
                if (readCsvWorker != null)
                    readCsvWorker.Dispose();
                if (this.profileChartWorker != null)
                    this.profileChartWorker.Dispose();
                if (this.oneSecondProfileChartPage != null)
                    this.oneSecondProfileChartPage.Dispose();
                if (this.oneSecondProfileChart != null)
                    this.oneSecondProfileChart.Dispose();
                if (this.oneMinuteProfileChartPage != null)
                    this.oneMinuteProfileChartPage.Dispose();
                if (this.oneMinuteProfileChart != null)
                    this.oneMinuteProfileChart.Dispose();
                if (this.octaveChartPage != null)
                    this.octaveChartPage.Dispose();
                if (this.octaveChart != null)
                    this.octaveChart.Dispose();
                if (this.summaryPage != null)
                    this.summaryPage.Dispose();
                if (this.summary != null)
                    this.summary.Dispose();
                if (this.profileTablePage != null)
                    this.profileTablePage.Dispose();
                if (this.profileTable != null)
                    this.profileTable.Dispose();
                if (this.reportWorker != null)
                    this.reportWorker.Dispose();
                if (this.instrumentConfigurationPage != null)
                    this.instrumentConfigurationPage.Dispose();
                if (this.instrumentConfiguration != null)
                    this.instrumentConfiguration.Dispose();
                if (this._singleInstanceMutex != null)
                    this._singleInstanceMutex.Dispose();
                if (this.audioPlayer != null)
                    this.audioPlayer.Dispose();
                if (this.audioReader != null)
                    this.audioReader.Dispose();
                if (this.audioTimer != null)
                    this.audioTimer.Dispose();
                }
            base.Dispose(disposing);
            }


        #endregion

        /// <summary>
        /// Only a null archive folder triggers the question. Choosing Yes opens the options dialog
        /// at the archive folder page and returns true once the dialog closes with a folder set.
        /// No or Cancel, or a dialog closed without a folder, returns false, and the caller
        /// abandons its action.
        /// </summary>
        private bool PromptUserToSetArchiveFolderPath()
            {
            // The archive contains the downloaded files so if we don't have this then stop
            if (this.Config.ArchiveFolder == null)
                {
                // Yes opens the options dialog at its archive-folder page; No and Cancel both end
                // the prompt with false.
                if (RadMessageBox.Show(this, SRGeneral.NoDataFolderSet, SRGeneral.ApplicationGuiName, MessageBoxButtons.YesNoCancel, ImageResourceHelper.GetDialogIconQuestion()) == DialogResult.Yes)
                    {
                    using (ApplicationOptionsDlg dlg = new ApplicationOptionsDlg())
                        {
                        dlg.OpenAtPage(ApplicationOptionsDlg.EOpenAction.SelectArchiveFolder);
                        dlg.ShowDialog(this);
                        }
                    }
                else
                    return false;
                }

            // Read again after the dialog, because the dialog stores the chosen folder into
            // Config; closing it without choosing leaves null and gives false. When a folder was
            // already set, no prompt appears and the result is true.
            return this.Config.ArchiveFolder != null;
            }

        /// <summary>
        /// Returns true when there is nothing to save, when the user answers No (amendments stay in
        /// memory, unsaved), or when the answer is Yes and the write succeeds. It returns false on
        /// Cancel or on a failed write. Closing the window and picking a new result both stop when
        /// it returns false.
        /// </summary>
        private bool SaveCurrentResult()
            {
            bool okayToContinue = true;
            if ((this._currentResultRecord != null) && (this._currentResultRecord.IsModified == true))
                {
                // Used only for the message text: a path such as C:\Data\run7.res becomes "run7".
                string stemName = Path.GetFileNameWithoutExtension(this._currentResultRecord.GetPath());
                DialogResult dr = RadMessageBox.Show(this, SRGeneral.SaveChangesToResultFormat(stemName), SRGeneral.ApplicationGuiName, MessageBoxButtons.YesNoCancel, ImageResourceHelper.GetDialogIconQuestion());
                switch (dr)
                    {
                    case DialogResult.No:
                        break;

                    case DialogResult.Yes:
                        // Only the amendment record is written, not the underlying result data; a
                        // failed write is reported and blocks the caller.
                        if (this._currentResultRecord.AmmendmentRecord.Write() == false)
                            {
                            RadMessageBox.Show(this, SRGeneral.ErrorWritingResultFormat(stemName), SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                            okayToContinue = false;
                            }
                        break;

                    case DialogResult.Cancel:
                        okayToContinue = false;
                        break;
                    }
                }
            return okayToContinue;
            }

        
        /// <summary>
        /// Called only after a result load has removed the old chart pages. The page is appended at
        /// the end and left visible until HideAllPagesExceptResultPages sets the final visibility.
        /// </summary>
        private void BuildOneSecondProfileChartPage()
            {
            this.oneSecondProfileChartPage = new RadPageViewPage(SRProfile.OneSecondProfileChart);
            this.oneSecondProfileChart = new Lanrotia.NoiseSafe.One_Second_Profile_Chart.OneSecondProfileChart();
            this.oneSecondProfileChart.Dock = DockStyle.Fill;
            this.oneSecondProfileChartPage.Controls.Add(oneSecondProfileChart);

            // Create the page
            pageView.Pages.Add(this.oneSecondProfileChartPage);
            }

        /// <summary>
        /// Counterpart of BuildOneSecondProfileChartPage for records with any other profile
        /// interval; also built per load and appended at the end.
        /// </summary>
        private void BuildOneMinuteProfileChartPage()
            {
            this.oneMinuteProfileChartPage = new RadPageViewPage(SRProfile.OneMinuteProfileChart);
            this.oneMinuteProfileChart = new Lanrotia.NoiseSafe.One_Minute_Profile_Chart.OneMinuteProfileChart();
            this.oneMinuteProfileChart.Dock = DockStyle.Fill;
            this.oneMinuteProfileChartPage.Controls.Add(oneMinuteProfileChart);

            // Create the page
            pageView.Pages.Add(this.oneMinuteProfileChartPage);
            }

        /// <summary>
        /// Built once at load and collapsed; it is shown only for records with octaves enabled, and
        /// ShowOctaveChart refills it.
        /// </summary>
        private void BuildOctaveChartPage()
            {
            this.octaveChartPage = new RadPageViewPage(SROctave.OctaveCharts);
            this.octaveChart = new Lanrotia.NoiseSafe.Octave_Chart.OctaveChart();
            this.octaveChart.Dock = DockStyle.Fill;
            this.octaveChartPage.Controls.Add(octaveChart);

            // Create the page
            pageView.Pages.Add(this.octaveChartPage);
            octaveChartPage.Item.Visibility = ElementVisibility.Collapsed;
            }

        /// <summary>
        /// Built once at load and collapsed; UpdateSummaryForViewChange attaches each loaded record
        /// to it.
        /// </summary>
        private void BuildSummaryPage()
            {
            this.summaryPage = new RadPageViewPage(SRSummary.SummaryPage);
            this.summary = new Lanrotia.NoiseSafe.Summary.SummaryPage();
            this.summary.Dock = DockStyle.Fill;
            this.summaryPage.Controls.Add(summary);

            // Create the page
            pageView.Pages.Add(this.summaryPage);
            summaryPage.Item.Visibility = ElementVisibility.Collapsed;
            }

        /// <summary>
        /// Built once at load and collapsed; ShowProfileTableForViewChange attaches each loaded
        /// record to it.
        /// </summary>
        private void BuildProfileTablePage()
            {
            this.profileTablePage = new RadPageViewPage(SRProfile.ProfileTablePage);
            this.profileTable = new Lanrotia.NoiseSafe.Profile_Table_Page.ProfileTablePage();
            this.profileTable.Dock = DockStyle.Fill;
            this.profileTablePage.Controls.Add(profileTable);

            // Create the page
            pageView.Pages.Add(this.profileTablePage);
            profileTablePage.Item.Visibility = ElementVisibility.Collapsed;
            }

        /// <summary>
        /// Yes/No confirmation used by FormClosing; only Yes lets the close go on.
        /// </summary>
        private DialogResult PromptToClose()
            {
            return RadMessageBox.Show(this, SRGeneral.CloseAppNow, SRGeneral.ApplicationGuiName, MessageBoxButtons.YesNo, ImageResourceHelper.GetDialogIconQuestion());
            }

        /// <summary>
        /// Does nothing without a loaded record. The visible set is the summary, the octave chart
        /// only when octaves are enabled, the profile chart that matches the interval, and the
        /// profile table. Example: a one-minute record without octaves shows the summary, the
        /// one-minute chart and the table.
        /// </summary>
        private void HideAllPagesExceptResultPages()
            {
            List<RadPageViewPage> pages = new List<RadPageViewPage>();

            if (_currentResultRecord == null) return;

            pages.Add(summaryPage);
            if (_currentResultRecord.AmmendmentRecord.CumulativeRecord.OctavesEnabled == true)
                pages.Add(octaveChartPage);
            // Any interval other than the one-second constant selects the one-minute page; if the
            // chosen page field is null, HideAllPagesExcept skips it.
            if (_currentResultRecord.AmmendmentRecord.GetProfileIntervalSeconds() == CumulativeRecord.ONE_SECOND_PROFILE_INTERVAL_SECONDS)
                pages.Add(oneSecondProfileChartPage);
            else
                pages.Add(oneMinuteProfileChartPage);
            pages.Add(profileTablePage);

            HideAllPagesExcept(pages);
            }

        /// <summary>
        /// Collapses every tab, then makes the listed pages visible, skipping null entries; a null
        /// list leaves all of them collapsed. SuspendUpdate and ResumeUpdate make the page view
        /// redraw once instead of once per tab. The selected page is not changed here, so callers
        /// set SelectedPage afterwards.
        /// </summary>
        private void HideAllPagesExcept(List<RadPageViewPage> pages)
            {
            pageView.SuspendUpdate();
 
            foreach (RadPageViewPage page in pageView.Pages)
                {
                page.Item.Visibility = ElementVisibility.Collapsed;
                }
            if (pages != null)
                {
                foreach (RadPageViewPage page in pages)
                    {
                    if (page != null)
                        page.Item.Visibility = ElementVisibility.Visible;
                    }
                }

            pageView.ResumeUpdate();
            }


        /// <summary>
        /// Runs before each page switch and never cancels it. It only records the target when it is
        /// a result page, so going to the archive or search page keeps the last result page for the
        /// Result button.
        /// </summary>
        private void PageView_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
            {
            if ((e.Page == this.summaryPage)
                || (e.Page == this.oneMinuteProfileChartPage)
                || (e.Page == this.oneSecondProfileChartPage)
                || (e.Page == this.profileTablePage)
                || (e.Page == this.octaveChartPage)
                )
                {
                this._lastActiveResultPage = e.Page;
                }
            }

        #region ************************ Blank page container ******************************
        /// <summary>
        /// An untitled placeholder page added first and collapsed; no code in this class selects
        /// it.
        /// </summary>
        private void BuildBlankPage()
            {
            // Create the page
            this.blankPage = new RadPageViewPage("");

            // Add it to the end
            pageView.Pages.Add(this.blankPage);
            blankPage.Item.Visibility = ElementVisibility.Collapsed;
            }

        #endregion
        #region ************************ Search results page container ******************************
        /// <summary>
        /// Built at load and collapsed. A cancelled search destroys it, and the next successful
        /// search rebuilds it before attaching data.
        /// </summary>
        private void BuildSearchResultsPage()
            {
            // Create the page
            this.searchResultsPage = new RadPageViewPage(SRSearch.SearchResults);
            this.searchResults = new SearchResults();
            this.searchResults.Dock = DockStyle.Fill;
            this.searchResultsPage.Controls.Add(searchResults);
            this.searchResults.OnSelectedDeviceChanged += new EventHandler(SearchResults_OnSelectedDeviceChanged);

            // Add it to the end
            pageView.Pages.Add(this.searchResultsPage);
            searchResultsPage.Item.Visibility = ElementVisibility.Collapsed;
            }

        /// <summary>
        /// Removes the page from the view and unhooks the control's event, then clears both fields
        /// so that SearchWorker_OnReportComplete knows to rebuild them. Removing with a new
        /// delegate instance works because delegates compare equal by target and method.
        /// </summary>
        private void DestroySearchResultsPage()
            {
            if (this.searchResultsPage != null)
                {
                this.pageView.Pages.Remove(this.searchResultsPage);
                this.searchResultsPage.Controls.Remove(this.searchResults);
                this.searchResultsPage = null;
                }
            if (this.searchResults != null)
                {
                this.searchResults.OnSelectedDeviceChanged -= new EventHandler(SearchResults_OnSelectedDeviceChanged);
                this.searchResults = null;
                }
            }

        /// <summary>
        /// Event arguments of any other type are ignored and the previous selection is kept.
        /// </summary>
        private void SearchResults_OnSelectedDeviceChanged(object sender, EventArgs e)
            {
            SelectedDeviceChangedEventArgs args = e as SelectedDeviceChangedEventArgs;
            if (args != null)
                {
                _lastSelectedDeviceInfo = args.DeviceInfo;
                }
            }

        /// <summary>
        /// Subscribed once for each background search request and removed by its own handler, or
        /// dropped when the search is cancelled. Each request therefore triggers the pending
        /// operation at most once.
        /// </summary>
        private event EventHandler OnSearchCompleted;

        // Used in two ways:
        //      ESearchTrigger.BackgroundRequest
        //          Silent search, the results page is not activated and
        //          a pending instrument configuration operation is triggered when done
        //      ESearchTrigger.GuiButtonClick
        //          User clicks search button in menu bar
        //              - Activate page with results found
        public void PerformDeviceSearch(SearchResults.ESearchTrigger trigger)
            {
            // Searching needs an archive folder; if the user does not set one, nothing starts.
            if (PromptUserToSetArchiveFolderPath() == false)
                return;

            SearchWorkerArguments args = new SearchWorkerArguments();
            switch (trigger)
                {
                case SearchResults.ESearchTrigger.GuiButtonClick:
                    args.Silent = false;
                    break;
                case SearchResults.ESearchTrigger.BackgroundRequest:
                    args.Silent = true;
                    // Subscribed before the busy check, for background requests only; the handler
                    // removes itself when the search completes.
                    OnSearchCompleted += new EventHandler(MainForm_onSearchCompleted);
                    break;
                }

            // Only one search runs at a time. The status bar is switched to searching with a 0 to
            // 100 progress bar, and its cancel button is bound to this search before the worker
            // starts.
            if (this.searchWorker == null)
                {
                this.searchWorker = new SearchWorker();
                this.searchWorker.OnReportProgress += new EventHandler(SearchWorker_OnReportProgress);
                this.searchWorker.OnReportComplete += new EventHandler(SearchWorker_OnReportComplete);
                statusBar.UpdateMessage(true, true, SRSearch.Searching);
                statusBar.UpdateProgressBar(true, 0, 0, 100);
                this.statusBar.OnCancelClicked += new EventHandler(StatusBar_OnSearchCancelClicked);
                statusBar.UpdateCancelButton(true, true, SRGeneral.Cancel);

                // Returns at once; progress and completion come back through the two handlers
                // attached above.
                this.searchWorker.RunWorkerAsync(args);
                }


            }

        /// <summary>
        /// A one-shot handler: it unsubscribes before acting, so a later search does not trigger
        /// the pending instrument operation again.
        /// </summary>
        private void MainForm_onSearchCompleted(object sender, EventArgs e)
            {
            OnSearchCompleted -= new EventHandler(MainForm_onSearchCompleted);
            if (this.instrumentConfiguration != null)
                {
                this.instrumentConfiguration.TriggerPendingOperation();
                }
            }

        /// <summary>
        /// Reuses the menu handler, which ignores its arguments, so passing nulls is fine.
        /// </summary>
        public void OpenInstrumentConfiguration()
            {
            MenuBar_OnInstrumentConfigClicked(null, null);
            }

        /// <summary>
        /// Forwards to the instrument-configuration control; the prompt flag passes through
        /// unchanged.
        /// </summary>
        public void ReadInstrumentConfigFromCurrentDevice(bool prompt)
            {
            if (this.instrumentConfiguration != null)
                {
                this.instrumentConfiguration.ReadInstrumentConfigFromCurrentDevice(prompt);
                }
            }



        private void MenuBar_OnSearchClicked(object sender, EventArgs e)
            {
            PerformDeviceSearch(SearchResults.ESearchTrigger.GuiButtonClick);
            }

        /// <summary>
        /// The worker sends its status text as UserState and a percentage; the text replaces the
        /// status message and the percentage moves the bar.
        /// </summary>
        private void SearchWorker_OnReportProgress(object sender, EventArgs e)
            {
            // Display the GUI bits
            ProgressChangedEventArgs args = e as ProgressChangedEventArgs;
            if (args != null)
                {
                string message = args.UserState as string;
                statusBar.UpdateMessage(true, true, message);
                statusBar.UpdateProgressBar(true, args.ProgressPercentage, -1, -1);
                }
            }

        /// <summary>
        /// Tears the worker down first, whatever the outcome, so a new search can start, then puts
        /// the status bar back to idle. A cancelled search clears any pending background trigger,
        /// tells the user and removes the results page. A finished search attaches its result to
        /// the results page, rebuilding it if it was destroyed, and shows that page unless the
        /// search was silent. The pending trigger then fires.
        /// </summary>
        private void SearchWorker_OnReportComplete(object sender, EventArgs e)
            {
            SearchWorkerResult searchWorkerResult = null;
            RunWorkerCompletedEventArgs args = e as RunWorkerCompletedEventArgs;
            // The result is read only when the search was not cancelled.
            if ((args != null) && (args.Cancelled == false))
                {
                // Retrieve the result
                searchWorkerResult = args.Result as SearchWorkerResult;
                }

            if (searchWorker != null)
                {
                this.searchWorker.OnReportProgress -= new EventHandler(SearchWorker_OnReportProgress);
                this.searchWorker.OnReportComplete -= new EventHandler(SearchWorker_OnReportComplete);
                this.searchWorker.Dispose();
                this.searchWorker = null;
                }
            statusBar.UpdateMessage(true, false, SRGeneral.Ready);
            statusBar.UpdateWaiting(false);
            statusBar.UpdateProgressBar(false, -1, -1, -1);
            this.statusBar.OnCancelClicked -= new EventHandler(StatusBar_OnSearchCancelClicked);
            statusBar.UpdateCancelButton(false, true, null);

            if (args != null)
                {
                if (args.Cancelled == true)
                    {
                    // Setting the event to null inside the class drops every subscriber, so a
                    // cancelled background search never triggers the pending instrument operation.
                    OnSearchCompleted = null;
                    RadMessageBox.Show(this, SRSearch.SearchCancelled, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                    DestroySearchResultsPage();
                    return;
                    }
                else
                    {
                    // attach the results to the user control
                    if (searchResults == null)
                        BuildSearchResultsPage();
                    searchResults.AttachData(searchWorkerResult);
                    if (searchWorkerResult.Silent == false)
                        {
                        // A search started from the button shows only the results tab; a silent
                        // search leaves the visible tabs alone.
                        HideAllPagesExcept(new List<RadPageViewPage>{ this.searchResultsPage } );
                        }
                    }
                }

            // Make the page active - Didn't work in the if silent clause for some reason
            if (searchWorkerResult.Silent == false)
                this.pageView.SelectedPage = searchResultsPage;

            // For a background search this calls MainForm_onSearchCompleted, which removes itself;
            // with no subscribers nothing is called.
            OnSearchCompleted?.Invoke(this, null);
            }

        /// <summary>
        /// Only requests cancellation; the worker still completes, and the completion handler sees
        /// Cancelled set.
        /// </summary>
        private void StatusBar_OnSearchCancelClicked(object sender, EventArgs e)
            {
            if (this.searchWorker != null)
                {
                this.searchWorker.CancelAsync();
                }
            }

        #endregion

        #region ************************ Download CSV file page ******************************

        /// <summary>
        /// Lets the user pick one or more binary files and imports them in the background. Files in
        /// a multi-select dialog all come from one folder, so checking the first path checks them
        /// all. Files already in the archive folder are refused, and a new import starts only when
        /// none is running.
        /// </summary>
        public void ReadBinaryFiles()
            {
            using (OpenFileDialog ofd = new OpenFileDialog())
                {
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;
                ofd.DefaultExt = ".bin";
                ofd.Filter = SRDownload.BinaryFileFilterFormat(".osb", ".omb");
                ofd.FilterIndex = 1;
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                ofd.Multiselect = true;
                ofd.Title = SRGeneral.SelectBinaryFilesTitle;
                if (ofd.ShowDialog(this) == DialogResult.OK)
                    {
                    // Convert array to a list for indexed based access
                    List<String> paths = new List<String>(ofd.FileNames);
                    // Disallow reading from the archive folder
                    if (String.Compare(Path.GetDirectoryName(paths[0]), this.Config.ArchiveFolder, true) == 0)
                        {
                        RadMessageBox.Show(this, SRDownload.BinaryReadNotAllowed, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                        }
                    else
                        {
                        // Busy guard: while an import is running, a second selection is dropped
                        // with no message.
                        if (readBinaryWorker == null)
                            {
                            // Setup up worker
                            readBinaryWorker = new ReadBinaryWorker();
                            readBinaryWorker.OnReportProgress += new EventHandler(ReadBinaryWorker_OnReportProgress);
                            readBinaryWorker.OnReportComplete += new EventHandler(ReadBinaryWorker_OnReportComplete);

                            // Display progress on the status bar
                            statusBar.UpdateMessage(true, true, SRDownload.BinaryReading);
                            statusBar.UpdateProgressBar(true, 0, 0, 100);
                            this.statusBar.OnCancelClicked += new EventHandler(StatusBar_OnReadBinaryCancelClicked);
                            statusBar.UpdateCancelButton(true, true, SRGeneral.Cancel);

                            // Fill out the argument list for the async call
                            ReadBinaryWorkerArguments args = new ReadBinaryWorkerArguments();
                            args.Paths = paths;

                            // Kick off
                            readBinaryWorker.RunWorkerAsync(args);
                            }
                        }
                    }
                }
            }

        private void ReadBinaryWorker_OnReportProgress(object sender, EventArgs e)
            {
            }

        /// <summary>
        /// Tears the worker down and refreshes the archive list so that imported files appear, then
        /// puts the status bar back to idle; no completion message is shown.
        /// </summary>
        private void ReadBinaryWorker_OnReportComplete(object sender, EventArgs e)
            {
            if (readBinaryWorker != null)
                {
                this.readBinaryWorker.OnReportProgress -= new EventHandler(ReadBinaryWorker_OnReportProgress);
                this.readBinaryWorker.OnReportComplete -= new EventHandler(ReadBinaryWorker_OnReportComplete);
                this.readBinaryWorker.Dispose();
                this.readBinaryWorker = null;
                }
            archiveResults.RefreshCurrentFolder();
            statusBar.UpdateMessage(true, false, SRGeneral.Ready);
            statusBar.UpdateWaiting(false);
            statusBar.UpdateProgressBar(false, -1, -1, -1);
            this.statusBar.OnCancelClicked -= new EventHandler(StatusBar_OnReadBinaryCancelClicked);
            statusBar.UpdateCancelButton(false, true, null);

            RunWorkerCompletedEventArgs args = e as RunWorkerCompletedEventArgs;
            if (args.Cancelled == true)
                return;
            }

        private void StatusBar_OnReadBinaryCancelClicked(object sender, EventArgs e)
            {
            if (this.readBinaryWorker != null)
                {
                this.readBinaryWorker.CancelAsync();
                }
            }

        /// <summary>
        /// Imports one CSV file. After the archive-folder check, the hierarchy dialog edits the
        /// import hierarchy. An edited hierarchy is saved into Config, and the worker always
        /// receives the hierarchy stored in Config together with treePath unchanged.
        /// </summary>
        public void ReadCsvFiles(string treePath)
            {
            using (OpenFileDialog ofd = new OpenFileDialog())
                {
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;
                ofd.DefaultExt = ".csv";
                ofd.Filter = SRGeneral.CsvFileFilter;
                ofd.FilterIndex = 1;
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                ofd.Multiselect = false;
                ofd.Title = SRGeneral.SelectCsvFilesTitle;
                if (ofd.ShowDialog(this) == DialogResult.OK)
                    {
                    // Convert array to a list for indexed based access
                    List<String> paths = new List<String>(ofd.FileNames);
                    // Disallow reading from the archive folder
                    if (String.Compare(Path.GetDirectoryName(paths[0]), this.Config.ArchiveFolder, true) == 0)
                        {
                        RadMessageBox.Show(this, SRGeneral.CsvReadNotAllowed, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                        }
                    else
                        {
                        using (ReadCsvDlg dlg = new ReadCsvDlg())
                            {
                            dlg.Hierarchy = this.Config.CsvImportHierarchy;
                            if (dlg.ShowDialog() == DialogResult.OK)
                                {
                                // Config is changed only when the dialog reports an edit, so it is
                                // not marked for writing needlessly.
                                if (dlg.HierarchyModified == true)
                                    {
                                    this.Config.CsvImportHierarchy = dlg.Hierarchy;
                                    }
                                // Busy guard: a second CSV import is not started while one runs.
                                if (readCsvWorker == null)
                                    {
                                    // Setup up worker
                                    readCsvWorker = new ReadCsvWorker();
                                    readCsvWorker.OnReportProgress += new EventHandler(ReadCsvWorker_OnReportProgress);
                                    readCsvWorker.OnReportComplete += new EventHandler(ReadCsvWorker_OnReportComplete);

                                    // Display progress on the status bar
                                    statusBar.UpdateMessage(true, true, SRDownload.CsvReading);
                                    statusBar.UpdateProgressBar(true, 0, 0, 100);
                                    this.statusBar.OnCancelClicked += new EventHandler(StatusBar_OnReadCsvCancelClicked);
                                    statusBar.UpdateCancelButton(true, true, SRGeneral.Cancel);

                                    // Fill out the argument list for the async call
                                    ReadCsvWorkerArguments args = new ReadCsvWorkerArguments();
                                    args.TreePath = treePath;
                                    args.Paths = paths;
                                    args.Hierarchy = this.Config.CsvImportHierarchy;

                                    // Kick off
                                    readCsvWorker.RunWorkerAsync(args);
                                    }
                                }
                            }
                        }

                    }
                }
            }

        /// <summary>
        /// The worker decides for each report whether to update the message text, the progress bar
        /// or both.
        /// </summary>
        private void ReadCsvWorker_OnReportProgress(object sender, EventArgs e)
            {
            ProgressChangedEventArgs args = e as ProgressChangedEventArgs;
            if (args != null)
                {
                // Display result
                ReadCsvWorkerProgressArguments pargs = args.UserState as ReadCsvWorkerProgressArguments;
                if (pargs != null)
                    {
                    if (pargs.updateMessage == true)
                        statusBar.UpdateMessage(true, true, pargs.message);
                    if (pargs.updateProgress == true)
                        statusBar.UpdateProgressBar(true, args.ProgressPercentage, -1, -1);
                    }
                }
            }

        /// <summary>
        /// Tears the worker down and resets the status bar before any message, so the bar is idle
        /// while the box is open. A cancelled import shows nothing. A full import shows the
        /// completed message; otherwise the first count passed is CompletedCount plus one, so 2
        /// completed of 5 passes 3 and 5. A missing result object shows the failure message.
        /// </summary>
        private void ReadCsvWorker_OnReportComplete(object sender, EventArgs e)
            {
            if (readCsvWorker != null)
                {
                this.readCsvWorker.OnReportProgress -= new EventHandler(ReadCsvWorker_OnReportProgress);
                this.readCsvWorker.OnReportComplete -= new EventHandler(ReadCsvWorker_OnReportComplete);
                this.readCsvWorker.Dispose();
                this.readCsvWorker = null;
                }
            statusBar.UpdateMessage(true, false, SRGeneral.Ready);
            statusBar.UpdateWaiting(false);
            statusBar.UpdateProgressBar(false, -1, -1, -1);
            this.statusBar.OnCancelClicked -= new EventHandler(StatusBar_OnReadCsvCancelClicked);
            statusBar.UpdateCancelButton(false, true, null);

            RunWorkerCompletedEventArgs args = e as RunWorkerCompletedEventArgs;
            if (args.Cancelled == true)
                return;

            ReadCsvWorkerCompletedArguments cargs = args.Result as ReadCsvWorkerCompletedArguments;
            if (cargs != null)
                {
                // Check results of csv file import process
                if (cargs.CompletedCount == cargs.RequestedCount)
                    RadMessageBox.Show(this, SRDownload.CsvImportComplete, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconInformation());
                else
                    RadMessageBox.Show(this, SRDownload.CsvImportIncompleteFormat(cargs.CompletedCount+1, cargs.RequestedCount), SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                }
            else
                {
                RadMessageBox.Show(this, SRDownload.CsvImportFailed, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                }

            }

        private void StatusBar_OnReadCsvCancelClicked(object sender, EventArgs e)
            {
            if (this.readCsvWorker != null)
                {
                this.readCsvWorker.CancelAsync();
                }
            }





        #endregion

        #region ************************ Download task ******************************

        /// <summary>
        /// Starts a download only when the results page exists, the archive folder is set and
        /// exists on disk, and the results control returns a selection. selectAll is passed to the
        /// control to decide which devices and results go into the arguments.
        /// </summary>
        public void DownloadResults(bool selectAll = false)
            {
            if (searchResults == null) return;

            // Need an archive folder first
            string archiveFolder = this.Config.ArchiveFolder;
            bool srcFolderAvailable = false;
            // Three outcomes: null or empty path shows SpecifyArchiveFolder, a set path whose
            // directory is missing shows ArchiveFolderUnavailable, and an existing directory
            // continues.
            if ((archiveFolder != null) && (archiveFolder.Length > 0))
                {
                if (Directory.Exists(archiveFolder) == true)
                    srcFolderAvailable = true;
                else
                    {
                    RadMessageBox.Show(this, SRDownload.ArchiveFolderUnavailableFormat(archiveFolder), SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                    return;
                    }
                }

            if (srcFolderAvailable == false)
                {
                RadMessageBox.Show(this, SRDownload.SpecifyArchiveFolder, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                return;
                }


            // Collect those device and result tags checked
            DownloadWorkerArguments args = searchResults.GetSelectedDeviceAndResults(selectAll);
            // A null selection means there is nothing to download, and the method returns quietly.
            if (args == null) return;

            // Busy guard: downloads never overlap; a request while one runs is dropped.
            if (this.downloadWorker == null)
                {
                this.downloadWorker = new DownloadWorker();
                this.downloadWorker.OnReportProgress += new EventHandler(DownloadWorker_OnReportProgress);
                this.downloadWorker.OnReportComplete += new EventHandler(DownloadWorker_OnReportComplete);
                statusBar.UpdateMessage(true, true, SRDownload.Downloading);
                statusBar.UpdateProgressBar(true, 0, 0, 100);
                this.statusBar.OnCancelClicked += new EventHandler(StatusBar_OnDownloadCancelClicked);
                statusBar.UpdateCancelButton(true, true, SRGeneral.Cancel);

                this.downloadWorker.RunWorkerAsync(args);
                }

            }

        private void MenuBar_OnDownloadClicked(object sender, EventArgs e)
            {
            }

        /// <summary>
        /// Same message/progress split as the CSV and report progress handlers.
        /// </summary>
        private void DownloadWorker_OnReportProgress(object sender, EventArgs e)
            {
            // Display the GUI bits
            ProgressChangedEventArgs args = e as ProgressChangedEventArgs;
            if (args != null)
                {
                DownloadWorkerProgressArguments pargs = args.UserState as DownloadWorkerProgressArguments;
                if (pargs != null)
                    {
                    if (pargs.updateMessage == true)
                        statusBar.UpdateMessage(true, true, pargs.message);
                    if (pargs.updateProgress == true)
                        statusBar.UpdateProgressBar(true, args.ProgressPercentage, -1, -1);
                    }
                }
            }

        /// <summary>
        /// Tears down the worker, refreshes the archive list so that new files appear, and resets
        /// the status bar. A cancelled download stops there. Otherwise the completed count is
        /// compared with the requested count. Example: 3 of 4 shows the incomplete message, 4 of 4
        /// shows the complete message and then opens the archive page.
        /// </summary>
        private void DownloadWorker_OnReportComplete(object sender, EventArgs e)
            {
            if (downloadWorker != null)
                {
                this.downloadWorker.OnReportProgress -= new EventHandler(DownloadWorker_OnReportProgress);
                this.downloadWorker.OnReportComplete -= new EventHandler(DownloadWorker_OnReportComplete);
                this.downloadWorker.Dispose();
                this.downloadWorker = null;
                }

            archiveResults.RefreshCurrentFolder();

            statusBar.UpdateMessage(true, false, SRGeneral.Ready);
            statusBar.UpdateWaiting(false);
            statusBar.UpdateProgressBar(false, -1, -1, -1);
            this.statusBar.OnCancelClicked -= new EventHandler(StatusBar_OnDownloadCancelClicked);
            statusBar.UpdateCancelButton(false, true, null);

            RunWorkerCompletedEventArgs args = e as RunWorkerCompletedEventArgs;
            if (args.Cancelled == true)
                return;

            if (args != null)
                {
                DownloadWorkerCompletedArguments workerArgs = args.Result as DownloadWorkerCompletedArguments;
                if (workerArgs != null)
                    {
                    // Fewer stored results than requested counts as incomplete. Only a full
                    // download switches to the archive page.
                    if (workerArgs.completedCount < workerArgs.requestedCount)
                        RadMessageBox.Show(this, SRDownload.DownloadIncomplete, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                    else
                        {
                        RadMessageBox.Show(this, SRDownload.DownloadComplete, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconInformation());
                        // Reuses the Archive button handler, which also runs the archive-folder
                        // check before showing the page.
                        MenuBar_OnArchiveClicked(null, null);
                        }
                    }
                }
            }

        /// <summary>
        /// Only requests cancellation; cleanup happens in DownloadWorker_OnReportComplete.
        /// </summary>
        private void StatusBar_OnDownloadCancelClicked(object sender, EventArgs e)
            {
            if (this.downloadWorker != null)
                {
                this.downloadWorker.CancelAsync();
                }
            }


        #endregion

        #region ************************ Archive results page container ******************************
        /// <summary>
        /// Built once at load and collapsed. When a result is picked in the list,
        /// ArchiveResults_OnResultSelected loads it.
        /// </summary>
        private void BuildArchiveResultsPage()
            {
            // Create the page
            this.archiveResultsPage = new RadPageViewPage(SRArchive.ArchivedResults);
            this.archiveResults = new ArchiveResults();
            this.archiveResults.Dock = DockStyle.Fill;
            this.archiveResultsPage.Controls.Add(archiveResults);
            this.archiveResults.OnResultPicked += new EventHandler(ArchiveResults_OnResultSelected);

            // Add it to the end
            pageView.Pages.Add(this.archiveResultsPage);
            archiveResultsPage.Item.Visibility = ElementVisibility.Collapsed;
            }

        /// <summary>
        /// Needs an archive folder, then shows only the archive tab and selects it.
        /// </summary>
        private void MenuBar_OnArchiveClicked(object sender, EventArgs e)
            {
            if (PromptUserToSetArchiveFolderPath() == false)
                return;

            HideAllPagesExcept(new List<RadPageViewPage>{ this.archiveResultsPage });
            this.pageView.SelectedPage = this.archiveResultsPage;
            }

        /// <summary>
        /// A new result is loaded only after the current one's amendments are dealt with; Cancel or
        /// a failed save keeps the current result. A pick with a null path is ignored.
        /// </summary>
        private void ArchiveResults_OnResultSelected(object sender, EventArgs e)
            {
            ArchiveResults.ResultPickedEventArgs args = e as ArchiveResults.ResultPickedEventArgs;
            if ((args != null) && (args.path != null))
                {
                if (SaveCurrentResult() == false)
                    return;
                ShowProfileChart(args.path);
                }
            }

        /// <summary>
        /// Forwards configuration changes to the archive list if it has been built.
        /// </summary>
        private void Config_OnArchiveViewUpdate(object sender, EventArgs e)
            {
            if (this.archiveResults != null)
                {
                this.archiveResults.UpdateForConfigChange();
                }
            }
        #endregion

        #region ************************ Save Button ******************************

        /// <summary>
        /// Writes the amendments of the current record. A failed write is reported and the record
        /// stays marked modified. After a successful write the flag is cleared and the archive row
        /// for this result is refreshed.
        /// </summary>
        private void MenuBar_OnSaveClicked(object sender, EventArgs e)
            {
            if (this._currentResultRecord != null)
                {
                if (this._currentResultRecord.IsModified == true)
                    {
                    if (this._currentResultRecord.AmmendmentRecord.Write() == false)
                        {
                        RadMessageBox.Show(this, SRGeneral.ErrorWritingResultFormat(Path.GetFileNameWithoutExtension(this._currentResultRecord.GetPath())), SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                        return;
                        }
                    this._currentResultRecord.IsModified = false;

                    // Update the overview to reflect the changes, i.e. no *, rehighlight
                    if (archiveResults != null)
                        archiveResults.UpdateResult(this._currentResultRecord.AmmendmentRecord);
                    }
                }
            }

        #endregion

        #region ************************ Results Profile Chart Pages ******************************

        /// <summary>
        /// Shows the result tabs for the loaded record and reopens the last one the user viewed, or
        /// lets ActivateResultPage pick one.
        /// </summary>
        private void MenuBar_OnResultClicked(object sender, EventArgs e)
            {
            HideAllPagesExceptResultPages();
            ActivateResultPage(this._lastActiveResultPage);
            }

        /// <summary>
        /// With no page given, the fallback order is one-minute chart, one-second chart, summary,
        /// profile table. After a load only one chart page exists, so the fallback lands on the
        /// chart that matches the record.
        /// </summary>
        private void ActivateResultPage(RadPageViewPage page = null)
            {
            if (page != null)
                {
                this.pageView.SelectedPage = page;
                }
            else
                {
                if (this.oneMinuteProfileChartPage != null)
                    this.pageView.SelectedPage = this.oneMinuteProfileChartPage;
                else if (this.oneSecondProfileChartPage != null)
                    this.pageView.SelectedPage = this.oneSecondProfileChartPage;
                else if (this.summaryPage != null)
                    this.pageView.SelectedPage = this.summaryPage;
                else if (this.profileTablePage != null)
                    this.pageView.SelectedPage = this.profileTablePage;
                }
            }


        #endregion

        #region ************************ Instrument Configuration ******************************

        /// <summary>
        /// The status message, waiting indicator and wait cursor stay on while the control is
        /// constructed and are reset at the end.
        /// </summary>
        private void BuildInstrumentConfigurationPage()
            {
            statusBar.UpdateMessage(true, true, SRGeneral.LoadingPagePleaseWait);
            statusBar.UpdateWaiting(true);
            this.Cursor = Cursors.WaitCursor;

            // Create the page
            this.instrumentConfigurationPage = new RadPageViewPage(String.Format("{0} - {1}", SRInstrumentConfiguration.InstrumentConfiguration, SRGeneral.Default));
            this.instrumentConfiguration = new InstrumentConfiguration();
            this.instrumentConfiguration.Dock = DockStyle.Fill;
            this.instrumentConfigurationPage.Controls.Add(instrumentConfiguration);

            // Add it to the end
            pageView.Pages.Add(this.instrumentConfigurationPage);
            instrumentConfigurationPage.Item.Visibility = ElementVisibility.Collapsed;

            statusBar.UpdateMessage(true, false, SRGeneral.Ready);
            statusBar.UpdateWaiting(false);
            this.Cursor = Cursors.Default;
            }

        /// <summary>
        /// Shows only the instrument-configuration tab and selects it; it needs no archive folder
        /// and no loaded result.
        /// </summary>
        private void MenuBar_OnInstrumentConfigClicked(object sender, EventArgs e)
            {
            HideAllPagesExcept(new List<RadPageViewPage>{ this.instrumentConfigurationPage });
            this.pageView.SelectedPage = this.instrumentConfigurationPage;
            }
        #endregion

        #region ******************** Profile chart loading ******************************

        /// <summary>
        /// Starts a background read of one result file, showing a waiting indicator rather than a
        /// progress bar. If a read is already running, the call is dropped.
        /// </summary>
        public void ShowProfileChart(string path)
            {
            if (this.profileChartWorker == null)
                {
                this.profileChartWorker = new ReadResultWorker();
                this.profileChartWorker.OnReportProgress += new EventHandler(ProfileChartWorker_OnReportProgress);
                this.profileChartWorker.OnReportComplete += new EventHandler(ProfileChartWorker_OnReportComplete);
                statusBar.UpdateMessage(true, true, SRProfile.BuildingProfile);
                statusBar.UpdateWaiting(true);
                this.statusBar.OnCancelClicked += new EventHandler(StatusBar_OnProfileChartCancelClicked);
                statusBar.UpdateCancelButton(true, true, SRGeneral.Cancel);

                ReadResultWorkerArguments args = new ReadResultWorkerArguments();
                args.Path = path;

                this.profileChartWorker.RunWorkerAsync(args);
                }
            }

        private void ProfileChartWorker_OnReportProgress(object sender, EventArgs e)
            {
            }

        /// <summary>
        /// Tears down the worker and resets the status bar first. The record is replaced only when
        /// the read was not cancelled, raised no error and returned a record. On any other outcome
        /// the previous record and pages stay as they were, with no message.
        /// </summary>
        private void ProfileChartWorker_OnReportComplete(object sender, EventArgs e)
            {
            RunWorkerCompletedEventArgs args = e as RunWorkerCompletedEventArgs;

            // Clean up
            if (this.profileChartWorker != null)
                {
                this.profileChartWorker.OnReportProgress -= new EventHandler(ProfileChartWorker_OnReportProgress);
                this.profileChartWorker.OnReportComplete -= new EventHandler(ProfileChartWorker_OnReportComplete);
                this.profileChartWorker.Dispose();
                this.profileChartWorker = null;
                }
            statusBar.UpdateMessage(true, false, SRGeneral.Ready);
            statusBar.UpdateWaiting(false);
            this.statusBar.OnCancelClicked -= new EventHandler(StatusBar_OnProfileChartCancelClicked);
            statusBar.UpdateCancelButton(false, true, null);


            if ((args != null) && (args.Cancelled == false) && (args.Error == null))
                {
                ReadResultWorkerCompletedArguments reqrArgs = args.Result as ReadResultWorkerCompletedArguments;
                if (reqrArgs != null)
                    {
                    if (reqrArgs.ResultRecord != null)
                        {
                        // The new record replaces the old one before the old chart pages are
                        // removed and disposed.
                        _currentResultRecord = reqrArgs.ResultRecord;

                        // Free up memory
                        if (this.oneSecondProfileChartPage != null)
                            {
                            this.pageView.Pages.Remove(this.oneSecondProfileChartPage);
                            this.oneSecondProfileChartPage.Dispose();
                            this.oneSecondProfileChartPage = null;
                            }

                        if (this.oneMinuteProfileChartPage != null)
                            {
                            this.pageView.Pages.Remove(this.oneMinuteProfileChartPage);
                            this.oneMinuteProfileChartPage.Dispose();
                            this.oneMinuteProfileChartPage = null;
                            }

                        // Rebuild the data to view
                        if (this._currentResultRecord.AmmendmentRecord.GetProfileIntervalSeconds() == CumulativeRecord.ONE_SECOND_PROFILE_INTERVAL_SECONDS)
                            {
                            BuildOneSecondProfileChartPage();
                            this.oneSecondProfileChart.AttachData(_currentResultRecord);
                            this.pageView.SelectedPage = this.oneSecondProfileChartPage;
                            }
                        else
                            {
                            BuildOneMinuteProfileChartPage();
                            this.oneMinuteProfileChart.AttachData(_currentResultRecord);
                            this.pageView.SelectedPage = this.oneMinuteProfileChartPage;
                            }

                        // The octave chart, summary and profile table are built once and refilled
                        // here with the new record.
                        ShowOctaveChart();
                        UpdateSummaryForViewChange();
                        ShowProfileTableForViewChange();

                        // Visibility is set first; then ActivateResultPage with null selects the
                        // newly built chart, because the other chart page field is now null.
                        HideAllPagesExceptResultPages();
                        ActivateResultPage(null);

                        // The two collections around WaitForPendingFinalizers also reclaim objects
                        // that the finalizers of the disposed pages released.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();

                        return;
                        }
                    }
                }
            }

        private void StatusBar_OnProfileChartCancelClicked(object sender, EventArgs e)
            {
            if (this.profileChartWorker != null)
                {
                this.profileChartWorker.CancelAsync();
                }
            }

        /// <summary>
        /// Attaches only when octaves are enabled; otherwise the chart keeps its old data, but the
        /// octave tab is left hidden.
        /// </summary>
        public void ShowOctaveChart()
            {
            if ((_currentResultRecord != null) && (_currentResultRecord.AmmendmentRecord.CumulativeRecord.OctavesEnabled == true))
                this.octaveChart.AttachData(_currentResultRecord);
            }

        /// <summary>
        /// No-op until a record is loaded; used after a load and for view changes.
        /// </summary>
        public void UpdateSummaryForViewChange()
            {
            if (_currentResultRecord != null)
                this.summary.AttachData(_currentResultRecord);
            }

        /// <summary>
        /// No-op until a record is loaded; the table is refilled from the current record.
        /// </summary>
        public void ShowProfileTableForViewChange()
            {
            if (_currentResultRecord != null)
                profileTable.AttachData(_currentResultRecord);
            }

        #endregion

        /// <summary>
        /// Plays an in-memory WAV sample, showing progress and a Stop button on the status bar.
        /// Nothing happens without data or while a sample is playing. The bar's maximum is the
        /// duration in seconds times 5, and the timer steps it by one every 200 ms. Example: a 12.4
        /// s sample gives a maximum of 62, filled after about 62 ticks.
        /// </summary>
        public void PlayAudioSample(WavRecord wavRecord, string message)
            {
            if ((wavRecord != null) && (wavRecord.WavData != null) && (this.audioReader == null))
                {
                this.audioReader = new WaveFileReader(new MemoryStream(wavRecord.WavData));
                if ((this.audioReader != null) && (this.audioPlayer == null))
                    {
                    this.audioPlayer = new WaveOutEvent();
                    if (this.audioPlayer != null)
                        {
                        this.audioPlayer.PlaybackStopped += new EventHandler<StoppedEventArgs>(WaveOutEvent_PlaybackStopped);
                        this.audioPlayer.Init(this.audioReader);
                        TimeSpan ts = this.audioReader.TotalTime;
                        int granularity = 5;
                        statusBar.UpdateMessage(true, true, message);
                        statusBar.UpdateProgressBar(true, 0, 0, (int)(ts.TotalSeconds * granularity));
                        statusBar.OnCancelClicked += new EventHandler(StatusBar_OnAudioPlayCancelClicked);
                        statusBar.UpdateCancelButton(true, true, SRGeneral.Stop);

                        if (this.audioTimer == null)
                            {
                            this.audioTimer = new System.Timers.Timer();
                            }
                        if (this.audioTimer != null)
                            {
                            // 1000 / 5 gives a 200 ms tick, matching the five steps per second
                            // used for the bar's maximum.
                            this.audioTimer.Interval = (1000 / granularity);
                            this.audioTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.AudioTimer_Elapsed);
                            this.audioTimer.Start();
                            }


                        // Playback runs without blocking; the end of the sample, or Stop, raises
                        // PlaybackStopped.
                        this.audioPlayer.Play();
                        }
                    else
                        {
                        this.audioReader.Dispose();
                        this.audioReader = null;
                        }
                    }
                }
            }

        /// <summary>
        /// Without a SynchronizingObject, System.Timers.Timer raises Elapsed on a thread-pool
        /// thread, so StepProgressBar is called from that thread.
        /// </summary>
        private void AudioTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
            {
            statusBar.StepProgressBar(1);
            }

        /// <summary>
        /// Stop raises PlaybackStopped, which does all the cleanup, so this handler only stops the
        /// player.
        /// </summary>
        private void StatusBar_OnAudioPlayCancelClicked(object sender, EventArgs e)
            {
            if (this.audioPlayer != null)
                {
                this.audioPlayer.Stop();
                }
            }

        /// <summary>
        /// Runs at the natural end of playback and after Stop. The timer is stopped first so no
        /// more steps land, the status bar is reset, and the reader and player are disposed and
        /// nulled so that PlayAudioSample accepts the next sample.
        /// </summary>
        private void WaveOutEvent_PlaybackStopped(object sender, StoppedEventArgs e)
            {
            if (this.audioTimer != null)
                {
                this.audioTimer.Stop();
                this.audioTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this.AudioTimer_Elapsed);
                this.audioTimer.Dispose();
                this.audioTimer = null;
                }

            statusBar.UpdateMessage(true, false, SRGeneral.Ready);
            statusBar.UpdateProgressBar(false, -1, -1, -1);
            this.statusBar.OnCancelClicked -= new EventHandler(StatusBar_OnAudioPlayCancelClicked);
            statusBar.UpdateCancelButton(false, true, null);

            if (this.audioReader != null)
                {
                this.audioReader.Dispose();
                this.audioReader = null;
                }
            if (this.audioPlayer != null)
                {
                this.audioPlayer.Dispose();
                this.audioPlayer = null;
                }
            }

        /// <summary>
        /// Builds the list of result files, asks for a Word template, then asks for an output file
        /// (one file or a merged report) or an output folder (several separate reports), and starts
        /// the report worker. Any cancelled dialog or empty list ends it without a message, and the
        /// remembered template, folder and format are updated in Config along the way.
        /// </summary>
        public void RunReport(ReportWorker.EReportType reportType, string resultPath = null)
            {
            ReportWorkerArguments rwa = new ReportWorkerArguments();

            if ((this.archiveResults == null) && (resultPath == null))
                return;

            List<string> reportPaths = null;
            // An explicit path always reports just that file, whatever the type; otherwise the
            // type chooses between the ticked entries and all entries of the archive list.
            if (resultPath != null)
                {
                reportPaths = new List<string>{ resultPath };
                }
            else
                {
                switch (reportType)
                    {
                    default:
                        break;
                    case ReportWorker.EReportType.IndividualSelectedFiles:
                        reportPaths = archiveResults.SelectedResultPaths;
                        break;
                    case ReportWorker.EReportType.MergedSelectedFiles:
                        reportPaths = archiveResults.SelectedResultPaths;
                        break;
                    case ReportWorker.EReportType.IndividualAllFiles:
                        reportPaths = archiveResults.AllResultPaths;
                        break;
                    case ReportWorker.EReportType.MergedAllFiles:
                        reportPaths = archiveResults.AllResultPaths;
                        break;
                    }
                }

            // A type with no case above leaves the list null, and an empty selection gives a count
            // of zero; both end here.
            if (reportPaths == null)
                return;

            if (reportPaths.Count == 0)
                return;


            // The remembered template path may be a file or a folder, and the extension test tells
            // them apart. Example: "D:\T\Site.docx" gives the name "Site.docx" and the folder
            // "D:\T", while "D:\T" stays a folder with no name.
            string reportTemplateName = "";
            string reportTemplateFolder = this.Config.LastReportTemplatePath;
            if (Path.GetExtension(reportTemplateFolder).Length > 0)
                {
                reportTemplateName = Path.GetFileName(reportTemplateFolder);
                reportTemplateFolder = Path.GetDirectoryName(reportTemplateFolder);
                }

            using (OpenFileDialog ofd = new OpenFileDialog())
                {
                ofd.AddExtension = true;
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;
                ofd.DefaultExt = ".docx";
                ofd.FileName = Path.GetFileNameWithoutExtension(reportTemplateName);
                ofd.Filter = SRReporting.ReportTemplateOpenDlgFilterFormat(".docx");
                ofd.FilterIndex = 1;
                ofd.InitialDirectory = reportTemplateFolder;
                ofd.Multiselect = false;
                ofd.RestoreDirectory = true;
                ofd.Title = SRReporting.ReportTemplateOpenDlgTitle;

                if (ofd.ShowDialog() == DialogResult.OK)
                    {
                    // The chosen template is remembered even if a later dialog is cancelled.
                    this.Config.LastReportTemplatePath = ofd.FileName;

                    // A single file or a merged report needs one output file name; separate
                    // reports for several files only need a folder.
                    if ((reportPaths.Count == 1) 
                        || (reportType == ReportWorker.EReportType.MergedSelectedFiles) 
                        || (reportType == ReportWorker.EReportType.MergedAllFiles)
                        )
                        {
                        using (SaveFileDialog dlg = new SaveFileDialog())
                            {
                            dlg.AddExtension = true;
                            dlg.CheckPathExists = true;
                            // The remembered format chooses both the default extension and the
                            // filter entry: entry 1 for docx, entry 2 for pdf.
                            dlg.DefaultExt = (this.Config.ReportFormat == ReportWorker.EDocumentType.WordDocx) ? ".docx" : ".pdf";
                            dlg.FileName = (reportPaths.Count == 1) ? Path.GetFileNameWithoutExtension(reportPaths[0]) : SRReporting.MergedReportFilename;
                            dlg.Filter = SRReporting.SaveReportFilter;
                            dlg.FilterIndex = (this.Config.ReportFormat == ReportWorker.EDocumentType.WordDocx) ? 1 : 2;
                            dlg.InitialDirectory = this.Config.LastReportFolder;
                            dlg.OverwritePrompt = true;
                            dlg.RestoreDirectory = true;
                            dlg.Title = (reportPaths.Count == 1) ? SRReporting.SaveReportAsTitle : SRReporting.SaveMergedReportAsTitle;

                            if (dlg.ShowDialog() == DialogResult.OK)
                                {
                                // The worker gets the name without its extension; the folder is
                                // stored separately in LastReportFolder.
                                if (reportPaths.Count == 1)
                                    rwa.SingleFileName = Path.GetFileNameWithoutExtension(dlg.FileName);
                                else
                                    rwa.MergeFileName = Path.GetFileNameWithoutExtension(dlg.FileName);
                                string fileExt = Path.GetExtension(dlg.FileName);
                                // The extension typed or chosen becomes the remembered format; any
                                // other extension keeps the previous format.
                                switch (fileExt)
                                    {
                                    case ".docx":
                                        this.Config.ReportFormat = ReportWorker.EDocumentType.WordDocx;
                                        break;
                                    case ".pdf":
                                        this.Config.ReportFormat = ReportWorker.EDocumentType.PDF;
                                        break;
                                    }

                                this.Config.LastReportFolder = Path.GetDirectoryName(dlg.FileName);
                                }
                            else
                                return;
                            }
                        }
                    else
                        {
                        using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                            {
                            fbd.Description = SRReporting.MergedResultFolderTitle;
                            fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                            fbd.SelectedPath = this.Config.LastReportFolder;
                            fbd.ShowNewFolderButton = true;

                            if (fbd.ShowDialog() != DialogResult.OK)
                                return;
                            this.Config.LastReportFolder = fbd.SelectedPath;
                            }
                        }


                    // Busy guard: a report started while one runs is dropped after the dialogs.
                    if (reportWorker == null)
                        {
                        // Setup up worker
                        reportWorker = new ReportWorker();
                        reportWorker.OnReportProgress += new EventHandler(ReportWorker_OnReportProgress);
                        reportWorker.OnReportComplete += new EventHandler(ReportWorker_OnReportComplete);

                        // Display progress on the status bar
                        statusBar.UpdateMessage(true, true, "");
                        statusBar.UpdateWaiting(true);
                        // A progress bar appears only when there is more than one file; a single
                        // report shows just the waiting indicator.
                        if (reportPaths.Count > 1)
                            statusBar.UpdateProgressBar(true, 0, 0, 100);
                        this.statusBar.OnCancelClicked += new EventHandler(StatusBar_OnReportCancelClicked);
                        statusBar.UpdateCancelButton(true, true, SRGeneral.Cancel);

                        // Read from Config after the dialogs above have updated the format and
                        // folder, so the worker gets the user's latest choices.
                        rwa.ResultSelection = Config.ResultSelection;
                        rwa.ReportFormat = Config.ReportFormat;
                        rwa.DestinationPath = Config.LastReportFolder;
                        rwa.Paths = reportPaths;
                        reportWorker.RunWorkerAsync(rwa);
                        }
                    }
                }
            }

        /// <summary>
        /// The report is built from the result file on disk, so unsaved edits are written first.
        /// Any answer but Yes, or a failed write, abandons the report.
        /// </summary>
        private void MenuBar_OnReportClicked(object sender, EventArgs e)
            {
            // On the archive page the ticked entries are reported.
            if (this.pageView.SelectedPage == archiveResultsPage)
                {
                // Reports each ticked archive entry individually; a ticked entry's unsaved
                // amendments are not checked here.
                RunReport(ReportWorker.EReportType.IndividualSelectedFiles);
                return;
                }

            // Outside the archive page, a report needs a loaded record.
            if (_currentResultRecord == null)
                return;

            if (_currentResultRecord.IsModified == true)
                {
                if (RadMessageBox.Show(this, SRGeneral.SaveResultBeforeReport, SRGeneral.ApplicationGuiName, MessageBoxButtons.YesNoCancel, ImageResourceHelper.GetDialogIconQuestion()) != DialogResult.Yes)
                    return;
                // The write happens only after a Yes; a failure is reported and no report is made.
                if (_currentResultRecord.AmmendmentRecord.Write() == false)
                    {
                    RadMessageBox.Show(this, SRGeneral.ErrorWritingResultFormat(Path.GetFileNameWithoutExtension(_currentResultRecord.GetPath())), SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
                    return;
                    }
                // Cleared only after a successful write, so a failure leaves Save enabled.
                _currentResultRecord.IsModified = false;
                }


            // Just use the current (user selected) result
            RunReport(ReportWorker.EReportType.IndividualSelectedFiles, _currentResultRecord.AmmendmentRecord.GetPath());
            }

        /// <summary>
        /// Same message/progress split as the CSV and download progress handlers.
        /// </summary>
        private void ReportWorker_OnReportProgress(object sender, EventArgs e)
            {
            ProgressChangedEventArgs args = e as ProgressChangedEventArgs;
            if (args != null)
                {
                ReportWorkerProgressArguments rwArgs = args.UserState as ReportWorkerProgressArguments;
                if (rwArgs != null)
                    {
                    if (rwArgs.updateMessage == true)
                        statusBar.UpdateMessage(true, true, rwArgs.message);
                    if (rwArgs.updateProgress == true)
                        statusBar.UpdateProgressBar(true, args.ProgressPercentage, -1, -1);
                    }
                }
            }

        /// <summary>
        /// Tears down the worker and resets the status bar; no message follows, whether the report
        /// completed or was cancelled.
        /// </summary>
        private void ReportWorker_OnReportComplete(object sender, EventArgs e)
            {
            if (reportWorker != null)
                {
                this.reportWorker.OnReportProgress -= new EventHandler(ReportWorker_OnReportProgress);
                this.reportWorker.OnReportComplete -= new EventHandler(ReportWorker_OnReportComplete);
                this.reportWorker.Dispose();
                this.reportWorker = null;
                }
            statusBar.UpdateMessage(true, false, SRGeneral.Ready);
            statusBar.UpdateWaiting(false);
            statusBar.UpdateProgressBar(false, -1, -1, -1);
            this.statusBar.OnCancelClicked -= new EventHandler(StatusBar_OnReportCancelClicked);
            statusBar.UpdateCancelButton(false, true, null);

            RunWorkerCompletedEventArgs args = e as RunWorkerCompletedEventArgs;
            if (args != null)
                {
                if (args.Cancelled == true)
                    return;

                ReportWorkerCompletedArguments wArgs = args.Result as ReportWorkerCompletedArguments;
                }
            }

        /// <summary>
        /// Only requests cancellation; ReportWorker_OnReportComplete does the cleanup.
        /// </summary>
        private void StatusBar_OnReportCancelClicked(object sender, EventArgs e)
            {
            if (this.reportWorker != null)
                {
                this.reportWorker.CancelAsync();
                }
            }


        #region ************************ Options ******************************

        /// <summary>
        /// The button is disabled while the modal dialog is open. The dialog gets the default
        /// cursor while the main window shows the wait cursor.
        /// </summary>
        private void MenuBar_OnOptionsClicked(object sender, EventArgs e)
            {
            menuBar.OptionsButtonEnabled = false;

            this.Cursor = Cursors.WaitCursor;

            using (ApplicationOptionsDlg dlg = new ApplicationOptionsDlg())
                {
                dlg.Cursor = Cursors.Default;
                dlg.ShowDialog(this);
                }

            this.Cursor = Cursors.Default;

            menuBar.OptionsButtonEnabled = true;
            }
        #endregion

        #region ************************ Help ******************************

        /// <summary>
        /// Opens the first PDF found in the user-guide folder next to the executable through the
        /// shell. An empty folder does nothing, and errors such as a missing folder are only
        /// logged.
        /// </summary>
        private void MenuBar_OnHelpClicked(object sender, EventArgs e)
            {
            string userGuideFolder = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), SRGeneral.UserGuideFolder);
            try
                {
                string[] paths = Directory.GetFiles(userGuideFolder, "*.pdf");
                if (paths.Length > 0)
                    {
                    Process.Start(paths[0]);
                    }
                }
            catch (Exception ex)
                {
                ApplicationTraceWriter.Error("MainForm.MenuBar_OnHelpClicked", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                }
            }

        #endregion

        #region ************************ About ******************************
        /// <summary>
        /// The About dialog is shown modally and disposed when it closes.
        /// </summary>
        private void MenuBar_OnAboutClicked(object sender, EventArgs e)
            {
            using (AboutDlg aboutDlg = new AboutDlg())
                {
                aboutDlg.ShowDialog();
                }
            }
        #endregion

        #region ************************ Exit ******************************

        /// <summary>
        /// Goes through the normal close, so FormClosing's confirmation and save prompts still
        /// apply.
        /// </summary>
        private void MenuBar_OnExitClicked(object sender, EventArgs e)
            {
            this.Close();
            }
        #endregion


        /// <summary>
        /// Lets a call from another thread be passed to Invoke with its options argument.
        /// </summary>
        public delegate Options OpenResultDlgDelegate(Options options);
        /// <summary>
        /// Callable from a worker thread: the call is marshalled to the UI thread, and the calling
        /// thread blocks until the user closes the dialog. The options returned by the dialog go
        /// back to the caller. The waiting indicator is turned off before and after the dialog is
        /// shown.
        /// </summary>
        public Options OpenResultDlg(Options options)
            {
            if (this.InvokeRequired == true)
                {
                OpenResultDlgDelegate del = new OpenResultDlgDelegate(OpenResultDlg);
                return (Options)this.Invoke(del, new object[] { options });
                }

            StatusBar.UpdateWaiting(false);
            using (OpenResultDlg dlg = new OpenResultDlg(options))
                {
                options = dlg.Show(this);
                }

            StatusBar.UpdateWaiting(false);
            return options;

            }


        /// <summary>
        /// Lets a call from another thread be passed to Invoke with the message box arguments.
        /// </summary>
        public delegate DialogResult GuiThreadMessageBoxDelegate(string message, string title, MessageBoxButtons buttons, Bitmap icon);
        /// <summary>
        /// Lets background workers ask the user something: a call from another thread is run on the
        /// UI thread through Invoke, and the button the user chose is returned to the blocked
        /// caller.
        /// </summary>
        public DialogResult GuiThreadMessageBox(string message, string title, MessageBoxButtons buttons, Bitmap icon)
            {
            if (this.InvokeRequired == true)
                {
                GuiThreadMessageBoxDelegate del = new GuiThreadMessageBoxDelegate(GuiThreadMessageBox);
                return (DialogResult)this.Invoke(del, message, title, buttons, icon);
                }

            return RadMessageBox.Show(this, message, title, buttons, icon);
            }



        }
    }
