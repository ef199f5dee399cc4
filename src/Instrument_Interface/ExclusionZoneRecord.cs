/*
 * Holds one time window of a measurement, collects that window's own energy totals, and copies
 * dosimeter results out of them into flat properties for display. A zone is built either with
 * defaults or from a CSV row. Samples are then fed in through AddEnergy, and RecalculateEnergy
 * fills the D1, D2 and D3 properties from the energy record and the cumulative record. GetText
 * reads those properties by reflection, using the parameter names in the summary view list, to
 * build paired label and value columns. The containment checks compare OLE Automation date values
 * against StartTime and EndTime, each with its own endpoint rule.
 */
using System;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.String_Resources;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    ///////////////////////////////////////////////////////////////////////////////////////
    // Class definition
    ///////////////////////////////////////////////////////////////////////////////////////
    #region Class Definition

    public class ExclusionZoneRecord
    {
        #region Fields

        /// <summary>
        /// Accumulates this zone's samples. ClearEnergyRecord replaces it with a new object, so any
        /// reference taken earlier no longer sees later additions.
        /// </summary>
        public EnergyRecord EnergyRecord;

        #endregion


        ///////////////////////////////////////////////////////////////////////////////////////
        // Properties
        ///////////////////////////////////////////////////////////////////////////////////////
        #region Properties

        public int ZoneIndex { get; set; }
        /// <summary>
        /// The window bounds. The containment methods convert them with ToOADate so they can be
        /// compared with sample times passed as doubles.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// Starts as an empty string so a zone built by the default constructor has a non-null
        /// note; the CSV constructor replaces it with the row's note.
        /// </summary>
        public string Note { get; set; } = string.Empty;

        /// <summary>
        /// The D1 to D3 values are snapshots written only by RecalculateEnergy. Until it runs they
        /// keep their defaults (null strings, zero, DateTime.MinValue), and AddEnergy does not
        /// refresh them.
        /// </summary>
        public string D1Conditions { get; set; }
        public double D1Laeq { get; set; }
        public double D1Lceq { get; set; }
        public double D1LceqSubLaeq { get; set; }
        public double D1LcPeak { get; set; }
        public DateTime D1LcPeakTime { get; set; }
        public string D1LcPeakAndTime
        {
            // Formats the level to one decimal in the current culture, then a tab, then the time
            // in parentheses. For example, 135.27 becomes "135.3 dB" followed by a tab and the
            // timestamp.
            get { return String.Format("{0:N1} dB \t({1})", D1LcPeak, D1LcPeakTime); }
        }
        public double D1LzPeak { get; set; }
        public DateTime D1LzPeakTime { get; set; }
        public string D1LzPeakAndTime
        {
            get { return String.Format("{0:N1} dB \t({1})", D1LzPeak, D1LzPeakTime); }
        }
        public double D1LafMax { get; set; }
        public DateTime D1LafMaxTime { get; set; }
        public string D1LafMaxAndTime
        {
            get { return String.Format("{0:N1} dB \t({1})", D1LafMax, D1LafMaxTime); }
        }
        public double D1LasMax { get; set; }
        public DateTime D1LasMaxTime { get; set; }
        public string D1LasMaxAndTime
        {
            get { return String.Format("{0:N1} dB \t({1})", D1LasMax, D1LasMaxTime); }
        }
        public double D1Lex8Hrs { get; set; }
        public double D1Lex8HrsProjected { get; set; }
        public double D1Lepd { get; set; }
        public double D1LepdProjected { get; set; }
        public double D1Lae { get; set; }
        public double D1Pa2Hrs { get; set; }
        public double D1Pa2Sec { get; set; }
        public double D1IsoDose { get; set; }
        public double D1IsoDoseProjected { get; set; }
        public double D1IsoExposurePoints { get; set; }
        public double D1IsoExposurePointsProjected { get; set; }
        public double D1Lavg { get; set; }
        public double D1Twa8Hrs { get; set; }
        public double D1Twa8HrsProjected { get; set; }
        public double D1Dose { get; set; }
        public double D1DoseProjected { get; set; }
        /// <summary>
        /// The D1 group carries the full parameter set, while D2 and D3 below carry only the
        /// average, TWA, dose and exceedance values.
        /// </summary>
        public OneDayTimeSpan D1LasExceedance { get; set; }

        /// <summary>
        /// The D2 values are copied from the energy record's dosimeter entry at index 1, and the D3
        /// values from index 2.
        /// </summary>
        public string D2Conditions { get; set; }
        public double D2Lavg { get; set; }
        public double D2Twa8Hrs { get; set; }
        public double D2Twa8HrsProjected { get; set; }
        public double D2Dose { get; set; }
        public double D2DoseProjected { get; set; }
        public OneDayTimeSpan D2LasExceedance { get; set; }

        public string D3Conditions { get; set; }
        public double D3Lavg { get; set; }
        public double D3Twa8Hrs { get; set; }
        public double D3Twa8HrsProjected { get; set; }
        public double D3Dose { get; set; }
        public double D3DoseProjected { get; set; }
        public OneDayTimeSpan D3LasExceedance { get; set; }

        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////
        // Constructors
        ///////////////////////////////////////////////////////////////////////////////////////
        #region Constructors

        public ExclusionZoneRecord()
        {
            // A default zone is enabled. The CSV constructor takes Enabled from the row instead.
            Enabled = true;
            ClearEnergyRecord();
        }

        /// <summary>
        /// Builds a zone from a CSV row, with an empty energy record. ZoneIndex -1 marks a zone not
        /// yet placed in a list.
        /// </summary>
        public ExclusionZoneRecord(CsvExclusionZoneRecord record)
        {
            ClearEnergyRecord();
            Enabled = record.Enabled;
            // The end is derived as start plus duration. For example, a start of 08:00 with a 1 h
            // 30 min duration gives 09:30.
            EndTime = record.StartTime.AddTicks(record.Duration.Ticks);
            StartTime = record.StartTime;
            Note = record.Note;
            // GetText labels a zone with ZoneIndex + 1, so an unplaced zone shows as zone 0 until
            // its index is assigned.
            ZoneIndex = -1;
        }

        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////
        // Clear Methods
        ///////////////////////////////////////////////////////////////////////////////////////
        #region Clear Methods

        public void ClearEnergyRecord()
        {
            // Discards all accumulated energy. The derived D properties keep their old values
            // until RecalculateEnergy runs again.
            EnergyRecord = new EnergyRecord();
        }

        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////
        // Add and Calculation Methods
        ///////////////////////////////////////////////////////////////////////////////////////
        #region Add and Calculation Methods

        public void AddEnergy(ProfileRecord profileRecord, CumulativeRecord cumulativeRecord)
        {
            // Only the energy record changes here; the display properties are not updated.
            EnergyRecord.AddEnergy(profileRecord, cumulativeRecord);
        }

        /// <summary>
        /// Requires at least three entries in DosimeterEnergyRecords, with entry 0 being a
        /// DosimeterEnergyRecordD1. Otherwise the cast at the next line yields null, and the
        /// property reads after it fail. The Conditions strings come from the cumulative record,
        /// not from this zone's energy.
        /// </summary>
        public void RecalculateEnergy(CumulativeRecord cumulativeRecord)
        {
            EnergyRecord.Recalculate(cumulativeRecord);
            DosimeterEnergyRecordD1 dosimeterEnergyRecord = EnergyRecord.DosimeterEnergyRecords[0] as DosimeterEnergyRecordD1;
            D1Conditions = cumulativeRecord.D1Conditions;
            D1Laeq = dosimeterEnergyRecord.Laeq;
            D1Lceq = dosimeterEnergyRecord.Lceq;
            // Stored as a derived difference, for example Lceq 92.4 minus Laeq 85.1 gives 7.3.
            D1LceqSubLaeq = D1Lceq - D1Laeq;
            D1LcPeak = dosimeterEnergyRecord.LcPeak;
            D1LcPeakTime = dosimeterEnergyRecord.LcPeakTime;
            D1LzPeak = dosimeterEnergyRecord.LzPeak;
            D1LzPeakTime = dosimeterEnergyRecord.LzPeakTime;
            D1LafMax = dosimeterEnergyRecord.LafMax;
            D1LafMaxTime = dosimeterEnergyRecord.LafMaxTime;
            D1LasMax = dosimeterEnergyRecord.LasMax;
            D1LasMaxTime = dosimeterEnergyRecord.LasMaxTime;
            D1Lex8Hrs = dosimeterEnergyRecord.Lex8Hrs;
            D1Lex8HrsProjected = dosimeterEnergyRecord.Lex8HrsProjected;
            D1Lepd = dosimeterEnergyRecord.Lepd;
            D1LepdProjected = dosimeterEnergyRecord.LepdProjected;
            D1Lae = dosimeterEnergyRecord.Lae;
            D1Pa2Hrs = dosimeterEnergyRecord.Pa2Hrs;
            D1Pa2Sec = dosimeterEnergyRecord.Pa2Sec;
            D1IsoDose = dosimeterEnergyRecord.IsoDose;
            D1IsoDoseProjected = dosimeterEnergyRecord.IsoDoseProjected;
            D1IsoExposurePoints = dosimeterEnergyRecord.IsoExposurePoints;
            D1IsoExposurePointsProjected = dosimeterEnergyRecord.IsoExposurePointsProjected;
            D1Lavg = dosimeterEnergyRecord.Lavg;
            D1Twa8Hrs = dosimeterEnergyRecord.Twa8Hrs;
            D1Twa8HrsProjected = dosimeterEnergyRecord.Twa8HrsProjected;
            D1Dose = dosimeterEnergyRecord.Dose;
            D1DoseProjected = dosimeterEnergyRecord.DoseProjected;
            D1LasExceedance = dosimeterEnergyRecord.LasExceedance;
            DosimeterEnergyRecordGeneric dosimeterEnergyRecordGeneric = EnergyRecord.DosimeterEnergyRecords[1];
            D2Conditions = cumulativeRecord.D2Conditions;
            D2Lavg = dosimeterEnergyRecordGeneric.Lavg;
            D2Twa8Hrs = dosimeterEnergyRecordGeneric.Twa8Hrs;
            D2Twa8HrsProjected = dosimeterEnergyRecordGeneric.Twa8HrsProjected;
            D2Dose = dosimeterEnergyRecordGeneric.Dose;
            D2DoseProjected = dosimeterEnergyRecordGeneric.DoseProjected;
            D2LasExceedance = dosimeterEnergyRecordGeneric.LasExceedance;
            dosimeterEnergyRecordGeneric = EnergyRecord.DosimeterEnergyRecords[2];
            D3Conditions = cumulativeRecord.D3Conditions;
            D3Lavg = dosimeterEnergyRecordGeneric.Lavg;
            D3Twa8Hrs = dosimeterEnergyRecordGeneric.Twa8Hrs;
            D3Twa8HrsProjected = dosimeterEnergyRecordGeneric.Twa8HrsProjected;
            D3Dose = dosimeterEnergyRecordGeneric.Dose;
            D3DoseProjected = dosimeterEnergyRecordGeneric.DoseProjected;
            D3LasExceedance = dosimeterEnergyRecordGeneric.LasExceedance;
        }

        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////
        // Get Methods
        ///////////////////////////////////////////////////////////////////////////////////////
        #region Get Methods

        public OneDayTimeSpan GetDuration()
        {
            // The clock length of the window, taken from its bounds. It can differ from
            // GetEnergyDuration, which counts the seconds the energy record actually holds.
            return new OneDayTimeSpan((EndTime - StartTime).Ticks);
        }

        public OneDayTimeSpan GetEnergyDuration()
        {
            // Converts seconds to ticks at 10,000,000 ticks per second, so 90 sample seconds
            // become 900,000,000 ticks.
            return new OneDayTimeSpan(EnergyRecord.SampleSeconds * 10000000);
        }

        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////
        // Utility Methods
        ///////////////////////////////////////////////////////////////////////////////////////
        #region Utility Methods

        // Determines if the time is between StartTime and EndTime, inclusive
        public bool ContainsTime(double time)
        {
            // The time is an OLE Automation date, meaning days since 30 December 1899 plus a
            // fractional day. Both ends are inclusive, so a time exactly at EndTime counts here
            // but not in ContainsEnergyTime.
            if (time >= StartTime.ToOADate())
            {
                if (time <= EndTime.ToOADate())
                {
                    return true;
                }
            }
            return false;
        }

        // Determines if the time is between StartTime (inclusive) and EndTime (exclusive)
        public bool ContainsEnergyTime(double time)
        {
            // Half-open range [StartTime, EndTime): a sample at exactly EndTime is not counted.
            if (time >= StartTime.ToOADate())
            {
                if (time < EndTime.ToOADate())
                {
                    return true;
                }
            }

            return false;
        }

        public bool GTEStartLTEndTime(double time)
        {
            // Applies the same [StartTime, EndTime) test as ContainsEnergyTime.
            if (time >= StartTime.ToOADate())
            {
                if (time < EndTime.ToOADate())
                {
                    return true;
                }
            }

            return false;
        }

        public bool GTStartLTEEndTime(double time)
        {
            // The opposite half-open range (StartTime, EndTime]: a time at exactly StartTime is
            // excluded and one at EndTime is included.
            if (time > StartTime.ToOADate())
            {
                if (time <= EndTime.ToOADate())
                {
                    return true;
                }
            }

            return false;
        }


        // Cloning function
        public ExclusionZoneRecord Clone()
        {
            // The default constructor first sets Enabled and builds a fresh EnergyRecord, and the
            // initializer then overwrites both. The D properties are not copied, so the clone
            // shows defaults until RecalculateEnergy is called on it.
            return new ExclusionZoneRecord()
            {
                ZoneIndex = this.ZoneIndex,
                StartTime = this.StartTime,
                EndTime = this.EndTime,
                Enabled = this.Enabled,
                Note = this.Note,
                EnergyRecord = this.EnergyRecord.Clone(),
            };
        }

        #endregion

        /// <summary>
        /// Returns two parallel lists, names first and values second, where row i of each belongs
        /// together. The indent is passed on to each parameter's display name.
        /// </summary>
        public virtual System.Collections.Generic.List<System.Collections.Generic.List<string>> GetText(string indent)
        {
            var tempSummaryViewList = MainForm.Instance.ViewConfig.SummaryViewList;
            // Parameters that belong to a disabled generic dosimeter are skipped below, so
            // disabled dosimeters add no rows.
            bool D2Enabled = MainForm.Instance.ViewConfig.DosimeterRecords[(int)ApplicationHelper.Dosimeter.DosimeterGeneric1].Enabled;
            bool D3Enabled = MainForm.Instance.ViewConfig.DosimeterRecords[(int)ApplicationHelper.Dosimeter.DosimeterGeneric2].Enabled;


            System.Collections.Generic.List<string> nameSectionText = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> dataSectionText = new System.Collections.Generic.List<string>();

            // The first row is the zone label, with an empty value cell so both columns stay the
            // same length.
            nameSectionText.Add(SRProfile.ZoneLabelFormat(this.ZoneIndex + 1));
            dataSectionText.Add("");
            foreach (var viewItem in tempSummaryViewList)
            {
                if (viewItem.Selected)
                {
                    // Finds the parameter's metadata by name; its dosimeter index decides whether
                    // the row is dropped for a disabled dosimeter.
                    var parameterItemBase = Parameters.ParameterBase.ParametersCumulative[viewItem.ParameterName];

                    if (((((parameterItemBase.GetDosimeterIndex() == (int)ApplicationHelper.Dosimeter.DosimeterGeneric1) && !D2Enabled)))
                    || ((((parameterItemBase.GetDosimeterIndex() == (int)ApplicationHelper.Dosimeter.DosimeterGeneric2) && !D3Enabled))))
                    {
                        continue;
                    }


                    // View items name properties of this class. A name with no matching public
                    // property is skipped, and so is a null value, such as a Conditions string
                    // before RecalculateEnergy has run.
                    var pi = this.GetType().GetProperty(viewItem.ParameterName);

                    if (pi != null)
                    {
                        var value = pi.GetValue(this, null);

                        if (value != null)
                        {
                            string nameDisplay = Parameters.ParameterBase.ParametersCumulative[viewItem.ParameterName].GetIndentDisplayName(indent);
                            string dataDisplayFormat = Parameters.ParameterBase.ParametersCumulative[viewItem.ParameterName].GetDisplayFormat();
                            if ((viewItem.ParameterName == SRDoNotTranslate.D1Conditions) ||
                                (viewItem.ParameterName == SRDoNotTranslate.D2Conditions) ||
                                (viewItem.ParameterName == SRDoNotTranslate.D3Conditions))
                            {
                                // Add a blank line before the conditions
                                nameSectionText.Add("");
                                // The spacer goes into both lists so names and values stay
                                // aligned.
                                dataSectionText.Add("");
                            }
                            nameSectionText.Add(nameDisplay);
                            // Passes the value through TypeDependentTextSubstitution before
                            // applying the parameter's own format string.
                            dataSectionText.Add(String.Format(dataDisplayFormat, ApplicationHelper.TypeDependentTextSubstitution(value)));
                        }
                    }
                }
            }
            // result[0] holds the names and result[1] the values.
            System.Collections.Generic.List<System.Collections.Generic.List<string>> result = new System.Collections.Generic.List<System.Collections.Generic.List<string>>( );
            result.Add(nameSectionText);
            result.Add(dataSectionText);
            return result;
        }

    }
    #endregion
}
