namespace Lanrotia.NoiseSafe.String_Resources
{


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    public class SRInstrumentConfiguration
    {

        private static global::System.Resources.ResourceManager _resourceManager;

        private static object _internalSyncObject;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public SRInstrumentConfiguration()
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
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lanrotia.NoiseSafe.String_Resources.SRInstrumentConfiguration", typeof(SRInstrumentConfiguration).Assembly);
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
            public const string Acgih = "Acgih";
            public const string BluetoothIndeterminate = "BluetoothIndeterminate";
            public const string ConfigurationMenuClockOnly = "ConfigurationMenuClockOnly";
            public const string Custom = "Custom";
            public const string dBOneDp = "dBOneDp";
            public const string dBZeroDp = "dBZeroDp";
            public const string Disabled = "Disabled";
            public const string DisplayScrollingAutomatic = "DisplayScrollingAutomatic";
            public const string DisplayScrollingKeyPress = "DisplayScrollingKeyPress";
            public const string DisplaySizeCompact = "DisplaySizeCompact";
            public const string DisplaySizeLarge = "DisplaySizeLarge";
            public const string DisplayTimeoutAlwaysOn = "DisplayTimeoutAlwaysOn";
            public const string Enabled = "Enabled";
            public const string FrequencyWeightedA = "FrequencyWeightedA";
            public const string FrequencyWeightedZ = "FrequencyWeightedZ";
            public const string Friday = "Friday";
            public const string InstrumentConfiguration = "InstrumentConfiguration";
            public const string Iso9612Leq = "Iso9612Leq";
            public const string IsoAusNzLeq = "IsoAusNzLeq";
            public const string Minutes1 = "Minutes1";
            public const string Minutes10 = "Minutes10";
            public const string Minutes2 = "Minutes2";
            public const string Minutes20 = "Minutes20";
            public const string Minutes5 = "Minutes5";
            public const string Monday = "Monday";
            public const string Msha = "Msha";
            public const string NoDeviceFound = "NoDeviceFound";
            public const string Off = "Off";
            public const string OneMinuteProfile = "OneMinuteProfile";
            public const string OneSecondProfile = "OneSecondProfile";
            public const string OshaHc = "OshaHc";
            public const string OshaPel = "OshaPel";
            public const string Q3 = "Q3";
            public const string Q5 = "Q5";
            public const string ReadConfigFromDevice = "ReadConfigFromDevice";
            public const string ReadFailure = "ReadFailure";
            public const string ReadSuccessful = "ReadSuccessful";
            public const string Saturday = "Saturday";
            public const string Seconds10 = "Seconds10";
            public const string Seconds20 = "Seconds20";
            public const string Seconds30 = "Seconds30";
            public const string Seconds5 = "Seconds5";
            public const string ShowAll = "ShowAll";
            public const string ShowNone = "ShowNone";
            public const string Sunday = "Sunday";
            public const string Thursday = "Thursday";
            public const string TimerModeFixedMeasurementDuration = "TimerModeFixedMeasurementDuration";
            public const string TimerModeProgramTimer = "TimerModeProgramTimer";
            public const string TimeWeightedFast = "TimeWeightedFast";
            public const string TimeWeightedSlow = "TimeWeightedSlow";
            public const string Tuesday = "Tuesday";
            public const string Wednesday = "Wednesday";
            public const string WriteConfigToDevice = "WriteConfigToDevice";
            public const string WriteFailure = "WriteFailure";
            public const string WriteSuccessful = "WriteSuccessful";
        }

        public static string Acgih
        {
            get
            {
                return ResourceManager.GetString("Acgih", _resourceCulture);
            }
        }

        public static string BluetoothIndeterminate
        {
            get
            {
                return ResourceManager.GetString("BluetoothIndeterminate", _resourceCulture);
            }
        }

        public static string ConfigurationMenuClockOnly
        {
            get
            {
                return ResourceManager.GetString("ConfigurationMenuClockOnly", _resourceCulture);
            }
        }

        public static string Custom
        {
            get
            {
                return ResourceManager.GetString("Custom", _resourceCulture);
            }
        }

        public static string dBOneDp
        {
            get
            {
                return ResourceManager.GetString("dBOneDp", _resourceCulture);
            }
        }

        public static string dBZeroDp
        {
            get
            {
                return ResourceManager.GetString("dBZeroDp", _resourceCulture);
            }
        }

        public static string Disabled
        {
            get
            {
                return ResourceManager.GetString("Disabled", _resourceCulture);
            }
        }

        public static string DisplayScrollingAutomatic
        {
            get
            {
                return ResourceManager.GetString("DisplayScrollingAutomatic", _resourceCulture);
            }
        }

        public static string DisplayScrollingKeyPress
        {
            get
            {
                return ResourceManager.GetString("DisplayScrollingKeyPress", _resourceCulture);
            }
        }

        public static string DisplaySizeCompact
        {
            get
            {
                return ResourceManager.GetString("DisplaySizeCompact", _resourceCulture);
            }
        }

        public static string DisplaySizeLarge
        {
            get
            {
                return ResourceManager.GetString("DisplaySizeLarge", _resourceCulture);
            }
        }

        public static string DisplayTimeoutAlwaysOn
        {
            get
            {
                return ResourceManager.GetString("DisplayTimeoutAlwaysOn", _resourceCulture);
            }
        }

        public static string Enabled
        {
            get
            {
                return ResourceManager.GetString("Enabled", _resourceCulture);
            }
        }

        public static string FrequencyWeightedA
        {
            get
            {
                return ResourceManager.GetString("FrequencyWeightedA", _resourceCulture);
            }
        }

        public static string FrequencyWeightedZ
        {
            get
            {
                return ResourceManager.GetString("FrequencyWeightedZ", _resourceCulture);
            }
        }

        public static string Friday
        {
            get
            {
                return ResourceManager.GetString("Friday", _resourceCulture);
            }
        }

        public static string InstrumentConfiguration
        {
            get
            {
                return ResourceManager.GetString("InstrumentConfiguration", _resourceCulture);
            }
        }

        public static string Iso9612Leq
        {
            get
            {
                return ResourceManager.GetString("Iso9612Leq", _resourceCulture);
            }
        }

        public static string IsoAusNzLeq
        {
            get
            {
                return ResourceManager.GetString("IsoAusNzLeq", _resourceCulture);
            }
        }

        public static string Minutes1
        {
            get
            {
                return ResourceManager.GetString("Minutes1", _resourceCulture);
            }
        }

        public static string Minutes10
        {
            get
            {
                return ResourceManager.GetString("Minutes10", _resourceCulture);
            }
        }

        public static string Minutes2
        {
            get
            {
                return ResourceManager.GetString("Minutes2", _resourceCulture);
            }
        }

        public static string Minutes20
        {
            get
            {
                return ResourceManager.GetString("Minutes20", _resourceCulture);
            }
        }

        public static string Minutes5
        {
            get
            {
                return ResourceManager.GetString("Minutes5", _resourceCulture);
            }
        }

        public static string Monday
        {
            get
            {
                return ResourceManager.GetString("Monday", _resourceCulture);
            }
        }

        public static string Msha
        {
            get
            {
                return ResourceManager.GetString("Msha", _resourceCulture);
            }
        }

        public static string NoDeviceFound
        {
            get
            {
                return ResourceManager.GetString("NoDeviceFound", _resourceCulture);
            }
        }

        public static string Off
        {
            get
            {
                return ResourceManager.GetString("Off", _resourceCulture);
            }
        }

        public static string OneMinuteProfile
        {
            get
            {
                return ResourceManager.GetString("OneMinuteProfile", _resourceCulture);
            }
        }

        public static string OneSecondProfile
        {
            get
            {
                return ResourceManager.GetString("OneSecondProfile", _resourceCulture);
            }
        }

        public static string OshaHc
        {
            get
            {
                return ResourceManager.GetString("OshaHc", _resourceCulture);
            }
        }

        public static string OshaPel
        {
            get
            {
                return ResourceManager.GetString("OshaPel", _resourceCulture);
            }
        }

        public static string Q3
        {
            get
            {
                return ResourceManager.GetString("Q3", _resourceCulture);
            }
        }

        public static string Q5
        {
            get
            {
                return ResourceManager.GetString("Q5", _resourceCulture);
            }
        }

        public static string ReadConfigFromDevice
        {
            get
            {
                return ResourceManager.GetString("ReadConfigFromDevice", _resourceCulture);
            }
        }

        public static string ReadFailure
        {
            get
            {
                return ResourceManager.GetString("ReadFailure", _resourceCulture);
            }
        }

        public static string ReadSuccessful
        {
            get
            {
                return ResourceManager.GetString("ReadSuccessful", _resourceCulture);
            }
        }

        public static string Saturday
        {
            get
            {
                return ResourceManager.GetString("Saturday", _resourceCulture);
            }
        }

        public static string Seconds10
        {
            get
            {
                return ResourceManager.GetString("Seconds10", _resourceCulture);
            }
        }

        public static string Seconds20
        {
            get
            {
                return ResourceManager.GetString("Seconds20", _resourceCulture);
            }
        }

        public static string Seconds30
        {
            get
            {
                return ResourceManager.GetString("Seconds30", _resourceCulture);
            }
        }

        public static string Seconds5
        {
            get
            {
                return ResourceManager.GetString("Seconds5", _resourceCulture);
            }
        }

        public static string ShowAll
        {
            get
            {
                return ResourceManager.GetString("ShowAll", _resourceCulture);
            }
        }

        public static string ShowNone
        {
            get
            {
                return ResourceManager.GetString("ShowNone", _resourceCulture);
            }
        }

        public static string Sunday
        {
            get
            {
                return ResourceManager.GetString("Sunday", _resourceCulture);
            }
        }

        public static string Thursday
        {
            get
            {
                return ResourceManager.GetString("Thursday", _resourceCulture);
            }
        }

        public static string TimerModeFixedMeasurementDuration
        {
            get
            {
                return ResourceManager.GetString("TimerModeFixedMeasurementDuration", _resourceCulture);
            }
        }

        public static string TimerModeProgramTimer
        {
            get
            {
                return ResourceManager.GetString("TimerModeProgramTimer", _resourceCulture);
            }
        }

        public static string TimeWeightedFast
        {
            get
            {
                return ResourceManager.GetString("TimeWeightedFast", _resourceCulture);
            }
        }

        public static string TimeWeightedSlow
        {
            get
            {
                return ResourceManager.GetString("TimeWeightedSlow", _resourceCulture);
            }
        }

        public static string Tuesday
        {
            get
            {
                return ResourceManager.GetString("Tuesday", _resourceCulture);
            }
        }

        public static string Wednesday
        {
            get
            {
                return ResourceManager.GetString("Wednesday", _resourceCulture);
            }
        }

        public static string WriteConfigToDevice
        {
            get
            {
                return ResourceManager.GetString("WriteConfigToDevice", _resourceCulture);
            }
        }

        public static string WriteFailure
        {
            get
            {
                return ResourceManager.GetString("WriteFailure", _resourceCulture);
            }
        }

        public static string WriteSuccessful
        {
            get
            {
                return ResourceManager.GetString("WriteSuccessful", _resourceCulture);
            }
        }

        public static string dBOneDpFormat(object arg0)
        {
            return string.Format(SRInstrumentConfiguration.Culture, dBOneDp, arg0);
        }

        public static string dBZeroDpFormat(object arg0)
        {
            return string.Format(SRInstrumentConfiguration.Culture, dBZeroDp, arg0);
        }

        public static string ReadConfigFromDeviceFormat(object arg0)
        {
            return string.Format(SRInstrumentConfiguration.Culture, ReadConfigFromDevice, arg0);
        }

        public static string WriteConfigToDeviceFormat(object arg0)
        {
            return string.Format(SRInstrumentConfiguration.Culture, WriteConfigToDevice, arg0);
        }
    }
}
