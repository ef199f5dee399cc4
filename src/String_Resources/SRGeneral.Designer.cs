namespace Lanrotia.NoiseSafe.String_Resources
{


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    public class SRGeneral
    {

        private static global::System.Resources.ResourceManager _resourceManager;

        private static object _internalSyncObject;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public SRGeneral()
        {
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static object InternalSyncObject
        {
            get
            {
                if ((_internalSyncObject == null))
                {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((_resourceManager == null))
                {
                    lock (InternalSyncObject)
                    {
                        if ((_resourceManager == null))
                        {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lanrotia.NoiseSafe.String_Resources.SRGeneral", typeof(SRGeneral).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                }
                return _resourceManager;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }

        public class ResourceNames
        {
            public const string AboutTitle = "AboutTitle";
            public const string All = "All";
            public const string AppConfigFilter = "AppConfigFilter";
            public const string ApplicationConfigFolder = "ApplicationConfigFolder";
            public const string ApplicationGuiName = "ApplicationGuiName";
            public const string ApplicationOptionsChangedSave = "ApplicationOptionsChangedSave";
            public const string ApplicationOptionsTitle = "ApplicationOptionsTitle";
            public const string AppLoadingPleaseWait = "AppLoadingPleaseWait";
            public const string BrowseForArchiveFolder = "BrowseForArchiveFolder";
            public const string Cancel = "Cancel";
            public const string ClickForFolderBrowse = "ClickForFolderBrowse";
            public const string CloseAppNow = "CloseAppNow";
            public const string CompanyName = "CompanyName";
            public const string ConfirmDeleteAll = "ConfirmDeleteAll";
            public const string ConfirmDeleteFile = "ConfirmDeleteFile";
            public const string ConfirmDeleteFiles = "ConfirmDeleteFiles";
            public const string CsvFileFilter = "CsvFileFilter";
            public const string CsvReadNotAllowed = "CsvReadNotAllowed";
            public const string Custom = "Custom";
            public const string DataFolder = "DataFolder";
            public const string Default = "Default";
            public const string DeleteAllResultsFailed = "DeleteAllResultsFailed";
            public const string DeleteAllResultsSuccessful = "DeleteAllResultsSuccessful";
            public const string ErrorWritingConfig = "ErrorWritingConfig";
            public const string ErrorWritingResult = "ErrorWritingResult";
            public const string ErrorWritingViewConfig = "ErrorWritingViewConfig";
            public const string ExecutingCommand = "ExecutingCommand";
            public const string False = "False";
            public const string FileOfSameNameExists = "FileOfSameNameExists";
            public const string FolderExistsInArchiveList = "FolderExistsInArchiveList";
            public const string FolderOfSameNameExists = "FolderOfSameNameExists";
            public const string Ignore = "Ignore";
            public const string InstrumentConfigFilter = "InstrumentConfigFilter";
            public const string InstrumentConfigOpenDlgTitle = "InstrumentConfigOpenDlgTitle";
            public const string InstrumentConfigSaveAsDlgTitle = "InstrumentConfigSaveAsDlgTitle";
            public const string InstrumentsFolder = "InstrumentsFolder";
            public const string LoadedDefaultViewConfig = "LoadedDefaultViewConfig";
            public const string LoadingPagePleaseWait = "LoadingPagePleaseWait";
            public const string Location = "Location";
            public const string MakeNewViewConfig = "MakeNewViewConfig";
            public const string Motion = "Motion";
            public const string Moving = "Moving";
            public const string New = "New";
            public const string NewFolder = "NewFolder";
            public const string No = "No";
            public const string NoDataFolderSet = "NoDataFolderSet";
            public const string None = "None";
            public const string NoProfile = "NoProfile";
            public const string Person = "Person";
            public const string PlayingAudioNote = "PlayingAudioNote";
            public const string ProblemDeletingFile = "ProblemDeletingFile";
            public const string Process = "Process";
            public const string ReadingConfigFromInstrument = "ReadingConfigFromInstrument";
            public const string Ready = "Ready";
            public const string ReportFolder = "ReportFolder";
            public const string ReportTemplatesFolder = "ReportTemplatesFolder";
            public const string RtcUpdateFailed = "RtcUpdateFailed";
            public const string RtcUpdateSuccessful = "RtcUpdateSuccessful";
            public const string SaveChangesToResult = "SaveChangesToResult";
            public const string SaveCurrentViewConfigText = "SaveCurrentViewConfigText";
            public const string SaveResultBeforeReport = "SaveResultBeforeReport";
            public const string SelectBinaryFilesTitle = "SelectBinaryFilesTitle";
            public const string SelectCsvFilesTitle = "SelectCsvFilesTitle";
            public const string Site = "Site";
            public const string Stationary = "Stationary";
            public const string Stop = "Stop";
            public const string True = "True";
            public const string UnableToMoveFolder = "UnableToMoveFolder";
            public const string UserGuideFolder = "UserGuideFolder";
            public const string View = "View";
            public const string ViewConfigFileIsReadOnly = "ViewConfigFileIsReadOnly";
            public const string ViewConfigFilter = "ViewConfigFilter";
            public const string ViewConfigOpenDlgTitle = "ViewConfigOpenDlgTitle";
            public const string ViewConfigSaveAsDlgTitle = "ViewConfigSaveAsDlgTitle";
            public const string ViewsFolder = "ViewsFolder";
            public const string WritingConfigToInstrument = "WritingConfigToInstrument";
            public const string Yes = "Yes";
        }

        public static string AboutTitle
        {
            get
            {
                return ResourceManager.GetString("AboutTitle", _resourceCulture);
            }
        }

        public static string All
        {
            get
            {
                return ResourceManager.GetString("All", _resourceCulture);
            }
        }

        public static string AppConfigFilter
        {
            get
            {
                return ResourceManager.GetString("AppConfigFilter", _resourceCulture);
            }
        }

        public static string ApplicationConfigFolder
        {
            get
            {
                return ResourceManager.GetString("ApplicationConfigFolder", _resourceCulture);
            }
        }

        public static string ApplicationGuiName
        {
            get
            {
                return ResourceManager.GetString("ApplicationGuiName", _resourceCulture);
            }
        }

        public static string ApplicationOptionsChangedSave
        {
            get
            {
                return ResourceManager.GetString("ApplicationOptionsChangedSave", _resourceCulture);
            }
        }

        public static string ApplicationOptionsTitle
        {
            get
            {
                return ResourceManager.GetString("ApplicationOptionsTitle", _resourceCulture);
            }
        }

        public static string AppLoadingPleaseWait
        {
            get
            {
                return ResourceManager.GetString("AppLoadingPleaseWait", _resourceCulture);
            }
        }

        public static string BrowseForArchiveFolder
        {
            get
            {
                return ResourceManager.GetString("BrowseForArchiveFolder", _resourceCulture);
            }
        }

        public static string Cancel
        {
            get
            {
                return ResourceManager.GetString("Cancel", _resourceCulture);
            }
        }

        public static string ClickForFolderBrowse
        {
            get
            {
                return ResourceManager.GetString("ClickForFolderBrowse", _resourceCulture);
            }
        }

        public static string CloseAppNow
        {
            get
            {
                return ResourceManager.GetString("CloseAppNow", _resourceCulture);
            }
        }

        public static string CompanyName
        {
            get
            {
                return ResourceManager.GetString("CompanyName", _resourceCulture);
            }
        }

        public static string ConfirmDeleteAll
        {
            get
            {
                return ResourceManager.GetString("ConfirmDeleteAll", _resourceCulture);
            }
        }

        public static string ConfirmDeleteFile
        {
            get
            {
                return ResourceManager.GetString("ConfirmDeleteFile", _resourceCulture);
            }
        }

        public static string ConfirmDeleteFiles
        {
            get
            {
                return ResourceManager.GetString("ConfirmDeleteFiles", _resourceCulture);
            }
        }

        public static string CsvFileFilter
        {
            get
            {
                return ResourceManager.GetString("CsvFileFilter", _resourceCulture);
            }
        }

        public static string CsvReadNotAllowed
        {
            get
            {
                return ResourceManager.GetString("CsvReadNotAllowed", _resourceCulture);
            }
        }

        public static string Custom
        {
            get
            {
                return ResourceManager.GetString("Custom", _resourceCulture);
            }
        }

        public static string DataFolder
        {
            get
            {
                return ResourceManager.GetString("DataFolder", _resourceCulture);
            }
        }

        public static string Default
        {
            get
            {
                return ResourceManager.GetString("Default", _resourceCulture);
            }
        }

        public static string DeleteAllResultsFailed
        {
            get
            {
                return ResourceManager.GetString("DeleteAllResultsFailed", _resourceCulture);
            }
        }

        public static string DeleteAllResultsSuccessful
        {
            get
            {
                return ResourceManager.GetString("DeleteAllResultsSuccessful", _resourceCulture);
            }
        }

        public static string ErrorWritingConfig
        {
            get
            {
                return ResourceManager.GetString("ErrorWritingConfig", _resourceCulture);
            }
        }

        public static string ErrorWritingResult
        {
            get
            {
                return ResourceManager.GetString("ErrorWritingResult", _resourceCulture);
            }
        }

        public static string ErrorWritingViewConfig
        {
            get
            {
                return ResourceManager.GetString("ErrorWritingViewConfig", _resourceCulture);
            }
        }

        public static string ExecutingCommand
        {
            get
            {
                return ResourceManager.GetString("ExecutingCommand", _resourceCulture);
            }
        }

        public static string False
        {
            get
            {
                return ResourceManager.GetString("False", _resourceCulture);
            }
        }

        public static string FileOfSameNameExists
        {
            get
            {
                return ResourceManager.GetString("FileOfSameNameExists", _resourceCulture);
            }
        }

        public static string FolderExistsInArchiveList
        {
            get
            {
                return ResourceManager.GetString("FolderExistsInArchiveList", _resourceCulture);
            }
        }

        public static string FolderOfSameNameExists
        {
            get
            {
                return ResourceManager.GetString("FolderOfSameNameExists", _resourceCulture);
            }
        }

        public static string Ignore
        {
            get
            {
                return ResourceManager.GetString("Ignore", _resourceCulture);
            }
        }

        public static string InstrumentConfigFilter
        {
            get
            {
                return ResourceManager.GetString("InstrumentConfigFilter", _resourceCulture);
            }
        }

        public static string InstrumentConfigOpenDlgTitle
        {
            get
            {
                return ResourceManager.GetString("InstrumentConfigOpenDlgTitle", _resourceCulture);
            }
        }

        public static string InstrumentConfigSaveAsDlgTitle
        {
            get
            {
                return ResourceManager.GetString("InstrumentConfigSaveAsDlgTitle", _resourceCulture);
            }
        }

        public static string InstrumentsFolder
        {
            get
            {
                return ResourceManager.GetString("InstrumentsFolder", _resourceCulture);
            }
        }

        public static string LoadedDefaultViewConfig
        {
            get
            {
                return ResourceManager.GetString("LoadedDefaultViewConfig", _resourceCulture);
            }
        }

        public static string LoadingPagePleaseWait
        {
            get
            {
                return ResourceManager.GetString("LoadingPagePleaseWait", _resourceCulture);
            }
        }

        public static string Location
        {
            get
            {
                return ResourceManager.GetString("Location", _resourceCulture);
            }
        }

        public static string MakeNewViewConfig
        {
            get
            {
                return ResourceManager.GetString("MakeNewViewConfig", _resourceCulture);
            }
        }

        public static string Motion
        {
            get
            {
                return ResourceManager.GetString("Motion", _resourceCulture);
            }
        }

        public static string Moving
        {
            get
            {
                return ResourceManager.GetString("Moving", _resourceCulture);
            }
        }

        public static string New
        {
            get
            {
                return ResourceManager.GetString("New", _resourceCulture);
            }
        }

        public static string NewFolder
        {
            get
            {
                return ResourceManager.GetString("NewFolder", _resourceCulture);
            }
        }

        public static string No
        {
            get
            {
                return ResourceManager.GetString("No", _resourceCulture);
            }
        }

        public static string NoDataFolderSet
        {
            get
            {
                return ResourceManager.GetString("NoDataFolderSet", _resourceCulture);
            }
        }

        public static string None
        {
            get
            {
                return ResourceManager.GetString("None", _resourceCulture);
            }
        }

        public static string NoProfile
        {
            get
            {
                return ResourceManager.GetString("NoProfile", _resourceCulture);
            }
        }

        public static string Person
        {
            get
            {
                return ResourceManager.GetString("Person", _resourceCulture);
            }
        }

        public static string PlayingAudioNote
        {
            get
            {
                return ResourceManager.GetString("PlayingAudioNote", _resourceCulture);
            }
        }

        public static string ProblemDeletingFile
        {
            get
            {
                return ResourceManager.GetString("ProblemDeletingFile", _resourceCulture);
            }
        }

        public static string Process
        {
            get
            {
                return ResourceManager.GetString("Process", _resourceCulture);
            }
        }

        public static string ReadingConfigFromInstrument
        {
            get
            {
                return ResourceManager.GetString("ReadingConfigFromInstrument", _resourceCulture);
            }
        }

        public static string Ready
        {
            get
            {
                return ResourceManager.GetString("Ready", _resourceCulture);
            }
        }

        public static string ReportFolder
        {
            get
            {
                return ResourceManager.GetString("ReportFolder", _resourceCulture);
            }
        }

        public static string ReportTemplatesFolder
        {
            get
            {
                return ResourceManager.GetString("ReportTemplatesFolder", _resourceCulture);
            }
        }

        public static string RtcUpdateFailed
        {
            get
            {
                return ResourceManager.GetString("RtcUpdateFailed", _resourceCulture);
            }
        }

        public static string RtcUpdateSuccessful
        {
            get
            {
                return ResourceManager.GetString("RtcUpdateSuccessful", _resourceCulture);
            }
        }

        public static string SaveChangesToResult
        {
            get
            {
                return ResourceManager.GetString("SaveChangesToResult", _resourceCulture);
            }
        }

        public static string SaveCurrentViewConfigText
        {
            get
            {
                return ResourceManager.GetString("SaveCurrentViewConfigText", _resourceCulture);
            }
        }

        public static string SaveResultBeforeReport
        {
            get
            {
                return ResourceManager.GetString("SaveResultBeforeReport", _resourceCulture);
            }
        }

        public static string SelectBinaryFilesTitle
        {
            get
            {
                return ResourceManager.GetString("SelectBinaryFilesTitle", _resourceCulture);
            }
        }

        public static string SelectCsvFilesTitle
        {
            get
            {
                return ResourceManager.GetString("SelectCsvFilesTitle", _resourceCulture);
            }
        }

        public static string Site
        {
            get
            {
                return ResourceManager.GetString("Site", _resourceCulture);
            }
        }

        public static string Stationary
        {
            get
            {
                return ResourceManager.GetString("Stationary", _resourceCulture);
            }
        }

        public static string Stop
        {
            get
            {
                return ResourceManager.GetString("Stop", _resourceCulture);
            }
        }

        public static string True
        {
            get
            {
                return ResourceManager.GetString("True", _resourceCulture);
            }
        }

        public static string UnableToMoveFolder
        {
            get
            {
                return ResourceManager.GetString("UnableToMoveFolder", _resourceCulture);
            }
        }

        public static string UserGuideFolder
        {
            get
            {
                return ResourceManager.GetString("UserGuideFolder", _resourceCulture);
            }
        }

        public static string View
        {
            get
            {
                return ResourceManager.GetString("View", _resourceCulture);
            }
        }

        public static string ViewConfigFileIsReadOnly
        {
            get
            {
                return ResourceManager.GetString("ViewConfigFileIsReadOnly", _resourceCulture);
            }
        }

        public static string ViewConfigFilter
        {
            get
            {
                return ResourceManager.GetString("ViewConfigFilter", _resourceCulture);
            }
        }

        public static string ViewConfigOpenDlgTitle
        {
            get
            {
                return ResourceManager.GetString("ViewConfigOpenDlgTitle", _resourceCulture);
            }
        }

        public static string ViewConfigSaveAsDlgTitle
        {
            get
            {
                return ResourceManager.GetString("ViewConfigSaveAsDlgTitle", _resourceCulture);
            }
        }

        public static string ViewsFolder
        {
            get
            {
                return ResourceManager.GetString("ViewsFolder", _resourceCulture);
            }
        }

        public static string WritingConfigToInstrument
        {
            get
            {
                return ResourceManager.GetString("WritingConfigToInstrument", _resourceCulture);
            }
        }

        public static string Yes
        {
            get
            {
                return ResourceManager.GetString("Yes", _resourceCulture);
            }
        }

        public static string AppConfigFilterFormat(object arg0)
        {
            return string.Format(SRGeneral.Culture, AppConfigFilter, arg0);
        }

        public static string ConfirmDeleteAllFormat(object arg0)
        {
            return string.Format(SRGeneral.Culture, ConfirmDeleteAll, arg0);
        }

        public static string ErrorWritingResultFormat(object arg0)
        {
            return string.Format(SRGeneral.Culture, ErrorWritingResult, arg0);
        }

        public static string ExecutingCommandFormat(object arg0)
        {
            return string.Format(SRGeneral.Culture, ExecutingCommand, arg0);
        }

        public static string FileOfSameNameExistsFormat(object arg0, object arg1)
        {
            return string.Format(SRGeneral.Culture, FileOfSameNameExists, arg0, arg1);
        }

        public static string FolderOfSameNameExistsFormat(object arg0, object arg1)
        {
            return string.Format(SRGeneral.Culture, FolderOfSameNameExists, arg0, arg1);
        }

        public static string InstrumentConfigFilterFormat(object arg0)
        {
            return string.Format(SRGeneral.Culture, InstrumentConfigFilter, arg0);
        }

        public static string LoadedDefaultViewConfigFormat(object arg0)
        {
            return string.Format(SRGeneral.Culture, LoadedDefaultViewConfig, arg0);
        }

        public static string ProblemDeletingFileFormat(object arg0)
        {
            return string.Format(SRGeneral.Culture, ProblemDeletingFile, arg0);
        }

        public static string SaveChangesToResultFormat(object arg0)
        {
            return string.Format(SRGeneral.Culture, SaveChangesToResult, arg0);
        }

        public static string SaveCurrentViewConfigTextFormat(object arg0)
        {
            return string.Format(SRGeneral.Culture, SaveCurrentViewConfigText, arg0);
        }

        public static string UnableToMoveFolderFormat(object arg0, object arg1)
        {
            return string.Format(SRGeneral.Culture, UnableToMoveFolder, arg0, arg1);
        }

        public static string ViewConfigFilterFormat(object arg0)
        {
            return string.Format(SRGeneral.Culture, ViewConfigFilter, arg0);
        }
    }
}
