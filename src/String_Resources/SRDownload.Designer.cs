namespace Lanrotia.NoiseSafe.String_Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    public class SRDownload {

        public class ResourceNames {
            public const string ArchiveFolderUnavailable = "ArchiveFolderUnavailable";
            public const string BinaryFileFilter = "BinaryFileFilter";
            public const string BinaryReading = "BinaryReading";
            public const string BinaryReadNotAllowed = "BinaryReadNotAllowed";
            public const string CsvImportComplete = "CsvImportComplete";
            public const string CsvImportFailed = "CsvImportFailed";
            public const string CsvImportIncomplete = "CsvImportIncomplete";
            public const string CsvReading = "CsvReading";
            public const string DownloadCancelledPleaseWait = "DownloadCancelledPleaseWait";
            public const string DownloadComplete = "DownloadComplete";
            public const string DownloadIncomplete = "DownloadIncomplete";
            public const string Downloading = "Downloading";
            public const string DownloadingXofY = "DownloadingXofY";
            public const string ImportingXofY = "ImportingXofY";
            public const string SpecifyArchiveFolder = "SpecifyArchiveFolder";
            public const string UnavailableWithThisFirmware = "UnavailableWithThisFirmware";
        }

        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        /// <summary>
        ///   Class constructor
        /// </summary>
        public SRDownload() {
        }

        /// <summary>
        ///   Returns the cached Synchronization Object used for thread safety within
        ///   this class.
        ///   </summary>
        public static object InternalSyncObject {
            get {
                if (_internalSyncObject == null) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if (_resourceManager == null) {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Lanrotia.NoiseSafe.String_Resources.SRDownload", typeof(SRDownload).Assembly));
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static string ArchiveFolderUnavailable {
            get {
                return ResourceManager.GetString("ArchiveFolderUnavailable", _resourceCulture);
            }
        }
        
        public static string BinaryFileFilter {
            get {
                return ResourceManager.GetString("BinaryFileFilter", _resourceCulture);
            }
        }
        
        public static string BinaryReading {
            get {
                return ResourceManager.GetString("BinaryReading", _resourceCulture);
            }
        }
        
        public static string BinaryReadNotAllowed {
            get {
                return ResourceManager.GetString("BinaryReadNotAllowed", _resourceCulture);
            }
        }
        
        public static string CsvImportComplete {
            get {
                return ResourceManager.GetString("CsvImportComplete", _resourceCulture);
            }
        }
        
        public static string CsvImportFailed {
            get {
                return ResourceManager.GetString("CsvImportFailed", _resourceCulture);
            }
        }
        
        public static string CsvImportIncomplete {
            get {
                return ResourceManager.GetString("CsvImportIncomplete", _resourceCulture);
            }
        }
        
        public static string CsvReading {
            get {
                return ResourceManager.GetString("CsvReading", _resourceCulture);
            }
        }
        
        public static string DownloadCancelledPleaseWait {
            get {
                return ResourceManager.GetString("DownloadCancelledPleaseWait", _resourceCulture);
            }
        }
        
        public static string DownloadComplete {
            get {
                return ResourceManager.GetString("DownloadComplete", _resourceCulture);
            }
        }
        
        public static string DownloadIncomplete {
            get {
                return ResourceManager.GetString("DownloadIncomplete", _resourceCulture);
            }
        }
        
        public static string Downloading {
            get {
                return ResourceManager.GetString("Downloading", _resourceCulture);
            }
        }
        
        public static string DownloadingXofY {
            get {
                return ResourceManager.GetString("DownloadingXofY", _resourceCulture);
            }
        }
        
        public static string ImportingXofY {
            get {
                return ResourceManager.GetString("ImportingXofY", _resourceCulture);
            }
        }
        
        public static string SpecifyArchiveFolder {
            get {
                return ResourceManager.GetString("SpecifyArchiveFolder", _resourceCulture);
            }
        }
        
        public static string UnavailableWithThisFirmware {
            get {
                return ResourceManager.GetString("UnavailableWithThisFirmware", _resourceCulture);
            }
        }
        
        public static string ArchiveFolderUnavailableFormat(object arg0) {
            return string.Format(_resourceCulture, ArchiveFolderUnavailable, arg0);
        }
        
        public static string BinaryFileFilterFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, BinaryFileFilter, arg0, arg1);
        }
        
        public static string CsvImportIncompleteFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, CsvImportIncomplete, arg0, arg1);
        }
        
        public static string DownloadingXofYFormat(object arg0, object arg1, object arg2) {
            return string.Format(_resourceCulture, DownloadingXofY, arg0, arg1, arg2);
        }
        
        public static string ImportingXofYFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, ImportingXofY, arg0, arg1);
        }
   }
}
