#pragma warning disable 1591

namespace Lanrotia.NoiseSafe.String_Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    public class SRParameterNames {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        public SRParameterNames() {
        }
        
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Lanrotia.NoiseSafe.String_Resources.SRParameterNames", typeof(SRParameterNames).Assembly));
                        }
                    }
                    finally {
                        System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static string AudioEventCount {
            get {
                return ResourceManager.GetString("AudioEventCount", _resourceCulture);
            }
        }
        
        public static string AudioNoteRecorded {
            get {
                return ResourceManager.GetString("AudioNoteRecorded", _resourceCulture);
            }
        }
        
        public static string AudioWavCount {
            get {
                return ResourceManager.GetString("AudioWavCount", _resourceCulture);
            }
        }
        
        public static string BatteryLow {
            get {
                return ResourceManager.GetString("BatteryLow", _resourceCulture);
            }
        }
        
        public static string CalAfterTime {
            get {
                return ResourceManager.GetString("CalAfterTime", _resourceCulture);
            }
        }
        
        public static string CalBeforeSpl {
            get {
                return ResourceManager.GetString("CalBeforeSpl", _resourceCulture);
            }
        }
        
        public static string CalBeforeTime {
            get {
                return ResourceManager.GetString("CalBeforeTime", _resourceCulture);
            }
        }
        
        public static string CalDrift {
            get {
                return ResourceManager.GetString("CalDrift", _resourceCulture);
            }
        }
        
        public static string D1AmericanEnabled {
            get {
                return ResourceManager.GetString("D1AmericanEnabled", _resourceCulture);
            }
        }
        
        public static string D1Conditions {
            get {
                return ResourceManager.GetString("D1Conditions", _resourceCulture);
            }
        }
        
        public static string D1Criterion {
            get {
                return ResourceManager.GetString("D1Criterion", _resourceCulture);
            }
        }
        
        public static string D1CustomName {
            get {
                return ResourceManager.GetString("D1CustomName", _resourceCulture);
            }
        }
        
        public static string D1Dose {
            get {
                return ResourceManager.GetString("D1Dose", _resourceCulture);
            }
        }
        
        public static string D1EuropeanEnabled {
            get {
                return ResourceManager.GetString("D1EuropeanEnabled", _resourceCulture);
            }
        }
        
        public static string D1ExceedanceLevel {
            get {
                return ResourceManager.GetString("D1ExceedanceLevel", _resourceCulture);
            }
        }
        
        public static string D1ExchangeRate {
            get {
                return ResourceManager.GetString("D1ExchangeRate", _resourceCulture);
            }
        }
        
        public static string D1IsoCriterion {
            get {
                return ResourceManager.GetString("D1IsoCriterion", _resourceCulture);
            }
        }
        
        public static string D1IsoDose {
            get {
                return ResourceManager.GetString("D1IsoDose", _resourceCulture);
            }
        }
        
        public static string D1IsoExposurePoints {
            get {
                return ResourceManager.GetString("D1IsoExposurePoints", _resourceCulture);
            }
        }
        
        public static string D1Lae {
            get {
                return ResourceManager.GetString("D1Lae", _resourceCulture);
            }
        }
        
        public static string D1Laeq {
            get {
                return ResourceManager.GetString("D1Laeq", _resourceCulture);
            }
        }
        
        public static string D1LafMaxAndTime {
            get {
                return ResourceManager.GetString("D1LafMaxAndTime", _resourceCulture);
            }
        }
        
        public static string D1LafMinAndTime {
            get {
                return ResourceManager.GetString("D1LafMinAndTime", _resourceCulture);
            }
        }
        
        public static string D1Laieq {
            get {
                return ResourceManager.GetString("D1Laieq", _resourceCulture);
            }
        }
        
        public static string D1LaiMaxAndTime {
            get {
                return ResourceManager.GetString("D1LaiMaxAndTime", _resourceCulture);
            }
        }
        
        public static string D1LaiMinAndTime {
            get {
                return ResourceManager.GetString("D1LaiMinAndTime", _resourceCulture);
            }
        }
        
        public static string D1LaPeakAndTime {
            get {
                return ResourceManager.GetString("D1LaPeakAndTime", _resourceCulture);
            }
        }
        
        public static string D1LasExceedance {
            get {
                return ResourceManager.GetString("D1LasExceedance", _resourceCulture);
            }
        }
        
        public static string D1LasMaxAndTime {
            get {
                return ResourceManager.GetString("D1LasMaxAndTime", _resourceCulture);
            }
        }
        
        public static string D1LasMinAndTime {
            get {
                return ResourceManager.GetString("D1LasMinAndTime", _resourceCulture);
            }
        }
        
        public static string D1Lavg {
            get {
                return ResourceManager.GetString("D1Lavg", _resourceCulture);
            }
        }
        
        public static string D1Lceq {
            get {
                return ResourceManager.GetString("D1Lceq", _resourceCulture);
            }
        }
        
        public static string D1LceqSubLaeq {
            get {
                return ResourceManager.GetString("D1LceqSubLaeq", _resourceCulture);
            }
        }
        
        public static string D1LcfMax {
            get {
                return ResourceManager.GetString("D1LcfMax", _resourceCulture);
            }
        }
        
        public static string D1LcPeakAndTime {
            get {
                return ResourceManager.GetString("D1LcPeakAndTime", _resourceCulture);
            }
        }
        
        public static string D1LcPeakOver135Duration {
            get {
                return ResourceManager.GetString("D1LcPeakOver135Duration", _resourceCulture);
            }
        }
        
        public static string D1LcPeakOver137Duration {
            get {
                return ResourceManager.GetString("D1LcPeakOver137Duration", _resourceCulture);
            }
        }
        
        public static string D1LcPeakOver140Duration {
            get {
                return ResourceManager.GetString("D1LcPeakOver140Duration", _resourceCulture);
            }
        }
        
        public static string D1LcsMax {
            get {
                return ResourceManager.GetString("D1LcsMax", _resourceCulture);
            }
        }
        
        public static string D1Lepd {
            get {
                return ResourceManager.GetString("D1Lepd", _resourceCulture);
            }
        }
        
        public static string D1Lex8Hrs {
            get {
                return ResourceManager.GetString("D1Lex8Hrs", _resourceCulture);
            }
        }
        
        public static string D1Lzeq {
            get {
                return ResourceManager.GetString("D1Lzeq", _resourceCulture);
            }
        }
        
        public static string D1LzfMax {
            get {
                return ResourceManager.GetString("D1LzfMax", _resourceCulture);
            }
        }
        
        public static string D1LzPeakAndTime {
            get {
                return ResourceManager.GetString("D1LzPeakAndTime", _resourceCulture);
            }
        }
        
        public static string D1LzsMax {
            get {
                return ResourceManager.GetString("D1LzsMax", _resourceCulture);
            }
        }
        
        public static string D1Pa2Hrs {
            get {
                return ResourceManager.GetString("D1Pa2Hrs", _resourceCulture);
            }
        }
        
        public static string D1Pa2Sec {
            get {
                return ResourceManager.GetString("D1Pa2Sec", _resourceCulture);
            }
        }
        
        public static string D1ProjDose {
            get {
                return ResourceManager.GetString("D1ProjDose", _resourceCulture);
            }
        }
        
        public static string D1ProjIsoDose {
            get {
                return ResourceManager.GetString("D1ProjIsoDose", _resourceCulture);
            }
        }
        
        public static string D1ProjIsoExposurePoints {
            get {
                return ResourceManager.GetString("D1ProjIsoExposurePoints", _resourceCulture);
            }
        }
        
        public static string D1ProjLepd {
            get {
                return ResourceManager.GetString("D1ProjLepd", _resourceCulture);
            }
        }
        
        public static string D1ProjLex8Hrs {
            get {
                return ResourceManager.GetString("D1ProjLex8Hrs", _resourceCulture);
            }
        }
        
        public static string D1ProjTwa8Hrs {
            get {
                return ResourceManager.GetString("D1ProjTwa8Hrs", _resourceCulture);
            }
        }
        
        public static string D1Threshold {
            get {
                return ResourceManager.GetString("D1Threshold", _resourceCulture);
            }
        }
        
        public static string D1Twa8Hrs {
            get {
                return ResourceManager.GetString("D1Twa8Hrs", _resourceCulture);
            }
        }
        
        public static string D2Conditions {
            get {
                return ResourceManager.GetString("D2Conditions", _resourceCulture);
            }
        }
        
        public static string D2Criterion {
            get {
                return ResourceManager.GetString("D2Criterion", _resourceCulture);
            }
        }
        
        public static string D2CustomName {
            get {
                return ResourceManager.GetString("D2CustomName", _resourceCulture);
            }
        }
        
        public static string D2Dose {
            get {
                return ResourceManager.GetString("D2Dose", _resourceCulture);
            }
        }
        
        public static string D2Enabled {
            get {
                return ResourceManager.GetString("D2Enabled", _resourceCulture);
            }
        }
        
        public static string D2ExceedanceLevel {
            get {
                return ResourceManager.GetString("D2ExceedanceLevel", _resourceCulture);
            }
        }
        
        public static string D2ExchangeRate {
            get {
                return ResourceManager.GetString("D2ExchangeRate", _resourceCulture);
            }
        }
        
        public static string D2LasExceedance {
            get {
                return ResourceManager.GetString("D2LasExceedance", _resourceCulture);
            }
        }
        
        public static string D2Lavg {
            get {
                return ResourceManager.GetString("D2Lavg", _resourceCulture);
            }
        }
        
        public static string D2ProjDose {
            get {
                return ResourceManager.GetString("D2ProjDose", _resourceCulture);
            }
        }
        
        public static string D2ProjTwa8Hrs {
            get {
                return ResourceManager.GetString("D2ProjTwa8Hrs", _resourceCulture);
            }
        }
        
        public static string D2Threshold {
            get {
                return ResourceManager.GetString("D2Threshold", _resourceCulture);
            }
        }
        
        public static string D2Twa8Hrs {
            get {
                return ResourceManager.GetString("D2Twa8Hrs", _resourceCulture);
            }
        }
        
        public static string D3Conditions {
            get {
                return ResourceManager.GetString("D3Conditions", _resourceCulture);
            }
        }
        
        public static string D3Criterion {
            get {
                return ResourceManager.GetString("D3Criterion", _resourceCulture);
            }
        }
        
        public static string D3CustomName {
            get {
                return ResourceManager.GetString("D3CustomName", _resourceCulture);
            }
        }
        
        public static string D3Dose {
            get {
                return ResourceManager.GetString("D3Dose", _resourceCulture);
            }
        }
        
        public static string D3Enabled {
            get {
                return ResourceManager.GetString("D3Enabled", _resourceCulture);
            }
        }
        
        public static string D3ExceedanceLevel {
            get {
                return ResourceManager.GetString("D3ExceedanceLevel", _resourceCulture);
            }
        }
        
        public static string D3ExchangeRate {
            get {
                return ResourceManager.GetString("D3ExchangeRate", _resourceCulture);
            }
        }
        
        public static string D3LasExceedance {
            get {
                return ResourceManager.GetString("D3LasExceedance", _resourceCulture);
            }
        }
        
        public static string D3Lavg {
            get {
                return ResourceManager.GetString("D3Lavg", _resourceCulture);
            }
        }
        
        public static string D3ProjDose {
            get {
                return ResourceManager.GetString("D3ProjDose", _resourceCulture);
            }
        }
        
        public static string D3ProjTwa8Hrs {
            get {
                return ResourceManager.GetString("D3ProjTwa8Hrs", _resourceCulture);
            }
        }
        
        public static string D3Threshold {
            get {
                return ResourceManager.GetString("D3Threshold", _resourceCulture);
            }
        }
        
        public static string D3Twa8Hrs {
            get {
                return ResourceManager.GetString("D3Twa8Hrs", _resourceCulture);
            }
        }
        
        public static string Dose {
            get {
                return ResourceManager.GetString("Dose", _resourceCulture);
            }
        }
        
        public static string DoseProjected {
            get {
                return ResourceManager.GetString("DoseProjected", _resourceCulture);
            }
        }
        
        public static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", _resourceCulture);
            }
        }
        
        public static string IsoDose {
            get {
                return ResourceManager.GetString("IsoDose", _resourceCulture);
            }
        }
        
        public static string IsoDoseProjected {
            get {
                return ResourceManager.GetString("IsoDoseProjected", _resourceCulture);
            }
        }
        
        public static string IsoExposurePoints {
            get {
                return ResourceManager.GetString("IsoExposurePoints", _resourceCulture);
            }
        }
        
        public static string IsoExposurePointsProjected {
            get {
                return ResourceManager.GetString("IsoExposurePointsProjected", _resourceCulture);
            }
        }
        
        public static string Lae {
            get {
                return ResourceManager.GetString("Lae", _resourceCulture);
            }
        }
        
        public static string Laeq {
            get {
                return ResourceManager.GetString("Laeq", _resourceCulture);
            }
        }
        
        public static string Laf {
            get {
                return ResourceManager.GetString("Laf", _resourceCulture);
            }
        }
        
        public static string LafMax {
            get {
                return ResourceManager.GetString("LafMax", _resourceCulture);
            }
        }
        
        public static string LafMaxTime {
            get {
                return ResourceManager.GetString("LafMaxTime", _resourceCulture);
            }
        }
        
        public static string LafMin {
            get {
                return ResourceManager.GetString("LafMin", _resourceCulture);
            }
        }
        
        public static string LafMinTime {
            get {
                return ResourceManager.GetString("LafMinTime", _resourceCulture);
            }
        }
        
        public static string Laieq {
            get {
                return ResourceManager.GetString("Laieq", _resourceCulture);
            }
        }
        
        public static string LaiMax {
            get {
                return ResourceManager.GetString("LaiMax", _resourceCulture);
            }
        }
        
        public static string LaiMaxTime {
            get {
                return ResourceManager.GetString("LaiMaxTime", _resourceCulture);
            }
        }
        
        public static string LaiMin {
            get {
                return ResourceManager.GetString("LaiMin", _resourceCulture);
            }
        }
        
        public static string LaiMinTime {
            get {
                return ResourceManager.GetString("LaiMinTime", _resourceCulture);
            }
        }
        
        public static string LaPeak {
            get {
                return ResourceManager.GetString("LaPeak", _resourceCulture);
            }
        }
        
        public static string LaPeakTime {
            get {
                return ResourceManager.GetString("LaPeakTime", _resourceCulture);
            }
        }
        
        public static string Las {
            get {
                return ResourceManager.GetString("Las", _resourceCulture);
            }
        }
        
        public static string LasExceedance {
            get {
                return ResourceManager.GetString("LasExceedance", _resourceCulture);
            }
        }
        
        public static string LasMax {
            get {
                return ResourceManager.GetString("LasMax", _resourceCulture);
            }
        }
        
        public static string LasMaxTime {
            get {
                return ResourceManager.GetString("LasMaxTime", _resourceCulture);
            }
        }
        
        public static string LasMin {
            get {
                return ResourceManager.GetString("LasMin", _resourceCulture);
            }
        }
        
        public static string LasMinTime {
            get {
                return ResourceManager.GetString("LasMinTime", _resourceCulture);
            }
        }
        
        public static string Lavg {
            get {
                return ResourceManager.GetString("Lavg", _resourceCulture);
            }
        }
        
        public static string LavgQ3 {
            get {
                return ResourceManager.GetString("LavgQ3", _resourceCulture);
            }
        }
        
        public static string LavgQ5 {
            get {
                return ResourceManager.GetString("LavgQ5", _resourceCulture);
            }
        }
        
        public static string Lceq {
            get {
                return ResourceManager.GetString("Lceq", _resourceCulture);
            }
        }
        
        public static string LceqSubLaeq {
            get {
                return ResourceManager.GetString("LceqSubLaeq", _resourceCulture);
            }
        }
        
        public static string LcfMax {
            get {
                return ResourceManager.GetString("LcfMax", _resourceCulture);
            }
        }
        
        public static string LcPeak {
            get {
                return ResourceManager.GetString("LcPeak", _resourceCulture);
            }
        }
        
        public static string LcPeakTime {
            get {
                return ResourceManager.GetString("LcPeakTime", _resourceCulture);
            }
        }
        
        public static string LcsMax {
            get {
                return ResourceManager.GetString("LcsMax", _resourceCulture);
            }
        }
        
        public static string Lepd {
            get {
                return ResourceManager.GetString("Lepd", _resourceCulture);
            }
        }
        
        public static string LepdProjected {
            get {
                return ResourceManager.GetString("LepdProjected", _resourceCulture);
            }
        }
        
        public static string Lex8Hrs {
            get {
                return ResourceManager.GetString("Lex8Hrs", _resourceCulture);
            }
        }
        
        public static string Lex8HrsProjected {
            get {
                return ResourceManager.GetString("Lex8HrsProjected", _resourceCulture);
            }
        }
        
        public static string Lzeq {
            get {
                return ResourceManager.GetString("Lzeq", _resourceCulture);
            }
        }
        
        public static string LzfMax {
            get {
                return ResourceManager.GetString("LzfMax", _resourceCulture);
            }
        }
        
        public static string LzPeak {
            get {
                return ResourceManager.GetString("LzPeak", _resourceCulture);
            }
        }
        
        public static string LzPeakTime {
            get {
                return ResourceManager.GetString("LzPeakTime", _resourceCulture);
            }
        }
        
        public static string LzsMax {
            get {
                return ResourceManager.GetString("LzsMax", _resourceCulture);
            }
        }
        
        public static string MeasurementDuration {
            get {
                return ResourceManager.GetString("MeasurementDuration", _resourceCulture);
            }
        }
        
        public static string Motion {
            get {
                return ResourceManager.GetString("Motion", _resourceCulture);
            }
        }
        
        public static string Note {
            get {
                return ResourceManager.GetString("Note", _resourceCulture);
            }
        }
        
        public static string OctavesEnabled {
            get {
                return ResourceManager.GetString("OctavesEnabled", _resourceCulture);
            }
        }
        
        public static string Over140Duration {
            get {
                return ResourceManager.GetString("Over140Duration", _resourceCulture);
            }
        }
        
        public static string Overload {
            get {
                return ResourceManager.GetString("Overload", _resourceCulture);
            }
        }
        
        public static string OverloadDuration {
            get {
                return ResourceManager.GetString("OverloadDuration", _resourceCulture);
            }
        }
        
        public static string Pa2Hrs {
            get {
                return ResourceManager.GetString("Pa2Hrs", _resourceCulture);
            }
        }
        
        public static string Pa2Sec {
            get {
                return ResourceManager.GetString("Pa2Sec", _resourceCulture);
            }
        }
        
        public static string PauseDuration {
            get {
                return ResourceManager.GetString("PauseDuration", _resourceCulture);
            }
        }
        
        public static string PauseEventCount {
            get {
                return ResourceManager.GetString("PauseEventCount", _resourceCulture);
            }
        }
        
        public static string ProfileRecordCount {
            get {
                return ResourceManager.GetString("ProfileRecordCount", _resourceCulture);
            }
        }
        
        public static string ProjectedWorkDuration {
            get {
                return ResourceManager.GetString("ProjectedWorkDuration", _resourceCulture);
            }
        }
        
        public static string RunDuration {
            get {
                return ResourceManager.GetString("RunDuration", _resourceCulture);
            }
        }
        
        public static string RunNumber {
            get {
                return ResourceManager.GetString("RunNumber", _resourceCulture);
            }
        }
        
        public static string SampleTime {
            get {
                return ResourceManager.GetString("SampleTime", _resourceCulture);
            }
        }
        
        public static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", _resourceCulture);
            }
        }
        
        public static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", _resourceCulture);
            }
        }
        
        public static string TimeTo100PercentDose {
            get {
                return ResourceManager.GetString("TimeTo100PercentDose", _resourceCulture);
            }
        }
        
        public static string Twa8Hrs {
            get {
                return ResourceManager.GetString("Twa8Hrs", _resourceCulture);
            }
        }
        
        public static string Twa8HrsProjected {
            get {
                return ResourceManager.GetString("Twa8HrsProjected", _resourceCulture);
            }
        }
        
        public static string UnderRangeDuration {
            get {
                return ResourceManager.GetString("UnderRangeDuration", _resourceCulture);
            }
        }
        
        public static string UserTextLine1 {
            get {
                return ResourceManager.GetString("UserTextLine1", _resourceCulture);
            }
        }
        
        public static string UserTextLine2 {
            get {
                return ResourceManager.GetString("UserTextLine2", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Provides the constant resource names, that are keys into a resource file, for binding them to user interface controls.
        /// </summary>
        public class ResourceNames {
            
            public const string AudioEventCount = "AudioEventCount";
            
            public const string AudioNoteRecorded = "AudioNoteRecorded";
            
            public const string AudioWavCount = "AudioWavCount";
            
            public const string BatteryLow = "BatteryLow";
            
            public const string CalAfterTime = "CalAfterTime";
            
            public const string CalBeforeSpl = "CalBeforeSpl";
            
            public const string CalBeforeTime = "CalBeforeTime";
            
            public const string CalDrift = "CalDrift";
            
            public const string D1AmericanEnabled = "D1AmericanEnabled";
            
            public const string D1Conditions = "D1Conditions";
            
            public const string D1Criterion = "D1Criterion";
            
            public const string D1CustomName = "D1CustomName";
            
            public const string D1Dose = "D1Dose";
            
            public const string D1EuropeanEnabled = "D1EuropeanEnabled";
            
            public const string D1ExceedanceLevel = "D1ExceedanceLevel";
            
            public const string D1ExchangeRate = "D1ExchangeRate";
            
            public const string D1IsoCriterion = "D1IsoCriterion";
            
            public const string D1IsoDose = "D1IsoDose";
            
            public const string D1IsoExposurePoints = "D1IsoExposurePoints";
            
            public const string D1Lae = "D1Lae";
            
            public const string D1Laeq = "D1Laeq";
            
            public const string D1LafMaxAndTime = "D1LafMaxAndTime";
            
            public const string D1LafMinAndTime = "D1LafMinAndTime";
            
            public const string D1Laieq = "D1Laieq";
            
            public const string D1LaiMaxAndTime = "D1LaiMaxAndTime";
            
            public const string D1LaiMinAndTime = "D1LaiMinAndTime";
            
            public const string D1LaPeakAndTime = "D1LaPeakAndTime";
            
            public const string D1LasExceedance = "D1LasExceedance";
            
            public const string D1LasMaxAndTime = "D1LasMaxAndTime";
            
            public const string D1LasMinAndTime = "D1LasMinAndTime";
            
            public const string D1Lavg = "D1Lavg";
            
            public const string D1Lceq = "D1Lceq";
            
            public const string D1LceqSubLaeq = "D1LceqSubLaeq";
            
            public const string D1LcfMax = "D1LcfMax";
            
            public const string D1LcPeakAndTime = "D1LcPeakAndTime";
            
            public const string D1LcPeakOver135Duration = "D1LcPeakOver135Duration";
            
            public const string D1LcPeakOver137Duration = "D1LcPeakOver137Duration";
            
            public const string D1LcPeakOver140Duration = "D1LcPeakOver140Duration";
            
            public const string D1LcsMax = "D1LcsMax";
            
            public const string D1Lepd = "D1Lepd";
            
            public const string D1Lex8Hrs = "D1Lex8Hrs";
            
            public const string D1Lzeq = "D1Lzeq";
            
            public const string D1LzfMax = "D1LzfMax";
            
            public const string D1LzPeakAndTime = "D1LzPeakAndTime";
            
            public const string D1LzsMax = "D1LzsMax";
            
            public const string D1Pa2Hrs = "D1Pa2Hrs";
            
            public const string D1Pa2Sec = "D1Pa2Sec";
            
            public const string D1ProjDose = "D1ProjDose";
            
            public const string D1ProjIsoDose = "D1ProjIsoDose";
            
            public const string D1ProjIsoExposurePoints = "D1ProjIsoExposurePoints";
            
            public const string D1ProjLepd = "D1ProjLepd";
            
            public const string D1ProjLex8Hrs = "D1ProjLex8Hrs";
            
            public const string D1ProjTwa8Hrs = "D1ProjTwa8Hrs";
            
            public const string D1Threshold = "D1Threshold";
            
            public const string D1Twa8Hrs = "D1Twa8Hrs";
            
            public const string D2Conditions = "D2Conditions";
            
            public const string D2Criterion = "D2Criterion";
            
            public const string D2CustomName = "D2CustomName";
            
            public const string D2Dose = "D2Dose";
            
            public const string D2Enabled = "D2Enabled";
            
            public const string D2ExceedanceLevel = "D2ExceedanceLevel";
            
            public const string D2ExchangeRate = "D2ExchangeRate";
            
            public const string D2LasExceedance = "D2LasExceedance";
            
            public const string D2Lavg = "D2Lavg";
            
            public const string D2ProjDose = "D2ProjDose";
            
            public const string D2ProjTwa8Hrs = "D2ProjTwa8Hrs";
            
            public const string D2Threshold = "D2Threshold";
            
            public const string D2Twa8Hrs = "D2Twa8Hrs";
            
            public const string D3Conditions = "D3Conditions";
            
            public const string D3Criterion = "D3Criterion";
            
            public const string D3CustomName = "D3CustomName";
            
            public const string D3Dose = "D3Dose";
            
            public const string D3Enabled = "D3Enabled";
            
            public const string D3ExceedanceLevel = "D3ExceedanceLevel";
            
            public const string D3ExchangeRate = "D3ExchangeRate";
            
            public const string D3LasExceedance = "D3LasExceedance";
            
            public const string D3Lavg = "D3Lavg";
            
            public const string D3ProjDose = "D3ProjDose";
            
            public const string D3ProjTwa8Hrs = "D3ProjTwa8Hrs";
            
            public const string D3Threshold = "D3Threshold";
            
            public const string D3Twa8Hrs = "D3Twa8Hrs";
            
            public const string Dose = "Dose";
            
            public const string DoseProjected = "DoseProjected";
            
            public const string EndTime = "EndTime";
            
            public const string IsoDose = "IsoDose";
            
            public const string IsoDoseProjected = "IsoDoseProjected";
            
            public const string IsoExposurePoints = "IsoExposurePoints";
            
            public const string IsoExposurePointsProjected = "IsoExposurePointsProjected";
            
            public const string Lae = "Lae";
            
            public const string Laeq = "Laeq";
            
            public const string Laf = "Laf";
            
            public const string LafMax = "LafMax";
            
            public const string LafMaxTime = "LafMaxTime";
            
            public const string LafMin = "LafMin";
            
            public const string LafMinTime = "LafMinTime";
            
            public const string Laieq = "Laieq";
            
            public const string LaiMax = "LaiMax";
            
            public const string LaiMaxTime = "LaiMaxTime";
            
            public const string LaiMin = "LaiMin";
            
            public const string LaiMinTime = "LaiMinTime";
            
            public const string LaPeak = "LaPeak";
            
            public const string LaPeakTime = "LaPeakTime";
            
            public const string Las = "Las";
            
            public const string LasExceedance = "LasExceedance";
            
            public const string LasMax = "LasMax";
            
            public const string LasMaxTime = "LasMaxTime";
            
            public const string LasMin = "LasMin";
            
            public const string LasMinTime = "LasMinTime";
            
            public const string Lavg = "Lavg";
            
            public const string LavgQ3 = "LavgQ3";
            
            public const string LavgQ5 = "LavgQ5";
            
            public const string Lceq = "Lceq";
            
            public const string LceqSubLaeq = "LceqSubLaeq";
            
            public const string LcfMax = "LcfMax";
            
            public const string LcPeak = "LcPeak";
            
            public const string LcPeakTime = "LcPeakTime";
            
            public const string LcsMax = "LcsMax";
            
            public const string Lepd = "Lepd";
            
            public const string LepdProjected = "LepdProjected";
            
            public const string Lex8Hrs = "Lex8Hrs";
            
            public const string Lex8HrsProjected = "Lex8HrsProjected";
            
            public const string Lzeq = "Lzeq";
            
            public const string LzfMax = "LzfMax";
            
            public const string LzPeak = "LzPeak";
            
            public const string LzPeakTime = "LzPeakTime";
            
            public const string LzsMax = "LzsMax";
            
            public const string MeasurementDuration = "MeasurementDuration";
            
            public const string Motion = "Motion";
            
            public const string Note = "Note";
            
            public const string OctavesEnabled = "OctavesEnabled";
            
            public const string Over140Duration = "Over140Duration";
            
            public const string Overload = "Overload";
            
            public const string OverloadDuration = "OverloadDuration";
            
            public const string Pa2Hrs = "Pa2Hrs";
            
            public const string Pa2Sec = "Pa2Sec";
            
            public const string PauseDuration = "PauseDuration";
            
            public const string PauseEventCount = "PauseEventCount";
            
            public const string ProfileRecordCount = "ProfileRecordCount";
            
            public const string ProjectedWorkDuration = "ProjectedWorkDuration";
            
            public const string RunDuration = "RunDuration";
            
            public const string RunNumber = "RunNumber";
            
            public const string SampleTime = "SampleTime";
            
            public const string SerialNumber = "SerialNumber";
            
            public const string StartTime = "StartTime";
            
            public const string TimeTo100PercentDose = "TimeTo100PercentDose";
            
            public const string Twa8Hrs = "Twa8Hrs";
            
            public const string Twa8HrsProjected = "Twa8HrsProjected";
            
            public const string UnderRangeDuration = "UnderRangeDuration";
            
            public const string UserTextLine1 = "UserTextLine1";
            
            public const string UserTextLine2 = "UserTextLine2";
        }
    }
}

#pragma warning restore 1591
