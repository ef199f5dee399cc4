using Lanrotia.NoiseSafe.String_Resources;

namespace Lanrotia.NoiseSafe.Application_Options
{
    partial class ApplicationOptionsDlg
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the three pages (general, view with its archive, summary, octave and dosimeter
        /// sub-pages, reporting) and wires the handlers that the constructor does not.
        /// </summary>
        private void InitializeComponent()
        {
            this.pages = new Telerik.WinControls.UI.RadPageView();
            this.okButton = new Telerik.WinControls.UI.RadButton();
            this.cancelButton = new Telerik.WinControls.UI.RadButton();
            this.generalPage = new Telerik.WinControls.UI.RadPageViewPage(SRDialogs.GeneralPage);
            this.generalScrollablePanel = new Telerik.WinControls.UI.RadScrollablePanel();
            this.radGroupBox17 = new Telerik.WinControls.UI.RadGroupBox();
            this.archiveFolderPath = new Telerik.WinControls.UI.RadTextBox();
            this.archiveFolderBrowse = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox11 = new Telerik.WinControls.UI.RadGroupBox();
            this.defaultResultOneSecond = new Telerik.WinControls.UI.RadRadioButton();
            this.defaultResultOneMinute = new Telerik.WinControls.UI.RadRadioButton();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.dontAskMeAgain = new Telerik.WinControls.UI.RadCheckBox();
            this.deleteAfterDownloadGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.deleteAfterDownload = new Telerik.WinControls.UI.RadCheckBox();
            this.archiveFoldersGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.archiveFolderView = new Telerik.WinControls.UI.RadListView();
            this.archiveFoldersBrowse = new Telerik.WinControls.UI.RadButton();
            this.archiveFolderAdd = new Telerik.WinControls.UI.RadButton();
            this.archiveFolderDelete = new Telerik.WinControls.UI.RadButton();
            this.viewPage = new Telerik.WinControls.UI.RadPageViewPage(SRGeneral.View);
            this.radGroupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.newViewConfigButton = new Telerik.WinControls.UI.RadButton();
            this.openViewConfigButton = new Telerik.WinControls.UI.RadButton();
            this.saveViewConfigButton = new Telerik.WinControls.UI.RadButton();
            this.saveAsViewConfigButton = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox14 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.viewPages = new Telerik.WinControls.UI.RadPageView();
            this.archiveViewPage = new Telerik.WinControls.UI.RadPageViewPage(SRDialogs.ArchivePage);
            this.archiveScrollablePanel = new Telerik.WinControls.UI.RadScrollablePanel();
            this.radGroupBox15 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox7 = new Telerik.WinControls.UI.RadGroupBox();
            this.archiveAvailableListControl = new Lanrotia.NoiseSafe.Application_Options.EnhancedRadListControl();
            this.radGroupBox8 = new Telerik.WinControls.UI.RadGroupBox();
            this.archiveSelectedListControl = new Lanrotia.NoiseSafe.Application_Options.EnhancedRadListControl();
            this.summaryViewPage = new Telerik.WinControls.UI.RadPageViewPage(SRSummary.SummaryPage);
            this.summaryScrollablePanel = new Telerik.WinControls.UI.RadScrollablePanel();
            this.radGroupBox16 = new Telerik.WinControls.UI.RadGroupBox();
            this.availableGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.summaryAvailableListControl = new Lanrotia.NoiseSafe.Application_Options.EnhancedRadListControl();
            this.selectedGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.summarySelectedListControl = new Lanrotia.NoiseSafe.Application_Options.EnhancedRadListControl();
            this.octaveViewPage = new Telerik.WinControls.UI.RadPageViewPage(SROctave.OctaveCharts);
            this.octaveViewPageScrollablePanel = new Telerik.WinControls.UI.RadScrollablePanel();
            this.radGroupBox9 = new Telerik.WinControls.UI.RadGroupBox();
            this.octaveAvailableListControl = new Telerik.WinControls.UI.RadListControl();
            this.radGroupBox10 = new Telerik.WinControls.UI.RadGroupBox();
            this.octaveSelectedListControl = new Telerik.WinControls.UI.RadListControl();
            this.dosimetersPage = new Telerik.WinControls.UI.RadPageViewPage(SRDialogs.DosimetersPage);
            this.radScrollablePanel1 = new Telerik.WinControls.UI.RadScrollablePanel();
            this.dosimeterPages = new Telerik.WinControls.UI.RadPageView();
            this.dosimeter1Page = new Telerik.WinControls.UI.RadPageViewPage(SRProfile.DosimeterXFormat(1));
            this.dosimater1ScrollablePanel = new Telerik.WinControls.UI.RadScrollablePanel();
            this.dosimeter1SetupGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.dosimeter1Setup = new Telerik.WinControls.UI.RadDropDownList();
            this.dosimeter1PropertiesGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter1Threshold = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel21 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter1CriterionLevel = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel22 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter1ExchangeRate = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel23 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter1ExceedanceTimeLevel = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter1ProjectedWorkTime = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel25 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter1IsoCriterionLevel = new Telerik.WinControls.UI.RadDropDownList();
            this.dosimeter2Page = new Telerik.WinControls.UI.RadPageViewPage(SRProfile.DosimeterXFormat(2));
            this.dosimeter2ScrollablePanel = new Telerik.WinControls.UI.RadScrollablePanel();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.dosimeter2SetupEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.dosimeter2Setup = new Telerik.WinControls.UI.RadDropDownList();
            this.dosimeter2PropertiesGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel31 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter2Threshold = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel32 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter2CriterionLevel = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel33 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter2ExchangeRate = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel34 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter2ExceedanceTimeLevel = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel35 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter2ProjectedWorkTime = new Telerik.WinControls.UI.RadDropDownList();
            this.Dosimeter3Page = new Telerik.WinControls.UI.RadPageViewPage(SRProfile.DosimeterXFormat(3));
            this.dosimeter3ScrollablePanel = new Telerik.WinControls.UI.RadScrollablePanel();
            this.radGroupBox6 = new Telerik.WinControls.UI.RadGroupBox();
            this.dosimeter3SetupEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.dosimeter3Setup = new Telerik.WinControls.UI.RadDropDownList();
            this.dosimeter3PropertiesGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel37 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter3Threshold = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel38 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter3CriterionLevel = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel39 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter3ExchangeRate = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel40 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter3ExceedanceTimeLevel = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel41 = new Telerik.WinControls.UI.RadLabel();
            this.dosimeter3ProjectedWorkTime = new Telerik.WinControls.UI.RadDropDownList();
            this.reportingPage = new Telerik.WinControls.UI.RadPageViewPage(SRDialogs.ReportingPage);
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.reportDocxFormat = new Telerik.WinControls.UI.RadRadioButton();
            this.reportPdfFormat = new Telerik.WinControls.UI.RadRadioButton();
            this.radGroupBox12 = new Telerik.WinControls.UI.RadGroupBox();
            this.reportTemplate = new Telerik.WinControls.UI.RadTextBox();
            this.reportTemplateBrowse = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox13 = new Telerik.WinControls.UI.RadGroupBox();
            this.reportOpenAfterGeneration = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pages)).BeginInit();
            this.pages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            this.generalPage.SuspendLayout();
            this.generalScrollablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox17)).BeginInit();
            this.radGroupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.archiveFolderBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox11)).BeginInit();
            this.radGroupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultResultOneSecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultResultOneMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dontAskMeAgain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteAfterDownloadGroupBox)).BeginInit();
            this.deleteAfterDownloadGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deleteAfterDownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveFoldersGroupBox)).BeginInit();
            this.archiveFoldersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.archiveFoldersBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveFolderAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveFolderDelete)).BeginInit();
            this.viewPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).BeginInit();
            this.radGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newViewConfigButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openViewConfigButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveViewConfigButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveAsViewConfigButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox14)).BeginInit();
            this.radGroupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPages)).BeginInit();
            this.viewPages.SuspendLayout();
            this.archiveViewPage.SuspendLayout();
            this.archiveScrollablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox15)).BeginInit();
            this.radGroupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox7)).BeginInit();
            this.radGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox8)).BeginInit();
            this.radGroupBox8.SuspendLayout();
            this.summaryViewPage.SuspendLayout();
            this.summaryScrollablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox16)).BeginInit();
            this.radGroupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.availableGroupBox)).BeginInit();
            this.availableGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectedGroupBox)).BeginInit();
            this.selectedGroupBox.SuspendLayout();
            this.octaveViewPage.SuspendLayout();
            this.octaveViewPageScrollablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox9)).BeginInit();
            this.radGroupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox10)).BeginInit();
            this.radGroupBox10.SuspendLayout();
            this.dosimetersPage.SuspendLayout();
            this.radScrollablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeterPages)).BeginInit();
            this.dosimeterPages.SuspendLayout();
            this.dosimeter1Page.SuspendLayout();
            this.dosimater1ScrollablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1SetupGroupBox)).BeginInit();
            this.dosimeter1SetupGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1Setup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1PropertiesGroupBox)).BeginInit();
            this.dosimeter1PropertiesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1Threshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1CriterionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1ExchangeRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1ExceedanceTimeLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1ProjectedWorkTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1IsoCriterionLevel)).BeginInit();
            this.dosimeter2Page.SuspendLayout();
            this.dosimeter2ScrollablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2SetupEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2Setup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2PropertiesGroupBox)).BeginInit();
            this.dosimeter2PropertiesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2Threshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2CriterionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2ExchangeRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2ExceedanceTimeLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2ProjectedWorkTime)).BeginInit();
            this.Dosimeter3Page.SuspendLayout();
            this.dosimeter3ScrollablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox6)).BeginInit();
            this.radGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3SetupEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3Setup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3PropertiesGroupBox)).BeginInit();
            this.dosimeter3PropertiesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3Threshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3CriterionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3ExchangeRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3ExceedanceTimeLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3ProjectedWorkTime)).BeginInit();
            this.reportingPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDocxFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportPdfFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox12)).BeginInit();
            this.radGroupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportTemplateBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox13)).BeginInit();
            this.radGroupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportOpenAfterGeneration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pages
            // 
            this.pages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pages.Pages.Add(this.generalPage);
            this.pages.Pages.Add(this.viewPage);
            this.pages.Pages.Add(this.reportingPage);
            this.pages.Location = new System.Drawing.Point(12, 12);
            this.pages.Name = "pages";
            this.pages.Size = new System.Drawing.Size(636, 540);
            this.pages.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(436, 564);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 24);
            this.okButton.TabIndex = 1;
            this.okButton.Text = SRDialogs.Ok;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(548, 564);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 24);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = SRGeneral.Cancel;
            // 
            // generalPage
            // 
            this.generalPage.Controls.Add(this.generalScrollablePanel);
            this.generalPage.Name = "generalPage";
            // 
            // generalScrollablePanel
            // 
            this.generalScrollablePanel.Controls.Add(this.radGroupBox17);
            this.generalScrollablePanel.Controls.Add(this.radGroupBox11);
            this.generalScrollablePanel.Controls.Add(this.radGroupBox2);
            this.generalScrollablePanel.Controls.Add(this.deleteAfterDownloadGroupBox);
            this.generalScrollablePanel.Controls.Add(this.archiveFoldersGroupBox);
            this.generalScrollablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalScrollablePanel.Name = "generalScrollablePanel";
            this.generalScrollablePanel.TabIndex = 0;
            // 
            // radGroupBox17
            // 
            this.radGroupBox17.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox17.Controls.Add(this.archiveFolderPath);
            this.radGroupBox17.Controls.Add(this.archiveFolderBrowse);
            this.radGroupBox17.HeaderText = SRDialogs.ArchiveFolder;
            this.radGroupBox17.Location = new System.Drawing.Point(10, 10);
            this.radGroupBox17.Name = "radGroupBox17";
            this.radGroupBox17.Size = new System.Drawing.Size(600, 60);
            this.radGroupBox17.TabIndex = 0;
            this.radGroupBox17.Text = SRDialogs.ArchiveFolder;
            // 
            // archiveFolderPath
            // 
            this.archiveFolderPath.Location = new System.Drawing.Point(10, 28);
            this.archiveFolderPath.Name = "archiveFolderPath";
            this.archiveFolderPath.ReadOnly = true;
            this.archiveFolderPath.Size = new System.Drawing.Size(474, 20);
            this.archiveFolderPath.TabIndex = 0;
            this.archiveFolderPath.Click += new System.EventHandler(this.ArchiveFolderBrowse_Click);
            // 
            // archiveFolderBrowse
            // 
            this.archiveFolderBrowse.Location = new System.Drawing.Point(494, 26);
            this.archiveFolderBrowse.Name = "archiveFolderBrowse";
            this.archiveFolderBrowse.Size = new System.Drawing.Size(96, 24);
            this.archiveFolderBrowse.TabIndex = 1;
            this.archiveFolderBrowse.Text = SRDialogs.Browse;
            this.archiveFolderBrowse.Click += new System.EventHandler(this.ArchiveFolderBrowse_Click);
            // 
            // radGroupBox11
            // 
            this.radGroupBox11.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox11.Controls.Add(this.defaultResultOneSecond);
            this.radGroupBox11.Controls.Add(this.defaultResultOneMinute);
            this.radGroupBox11.HeaderText = SRDialogs.DefaultResult;
            this.radGroupBox11.Location = new System.Drawing.Point(10, 80);
            this.radGroupBox11.Name = "radGroupBox11";
            this.radGroupBox11.Size = new System.Drawing.Size(600, 56);
            this.radGroupBox11.TabIndex = 1;
            this.radGroupBox11.Text = SRDialogs.DefaultResult;
            // 
            // defaultResultOneSecond
            // 
            this.defaultResultOneSecond.Location = new System.Drawing.Point(10, 28);
            this.defaultResultOneSecond.Name = "defaultResultOneSecond";
            this.defaultResultOneSecond.Size = new System.Drawing.Size(250, 18);
            this.defaultResultOneSecond.TabIndex = 0;
            this.defaultResultOneSecond.Text = SRInstrumentConfiguration.OneSecondProfile;
            // 
            // defaultResultOneMinute
            // 
            this.defaultResultOneMinute.Location = new System.Drawing.Point(280, 28);
            this.defaultResultOneMinute.Name = "defaultResultOneMinute";
            this.defaultResultOneMinute.Size = new System.Drawing.Size(250, 18);
            this.defaultResultOneMinute.TabIndex = 1;
            this.defaultResultOneMinute.Text = SRInstrumentConfiguration.OneMinuteProfile;
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.dontAskMeAgain);
            this.radGroupBox2.HeaderText = SRDialogs.OpeningResults;
            this.radGroupBox2.Location = new System.Drawing.Point(10, 146);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(600, 56);
            this.radGroupBox2.TabIndex = 2;
            this.radGroupBox2.Text = SRDialogs.OpeningResults;
            // 
            // dontAskMeAgain
            // 
            this.dontAskMeAgain.Location = new System.Drawing.Point(10, 28);
            this.dontAskMeAgain.Name = "dontAskMeAgain";
            this.dontAskMeAgain.Size = new System.Drawing.Size(580, 18);
            this.dontAskMeAgain.TabIndex = 0;
            this.dontAskMeAgain.Text = SRDialogs.AskToRecalculate;
            this.dontAskMeAgain.CheckStateChanged += new System.EventHandler(this.DontAskMeAgain_CheckStateChanged);
            // 
            // deleteAfterDownloadGroupBox
            // 
            this.deleteAfterDownloadGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.deleteAfterDownloadGroupBox.Controls.Add(this.deleteAfterDownload);
            this.deleteAfterDownloadGroupBox.HeaderText = SRDialogs.Download;
            this.deleteAfterDownloadGroupBox.Location = new System.Drawing.Point(10, 212);
            this.deleteAfterDownloadGroupBox.Name = "deleteAfterDownloadGroupBox";
            this.deleteAfterDownloadGroupBox.Size = new System.Drawing.Size(600, 56);
            this.deleteAfterDownloadGroupBox.TabIndex = 3;
            this.deleteAfterDownloadGroupBox.Text = SRDialogs.Download;
            // 
            // deleteAfterDownload
            // 
            this.deleteAfterDownload.Location = new System.Drawing.Point(10, 28);
            this.deleteAfterDownload.Name = "deleteAfterDownload";
            this.deleteAfterDownload.Size = new System.Drawing.Size(580, 18);
            this.deleteAfterDownload.TabIndex = 0;
            this.deleteAfterDownload.Text = SRDialogs.DeleteAfterDownload;
            // 
            // archiveFoldersGroupBox
            // 
            this.archiveFoldersGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.archiveFoldersGroupBox.Controls.Add(this.archiveFolderView);
            this.archiveFoldersGroupBox.Controls.Add(this.archiveFoldersBrowse);
            this.archiveFoldersGroupBox.Controls.Add(this.archiveFolderAdd);
            this.archiveFoldersGroupBox.Controls.Add(this.archiveFolderDelete);
            this.archiveFoldersGroupBox.HeaderText = SRDialogs.ArchiveFolders;
            this.archiveFoldersGroupBox.Location = new System.Drawing.Point(10, 278);
            this.archiveFoldersGroupBox.Name = "archiveFoldersGroupBox";
            this.archiveFoldersGroupBox.Size = new System.Drawing.Size(600, 160);
            this.archiveFoldersGroupBox.TabIndex = 4;
            this.archiveFoldersGroupBox.Text = SRDialogs.ArchiveFolders;
            // 
            // archiveFolderView
            // 
            this.archiveFolderView.Location = new System.Drawing.Point(10, 26);
            this.archiveFolderView.Name = "archiveFolderView";
            this.archiveFolderView.Size = new System.Drawing.Size(474, 124);
            this.archiveFolderView.TabIndex = 0;
            // 
            // archiveFoldersBrowse
            // 
            this.archiveFoldersBrowse.Location = new System.Drawing.Point(494, 26);
            this.archiveFoldersBrowse.Name = "archiveFoldersBrowse";
            this.archiveFoldersBrowse.Size = new System.Drawing.Size(96, 24);
            this.archiveFoldersBrowse.TabIndex = 1;
            this.archiveFoldersBrowse.Text = SRDialogs.Browse;
            this.archiveFoldersBrowse.Click += new System.EventHandler(this.ArchiveFoldersBrowse_Click);
            // 
            // archiveFolderAdd
            // 
            this.archiveFolderAdd.Location = new System.Drawing.Point(494, 56);
            this.archiveFolderAdd.Name = "archiveFolderAdd";
            this.archiveFolderAdd.Size = new System.Drawing.Size(96, 24);
            this.archiveFolderAdd.TabIndex = 2;
            this.archiveFolderAdd.Text = SRDialogs.Add;
            this.archiveFolderAdd.Click += new System.EventHandler(this.ArchiveFolderAdd_Click);
            // 
            // archiveFolderDelete
            // 
            this.archiveFolderDelete.Location = new System.Drawing.Point(494, 86);
            this.archiveFolderDelete.Name = "archiveFolderDelete";
            this.archiveFolderDelete.Size = new System.Drawing.Size(96, 24);
            this.archiveFolderDelete.TabIndex = 3;
            this.archiveFolderDelete.Text = SRDialogs.Delete;
            this.archiveFolderDelete.Click += new System.EventHandler(this.ArchiveFolderDelete_Click);
            // 
            // viewPage
            // 
            this.viewPage.Controls.Add(this.radGroupBox5);
            this.viewPage.Controls.Add(this.radGroupBox14);
            this.viewPage.Controls.Add(this.viewPages);
            this.viewPage.Name = "viewPage";
            // 
            // radGroupBox5
            // 
            this.radGroupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox5.Controls.Add(this.newViewConfigButton);
            this.radGroupBox5.Controls.Add(this.openViewConfigButton);
            this.radGroupBox5.Controls.Add(this.saveViewConfigButton);
            this.radGroupBox5.Controls.Add(this.saveAsViewConfigButton);
            this.radGroupBox5.HeaderText = SRDialogs.ViewConfiguration;
            this.radGroupBox5.Location = new System.Drawing.Point(10, 10);
            this.radGroupBox5.Name = "radGroupBox5";
            this.radGroupBox5.Size = new System.Drawing.Size(610, 56);
            this.radGroupBox5.TabIndex = 0;
            this.radGroupBox5.Text = SRDialogs.ViewConfiguration;
            // 
            // newViewConfigButton
            // 
            this.newViewConfigButton.Location = new System.Drawing.Point(10, 24);
            this.newViewConfigButton.Name = "newViewConfigButton";
            this.newViewConfigButton.Size = new System.Drawing.Size(96, 24);
            this.newViewConfigButton.TabIndex = 0;
            this.newViewConfigButton.Text = SRGeneral.New;
            // 
            // openViewConfigButton
            // 
            this.openViewConfigButton.Location = new System.Drawing.Point(112, 24);
            this.openViewConfigButton.Name = "openViewConfigButton";
            this.openViewConfigButton.Size = new System.Drawing.Size(96, 24);
            this.openViewConfigButton.TabIndex = 1;
            this.openViewConfigButton.Text = SRDialogs.Open;
            // 
            // saveViewConfigButton
            // 
            this.saveViewConfigButton.Location = new System.Drawing.Point(214, 24);
            this.saveViewConfigButton.Name = "saveViewConfigButton";
            this.saveViewConfigButton.Size = new System.Drawing.Size(96, 24);
            this.saveViewConfigButton.TabIndex = 2;
            this.saveViewConfigButton.Text = SRDialogs.Save;
            // 
            // saveAsViewConfigButton
            // 
            this.saveAsViewConfigButton.Location = new System.Drawing.Point(316, 24);
            this.saveAsViewConfigButton.Name = "saveAsViewConfigButton";
            this.saveAsViewConfigButton.Size = new System.Drawing.Size(96, 24);
            this.saveAsViewConfigButton.TabIndex = 3;
            this.saveAsViewConfigButton.Text = SRDialogs.SaveAs;
            // 
            // radGroupBox14
            // 
            this.radGroupBox14.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox14.Controls.Add(this.radLabel1);
            this.radGroupBox14.HeaderText = SRDialogs.Columns;
            this.radGroupBox14.Location = new System.Drawing.Point(10, 72);
            this.radGroupBox14.Name = "radGroupBox14";
            this.radGroupBox14.Size = new System.Drawing.Size(610, 56);
            this.radGroupBox14.TabIndex = 1;
            this.radGroupBox14.Text = SRDialogs.Columns;
            // 
            // radLabel1
            // 
            this.radLabel1.AutoSize = false;
            this.radLabel1.Location = new System.Drawing.Point(10, 20);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(590, 30);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = SRDialogs.ColumnsHint;
            // 
            // viewPages
            // 
            this.viewPages.Pages.Add(this.archiveViewPage);
            this.viewPages.Pages.Add(this.summaryViewPage);
            this.viewPages.Pages.Add(this.octaveViewPage);
            this.viewPages.Pages.Add(this.dosimetersPage);
            this.viewPages.Location = new System.Drawing.Point(10, 134);
            this.viewPages.Name = "viewPages";
            this.viewPages.Size = new System.Drawing.Size(610, 360);
            this.viewPages.TabIndex = 2;
            // 
            // archiveViewPage
            // 
            this.archiveViewPage.Controls.Add(this.archiveScrollablePanel);
            this.archiveViewPage.Name = "archiveViewPage";
            // 
            // archiveScrollablePanel
            // 
            this.archiveScrollablePanel.Controls.Add(this.radGroupBox15);
            this.archiveScrollablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.archiveScrollablePanel.Name = "archiveScrollablePanel";
            this.archiveScrollablePanel.TabIndex = 0;
            // 
            // radGroupBox15
            // 
            this.radGroupBox15.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox15.Controls.Add(this.radGroupBox7);
            this.radGroupBox15.Controls.Add(this.radGroupBox8);
            this.radGroupBox15.HeaderText = SRDialogs.ArchiveColumns;
            this.radGroupBox15.Location = new System.Drawing.Point(5, 5);
            this.radGroupBox15.Name = "radGroupBox15";
            this.radGroupBox15.Size = new System.Drawing.Size(580, 290);
            this.radGroupBox15.TabIndex = 0;
            this.radGroupBox15.Text = SRDialogs.ArchiveColumns;
            // 
            // radGroupBox7
            // 
            this.radGroupBox7.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox7.Controls.Add(this.archiveAvailableListControl);
            this.radGroupBox7.HeaderText = SRDialogs.Available;
            this.radGroupBox7.Location = new System.Drawing.Point(10, 22);
            this.radGroupBox7.Name = "radGroupBox7";
            this.radGroupBox7.Size = new System.Drawing.Size(275, 258);
            this.radGroupBox7.TabIndex = 0;
            this.radGroupBox7.Text = SRDialogs.Available;
            // 
            // archiveAvailableListControl
            // 
            this.archiveAvailableListControl.Location = new System.Drawing.Point(10, 22);
            this.archiveAvailableListControl.Name = "archiveAvailableListControl";
            this.archiveAvailableListControl.Size = new System.Drawing.Size(255, 226);
            this.archiveAvailableListControl.TabIndex = 0;
            this.archiveAvailableListControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ArchiveAvailableListControl_MouseDown);
            this.archiveAvailableListControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ArchiveAvailableListControl_MouseUp);
            this.archiveAvailableListControl.ListElement.DragDropService.PreviewDragStart += this.ArchiveAvailableListControl_DragDropService_PreviewDragStart;
            this.archiveAvailableListControl.ListElement.DragDropService.PreviewDragOver += this.ArchiveAvailableListControl_DragDropService_PreviewDragOver;
            // 
            // radGroupBox8
            // 
            this.radGroupBox8.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox8.Controls.Add(this.archiveSelectedListControl);
            this.radGroupBox8.HeaderText = SRDialogs.Selected;
            this.radGroupBox8.Location = new System.Drawing.Point(295, 22);
            this.radGroupBox8.Name = "radGroupBox8";
            this.radGroupBox8.Size = new System.Drawing.Size(275, 258);
            this.radGroupBox8.TabIndex = 1;
            this.radGroupBox8.Text = SRDialogs.Selected;
            // 
            // archiveSelectedListControl
            // 
            this.archiveSelectedListControl.Location = new System.Drawing.Point(10, 22);
            this.archiveSelectedListControl.Name = "archiveSelectedListControl";
            this.archiveSelectedListControl.Size = new System.Drawing.Size(255, 226);
            this.archiveSelectedListControl.TabIndex = 0;
            this.archiveSelectedListControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ArchiveSelectedListControl_MouseDown);
            // 
            // summaryViewPage
            // 
            this.summaryViewPage.Controls.Add(this.summaryScrollablePanel);
            this.summaryViewPage.Name = "summaryViewPage";
            // 
            // summaryScrollablePanel
            // 
            this.summaryScrollablePanel.Controls.Add(this.radGroupBox16);
            this.summaryScrollablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryScrollablePanel.Name = "summaryScrollablePanel";
            this.summaryScrollablePanel.TabIndex = 0;
            // 
            // radGroupBox16
            // 
            this.radGroupBox16.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox16.Controls.Add(this.availableGroupBox);
            this.radGroupBox16.Controls.Add(this.selectedGroupBox);
            this.radGroupBox16.HeaderText = SRDialogs.SummaryColumns;
            this.radGroupBox16.Location = new System.Drawing.Point(5, 5);
            this.radGroupBox16.Name = "radGroupBox16";
            this.radGroupBox16.Size = new System.Drawing.Size(580, 290);
            this.radGroupBox16.TabIndex = 0;
            this.radGroupBox16.Text = SRDialogs.SummaryColumns;
            // 
            // availableGroupBox
            // 
            this.availableGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.availableGroupBox.Controls.Add(this.summaryAvailableListControl);
            this.availableGroupBox.HeaderText = SRDialogs.Available;
            this.availableGroupBox.Location = new System.Drawing.Point(10, 22);
            this.availableGroupBox.Name = "availableGroupBox";
            this.availableGroupBox.Size = new System.Drawing.Size(275, 258);
            this.availableGroupBox.TabIndex = 0;
            this.availableGroupBox.Text = SRDialogs.Available;
            // 
            // summaryAvailableListControl
            // 
            this.summaryAvailableListControl.Location = new System.Drawing.Point(10, 22);
            this.summaryAvailableListControl.Name = "summaryAvailableListControl";
            this.summaryAvailableListControl.Size = new System.Drawing.Size(255, 226);
            this.summaryAvailableListControl.TabIndex = 0;
            this.summaryAvailableListControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SummaryAvailableListControl_MouseDown);
            // 
            // selectedGroupBox
            // 
            this.selectedGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.selectedGroupBox.Controls.Add(this.summarySelectedListControl);
            this.selectedGroupBox.HeaderText = SRDialogs.Selected;
            this.selectedGroupBox.Location = new System.Drawing.Point(295, 22);
            this.selectedGroupBox.Name = "selectedGroupBox";
            this.selectedGroupBox.Size = new System.Drawing.Size(275, 258);
            this.selectedGroupBox.TabIndex = 1;
            this.selectedGroupBox.Text = SRDialogs.Selected;
            // 
            // summarySelectedListControl
            // 
            this.summarySelectedListControl.Location = new System.Drawing.Point(10, 22);
            this.summarySelectedListControl.Name = "summarySelectedListControl";
            this.summarySelectedListControl.Size = new System.Drawing.Size(255, 226);
            this.summarySelectedListControl.TabIndex = 0;
            this.summarySelectedListControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SummarySelectedListControl_MouseDown);
            // 
            // octaveViewPage
            // 
            this.octaveViewPage.Controls.Add(this.octaveViewPageScrollablePanel);
            this.octaveViewPage.Name = "octaveViewPage";
            // 
            // octaveViewPageScrollablePanel
            // 
            this.octaveViewPageScrollablePanel.Controls.Add(this.radGroupBox9);
            this.octaveViewPageScrollablePanel.Controls.Add(this.radGroupBox10);
            this.octaveViewPageScrollablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.octaveViewPageScrollablePanel.Name = "octaveViewPageScrollablePanel";
            this.octaveViewPageScrollablePanel.TabIndex = 0;
            // 
            // radGroupBox9
            // 
            this.radGroupBox9.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox9.Controls.Add(this.octaveAvailableListControl);
            this.radGroupBox9.HeaderText = SRDialogs.Available;
            this.radGroupBox9.Location = new System.Drawing.Point(5, 5);
            this.radGroupBox9.Name = "radGroupBox9";
            this.radGroupBox9.Size = new System.Drawing.Size(285, 290);
            this.radGroupBox9.TabIndex = 0;
            this.radGroupBox9.Text = SRDialogs.Available;
            // 
            // octaveAvailableListControl
            // 
            this.octaveAvailableListControl.Location = new System.Drawing.Point(10, 22);
            this.octaveAvailableListControl.Name = "octaveAvailableListControl";
            this.octaveAvailableListControl.Size = new System.Drawing.Size(265, 258);
            this.octaveAvailableListControl.TabIndex = 0;
            // 
            // radGroupBox10
            // 
            this.radGroupBox10.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox10.Controls.Add(this.octaveSelectedListControl);
            this.radGroupBox10.HeaderText = SRDialogs.Selected;
            this.radGroupBox10.Location = new System.Drawing.Point(300, 5);
            this.radGroupBox10.Name = "radGroupBox10";
            this.radGroupBox10.Size = new System.Drawing.Size(285, 290);
            this.radGroupBox10.TabIndex = 1;
            this.radGroupBox10.Text = SRDialogs.Selected;
            // 
            // octaveSelectedListControl
            // 
            this.octaveSelectedListControl.Location = new System.Drawing.Point(10, 22);
            this.octaveSelectedListControl.Name = "octaveSelectedListControl";
            this.octaveSelectedListControl.Size = new System.Drawing.Size(265, 258);
            this.octaveSelectedListControl.TabIndex = 0;
            // 
            // dosimetersPage
            // 
            this.dosimetersPage.Controls.Add(this.radScrollablePanel1);
            this.dosimetersPage.Name = "dosimetersPage";
            // 
            // radScrollablePanel1
            // 
            this.radScrollablePanel1.Controls.Add(this.dosimeterPages);
            this.radScrollablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radScrollablePanel1.Name = "radScrollablePanel1";
            this.radScrollablePanel1.TabIndex = 0;
            // 
            // dosimeterPages
            // 
            this.dosimeterPages.Pages.Add(this.dosimeter1Page);
            this.dosimeterPages.Pages.Add(this.dosimeter2Page);
            this.dosimeterPages.Pages.Add(this.Dosimeter3Page);
            this.dosimeterPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dosimeterPages.Name = "dosimeterPages";
            this.dosimeterPages.TabIndex = 0;
            // 
            // dosimeter1Page
            // 
            this.dosimeter1Page.Controls.Add(this.dosimater1ScrollablePanel);
            this.dosimeter1Page.Name = "dosimeter1Page";
            // 
            // dosimater1ScrollablePanel
            // 
            this.dosimater1ScrollablePanel.Controls.Add(this.dosimeter1SetupGroupBox);
            this.dosimater1ScrollablePanel.Controls.Add(this.dosimeter1PropertiesGroupBox);
            this.dosimater1ScrollablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dosimater1ScrollablePanel.Name = "dosimater1ScrollablePanel";
            this.dosimater1ScrollablePanel.TabIndex = 0;
            // 
            // dosimeter1SetupGroupBox
            // 
            this.dosimeter1SetupGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.dosimeter1SetupGroupBox.Controls.Add(this.dosimeter1Setup);
            this.dosimeter1SetupGroupBox.HeaderText = SRDialogs.Setup;
            this.dosimeter1SetupGroupBox.Location = new System.Drawing.Point(5, 5);
            this.dosimeter1SetupGroupBox.Name = "dosimeter1SetupGroupBox";
            this.dosimeter1SetupGroupBox.Size = new System.Drawing.Size(570, 52);
            this.dosimeter1SetupGroupBox.TabIndex = 0;
            this.dosimeter1SetupGroupBox.Text = SRDialogs.Setup;
            // 
            // dosimeter1Setup
            // 
            this.dosimeter1Setup.Location = new System.Drawing.Point(10, 22);
            this.dosimeter1Setup.Name = "dosimeter1Setup";
            this.dosimeter1Setup.Size = new System.Drawing.Size(250, 20);
            this.dosimeter1Setup.TabIndex = 0;
            // 
            // dosimeter1PropertiesGroupBox
            // 
            this.dosimeter1PropertiesGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.dosimeter1PropertiesGroupBox.Controls.Add(this.radLabel20);
            this.dosimeter1PropertiesGroupBox.Controls.Add(this.dosimeter1Threshold);
            this.dosimeter1PropertiesGroupBox.Controls.Add(this.radLabel21);
            this.dosimeter1PropertiesGroupBox.Controls.Add(this.dosimeter1CriterionLevel);
            this.dosimeter1PropertiesGroupBox.Controls.Add(this.radLabel22);
            this.dosimeter1PropertiesGroupBox.Controls.Add(this.dosimeter1ExchangeRate);
            this.dosimeter1PropertiesGroupBox.Controls.Add(this.radLabel23);
            this.dosimeter1PropertiesGroupBox.Controls.Add(this.dosimeter1ExceedanceTimeLevel);
            this.dosimeter1PropertiesGroupBox.Controls.Add(this.radLabel24);
            this.dosimeter1PropertiesGroupBox.Controls.Add(this.dosimeter1ProjectedWorkTime);
            this.dosimeter1PropertiesGroupBox.Controls.Add(this.radLabel25);
            this.dosimeter1PropertiesGroupBox.Controls.Add(this.dosimeter1IsoCriterionLevel);
            this.dosimeter1PropertiesGroupBox.HeaderText = SRDialogs.Properties;
            this.dosimeter1PropertiesGroupBox.Location = new System.Drawing.Point(5, 62);
            this.dosimeter1PropertiesGroupBox.Name = "dosimeter1PropertiesGroupBox";
            this.dosimeter1PropertiesGroupBox.Size = new System.Drawing.Size(570, 186);
            this.dosimeter1PropertiesGroupBox.TabIndex = 1;
            this.dosimeter1PropertiesGroupBox.Text = SRDialogs.Properties;
            // 
            // radLabel20
            // 
            this.radLabel20.Location = new System.Drawing.Point(10, 24);
            this.radLabel20.Name = "radLabel20";
            this.radLabel20.Size = new System.Drawing.Size(160, 18);
            this.radLabel20.TabIndex = 0;
            this.radLabel20.Text = SRDialogs.Threshold;
            // 
            // dosimeter1Threshold
            // 
            this.dosimeter1Threshold.Location = new System.Drawing.Point(180, 22);
            this.dosimeter1Threshold.Name = "dosimeter1Threshold";
            this.dosimeter1Threshold.Size = new System.Drawing.Size(150, 20);
            this.dosimeter1Threshold.TabIndex = 1;
            // 
            // radLabel21
            // 
            this.radLabel21.Location = new System.Drawing.Point(10, 50);
            this.radLabel21.Name = "radLabel21";
            this.radLabel21.Size = new System.Drawing.Size(160, 18);
            this.radLabel21.TabIndex = 2;
            this.radLabel21.Text = SRDialogs.CriterionLevel;
            // 
            // dosimeter1CriterionLevel
            // 
            this.dosimeter1CriterionLevel.Location = new System.Drawing.Point(180, 48);
            this.dosimeter1CriterionLevel.Name = "dosimeter1CriterionLevel";
            this.dosimeter1CriterionLevel.Size = new System.Drawing.Size(150, 20);
            this.dosimeter1CriterionLevel.TabIndex = 3;
            // 
            // radLabel22
            // 
            this.radLabel22.Location = new System.Drawing.Point(10, 76);
            this.radLabel22.Name = "radLabel22";
            this.radLabel22.Size = new System.Drawing.Size(160, 18);
            this.radLabel22.TabIndex = 4;
            this.radLabel22.Text = SRDialogs.ExchangeRate;
            // 
            // dosimeter1ExchangeRate
            // 
            this.dosimeter1ExchangeRate.Location = new System.Drawing.Point(180, 74);
            this.dosimeter1ExchangeRate.Name = "dosimeter1ExchangeRate";
            this.dosimeter1ExchangeRate.Size = new System.Drawing.Size(150, 20);
            this.dosimeter1ExchangeRate.TabIndex = 5;
            // 
            // radLabel23
            // 
            this.radLabel23.Location = new System.Drawing.Point(10, 102);
            this.radLabel23.Name = "radLabel23";
            this.radLabel23.Size = new System.Drawing.Size(160, 18);
            this.radLabel23.TabIndex = 6;
            this.radLabel23.Text = SRDialogs.ExceedanceLevel;
            // 
            // dosimeter1ExceedanceTimeLevel
            // 
            this.dosimeter1ExceedanceTimeLevel.Location = new System.Drawing.Point(180, 100);
            this.dosimeter1ExceedanceTimeLevel.Name = "dosimeter1ExceedanceTimeLevel";
            this.dosimeter1ExceedanceTimeLevel.Size = new System.Drawing.Size(150, 20);
            this.dosimeter1ExceedanceTimeLevel.TabIndex = 7;
            // 
            // radLabel24
            // 
            this.radLabel24.Location = new System.Drawing.Point(10, 128);
            this.radLabel24.Name = "radLabel24";
            this.radLabel24.Size = new System.Drawing.Size(160, 18);
            this.radLabel24.TabIndex = 8;
            this.radLabel24.Text = SRDialogs.ProjectedWorkTime;
            // 
            // dosimeter1ProjectedWorkTime
            // 
            this.dosimeter1ProjectedWorkTime.Location = new System.Drawing.Point(180, 126);
            this.dosimeter1ProjectedWorkTime.Name = "dosimeter1ProjectedWorkTime";
            this.dosimeter1ProjectedWorkTime.Size = new System.Drawing.Size(150, 20);
            this.dosimeter1ProjectedWorkTime.TabIndex = 9;
            // 
            // radLabel25
            // 
            this.radLabel25.Location = new System.Drawing.Point(10, 154);
            this.radLabel25.Name = "radLabel25";
            this.radLabel25.Size = new System.Drawing.Size(160, 18);
            this.radLabel25.TabIndex = 10;
            this.radLabel25.Text = SRDialogs.IsoCriterionLevel;
            // 
            // dosimeter1IsoCriterionLevel
            // 
            this.dosimeter1IsoCriterionLevel.Location = new System.Drawing.Point(180, 152);
            this.dosimeter1IsoCriterionLevel.Name = "dosimeter1IsoCriterionLevel";
            this.dosimeter1IsoCriterionLevel.Size = new System.Drawing.Size(150, 20);
            this.dosimeter1IsoCriterionLevel.TabIndex = 11;
            // 
            // dosimeter2Page
            // 
            this.dosimeter2Page.Controls.Add(this.dosimeter2ScrollablePanel);
            this.dosimeter2Page.Name = "dosimeter2Page";
            // 
            // dosimeter2ScrollablePanel
            // 
            this.dosimeter2ScrollablePanel.Controls.Add(this.radGroupBox4);
            this.dosimeter2ScrollablePanel.Controls.Add(this.dosimeter2PropertiesGroupBox);
            this.dosimeter2ScrollablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dosimeter2ScrollablePanel.Name = "dosimeter2ScrollablePanel";
            this.dosimeter2ScrollablePanel.TabIndex = 0;
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.dosimeter2SetupEnabled);
            this.radGroupBox4.Controls.Add(this.dosimeter2Setup);
            this.radGroupBox4.HeaderText = SRDialogs.Setup;
            this.radGroupBox4.Location = new System.Drawing.Point(5, 5);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(570, 52);
            this.radGroupBox4.TabIndex = 0;
            this.radGroupBox4.Text = SRDialogs.Setup;
            // 
            // dosimeter2SetupEnabled
            // 
            this.dosimeter2SetupEnabled.Location = new System.Drawing.Point(10, 24);
            this.dosimeter2SetupEnabled.Name = "dosimeter2SetupEnabled";
            this.dosimeter2SetupEnabled.Size = new System.Drawing.Size(100, 18);
            this.dosimeter2SetupEnabled.TabIndex = 0;
            this.dosimeter2SetupEnabled.Text = SRInstrumentConfiguration.Enabled;
            // 
            // dosimeter2Setup
            // 
            this.dosimeter2Setup.Location = new System.Drawing.Point(120, 22);
            this.dosimeter2Setup.Name = "dosimeter2Setup";
            this.dosimeter2Setup.Size = new System.Drawing.Size(250, 20);
            this.dosimeter2Setup.TabIndex = 1;
            // 
            // dosimeter2PropertiesGroupBox
            // 
            this.dosimeter2PropertiesGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.dosimeter2PropertiesGroupBox.Controls.Add(this.radLabel31);
            this.dosimeter2PropertiesGroupBox.Controls.Add(this.dosimeter2Threshold);
            this.dosimeter2PropertiesGroupBox.Controls.Add(this.radLabel32);
            this.dosimeter2PropertiesGroupBox.Controls.Add(this.dosimeter2CriterionLevel);
            this.dosimeter2PropertiesGroupBox.Controls.Add(this.radLabel33);
            this.dosimeter2PropertiesGroupBox.Controls.Add(this.dosimeter2ExchangeRate);
            this.dosimeter2PropertiesGroupBox.Controls.Add(this.radLabel34);
            this.dosimeter2PropertiesGroupBox.Controls.Add(this.dosimeter2ExceedanceTimeLevel);
            this.dosimeter2PropertiesGroupBox.Controls.Add(this.radLabel35);
            this.dosimeter2PropertiesGroupBox.Controls.Add(this.dosimeter2ProjectedWorkTime);
            this.dosimeter2PropertiesGroupBox.HeaderText = SRDialogs.Properties;
            this.dosimeter2PropertiesGroupBox.Location = new System.Drawing.Point(5, 62);
            this.dosimeter2PropertiesGroupBox.Name = "dosimeter2PropertiesGroupBox";
            this.dosimeter2PropertiesGroupBox.Size = new System.Drawing.Size(570, 160);
            this.dosimeter2PropertiesGroupBox.TabIndex = 1;
            this.dosimeter2PropertiesGroupBox.Text = SRDialogs.Properties;
            // 
            // radLabel31
            // 
            this.radLabel31.Location = new System.Drawing.Point(10, 24);
            this.radLabel31.Name = "radLabel31";
            this.radLabel31.Size = new System.Drawing.Size(160, 18);
            this.radLabel31.TabIndex = 0;
            this.radLabel31.Text = SRDialogs.Threshold;
            // 
            // dosimeter2Threshold
            // 
            this.dosimeter2Threshold.Location = new System.Drawing.Point(180, 22);
            this.dosimeter2Threshold.Name = "dosimeter2Threshold";
            this.dosimeter2Threshold.Size = new System.Drawing.Size(150, 20);
            this.dosimeter2Threshold.TabIndex = 1;
            // 
            // radLabel32
            // 
            this.radLabel32.Location = new System.Drawing.Point(10, 50);
            this.radLabel32.Name = "radLabel32";
            this.radLabel32.Size = new System.Drawing.Size(160, 18);
            this.radLabel32.TabIndex = 2;
            this.radLabel32.Text = SRDialogs.CriterionLevel;
            // 
            // dosimeter2CriterionLevel
            // 
            this.dosimeter2CriterionLevel.Location = new System.Drawing.Point(180, 48);
            this.dosimeter2CriterionLevel.Name = "dosimeter2CriterionLevel";
            this.dosimeter2CriterionLevel.Size = new System.Drawing.Size(150, 20);
            this.dosimeter2CriterionLevel.TabIndex = 3;
            // 
            // radLabel33
            // 
            this.radLabel33.Location = new System.Drawing.Point(10, 76);
            this.radLabel33.Name = "radLabel33";
            this.radLabel33.Size = new System.Drawing.Size(160, 18);
            this.radLabel33.TabIndex = 4;
            this.radLabel33.Text = SRDialogs.ExchangeRate;
            // 
            // dosimeter2ExchangeRate
            // 
            this.dosimeter2ExchangeRate.Location = new System.Drawing.Point(180, 74);
            this.dosimeter2ExchangeRate.Name = "dosimeter2ExchangeRate";
            this.dosimeter2ExchangeRate.Size = new System.Drawing.Size(150, 20);
            this.dosimeter2ExchangeRate.TabIndex = 5;
            // 
            // radLabel34
            // 
            this.radLabel34.Location = new System.Drawing.Point(10, 102);
            this.radLabel34.Name = "radLabel34";
            this.radLabel34.Size = new System.Drawing.Size(160, 18);
            this.radLabel34.TabIndex = 6;
            this.radLabel34.Text = SRDialogs.ExceedanceLevel;
            // 
            // dosimeter2ExceedanceTimeLevel
            // 
            this.dosimeter2ExceedanceTimeLevel.Location = new System.Drawing.Point(180, 100);
            this.dosimeter2ExceedanceTimeLevel.Name = "dosimeter2ExceedanceTimeLevel";
            this.dosimeter2ExceedanceTimeLevel.Size = new System.Drawing.Size(150, 20);
            this.dosimeter2ExceedanceTimeLevel.TabIndex = 7;
            // 
            // radLabel35
            // 
            this.radLabel35.Location = new System.Drawing.Point(10, 128);
            this.radLabel35.Name = "radLabel35";
            this.radLabel35.Size = new System.Drawing.Size(160, 18);
            this.radLabel35.TabIndex = 8;
            this.radLabel35.Text = SRDialogs.ProjectedWorkTime;
            // 
            // dosimeter2ProjectedWorkTime
            // 
            this.dosimeter2ProjectedWorkTime.Location = new System.Drawing.Point(180, 126);
            this.dosimeter2ProjectedWorkTime.Name = "dosimeter2ProjectedWorkTime";
            this.dosimeter2ProjectedWorkTime.Size = new System.Drawing.Size(150, 20);
            this.dosimeter2ProjectedWorkTime.TabIndex = 9;
            // 
            // Dosimeter3Page
            // 
            this.Dosimeter3Page.Controls.Add(this.dosimeter3ScrollablePanel);
            this.Dosimeter3Page.Name = "Dosimeter3Page";
            // 
            // dosimeter3ScrollablePanel
            // 
            this.dosimeter3ScrollablePanel.Controls.Add(this.radGroupBox6);
            this.dosimeter3ScrollablePanel.Controls.Add(this.dosimeter3PropertiesGroupBox);
            this.dosimeter3ScrollablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dosimeter3ScrollablePanel.Name = "dosimeter3ScrollablePanel";
            this.dosimeter3ScrollablePanel.TabIndex = 0;
            // 
            // radGroupBox6
            // 
            this.radGroupBox6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox6.Controls.Add(this.dosimeter3SetupEnabled);
            this.radGroupBox6.Controls.Add(this.dosimeter3Setup);
            this.radGroupBox6.HeaderText = SRDialogs.Setup;
            this.radGroupBox6.Location = new System.Drawing.Point(5, 5);
            this.radGroupBox6.Name = "radGroupBox6";
            this.radGroupBox6.Size = new System.Drawing.Size(570, 52);
            this.radGroupBox6.TabIndex = 0;
            this.radGroupBox6.Text = SRDialogs.Setup;
            // 
            // dosimeter3SetupEnabled
            // 
            this.dosimeter3SetupEnabled.Location = new System.Drawing.Point(10, 24);
            this.dosimeter3SetupEnabled.Name = "dosimeter3SetupEnabled";
            this.dosimeter3SetupEnabled.Size = new System.Drawing.Size(100, 18);
            this.dosimeter3SetupEnabled.TabIndex = 0;
            this.dosimeter3SetupEnabled.Text = SRInstrumentConfiguration.Enabled;
            // 
            // dosimeter3Setup
            // 
            this.dosimeter3Setup.Location = new System.Drawing.Point(120, 22);
            this.dosimeter3Setup.Name = "dosimeter3Setup";
            this.dosimeter3Setup.Size = new System.Drawing.Size(250, 20);
            this.dosimeter3Setup.TabIndex = 1;
            // 
            // dosimeter3PropertiesGroupBox
            // 
            this.dosimeter3PropertiesGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.dosimeter3PropertiesGroupBox.Controls.Add(this.radLabel37);
            this.dosimeter3PropertiesGroupBox.Controls.Add(this.dosimeter3Threshold);
            this.dosimeter3PropertiesGroupBox.Controls.Add(this.radLabel38);
            this.dosimeter3PropertiesGroupBox.Controls.Add(this.dosimeter3CriterionLevel);
            this.dosimeter3PropertiesGroupBox.Controls.Add(this.radLabel39);
            this.dosimeter3PropertiesGroupBox.Controls.Add(this.dosimeter3ExchangeRate);
            this.dosimeter3PropertiesGroupBox.Controls.Add(this.radLabel40);
            this.dosimeter3PropertiesGroupBox.Controls.Add(this.dosimeter3ExceedanceTimeLevel);
            this.dosimeter3PropertiesGroupBox.Controls.Add(this.radLabel41);
            this.dosimeter3PropertiesGroupBox.Controls.Add(this.dosimeter3ProjectedWorkTime);
            this.dosimeter3PropertiesGroupBox.HeaderText = SRDialogs.Properties;
            this.dosimeter3PropertiesGroupBox.Location = new System.Drawing.Point(5, 62);
            this.dosimeter3PropertiesGroupBox.Name = "dosimeter3PropertiesGroupBox";
            this.dosimeter3PropertiesGroupBox.Size = new System.Drawing.Size(570, 160);
            this.dosimeter3PropertiesGroupBox.TabIndex = 1;
            this.dosimeter3PropertiesGroupBox.Text = SRDialogs.Properties;
            // 
            // radLabel37
            // 
            this.radLabel37.Location = new System.Drawing.Point(10, 24);
            this.radLabel37.Name = "radLabel37";
            this.radLabel37.Size = new System.Drawing.Size(160, 18);
            this.radLabel37.TabIndex = 0;
            this.radLabel37.Text = SRDialogs.Threshold;
            // 
            // dosimeter3Threshold
            // 
            this.dosimeter3Threshold.Location = new System.Drawing.Point(180, 22);
            this.dosimeter3Threshold.Name = "dosimeter3Threshold";
            this.dosimeter3Threshold.Size = new System.Drawing.Size(150, 20);
            this.dosimeter3Threshold.TabIndex = 1;
            // 
            // radLabel38
            // 
            this.radLabel38.Location = new System.Drawing.Point(10, 50);
            this.radLabel38.Name = "radLabel38";
            this.radLabel38.Size = new System.Drawing.Size(160, 18);
            this.radLabel38.TabIndex = 2;
            this.radLabel38.Text = SRDialogs.CriterionLevel;
            // 
            // dosimeter3CriterionLevel
            // 
            this.dosimeter3CriterionLevel.Location = new System.Drawing.Point(180, 48);
            this.dosimeter3CriterionLevel.Name = "dosimeter3CriterionLevel";
            this.dosimeter3CriterionLevel.Size = new System.Drawing.Size(150, 20);
            this.dosimeter3CriterionLevel.TabIndex = 3;
            // 
            // radLabel39
            // 
            this.radLabel39.Location = new System.Drawing.Point(10, 76);
            this.radLabel39.Name = "radLabel39";
            this.radLabel39.Size = new System.Drawing.Size(160, 18);
            this.radLabel39.TabIndex = 4;
            this.radLabel39.Text = SRDialogs.ExchangeRate;
            // 
            // dosimeter3ExchangeRate
            // 
            this.dosimeter3ExchangeRate.Location = new System.Drawing.Point(180, 74);
            this.dosimeter3ExchangeRate.Name = "dosimeter3ExchangeRate";
            this.dosimeter3ExchangeRate.Size = new System.Drawing.Size(150, 20);
            this.dosimeter3ExchangeRate.TabIndex = 5;
            // 
            // radLabel40
            // 
            this.radLabel40.Location = new System.Drawing.Point(10, 102);
            this.radLabel40.Name = "radLabel40";
            this.radLabel40.Size = new System.Drawing.Size(160, 18);
            this.radLabel40.TabIndex = 6;
            this.radLabel40.Text = SRDialogs.ExceedanceLevel;
            // 
            // dosimeter3ExceedanceTimeLevel
            // 
            this.dosimeter3ExceedanceTimeLevel.Location = new System.Drawing.Point(180, 100);
            this.dosimeter3ExceedanceTimeLevel.Name = "dosimeter3ExceedanceTimeLevel";
            this.dosimeter3ExceedanceTimeLevel.Size = new System.Drawing.Size(150, 20);
            this.dosimeter3ExceedanceTimeLevel.TabIndex = 7;
            // 
            // radLabel41
            // 
            this.radLabel41.Location = new System.Drawing.Point(10, 128);
            this.radLabel41.Name = "radLabel41";
            this.radLabel41.Size = new System.Drawing.Size(160, 18);
            this.radLabel41.TabIndex = 8;
            this.radLabel41.Text = SRDialogs.ProjectedWorkTime;
            // 
            // dosimeter3ProjectedWorkTime
            // 
            this.dosimeter3ProjectedWorkTime.Location = new System.Drawing.Point(180, 126);
            this.dosimeter3ProjectedWorkTime.Name = "dosimeter3ProjectedWorkTime";
            this.dosimeter3ProjectedWorkTime.Size = new System.Drawing.Size(150, 20);
            this.dosimeter3ProjectedWorkTime.TabIndex = 9;
            // 
            // reportingPage
            // 
            this.reportingPage.Controls.Add(this.radGroupBox3);
            this.reportingPage.Controls.Add(this.radGroupBox12);
            this.reportingPage.Controls.Add(this.radGroupBox13);
            this.reportingPage.Name = "reportingPage";
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.reportDocxFormat);
            this.radGroupBox3.Controls.Add(this.reportPdfFormat);
            this.radGroupBox3.HeaderText = SRDialogs.ReportFormat;
            this.radGroupBox3.Location = new System.Drawing.Point(10, 10);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(610, 56);
            this.radGroupBox3.TabIndex = 0;
            this.radGroupBox3.Text = SRDialogs.ReportFormat;
            // 
            // reportDocxFormat
            // 
            this.reportDocxFormat.Location = new System.Drawing.Point(10, 28);
            this.reportDocxFormat.Name = "reportDocxFormat";
            this.reportDocxFormat.Size = new System.Drawing.Size(250, 18);
            this.reportDocxFormat.TabIndex = 0;
            this.reportDocxFormat.Text = SRDialogs.WordDocument;
            // 
            // reportPdfFormat
            // 
            this.reportPdfFormat.Location = new System.Drawing.Point(280, 28);
            this.reportPdfFormat.Name = "reportPdfFormat";
            this.reportPdfFormat.Size = new System.Drawing.Size(250, 18);
            this.reportPdfFormat.TabIndex = 1;
            this.reportPdfFormat.Text = SRDialogs.PdfDocument;
            // 
            // radGroupBox12
            // 
            this.radGroupBox12.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox12.Controls.Add(this.reportTemplate);
            this.radGroupBox12.Controls.Add(this.reportTemplateBrowse);
            this.radGroupBox12.HeaderText = SRDialogs.ReportTemplateFolder;
            this.radGroupBox12.Location = new System.Drawing.Point(10, 76);
            this.radGroupBox12.Name = "radGroupBox12";
            this.radGroupBox12.Size = new System.Drawing.Size(610, 60);
            this.radGroupBox12.TabIndex = 1;
            this.radGroupBox12.Text = SRDialogs.ReportTemplateFolder;
            // 
            // reportTemplate
            // 
            this.reportTemplate.Location = new System.Drawing.Point(10, 28);
            this.reportTemplate.Name = "reportTemplate";
            this.reportTemplate.Size = new System.Drawing.Size(484, 20);
            this.reportTemplate.TabIndex = 0;
            // 
            // reportTemplateBrowse
            // 
            this.reportTemplateBrowse.Location = new System.Drawing.Point(504, 26);
            this.reportTemplateBrowse.Name = "reportTemplateBrowse";
            this.reportTemplateBrowse.Size = new System.Drawing.Size(96, 24);
            this.reportTemplateBrowse.TabIndex = 1;
            this.reportTemplateBrowse.Text = SRDialogs.Browse;
            // 
            // radGroupBox13
            // 
            this.radGroupBox13.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox13.Controls.Add(this.reportOpenAfterGeneration);
            this.radGroupBox13.HeaderText = SRDialogs.AfterGeneration;
            this.radGroupBox13.Location = new System.Drawing.Point(10, 146);
            this.radGroupBox13.Name = "radGroupBox13";
            this.radGroupBox13.Size = new System.Drawing.Size(610, 56);
            this.radGroupBox13.TabIndex = 2;
            this.radGroupBox13.Text = SRDialogs.AfterGeneration;
            // 
            // reportOpenAfterGeneration
            // 
            this.reportOpenAfterGeneration.Location = new System.Drawing.Point(10, 28);
            this.reportOpenAfterGeneration.Name = "reportOpenAfterGeneration";
            this.reportOpenAfterGeneration.Size = new System.Drawing.Size(580, 18);
            this.reportOpenAfterGeneration.TabIndex = 0;
            this.reportOpenAfterGeneration.Text = SRDialogs.OpenReportAfterGeneration;
            // 
            // ApplicationOptionsDlg
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(660, 600);
            this.Controls.Add(this.pages);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplicationOptionsDlg";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = SRGeneral.ApplicationOptionsTitle;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ApplicationOptionsDlg_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ApplicationOptionsDlg_FormClosed);
            this.Load += new System.EventHandler(this.ApplicationOptionsDlg_Load);
            this.Shown += new System.EventHandler(this.ApplicationOptionsDlg_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.reportOpenAfterGeneration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox13)).EndInit();
            this.radGroupBox13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportTemplateBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox12)).EndInit();
            this.radGroupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportPdfFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDocxFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.reportingPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3ProjectedWorkTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3ExceedanceTimeLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3ExchangeRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3CriterionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3Threshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3PropertiesGroupBox)).EndInit();
            this.dosimeter3PropertiesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3Setup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter3SetupEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox6)).EndInit();
            this.radGroupBox6.ResumeLayout(false);
            this.dosimeter3ScrollablePanel.ResumeLayout(false);
            this.Dosimeter3Page.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2ProjectedWorkTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2ExceedanceTimeLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2ExchangeRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2CriterionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2Threshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2PropertiesGroupBox)).EndInit();
            this.dosimeter2PropertiesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2Setup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter2SetupEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            this.dosimeter2ScrollablePanel.ResumeLayout(false);
            this.dosimeter2Page.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1IsoCriterionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1ProjectedWorkTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1ExceedanceTimeLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1ExchangeRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1CriterionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1Threshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1PropertiesGroupBox)).EndInit();
            this.dosimeter1PropertiesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1Setup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dosimeter1SetupGroupBox)).EndInit();
            this.dosimeter1SetupGroupBox.ResumeLayout(false);
            this.dosimater1ScrollablePanel.ResumeLayout(false);
            this.dosimeter1Page.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dosimeterPages)).EndInit();
            this.dosimeterPages.ResumeLayout(false);
            this.radScrollablePanel1.ResumeLayout(false);
            this.dosimetersPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox10)).EndInit();
            this.radGroupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox9)).EndInit();
            this.radGroupBox9.ResumeLayout(false);
            this.octaveViewPageScrollablePanel.ResumeLayout(false);
            this.octaveViewPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectedGroupBox)).EndInit();
            this.selectedGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.availableGroupBox)).EndInit();
            this.availableGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox16)).EndInit();
            this.radGroupBox16.ResumeLayout(false);
            this.summaryScrollablePanel.ResumeLayout(false);
            this.summaryViewPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox8)).EndInit();
            this.radGroupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox7)).EndInit();
            this.radGroupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox15)).EndInit();
            this.radGroupBox15.ResumeLayout(false);
            this.archiveScrollablePanel.ResumeLayout(false);
            this.archiveViewPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewPages)).EndInit();
            this.viewPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox14)).EndInit();
            this.radGroupBox14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.saveAsViewConfigButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveViewConfigButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openViewConfigButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newViewConfigButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).EndInit();
            this.radGroupBox5.ResumeLayout(false);
            this.viewPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.archiveFolderDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveFolderAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveFoldersBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.archiveFoldersGroupBox)).EndInit();
            this.archiveFoldersGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deleteAfterDownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteAfterDownloadGroupBox)).EndInit();
            this.deleteAfterDownloadGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dontAskMeAgain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.defaultResultOneMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultResultOneSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox11)).EndInit();
            this.radGroupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.archiveFolderBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox17)).EndInit();
            this.radGroupBox17.ResumeLayout(false);
            this.generalScrollablePanel.ResumeLayout(false);
            this.generalPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pages)).EndInit();
            this.pages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
