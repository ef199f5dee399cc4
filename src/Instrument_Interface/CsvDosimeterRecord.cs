using System;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// The <see cref="CsvDosimeterRecord"/> is a class instance with member variables 
    /// corresponding to the CSV column names in the dosimeters.csv summary file.
    /// </summary>
    public class CsvDosimeterRecord
    {
        /// <summary>
        /// <para>If LapkTime is set to the DateTime.MinValue value, then the dosimeter is disabled (assumes no logging).</para>
        /// <para> All other dosimeter result values here are therefore ignored.</para>
        /// </summary>
        public bool Enabled { get { return LapkTime != DateTime.MinValue; } }

        /// <summary>
        /// Gets or sets the unique identifier string (GUID).
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the unique identifier string of the parent result in the (cumulative.csv) results table.
        /// </summary>
        public string ResultId { get; set; }

        /// <summary>
        /// Gets or sets the dosimeter type number.
        /// </summary>
        public int DosimeterType { get; set; }

        /// <summary>
        /// Gets or sets the microphone serial number assigned to this dosimeter.
        /// </summary>
        public string SerialNo { get; set; }

        /// <summary>
        /// Gets or sets the Start Date and Time of Leq measurement.
        /// </summary>
        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// Gets or sets the LAeq value over this dosimeter recording period.
        /// </summary>
        public double Laeq { get; set; }
        /// <summary>
        /// Gets or sets the modified LAeq value (initially the same as Laeq, but the value can be modified by client added pause durations).
        /// </summary>
        public double LaeqModified { get; set; }

        /// <summary>
        /// Gets or sets the LCeq value over this dosimeter recording period.
        /// </summary>
        public double Lceq { get; set; }
        /// <summary>
        /// Gets or sets the modified LCeq value (initially the same as Lceq, but the value can be modified by client added pause durations).
        /// </summary>
        public double LceqModified { get; set; }

        /// <summary>
        /// Gets or sets the ISO Leq value of Lai which if non-zero indicates this dosimeter has an ISO billing peak meter
        /// </summary>
        public double Laieq { get; set; }

        /// <summary>
        /// Gets or sets the A-weighted peak level over this measurement period.
        /// </summary>
        public double Lapk { get; set; }

        /// <summary>
        /// Gets or sets the A-weighted peak level time over this measurement period.
        /// </summary>
        public DateTime LapkTime { get; set; }

        /// <summary>
        /// Gets or sets the C-weighted peak level over this measurement period.
        /// </summary>
        public double Lcpk { get; set; }
        /// <summary>
        /// Modified Lcpk;
        /// </summary>
        public double LcpkModified { get; set; }

        /// <summary>
        /// Gets or sets the C-weighted peak level time over this measurement period.
        /// </summary>
        public DateTime LcpkTime { get; set; }
        /// <summary>
        /// Gets or sets the modified C-weighted peak level time over this measurement period.
        /// </summary>
        public DateTime LcpkTimeModified { get; set; }

        /// <summary>
        /// Gets or sets the Z-weighted peak level over this measurement period.
        /// </summary>
        public double Lzpk { get; set; }
        /// <summary>
        /// Modified Lzpk;
        /// </summary>
        public double LzpkModified { get; set; }

        /// <summary>
        /// Gets or sets the Z-weighted peak level time over this measurement period.
        /// </summary>
        public DateTime LzpkTime { get; set; }
        /// <summary>
        /// Gets or sets the modified Z-weighted peak level time over this measurement period.
        /// </summary>
        public DateTime LzpkTimeModified { get; set; }

        /// <summary>
        /// Gets or sets the LAFmax over this measurement period.
        /// </summary>
        public double LafMax { get; set; }
        /// <summary>
        /// Gets or sets the LAFmax modified over this measurement period.
        /// </summary>
        public double LafMaxModified { get; set; }

        /// <summary>
        /// Gets or sets the date and time of the maximum LAF level (LAFmax) over this measurement period.
        /// </summary>
        public DateTime LafMaxTime { get; set; }
        /// <summary>
        /// Gets or sets the date and time of the modified maximum LAF level (LAFmax) over this measurement period.
        /// </summary>
        public DateTime LafMaxTimeModified { get; set; }

        /// <summary>
        /// Gets or sets the ISO maximum Lai level over this measurement period.
        /// </summary>
        public double LaiMax { get; set; }

        /// <summary>
        /// Gets or sets the date and time of the maximum Lai (LAImax) over this measurement period.
        /// </summary>
        public DateTime LaiMaxTime { get; set; }

        /// <summary>
        /// Gets or sets the LASmax level over this measurement period.
        /// </summary>
        public double LasMax { get; set; }
        /// <summary>
        /// Gets or sets the  modified LASmax level over this measurement period.
        /// </summary>
        public double LasMaxModified { get; set; }

        /// <summary>
        /// Gets or sets the date and time of the maximum LAS (LASmax) over this measurement period.
        /// </summary>
        public DateTime LasMaxTime { get; set; }
        /// <summary>
        /// Gets or sets the modified date and time of the maximum LAS (LASmax) over this measurement period.
        /// </summary>
        public DateTime LasMaxTimeModified { get; set; }

        /// <summary>
        /// Gets or sets the minimum LAF level over this measurement period.
        /// </summary>
        public double LafMin { get; set; }

        /// <summary>
        /// Gets or sets the date and time of the minimum LAF level over this measurement period.
        /// </summary>
        public DateTime LafMinTime { get; set; }

        /// <summary>
        /// Gets or sets the minimum Lai level over this measurement period.
        /// </summary>
        public double LaiMin { get; set; }

        /// <summary>
        /// Gets or sets the date and time of the minimum Lai level over this measurement period.
        /// </summary>
        public DateTime LaiMinTime { get; set; }

        /// <summary>
        /// Gets or sets the minimum LAS level over this measurement period.
        /// </summary>
        public double LasMin { get; set; }

        /// <summary>
        /// Gets or sets the date and time of the minimum LAS level over this measurement period.
        /// </summary>
        public DateTime LasMinTime { get; set; }

        /// <summary>
        /// Gets or sets the LCeq-LAeq difference over this measurement period.
        /// </summary>
        public double LceqSubLaeq { get; set; }

        /// <summary>
        /// Gets or sets the modified LCeq-LAeq difference over this measurement period.
        /// </summary>
        public double LceqSubLaeqModified { get; set; }

        /// <summary>
        /// Gets or sets the LAE (Sound Exposure, (also called Time Integrated Level), over this measurement period.
        /// </summary>
        public double Lae { get; set; }
        /// <summary>
        /// Gets or sets the modified LAE (Sound Exposure, (also called Time Integrated Level), over this measurement period.
        /// </summary>
        public double LaeModified { get; set; }

        /// <summary>
        /// Gets or sets the Leq-based motion index over this measurement period
        /// </summary>
        public double MotionIndex { get; set; }
        /// <summary>
        /// Gets or sets the modified Leq-based motion index over this measurement period
        /// </summary>
        public double MotionIndexModified { get; set; }

        /// <summary>
        /// LAvg
        /// </summary>
        public double Lavg { get; set; }
        /// <summary>
        /// LAvgModified
        /// </summary>
        public double LavgModified { get; set; }

        /// <summary>
        /// TWA 8Hr
        /// </summary>
        public double Twa8Hrs { get; set; }
        /// <summary>
        /// Modified TWA 8Hrs from user adding pauses.
        /// </summary>
        public double Twa8HrsModified { get; set; }

        /// <summary>
        /// TWA 8Hr projected
        /// </summary>
        public double Twa8HrsProjected { get; set; }
        /// <summary>
        /// Modified TWA Projected 8Hrs from user adding pauses.
        /// </summary>
        public double Twa8HrsProjectedModified { get; set; }

        /// <summary>
        /// Dose percentage.
        /// </summary>
        public double DosePercentage { get; set; }
        /// <summary>
        /// Modified dose percentage (from user pauses)
        /// </summary>
        public double DosePercentageModified { get; set; }

        /// <summary>
        /// Projected dose percentage.
        /// </summary>
        public double DosePercentageProjected { get; set; }
        /// <summary>
        /// Modified projected dose percentage (from user pauses)
        /// </summary>
        public double DosePercentageProjectedModified { get; set; }

        /// <summary>
        /// Gets or sets the LAS Exceedance Duration over this measurement period.
        /// </summary>
        public OneDayTimeSpan LasExceedanceDuration { get; set; }
        /// <summary>
        /// Modified LAS Exceedance Duration over this measurement period from user pauses
        /// </summary>
        public OneDayTimeSpan LasExceedanceDurationModified { get; set; }

        /// <summary>
        /// Gets or sets the Lex8hrs level over this measurement period.
        /// </summary>
        public double Lex8Hrs { get; set; }
        /// <summary>
        /// Modified (from user pauses) Lex8hrs level over this measurement period.
        /// </summary>
        public double Lex8HrsModified { get; set; }

        /// <summary>
        /// Gets or sets the projected Lex8hrs level over this measurement period.
        /// </summary>
        public double Lex8HProjected { get; set; }
        /// <summary>
        /// Modified projected Lex8hrs level (from user pauses) over this measurement period.
        /// </summary>
        public double Lex8HProjectedModified { get; set; }

        /// <summary>
        /// Gets or sets the LEPD level over this measurement period.
        /// </summary>
        public double Lepd { get; set; }
        /// <summary>
        /// Gets or sets the modified (after user add pauses) LEPD level over this measurement period.
        /// </summary>
        public double LepdModified { get; set; }

        /// <summary>
        /// Gets or sets the Projected LEPD level over this measurement period.
        /// </summary>
        public double LepdProjected { get; set; }
        /// <summary>
        /// Gets or sets the modified (after user add pauses) Projected LEPD level over this measurement period.
        /// </summary>
        public double LepdProjectedModified { get; set; }

        /// <summary>
        /// Gets or sets the sound exposure in Pa²h.
        /// </summary>
        public double Pa2Hrs { get; set; }
        /// <summary>
        /// Gets or sets the modified (after user add pauses) sound exposure in Pa²h.
        /// </summary>
        public double Pa2HrsModified { get; set; }

        /// <summary>
        /// Gets or sets the sound exposure in Pa²s.
        /// </summary>
        public double Pa2Sec { get; set; }
        /// <summary>
        /// Gets or sets the modified (after user add pauses) sound exposure in Pa²s.
        /// </summary>
        public double Pa2SecModified { get; set; }

        /// <summary>
        /// Gets or sets the ISO DOSE.
        /// </summary>
        public double IsoDosePercentage { get; set; }
        /// <summary>
        /// Gets or sets the modified ISO DOSE (from user add pauses).
        /// </summary>
        public double IsoDosePercentageModified { get; set; }

        /// <summary>
        /// Gets or sets the ISO Projected Dose.
        /// </summary>
        public double IsoDosePercentageProjected { get; set; }
        /// <summary>
        /// Gets or sets the modified (after user add pauses) ISO Projected Dose.
        /// </summary>
        public double IsoDosePercentageProjectedModified { get; set; }

        /// <summary>
        /// Gets or sets the ISO Op's Manual Evaluating Exposure Points
        /// </summary>
        public double IsoExposurePoints { get; set; }
        /// <summary>
        /// Gets or sets the modified (after user add pauses) ISO Op's Manual Evaluating Exposure Points
        /// </summary>
        public double IsoExposurePointsModified { get; set; }

        /// <summary>
        /// Gets or sets the ISO Op's Manual Projected Evaluating Exposure Points
        /// </summary>
        public double IsoExposurePointsProjected { get; set; }
        /// <summary>
        /// Gets or sets the modified (after user add pauses) ISO Op's Manual Projected Evaluating Exposure Points
        /// </summary>
        public double IsoExposurePointsProjectedModified { get; set; }

        /// <summary>
        /// Gets or sets the count Lcpk 135dB.
        /// </summary>
        public uint CountLcpk135Db { get; set; }

        /// <summary>
        /// Gets or sets the count Lcpk 137dB.
        /// </summary>
        public uint CountLcpk137Db { get; set; }

        /// <summary>
        /// Gets or sets the count Lcpk 140dB.
        /// </summary>
        public uint CountLcpk140Db { get; set; }
    }
}
