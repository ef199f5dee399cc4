namespace Lanrotia.NoiseSafe.String_Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "3.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    public class SROctave {
        
        private static System.Resources.ResourceManager _resourceManager;

        private static object _internalSyncObject;

        private static System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public SROctave() {
        }

        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if ((_resourceManager == null)) {
                    System.Threading.Monitor.Enter(InternalSyncObject);
                    try  {
                        if ((_resourceManager == null)) {
                            System.Threading.Interlocked.Exchange(ref _resourceManager, new System.Resources.ResourceManager("Lanrotia.NoiseSafe.String_Resources.SROctave", typeof(SROctave).Assembly));
                        }
                    }
                    finally {
                        System.Threading.Monitor.Exit(InternalSyncObject);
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

        /// <summary>
        ///   Looks up a localized string similar to Legend.
        /// </summary>
        public static string Legend {
            get {
                return ResourceManager.GetString("Legend", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Chart.
        /// </summary>
        public static string OctaveChartContextMenuCopyItem {
            get {
                return ResourceManager.GetString("OctaveChartContextMenuCopyItem", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Chart Data.
        /// </summary>
        public static string OctaveChartContextMenuCopyTextItem {
            get {
                return ResourceManager.GetString("OctaveChartContextMenuCopyTextItem", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chart Operations.
        /// </summary>
        public static string OctaveChartContextMenuHeaderItem {
            get {
                return ResourceManager.GetString("OctaveChartContextMenuHeaderItem", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page Setup.
        /// </summary>
        public static string OctaveChartContextMenuPageSetupItem {
            get {
                return ResourceManager.GetString("OctaveChartContextMenuPageSetupItem", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        public static string OctaveChartContextMenuPrintItem {
            get {
                return ResourceManager.GetString("OctaveChartContextMenuPrintItem", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Chart As.
        /// </summary>
        public static string OctaveChartContextMenuSaveImageAsItem {
            get {
                return ResourceManager.GetString("OctaveChartContextMenuSaveImageAsItem", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Octave Charts.
        /// </summary>
        public static string OctaveCharts {
            get {
                return ResourceManager.GetString("OctaveCharts", _resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data Values: .
        /// </summary>
        public static string TableHeading {
            get {
                return ResourceManager.GetString("TableHeading", _resourceCulture);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
        public class ResourceNames {
            
            public const string Legend = "Legend";

            public const string OctaveChartContextMenuCopyItem = "OctaveChartContextMenuCopyItem";

            public const string OctaveChartContextMenuCopyTextItem = "OctaveChartContextMenuCopyTextItem";

            public const string OctaveChartContextMenuHeaderItem = "OctaveChartContextMenuHeaderItem";

            public const string OctaveChartContextMenuPageSetupItem = "OctaveChartContextMenuPageSetupItem";

            public const string OctaveChartContextMenuPrintItem = "OctaveChartContextMenuPrintItem";

            public const string OctaveChartContextMenuSaveImageAsItem = "OctaveChartContextMenuSaveImageAsItem";

            public const string OctaveCharts = "OctaveCharts";

            public const string TableHeading = "TableHeading";
            
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            public ResourceNames() {
            }
        }
    }
}
