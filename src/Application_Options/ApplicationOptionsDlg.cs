/*
 * Lets the user edit application options in a tabbed dialog. The options cover the archive folder,
 * report format, template folder and open-after-generation flag, default result resolution, a
 * confirmation-prompt flag, and a view configuration. The view configuration holds the archive,
 * summary and octave column lists plus settings for three dosimeters. The constructor fills the
 * drop-downs, wires handlers and copies the global config and the main form's view config into the
 * controls; the ViewConfig setter pushes a config into the GUI through MapViewToGui, and
 * MapGuiToView pulls it back. Nothing reaches the global config or the main form until FormClosed
 * runs with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Lanrotia.NoiseSafe.Configuration;
using Lanrotia.NoiseSafe.Image_Resources;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.Parameters;
using Lanrotia.NoiseSafe.Reporting;
using Lanrotia.NoiseSafe.String_Resources;
using Lanrotia.NoiseSafe.View_Configuration;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using System.Linq;

namespace Lanrotia.NoiseSafe.Application_Options
{
    public partial class ApplicationOptionsDlg : RadForm
    {
        #region Constants

        /// <summary>
        /// Marker stored in archiveAvailableListControl.Tag between a mouse-down on its scroll bar
        /// and the next mouse-up, so PreviewDragStart can tell a scroll gesture from a drag.
        /// </summary>
        private const string SCROLLING_TAG = "scrolling";

        #endregion

        /// <summary>
        /// Page or action requested through OpenAtPage; read by the Load and Shown handlers, so it
        /// must be set before the dialog is shown.
        /// </summary>
        private EOpenAction openAction = EOpenAction.None;
        /// <summary>
        /// Active item of the archive available list captured when the scroll bar is pressed,
        /// restored in PreviewDragStart if the scroll gesture changed it.
        /// </summary>
        private RadListDataItem _scrollingActiveItem;
        /// <summary>
        /// Copy of the archive available list's selection taken at scroll-bar mouse-down.
        /// PreviewDragStart uses it to tell items that were already selected from ones the scroll
        /// gesture selected by accident.
        /// </summary>
        private IList<RadListDataItem> _scrollingSelectedItems;
        /// <summary>
        /// Stays false through construction and Load, while ToggleGuiElements and MapViewToGui set
        /// the enable check boxes. The Shown handler sets it to true, so only user clicks write the
        /// enabled flag into ViewConfig and rebuild the archive and summary lists.
        /// </summary>
        private bool updateListsOnDosimeterEnableChange = false;

        #region Controls

        private IContainer components;
        private RadButton cancelButton;
        private RadButton okButton;
        private RadPageView pages;
        private RadPageViewPage generalPage;
        private RadScrollablePanel generalScrollablePanel;
        private RadGroupBox archiveFoldersGroupBox;
        private RadButton archiveFolderDelete;
        private RadButton archiveFoldersBrowse;
        private RadListView archiveFolderView;
        private RadButton archiveFolderAdd;
        private RadPageViewPage viewPage;
        private RadPageView viewPages;
        private RadPageViewPage summaryViewPage;
        private RadPageViewPage reportingPage;
        private RadGroupBox radGroupBox3;
        private RadRadioButton reportPdfFormat;
        private RadRadioButton reportDocxFormat;
        private RadScrollablePanel summaryScrollablePanel;
        private RadGroupBox availableGroupBox;
        private RadGroupBox selectedGroupBox;
        private EnhancedRadListControl summaryAvailableListControl;
        private EnhancedRadListControl summarySelectedListControl;
        private RadGroupBox radGroupBox5;
        private RadButton saveAsViewConfigButton;
        private RadButton saveViewConfigButton;
        private RadButton openViewConfigButton;
        private RadPageViewPage dosimetersPage;
        private RadScrollablePanel radScrollablePanel1;
        private RadPageView dosimeterPages;
        private RadPageViewPage dosimeter1Page;
        private RadScrollablePanel dosimater1ScrollablePanel;
        private RadGroupBox dosimeter1PropertiesGroupBox;
        private RadDropDownList dosimeter1IsoCriterionLevel;
        private RadDropDownList dosimeter1ProjectedWorkTime;
        private RadDropDownList dosimeter1ExceedanceTimeLevel;
        private RadDropDownList dosimeter1ExchangeRate;
        private RadDropDownList dosimeter1CriterionLevel;
        private RadDropDownList dosimeter1Threshold;
        private RadLabel radLabel25;
        private RadLabel radLabel24;
        private RadLabel radLabel23;
        private RadLabel radLabel22;
        private RadLabel radLabel21;
        private RadLabel radLabel20;
        private RadGroupBox dosimeter1SetupGroupBox;
        private RadDropDownList dosimeter1Setup;
        private RadPageViewPage dosimeter2Page;
        private RadScrollablePanel dosimeter2ScrollablePanel;
        private RadGroupBox dosimeter2PropertiesGroupBox;
        private RadDropDownList dosimeter2ProjectedWorkTime;
        private RadDropDownList dosimeter2ExceedanceTimeLevel;
        private RadDropDownList dosimeter2ExchangeRate;
        private RadDropDownList dosimeter2CriterionLevel;
        private RadDropDownList dosimeter2Threshold;
        private RadLabel radLabel31;
        private RadLabel radLabel32;
        private RadLabel radLabel33;
        private RadLabel radLabel34;
        private RadLabel radLabel35;
        private RadGroupBox radGroupBox4;
        private RadDropDownList dosimeter2Setup;
        private RadCheckBox dosimeter2SetupEnabled;
        private RadPageViewPage Dosimeter3Page;
        private RadScrollablePanel dosimeter3ScrollablePanel;
        private RadGroupBox dosimeter3PropertiesGroupBox;
        private RadDropDownList dosimeter3ProjectedWorkTime;
        private RadDropDownList dosimeter3ExceedanceTimeLevel;
        private RadDropDownList dosimeter3ExchangeRate;
        private RadDropDownList dosimeter3CriterionLevel;
        private RadDropDownList dosimeter3Threshold;
        private RadLabel radLabel37;
        private RadLabel radLabel38;
        private RadLabel radLabel39;
        private RadLabel radLabel40;
        private RadLabel radLabel41;
        private RadGroupBox radGroupBox6;
        private RadDropDownList dosimeter3Setup;
        private RadCheckBox dosimeter3SetupEnabled;
        private RadPageViewPage archiveViewPage;
        private RadScrollablePanel archiveScrollablePanel;
        private RadGroupBox radGroupBox8;
        private EnhancedRadListControl archiveSelectedListControl;
        private RadGroupBox radGroupBox7;
        private EnhancedRadListControl archiveAvailableListControl;
        private RadPageViewPage octaveViewPage;
        private RadScrollablePanel octaveViewPageScrollablePanel;
        private RadGroupBox radGroupBox10;
        private RadListControl octaveSelectedListControl;
        private RadGroupBox radGroupBox9;
        private RadListControl octaveAvailableListControl;
        private RadGroupBox radGroupBox11;
        private RadRadioButton defaultResultOneMinute;
        private RadRadioButton defaultResultOneSecond;
        private RadGroupBox radGroupBox12;
        private RadButton reportTemplateBrowse;
        private RadTextBox reportTemplate;
        private RadGroupBox radGroupBox13;
        private RadCheckBox reportOpenAfterGeneration;
        private RadButton newViewConfigButton;
        private RadGroupBox deleteAfterDownloadGroupBox;
        private RadCheckBox deleteAfterDownload;
        private RadGroupBox radGroupBox14;
        private RadLabel radLabel1;
        private RadGroupBox radGroupBox15;
        private RadGroupBox radGroupBox16;
        private RadGroupBox radGroupBox2;
        /// <summary>
        /// Shown inverted against DontAskMeAgain: checked means the question is still asked, so the
        /// property setter and the CheckStateChanged handler both negate the value.
        /// </summary>
        private RadCheckBox dontAskMeAgain;
        private RadGroupBox radGroupBox17;
        private RadButton archiveFolderBrowse;
        /// <summary>
        /// Holds either a chosen archive folder or the SRGeneral.ClickForFolderBrowse placeholder;
        /// the ArchiveFolder property treats the placeholder as no folder.
        /// </summary>
        private RadTextBox archiveFolderPath;

        #endregion

        #region Constructors

        /// <summary>
        /// Construction order matters: the lists are filled and handlers attached before any value
        /// is mapped, and ViewConfig is assigned last. MapViewToGui indexes the setup drop-downs by
        /// position and relies on the dosimeter handlers to load each setup's values.
        /// </summary>
        public ApplicationOptionsDlg()
        {
            InitializeComponent();

            // The dialog borrows the icon of the single MainForm instance, which must already
            // exist, as must its Config and ViewConfig read further down.
            Icon = MainForm.Instance.Icon;

            // There's no support to select arbitrary folders in the Android device file system
            archiveFoldersGroupBox.Enabled = false;
            // Hiding and disabling the group leaves ArchiveFolders and its browse, add and delete
            // handlers unreachable from the GUI; the single folder in archiveFolderPath is the one
            // written back on OK.
            archiveFoldersGroupBox.Visible = false;

            // This page is no longer needed. The information is now available in the summary page.
            octaveViewPage.Item.Visibility = ElementVisibility.Hidden;

            #region Setup GUI

            // Archive tab
            this.archiveAvailableListControl.AllowDragDrop = true;
            this.archiveAvailableListControl.SelectionMode = SelectionMode.MultiExtended;
            // With sorting off, the available list keeps the order the view config supplies, and
            // MapGuiToArchive writes the items back in that same order.
            this.archiveAvailableListControl.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            this.archiveSelectedListControl.AllowDragDrop = true;
            this.archiveSelectedListControl.SelectionMode = SelectionMode.MultiExtended;

            // Summary tab
            this.summaryAvailableListControl.AllowDragDrop = true;
            this.summaryAvailableListControl.SelectionMode = SelectionMode.MultiExtended;
            this.summaryAvailableListControl.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            this.summarySelectedListControl.AllowDragDrop = true;
            this.summarySelectedListControl.SelectionMode = SelectionMode.MultiExtended;

            // Octave tab
            this.octaveAvailableListControl.AllowDragDrop = true;
            // The octave page is hidden, but its lists are still set up and filled by
            // MapOctavesToGui, so MapGuiToOctaves writes the existing octave list back rather than
            // an empty one.
            this.octaveAvailableListControl.SelectionMode = SelectionMode.MultiExtended;
            this.octaveAvailableListControl.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            this.octaveSelectedListControl.AllowDragDrop = true;
            this.octaveSelectedListControl.SelectionMode = SelectionMode.MultiExtended;

            // Status dosimeter list of dosimeter setups
            this.dosimeter1Setup.DropDownStyle = RadDropDownStyle.DropDownList;
            // DropDownList style prevents free typing; the SelectedIndexChanging and
            // SelectedIndexChanged handlers switch a box to DropDown only while its last item, the
            // custom setup, is selected so that setup can be renamed.
            this.dosimeter2Setup.DropDownStyle = RadDropDownStyle.DropDownList;
            this.dosimeter3Setup.DropDownStyle = RadDropDownStyle.DropDownList;

            // Synchronize the selected dosimeter settings
            this.dosimeter1Setup.SelectedIndexChanging += Dosimeter1Setup_SelectedIndexChanging;
            this.dosimeter1Setup.SelectedIndexChanged += Dosimeter1Setup_SelectedIndexChanged;
            this.dosimeter1Setup.TextChanged += Dosimeter1Setup_TextChanged;
            // Seven is the number of setups added to dosimeter 1 in FillInViewConfigDropDownLists,
            // so its whole list shows without scrolling; dosimeters 2 and 3 get five.
            this.dosimeter1Setup.DefaultItemsCountInDropDown = 7;

            // Dosimeters 2 and 3 can be switched on and off; dosimeter 1 has no such box and
            // MapGuiToDosimeter always stores it as enabled.
            this.dosimeter2SetupEnabled.CheckStateChanged += Dosimeter2SetupEnabled_CheckStateChanged;
            this.dosimeter2Setup.SelectedIndexChanging += Dosimeter2Setup_SelectedIndexChanging;
            this.dosimeter2Setup.SelectedIndexChanged += Dosimeter2Setup_SelectedIndexChanged;
            this.dosimeter2Setup.TextChanged += Dosimeter2Setup_TextChanged;
            this.dosimeter2Setup.DefaultItemsCountInDropDown = 7;

            this.dosimeter3SetupEnabled.CheckStateChanged += Dosimeter3SetupEnabled_CheckStateChanged;
            this.dosimeter3Setup.SelectedIndexChanging += Dosimeter3Setup_SelectedIndexChanging;
            this.dosimeter3Setup.SelectedIndexChanged += Dosimeter3Setup_SelectedIndexChanged;
            this.dosimeter3Setup.TextChanged += Dosimeter3Setup_TextChanged;
            this.dosimeter3Setup.DefaultItemsCountInDropDown = 7;

            // Synchronize the selected projected work time
            this.dosimeter1ProjectedWorkTime.SelectedIndexChanged += Dosimeter1ProjectedWorkTime_SelectedIndexChanged;

            // Only dosimeter 1's projected work time is editable;
            // Dosimeter1ProjectedWorkTime_SelectedIndexChanged copies its index to the other two
            // boxes, which hold identical item lists.
            this.dosimeter2ProjectedWorkTime.Enabled = false;
            this.dosimeter3ProjectedWorkTime.Enabled = false;

            // Report format setting
            this.reportDocxFormat.CheckStateChanged += ReportDocxFormat_CheckStateChanged;
            this.reportPdfFormat.CheckStateChanged += ReportPdfFormat_CheckStateChanged;

            // Report template (interplated) setting
            this.reportTemplateBrowse.Click += ReportTemplateBrowse_Click;

            // Report open after generation
            this.reportOpenAfterGeneration.CheckStateChanged += ReportOpenAfterGeneration_CheckStateChanged;

            // Default result selection
            this.defaultResultOneMinute.CheckStateChanged += DefaultResultOneMinute_CheckStateChanged;
            this.defaultResultOneSecond.CheckStateChanged += DefaultResultOneSecond_CheckStateChanged;

            // View config buttons
            this.newViewConfigButton.Click += NewViewConfigButton_Click;
            this.openViewConfigButton.Click += OpenViewConfigButton_Click;
            this.saveViewConfigButton.Click += SaveViewConfigButton_Click;
            this.saveAsViewConfigButton.Click += SaveAsViewConfigButton_Click;

            // Must run before the ViewConfig setter, because MapViewToGui renames the last setup
            // item and selects setups by value, which needs the items to exist.
            FillInViewConfigDropDownLists();

            #endregion

            // Attached before the first SelectedPage assignment so the caption is set through
            // UpdateCaptionText by the handler from the start.
            pages.SelectedPageChanged += Pages_SelectedPageChanged;
            pages.SelectedPage = generalPage;
            dosimeterPages.SelectedPage = dosimeter1Page;

            // Runs before ViewConfig is assigned. The CheckStateChanged handlers it triggers only
            // touch ViewConfig when updateListsOnDosimeterEnableChange is true, and that flag is
            // still false here.
            ToggleGuiElements();

            #region Map Global config into GUI

            var gc = MainForm.Instance.Config;

            // A null folder becomes the placeholder text via the ArchiveFolder setter.
            ArchiveFolder = gc.ArchiveFolder;

            ReportType = gc.ReportFormat;
            ReportTemplate = gc.LastReportTemplatePath;
            ReportOpenAfterGeneration = gc.ReportOpenAfterGeneration;
            ResultSelection = gc.ResultSelection;

            DeleteAfterDownload = gc.DeleteAfterDownload;

            // There's no support for deleting files off the Android file system
            DeleteAfterDownload = false;
            // Since the value is forced to false above and no handler updates _deleteAfterDownload
            // from the check box, closing with OK stores false in the global config.
            this.deleteAfterDownloadGroupBox.Enabled = false;
            this.deleteAfterDownloadGroupBox.Visible = false;

            // The setter writes the inverse into the check box; see the dontAskMeAgain field.
            DontAskMeAgain = gc.DontAskMeAgain;

            #endregion

            // Through the ViewConfig setter this calls MapViewToGui, which fills the column lists
            // and selects each dosimeter's setup, firing the setup handlers that load the setting
            // drop-downs.
            ViewConfig = MainForm.Instance.ViewConfig;

        }
        /// <summary>
        /// Only records the action; it takes effect when Load selects the page and Shown performs
        /// any follow-up click, so it must be called before ShowDialog.
        /// </summary>
        public void OpenAtPage(EOpenAction openActionIn)
        {
            this.openAction = openActionIn;
        }
        #endregion

        #region Live cycle

        /// <summary>
        /// On the view page the caption shows the view config file name. Merely opening that page
        /// sets _viewConfigModified, so closing with OK afterwards calls ViewConfig.SetIsModified
        /// even if nothing was edited.
        /// </summary>
        void Pages_SelectedPageChanged(object sender, EventArgs e)
        {
            if (pages.SelectedPage == viewPage)
            {
                this.UpdateCaptionText(Path.GetFileName(ViewConfig.GetPath()));
                _viewConfigModified = true; // To manually set the IsModified flag
            }
            else
            {
                this.UpdateCaptionText();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (_scrollingActiveItem != null)
                _scrollingActiveItem.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Accessors

        #region Archive

        /// <summary>
        /// Returns null both when the text box holds the placeholder and when MaxLength is not
        /// positive, so callers see null for no folder chosen.
        /// </summary>
        public string ArchiveFolder
        {
            get
            {
                if (this.archiveFolderPath.Text != null && archiveFolderPath.MaxLength > 0 && archiveFolderPath.Text != SRGeneral.ClickForFolderBrowse)
                {
                    return archiveFolderPath.Text;
                }
                return null;
            }
            set
            {
                // Null is shown as the placeholder; a round trip of null therefore gives null
                // again through the getter.
                archiveFolderPath.Text = value ?? SRGeneral.ClickForFolderBrowse;
            }
        }

        /// <summary>
        /// Reads and writes the folder list view, with the placeholder row standing in for an empty
        /// list.
        /// </summary>
        public List<string> ArchiveFolders
        {
            get
            {
                var ret = new List<string>();
                foreach (ListViewDataItem item in archiveFolderView.Items)
                {
                    ret.Add((string)item.Value);
                }
                // A single placeholder row means no folders, so the getter returns an empty list.
                // For example items ["<placeholder>"] give [], while ["C:\\A", "<placeholder>"]
                // are returned unchanged with the placeholder still in them.
                if (ret.Count == 1 && ret.Contains(SRGeneral.ClickForFolderBrowse))
                    ret.Remove(SRGeneral.ClickForFolderBrowse);
                return ret;
            }
            set
            {
                archiveFolderView.Items.Clear();
                foreach (string str in value)
                    archiveFolderView.Items.Add(new ListViewDataItem(str));
                // Keeps the view from being empty so there is always a row to click for browsing.
                if (archiveFolderView.Items.Count == 0)
                    archiveFolderView.Items.Add(new ListViewDataItem(SRGeneral.ClickForFolderBrowse));
            }
        }

        #endregion

        #region View page

        private ViewConfig _viewConfig;

        /// <summary>
        /// Assigning a config immediately refreshes every view-related control through
        /// MapViewToGui, so the value must be non-null and hold at least three DosimeterRecords.
        /// </summary>
        public ViewConfig ViewConfig
        {
            get { return _viewConfig; }
            set
            {
                _viewConfig = value;
                // The GUI is rebuilt from the new config right away; edits still held only in the
                // controls and not yet pulled back with MapGuiToView are replaced.
                MapViewToGui();
            }
        }

        #endregion

        #region Report page

        private string _reportTemplate;

        /// <summary>
        /// Keeps the full stored path in _reportTemplate while the text box shows only a folder.
        /// </summary>
        public string ReportTemplate
        {
            get { return _reportTemplate; }
            set
            {
                _reportTemplate = value;
                // A value with a file extension is treated as a file path and the box shows its
                // folder. For example "C:\\T\\a.docx" shows "C:\\T" while _reportTemplate keeps
                // the full path; a value with no extension is shown as is.
                if (System.IO.Path.GetExtension(_reportTemplate).Length > 0)
                {
                    reportTemplate.Text = System.IO.Path.GetDirectoryName(_reportTemplate);
                }
                else
                {
                    reportTemplate.Text = value;
                }
            }
        }

        #endregion

        #endregion

        #region GUI Event Handlers

        /// <summary>
        /// Set to true by opening the view page or by creating a new config, and false after
        /// opening or saving a file. FormClosed calls ViewConfig.SetIsModified on OK only while it
        /// is true.
        /// </summary>
        bool _viewConfigModified = false;

        #region Dialog

        /// <summary>
        /// With no text the caption is the plain dialog title; otherwise the text is appended as
        /// "title - text", here always a view config file name.
        /// </summary>
        private void UpdateCaptionText(string text = null)
        {
            if (text == null)
                this.Text = SRGeneral.ApplicationOptionsTitle;
            else
                this.Text = string.Format("{0} - {1}", SRGeneral.ApplicationOptionsTitle, text);
        }

        /// <summary>
        /// Needs a Yes to the confirmation; then replaces the current config with a fresh custom
        /// one in the same folder.
        /// </summary>
        private void NewViewConfigButton_Click(object sender, EventArgs e)
        {
            if (RadMessageBox.Show(this, SRGeneral.MakeNewViewConfig, SRGeneral.ApplicationGuiName,
                MessageBoxButtons.YesNo, ImageResourceHelper.GetDialogIconQuestion()) != DialogResult.Yes)
                return;

            // The new config starts from the custom setup, and its path keeps the old config's
            // directory with a file named SRGeneral.New plus ".vcf"; nothing is written to disk
            // until Save or Save As.
            var newVc = new ViewConfig(CumulativeRecord.ESetup.CUSTOM);
            string path = ViewConfig.GetPath();
            newVc.SetPath(Path.Combine(Path.GetDirectoryName(path), SRGeneral.New + ".vcf"));
            // Marked as modified so that closing with OK calls SetIsModified on the new, unsaved
            // config.
            _viewConfigModified = true;
            ViewConfig = newVc;
            UpdateCaptionText(Path.GetFileName(ViewConfig.GetPath()));
        }

        /// <summary>
        /// Lets the user pick a .vcf file; the dialog starts at the current config's file, or in
        /// the Personal folder when the config has no path.
        /// </summary>
        private void OpenViewConfigButton_Click(object sender, EventArgs e)
        {
            string path = ViewConfig.GetPath();
            if (path == null)
                path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            using (var dlg = new OpenFileDialog())
            {
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.DefaultExt = ".vcf";
                dlg.FileName = Path.GetFileName(path);

                dlg.Filter = SRGeneral.ViewConfigFilterFormat(".vcf");
                dlg.FilterIndex = 1;
                dlg.InitialDirectory = Path.GetDirectoryName(path);
                dlg.Multiselect = false;
                dlg.Title = SRGeneral.ViewConfigOpenDlgTitle;

                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // A null result from ViewConfig.Read leaves the current config and the controls as
                // they were and shows no message.
                var viewConfig = ViewConfig.Read(dlg.FileName);
                if (viewConfig != null)
                {
                    ViewConfig = viewConfig;
                    _viewConfigModified = false;
                    UpdateCaptionText(Path.GetFileName(ViewConfig.GetPath()));
                }
            }
        }

        /// <summary>
        /// Writes the GUI state into the current config and saves it to its own path.
        /// </summary>
        private void SaveViewConfigButton_Click(object sender, EventArgs e)
        {
            // Pulled from the controls before the read-only check, so the in-memory config holds
            // the edits even when the save is refused.
            MapGuiToView();
            // Check read-only condition
            var fileInfo = new FileInfo(ViewConfig.GetPath());
            // A read-only file that exists stops the save with a warning, and _viewConfigModified
            // is left unchanged in that case.
            if (fileInfo.Exists && fileInfo.IsReadOnly)
            {
                RadMessageBox.Show(this, SRGeneral.ViewConfigFileIsReadOnly,
                               SRGeneral.ApplicationGuiName, MessageBoxButtons.OK,
                               ImageResourceHelper.GetDialogIconExclamation());
                return;
            }

            if (!ViewConfig.Write())
            {
                RadMessageBox.Show(this, SRGeneral.ErrorWritingViewConfig,
                                SRGeneral.ApplicationGuiName, MessageBoxButtons.OK,
                                ImageResourceHelper.GetDialogIconExclamation());

            }
            _viewConfigModified = false;
        }

        /// <summary>
        /// Pulls the GUI into the config, then lets the user choose a new .vcf file to write it to.
        /// </summary>
        private void SaveAsViewConfigButton_Click(object sender, EventArgs e)
        {
            // Captured before the dialog to seed its file name and initial folder.
            var path = ViewConfig.GetPath();
            MapGuiToView();
            using (var dlg = new SaveFileDialog())
            {
                dlg.CheckPathExists = true;
                dlg.DefaultExt = ".vcf";
                dlg.FileName = Path.GetFileName(path);

                dlg.Filter = SRGeneral.ViewConfigFilterFormat(".vcf");
                dlg.FilterIndex = 1;
                dlg.InitialDirectory = Path.GetDirectoryName(path);

                dlg.Title = SRGeneral.ViewConfigSaveAsDlgTitle;

                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                if (!ViewConfig.Write(dlg.FileName))
                {
                    RadMessageBox.Show(this, SRGeneral.ErrorWritingViewConfig,
                             SRGeneral.ApplicationGuiName, MessageBoxButtons.OK,
                             ImageResourceHelper.GetDialogIconExclamation());
                }
                _viewConfigModified = false;
                UpdateCaptionText(Path.GetFileName(ViewConfig.GetPath()));
            }
        }

        #endregion

        #region Dosimeters

        /// <summary>
        /// Both optional dosimeters start checked; MapDosimeterToGui later sets each box from the
        /// config's Enabled flag whenever a setup is selected.
        /// </summary>
        private void ToggleGuiElements()
        {
            //allow selection of dosimeters and changing of their settings
            this.dosimeter2SetupEnabled.Checked = true;
            this.dosimeter3SetupEnabled.Checked = true;
        }

        /// <summary>
        /// Fills the setup and setting drop-downs. Each item's text is what the user sees and its
        /// value is what MapGuiToDosimeter casts back, so a value's type must match the cast there
        /// (int, ESetup or EExchangeRate).
        /// </summary>
        private void FillInViewConfigDropDownLists()
        {
            // Dosimeter 1 offers seven setups, including the two ISO ones, while dosimeters 2 and
            // 3 offer five. In every list the custom setup is added last, and the code relies on
            // this wherever it uses Items.Count - 1.
            dosimeter1Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.OshaHc, CumulativeRecord.ESetup.OSHA_HC));
            dosimeter1Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.OshaPel, CumulativeRecord.ESetup.OSHA_PEL));
            dosimeter1Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Acgih, CumulativeRecord.ESetup.ACGIH));
            dosimeter1Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Msha, CumulativeRecord.ESetup.MSHA));
            dosimeter1Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Iso9612Leq, CumulativeRecord.ESetup.ISO_9612_LEQ));
            dosimeter1Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.IsoAusNzLeq, CumulativeRecord.ESetup.ISO_AUS_NZ_LEQ));
            dosimeter1Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Custom, CumulativeRecord.ESetup.CUSTOM));

            // Threshold offers 0 followed by 70 to 90, which makes 22 items.
            dosimeter1Threshold.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(0), 0));
            for (int i = 70; i <= 90; ++i)
                dosimeter1Threshold.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(i), i));

            for (int i = 70; i <= 95; ++i)
                dosimeter1CriterionLevel.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(i), i));

            dosimeter1ExchangeRate.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Q3, CumulativeRecord.EExchangeRate.Q3));
            dosimeter1ExchangeRate.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Q5, CumulativeRecord.EExchangeRate.Q5));

            for (int i = 70; i <= 140; ++i)
                dosimeter1ExceedanceTimeLevel.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(i), i));

            // Work time runs from 0 to 1440 minutes in 10-minute steps, 145 entries. Each item's
            // value is the minute count, and the label comes from a span of minutes times
            // 600000000, a minute in 100-nanosecond ticks. For example i = 480 gives 288000000000
            // ticks, labelled as 8 hours.
            for (int i = 0; i <= 1440; i += 10)
            {
                var item = new OneDayTimeSpan(i * 600000000L);
                dosimeter1ProjectedWorkTime.Items.Add(new RadListDataItem(item.ToStringHHMM(), i));
            }

            for (int i = 70; i <= 95; ++i)
                dosimeter1IsoCriterionLevel.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(i), i));

            // Dosimeters 2 and 3 get the same lists as dosimeter 1, without the ISO setups and
            // without an ISO criterion level box.
            dosimeter2Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.OshaHc, CumulativeRecord.ESetup.OSHA_HC));
            dosimeter2Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.OshaPel, CumulativeRecord.ESetup.OSHA_PEL));
            dosimeter2Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Acgih, CumulativeRecord.ESetup.ACGIH));
            dosimeter2Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Msha, CumulativeRecord.ESetup.MSHA));
            dosimeter2Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Custom, CumulativeRecord.ESetup.CUSTOM));

            dosimeter2Threshold.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(0), 0));
            for (int i = 70; i <= 90; ++i)
                dosimeter2Threshold.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(i), i));

            for (int i = 70; i <= 95; ++i)
                dosimeter2CriterionLevel.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(i), i));

            dosimeter2ExchangeRate.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Q3, CumulativeRecord.EExchangeRate.Q3));
            dosimeter2ExchangeRate.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Q5, CumulativeRecord.EExchangeRate.Q5));

            for (int i = 70; i <= 140; ++i)
                dosimeter2ExceedanceTimeLevel.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(i), i));

            for (int i = 0; i <= 1440; i += 10)
            {
                var item = new OneDayTimeSpan(i * 600000000L);
                dosimeter2ProjectedWorkTime.Items.Add(new RadListDataItem(item.ToStringHHMM(), i));
            }

            dosimeter3Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.OshaHc, CumulativeRecord.ESetup.OSHA_HC));
            dosimeter3Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.OshaPel, CumulativeRecord.ESetup.OSHA_PEL));
            dosimeter3Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Acgih, CumulativeRecord.ESetup.ACGIH));
            dosimeter3Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Msha, CumulativeRecord.ESetup.MSHA));
            dosimeter3Setup.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Custom, CumulativeRecord.ESetup.CUSTOM));

            dosimeter3Threshold.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(0), 0));
            for (int i = 70; i <= 90; ++i)
                dosimeter3Threshold.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(i), i));

            for (int i = 70; i <= 95; ++i)
                dosimeter3CriterionLevel.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(i), i));

            dosimeter3ExchangeRate.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Q3, CumulativeRecord.EExchangeRate.Q3));
            dosimeter3ExchangeRate.Items.Add(new RadListDataItem(SRInstrumentConfiguration.Q5, CumulativeRecord.EExchangeRate.Q5));

            for (int i = 70; i <= 140; ++i)
                dosimeter3ExceedanceTimeLevel.Items.Add(new RadListDataItem(SRInstrumentConfiguration.dBZeroDpFormat(i), i));

            for (int i = 0; i <= 1440; i += 10)
            {
                var item = new OneDayTimeSpan(i * 600000000L);
                dosimeter3ProjectedWorkTime.Items.Add(new RadListDataItem(item.ToStringHHMM(), i));
            }
        }

        #endregion

        #region View Config mapping

        /// <summary>
        /// Rebuilds every view control from ViewConfig: the three column lists first, then each
        /// dosimeter's setup box.
        /// </summary>
        private void MapViewToGui()
        {
            MapArchiveToGui();
            MapSummaryToGui();
            MapOctavesToGui();

            // Clearing the selection first means the SelectedIndexChanging handler's guard skips
            // MapGuiToDosimeter on both changes, so stale GUI values never go into the new config.
            // Selecting afterwards also fires SelectedIndexChanged even when the setup value stays
            // the same.
            this.dosimeter1Setup.SelectedValue = null;
            // The last item is the custom setup, so its text takes the name stored in this
            // dosimeter's custom settings record.
            this.dosimeter1Setup.Items[this.dosimeter1Setup.Items.Count - 1].Text =
                    ViewConfig.DosimeterRecords[0].GetDosimeterSettingsRecord(CumulativeRecord.ESetup.CUSTOM).Name;
            // Selecting the stored setup fires SelectedIndexChanged, which loads that setup's
            // settings with MapDosimeterToGui and sets whether the properties group is editable.
            this.dosimeter1Setup.SelectedValue = ViewConfig.DosimeterRecords[0].Setup;

            this.dosimeter2Setup.SelectedValue = null;
            this.dosimeter2Setup.Items[this.dosimeter2Setup.Items.Count - 1].Text =
                    ViewConfig.DosimeterRecords[1].GetDosimeterSettingsRecord(CumulativeRecord.ESetup.CUSTOM).Name;
            this.dosimeter2Setup.SelectedValue = ViewConfig.DosimeterRecords[1].Setup;

            this.dosimeter3Setup.SelectedValue = null;
            this.dosimeter3Setup.Items[this.dosimeter3Setup.Items.Count - 1].Text =
                    ViewConfig.DosimeterRecords[2].GetDosimeterSettingsRecord(CumulativeRecord.ESetup.CUSTOM).Name;

            this.dosimeter3Setup.SelectedValue = ViewConfig.DosimeterRecords[2].Setup;
        }

        /// <summary>
        /// Pulls every view control back into ViewConfig. The dosimeter part casts each drop-down's
        /// SelectedValue, so every setting box must hold a selection when this runs.
        /// </summary>
        private void MapGuiToView()
        {
            MapGuiToArchive();
            MapGuiToSummary();
            MapGuiToOctaves();

            MapGuiToDosimeter(0);
            MapGuiToDosimeter(1);
            MapGuiToDosimeter(2);
        }

        /// <summary>
        /// Splits the config's archive list into the selected and available list boxes and hides
        /// columns of disabled dosimeters.
        /// </summary>
        private void MapArchiveToGui()
        {
            var archiveViewList = ViewConfig.ArchiveViewList;

            archiveAvailableListControl.Items.Clear();
            archiveSelectedListControl.Items.Clear();

            // The filter is attached only when none is set, so repeated calls do not add the
            // predicate twice; MapGuiToArchive detaches it again.
            if (archiveAvailableListControl.Filter == null)
                archiveAvailableListControl.Filter += new Predicate<RadListDataItem>(ArchiveAvailableListControl_Filter);

            if (archiveSelectedListControl.Filter == null)
                archiveSelectedListControl.Filter += new Predicate<RadListDataItem>(ArchiveSelectedListControl_Filter);

            foreach (var item in archiveViewList)
            {
                // Names not found among the cumulative parameters are skipped, so they do not
                // appear in the lists and are absent from the list the next MapGuiToArchive
                // builds.
                var parameterItem = ParameterBase.TryGetValue(ParameterBase.ParametersCumulative, item.ParameterName);
                if (parameterItem != null)
                {
                    var listDataItem = new GenericListDataItem()
                    {
                        Text = parameterItem.GetDisplayName(),
                        Value = item.ParameterName,
                        Width = item.Width
                    };

                    // A negative dosimeter index skips the check; otherwise the item is flagged
                    // Hidden when its dosimeter is disabled, and the list filters then leave it
                    // out.
                    var index = parameterItem.GetDosimeterIndex();
                    if (index >= 0 && !ViewConfig.DosimeterRecords[index].Enabled)
                        listDataItem.Hidden = true;

                    if (item.Selected)
                        archiveSelectedListControl.Items.Add(listDataItem);
                    else
                        archiveAvailableListControl.Items.Add(listDataItem);
                }
            }
            // Selects the first entry of each non-empty list; empty lists are left with no
            // selection.
            if (archiveAvailableListControl.Items.Count > 0)
                archiveAvailableListControl.SelectedIndex = 0;
            if (archiveSelectedListControl.Items.Count > 0)
                archiveSelectedListControl.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the config's archive list from the boxes, with the selected box's items first
        /// as Selected and then the available ones, each in on-screen order and with its stored
        /// width.
        /// </summary>
        private void MapGuiToArchive()
        {
            List<GenericViewListItem> archive = new List<GenericViewListItem>();

            // Detaching here means the next MapArchiveToGui finds Filter null and attaches the
            // predicate again.
            if (archiveSelectedListControl.Filter != null)
                archiveSelectedListControl.Filter -= new Predicate<RadListDataItem>(ArchiveSelectedListControl_Filter);

            if (archiveAvailableListControl.Filter != null)
                archiveAvailableListControl.Filter -= new Predicate<RadListDataItem>(ArchiveAvailableListControl_Filter);

            foreach (var item in archiveSelectedListControl.Items)
            {
                var listItem = item as GenericListDataItem;
                var viewListItem = new GenericViewListItem(listItem.Value as string, true, listItem.Width);
                archive.Add(viewListItem);
            }

            foreach (var item in archiveAvailableListControl.Items)
            {
                var listItem = item as GenericListDataItem;
                var viewListItem = new GenericViewListItem(listItem.Value as string, false, listItem.Width);
                archive.Add(viewListItem);
            }

            ViewConfig.ArchiveViewList = archive;
        }
        
        /// <summary>
        /// Does for the summary list what MapArchiveToGui does for the archive list: known
        /// parameters only, hidden when their dosimeter is disabled, split by the Selected flag.
        /// </summary>
        private void MapSummaryToGui()
        {
            var summaryViewList = ViewConfig.SummaryViewList;

            summaryAvailableListControl.Items.Clear();
            summarySelectedListControl.Items.Clear();

            if (summaryAvailableListControl.Filter == null)
                summaryAvailableListControl.Filter += new Predicate<RadListDataItem>(SummaryAvailableListControl_Filter);

            if (summarySelectedListControl.Filter == null)
                summarySelectedListControl.Filter += new Predicate<RadListDataItem>(SummarySelectedListControl_Filter);

            foreach (var item in summaryViewList)
            {
                var parameterItem = ParameterBase.TryGetValue(ParameterBase.ParametersCumulative, item.ParameterName);
                if (parameterItem != null)
                {
                    var listDataItem = new GenericListDataItem()
                    {
                        Text = parameterItem.GetDisplayName(),
                        Value = item.ParameterName,
                        Width = item.Width
                    };

                    var index = parameterItem.GetDosimeterIndex();
                    if (index >= 0 && !ViewConfig.DosimeterRecords[index].Enabled)
                        listDataItem.Hidden = true;

                    if (item.Selected)
                        summarySelectedListControl.Items.Add(listDataItem);
                    else
                        summaryAvailableListControl.Items.Add(listDataItem);
                }
            }
            if (summaryAvailableListControl.Items.Count > 0)
                summaryAvailableListControl.SelectedIndex = 0;
            if (summarySelectedListControl.Items.Count > 0)
                summarySelectedListControl.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the summary list from the boxes, with the selected box first and then the
        /// available one, and detaches the filters so MapSummaryToGui can attach them again.
        /// </summary>
        private void MapGuiToSummary()
        {
            List<GenericViewListItem> summary = new List<GenericViewListItem>();

            if (summarySelectedListControl.Filter != null)
                summarySelectedListControl.Filter -= new Predicate<RadListDataItem>(SummarySelectedListControl_Filter);

            if (summaryAvailableListControl.Filter != null)
                summaryAvailableListControl.Filter -= new Predicate<RadListDataItem>(SummaryAvailableListControl_Filter);

            foreach (var item in summarySelectedListControl.Items)
            {
                var listItem = item as GenericListDataItem;
                var viewListItem = new GenericViewListItem(listItem.Value as string, true, listItem.Width);
                summary.Add(viewListItem);
            }

            foreach (var item in summaryAvailableListControl.Items)
            {
                var listItem = item as GenericListDataItem;
                var viewListItem = new GenericViewListItem(listItem.Value as string, false, listItem.Width);
                summary.Add(viewListItem);
            }

            ViewConfig.SummaryViewList = summary;
        }

        /// <summary>
        /// Fills the octave boxes with no filtering. Display names come from the ParametersOctave
        /// indexer rather than TryGetValue, so every stored name is looked up directly.
        /// </summary>
        private void MapOctavesToGui()
        {
            var octaves = ViewConfig.OctaveViewList;

            octaveAvailableListControl.Items.Clear();
            octaveSelectedListControl.Items.Clear();

            foreach (var item in octaves)
            {
                var listDataItem = new GenericListDataItem()
                {
                    Text = ParameterBase.ParametersOctave[item.ParameterName].GetDisplayName(),
                    Value = item.ParameterName,
                    Width = item.Width
                };

                if (item.Selected)
                    octaveSelectedListControl.Items.Add(listDataItem);
                else
                    octaveAvailableListControl.Items.Add(listDataItem);
            }
            if (octaveAvailableListControl.Items.Count > 0)
                octaveAvailableListControl.SelectedIndex = 0;
            if (octaveSelectedListControl.Items.Count > 0)
                octaveSelectedListControl.SelectedIndex = 0;
        }

        /// <summary>
        /// Collects both octave boxes and then sorts by each name's position in the current
        /// OctaveViewList, using a stable OrderBy. For example if the stored order is [A, B, C] and
        /// C is in the selected box while A and B are available, the result is still A, B, C with C
        /// marked selected. A name missing from the stored list gets -1 and sorts first.
        /// </summary>
        private void MapGuiToOctaves()
        {
            List<GenericViewListItem> octaves = new List<GenericViewListItem>();

            foreach (var item in octaveSelectedListControl.Items)
            {
                var listItem = item as GenericListDataItem;
                var viewListItem = new GenericViewListItem(listItem.Value as string, true, listItem.Width);
                octaves.Add(viewListItem);
            }

            foreach (var item in octaveAvailableListControl.Items)
            {
                var listItem = item as GenericListDataItem;
                var viewListItem = new GenericViewListItem(listItem.Value as string, false, listItem.Width);
                octaves.Add(viewListItem);
            }

            // The octave chart takes colours and legend order by position, so the list keeps its order.
            ViewConfig.OctaveViewList = octaves.OrderBy(octave => ViewConfig.OctaveViewList.FindIndex(item => item.ParameterName == octave.ParameterName)).ToList();
        }

        /// <summary>
        /// Loads the drop-downs of one dosimeter from the settings record of the setup currently
        /// selected in its setup box, and does nothing when no setup is selected.
        /// </summary>
        private void MapDosimeterToGui(int index)
        {
            DosimeterSettingsRecord dsr;
            switch (index)
            {
                case 0:
                    if (dosimeter1Setup.SelectedValue != null)
                    {
                        dsr = ViewConfig.DosimeterRecords[0].GetDosimeterSettingsRecord((CumulativeRecord.ESetup)dosimeter1Setup.SelectedValue);
                        dosimeter1Threshold.SelectedValue = dsr.Threshold;
                        dosimeter1CriterionLevel.SelectedValue = dsr.CriterionLevel;
                        dosimeter1ExchangeRate.SelectedValue = dsr.ExchangeRate;
                        dosimeter1ExceedanceTimeLevel.SelectedValue = dsr.ExceedanceTimeLevel;
                        // Projected work time is matched by whole minutes, the same value type the
                        // items carry.
                        dosimeter1ProjectedWorkTime.SelectedValue = (int)dsr.ProjectedWorkTime.GetTotalMinutes();
                        dosimeter1IsoCriterionLevel.SelectedValue = dsr.IsoCriterionLevel;
                    }
                    break;
                case 1:
                    if (dosimeter2Setup.SelectedValue != null)
                    {
                        dsr = ViewConfig.DosimeterRecords[1].GetDosimeterSettingsRecord((CumulativeRecord.ESetup)dosimeter2Setup.SelectedValue);
                        // Only dosimeters 2 and 3 copy the Enabled flag into their check box;
                        // changing it can fire CheckStateChanged, which rebuilds lists only after
                        // Shown.
                        dosimeter2SetupEnabled.Checked = ViewConfig.DosimeterRecords[index].Enabled;
                        dosimeter2Threshold.SelectedValue = dsr.Threshold;
                        dosimeter2CriterionLevel.SelectedValue = dsr.CriterionLevel;
                        dosimeter2ExchangeRate.SelectedValue = dsr.ExchangeRate;
                        dosimeter2ExceedanceTimeLevel.SelectedValue = dsr.ExceedanceTimeLevel;
                        dosimeter2ProjectedWorkTime.SelectedValue = (int)dsr.ProjectedWorkTime.GetTotalMinutes();
                    }
                    break;
                case 2:
                    if (dosimeter3Setup.SelectedValue != null)
                    {
                        dsr = ViewConfig.DosimeterRecords[2].GetDosimeterSettingsRecord((CumulativeRecord.ESetup)dosimeter3Setup.SelectedValue);
                        dosimeter3SetupEnabled.Checked = ViewConfig.DosimeterRecords[index].Enabled;
                        dosimeter3Threshold.SelectedValue = dsr.Threshold;
                        dosimeter3CriterionLevel.SelectedValue = dsr.CriterionLevel;
                        dosimeter3ExchangeRate.SelectedValue = dsr.ExchangeRate;
                        dosimeter3ExceedanceTimeLevel.SelectedValue = dsr.ExceedanceTimeLevel;
                        dosimeter3ProjectedWorkTime.SelectedValue = (int)dsr.ProjectedWorkTime.GetTotalMinutes();
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes one dosimeter's controls into the settings record of the setup selected in its
        /// box. Called from SelectedIndexChanging, the box still holds the outgoing setup, so the
        /// values land in the record being left.
        /// </summary>
        private void MapGuiToDosimeter(int index)
        {
            DosimeterSettingsRecord dsr;
            switch (index)
            {
                case 0:
                    dsr = ViewConfig.DosimeterRecords[0].GetDosimeterSettingsRecord((CumulativeRecord.ESetup)dosimeter1Setup.SelectedValue);
                    // Dosimeter 1 is always stored as enabled.
                    ViewConfig.DosimeterRecords[0].Enabled = true;
                    ViewConfig.DosimeterRecords[0].Setup = (CumulativeRecord.ESetup)dosimeter1Setup.SelectedValue;
                    dsr.Setup = (CumulativeRecord.ESetup)dosimeter1Setup.SelectedValue;
                    // The setup's name is taken from the selected item's text, which for the
                    // custom setup is whatever the user typed into the editable box.
                    dsr.Name = dosimeter1Setup.SelectedItem.Text;
                    dsr.Threshold = (int)dosimeter1Threshold.SelectedValue;
                    dsr.CriterionLevel = (int)dosimeter1CriterionLevel.SelectedValue;
                    dsr.ExchangeRate = (CumulativeRecord.EExchangeRate)dosimeter1ExchangeRate.SelectedValue;
                    dsr.ExceedanceTimeLevel = (int)dosimeter1ExceedanceTimeLevel.SelectedValue;

                    // Converts the selected minute count back to a span at 600000000 ticks per
                    // minute, the reverse of FillInViewConfigDropDownLists.
                    dsr.ProjectedWorkTime = new OneDayTimeSpan((int)dosimeter1ProjectedWorkTime.SelectedValue * 600000000L);
                    dsr.IsoCriterionLevel = (int)dosimeter1IsoCriterionLevel.SelectedValue;
                    break;
                case 1:
                    // Dosimeters 2 and 3 store their enabled check box and have no ISO criterion
                    // level, so IsoCriterionLevel is left as it was in their records.
                    dsr = ViewConfig.DosimeterRecords[1].GetDosimeterSettingsRecord((CumulativeRecord.ESetup)dosimeter2Setup.SelectedValue);
                    ViewConfig.DosimeterRecords[1].Enabled = dosimeter2SetupEnabled.Checked;
                    ViewConfig.DosimeterRecords[1].Setup = (CumulativeRecord.ESetup)dosimeter2Setup.SelectedValue;
                    dsr.Setup = (CumulativeRecord.ESetup)dosimeter2Setup.SelectedValue;
                    dsr.Name = dosimeter2Setup.SelectedItem.Text;
                    dsr.Threshold = (int)dosimeter2Threshold.SelectedValue;
                    dsr.CriterionLevel = (int)dosimeter2CriterionLevel.SelectedValue;
                    dsr.ExchangeRate = (CumulativeRecord.EExchangeRate)dosimeter2ExchangeRate.SelectedValue;
                    dsr.ExceedanceTimeLevel = (int)dosimeter2ExceedanceTimeLevel.SelectedValue;

                    dsr.ProjectedWorkTime = new OneDayTimeSpan((int)dosimeter2ProjectedWorkTime.SelectedValue * 600000000L);
                    break;
                case 2:
                    dsr = ViewConfig.DosimeterRecords[2].GetDosimeterSettingsRecord((CumulativeRecord.ESetup)dosimeter3Setup.SelectedValue);
                    ViewConfig.DosimeterRecords[2].Enabled = dosimeter3SetupEnabled.Checked;
                    ViewConfig.DosimeterRecords[2].Setup = (CumulativeRecord.ESetup)dosimeter3Setup.SelectedValue;
                    dsr.Setup = (CumulativeRecord.ESetup)dosimeter3Setup.SelectedValue;
                    dsr.Name = dosimeter3Setup.SelectedItem.Text;
                    dsr.Threshold = (int)dosimeter3Threshold.SelectedValue;
                    dsr.CriterionLevel = (int)dosimeter3CriterionLevel.SelectedValue;
                    dsr.ExchangeRate = (CumulativeRecord.EExchangeRate)dosimeter3ExchangeRate.SelectedValue;
                    dsr.ExceedanceTimeLevel = (int)dosimeter3ExceedanceTimeLevel.SelectedValue;

                    dsr.ProjectedWorkTime = new OneDayTimeSpan((int)dosimeter3ProjectedWorkTime.SelectedValue * 600000000L);
                    break;
            }
        }

        #endregion

        #region View tab

        #region Mouse handlers to restore proper selecting behaviour

        /// <summary>
        /// A plain left click on an item that is not yet selected clears the selection and selects
        /// only that item. A click on an item that is already selected keeps the whole selection so
        /// it can be dragged together.
        /// </summary>
        private void ArchiveAvailableListControl_MouseDown(object sender, MouseEventArgs e)
        {
            var hitItem = this.archiveAvailableListControl.ElementTree.GetElementAtPoint(e.Location) as RadListVisualItem;
            if (hitItem != null)
            {
                if (hitItem != null && e.Button == MouseButtons.Left && ModifierKeys == 0 && !hitItem.Data.Selected)
                {
                    archiveAvailableListControl.ListElement.ClearSelected();
                    hitItem.Data.Selected = true;
                }
            }

            // A press on the scroll bar starts a scroll gesture: the tag marks it and the active
            // item and selection are saved for PreviewDragStart.
            var scrollBar = archiveAvailableListControl.ElementTree.GetElementAtPoint(e.Location).FindAncestor<RadScrollBarElement>();
            if(scrollBar != null)
            {
                this.archiveAvailableListControl.Tag = SCROLLING_TAG;
                this._scrollingActiveItem = this.archiveAvailableListControl.ActiveItem;
                this._scrollingSelectedItems = new List<RadListDataItem>(this.archiveAvailableListControl.SelectedItems);
            }
        }

        /// <summary>
        /// Any mouse-up ends the scroll gesture and drops the saved state.
        /// </summary>
        private void ArchiveAvailableListControl_MouseUp(object sender, MouseEventArgs e)
        {
            this.archiveAvailableListControl.Tag = null;
            this._scrollingActiveItem = null;
            this._scrollingSelectedItems = null;
        }

        /// <summary>
        /// During a scroll gesture no drag may start. If the item under the drag was neither active
        /// nor selected before the gesture, its selection is undone and the saved active item is
        /// restored.
        /// </summary>
        private void ArchiveAvailableListControl_DragDropService_PreviewDragStart(object sender, PreviewDragStartEventArgs e)
        {
            var hitItem = e.DragInstance as RadListVisualItem;
            if (hitItem != null
               && this.archiveAvailableListControl.Tag != null
               && this.archiveAvailableListControl.Tag.ToString() == SCROLLING_TAG)
            {
                if(this._scrollingActiveItem != null
                   && this._scrollingActiveItem != hitItem.Data
                   && !this._scrollingSelectedItems.Contains(hitItem.Data))
                {
                    hitItem.Data.Selected = false;
                    this.archiveAvailableListControl.ActiveItem = this._scrollingActiveItem;
                }

                e.CanStart = false;
            }
        }

        /// <summary>
        /// Every drop target over this list is accepted.
        /// </summary>
        private void ArchiveAvailableListControl_DragDropService_PreviewDragOver(object sender, RadDragOverEventArgs e)
        {
            e.CanDrop = true;
        }

        /// <summary>
        /// A plain left click always reduces the selection to the clicked item, even when it was
        /// already selected, unlike the archive available list.
        /// </summary>
        private void ArchiveSelectedListControl_MouseDown(object sender, MouseEventArgs e)
        {
            var hitItem = this.archiveSelectedListControl.ElementTree.GetElementAtPoint(e.Location) as RadListVisualItem;
            if (hitItem != null)
            {
                if (hitItem != null && e.Button == MouseButtons.Left && ModifierKeys == 0)
                {
                    archiveSelectedListControl.ListElement.ClearSelected();
                    hitItem.Data.Selected = true;
                }
            }
        }

        /// <summary>
        /// Same single-click rule as the archive selected list, for the summary available list.
        /// </summary>
        private void SummaryAvailableListControl_MouseDown(object sender, MouseEventArgs e)
        {
            var hitItem = this.summaryAvailableListControl.ElementTree.GetElementAtPoint(e.Location) as RadListVisualItem;
            if (hitItem != null)
            {
                if (hitItem != null && e.Button == MouseButtons.Left && ModifierKeys == 0)
                {
                    summaryAvailableListControl.ListElement.ClearSelected();
                    hitItem.Data.Selected = true;
                }
            }
        }

        private void SummarySelectedListControl_MouseDown(object sender, MouseEventArgs e)
        {
            var hitItem = this.summarySelectedListControl.ElementTree.GetElementAtPoint(e.Location) as RadListVisualItem;
            if (hitItem != null)
            {
                if (hitItem != null && e.Button == MouseButtons.Left && ModifierKeys == 0)
                {
                    summarySelectedListControl.ListElement.ClearSelected();
                    hitItem.Data.Selected = true;
                }
            }
        }

        #endregion

        #endregion

        #region Archive tab

        /// <summary>
        /// Opens a folder browser for the selected row of the folder list, starting at that row's
        /// folder or at the default data folder for a placeholder row.
        /// </summary>
        private void ArchiveFoldersBrowse_Click(object sender, EventArgs e)
        {
            string path = Lanrotia.NoiseSafe.Application_Helper.ApplicationHelper.DefaultDataFolder;
            using (var browseDialog = new FolderBrowserDialog())
            {
                var selectedItem = archiveFolderView.SelectedItem;
                if (selectedItem != null && !selectedItem.Value.Equals(SRGeneral.ClickForFolderBrowse))
                {
                    path = (string)selectedItem.Value;
                }
                browseDialog.SelectedPath = path;
                browseDialog.ShowNewFolderButton = true;
                if (browseDialog.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (ListViewDataItem item in archiveFolderView.Items)
                    {
                        var itemPath = item.Value as string;
                        // Paths are compared case-insensitively; on a match the selected row is
                        // removed and a warning shown instead of storing the folder twice.
                        if (itemPath != null && string.Compare(itemPath, browseDialog.SelectedPath, true) == 0)
                        {
                            archiveFolderView.Items.Remove(archiveFolderView.SelectedItem);
                            RadMessageBox.Show(this, SRGeneral.FolderExistsInArchiveList,
                               SRGeneral.ApplicationGuiName, MessageBoxButtons.OK,
                               ImageResourceHelper.GetDialogIconExclamation());
                            return;
                        }
                    }

                    // The chosen folder replaces the value of the row that was selected when the
                    // dialog opened.
                    selectedItem.Value = browseDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Browses for the single archive folder, starting at the current text unless it is empty
        /// or the placeholder, in which case it starts at the default data folder.
        /// </summary>
        private void ArchiveFolderBrowse_Click(object sender, EventArgs e)
        {
            string path = Lanrotia.NoiseSafe.Application_Helper.ApplicationHelper.DefaultDataFolder;
            using (var browseDialog = new FolderBrowserDialog())
            {
                if (archiveFolderPath.Text != null && archiveFolderPath.Text.Length > 0
                    && !archiveFolderPath.Text.Equals(SRGeneral.ClickForFolderBrowse))
                {
                    path = archiveFolderPath.Text;
                }
                browseDialog.Description = SRGeneral.BrowseForArchiveFolder;
                browseDialog.SelectedPath = path;
                browseDialog.ShowNewFolderButton = true;
                if (browseDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.archiveFolderPath.Text = browseDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Removes the selected row and puts the placeholder back if the list becomes empty,
        /// keeping the rule that the view is never empty.
        /// </summary>
        private void ArchiveFolderDelete_Click(object sender, EventArgs e)
        {
            var selItem = archiveFolderView.SelectedItem;
            if (selItem != null)
            {
                archiveFolderView.Items.Remove(selItem);
                if (archiveFolderView.Items.Count == 0)
                    archiveFolderView.Items.Add(new ListViewDataItem(SRGeneral.ClickForFolderBrowse));
            }
        }

        /// <summary>
        /// Adds a placeholder row and then runs the browse handler through PerformClick.
        /// </summary>
        private void ArchiveFolderAdd_Click(object sender, EventArgs e)
        {
            archiveFolderView.Items.Add(new ListViewDataItem(SRGeneral.ClickForFolderBrowse));
            this.archiveFoldersBrowse.PerformClick();
        }

        #endregion

        #region Status tab

        /// <summary>
        /// The setter updates the field and the check box; nothing copies the check box back into
        /// the field.
        /// </summary>
        public bool DeleteAfterDownload
        {
            get { return _deleteAfterDownload; }
            set
            {
                _deleteAfterDownload = value;
                deleteAfterDownload.Checked = _deleteAfterDownload;
            }
        }

        private bool _deleteAfterDownload;

        public bool DontAskMeAgain
        {
            get { return _dontAskMeAgain; }
            set
            {
                _dontAskMeAgain = value;
                // The check box shows the opposite of the stored flag: DontAskMeAgain true leaves
                // it unchecked.
                dontAskMeAgain.Checked = !_dontAskMeAgain;
            }
        }

        private bool _dontAskMeAgain;

        /// <summary>
        /// Keeps the field in step with the inverted check box, so checking the box sets
        /// DontAskMeAgain to false.
        /// </summary>
        private void DontAskMeAgain_CheckStateChanged(object sender, EventArgs e)
        {
            _dontAskMeAgain = !dontAskMeAgain.Checked;
        }

        #endregion

        #region Dosimeters tab

        /// <summary>
        /// Before the selection moves, the current values are saved into the outgoing setup's
        /// record so each setup keeps its own edits. The guard skips this when the new or old
        /// position is -1, which happens around MapViewToGui's clearing step.
        /// </summary>
        private void Dosimeter1Setup_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            if (e.Position >= 0 && dosimeter1Setup.SelectedIndex >= 0)
            {
                MapGuiToDosimeter(0);
                // The box becomes editable only when the target is the last item, the custom
                // setup, so its name can be typed.
                dosimeter1Setup.DropDownStyle = e.Position == dosimeter1Setup.Items.Count - 1
                    ? RadDropDownStyle.DropDown : RadDropDownStyle.DropDownList;
            }
        }

        /// <summary>
        /// Sets the style again here because programmatic changes skip the guarded code in
        /// SelectedIndexChanging; then loads the new setup's values and sets whether the properties
        /// group is editable.
        /// </summary>
        private void Dosimeter1Setup_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            dosimeter1Setup.DropDownStyle = e.Position == dosimeter1Setup.Items.Count - 1 ? RadDropDownStyle.DropDown : RadDropDownStyle.DropDownList;

            // A cleared selection (-1) has no setup to load.
            if (e.Position < 0)
                return;

            MapDosimeterToGui(0);
            Dosimeter1SetEditState();
        }

        /// <summary>
        /// While the custom setup is editable, typed text becomes that item's text and so, through
        /// MapGuiToDosimeter, the stored setup name.
        /// </summary>
        private void Dosimeter1Setup_TextChanged(object sender, EventArgs e)
        {
            if (dosimeter1Setup.DropDownStyle == RadDropDownStyle.DropDown)
                dosimeter1Setup.Items[dosimeter1Setup.Items.Count - 1].Text = dosimeter1Setup.Text;
        }

        /// <summary>
        /// Only the custom setup's properties can be edited; the fixed setups show their values
        /// read-only.
        /// </summary>
        private void Dosimeter1SetEditState()
        {
            var isEditable = false;

            if (dosimeter1Setup.SelectedValue != null)
                isEditable = (CumulativeRecord.ESetup)dosimeter1Setup.SelectedValue == CumulativeRecord.ESetup.CUSTOM;

            dosimeter1PropertiesGroupBox.Enabled = isEditable;
        }

        /// <summary>
        /// Copies dosimeter 1's work time to the other two by index, which works because all three
        /// lists were built from the same 145 entries.
        /// </summary>
        private void Dosimeter1ProjectedWorkTime_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            var selectedIndex = dosimeter1ProjectedWorkTime.SelectedIndex;
            dosimeter2ProjectedWorkTime.SelectedIndex = selectedIndex;
            dosimeter3ProjectedWorkTime.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Enables the setup box to match the check box and recomputes whether the properties group
        /// is editable.
        /// </summary>
        private void Dosimeter2SetupEnabled_CheckStateChanged(object sender, EventArgs e)
        {
            dosimeter2Setup.Enabled = dosimeter2SetupEnabled.Checked;
            Dosimeter2SetEditState();
            if (updateListsOnDosimeterEnableChange)
            {
                // Once the dialog is shown, the new flag goes into the config first. The archive
                // and summary lists are then pulled back and rebuilt, so MapArchiveToGui and
                // MapSummaryToGui mark this dosimeter's columns hidden or visible again.
                ViewConfig.DosimeterRecords[1].Enabled = dosimeter2Setup.Enabled;
                MapGuiToArchive();
                MapArchiveToGui();
                MapGuiToSummary();
                MapSummaryToGui();
            }
        }

        /// <summary>
        /// Same save-before-switch step as dosimeter 1, for dosimeter 2.
        /// </summary>
        private void Dosimeter2Setup_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            if (e.Position >= 0 && dosimeter2Setup.SelectedIndex >= 0)
            {
                MapGuiToDosimeter(1);
                dosimeter2Setup.DropDownStyle = e.Position == dosimeter2Setup.Items.Count - 1
                    ? RadDropDownStyle.DropDown : RadDropDownStyle.DropDownList;
            }
        }

        private void Dosimeter2Setup_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            dosimeter2Setup.DropDownStyle = e.Position == dosimeter2Setup.Items.Count - 1 ? RadDropDownStyle.DropDown : RadDropDownStyle.DropDownList;

            if (e.Position < 0)
                return;

            MapDosimeterToGui(1);
            Dosimeter2SetEditState();
        }

        private void Dosimeter2Setup_TextChanged(object sender, EventArgs e)
        {
            if (dosimeter2Setup.DropDownStyle == RadDropDownStyle.DropDown)
                dosimeter2Setup.Items[dosimeter2Setup.Items.Count - 1].Text = dosimeter2Setup.Text;
        }

        /// <summary>
        /// Editable only for the custom setup and only while dosimeter 2 is enabled.
        /// </summary>
        private void Dosimeter2SetEditState()
        {
            bool isEditable = false;

            if (dosimeter2Setup.SelectedValue != null)
                isEditable = (CumulativeRecord.ESetup)dosimeter2Setup.SelectedValue == CumulativeRecord.ESetup.CUSTOM && dosimeter2SetupEnabled.Checked;

            dosimeter2PropertiesGroupBox.Enabled = isEditable;
        }

        /// <summary>
        /// Same as dosimeter 2's handler, for the third dosimeter record.
        /// </summary>
        private void Dosimeter3SetupEnabled_CheckStateChanged(object sender, EventArgs e)
        {
            dosimeter3Setup.Enabled = dosimeter3SetupEnabled.Checked;
            Dosimeter3SetEditState();
            if (updateListsOnDosimeterEnableChange)
            {
                ViewConfig.DosimeterRecords[2].Enabled = dosimeter3Setup.Enabled;
                MapGuiToArchive();
                MapArchiveToGui();
                MapGuiToSummary();
                MapSummaryToGui();
            }
        }

        private void Dosimeter3Setup_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            if (e.Position >= 0 && dosimeter3Setup.SelectedIndex >= 0)
            {
                MapGuiToDosimeter(2);
                dosimeter3Setup.DropDownStyle = e.Position == dosimeter3Setup.Items.Count - 1
                    ? RadDropDownStyle.DropDown : RadDropDownStyle.DropDownList;
            }
        }

        private void Dosimeter3Setup_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            dosimeter3Setup.DropDownStyle = e.Position == dosimeter3Setup.Items.Count - 1 ? RadDropDownStyle.DropDown : RadDropDownStyle.DropDownList;

            if (e.Position < 0)
                return;

            MapDosimeterToGui(2);
            Dosimeter3SetEditState();
        }

        private void Dosimeter3Setup_TextChanged(object sender, EventArgs e)
        {
            if (dosimeter3Setup.DropDownStyle == RadDropDownStyle.DropDown)
                dosimeter3Setup.Items[dosimeter3Setup.Items.Count - 1].Text = dosimeter3Setup.Text;
        }

        /// <summary>
        /// Editable only for the custom setup and only while dosimeter 3 is enabled.
        /// </summary>
        private void Dosimeter3SetEditState()
        {
            bool isEditable = false;

            if (dosimeter3Setup.SelectedValue != null)
                isEditable = (CumulativeRecord.ESetup)dosimeter3Setup.SelectedValue == CumulativeRecord.ESetup.CUSTOM && dosimeter3SetupEnabled.Checked;

            dosimeter3PropertiesGroupBox.Enabled = isEditable;
        }

        #endregion

        #region Report Tab

        private ReportWorker.EDocumentType _reportType;

        /// <summary>
        /// The setter only checks a radio button; _reportType itself is updated by the
        /// CheckStateChanged handlers that this triggers. Any value other than PDF selects Word.
        /// </summary>
        public ReportWorker.EDocumentType ReportType
        {
            get { return _reportType; }
            set
            {
                switch (value)
                {
                    case ReportWorker.EDocumentType.WordDocx:
                        this.reportDocxFormat.CheckState = CheckState.Checked;
                        break;

                    case ReportWorker.EDocumentType.PDF:
                        this.reportPdfFormat.CheckState = CheckState.Checked;
                        break;

                    default:
                        this.reportDocxFormat.CheckState = CheckState.Checked;
                        break;
                }
            }
        }

        private void ReportPdfFormat_CheckStateChanged(object sender, EventArgs e)
        {
            _reportType = ReportWorker.EDocumentType.PDF;
        }

        private void ReportDocxFormat_CheckStateChanged(object sender, EventArgs e)
        {
            _reportType = ReportWorker.EDocumentType.WordDocx;
        }

        /// <summary>
        /// Lets the user pick a template folder, starting from the stored template path.
        /// </summary>
        private void ReportTemplateBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = "Select template folder";
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
                folderBrowserDialog.SelectedPath = ReportTemplate;
                var result = folderBrowserDialog.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return;
                }
                // When the stored value names a file, the file name is kept and moved into the new
                // folder. For example "C:\\T\\a.docx" with "D:\\X" chosen becomes "D:\\X\\a.docx";
                // otherwise the folder itself is stored.
                if (System.IO.Path.GetExtension(_reportTemplate).Length > 0)
                {
                    ReportTemplate = System.IO.Path.Combine(folderBrowserDialog.SelectedPath, System.IO.Path.GetFileName(_reportTemplate));
                }
                else
                {
                    ReportTemplate = folderBrowserDialog.SelectedPath;
                }
            }
        }

        #endregion

        #region Result Tab

        private Config.EResultSelection _resultSelection = Config.EResultSelection.OneMinute;

        /// <summary>
        /// Like ReportType, the setter only checks a radio button and leaves the field to the
        /// CheckStateChanged handlers; unknown values fall back to one minute.
        /// </summary>
        public Config.EResultSelection ResultSelection
        {
            get { return _resultSelection; }
            set
            {
                switch (value)
                {
                    case Config.EResultSelection.OneSecond:
                        this.defaultResultOneSecond.CheckState = CheckState.Checked;
                        break;
                    case Config.EResultSelection.OneMinute:
                        this.defaultResultOneMinute.CheckState = CheckState.Checked;
                        break;
                    default:
                        this.defaultResultOneMinute.CheckState = CheckState.Checked;
                        break;
                }
            }
        }

        private bool _reportOpenAfterGeneration = true;

        public bool ReportOpenAfterGeneration
        {
            get { return _reportOpenAfterGeneration; }
            set
            {
                this._reportOpenAfterGeneration = value;
                this.reportOpenAfterGeneration.Checked = value;
            }
        }

        /// <summary>
        /// Keeps the field in step with the check box, since the setter only runs for initial
        /// values.
        /// </summary>
        private void ReportOpenAfterGeneration_CheckStateChanged(object sender, EventArgs e)
        {
            this._reportOpenAfterGeneration = this.reportOpenAfterGeneration.Checked;
        }

        private void DefaultResultOneMinute_CheckStateChanged(object sender, EventArgs e)
        {
            this._resultSelection = Config.EResultSelection.OneMinute;
        }

        private void DefaultResultOneSecond_CheckStateChanged(object sender, EventArgs e)
        {
            this._resultSelection = Config.EResultSelection.OneSecond;
        }

        #endregion

        #region Ok/Cancel Close

        private void ApplicationOptionsDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Detaches the handlers attached in the constructor and the archive list filters, then
        /// applies the dialog's values only when it closed with OK.
        /// </summary>
        private void ApplicationOptionsDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.dosimeter1Setup.SelectedIndexChanging -= Dosimeter1Setup_SelectedIndexChanging;
            this.dosimeter1Setup.SelectedIndexChanged -= Dosimeter1Setup_SelectedIndexChanged;
            this.dosimeter1Setup.TextChanged -= Dosimeter1Setup_TextChanged;

            this.dosimeter2SetupEnabled.CheckStateChanged -= Dosimeter2SetupEnabled_CheckStateChanged;
            this.dosimeter2Setup.SelectedIndexChanging -= Dosimeter2Setup_SelectedIndexChanging;
            this.dosimeter2Setup.SelectedIndexChanged -= Dosimeter2Setup_SelectedIndexChanged;
            this.dosimeter2Setup.TextChanged -= Dosimeter2Setup_TextChanged;

            this.dosimeter3SetupEnabled.CheckStateChanged -= Dosimeter3SetupEnabled_CheckStateChanged;
            this.dosimeter3Setup.SelectedIndexChanging -= Dosimeter3Setup_SelectedIndexChanging;
            this.dosimeter3Setup.SelectedIndexChanged -= Dosimeter3Setup_SelectedIndexChanged;
            this.dosimeter3Setup.TextChanged -= Dosimeter3Setup_TextChanged;

            this.dosimeter1ProjectedWorkTime.SelectedIndexChanged -= Dosimeter1ProjectedWorkTime_SelectedIndexChanged;

            this.reportDocxFormat.CheckStateChanged -= ReportDocxFormat_CheckStateChanged;
            this.reportPdfFormat.CheckStateChanged -= ReportPdfFormat_CheckStateChanged;

            this.reportTemplateBrowse.Click -= ReportTemplateBrowse_Click;

            this.reportOpenAfterGeneration.CheckStateChanged -= ReportOpenAfterGeneration_CheckStateChanged;

            this.defaultResultOneMinute.CheckStateChanged -= DefaultResultOneMinute_CheckStateChanged;
            this.defaultResultOneSecond.CheckStateChanged -= DefaultResultOneSecond_CheckStateChanged;

            this.newViewConfigButton.Click -= NewViewConfigButton_Click;
            this.openViewConfigButton.Click -= OpenViewConfigButton_Click;
            this.saveViewConfigButton.Click -= SaveViewConfigButton_Click;
            this.saveAsViewConfigButton.Click -= SaveAsViewConfigButton_Click;

            pages.SelectedPageChanged -= Pages_SelectedPageChanged;

            if (archiveSelectedListControl.Filter != null)
                archiveSelectedListControl.Filter -= new Predicate<RadListDataItem>(ArchiveSelectedListControl_Filter);

            if (archiveAvailableListControl.Filter != null)
                archiveAvailableListControl.Filter -= new Predicate<RadListDataItem>(ArchiveAvailableListControl_Filter);


            if (this.DialogResult == DialogResult.OK)//if we haven't pressed ok, there is no need to do anything
            {
                // Goes through the ArchiveFolder getter, so the placeholder is stored as null.
                MainForm.Instance.Config.ArchiveFolder = ArchiveFolder;

                // Pulls the GUI back first, so the config handed to the main form holds the latest
                // edits.
                MapGuiToView();

                // Only marks the config modified; it is not written to disk here.
                if (_viewConfigModified)
                    ViewConfig.SetIsModified();


                MainForm.Instance.Config.LastViewConfigPath = ViewConfig.GetPath();
                MainForm.Instance.ViewConfig = ViewConfig;
                // The main form receives the dialog's config and its path is kept as the last used
                // one before the update is propagated.
                MainForm.Instance.PropogateViewConfigUpdate();

                // The remaining values come from the properties, whose fields the handlers kept
                // current: the report type and template path, the open-after-generation and result
                // flags, and the two status flags.
                var gc = MainForm.Instance.Config;
                gc.ReportFormat = ReportType;
                gc.LastReportTemplatePath = ReportTemplate;
                gc.ReportOpenAfterGeneration = ReportOpenAfterGeneration;
                gc.ResultSelection = ResultSelection;
                gc.DeleteAfterDownload = DeleteAfterDownload;
                gc.DontAskMeAgain = DontAskMeAgain;
            }
        }

        /// <summary>
        /// Selects the starting page for the requested action; SelectRecalculationPage opens the
        /// view page on its dosimeters tab.
        /// </summary>
        private void ApplicationOptionsDlg_Load(object sender, EventArgs e)
        {
            switch(this.openAction)
            {
                case EOpenAction.SelectArchiveFolder:
                    this.pages.SelectedPage = this.generalPage;
                    break;
                case EOpenAction.SelectReportPage:
                    this.pages.SelectedPage = this.reportingPage;
                    break;
                case EOpenAction.SelectRecalculationPage:
                    this.pages.SelectedPage = this.viewPage;
                    this.viewPages.SelectedPage = this.dosimetersPage;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Runs once the dialog is visible. It turns on list rebuilding for the dosimeter enable
        /// boxes and, for SelectArchiveFolder, opens the folder browser straight away.
        /// </summary>
        private void ApplicationOptionsDlg_Shown(object sender, EventArgs e)
        {
            this.updateListsOnDosimeterEnableChange = true;
            switch (this.openAction)
            {
                case EOpenAction.SelectArchiveFolder:
                    this.archiveFolderBrowse.PerformClick();
                    break;
                case EOpenAction.SelectReportPage:
                case EOpenAction.SelectRecalculationPage:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Actions that can be passed to OpenAtPage; None leaves the general page selected.
        /// </summary>
        public enum EOpenAction
        {
            None,
            SelectArchiveFolder,
            SelectRecalculationPage,
            SelectReportPage
        }

        /// <summary>
        /// List filter predicate: keeps items whose Hidden flag is false, which MapSummaryToGui
        /// sets for columns of disabled dosimeters.
        /// </summary>
        private bool SummaryAvailableListControl_Filter(RadListDataItem item)
        {
            return !(item as GenericListDataItem).Hidden;
        }

        private bool SummarySelectedListControl_Filter(RadListDataItem item)
        {
            return !(item as GenericListDataItem).Hidden;
        }

        /// <summary>
        /// Same predicate for the archive lists; each item must be a GenericListDataItem, as the
        /// mapping methods create.
        /// </summary>
        private bool ArchiveAvailableListControl_Filter(RadListDataItem item)
        {
            return !(item as GenericListDataItem).Hidden;
        }

        private bool ArchiveSelectedListControl_Filter(RadListDataItem item)
        {
            return !(item as GenericListDataItem).Hidden;
        }

        #endregion

        #endregion
    }
}
