/*
 * Holds the cumulative results of one measurement run: counts and timing, the settings and dose
 * results of up to three dosimeters, level extremes with their times, two Lavg histograms, nine
 * octave records and the before and after calibrations. A record is filled in one of three ways:
 * by parsing a fixed binary layout with an optional JSON header first, by opening a file and
 * parsing it, or by mapping a set of CSV records. Write emits the same binary layout the reader
 * consumes, so the two must change together byte for byte. Valid turns true only when a parse or
 * CSV mapping completes. Static helpers convert six-byte timestamps, 10 ms counters and exchange
 * rates, and others build display text.
 */
namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Text;

    using Newtonsoft.Json;

    using Lanrotia.NoiseSafe.ApplicationTrace;
    using Lanrotia.NoiseSafe.String_Resources;

    using Lanrotia.NoiseSafe.View_Configuration;

    public class CumulativeRecord
    {
        /// <summary>
        /// Starts as an empty header object, so the getter returns an object even for a record
        /// built without a file. The binary reader replaces it only when hasJsonHeader is true, and
        /// Clone copies it through the header's own Clone.
        /// </summary>
        private BinaryFileHeaderRecordJson _binaryFileHeaderRecordJson = 
            new BinaryFileHeaderRecordJson();

        public BinaryFileHeaderRecordJson GetBinaryFileHeaderRecordJson()
        {
            return this._binaryFileHeaderRecordJson;
        }

        public void SetBinaryFileHeaderRecordJson(BinaryFileHeaderRecordJson header)
        {
            this._binaryFileHeaderRecordJson = header;
        }

        /// <summary>
        /// Filled by the CSV constructor and copied by the path constructor and Clone. The binary
        /// reader does not read it.
        /// </summary>
        public string SerialNumber { get; set; }

        public ushort RunNumber { get; set; }

        /// <summary>
        /// Stays false from construction until a binary parse or a CSV mapping runs to its end
        /// without an exception. The path constructor copies the flag from its parsed temporary.
        /// </summary>
        public bool Valid { get; set; }

        /// <summary>
        /// These sizes are read and written exactly as found, and no code here recomputes them from
        /// the content. SkipCumulativeRecord treats cumulativeRecordSize as the record's length
        /// counted from the run number onward, so the value must agree with the bytes Write
        /// actually emits.
        /// </summary>
        public ushort cumulativeRecordSize;

        public uint profileSize;

        public uint eventSize;

        public uint audioNoteSize;

        public uint audioEventSize;

        /// <summary>
        /// Both histograms are read and written q5 first, then q3. That order is fixed by the
        /// reader and Write.
        /// </summary>
        public HistogramRecord q5LavgHistogram;

        public HistogramRecord q3LavgHistogram;

        public uint ProfileRecordCount { get; set; }

        /// <summary>
        /// The pause and audio event counts come from constructor arguments in the CSV path.
        /// AudioWavCount is left at zero there.
        /// </summary>
        public ushort PauseEventCount { get; set; }

        public ushort AudioEventCount { get; set; }

        public ushort AudioWavCount { get; set; }

        public bool AudioNoteRecorded { get; set; }

        public bool BatteryLow { get; set; }

        public bool Overload { get; set; }

        /// <summary>
        /// Stored on disk as one byte holding the value minus one. A stored 0 means 1 second and a
        /// stored 59 means 60 seconds, so only 1 to 256 fit.
        /// </summary>
        public int ProfileIntervalSeconds { get; set; }

        /// <summary>
        /// Scaled by FACTOR_320 on disk like the sound levels, so it keeps steps of 1/320.
        /// </summary>
        public double RangeOffset { get; set; }

        public DateTime StartTime { get; set; }

        /// <summary>
        /// Not stored in the binary layout. The reader derives it as StartTime plus RunDuration,
        /// while the CSV constructor takes it directly from its record.
        /// </summary>
        public DateTime EndTime { get; set; }

        public OneDayTimeSpan RunDuration { get; set; }

        public OneDayTimeSpan MeasurementDuration { get; set; }

        /// <summary>
        /// Derived in every loader as RunDuration minus MeasurementDuration. A run of 2 hours with
        /// 1.5 hours measured gives a 30-minute pause.
        /// </summary>
        public OneDayTimeSpan PauseDuration { get; set; }

        public string UserTextLine1 { get; set; }

        public string UserTextLine2 { get; set; }

        /// <summary>
        /// Kept as a time span but stored as whole minutes in a ushort. A write therefore keeps at
        /// most 65535 minutes and no seconds.
        /// </summary>
        public OneDayTimeSpan ProjectedWorkDuration { get; set; }

        // Note.
        public string Note { get; set; } = "";

        // Dosimeter 1 settings.
        public bool D2Enabled { get; set; }

        public bool D3Enabled { get; set; }

        public bool D1EuropeanEnabled { get; set; }

        public bool D1AmericanEnabled { get; set; }

        /// <summary>
        /// The ISO criterion, thresholds, criteria and exceedance levels are doubles here but
        /// single bytes on disk. Only whole values from 0 to 255 survive a write; 89.5 is written
        /// as 89.
        /// </summary>
        public double D1IsoCriterion { get; set; }

        /// <summary>
        /// The enum's numeric value, 3 or 5, is the byte written. GetExactExchangeRate and
        /// GetLittleQ turn it into the numbers used in calculations.
        /// </summary>
        public EExchangeRate D1ExchangeRate { get; set; }

        public double D1Threshold { get; set; }

        public double D1Criterion { get; set; }

        public double D1ExceedanceLevel { get; set; }

        public ESetup D1Setup { get; set; }

        /// <summary>
        /// Used by ConditionsToString only when the setup is CUSTOM. In the CSV path it is replaced
        /// by the setup description column.
        /// </summary>
        public string D1CustomName { get; set; } = SRGeneral.Custom;

        // Dosimeter 2 settings.
        public EExchangeRate D2ExchangeRate { get; set; }

        public double D2Threshold { get; set; }

        public double D2Criterion { get; set; }

        public double D2ExceedanceLevel { get; set; }

        public ESetup D2Setup { get; set; }

        public string D2CustomName { get; set; } = SRGeneral.Custom;

        // Dosimeter 3 settings.
        public EExchangeRate D3ExchangeRate { get; set; }

        public double D3Threshold { get; set; }

        public double D3Criterion { get; set; }

        public double D3ExceedanceLevel { get; set; }

        public ESetup D3Setup { get; set; }
        public string D3CustomName { get; set; } = SRGeneral.Custom;

        /// <summary>
        /// General-value flags are stored as a ushort, which holds all twelve. D1's dose flags get
        /// a uint, while D2 and D3 get one byte each, so for those two only flags Lavg through Lepd
        /// (bits 0 to 7) survive a write.
        /// </summary>
        public EDisplayedGeneralValues D1DisplayedGeneralValues { get; set; }

        public EDisplayedDoseValues D1DisplayedDoseValues { get; set; }

        public EDisplayedDoseValues D2DisplayedDoseValues { get; set; }

        public EDisplayedDoseValues D3DisplayedDoseValues { get; set; }

        /// <summary>
        /// Each of these three properties rebuilds its text from the current setup fields on every
        /// read, through ConditionsToString with index 0, 1 or 2.
        /// </summary>
        public string D1Conditions
        { 
            get 
            {
                return this.ConditionsToString(0);
            }
        }

        public string D2Conditions
        { 
            get 
            {
                return this.ConditionsToString(1);
            }
        }

        public string D3Conditions 
        { 
            get 
            {
                return this.ConditionsToString(2);
            }
        }

        // TC and Q measurement.
        public double D1Lceq { get; set; }

        public double D1Laeq { get; set; }

        public double D1Laieq { get; set; }

        /// <summary>
        /// Not stored on disk. The binary reader computes it as D1Lceq minus D1Laeq, so 92.0 and
        /// 85.5 give 6.5, while the CSV constructor copies its own column.
        /// </summary>
        public double D1LceqSubLaeq { get; set; }

        public double D1LzPeak { get; set; }

        public DateTime D1LzPeakTime { get; set; }

        /// <summary>
        /// N1 gives one decimal with the current culture's separators, followed by a tab and the
        /// time in the default DateTime form. A level of 137.46 shows as 137.5 dB, and a time
        /// decoded from six zero bytes prints as DateTime.MinValue.
        /// </summary>
        public string D1LzPeakAndTime { get { return string.Format("{0:N1} dB \t({1})", this.D1LzPeak, this.D1LzPeakTime); } }

        public double D1LcPeak { get; set; }

        public DateTime D1LcPeakTime { get; set; }

        public string D1LcPeakAndTime { get { return string.Format("{0:N1} dB \t({1})", this.D1LcPeak, this.D1LcPeakTime); } }

        public double D1LaPeak { get; set; }

        public DateTime D1LaPeakTime { get; set; }

        public string D1LaPeakAndTime { get { return string.Format("{0:N1} dB \t({1})", this.D1LaPeak, this.D1LaPeakTime); } }

        public double D1LasMax { get; set; }

        public DateTime D1LasMaxTime { get; set; }

        public string D1LasMaxAndTime { get { return string.Format("{0:N1} dB \t({1})", this.D1LasMax, this.D1LasMaxTime); } }

        public double D1LafMax { get; set; }

        public DateTime D1LafMaxTime { get; set; }

        public string D1LafMaxAndTime { get { return string.Format("{0:N1} dB \t({1})", this.D1LafMax, this.D1LafMaxTime); } }

        public double D1LaiMax { get; set; }

        public DateTime D1LaiMaxTime { get; set; }

        public string D1LaiMaxAndTime { get { return string.Format("{0:N1} dB \t({1})", this.D1LaiMax, this.D1LaiMaxTime); } }

        public double D1LasMin { get; set; }

        public DateTime D1LasMinTime { get; set; }

        public string D1LasMinAndTime { get { return string.Format("{0:N1} dB \t({1})", this.D1LasMin, this.D1LasMinTime); } }

        public double D1LafMin { get; set; }

        public DateTime D1LafMinTime { get; set; }

        public string D1LafMinAndTime { get { return string.Format("{0:N1} dB \t({1})", this.D1LafMin, this.D1LafMinTime); } }

        public double D1LaiMin { get; set; }

        public DateTime D1LaiMinTime { get; set; }

        public string D1LaiMinAndTime { get { return string.Format("{0:N1} dB \t({1})", this.D1LaiMin, this.D1LaiMinTime); } }

        /// <summary>
        /// Scaled by 10 on disk instead of FACTOR_320. 12.3 is stored as 123, so one decimal is
        /// kept.
        /// </summary>
        public double Motion { get; set; }

        public OneDayTimeSpan D1LasExceedance { get; set; }

        public OneDayTimeSpan D2LasExceedance { get; set; }

        public OneDayTimeSpan D3LasExceedance { get; set; }

        /// <summary>
        /// Unlike the exceedance and range durations around them, these three counts are copied as
        /// raw uint values with no 10 ms tick conversion.
        /// </summary>
        public uint D1LcPeakOver135Duration { get; set; }

        public uint D1LcPeakOver137Duration { get; set; }

        public uint D1LcPeakOver140Duration { get; set; }

        /// <summary>
        /// These durations, like RunDuration and the exceedance times, are 10 ms counts on disk and
        /// go through TenMsCountToTicks and TicksToTenMsCount.
        /// </summary>
        public OneDayTimeSpan OverloadDuration { get; set; }

        public OneDayTimeSpan UnderRangeDuration { get; set; }

        public OneDayTimeSpan Over140Duration { get; set; }

        // Dose Measurement
        public double D1Lavg { get; set; }

        public double D1Twa8Hrs { get; set; }

        public double D1Twa8HrsProjected { get; set; }

        /// <summary>
        /// Dose, ISO dose, exposure points and the Pa2 values are 32-bit floats on disk, so a write
        /// keeps about seven significant digits of each double.
        /// </summary>
        public double D1Dose { get; set; }

        public double D1DoseProjected { get; set; }

        public double D1Lex8Hrs { get; set; }

        public double D1Lex8HrsProjected { get; set; }

        /// <summary>
        /// The binary layout has no Lepd field. The reader copies Lex8Hrs into it and Write emits
        /// only Lex8Hrs, while the CSV constructor takes both from separate columns.
        /// </summary>
        public double D1Lepd { get; set; }

        public double D1LepdProjected { get; set; }

        public double D1Pa2Hrs { get; set; }

        public double D1Pa2Sec { get; set; }

        public double D2Lavg { get; set; }

        public double D2Twa8Hrs { get; set; }

        public double D2Twa8HrsProjected { get; set; }

        public double D2Dose { get; set; }

        public double D2DoseProjected { get; set; }

        public double D3Lavg { get; set; }

        public double D3Twa8Hrs { get; set; }

        public double D3Twa8HrsProjected { get; set; }

        public double D3Dose { get; set; }

        public double D3DoseProjected { get; set; }

        public double D1IsoDose { get; set; }

        public double D1IsoDoseProjected { get; set; }

        public double D1IsoExposurePoints { get; set; }

        public double D1IsoExposurePointsProjected { get; set; }

        // Extra addition to match existing DOS implementation.
        public double D1Lae { get; set; }

        // Octaves.
        public bool OctavesEnabled { get; set; }

        /// <summary>
        /// On disk this is one bit of the octave flags byte, set for Z.
        /// </summary>
        public E_OCTAVE_FREQ_WEIGHT OctaveFreqWeight { get; set; }

        public E_OCTAVE_TIME_WEIGHT OctaveTimeWeight { get; set; }

        /// <summary>
        /// The constructor creates nine entries, and every loader assigns by index 0 to 8. Slots 6
        /// to 8 are the loaded records; 0 to 2 are their A-weighted forms and 3 to 5 their
        /// C-weighted forms.
        /// </summary>
        public List<OctaveRecord> Octaves { get; set; }

        public CalibrationRecord CalBeforeRun { get; set; }

        public CalibrationRecord CalAfterRun { get; set; }

        /// <summary>
        /// Returns DateTime.MinValue when there is no after-run calibration. This is the same
        /// marker BinaryToDateTime returns for an empty timestamp.
        /// </summary>
        public DateTime CalAfterTime
        {
            get
            {
                if (this.CalAfterRun != null)
                { 
                    return this.CalAfterRun.time;
                }

                return DateTime.MinValue;
            }
        }

        public DateTime CalBeforeTime 
        { 
            get 
            {
                if (this.CalBeforeRun != null)
                {
                    return this.CalBeforeRun.time;
                }

                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gives NaN instead of a level when the calibration is missing or its time is MinValue,
        /// which is what an all-zero timestamp decodes to.
        /// </summary>
        public double CalBeforeSpl 
        {
            get 
            { 
                if (this.CalBeforeRun == null)          { return Double.NaN; }
                if (this.CalBeforeRun.time == DateTime.MinValue) { return Double.NaN; }

                return this.CalBeforeRun.spl;
            }
        }

        /// <summary>
        /// Both calibrations need a real time, otherwise the result is NaN. The result is after
        /// minus before, so 114.0 before and 114.3 after give about 0.3, and a falling level gives
        /// a negative drift.
        /// </summary>
        public double CalDrift
        {
            get
            {
                if (this.CalBeforeRun == null)          { return Double.NaN; }
                if (this.CalAfterRun == null)           { return Double.NaN; }
                if (this.CalBeforeRun.time == DateTime.MinValue) { return Double.NaN; }
                if (this.CalAfterRun.time == DateTime.MinValue) { return Double.NaN; }

                return this.CalAfterRun.spl - this.CalBeforeRun.spl;
            }
        }

        /// <summary>
        /// Levels are stored as ushort counts of 1/320 dB. 85 dB becomes 27200, and the largest
        /// storable level is 65535 / 320, about 204.8. Write truncates toward zero, so 85.12345 dB
        /// is stored as 27239 and reads back as about 85.1219.
        /// </summary>
        public const double FACTOR_320      = 320.0;

        public const int ONE_SECOND_PROFILE_INTERVAL_SECONDS    = 1;

        public const int ONE_MINUTE_PROFILE_INTERVAL_SECONDS    = 60;

        /// <summary>
        /// Bit flags selecting which dose values are shown. All is (1 &lt;&lt; 17) - 1 = 131071,
        /// the seventeen flags from Lavg to IsoExposurePointsProjected together.
        /// </summary>
        [Flags]
        public enum EDisplayedDoseValues
        {
            None                        = 0,
            Lavg                        = (1 << 0), //  Lavg             
	        Twa8Hrs                     = (1 << 1), //  Twa8Hrs          
            Twa8HrsProjected            = (1 << 2), //  Twa8HrsProjected 
	        Dose                        = (1 << 3), //  Dose(Etime)      
            DoseProjected               = (1 << 4), //  DoseProjected    
            LasExceedance               = (1 << 5), //  LasExceedance    
	        TimeTo100PercentDose        = (1 << 6), //  TimeTo100PercentDose  Sound Level
	        Lepd                        = (1 << 7), //  Lepd
            LepdProjected               = (1 << 8), //  LepdProjected            
            Lex8Hrs                     = (1 << 9), //  Lex8Hrs          
            Lex8HrsProjected            = (1 << 10), //  Lex8HrsProjected 
            Pa2Hrs                      = (1 << 11), //  Pa2Hrs           
            Pa2Sec                      = (1 << 12), //  Pa2Sec           
            IsoDose                     = (1 << 13), //  IsoDose
            IsoDoseProjected            = (1 << 14), //  IsoDoseProjected            
            IsoExposurePoints           = (1 << 15), //  IsoExposurePoints           
            IsoExposurePointsProjected  = (1 << 16),    //  IsoExposurePointsProjected
            All                         = (1 << 17) - 1
        }

        /// <summary>
        /// All is (1 &lt;&lt; 12) - 1 = 4095, all twelve flags. DisplayedGeneralValueToString
        /// matches only None, All and single flags.
        /// </summary>
        [Flags]
        public enum EDisplayedGeneralValues
        {
            None                        = 0,
            Las                         = (1 << 0), //  Las           
	        Laf                         = (1 << 1), //  Laf           
	        Laeq                        = (1 << 2), //  Laeq          
	        Lceq                        = (1 << 3), //  Lceq          
            Laieq                       = (1 << 4), //  Laieq         
	        LaPeak                      = (1 << 5), //  Lap           
	        LcPeak                      = (1 << 6), //  Lcp           
	        LzPeak                      = (1 << 7), //  Lzp           
            LafMax                      = (1 << 8), //  Lafmax       
            LasMax                      = (1 << 9), //  Lasmax        
            LceqSubLaeq                 = (1 << 10), //  LceqSubLaeq   
            Motion                      = (1 << 11),    //  Motion        (D version only)
            All                         = (1 << 12) - 1
        }

        /// <summary>
        /// The numeric values are the bytes in the file. The CSV mapping compares its exchange-rate
        /// columns against 3 to choose between them.
        /// </summary>
        public enum EExchangeRate
        {
            Q3 = 3,
            Q5 = 5 
        };

        /// <summary>
        /// Stored as one byte. ConditionsToString prints the name with underscores as spaces, so
        /// OSHA_HC shows as OSHA HC.
        /// </summary>
        public enum ESetup 
        {
            OSHA_HC         = 0,
            OSHA_PEL     = 1,
            ACGIH        = 2,
            MSHA            = 3,
            ISO_9612_LEQ    = 4,
            ISO_AUS_NZ_LEQ  = 5,
            CUSTOM          = 6
        };

        /// <summary>
        /// MIN and MAX alias the two real members, giving the range 0 to 1.
        /// </summary>
        public enum E_OCTAVE_FREQ_WEIGHT
        { 
            E_OFW_MIN       = 0,
            E_OFW_A         = E_OFW_MIN,
            E_OFW_Z         = 1,

            E_OFW_MAX       = E_OFW_Z
        }

        /// <summary>
        /// Same pattern as the frequency weighting. Bit 2 of the octave flags byte is set for SLOW.
        /// </summary>
        public enum E_OCTAVE_TIME_WEIGHT
        { 
            E_OTW_MIN       = 0,
            E_OTW_FAST      = E_OTW_MIN,
            E_OTW_SLOW      = 1,

            E_OTW_MAX       = E_OTW_SLOW
        }

        /// <summary>
        /// Fills all nine octave slots with empty records first so the loaders can assign by index.
        /// Valid starts false and stays so until a loader succeeds.
        /// </summary>
        public CumulativeRecord()
        {
            this.Octaves = new List<OctaveRecord>()
            {
                new OctaveRecord(),
                new OctaveRecord(),
                new OctaveRecord(),
                new OctaveRecord(),
                new OctaveRecord(),
                new OctaveRecord(),
                new OctaveRecord(),
                new OctaveRecord(),
                new OctaveRecord()
            };

            this.Valid = false;
        }

        /// <summary>
        /// Parses into a separate temporary, then copies it member by member. If the file cannot be
        /// opened, this instance keeps its defaults. A parse failure is caught inside the
        /// BinaryReader constructor, so the partly filled temporary is still copied, along with its
        /// false Valid.
        /// </summary>
        public CumulativeRecord(string path) : this()
        {
            try
            {
                CumulativeRecord cr;
                using (FileStream fsIn = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader brIn = new BinaryReader(fsIn))
                    {
                        // The file must begin with the JSON header. The using blocks close the
                        // reader and the file before any copying starts.
                        cr = new CumulativeRecord(brIn, hasJsonHeader: true);
                    }
                }

                this.SetBinaryFileHeaderRecordJson(cr.GetBinaryFileHeaderRecordJson());

                this.SerialNumber = cr.SerialNumber;
                this.RunNumber = cr.RunNumber;
                this.cumulativeRecordSize = cr.cumulativeRecordSize;
                this.profileSize = cr.profileSize;
                this.eventSize = cr.eventSize;
                this.audioNoteSize = cr.audioNoteSize;
                this.audioEventSize = cr.audioEventSize;
                this.ProfileRecordCount = cr.ProfileRecordCount;
                this.PauseEventCount = cr.PauseEventCount; 
                this.AudioEventCount = cr.AudioEventCount;
                this.AudioWavCount = cr.AudioWavCount;
                this.AudioNoteRecorded = cr.AudioNoteRecorded;
                this.BatteryLow = cr.BatteryLow;
                this.Overload = cr.Overload;
                this.ProfileIntervalSeconds = cr.ProfileIntervalSeconds;
                this.RangeOffset = cr.RangeOffset;
                this.StartTime = cr.StartTime;
                this.RunDuration = cr.RunDuration;
                this.MeasurementDuration = cr.MeasurementDuration;
                this.EndTime = cr.EndTime;
                this.PauseDuration = cr.PauseDuration;
                this.UserTextLine1 = cr.UserTextLine1;
                this.UserTextLine2 = cr.UserTextLine2;
                this.ProjectedWorkDuration = cr.ProjectedWorkDuration;
                this.D2Enabled = cr.D2Enabled;
                this.D3Enabled = cr.D3Enabled;
                this.D1EuropeanEnabled = cr.D1EuropeanEnabled;
                this.D1AmericanEnabled = cr.D1AmericanEnabled;
                this.D1IsoCriterion = cr.D1IsoCriterion;
                this.D1ExchangeRate = cr.D1ExchangeRate;
                this.D1Threshold = cr.D1Threshold;
                this.D1Criterion = cr.D1Criterion;
                this.D1ExceedanceLevel = cr.D1ExceedanceLevel;
                this.D1Setup = cr.D1Setup;
                this.D1CustomName = cr.D1CustomName;
                this.D2ExchangeRate = cr.D2ExchangeRate;
                this.D2Threshold = cr.D2Threshold;
                this.D2Criterion = cr.D2Criterion;
                this.D2ExceedanceLevel = cr.D2ExceedanceLevel;
                this.D2Setup = cr.D2Setup;
                this.D2CustomName = cr.D2CustomName;
                this.D3ExchangeRate = cr.D3ExchangeRate;
                this.D3Threshold = cr.D3Threshold;
                this.D3Criterion = cr.D3Criterion;
                this.D3ExceedanceLevel = cr.D3ExceedanceLevel;
                this.D3Setup = cr.D3Setup;
                this.D3CustomName = cr.D3CustomName;
                this.D1DisplayedDoseValues = cr.D1DisplayedDoseValues;
                this.D1DisplayedGeneralValues = cr.D1DisplayedGeneralValues;
                this.D2DisplayedDoseValues = cr.D2DisplayedDoseValues;
                this.D3DisplayedDoseValues = cr.D3DisplayedDoseValues;
                this.D1Lceq = cr.D1Lceq;
                this.D1Laeq = cr.D1Laeq;
                this.D1Laieq = cr.D1Laieq;
                this.D1LceqSubLaeq = cr.D1LceqSubLaeq;
                this.D1LzPeak = cr.D1LzPeak;
                this.D1LzPeakTime = cr.D1LzPeakTime;
                this.D1LcPeak = cr.D1LcPeak;
                this.D1LcPeakTime = cr.D1LcPeakTime;
                this.D1LaPeak = cr.D1LaPeak;
                this.D1LaPeakTime = cr.D1LaPeakTime;
                this.D1LasMax = cr.D1LasMax;
                this.D1LasMaxTime = cr.D1LasMaxTime;
                this.D1LafMax = cr.D1LafMax;
                this.D1LafMaxTime = cr.D1LafMaxTime;
                this.D1LaiMax = cr.D1LaiMax;
                this.D1LaiMaxTime = cr.D1LaiMaxTime;
                this.D1LasMin = cr.D1LasMin;
                this.D1LasMinTime = cr.D1LasMinTime;
                this.D1LafMin = cr.D1LafMin;
                this.D1LafMinTime = cr.D1LafMinTime;
                this.D1LaiMin = cr.D1LaiMin;
                this.D1LaiMinTime = cr.D1LaiMinTime;
                this.D1LasExceedance =  cr.D1LasExceedance;
                this.D2LasExceedance = cr.D2LasExceedance;
                this.D3LasExceedance = cr.D3LasExceedance;
                this.D1LcPeakOver135Duration = cr.D1LcPeakOver135Duration;
                this.D1LcPeakOver137Duration = cr.D1LcPeakOver137Duration;
                this.D1LcPeakOver140Duration = cr.D1LcPeakOver140Duration;
                this.OverloadDuration = cr.OverloadDuration;
                this.UnderRangeDuration = cr.UnderRangeDuration;
                this.Over140Duration = cr.Over140Duration;
                this.q5LavgHistogram = cr.q5LavgHistogram;
                this.q3LavgHistogram = cr.q3LavgHistogram;
                this.Motion = cr.Motion;
                this.D1Lavg = cr.D1Lavg;
                this.D1Twa8Hrs = cr.D1Twa8Hrs;
                this.D1Twa8HrsProjected = cr.D1Twa8HrsProjected;
                this.D1Dose = cr.D1Dose;
                this.D1DoseProjected = cr.D1DoseProjected;
                this.D1Lex8Hrs = cr.D1Lex8Hrs;
                this.D1Lepd = cr.D1Lepd;
                this.D1Lex8HrsProjected = cr.D1Lex8HrsProjected;
                this.D1LepdProjected = cr.D1LepdProjected;
                this.D1Pa2Hrs = cr.D1Pa2Hrs;
                this.D1Pa2Sec = cr.D1Pa2Sec;
                this.D1IsoDose = cr.D1IsoDose;
                this.D1IsoDoseProjected = cr.D1IsoDoseProjected;
                this.D1IsoExposurePoints = cr.D1IsoExposurePoints;
                this.D1IsoExposurePointsProjected = cr.D1IsoExposurePointsProjected;
                this.D2Lavg = cr.D2Lavg;
                this.D2Twa8Hrs = cr.D2Twa8Hrs;
                this.D2Twa8HrsProjected = cr.D2Twa8HrsProjected;
                this.D2Dose = cr.D2Dose;
                this.D2DoseProjected = cr.D2DoseProjected;
                this.D3Lavg = cr.D3Lavg;
                this.D3Twa8Hrs = cr.D3Twa8Hrs;
                this.D3Twa8HrsProjected = cr.D3Twa8HrsProjected;
                this.D3Dose = cr.D3Dose;
                this.D3DoseProjected = cr.D3DoseProjected;
                this.OctavesEnabled = cr.OctavesEnabled;
                this.OctaveFreqWeight = cr.OctaveFreqWeight;
                this.OctaveTimeWeight = cr.OctaveTimeWeight;
                // ToList gives this record its own list, but the OctaveRecord objects in it are
                // shared with the temporary.
                this.Octaves = cr.Octaves.ToList();
                this.CalBeforeRun = cr.CalBeforeRun;
                this.CalAfterRun = cr.CalAfterRun;
                this.Valid = cr.Valid;
            }
            catch(Exception ex)
            {
                // Any exception from opening the file onward ends up here. It is logged and Valid
                // is forced false, and members copied before the throw keep their values.
                ApplicationTraceWriter.Error(
                    "CumulativeRecord(string)",
                    $"{ex.Message} {ex.StackTrace}");

                this.Valid = false;
            }
        }

        // No reflection on binary reading..
        //      No limits to the reading. Trust that file is the correct length.
        public CumulativeRecord(BinaryReader brIn, bool hasJsonHeader = true) : this()
        {
            // A null reader leaves the default record with Valid false. Fields are read strictly
            // in layout order and each read advances the stream. Inserting, removing or resizing a
            // read shifts every later field and must be matched in Write.
            if (brIn == null)                               { return; }

            try
            {
                // When false, reading starts directly at the run number. Otherwise the parsed
                // header replaces the default one.
                if (hasJsonHeader)
                {
                    // Read json header. I suppose it can be returned to the caller. 
                    // For proper reading of the file.
                    BinaryFileHeaderRecordJson jsonFileRecord = 
                        new BinaryFileHeaderRecordJson(brIn); 

                    this.SetBinaryFileHeaderRecordJson(jsonFileRecord);
                }

                this.RunNumber = brIn.ReadUInt16();

                this.cumulativeRecordSize = brIn.ReadUInt16();
                this.profileSize = brIn.ReadUInt32();
                this.eventSize = brIn.ReadUInt32();
                this.audioNoteSize = brIn.ReadUInt32();
                this.audioEventSize = brIn.ReadUInt32();
                this.ProfileRecordCount = brIn.ReadUInt32();
                this.PauseEventCount = brIn.ReadUInt16();    
                this.AudioEventCount = brIn.ReadUInt16();
                this.AudioWavCount = brIn.ReadUInt16();
                // Bit 7 is the audio note flag, bit 4 battery low and bit 5 overload; other bits
                // are ignored here, and Write sets them to zero. A byte of 0x90 gives audio note
                // and battery low.
                byte packed1 = brIn.ReadByte();
                this.AudioNoteRecorded = ((packed1 & (1 << 7)) == (1 << 7)) ? true : false;
                this.BatteryLow = ((packed1 & (1 << 4)) == (1 << 4)) ? true : false;
                this.Overload = ((packed1 & (1 << 5)) == (1 << 5)) ? true : false;
                // The stored byte is the interval minus one, so adding one restores it.
                this.ProfileIntervalSeconds = brIn.ReadByte() + 1;
                this.RangeOffset = brIn.ReadUInt16() / FACTOR_320;
                // Six bytes of year since 2000, month, day, hour, minute and second. All zero
                // decodes to DateTime.MinValue.
                this.StartTime = BinaryToDateTime(brIn.ReadBytes(6));
                // Both durations are 10 ms counts. A count of 360000 is 3600 seconds, one hour.
                this.RunDuration = new OneDayTimeSpan(TenMsCountToTicks(brIn.ReadUInt32()));
                this.MeasurementDuration = new OneDayTimeSpan(TenMsCountToTicks(brIn.ReadUInt32()));
                // Derived rather than read, so it follows whatever StartTime and RunDuration
                // decode to.
                this.EndTime = this.StartTime.AddTicks(this.RunDuration.Ticks);
                this.PauseDuration = new OneDayTimeSpan(
                    this.RunDuration.Ticks - this.MeasurementDuration.Ticks);

                // Six unused bytes. Write fills the same gap with zeros.
                brIn.ReadBytes(6);
                // Each user line occupies a fixed 33-byte field, and the trailing NULs are the
                // padding. Text is decoded as ASCII, one byte a character, as Write encodes it.
                this.UserTextLine1 = System.Text.Encoding.ASCII.GetString(brIn.ReadBytes(33)).TrimEnd('\0');
                this.UserTextLine2 = System.Text.Encoding.ASCII.GetString(brIn.ReadBytes(33)).TrimEnd('\0');
                // Minutes times 60 s times 1000 ms times 10,000 ticks per ms, which is 600,000,000
                // ticks per minute. A stored 480 becomes 8 hours.
                this.ProjectedWorkDuration = new OneDayTimeSpan(brIn.ReadUInt16() * 60L * 1000L * 10000L);

                // The flags byte is reused. Bit 0 enables dosimeter 2, bit 1 dosimeter 3, bit 6
                // the D1 European flag and bit 7 the D1 American flag; bits 2 to 5 are ignored.
                packed1 = brIn.ReadByte();
                this.D2Enabled = ((packed1 & (1 << 0)) == (1 << 0)) ? true : false;
                this.D3Enabled = ((packed1 & (1 << 1)) == (1 << 1)) ? true : false;
                this.D1EuropeanEnabled = ((packed1 & (1 << 6)) == (1 << 6)) ? true : false;
                this.D1AmericanEnabled = ((packed1 & (1 << 7)) == (1 << 7)) ? true : false;
                this.D1IsoCriterion = (double) brIn.ReadByte();
                // The byte is cast straight to the enum, so a value other than 3 or 5 yields an
                // unnamed member. GetExactExchangeRate and GetLittleQ treat any such value as Q5.
                this.D1ExchangeRate = (EExchangeRate) brIn.ReadByte();
                this.D1Threshold = (double) brIn.ReadByte();
                this.D1Criterion = (double) brIn.ReadByte();
                this.D1ExceedanceLevel = (double) brIn.ReadByte();
                this.D1Setup = (ESetup) brIn.ReadByte();
                // This 20-byte field is the slot that Write fills with the padded D1CustomName.
                this.D1CustomName = System.Text.Encoding.ASCII.GetString(brIn.ReadBytes(20)).TrimEnd('\0');
                this.D2ExchangeRate = (EExchangeRate) brIn.ReadByte();
                this.D2Threshold = (double) brIn.ReadByte();
                this.D2Criterion = (double) brIn.ReadByte();
                this.D2ExceedanceLevel = (double) brIn.ReadByte();
                this.D2Setup = (ESetup) brIn.ReadByte();
                this.D2CustomName = System.Text.Encoding.ASCII.GetString(brIn.ReadBytes(20)).TrimEnd('\0');

                this.D3ExchangeRate = (EExchangeRate) brIn.ReadByte();
                this.D3Threshold = (double) brIn.ReadByte();
                this.D3Criterion = (double) brIn.ReadByte();
                this.D3ExceedanceLevel = (double) brIn.ReadByte();
                this.D3Setup = (ESetup) brIn.ReadByte();
                this.D3CustomName = System.Text.Encoding.ASCII.GetString(brIn.ReadBytes(20)).TrimEnd('\0');

                // One padding byte precedes the display flags, matching the zero byte Write emits
                // there.
                brIn.ReadBytes(1);
                this.D1DisplayedDoseValues = (EDisplayedDoseValues) brIn.ReadUInt32();
                this.D1DisplayedGeneralValues = (EDisplayedGeneralValues) brIn.ReadUInt16();
                this.D2DisplayedDoseValues = (EDisplayedDoseValues) brIn.ReadByte();
                this.D3DisplayedDoseValues = (EDisplayedDoseValues) brIn.ReadByte();

                // Every level below is a ushort in 1/320 dB, and every peak or extreme is followed
                // by its six-byte time.
                this.D1Lceq = brIn.ReadUInt16() / FACTOR_320;
                this.D1Laeq = brIn.ReadUInt16() / FACTOR_320;
                this.D1Laieq = brIn.ReadUInt16() / FACTOR_320;
                this.D1LceqSubLaeq = this.D1Lceq - this.D1Laeq;
                this.D1LzPeak = brIn.ReadUInt16() / FACTOR_320;
                this.D1LzPeakTime = BinaryToDateTime(brIn.ReadBytes(6));
                this.D1LcPeak = brIn.ReadUInt16() / FACTOR_320;
                this.D1LcPeakTime = BinaryToDateTime(brIn.ReadBytes(6));
                this.D1LaPeak = brIn.ReadUInt16() / FACTOR_320;
                this.D1LaPeakTime = BinaryToDateTime(brIn.ReadBytes(6));
                this.D1LasMax = brIn.ReadUInt16() / FACTOR_320;
                this.D1LasMaxTime = BinaryToDateTime(brIn.ReadBytes(6));
                this.D1LafMax = brIn.ReadUInt16() / FACTOR_320;
                this.D1LafMaxTime = BinaryToDateTime(brIn.ReadBytes(6));
                this.D1LaiMax = brIn.ReadUInt16() / FACTOR_320;
                this.D1LaiMaxTime = BinaryToDateTime(brIn.ReadBytes(6));
                this.D1LasMin = brIn.ReadUInt16() / FACTOR_320;
                this.D1LasMinTime = BinaryToDateTime(brIn.ReadBytes(6));
                this.D1LafMin = brIn.ReadUInt16() / FACTOR_320;
                this.D1LafMinTime = BinaryToDateTime(brIn.ReadBytes(6));
                this.D1LaiMin = brIn.ReadUInt16() / FACTOR_320;
                this.D1LaiMinTime = BinaryToDateTime(brIn.ReadBytes(6));
                // Two padding bytes follow the last time. The later gaps of two, two and one bytes
                // likewise match zeros that Write emits.
                brIn.ReadBytes(2);

                // Exceedance, overload, under-range and over-140 times are 10 ms counts converted
                // to ticks. The three LcPeak counts between them stay raw.
                this.D1LasExceedance = new OneDayTimeSpan(TenMsCountToTicks(brIn.ReadUInt32()));
                this.D2LasExceedance = new OneDayTimeSpan(TenMsCountToTicks(brIn.ReadUInt32()));
                this.D3LasExceedance = new OneDayTimeSpan(TenMsCountToTicks(brIn.ReadUInt32()));

                this.D1LcPeakOver135Duration = brIn.ReadUInt32();
                this.D1LcPeakOver137Duration = brIn.ReadUInt32();
                this.D1LcPeakOver140Duration = brIn.ReadUInt32();

                this.OverloadDuration = new OneDayTimeSpan(TenMsCountToTicks(brIn.ReadUInt32()));
                this.UnderRangeDuration = new OneDayTimeSpan(TenMsCountToTicks(brIn.ReadUInt32()));
                this.Over140Duration = new OneDayTimeSpan(TenMsCountToTicks(brIn.ReadUInt32()));

                // Each HistogramRecord constructor reads its own bytes from the same stream, so
                // the histograms' size decides where Motion starts.
                this.q5LavgHistogram = new HistogramRecord(brIn, EExchangeRate.Q5);
                this.q3LavgHistogram = new HistogramRecord(brIn, EExchangeRate.Q3);

                this.Motion = brIn.ReadUInt16() / 10.0;
                this.D1Lavg = brIn.ReadUInt16() / FACTOR_320;
                this.D1Twa8Hrs = brIn.ReadUInt16() / FACTOR_320;
                this.D1Twa8HrsProjected = brIn.ReadUInt16() / FACTOR_320;
                this.D1Dose = brIn.ReadSingle();
                this.D1DoseProjected = brIn.ReadSingle();
                this.D1Lex8Hrs = brIn.ReadUInt16() / FACTOR_320;
                // The file carries Lex8Hrs only, and Lepd mirrors it in both the measured and
                // projected forms.
                this.D1Lepd = this.D1Lex8Hrs;
                this.D1Lex8HrsProjected = brIn.ReadUInt16() / FACTOR_320;
                this.D1LepdProjected = this.D1Lex8HrsProjected;
                this.D1Pa2Hrs = brIn.ReadSingle();
                this.D1Pa2Sec = brIn.ReadSingle();

                this.D1IsoDose = brIn.ReadSingle();
                this.D1IsoDoseProjected = brIn.ReadSingle();
                this.D1IsoExposurePoints = brIn.ReadSingle();
                this.D1IsoExposurePointsProjected = brIn.ReadSingle();
                brIn.ReadBytes(2);

                this.D2Lavg = brIn.ReadUInt16() / FACTOR_320;
                this.D2Twa8Hrs = brIn.ReadUInt16() / FACTOR_320;
                this.D2Twa8HrsProjected = brIn.ReadUInt16() / FACTOR_320;
                this.D2Dose = brIn.ReadSingle();
                this.D2DoseProjected = brIn.ReadSingle();
                brIn.ReadBytes(2);

                this.D3Lavg = brIn.ReadUInt16() / FACTOR_320;
                this.D3Twa8Hrs = brIn.ReadUInt16() / FACTOR_320;
                this.D3Twa8HrsProjected = brIn.ReadUInt16() / FACTOR_320;
                this.D3Dose = brIn.ReadSingle();
                this.D3DoseProjected = brIn.ReadSingle();
                brIn.ReadBytes(1);

                // Bit 0 enables octaves, bit 1 selects Z rather than A frequency weighting, and
                // bit 2 selects slow rather than fast time weighting.
                packed1 = brIn.ReadByte();
                this.OctavesEnabled = ((packed1 & (1 << 0)) == (1 << 0)) ? true : false;
                this.OctaveFreqWeight = ((packed1 & (1 << 1)) == (1 << 1)) ? 
                    E_OCTAVE_FREQ_WEIGHT.E_OFW_Z : 
                    E_OCTAVE_FREQ_WEIGHT.E_OFW_A;
                this.OctaveTimeWeight = ((packed1 & (1 << 2)) == (1 << 2)) ? 
                    E_OCTAVE_TIME_WEIGHT.E_OTW_SLOW : 
                    E_OCTAVE_TIME_WEIGHT.E_OTW_FAST;
                // Only slots 6 to 8 are in the file, in that order.
                this.Octaves[6] = new OctaveRecord(brIn);
                this.Octaves[7] = new OctaveRecord(brIn);
                this.Octaves[8] = new OctaveRecord(brIn);

                // Slots 0 to 5 are computed, never read. A weighting of 6, 7 and 8 fills 0, 1 and
                // 2, and C weighting fills 3, 4 and 5. Because Write emits only slots 6 to 8, the
                // derived slots must be rebuilt after any change to those three.
                this.Octaves[0] = this.Octaves[6].ApplyAWeighting();
                this.Octaves[1] = this.Octaves[7].ApplyAWeighting();
                this.Octaves[2] = this.Octaves[8].ApplyAWeighting();
                this.Octaves[3] = this.Octaves[6].ApplyCWeighting();
                this.Octaves[4] = this.Octaves[7].ApplyCWeighting();
                this.Octaves[5] = this.Octaves[8].ApplyCWeighting();

                // Each calibration record is followed by one padding byte.
                this.CalBeforeRun = new CalibrationRecord(brIn);
                brIn.ReadBytes(1);

                this.CalAfterRun = new CalibrationRecord(brIn);
                brIn.ReadBytes(1);
            }
            catch(Exception ex)
            {
                // An exception, such as running past the end of the stream, is logged and returns
                // before Valid is set. Fields read up to that point keep their values while Valid
                // stays false.
                ApplicationTraceWriter.Error(
                    "CumulativeRecord(BinaryReader)",
                    $"{ex.Message} {ex.StackTrace}");
                return;
            }

            this.Valid = true;
        }

        /// <summary>
        /// Maps one run, spread over separate CSV records, onto the same fields the binary reader
        /// fills; the event counts come in as arguments. A null cumulativeRecord leaves a default
        /// record with Valid false. The other records are used directly, so an exception from any
        /// of them is logged with Valid left false, and fields set before it keep their values.
        /// </summary>
        public CumulativeRecord(
            CsvCumulativeRecord cumulativeRecord,
            CsvResultConfigurationRecord resultConfigurationRecord,
            CsvDosimeterRecord dosimeter1Record,
            CsvDosimeterRecord dosimeter2Record,
            CsvDosimeterRecord dosimeter3Record,
            CsvHistogramRecord histogramQ3Record, 
            CsvHistogramRecord histogramQ5Record,
            CsvOctaveRecord lzeqOctaveRecord,
            CsvOctaveRecord lzfMaxOctaveRecord,
            CsvOctaveRecord lzsMaxOctaveRecord,
            ushort audioEventCountIn,
            ushort  pauseEventCountIn) : this()
        {
            if (cumulativeRecord != null)
            {
                try
                {
                    this.SerialNumber = cumulativeRecord.SerialNo;
                    this.RunNumber = cumulativeRecord.RunNo;

                    // There is no binary stream here to supply a size, so a fixed value is stored.
                    // Write emits it and SkipCumulativeRecord later uses it to step over the
                    // record.
                    this.cumulativeRecordSize = 708;
                    this.ProfileRecordCount = cumulativeRecord.ProfileRecordCount;
                    this.PauseEventCount = pauseEventCountIn;
                    this.AudioEventCount = audioEventCountIn;
                    this.AudioNoteRecorded = cumulativeRecord.audioNoteRecorded;
                    this.BatteryLow = cumulativeRecord.BatteryLow;
                    this.Overload = cumulativeRecord.Overload;
                    // The CSV supplies no profile interval, so one second is set.
                    this.ProfileIntervalSeconds = 
                        Lanrotia.NoiseSafe.Instrument_Interface.CumulativeRecord.ONE_SECOND_PROFILE_INTERVAL_SECONDS;
                    this.RangeOffset = cumulativeRecord.RangeOffset;
                    this.StartTime = cumulativeRecord.StartDateTime;
                    this.EndTime = cumulativeRecord.EndDateTime;
                    // The CSV holds milliseconds, and one millisecond is 10,000 ticks, so 1,000 ms
                    // becomes 10,000,000 ticks. The long literal keeps the multiplication in 64 bits.
                    this.RunDuration = new OneDayTimeSpan(cumulativeRecord.RunDurationMs * 10000L);
                    this.MeasurementDuration = new OneDayTimeSpan(cumulativeRecord.DurationMs * 10000L);
                    this.PauseDuration = new OneDayTimeSpan(
                        this.RunDuration.Ticks - this.MeasurementDuration.Ticks);
                    // The CSV has no user text lines. Empty strings rather than null let Write pad
                    // them, and the CSV notes go into Note, which the binary layout does not
                    // carry.
                    this.UserTextLine1 = string.Empty;
                    this.UserTextLine2 = string.Empty;
                    this.Note = cumulativeRecord.Notes;
                    this.ProjectedWorkDuration = resultConfigurationRecord.ProjectedWorkTimeD1;
                    this.D2Enabled = resultConfigurationRecord.Dosimeter2Enabled;
                    this.D3Enabled = resultConfigurationRecord.Dosimeter3Enabled;
                    this.D1IsoCriterion = resultConfigurationRecord.IsoCriterionD1;
                    // Only an exact 3 maps to Q3. Any other number, including 0, becomes Q5.
                    this.D1ExchangeRate = resultConfigurationRecord.ExchangeRateD1 == 3 ? EExchangeRate.Q3 : EExchangeRate.Q5;
                    this.D1Threshold = resultConfigurationRecord.ThresholdD1;
                    this.D1Criterion = resultConfigurationRecord.CriterionD1;
                    this.D1ExceedanceLevel = resultConfigurationRecord.ExceedanceLevelD1;
                    // The setup number is cast without a range check. A value outside 0 to 6 makes
                    // ConditionsToString return an empty string.
                    this.D1Setup = (ESetup)resultConfigurationRecord.MeterSetupD1;
                    this.D1CustomName = resultConfigurationRecord.MeterSetupDescD1;
                    this.D2ExchangeRate = resultConfigurationRecord.ExchangeRateD2 == 3 ? EExchangeRate.Q3 : EExchangeRate.Q5;
                    this.D2Threshold = resultConfigurationRecord.ThresholdD2;
                    this.D2Criterion = resultConfigurationRecord.CriterionD2;
                    this.D2ExceedanceLevel = resultConfigurationRecord.ExceedanceLevelD2;
                    this.D2Setup = (ESetup)resultConfigurationRecord.MeterSetupD2;
                    this.D2CustomName = resultConfigurationRecord.MeterSetupDescD2;
                    this.D3ExchangeRate = resultConfigurationRecord.ExchangeRateD3 == 3 ? EExchangeRate.Q3 : EExchangeRate.Q5;
                    this.D3Threshold = resultConfigurationRecord.ThresholdD3;
                    this.D3Criterion = resultConfigurationRecord.CriterionD3;
                    this.D3ExceedanceLevel = resultConfigurationRecord.ExceedanceLevelD3;
                    this.D3Setup = (ESetup)resultConfigurationRecord.MeterSetupD3;
                    this.D3CustomName = resultConfigurationRecord.MeterSetupDescD3;

                    this.D1Lceq = dosimeter1Record.Lceq;
                    this.D1Laeq = dosimeter1Record.Laeq;
                    this.D1Laieq = dosimeter1Record.Laieq;
                    this.D1LceqSubLaeq = dosimeter1Record.LceqSubLaeq;
                    this.D1LzPeak = dosimeter1Record.Lzpk;
                    this.D1LzPeakTime = dosimeter1Record.LzpkTime;
                    this.D1LcPeak = dosimeter1Record.Lcpk;
                    this.D1LcPeakTime = dosimeter1Record.LcpkTime;
                    this.D1LaPeak = dosimeter1Record.Lapk;
                    this.D1LaPeakTime = dosimeter1Record.LapkTime;
                    this.D1LasMax = dosimeter1Record.LasMax;
                    this.D1LasMaxTime = dosimeter1Record.LasMaxTime;
                    this.D1LafMax = dosimeter1Record.LafMax;
                    this.D1LafMaxTime = dosimeter1Record.LafMaxTime;
                    this.D1LaiMax = dosimeter1Record.LaiMax;
                    this.D1LaiMaxTime = dosimeter1Record.LaiMaxTime;
                    this.D1LasMin = dosimeter1Record.LasMin;
                    this.D1LasMinTime = dosimeter1Record.LasMinTime;
                    this.D1LafMin = dosimeter1Record.LafMin;
                    this.D1LafMinTime = dosimeter1Record.LafMinTime;
                    this.D1LaiMin =  dosimeter1Record.LaiMin;
                    this.D1LaiMinTime = dosimeter1Record.LaiMinTime;
                    this.Motion = dosimeter1Record.MotionIndex;
                    this.D1LasExceedance =  dosimeter1Record.LasExceedanceDuration;
                    this.D2LasExceedance = dosimeter2Record.LasExceedanceDuration;
                    this.D3LasExceedance = dosimeter3Record.LasExceedanceDuration;
                    this.D1LcPeakOver135Duration = dosimeter1Record.CountLcpk135Db;
                    this.D1LcPeakOver137Duration = dosimeter1Record.CountLcpk137Db;
                    this.D1LcPeakOver140Duration = dosimeter1Record.CountLcpk140Db;
                    this.OverloadDuration = new OneDayTimeSpan(cumulativeRecord.OverloadDurationMs * 10000L);
                    this.UnderRangeDuration = new OneDayTimeSpan(cumulativeRecord.UnderRangeDurationMs * 10000L);
                    this.Over140Duration = new OneDayTimeSpan(cumulativeRecord.Over140DurationMs * 10000L);
                    this.q3LavgHistogram = new HistogramRecord(histogramQ3Record);
                    this.q5LavgHistogram = new HistogramRecord(histogramQ5Record);
                    this.D1Lavg = dosimeter1Record.Lavg;
                    this.D1Twa8Hrs = dosimeter1Record.Twa8Hrs;
                    this.D1Twa8HrsProjected = dosimeter1Record.Twa8HrsProjected;
                    this.D1Dose = dosimeter1Record.DosePercentage;
                    this.D1DoseProjected = dosimeter1Record.DosePercentageProjected;
                    this.D1Lex8Hrs = dosimeter1Record.Lex8Hrs;
                    this.D1Lex8HrsProjected = dosimeter1Record.Lex8HProjected;
                    this.D1Lepd = dosimeter1Record.Lepd;
                    this.D1LepdProjected = dosimeter1Record.LepdProjected;
                    this.D1Pa2Hrs = dosimeter1Record.Pa2Hrs;
                    this.D1Pa2Sec =  dosimeter1Record.Pa2Sec;

                    this.D1IsoDose = dosimeter1Record.IsoDosePercentage;
                    this.D1IsoDoseProjected = dosimeter1Record.IsoDosePercentageProjected;
                    this.D1IsoExposurePoints = dosimeter1Record.IsoExposurePoints;
                    this.D1IsoExposurePointsProjected = dosimeter1Record.IsoExposurePointsProjected;
                    this.D1Lae = dosimeter1Record.Lae;

                    this.D2Lavg = dosimeter2Record.Lavg;
                    this.D2Twa8Hrs = dosimeter2Record.Twa8Hrs;
                    this.D2Twa8HrsProjected = dosimeter2Record.Twa8HrsProjected;
                    this.D2Dose = dosimeter2Record.DosePercentage;
                    this.D2DoseProjected = dosimeter2Record.DosePercentageProjected;
                    this.D3Lavg = dosimeter3Record.Lavg;
                    this.D3Twa8Hrs = dosimeter3Record.Twa8Hrs;
                    this.D3Twa8HrsProjected = dosimeter3Record.Twa8HrsProjected;
                    this.D3Dose = dosimeter3Record.DosePercentage;
                    this.D3DoseProjected = dosimeter3Record.DosePercentageProjected;
                    // Octaves count as enabled when the CSV reports any. The CSV supplies no
                    // weighting, so A and fast are set.
                    this.OctavesEnabled = cumulativeRecord.OctaveCount > 0;
                    this.OctaveFreqWeight = Lanrotia.NoiseSafe.Instrument_Interface.CumulativeRecord.E_OCTAVE_FREQ_WEIGHT.E_OFW_A;
                    this.OctaveTimeWeight = Lanrotia.NoiseSafe.Instrument_Interface.CumulativeRecord.E_OCTAVE_TIME_WEIGHT.E_OTW_FAST;
                    // Lzeq, LzfMax and LzsMax fill slots 6, 7 and 8, and the weighted slots are
                    // derived exactly as in the binary reader.
                    this.Octaves[6] = new OctaveRecord(lzeqOctaveRecord);
                    this.Octaves[7] = new OctaveRecord(lzfMaxOctaveRecord);
                    this.Octaves[8] = new OctaveRecord(lzsMaxOctaveRecord);
                    this.Octaves[0] = this.Octaves[6].ApplyAWeighting();
                    this.Octaves[1] = this.Octaves[7].ApplyAWeighting();
                    this.Octaves[2] = this.Octaves[8].ApplyAWeighting();
                    this.Octaves[3] = this.Octaves[6].ApplyCWeighting();
                    this.Octaves[4] = this.Octaves[7].ApplyCWeighting();
                    this.Octaves[5] = this.Octaves[8].ApplyCWeighting();

                    // Both calibrations are marked valid whatever their dates. CalBeforeSpl and
                    // CalDrift still return NaN when a date equals DateTime.MinValue.
                    CalibrationRecord cal = new CalibrationRecord()
                    {
                        time = cumulativeRecord.CalBeforeDate,
                        spl = cumulativeRecord.CalBeforeSpl,
                        valid = true
                    };
                    this.CalBeforeRun = cal;

                    cal = new CalibrationRecord()
                    {
                        time = cumulativeRecord.CalAfterDate,
                        spl = cumulativeRecord.CalAfterSpl,
                        valid = true
                    };
                    this.CalAfterRun = cal;

                    this.Valid = true;
                }
                catch(Exception ex)
                {
                    ApplicationTraceWriter.Error(
                        "CumulativeRecord(CsvCumulativeRecord, ...)",
                        $"{ex.Message} {ex.StackTrace}");
                }
            }
        }

        /// <summary>
        /// Moves the reader past one record without building it. Unlike the constructor, it always
        /// reads a JSON header. After the run number and size, 4 bytes of the record are consumed,
        /// so size minus 4 remain: a size of 708 skips 704 more bytes. Errors are only logged, and
        /// the method returns normally either way.
        /// </summary>
        public static void SkipCumulativeRecord(BinaryReader brIn)
        {   
            if (brIn == null)                               { return; }

            try
            {
                // Read Json Header
                BinaryFileHeaderRecordJson jsonFileRecord = new BinaryFileHeaderRecordJson(brIn);

                brIn.ReadUInt16();       // RunNumber

                ushort cumulativeRecordSize = brIn.ReadUInt16();
                // Skip (already read 2 bytes) 
                brIn.ReadBytes(cumulativeRecordSize - 2 - 2);
                return;
            }
            catch(Exception ex)
            {
                ApplicationTraceWriter.Error(
                    "SkipCumulativeRecord(BinaryReader)",
                    $"{ex.Message} {ex.StackTrace}");
                return;
            }
        }

        /// <summary>
        /// Builds a new record through an object initializer. Histograms, both calibrations and the
        /// JSON header are copied through their own Clone methods, and Octaves gets a new list
        /// holding the same OctaveRecord objects. Both histograms and both calibrations must be
        /// non-null, since Clone is called on each directly.
        /// </summary>
        public CumulativeRecord Clone()
        {
            CumulativeRecord cr = new CumulativeRecord()
            {
                SerialNumber = this.SerialNumber,
                RunNumber = this.RunNumber,
                cumulativeRecordSize = this.cumulativeRecordSize,
                profileSize = this.profileSize,
                eventSize = this.eventSize,
                audioNoteSize = this.audioNoteSize,
                audioEventSize = this.audioEventSize,
                ProfileRecordCount = this.ProfileRecordCount,
                PauseEventCount = this.PauseEventCount, 
                AudioEventCount = this.AudioEventCount,
                AudioWavCount = this.AudioWavCount,
                AudioNoteRecorded = this.AudioNoteRecorded,
                BatteryLow = this.BatteryLow,
                Overload = this.Overload,
                ProfileIntervalSeconds = this.ProfileIntervalSeconds,
                
                StartTime = this.StartTime,
                RunDuration = this.RunDuration,
                MeasurementDuration = this.MeasurementDuration,
                EndTime = this.EndTime,
                PauseDuration = this.PauseDuration,
                UserTextLine1 = this.UserTextLine1,
                UserTextLine2 = this.UserTextLine2,
                Note = this.Note,
                ProjectedWorkDuration = this.ProjectedWorkDuration,
                
                D2Enabled = this.D2Enabled,
                D3Enabled = this.D3Enabled,
                D1EuropeanEnabled = this.D1EuropeanEnabled,
                D1AmericanEnabled = this.D1AmericanEnabled,
                D1IsoCriterion = this.D1IsoCriterion,
                D1ExchangeRate = this.D1ExchangeRate,
                D1Threshold = this.D1Threshold,
                D1Criterion = this.D1Criterion,
                D1ExceedanceLevel = this.D1ExceedanceLevel,
                D1Setup = this.D1Setup,
                D1CustomName = this.D1CustomName,
                
                D2ExchangeRate = this.D2ExchangeRate,
                D2Threshold = this.D2Threshold,
                D2Criterion = this.D2Criterion,
                D2ExceedanceLevel = this.D2ExceedanceLevel,
                D2Setup = this.D2Setup,
                D2CustomName = this.D2CustomName,
                
                D3ExchangeRate = this.D3ExchangeRate,
                D3Threshold = this.D3Threshold,
                D3Criterion = this.D3Criterion,
                D3ExceedanceLevel = this.D3ExceedanceLevel,
                D3Setup = this.D3Setup,
                D3CustomName = this.D3CustomName,

                D1DisplayedDoseValues = this.D1DisplayedDoseValues,
                D1DisplayedGeneralValues = this.D1DisplayedGeneralValues,
                D2DisplayedDoseValues = this.D2DisplayedDoseValues,
                D3DisplayedDoseValues = this.D3DisplayedDoseValues,

                D1Lceq = this.D1Lceq,
                D1Laeq = this.D1Laeq,
                D1Laieq = this.D1Laieq,
                D1LceqSubLaeq = this.D1LceqSubLaeq,
                D1LzPeak = this.D1LzPeak,

                D1LzPeakTime = this.D1LzPeakTime,
                D1LcPeak = this.D1LcPeak,
                D1LcPeakTime = this.D1LcPeakTime,
                D1LaPeak = this.D1LaPeak,
                D1LaPeakTime = this.D1LaPeakTime,
                D1LasMax = this.D1LasMax,
                D1LasMaxTime = this.D1LasMaxTime, 
                D1LafMax = this.D1LafMax,
                D1LafMaxTime = this.D1LafMaxTime, 
                D1LaiMax = this.D1LaiMax,
                D1LaiMaxTime = this.D1LaiMaxTime, 
                D1LasMin = this.D1LasMin,
                D1LasMinTime = this.D1LasMinTime, 
                D1LafMin = this.D1LafMin,
                D1LafMinTime = this.D1LafMinTime, 
                D1LaiMin = this.D1LaiMin,
                D1LaiMinTime = this.D1LaiMinTime, 
                D1LasExceedance =  this.D1LasExceedance,
                D2LasExceedance = this.D2LasExceedance,
                D3LasExceedance = this.D3LasExceedance,
                D1LcPeakOver135Duration = this.D1LcPeakOver135Duration,
                D1LcPeakOver137Duration = this.D1LcPeakOver137Duration,
                D1LcPeakOver140Duration = this.D1LcPeakOver140Duration,
                OverloadDuration = this.OverloadDuration,
                UnderRangeDuration = this.UnderRangeDuration,
                Over140Duration = this.Over140Duration,
                q5LavgHistogram = this.q5LavgHistogram.Clone(),
                q3LavgHistogram = this.q3LavgHistogram.Clone(),
                Motion = this.Motion,

                D1Lavg = this.D1Lavg,
                D1Twa8Hrs = this.D1Twa8Hrs,
                D1Twa8HrsProjected = this.D1Twa8HrsProjected,
                D1Dose = this.D1Dose,
                D1DoseProjected = this.D1DoseProjected,
                D1Lex8Hrs = this.D1Lex8Hrs,
                D1Lepd = this.D1Lepd,
                D1Lex8HrsProjected = this.D1Lex8HrsProjected,
                D1LepdProjected = this.D1LepdProjected,
                D1Pa2Hrs = this.D1Pa2Hrs,
                D1Pa2Sec = this.D1Pa2Sec,

                D1IsoDose = this.D1IsoDose,
                D1IsoDoseProjected = this.D1IsoDoseProjected,
                D1IsoExposurePoints = this.D1IsoExposurePoints,
                D1IsoExposurePointsProjected = this.D1IsoExposurePointsProjected,

                D2Lavg = this.D2Lavg,
                D2Twa8Hrs = this.D2Twa8Hrs,
                D2Twa8HrsProjected = this.D2Twa8HrsProjected,
                D2Dose = this.D2Dose,
                D2DoseProjected = this.D2DoseProjected,

                D3Lavg = this.D3Lavg,
                D3Twa8Hrs = this.D3Twa8Hrs,
                D3Twa8HrsProjected = this.D3Twa8HrsProjected,
                D3Dose = this.D3Dose,
                D3DoseProjected = this.D3DoseProjected,

                OctavesEnabled = this.OctavesEnabled,
                OctaveFreqWeight = this.OctaveFreqWeight,
                OctaveTimeWeight = this.OctaveTimeWeight,
                Octaves = this.Octaves.ToList(),

                CalBeforeRun = this.CalBeforeRun.Clone(),
                CalAfterRun = this.CalAfterRun.Clone(),
                RangeOffset = this.RangeOffset,
                Valid = this.Valid
            };

            // The header is reachable only through its getter and setter, so it is cloned after
            // the initializer.
            cr.SetBinaryFileHeaderRecordJson(this.GetBinaryFileHeaderRecordJson().Clone());

            return cr;
        }

        // JSon header is written to file prior to call.
        //
        public bool Write(BinaryWriter bwOut)
        {
            // Emits fields in exactly the order and widths the BinaryReader constructor reads,
            // with zeros in every gap it skips. Returns true when it finishes, and any exception
            // from the writer or a null member reaches the caller. Doubles are narrowed here, so
            // values read back may differ from those written.
            bwOut.Write(this.RunNumber);
            bwOut.Write(this.cumulativeRecordSize);
            bwOut.Write(this.profileSize);
            bwOut.Write(this.eventSize);
            bwOut.Write(this.audioNoteSize);
            bwOut.Write(this.audioEventSize);
            bwOut.Write(this.ProfileRecordCount);
            bwOut.Write(this.PauseEventCount);
            bwOut.Write(this.AudioEventCount);
            bwOut.Write(this.AudioWavCount);
            // Rebuilt from zero so only bits 7, 4 and 5 can be set, matching the bits the reader
            // tests.
            byte packed1 = 0x0;
            if (this.AudioNoteRecorded)     { packed1 |= (1 << 7); }
            if (this.BatteryLow)            { packed1 |= (1 << 4); }
            if (this.Overload)              { packed1 |= (1 << 5); }
            bwOut.Write(packed1);
            // Stored as seconds minus one, so an interval of 60 is written as 59.
            bwOut.Write((byte) (this.ProfileIntervalSeconds - 1));
            // RangeOffset is scaled like a level and truncated to 1/320 steps.
            bwOut.Write((ushort) (this.RangeOffset * FACTOR_320));
            // Neither EndTime nor PauseDuration is written, because the reader recomputes both.
            bwOut.Write(DateTimeToBinary(this.StartTime));
            // TicksToTenMsCount drops any part of a duration shorter than 10 ms.
            bwOut.Write(TicksToTenMsCount(this.RunDuration.Ticks));
            bwOut.Write(TicksToTenMsCount(this.MeasurementDuration.Ticks));
            bwOut.Write(new byte[6]);
            // Each user line must be at most 33 characters so that exactly 33 bytes are written. A
            // longer string is not cut and would shift all later fields. IsTextValidForUserLine
            // allows up to 32 characters, which leaves room for at least one NUL. ASCII writes one
            // byte a character.
            bwOut.Write(System.Text.Encoding.ASCII.GetBytes(this.UserTextLine1.PadRight(33,'\0')));
            bwOut.Write(System.Text.Encoding.ASCII.GetBytes(this.UserTextLine2.PadRight(33,'\0')));
            // Minutes are narrowed to ushort, so a projected time of 8 hours writes 480.
            bwOut.Write((ushort) this.ProjectedWorkDuration.GetTotalMinutes());

            packed1 = 0x0;
            if (this.D2Enabled) { packed1 |= (1 << 0); }
            if (this.D3Enabled) { packed1 |= (1 << 1); }
            if (this.D1EuropeanEnabled) { packed1 |= (1 << 6); }
            if (this.D1AmericanEnabled) { packed1 |= (1 << 7); }
            bwOut.Write(packed1);
            // Each of these bytes truncates its double, and the enums are written as their numeric
            // values.
            bwOut.Write((byte) this.D1IsoCriterion);
            bwOut.Write((byte) this.D1ExchangeRate);
            bwOut.Write((byte) this.D1Threshold);
            bwOut.Write((byte) this.D1Criterion);
            bwOut.Write((byte) this.D1ExceedanceLevel);
            bwOut.Write((byte) this.D1Setup);
            // The name is padded to 20 characters, but it is not cut when longer. A name over 20
            // characters would misalign the fields that follow.
            bwOut.Write(System.Text.Encoding.ASCII.GetBytes(this.D1CustomName.PadRight(20,'\0')));

            bwOut.Write((byte) this.D2ExchangeRate);
            bwOut.Write((byte) this.D2Threshold);
            bwOut.Write((byte) this.D2Criterion); 
            bwOut.Write((byte) this.D2ExceedanceLevel);
            bwOut.Write((byte) this.D2Setup);
            bwOut.Write(System.Text.Encoding.ASCII.GetBytes(this.D2CustomName.PadRight(20,'\0')));

            bwOut.Write((byte) this.D3ExchangeRate);
            bwOut.Write((byte) this.D3Threshold);
            bwOut.Write((byte) this.D3Criterion);
            bwOut.Write((byte) this.D3ExceedanceLevel);
            bwOut.Write((byte) this.D3Setup);
            bwOut.Write(System.Text.Encoding.ASCII.GetBytes(this.D3CustomName.PadRight(20,'\0')));

            // The zero padding byte that the reader skips before the display flags.
            bwOut.Write((byte) 0);
            bwOut.Write((uint) this.D1DisplayedDoseValues);
            bwOut.Write((ushort) this.D1DisplayedGeneralValues);
            bwOut.Write((byte) this.D2DisplayedDoseValues);
            bwOut.Write((byte) this.D3DisplayedDoseValues);

            // LceqSubLaeq is not written, because the reader derives it from Lceq and Laeq.
            bwOut.Write((ushort) (this.D1Lceq * FACTOR_320));
            bwOut.Write((ushort) (this.D1Laeq * FACTOR_320));
            bwOut.Write((ushort) (this.D1Laieq * FACTOR_320));
            bwOut.Write((ushort) (this.D1LzPeak * FACTOR_320));
            bwOut.Write(DateTimeToBinary(this.D1LzPeakTime));
            bwOut.Write((ushort) (this.D1LcPeak * FACTOR_320));
            bwOut.Write(DateTimeToBinary(this.D1LcPeakTime));
            bwOut.Write((ushort) (this.D1LaPeak * FACTOR_320));
            bwOut.Write(DateTimeToBinary(this.D1LaPeakTime));
            bwOut.Write((ushort) (this.D1LasMax * FACTOR_320));
            bwOut.Write(DateTimeToBinary(this.D1LasMaxTime)); 
            bwOut.Write((ushort) (this.D1LafMax * FACTOR_320));
            bwOut.Write(DateTimeToBinary(this.D1LafMaxTime)); 
            bwOut.Write((ushort) (this.D1LaiMax * FACTOR_320));
            bwOut.Write(DateTimeToBinary(this.D1LaiMaxTime)); 
            bwOut.Write((ushort) (this.D1LasMin * FACTOR_320));
            bwOut.Write(DateTimeToBinary(this.D1LasMinTime)); 
            bwOut.Write((ushort) (this.D1LafMin * FACTOR_320));
            bwOut.Write(DateTimeToBinary(this.D1LafMinTime)); 
            bwOut.Write((ushort) (this.D1LaiMin * FACTOR_320));
            bwOut.Write(DateTimeToBinary(this.D1LaiMinTime)); 
            bwOut.Write(new byte[2]);

            bwOut.Write(TicksToTenMsCount(this.D1LasExceedance.Ticks));
            bwOut.Write(TicksToTenMsCount(this.D2LasExceedance.Ticks));
            bwOut.Write(TicksToTenMsCount(this.D3LasExceedance.Ticks));

            bwOut.Write(this.D1LcPeakOver135Duration);
            bwOut.Write(this.D1LcPeakOver137Duration);
            bwOut.Write(this.D1LcPeakOver140Duration);
            bwOut.Write(TicksToTenMsCount(this.OverloadDuration.Ticks));
            bwOut.Write(TicksToTenMsCount(this.UnderRangeDuration.Ticks));
            bwOut.Write(TicksToTenMsCount(this.Over140Duration.Ticks));

            // The histograms write themselves in the q5-then-q3 order the reader expects.
            this.q5LavgHistogram.Write(bwOut);
            this.q3LavgHistogram.Write(bwOut);

            // Motion is scaled by 10 and truncated, so 12.34 is written as 123.
            bwOut.Write((ushort) (this.Motion * 10.0));
            bwOut.Write((ushort) (this.D1Lavg * FACTOR_320));
            bwOut.Write((ushort) (this.D1Twa8Hrs * FACTOR_320));
            bwOut.Write((ushort) (this.D1Twa8HrsProjected * FACTOR_320));
            // Doses are narrowed from double to float.
            bwOut.Write((float) (this.D1Dose));
            bwOut.Write((float) (this.D1DoseProjected));
            bwOut.Write((ushort) (this.D1Lex8Hrs * FACTOR_320));
            // No Lepd values are written, because the reader recovers them from Lex8Hrs.
            bwOut.Write((ushort) (this.D1Lex8HrsProjected * FACTOR_320));
            bwOut.Write((float) (this.D1Pa2Hrs));
            bwOut.Write((float) (this.D1Pa2Sec));

            bwOut.Write((float) (this.D1IsoDose));
            bwOut.Write((float) (this.D1IsoDoseProjected));
            bwOut.Write((float) (this.D1IsoExposurePoints));
            bwOut.Write((float) (this.D1IsoExposurePointsProjected));
            bwOut.Write(new byte[2]);

            bwOut.Write((ushort) (this.D2Lavg * FACTOR_320));
            bwOut.Write((ushort) (this.D2Twa8Hrs * FACTOR_320));
            bwOut.Write((ushort) (this.D2Twa8HrsProjected * FACTOR_320));
            bwOut.Write((float) (this.D2Dose));
            bwOut.Write((float) (this.D2DoseProjected));
            bwOut.Write(new byte[2]);

            bwOut.Write((ushort) (this.D3Lavg * FACTOR_320));
            bwOut.Write((ushort) (this.D3Twa8Hrs * FACTOR_320));
            bwOut.Write((ushort) (this.D3Twa8HrsProjected * FACTOR_320));
            bwOut.Write((float) (this.D3Dose));
            bwOut.Write((float) (this.D3DoseProjected));
            bwOut.Write((byte)0);

            packed1 = 0x0;
            if (this.OctavesEnabled) { packed1 |= (1 << 0); }
            if (this.OctaveFreqWeight == E_OCTAVE_FREQ_WEIGHT.E_OFW_Z) { packed1 |= (1 << 1); }
            if (this.OctaveTimeWeight == E_OCTAVE_TIME_WEIGHT.E_OTW_SLOW) { packed1 |= (1 << 2); }
            bwOut.Write(packed1);
            // Only source slots 6 to 8 go to disk, and the weighted slots are recomputed on load.
            this.Octaves[6].Write(bwOut);
            this.Octaves[7].Write(bwOut);
            this.Octaves[8].Write(bwOut);

            // Both calibrations are written with one zero byte after each, and neither may be
            // null.
            this.CalBeforeRun.Write(bwOut);
            bwOut.Write((byte)0);

            this.CalAfterRun.Write(bwOut);
            bwOut.Write((byte)0);

            return true;
        }

        //
        // Convert enums to real range values.
        //

        public static double GetExactExchangeRate(Instrument_Interface.CumulativeRecord.EExchangeRate exchangeRate)
        {
            // Q3 maps to 3.0103 dB rather than exactly 3. Any other value, named or not, falls
            // into the Q5 branch and gives 5.0.
            double exchangeRateDb;

            switch(exchangeRate)
            {
                case EExchangeRate.Q3:
                    exchangeRateDb = 3.0103;
                    break;

                case EExchangeRate.Q5:
                default:
                    exchangeRateDb = 5.0;
                    break;
            }

            return exchangeRateDb;
        }

        // This is the little q exchange rate (used in VI).
        //
        public static double GetLittleQ(Instrument_Interface.CumulativeRecord.EExchangeRate exchangeRate)
        {
            // Each q is the matching value from GetExactExchangeRate divided by 0.30103: 3.0103 /
            // 0.30103 = 10 and 5 / 0.30103 ≈ 16.6096. Unnamed values fall into the Q5 branch.
            double littleQ;

            switch(exchangeRate)
            {
                case EExchangeRate.Q3:
                    littleQ = 10.0;
                    break;

                case EExchangeRate.Q5:
                default:
                    littleQ = 16.60964047443681308;
                    break;
            }

            return littleQ;
        }

        public static DateTime BinaryToDateTime(byte[] data)
        {
            // Null, or any length other than six bytes, gives DateTime.MinValue without logging.
            if (data == null)                               { return DateTime.MinValue; }
            if (data.Length != 6)                           { return DateTime.MinValue; }

            // Empty times are zero.
            int total = 0;
            // Bytes are never negative, so the sum is zero only when every byte is zero.
            foreach (byte value in data)
            {
                total += value;
            }

            if (total == 0)                                 { return DateTime.MinValue; }

            // Construct new DateTime.
            try
            {
                // The year byte is added to 2000, so its 0 to 255 range covers 256 years. An
                // impossible field, such as month 0 or 13, makes the DateTime constructor throw,
                // which is logged and returns MinValue.
                DateTime dt = new DateTime(
                    data[0] + 2000, 
                    data[1], 
                    data[2], 
                    data[3], 
                    data[4], 
                    data[5]);

                return dt;
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error(
                    "BinaryToDateTime(byte[])",
                    $"{ex.Message} {ex.StackTrace}");
                return DateTime.MinValue;
            }
        }

        public static byte [] DateTimeToBinary(DateTime dateTime)
        {
            // A fresh zeroed array is returned each call. MinValue stays six zeros, which
            // BinaryToDateTime turns back into MinValue, so an unset time survives a round trip.
            // Only whole seconds are kept, and the year's offset from 2000 must fit a byte.
            byte[] data = new byte[6];

            if (dateTime == DateTime.MinValue)              { return data; }

            // Save to strict byte representation.
            data[0] = (byte) (dateTime.Year - 2000);
            data[1] = (byte) dateTime.Month;
            data[2] = (byte) dateTime.Day;
            data[3] = (byte) dateTime.Hour;
            data[4] = (byte) dateTime.Minute;
            data[5] = (byte) dateTime.Second;

            return data;
        }

        /// <summary>
        /// Widening to long first keeps the product exact for every uint. A count of 150 is 1.5 s,
        /// or 15,000,000 ticks, and the largest count covers about 497 days.
        /// </summary>
        public static long TenMsCountToTicks(uint count)
        {
            // 10 MS counter, so multiply by 10, then 10,000 for conversion to TimeSpan ticks.
            return Convert.ToInt64(count) * 10 * 10000;
        }

        /// <summary>
        /// The inverse of TenMsCountToTicks. It converts ticks to whole milliseconds and then to
        /// whole 10 ms steps, truncating both times, so 15,009,999 ticks gives 1500 ms and then
        /// 150.
        /// </summary>
        public static uint TicksToTenMsCount(long ticks)
        {
            return (uint) ((ulong) (ticks / 10000) / 10);
        }

        /// <summary>
        /// Accepts 0 to 32 characters drawn only from space, period, comma, ASCII letters and
        /// digits. An empty string passes, and any other punctuation or accented letter fails.
        /// Passing null makes IsMatch throw ArgumentNullException.
        /// </summary>
        public static bool IsTextValidForUserLine(string text)
        {
            System.Text.RegularExpressions.Regex regexItem = 
                new System.Text.RegularExpressions.Regex("^[ \\.,a-zA-Z0-9]{0,32}$");

            return regexItem.IsMatch(text);
        }

        /// Update the TCQ variables from an up-to-date view config update, ready to be sent 
        /// to the serial. Assumes TCQ variables have been cleared by the serial. 
        public void UpdateTCQFromView(ViewConfig viewConfig)
        {
            // Reads the first three dosimeter records of the view, and for each one the settings
            // record chosen by that record's current Setup. Criterion, exchange rate, threshold
            // and setup are updated for all three, while the ISO criterion and projected work time
            // come from dosimeter 1 only. Exceedance levels, custom names, enable flags and
            // display flags are left unchanged.
            var dosimeterRecord = viewConfig.DosimeterRecords[0];
            var dosimeterSettings = dosimeterRecord.GetDosimeterSettingsRecord(
                    dosimeterRecord.Setup);
            
            this.D1Criterion = dosimeterSettings.CriterionLevel;
            this.D1ExchangeRate = dosimeterSettings.ExchangeRate;
            this.D1Threshold = dosimeterSettings.Threshold;
            this.D1Setup = dosimeterSettings.Setup;
            this.D1IsoCriterion = dosimeterSettings.IsoCriterionLevel;
            this.ProjectedWorkDuration = dosimeterSettings.ProjectedWorkTime;

            dosimeterRecord = viewConfig.DosimeterRecords[1];
            dosimeterSettings = dosimeterRecord.GetDosimeterSettingsRecord(
                    dosimeterRecord.Setup);

            this.D2Criterion = dosimeterSettings.CriterionLevel;
            this.D2ExchangeRate = dosimeterSettings.ExchangeRate;
            this.D2Threshold = dosimeterSettings.Threshold;
            this.D2Setup = dosimeterSettings.Setup;

            dosimeterRecord = viewConfig.DosimeterRecords[2];
            dosimeterSettings = dosimeterRecord.GetDosimeterSettingsRecord(
                    dosimeterRecord.Setup);

            this.D3Criterion = dosimeterSettings.CriterionLevel;
            this.D3ExchangeRate = dosimeterSettings.ExchangeRate;
            this.D3Threshold = dosimeterSettings.Threshold;
            this.D3Setup = dosimeterSettings.Setup;
        }

        /// <summary>
        /// Index 0, 1 or 2 picks a dosimeter, and any other index falls back to dosimeter 1.
        /// </summary>
        public string ConditionsToString (int index)
        {
            double threshold = 0.0;
            double criterion = 0.0;
            EExchangeRate exchangeRate = EExchangeRate.Q3;

            ESetup setup;
            string setupString = string.Empty;
            string customDescription = "";
            switch (index)
            {
                case 0:
                    setup = this.D1Setup;
                    setupString = setup.ToString().Replace('_', ' ');
                    customDescription = this.D1CustomName;
                    threshold = this.D1Threshold;
                    criterion = this.D1Criterion;
                    exchangeRate = this.D1ExchangeRate;
                    break;
                case 1:
                    setup = this.D2Setup;
                    setupString = setup.ToString().Replace('_', ' ');
                    customDescription = this.D2CustomName;
                    threshold = this.D2Threshold;
                    criterion = this.D2Criterion;
                    exchangeRate = this.D2ExchangeRate;
                    break;
                case 2:
                    setup = this.D3Setup;
                    setupString = setup.ToString().Replace('_', ' ');
                    customDescription = this.D3CustomName;
                    threshold = this.D3Threshold;
                    criterion = this.D3Criterion;
                    exchangeRate = this.D3ExchangeRate;
                    break;
                default:
                    setup = this.D1Setup;
                    setupString = setup.ToString().Replace('_', ' ');
                    customDescription = this.D1CustomName;
                    threshold = this.D1Threshold;
                    criterion = this.D1Criterion;
                    exchangeRate = this.D1ExchangeRate;
                    break;
            }

            // Most setups show threshold, criterion and exchange rate: OSHA_HC with threshold 90,
            // criterion 90 and Q5 gives OSHA HC (T90, C90, Q5). CUSTOM puts the custom name in
            // place of the setup name, and the two ISO setups show only the criterion. Numbers
            // print in the current culture's default double form, and the exchange rate prints as
            // its enum name.
            switch (setup)
            {
                case ESetup.ACGIH:	     
                    // T89, C85, Q5           
                    return string.Format(
                        "{0} (T{1}, C{2}, {3})",
                        setupString,
                        threshold,
                        criterion,
                        exchangeRate);
		        case ESetup.CUSTOM:	     
                    return string.Format(
                        "{0} (T{1}, C{2}, {3})",
                        customDescription,
                        threshold,
                        criterion,
                        exchangeRate);
		        case ESetup.ISO_9612_LEQ:	    
                    return string.Format(
                        "{0} (C{1})",
                        setupString,
                        criterion);
                case ESetup.ISO_AUS_NZ_LEQ:	 
                    return string.Format(
                        "{0} (C{1})",
                        setupString,
                        criterion);
		        case ESetup.MSHA:	     
                    return string.Format(
                        "{0} (T{1}, C{2}, {3})",
                        setupString,
                        threshold,
                        criterion,
                        exchangeRate);
		        case ESetup.OSHA_HC:	    
                    return string.Format(
                        "{0} (T{1}, C{2}, {3})",
                        setupString,
                        threshold,
                        criterion,
                        exchangeRate);
		        case ESetup.OSHA_PEL:	    
                    return string.Format(
                        "{0} (T{1}, C{2}, {3})",
                        setupString,
                        threshold,
                        criterion,
                        exchangeRate);
                // A setup outside the named values, which the raw casts in the loaders allow,
                // gives an empty string.
                default    :
                    return "";
            }
        }

        /// <summary>
        /// Matches the whole value against single members. A combination of several flags other
        /// than All yields null, as does any unnamed value.
        /// </summary>
        public static string DisplayedDoseValueToString(EDisplayedDoseValues displayDoseValue)
        {
            string str = null;

            switch (displayDoseValue)
            {
                case EDisplayedDoseValues.All:
                    str = SRInstrumentConfiguration.ShowAll;
                    break;
                case EDisplayedDoseValues.None:
                    str = SRInstrumentConfiguration.ShowNone;
                    break;
                case EDisplayedDoseValues.Lavg: //  Lavg             
                    str = SRParameterNames.Lavg;
                    break;
                case EDisplayedDoseValues.Twa8Hrs: //  Twa8Hrs          
                    str = SRParameterNames.Twa8Hrs;
                    break;
                case EDisplayedDoseValues.Twa8HrsProjected: //  Twa8HrsProjected 
                    str = SRParameterNames.Twa8HrsProjected;
                    break;
                case EDisplayedDoseValues.Dose: //  Dose(Etime)      
                    str = SRParameterNames.Dose;
                    break;
                case EDisplayedDoseValues.DoseProjected: //  DoseProjected    
                    str = SRParameterNames.DoseProjected;
                    break;
                case EDisplayedDoseValues.LasExceedance: //  LasExceedance    
                    str = SRParameterNames.LasExceedance;
                    break;
                case EDisplayedDoseValues.TimeTo100PercentDose:  //  TimeTo100PercentDose  Sound Level
                    str = SRParameterNames.TimeTo100PercentDose;
                    break;
                case EDisplayedDoseValues.Lepd: //  Lepd
                    str = SRParameterNames.Lepd;
                    break;
                case EDisplayedDoseValues.LepdProjected: //  LepdProjected            
                    str = SRParameterNames.LepdProjected;
                    break;
                case EDisplayedDoseValues.Lex8Hrs: //  Lex8Hrs          
                    str = SRParameterNames.Lex8Hrs;
                    break;
                case EDisplayedDoseValues.Lex8HrsProjected: //  Lex8HrsProjected 
                    str = SRParameterNames.Lex8HrsProjected;
                    break;
                case EDisplayedDoseValues.Pa2Hrs: //  Pa2Hrs           
                    str = SRParameterNames.Pa2Hrs;
                    break;
                case EDisplayedDoseValues.Pa2Sec: //  Pa2Sec           
                    str = SRParameterNames.Pa2Sec;
                    break;
                case EDisplayedDoseValues.IsoDose: //  IsoDose
                    str = SRParameterNames.IsoDose;
                    break;
                case EDisplayedDoseValues.IsoDoseProjected: //  IsoDoseProjected            
                    str = SRParameterNames.IsoDoseProjected;
                    break;
                case EDisplayedDoseValues.IsoExposurePoints: //  IsoExposurePoints           
                    str = SRParameterNames.IsoExposurePoints;
                    break;
                case EDisplayedDoseValues.IsoExposurePointsProjected: //  IsoExposurePointsProjected
                    str = SRParameterNames.IsoExposurePointsProjected;
                    break;
                default:
                    break;
            }

            return str;
        }

        /// <summary>
        /// Uses the same exact matching. None and All get the show texts, a single flag gets its
        /// parameter name, and any combination gets null.
        /// </summary>
        public static string DisplayedGeneralValueToString(EDisplayedGeneralValues displayGeneralValue)
        {
            string str = null;

            switch (displayGeneralValue)
            {
                case EDisplayedGeneralValues.All:
                    str = SRInstrumentConfiguration.ShowAll;
                    break;
                case EDisplayedGeneralValues.None:
                    str = SRInstrumentConfiguration.ShowNone;
                    break;

                case EDisplayedGeneralValues.Las: //  Las           
                    str = SRParameterNames.Las;
                    break;
                case EDisplayedGeneralValues.Laf: //  Laf           
                    str = SRParameterNames.Laf;
                    break;
                case EDisplayedGeneralValues.Laeq: //  Laeq          
                    str = SRParameterNames.Laeq;
                    break;
                case EDisplayedGeneralValues.Lceq: //  Lceq          
                    str = SRParameterNames.Lceq;
                    break;
                case EDisplayedGeneralValues.Laieq: //  Laieq         
                    str = SRParameterNames.Laieq;
                    break;
                case EDisplayedGeneralValues.LaPeak: //  Lap           
                    str = SRParameterNames.LaPeak;
                    break;
                case EDisplayedGeneralValues.LcPeak: //  Lcp           
                    str = SRParameterNames.LcPeak;
                    break;
                case EDisplayedGeneralValues.LzPeak: //  Lzp           
                    str = SRParameterNames.LzPeak;
                    break;
                case EDisplayedGeneralValues.LafMax: //  Lafmax       
                    str = SRParameterNames.LafMax;
                    break;
                case EDisplayedGeneralValues.LasMax: //  Lasmax        
                    str = SRParameterNames.LasMax;
                    break;
                case EDisplayedGeneralValues.LceqSubLaeq: //  LceqSubLaeq   
                    str = SRParameterNames.LceqSubLaeq;
                    break;
                case EDisplayedGeneralValues.Motion:    //  Motion        (D version only)
                    str = SRParameterNames.Motion;
                    break;
                default:
                    break;
            }

            return str;
        }
    }
}
