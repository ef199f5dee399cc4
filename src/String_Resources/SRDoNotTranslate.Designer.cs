namespace Lanrotia.NoiseSafe.String_Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SRDoNotTranslate {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SRDoNotTranslate() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lanrotia.NoiseSafe.String_Resources.SRDoNotTranslate", typeof(SRDoNotTranslate).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AudioEventCount {
            get {
                return ResourceManager.GetString("AudioEventCount", resourceCulture);
            }
        }
        
        internal static string AudioNoteRecorded {
            get {
                return ResourceManager.GetString("AudioNoteRecorded", resourceCulture);
            }
        }
        
        internal static string AudioWavCount {
            get {
                return ResourceManager.GetString("AudioWavCount", resourceCulture);
            }
        }
        
        internal static string BatteryLow {
            get {
                return ResourceManager.GetString("BatteryLow", resourceCulture);
            }
        }
        
        internal static string CalAfterTime {
            get {
                return ResourceManager.GetString("CalAfterTime", resourceCulture);
            }
        }
        
        internal static string CalBeforeSpl {
            get {
                return ResourceManager.GetString("CalBeforeSpl", resourceCulture);
            }
        }
        
        internal static string CalBeforeTime {
            get {
                return ResourceManager.GetString("CalBeforeTime", resourceCulture);
            }
        }
        
        internal static string CalDrift {
            get {
                return ResourceManager.GetString("CalDrift", resourceCulture);
            }
        }
        
        internal static string D1AmericanEnabled {
            get {
                return ResourceManager.GetString("D1AmericanEnabled", resourceCulture);
            }
        }
        
        internal static string D1Conditions {
            get {
                return ResourceManager.GetString("D1Conditions", resourceCulture);
            }
        }
        
        internal static string D1Criterion {
            get {
                return ResourceManager.GetString("D1Criterion", resourceCulture);
            }
        }
        
        internal static string D1CustomName {
            get {
                return ResourceManager.GetString("D1CustomName", resourceCulture);
            }
        }
        
        internal static string D1Dose {
            get {
                return ResourceManager.GetString("D1Dose", resourceCulture);
            }
        }
        
        internal static string D1DoseProjected {
            get {
                return ResourceManager.GetString("D1DoseProjected", resourceCulture);
            }
        }
        
        internal static string D1EuropeanEnabled {
            get {
                return ResourceManager.GetString("D1EuropeanEnabled", resourceCulture);
            }
        }
        
        internal static string D1ExceedanceLevel {
            get {
                return ResourceManager.GetString("D1ExceedanceLevel", resourceCulture);
            }
        }
        
        internal static string D1ExchangeRate {
            get {
                return ResourceManager.GetString("D1ExchangeRate", resourceCulture);
            }
        }
        
        internal static string D1IsoCriterion {
            get {
                return ResourceManager.GetString("D1IsoCriterion", resourceCulture);
            }
        }
        
        internal static string D1IsoDose {
            get {
                return ResourceManager.GetString("D1IsoDose", resourceCulture);
            }
        }
        
        internal static string D1IsoDoseProjected {
            get {
                return ResourceManager.GetString("D1IsoDoseProjected", resourceCulture);
            }
        }
        
        internal static string D1IsoExposurePoints {
            get {
                return ResourceManager.GetString("D1IsoExposurePoints", resourceCulture);
            }
        }
        
        internal static string D1IsoExposurePointsProjected {
            get {
                return ResourceManager.GetString("D1IsoExposurePointsProjected", resourceCulture);
            }
        }
        
        internal static string D1Lae {
            get {
                return ResourceManager.GetString("D1Lae", resourceCulture);
            }
        }
        
        internal static string D1Laeq {
            get {
                return ResourceManager.GetString("D1Laeq", resourceCulture);
            }
        }
        
        internal static string D1LafMaxAndTime {
            get {
                return ResourceManager.GetString("D1LafMaxAndTime", resourceCulture);
            }
        }
        
        internal static string D1LafMinAndTime {
            get {
                return ResourceManager.GetString("D1LafMinAndTime", resourceCulture);
            }
        }
        
        internal static string D1Laieq {
            get {
                return ResourceManager.GetString("D1Laieq", resourceCulture);
            }
        }
        
        internal static string D1LaiMaxAndTime {
            get {
                return ResourceManager.GetString("D1LaiMaxAndTime", resourceCulture);
            }
        }
        
        internal static string D1LaiMinAndTime {
            get {
                return ResourceManager.GetString("D1LaiMinAndTime", resourceCulture);
            }
        }
        
        internal static string D1LaPeakAndTime {
            get {
                return ResourceManager.GetString("D1LaPeakAndTime", resourceCulture);
            }
        }
        
        internal static string D1LasExceedance {
            get {
                return ResourceManager.GetString("D1LasExceedance", resourceCulture);
            }
        }
        
        internal static string D1LasMaxAndTime {
            get {
                return ResourceManager.GetString("D1LasMaxAndTime", resourceCulture);
            }
        }
        
        internal static string D1LasMinAndTime {
            get {
                return ResourceManager.GetString("D1LasMinAndTime", resourceCulture);
            }
        }
        
        internal static string D1Lavg {
            get {
                return ResourceManager.GetString("D1Lavg", resourceCulture);
            }
        }
        
        internal static string D1Lceq {
            get {
                return ResourceManager.GetString("D1Lceq", resourceCulture);
            }
        }
        
        internal static string D1LceqSubLaeq {
            get {
                return ResourceManager.GetString("D1LceqSubLaeq", resourceCulture);
            }
        }
        
        internal static string D1LcPeakAndTime {
            get {
                return ResourceManager.GetString("D1LcPeakAndTime", resourceCulture);
            }
        }
        
        internal static string D1LcPeakOver135Duration {
            get {
                return ResourceManager.GetString("D1LcPeakOver135Duration", resourceCulture);
            }
        }
        
        internal static string D1LcPeakOver137Duration {
            get {
                return ResourceManager.GetString("D1LcPeakOver137Duration", resourceCulture);
            }
        }
        
        internal static string D1LcPeakOver140Duration {
            get {
                return ResourceManager.GetString("D1LcPeakOver140Duration", resourceCulture);
            }
        }
        
        internal static string D1Lepd {
            get {
                return ResourceManager.GetString("D1Lepd", resourceCulture);
            }
        }
        
        internal static string D1LepdProjected {
            get {
                return ResourceManager.GetString("D1LepdProjected", resourceCulture);
            }
        }
        
        internal static string D1Lex8Hrs {
            get {
                return ResourceManager.GetString("D1Lex8Hrs", resourceCulture);
            }
        }
        
        internal static string D1Lex8HrsProjected {
            get {
                return ResourceManager.GetString("D1Lex8HrsProjected", resourceCulture);
            }
        }
        
        internal static string D1LzPeakAndTime {
            get {
                return ResourceManager.GetString("D1LzPeakAndTime", resourceCulture);
            }
        }
        
        internal static string D1Pa2Hrs {
            get {
                return ResourceManager.GetString("D1Pa2Hrs", resourceCulture);
            }
        }
        
        internal static string D1Pa2Sec {
            get {
                return ResourceManager.GetString("D1Pa2Sec", resourceCulture);
            }
        }
        
        internal static string D1Threshold {
            get {
                return ResourceManager.GetString("D1Threshold", resourceCulture);
            }
        }
        
        internal static string D1Twa8Hrs {
            get {
                return ResourceManager.GetString("D1Twa8Hrs", resourceCulture);
            }
        }
        
        internal static string D1Twa8HrsProjected {
            get {
                return ResourceManager.GetString("D1Twa8HrsProjected", resourceCulture);
            }
        }
        
        internal static string D2Conditions {
            get {
                return ResourceManager.GetString("D2Conditions", resourceCulture);
            }
        }
        
        internal static string D2Criterion {
            get {
                return ResourceManager.GetString("D2Criterion", resourceCulture);
            }
        }
        
        internal static string D2CustomName {
            get {
                return ResourceManager.GetString("D2CustomName", resourceCulture);
            }
        }
        
        internal static string D2Dose {
            get {
                return ResourceManager.GetString("D2Dose", resourceCulture);
            }
        }
        
        internal static string D2DoseProjected {
            get {
                return ResourceManager.GetString("D2DoseProjected", resourceCulture);
            }
        }
        
        internal static string D2Enabled {
            get {
                return ResourceManager.GetString("D2Enabled", resourceCulture);
            }
        }
        
        internal static string D2ExceedanceLevel {
            get {
                return ResourceManager.GetString("D2ExceedanceLevel", resourceCulture);
            }
        }
        
        internal static string D2ExchangeRate {
            get {
                return ResourceManager.GetString("D2ExchangeRate", resourceCulture);
            }
        }
        
        internal static string D2LasExceedance {
            get {
                return ResourceManager.GetString("D2LasExceedance", resourceCulture);
            }
        }
        
        internal static string D2Lavg {
            get {
                return ResourceManager.GetString("D2Lavg", resourceCulture);
            }
        }
        
        internal static string D2Threshold {
            get {
                return ResourceManager.GetString("D2Threshold", resourceCulture);
            }
        }
        
        internal static string D2Twa8Hrs {
            get {
                return ResourceManager.GetString("D2Twa8Hrs", resourceCulture);
            }
        }
        
        internal static string D2Twa8HrsProjected {
            get {
                return ResourceManager.GetString("D2Twa8HrsProjected", resourceCulture);
            }
        }
        
        internal static string D3Conditions {
            get {
                return ResourceManager.GetString("D3Conditions", resourceCulture);
            }
        }
        
        internal static string D3Criterion {
            get {
                return ResourceManager.GetString("D3Criterion", resourceCulture);
            }
        }
        
        internal static string D3CustomName {
            get {
                return ResourceManager.GetString("D3CustomName", resourceCulture);
            }
        }
        
        internal static string D3Dose {
            get {
                return ResourceManager.GetString("D3Dose", resourceCulture);
            }
        }
        
        internal static string D3DoseProjected {
            get {
                return ResourceManager.GetString("D3DoseProjected", resourceCulture);
            }
        }
        
        internal static string D3Enabled {
            get {
                return ResourceManager.GetString("D3Enabled", resourceCulture);
            }
        }
        
        internal static string D3ExceedanceLevel {
            get {
                return ResourceManager.GetString("D3ExceedanceLevel", resourceCulture);
            }
        }
        
        internal static string D3ExchangeRate {
            get {
                return ResourceManager.GetString("D3ExchangeRate", resourceCulture);
            }
        }
        
        internal static string D3LasExceedance {
            get {
                return ResourceManager.GetString("D3LasExceedance", resourceCulture);
            }
        }
        
        internal static string D3Lavg {
            get {
                return ResourceManager.GetString("D3Lavg", resourceCulture);
            }
        }
        
        internal static string D3Threshold {
            get {
                return ResourceManager.GetString("D3Threshold", resourceCulture);
            }
        }
        
        internal static string D3Twa8Hrs {
            get {
                return ResourceManager.GetString("D3Twa8Hrs", resourceCulture);
            }
        }
        
        internal static string D3Twa8HrsProjected {
            get {
                return ResourceManager.GetString("D3Twa8HrsProjected", resourceCulture);
            }
        }
        
        internal static string Dose {
            get {
                return ResourceManager.GetString("Dose", resourceCulture);
            }
        }
        
        internal static string DoseProjected {
            get {
                return ResourceManager.GetString("DoseProjected", resourceCulture);
            }
        }
        
        internal static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", resourceCulture);
            }
        }
        
        internal static string IsoDose {
            get {
                return ResourceManager.GetString("IsoDose", resourceCulture);
            }
        }
        
        internal static string IsoDoseProjected {
            get {
                return ResourceManager.GetString("IsoDoseProjected", resourceCulture);
            }
        }
        
        internal static string IsoExposurePoints {
            get {
                return ResourceManager.GetString("IsoExposurePoints", resourceCulture);
            }
        }
        
        internal static string IsoExposurePointsProjected {
            get {
                return ResourceManager.GetString("IsoExposurePointsProjected", resourceCulture);
            }
        }
        
        internal static string Lae {
            get {
                return ResourceManager.GetString("Lae", resourceCulture);
            }
        }
        
        internal static string Laeq {
            get {
                return ResourceManager.GetString("Laeq", resourceCulture);
            }
        }
        
        internal static string LafMax {
            get {
                return ResourceManager.GetString("LafMax", resourceCulture);
            }
        }
        
        internal static string LafMin {
            get {
                return ResourceManager.GetString("LafMin", resourceCulture);
            }
        }
        
        internal static string LaiMax {
            get {
                return ResourceManager.GetString("LaiMax", resourceCulture);
            }
        }
        
        internal static string LaiMin {
            get {
                return ResourceManager.GetString("LaiMin", resourceCulture);
            }
        }
        
        internal static string LaPeak {
            get {
                return ResourceManager.GetString("LaPeak", resourceCulture);
            }
        }
        
        internal static string LasExceedance {
            get {
                return ResourceManager.GetString("LasExceedance", resourceCulture);
            }
        }
        
        internal static string LasMax {
            get {
                return ResourceManager.GetString("LasMax", resourceCulture);
            }
        }
        
        internal static string LasMin {
            get {
                return ResourceManager.GetString("LasMin", resourceCulture);
            }
        }
        
        internal static string Lavg {
            get {
                return ResourceManager.GetString("Lavg", resourceCulture);
            }
        }
        
        internal static string LavgQ3 {
            get {
                return ResourceManager.GetString("LavgQ3", resourceCulture);
            }
        }
        
        internal static string LavgQ5 {
            get {
                return ResourceManager.GetString("LavgQ5", resourceCulture);
            }
        }
        
        internal static string Lceq {
            get {
                return ResourceManager.GetString("Lceq", resourceCulture);
            }
        }
        
        internal static string LceqSubLaeq {
            get {
                return ResourceManager.GetString("LceqSubLaeq", resourceCulture);
            }
        }
        
        internal static string LcfMax {
            get {
                return ResourceManager.GetString("LcfMax", resourceCulture);
            }
        }
        
        internal static string LcPeak {
            get {
                return ResourceManager.GetString("LcPeak", resourceCulture);
            }
        }
        
        internal static string LcPeakTime {
            get {
                return ResourceManager.GetString("LcPeakTime", resourceCulture);
            }
        }
        
        internal static string LcsMax {
            get {
                return ResourceManager.GetString("LcsMax", resourceCulture);
            }
        }
        
        internal static string Lepd {
            get {
                return ResourceManager.GetString("Lepd", resourceCulture);
            }
        }
        
        internal static string LepdProjected {
            get {
                return ResourceManager.GetString("LepdProjected", resourceCulture);
            }
        }
        
        internal static string Lex8Hrs {
            get {
                return ResourceManager.GetString("Lex8Hrs", resourceCulture);
            }
        }
        
        internal static string Lex8HrsProjected {
            get {
                return ResourceManager.GetString("Lex8HrsProjected", resourceCulture);
            }
        }
        
        internal static string Lzeq {
            get {
                return ResourceManager.GetString("Lzeq", resourceCulture);
            }
        }
        
        internal static string LzfMax {
            get {
                return ResourceManager.GetString("LzfMax", resourceCulture);
            }
        }
        
        internal static string LzPeak {
            get {
                return ResourceManager.GetString("LzPeak", resourceCulture);
            }
        }
        
        internal static string LzsMax {
            get {
                return ResourceManager.GetString("LzsMax", resourceCulture);
            }
        }
        
        internal static string MeasurementDuration {
            get {
                return ResourceManager.GetString("MeasurementDuration", resourceCulture);
            }
        }
        
        internal static string Motion {
            get {
                return ResourceManager.GetString("Motion", resourceCulture);
            }
        }
        
        internal static string Note {
            get {
                return ResourceManager.GetString("Note", resourceCulture);
            }
        }
        
        internal static string OctavesEnabled {
            get {
                return ResourceManager.GetString("OctavesEnabled", resourceCulture);
            }
        }
        
        internal static string Over140Duration {
            get {
                return ResourceManager.GetString("Over140Duration", resourceCulture);
            }
        }
        
        internal static string Overload {
            get {
                return ResourceManager.GetString("Overload", resourceCulture);
            }
        }
        
        internal static string OverloadDuration {
            get {
                return ResourceManager.GetString("OverloadDuration", resourceCulture);
            }
        }
        
        internal static string P2Hrs {
            get {
                return ResourceManager.GetString("P2Hrs", resourceCulture);
            }
        }
        
        internal static string P2Sec {
            get {
                return ResourceManager.GetString("P2Sec", resourceCulture);
            }
        }
        
        internal static string PauseDuration {
            get {
                return ResourceManager.GetString("PauseDuration", resourceCulture);
            }
        }
        
        internal static string PauseEventCount {
            get {
                return ResourceManager.GetString("PauseEventCount", resourceCulture);
            }
        }
        
        internal static string ProfileRecordCount {
            get {
                return ResourceManager.GetString("ProfileRecordCount", resourceCulture);
            }
        }
        
        internal static string ProjectedWorkDuration {
            get {
                return ResourceManager.GetString("ProjectedWorkDuration", resourceCulture);
            }
        }
        
        internal static string RunDuration {
            get {
                return ResourceManager.GetString("RunDuration", resourceCulture);
            }
        }
        
        internal static string RunNumber {
            get {
                return ResourceManager.GetString("RunNumber", resourceCulture);
            }
        }
        
        internal static string SampleTime {
            get {
                return ResourceManager.GetString("SampleTime", resourceCulture);
            }
        }
        
        internal static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        internal static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }
        
        internal static string Twa8Hrs {
            get {
                return ResourceManager.GetString("Twa8Hrs", resourceCulture);
            }
        }
        
        internal static string Twa8HrsProjected {
            get {
                return ResourceManager.GetString("Twa8HrsProjected", resourceCulture);
            }
        }
        
        internal static string UnderRangeDuration {
            get {
                return ResourceManager.GetString("UnderRangeDuration", resourceCulture);
            }
        }
        
        internal static string UserTextLine1 {
            get {
                return ResourceManager.GetString("UserTextLine1", resourceCulture);
            }
        }
        
        internal static string UserTextLine2 {
            get {
                return ResourceManager.GetString("UserTextLine2", resourceCulture);
            }
        }
    }
}
