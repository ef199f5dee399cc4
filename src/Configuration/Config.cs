using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.Open_Result_Dlg;
using Lanrotia.NoiseSafe.Profile_Chart;
using Lanrotia.NoiseSafe.Profile_Chart.LimitLine;
using Lanrotia.NoiseSafe.Reporting;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.String_Resources;
using System.IO;
using static Lanrotia.NoiseSafe.Instrument_Interface.ReadCsvWorker;
using static Lanrotia.NoiseSafe.Open_Result_Dlg.OpenResultDlg;
using static Lanrotia.NoiseSafe.Reporting.ReportWorker;
using System.Windows.Forms;

namespace Lanrotia.NoiseSafe.Configuration
{
    /// <summary>
    /// Class wrapping a JSON file to store and recall configuration of the application
    /// </summary>
    public class Config
    {
        //Public Default file paths
        private const       String      DEFAULT_CONFIG_NAME                     = "configuration";
        /// <summary>
        /// Extension of the default settings file, combined with DEFAULT_CONFIG_NAME in the default
        /// config folder.
        /// </summary>
        public const        String      DEFAULT_CONFIG_EXT                      = ".acf";

        //Tracking if file has been modified
        private             bool        _isModified;

        /// <summary>
        /// The TraceLogLevel allows control of the log filters
        /// </summary>
        public int TraceLogLevel{ get; set; }

        /// <summary>
        /// The MainFormProperties contains information on the persistent preferences of the Main Form
        /// </summary>
        public MainFormProperties MainFormProperties { get; set; } = new MainFormProperties();

        /// <summary>
        /// The ArchiveFolder represents the location where Noise Safe saves results and configurations
        /// </summary>
        private string       _archiveFolder;
        public  string       ArchiveFolder
        {
            get { return _archiveFolder; }
            set
            {
                if (_archiveFolder != value)
                {
                    _archiveFolder = value;
                    SetIsModified();
                }
            }
        }

        /// <summary>
        /// The LastInstrumentConfigRecordLoaded allows persisting of instrument configurations
        /// </summary>
        private string       _lastInstrumentConfigRecordLoaded;
        public  string       LastInstrumentConfigRecordLoaded
        { 
            get
            {
                // If the stored folder no longer exists, the getter falls back to a "New"
                // instrument config in the default folder. It also overwrites the field without
                // setting the modified flag.
                if (_lastInstrumentConfigRecordLoaded != null && Directory.Exists(Path.GetDirectoryName(_lastInstrumentConfigRecordLoaded)))
                {
                    return _lastInstrumentConfigRecordLoaded;
                }
                else
                {
                    // Path.GetDirectoryName of a bare file name is empty, and Directory.Exists of
                    // that is false, so such a value always takes this default.
                    _lastInstrumentConfigRecordLoaded = Path.Combine(ApplicationHelper.DefaultInstrumentConfigFolder, SRGeneral.New + ".icf");
                    return _lastInstrumentConfigRecordLoaded;
                }
            }
            set 
            {
                if (_lastInstrumentConfigRecordLoaded != value)
                {
                    _lastInstrumentConfigRecordLoaded = value;
                    SetIsModified();
                }
            } 
        }

        /// <summary>
        /// The LastViewConfigPath is favoured over the "Default" View configs which are packaged with the application
        /// </summary>
        private string       _lastViewConfigPath;
        public  string       LastViewConfigPath
        { 
            get
            {
                return _lastViewConfigPath;
            }
            set 
            {
                if (_lastViewConfigPath != value)
                {
                    _lastViewConfigPath = value;
                    SetIsModified();
                }
            } 
        }

        /// <summary>
        /// The LastActiveArchiveFolder represents the last archive folder to open
        /// </summary>
        private string       _lastActiveArchiveFolder;
        public  string       LastActiveArchiveFolder
        { 
            get
            {
                return _lastActiveArchiveFolder;
            }
            set 
            {
                if (_lastActiveArchiveFolder != value)
                {
                    _lastActiveArchiveFolder = value;
                    SetIsModified();
                }
            } 
        }

        /// <summary>
        /// The LastReport Template Path is the selected template to use for report creation
        /// </summary>
        private string       _lastReportTemplatePath;
        public  string       LastReportTemplatePath
        { 
            get
            {
                // The same fallback as for instrument configs: a vanished folder resets to the
                // default template with a .docx extension, whatever ReportFormat is set to.
                if (_lastReportTemplatePath != null && Directory.Exists(Path.GetDirectoryName(_lastReportTemplatePath)))
                {
                    return _lastReportTemplatePath;
                }
                else
                {
                    _lastReportTemplatePath = Path.Combine(ApplicationHelper.DefaultReportTemplateFolder, ReportWorker.DEFAULT_TEMPLATE_NAME + ".docx");
                    return _lastReportTemplatePath;
                }
            }
            set 
            {
                if (_lastReportTemplatePath != value)
                {
                    _lastReportTemplatePath = value;
                    SetIsModified();
                }
            } 
        }

        /// <summary>
        /// The ReportFormat is the document type used when saving a report
        /// </summary>
        private EDocumentType _reportFormat;
        public  EDocumentType ReportFormat
        { 
            get
            {
                return _reportFormat;
            }
            set 
            {
                if (_reportFormat != value)
                {
                    _reportFormat = value;
                    SetIsModified();
                }
            } 
        }

        /// <summary>
        /// The LastReport folder persists the last report saved into a folder for recall
        /// </summary>
        private string       _lastReportFolder;
        public  string       LastReportFolder
        { 
            get
            {
                // This checks the folder itself, not its parent, because the value is a folder
                // rather than a file.
                if (_lastReportFolder != null && Directory.Exists(_lastReportFolder))
                {
                    return _lastReportFolder;
                }
                else
                {
                    _lastReportFolder = ApplicationHelper.DefaultReportFolder;
                    return _lastReportFolder;
                }
            }
            set 
            {
                if (_lastReportFolder != value)
                {
                    _lastReportFolder = value;
                    SetIsModified();
                }
            } 
        }

        /// <summary>
        /// Reports can be automatically opened after generation
        /// </summary>
        private bool _reportOpenAfterGeneration = true;
        public bool ReportOpenAfterGeneration
        {
            get
            {
                return _reportOpenAfterGeneration;
            }
            set
            {
                if (_reportOpenAfterGeneration != value)
                {
                    _reportOpenAfterGeneration = value;
                    SetIsModified();
                }
            }
        }

        /// <summary>
        /// The EResultSelection option defines the preferred result option when opening an archive
        /// </summary>
        public enum EResultSelection { OneSecond, OneMinute }

        /// <summary>
        /// The ResultSelection allows the user to separately view 1s or 1m results in Noise Safe
        /// </summary>
        private EResultSelection _resultSelection;
        /// <summary>
        /// This setter raises OnArchiveViewUpdate on every assignment, even an unchanged one, and
        /// never marks the config modified. ResultSelection is a view state and is not tracked as
        /// an unsaved edit.
        /// </summary>
        public  EResultSelection ResultSelection
        { 
            get
            {
                return _resultSelection;
            }
            set 
            {
                _resultSelection = value;
                // Subscribers run on the calling thread before the setter returns.
                OnArchiveViewUpdate?.Invoke(this, new EventArgs());
            } 
        }

        /// <summary>
        /// An event to allow update of all event subscribers when and archive view changes
        /// </summary>
        public event EventHandler OnArchiveViewUpdate;              // Used to update the rest of the view

        /// <summary>
        /// An option to report... asking the user if they want to open the report
        /// </summary>
        private bool dontAskMeAgain                 = true;

        /// <summary>
        /// An option to define the archive split boundary
        /// </summary>
        private int archiveViewSplit                = 300;

        /// <summary>
        /// An option to define the search split boundary
        /// </summary>
        private int searchViewSplit                 = 300;

        /// <summary>
        /// An option to define the left split boundary
        /// </summary>
        private int profileViewLeftSplit            = 300;

        /// <summary>
        /// An option to define the right split boundary
        /// </summary>
        private int profileViewRightSplit           = 300;

        /// <summary>
        /// An option to delete data from the instrument after download
        /// </summary>
        private bool _deleteAfterDownload;
        public bool DeleteAfterDownload
        {
            get
            {
                return _deleteAfterDownload;
            }
            set
            {
                if (_deleteAfterDownload != value)
                {
                    // The flag is set before the field here. Either order gives the same result,
                    // because nothing reads the flag in between.
                    SetIsModified();
                    _deleteAfterDownload = value;
                }
            }
        }

        /// <summary>
        /// An option to control how to deal with missing values when updating or importing an archive
        /// </summary>
        private EUpdateOption updateOption;
        public EUpdateOption UpdateOption { get => updateOption; set { if (updateOption != value) { updateOption = value; SetIsModified(); } } }

        /// <summary>
        /// An option to define wether to ask user about a report
        /// </summary>
        public bool DontAskMeAgain 
        {
            get { return dontAskMeAgain; }
            set 
            {
                if (dontAskMeAgain != value)
                { 
                    SetIsModified();
                    dontAskMeAgain = value;
                }
            }
        }

        /// <summary>
        /// An option to define the archive split location
        /// </summary>
        public int ArchiveViewSplit
        {
            get
            {
                return archiveViewSplit;
            }
            set
            {
                if (archiveViewSplit != value)
                {
                    SetIsModified();
                    archiveViewSplit = value;
                }
            }
        }

        /// <summary>
        /// An option to define the search split location
        /// </summary>
        public int SearchViewSplit
        {
            get
            {
                return searchViewSplit;
            }
            set
            {
                if (searchViewSplit != value)
                {
                    SetIsModified();
                    searchViewSplit = value;
                }
            }
        }

        /// <summary>
        /// An option to define the left split boundary for the profile view
        /// </summary>
        public int ProfileViewLeftSplit
        {
            get
            {
                return profileViewLeftSplit;
            }
            set
            {
                if (profileViewLeftSplit != value)
                {
                    SetIsModified();
                    profileViewLeftSplit = value;
                }
            }
        }

        /// <summary>
        /// An option to define the right split boundary for the profile view
        /// </summary>
        public int ProfileViewRightSplit
        {
            get
            {
                return profileViewRightSplit;
            }
            set
            {
                if (profileViewRightSplit != value)
                {
                    SetIsModified();
                    profileViewRightSplit = value;
                }
            }
        }

        //Profile Chart View Parameters
        /// <summary>
        /// An option to control the Y Axis
        /// </summary>
        private bool     _yAxisUseDefaultScale = true; // Defines if a default scale is to be used or alternative range to be used
        public  bool     YAxisUseDefaultScale
        { 
            get { return _yAxisUseDefaultScale; }  
            set 
            {
                if(value != _yAxisUseDefaultScale)
                { 
                    _yAxisUseDefaultScale = value;
                    SetIsModified();
                }
            }
        }

        /// <summary>
        /// An option to control the Y Axis minimum
        /// </summary>
        private double   _yAxisCustomMinimum = 30;
        public  double   YAxisCustomMinimum
        { 
            get { return _yAxisCustomMinimum; }  
            set
            {
                if(value != _yAxisCustomMinimum)
                {
                    _yAxisCustomMinimum = value;
                    SetIsModified();
                }
            }
        }

        /// <summary>
        /// An option to control the Y Axis maximum
        /// </summary>
        private double   _yAxisCustomMaximum = 145;
        public  double   YAxisCustomMaximum
        { 
            get { return _yAxisCustomMaximum; }  
            set 
            {
                if(value != _yAxisCustomMaximum)
                {
                    _yAxisCustomMaximum = value;
                    SetIsModified();
                }
            }
        }

        /// <summary>
        /// An option to control the link zoom
        /// </summary>
        private bool      _linkZoom = true; 
        public  bool      LinkZoom
        { 
            get { return _linkZoom; }
            set 
            {
                if(value != _linkZoom)
                {
                    _linkZoom = value;
                    SetIsModified();
                }
            }
        }

        /// <summary>
        /// An option to control the chart decorations
        /// </summary>
        private ProfileDecorations _profileDecorations = new ProfileDecorations();
        /// <summary>
        /// Replacing the whole object always marks the config modified. Changes made inside the
        /// object are not tracked.
        /// </summary>
        public  ProfileDecorations ProfileDecorations
        { 
            get { return _profileDecorations; }  
            set 
            {
                _profileDecorations = value;
                SetIsModified();
            }
        }

        /// <summary>
        /// An option to control the LimitLines
        /// </summary>
        private LimitLineOptions _profileLimitLine = new LimitLineOptions();
        public  LimitLineOptions ProfileLimitLine
        { 
            get { return _profileLimitLine; }  
            set 
            {
                _profileLimitLine = value;
                SetIsModified();
            }
        }

        /// <summary>
        /// An option to control the import hierarchy
        /// </summary>
        private List<EHierarchy> _csvImportHierarchy
            = new List<EHierarchy> { EHierarchy.Person, EHierarchy.Site, EHierarchy.Location, EHierarchy.Process };
        /// <summary>
        /// The list order is the import order. The default is Person, Site, Location, Process.
        /// Edits made in place through the getter do not set the modified flag.
        /// </summary>
        public  List<EHierarchy> CsvImportHierarchy
        { 
            get { return _csvImportHierarchy; }  
            set
            {
                _csvImportHierarchy = value;
                SetIsModified();
            }
        }

        /// <summary>
        /// The config should hold a default report template and default saved location...
        /// </summary>
        public Config()
        {
            // Set Blank Values to use sensible defaults
            ArchiveFolder = null;

            // The setter runs here, so a new Config starts out flagged as modified.
            ReportFormat = ReportWorker.EDocumentType.WordDocx;    
        }

        /// <summary>
        /// Reads a configuration JSON
        /// </summary>
        /// <returns></returns>
        public static Config Read()
        {
            // The default path is the default config folder plus "configuration.acf".
            return Read(Path.Combine(ApplicationHelper.DefaultConfigFolder,
                                       DEFAULT_CONFIG_NAME + DEFAULT_CONFIG_EXT));
        }

        /// <summary>
        /// Reads a configuration JSON from the specified path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Config Read(string path)
        {
            // A missing file returns null rather than a default Config, so the caller must supply
            // defaults.
            if (!File.Exists(path))
            {
                return null;
            }

            try
            {
                var serializer = new JsonSerializer();
                // Null values in the JSON are ignored, so absent or null entries keep the defaults
                // set by field initialisers and the constructor.
                serializer.NullValueHandling = NullValueHandling.Ignore;
                // Replace makes a stored list overwrite the default list. Without it the items
                // read from the file would be appended to the four default hierarchy entries,
                // duplicating them.
                serializer.ObjectCreationHandling = ObjectCreationHandling.Replace;
                using (var streamReader = new StreamReader(path))
                {
                    // Deserialising calls the public setters, so a loaded Config reports modified
                    // even if nothing has changed since the read.
                    return serializer.Deserialize(streamReader, typeof(Config)) as Config;
                }
            }
            catch (Exception x)
            {
                ApplicationTrace.ApplicationTraceWriter.Error("Config.Read()", string.Format("{0} {1}", x.Message, x.StackTrace));
                return null;
            }
        }

        /// <summary>
        /// Writes the config to the default path
        /// </summary>
        /// <returns></returns>
        public bool Write()
        {
            // This writes to the same default path that Read() uses.
            return Write(Path.Combine(ApplicationHelper.DefaultConfigFolder,
                                       DEFAULT_CONFIG_NAME + DEFAULT_CONFIG_EXT));
        }

        /// <summary>
        /// Writes the config to the specified path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool Write(string path)
        {
            try
            {
                var serializer = new JsonSerializer();
                // Null properties such as ArchiveFolder are left out of the file, which matches
                // the Ignore setting on read.
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.ObjectCreationHandling = ObjectCreationHandling.Replace;
                // StreamWriter truncates an existing file. An exception part way through can leave
                // a partial file, which the next Read logs and returns as null.
                using (var streamWriter = new StreamWriter(path))
                {
                    using (JsonWriter writer = new JsonTextWriter(streamWriter))
                    {
                        serializer.Serialize(writer, this);
                    }
                }
                // The modified flag is not cleared on a successful write.
                return true;
            }
            catch (Exception x)
            {
                ApplicationTrace.ApplicationTraceWriter.Error("Config.Write()", string.Format("{0} {1}", x.Message, x.StackTrace));
                return false;
            }
        }

        /// <summary>
        /// Allows the config save state to be tracked and reflected in the UI if required
        /// </summary>
        public void SetIsModified()
        {
            // The flag is never reset anywhere in this class, so once set it stays true for the
            // life of the instance.
            _isModified = true;
        }

        /// <summary>
        /// Allows the config save state to be read if required
        /// </summary>
        public bool GetIsModified()
        {
            return _isModified;
        }
    }
}
