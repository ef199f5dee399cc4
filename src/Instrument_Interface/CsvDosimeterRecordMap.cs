/*
 * Maps each row of a dosimeter CSV file, read through CsvHelper, onto a CsvDosimeterRecord by
 * matching header names. Five identity columns use CsvHelper's default conversion. Every measured
 * value passes through one of three private helpers, and each helper turns the exact text "NULL"
 * into a fixed default before parsing. The two exceedance-duration columns are passed to
 * OneDayTimeSpan.NullMsAsOneDayTimeSpan instead. The map keeps no state apart from its
 * registrations, so the helpers depend only on the field text they are given.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Globalization;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// CSV mapping to parse dosimeter records.
    /// </summary>
    public sealed class CsvDosimeterRecordMap : ClassMap<CsvDosimeterRecord>
    {
        /// <summary>
        /// Reads the count columns. Both a null field and the literal "NULL" give 0, so a missing
        /// count looks the same as a real count of zero. Any other text goes to UInt32.Parse. For
        /// example, "3" gives 3, "-1" or "4294967296" throws OverflowException, and an empty string
        /// throws FormatException.
        /// </summary>
        private UInt32 NullAsUInt32(String value)
        {
            // The null test comes before the "NULL" comparison and the parse, so UInt32.Parse
            // never receives null from this helper.
            if ( value == null )
                return 0;

            if ( value == "NULL" )
                return 0;

            return UInt32.Parse(value);
        }

        /// <summary>
        /// Reads the decimal columns, for example "92.4" gives 92.4. The literal "NULL" becomes
        /// 0.0, so later code cannot tell an absent reading from a measured 0. There is no null
        /// branch here, so a null field reaches double.Parse, which throws ArgumentNullException.
        /// </summary>
        private double NullAsDouble(String value)
        {
            // The match is exact and case-sensitive. "null" or "Null" therefore falls through to
            // double.Parse and throws FormatException, because it is not a number.
            if ( value == "NULL" )
                return 0.0;

            // double.Parse uses the invariant culture, so "." is the decimal separator whatever
            // the machine's regional settings are.
            return double.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the timestamp columns. The literal "NULL" becomes DateTime.MinValue, so callers
        /// must compare against DateTime.MinValue to find a missing time. As in NullAsDouble, a
        /// null field is not caught and DateTime.Parse throws ArgumentNullException.
        /// </summary>
        private DateTime NullAsDateTime(String value)
        {
            if ( value == "NULL" )
                return DateTime.MinValue;

            // DateTime.Parse also uses the invariant culture, so how "01/02/2020" is read does
            // not depend on the machine.
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each registration pairs a record property with a header name. In most of them the header
        /// text appears twice, once in Name and once inside the ConvertUsing lambda's GetField
        /// call. Renaming a column therefore means changing both strings, or the property is filled
        /// from a different column than the one named.
        /// </summary>
        public CsvDosimeterRecordMap()
        {
            // Enabled is not taken from the file, so after reading it keeps whatever value
            // CsvDosimeterRecord gives it.
            Map(m => m.Enabled).Ignore();
            // These five columns have no ConvertUsing, so the "NULL" handling of the helpers does
            // not apply to them. CsvHelper's default converter for each property's type reads the
            // raw text instead.
            Map(m => m.Id).Name("ID");
            Map(m => m.ResultId).Name("RESULTID");
            Map(m => m.DosimeterType).Name("DOSIMETERTYPE");
            Map(m => m.SerialNo).Name("SERIALNO");
            Map(m => m.StartDateTime).Name("STARTDATETIME");
            // Each base value and its "Modified" partner come from separate columns and are parsed
            // independently. A "NULL" in one of the pair does not affect the other.
            Map(m => m.Laeq).ConvertUsing(row => NullAsDouble(row.GetField("LAEQ"))).Name("LAEQ");
            Map(m => m.LaeqModified).ConvertUsing(row => NullAsDouble(row.GetField("LAEQMODIFIED"))).Name("LAEQMODIFIED");
            Map(m => m.Lceq).ConvertUsing(row => NullAsDouble(row.GetField("LCEQ"))).Name("LCEQ");
            Map(m => m.LceqModified).ConvertUsing(row => NullAsDouble(row.GetField("LCEQMODIFIED"))).Name("LCEQMODIFIED");
            Map(m => m.Laieq).ConvertUsing(row => NullAsDouble(row.GetField("LAIEQ"))).Name("LAIEQ");

            Map(m => m.Lapk).ConvertUsing(row => NullAsDouble(row.GetField("LAPK"))).Name("LAPK");
            // A peak time is read separately from its level. A row can therefore carry a real LAPK
            // value with a LapkTime of DateTime.MinValue, or the other way round.
            Map(m => m.LapkTime).ConvertUsing(row => NullAsDateTime(row.GetField("LAPKTIME"))).Name("LAPKTIME");
            Map(m => m.Lcpk).ConvertUsing(row => NullAsDouble(row.GetField("LCPK"))).Name("LCPK");
            Map(m => m.LcpkModified).ConvertUsing(row => NullAsDouble(row.GetField("LCPKMODIFIED"))).Name("LCPKMODIFIED");
            Map(m => m.LcpkTime).ConvertUsing(row => NullAsDateTime(row.GetField("LCPKTIME"))).Name("LCPKTIME");
            Map(m => m.LcpkTimeModified).ConvertUsing(row => NullAsDateTime(row.GetField("LCPKTIMEMODIFIED"))).Name("LCPKTIMEMODIFIED");
            Map(m => m.Lzpk).ConvertUsing(row => NullAsDouble(row.GetField("LZPK"))).Name("LZPK");
            Map(m => m.LzpkModified).ConvertUsing(row => NullAsDouble(row.GetField("LZPKMODIFIED"))).Name("LZPKMODIFIED");
            Map(m => m.LzpkTime).ConvertUsing(row => NullAsDateTime(row.GetField("LZPKTIME"))).Name("LZPKTIME");
            Map(m => m.LzpkTimeModified).ConvertUsing(row => NullAsDateTime(row.GetField("LZPKTIMEMODIFIED"))).Name("LZPKTIMEMODIFIED");

            // The maximum and minimum levels follow the same pattern: decimal values go through
            // NullAsDouble and their times go through NullAsDateTime, each from its own header.
            Map(m => m.LafMax).ConvertUsing(row => NullAsDouble(row.GetField("LAFMAX"))).Name("LAFMAX");
            Map(m => m.LafMaxModified).ConvertUsing(row => NullAsDouble(row.GetField("LAFMAXMODIFIED"))).Name("LAFMAXMODIFIED");
            Map(m => m.LafMaxTime).ConvertUsing(row => NullAsDateTime(row.GetField("LAFMAXTIME"))).Name("LAFMAXTIME");
            Map(m => m.LafMaxTimeModified).ConvertUsing(row => NullAsDateTime(row.GetField("LAFMAXTIMEMODIFIED"))).Name("LAFMAXTIMEMODIFIED");
            Map(m => m.LaiMax).ConvertUsing(row => NullAsDouble(row.GetField("LAIMAX"))).Name("LAIMAX");
            Map(m => m.LaiMaxTime).ConvertUsing(row => NullAsDateTime(row.GetField("LAIMAXTIME"))).Name("LAIMAXTIME");
            Map(m => m.LasMax).ConvertUsing(row => NullAsDouble(row.GetField("LASMAX"))).Name("LASMAX");
            Map(m => m.LasMaxModified).ConvertUsing(row => NullAsDouble(row.GetField("LASMAXMODIFIED"))).Name("LASMAXMODIFIED");
            Map(m => m.LasMaxTime).ConvertUsing(row => NullAsDateTime(row.GetField("LASMAXTIME"))).Name("LASMAXTIME");
            Map(m => m.LasMaxTimeModified).ConvertUsing(row => NullAsDateTime(row.GetField("LASMAXTIMEMODIFIED"))).Name("LASMAXTIMEMODIFIED");
            Map(m => m.LafMin).ConvertUsing(row => NullAsDouble(row.GetField("LAFMIN"))).Name("LAFMIN");
            Map(m => m.LafMinTime).ConvertUsing(row => NullAsDateTime(row.GetField("LAFMINTIME"))).Name("LAFMINTIME");
            Map(m => m.LaiMin).ConvertUsing(row => NullAsDouble(row.GetField("LAIMIN"))).Name("LAIMIN");
            Map(m => m.LaiMinTime).ConvertUsing(row => NullAsDateTime(row.GetField("LAIMINTIME"))).Name("LAIMINTIME");
            Map(m => m.LasMin).ConvertUsing(row => NullAsDouble(row.GetField("LASMIN"))).Name("LASMIN");
            Map(m => m.LasMinTime).ConvertUsing(row => NullAsDateTime(row.GetField("LASMINTIME"))).Name("LASMINTIME");

            Map(m => m.LceqSubLaeq).ConvertUsing(row => NullAsDouble(row.GetField("LCEQSUBLAEQ"))).Name("LCEQSUBLAEQ");
            Map(m => m.LceqSubLaeqModified).ConvertUsing(row => NullAsDouble(row.GetField("LCEQSUBLAEQMODIFIED"))).Name("LCEQSUBLAEQMODIFIED");

            Map(m => m.Lae).ConvertUsing(row => NullAsDouble(row.GetField("LAE"))).Name("LAE");
            Map(m => m.LaeModified).ConvertUsing(row => NullAsDouble(row.GetField("LAEMODIFIED"))).Name("LAEMODIFIED");

            Map(m => m.MotionIndex).ConvertUsing(row => NullAsDouble(row.GetField("MOTIONINDEX"))).Name("MOTIONINDEX");
            Map(m => m.MotionIndexModified).ConvertUsing(row => NullAsDouble(row.GetField("MOTIONINDEXMODIFIED"))).Name("MOTIONINDEXMODIFIED");

            Map(m => m.Lavg).ConvertUsing(row => NullAsDouble(row.GetField("LAVG"))).Name("LAVG");
            Map(m => m.LavgModified).ConvertUsing(row => NullAsDouble(row.GetField("LAVGMODIFIED"))).Name("LAVGMODIFIED");

            // The projected and modified variants of each exposure figure are separate columns. A
            // "NULL" in any one of them becomes 0.0 without changing the others.
            Map(m => m.Twa8Hrs).ConvertUsing(row => NullAsDouble(row.GetField("TWA8HRS"))).Name("TWA8HRS");
            Map(m => m.Twa8HrsModified).ConvertUsing(row => NullAsDouble(row.GetField("TWA8HRSMODIFIED"))).Name("TWA8HRSMODIFIED");
            Map(m => m.Twa8HrsProjected).ConvertUsing(row => NullAsDouble(row.GetField("TWA8HRSPROJECTED"))).Name("TWA8HRSPROJECTED");
            Map(m => m.Twa8HrsProjectedModified).ConvertUsing(row => NullAsDouble(row.GetField("TWA8HRSPROJECTEDMODIFIED"))).Name("TWA8HRSPROJECTEDMODIFIED");

            Map(m => m.DosePercentage).ConvertUsing(row => NullAsDouble(row.GetField("DOSEPERCENTAGE"))).Name("DOSEPERCENTAGE");
            Map(m => m.DosePercentageModified).ConvertUsing(row => NullAsDouble(row.GetField("DOSEPERCENTAGEMODIFIED"))).Name("DOSEPERCENTAGEMODIFIED");
            Map(m => m.DosePercentageProjected).ConvertUsing(row => NullAsDouble(row.GetField("DOSEPERCENTAGEPROJECTED"))).Name("DOSEPERCENTAGEPROJECTED");
            Map(m => m.DosePercentageProjectedModified).ConvertUsing(row => NullAsDouble(row.GetField("DOSEPERCENTAGEPROJECTEDMODIFIED"))).Name("DOSEPERCENTAGEPROJECTEDMODIFIED");

            // The raw field text is passed on unchanged. Any "NULL" or empty-field handling for
            // these two columns is left to OneDayTimeSpan.NullMsAsOneDayTimeSpan, not to the
            // private helpers in this class.
            Map(m => m.LasExceedanceDuration).ConvertUsing(row => OneDayTimeSpan.NullMsAsOneDayTimeSpan(row.GetField("LASEXCEEDANCEDURATION"))).Name("LASEXCEEDANCEDURATION");
            Map(m => m.LasExceedanceDurationModified).ConvertUsing(row => OneDayTimeSpan.NullMsAsOneDayTimeSpan(row.GetField("LASEXCEEDANCEDURATIONMODIFIED"))).Name("LASEXCEEDANCEDURATIONMODIFIED");

            Map(m => m.Lex8Hrs).ConvertUsing(row => NullAsDouble(row.GetField("LEX8HRS"))).Name("LEX8HRS");
            Map(m => m.Lex8HrsModified).ConvertUsing(row => NullAsDouble(row.GetField("LEX8HRSMODIFIED"))).Name("LEX8HRSMODIFIED");
            Map(m => m.Lex8HProjected).ConvertUsing(row => NullAsDouble(row.GetField("LEX8HPROJECTED"))).Name("LEX8HPROJECTED");
            Map(m => m.Lex8HProjectedModified).ConvertUsing(row => NullAsDouble(row.GetField("LEX8HPROJECTEDMODIFIED"))).Name("LEX8HPROJECTEDMODIFIED");

            Map(m => m.Lepd).ConvertUsing(row => NullAsDouble(row.GetField("LEPD"))).Name("LEPD");
            Map(m => m.LepdModified).ConvertUsing(row => NullAsDouble(row.GetField("LEPDMODIFIED"))).Name("LEPDMODIFIED");
            Map(m => m.LepdProjected).ConvertUsing(row => NullAsDouble(row.GetField("LEPDPROJECTED"))).Name("LEPDPROJECTED");
            Map(m => m.LepdProjectedModified).ConvertUsing(row => NullAsDouble(row.GetField("LEPDPROJECTEDMODIFIED"))).Name("LEPDPROJECTEDMODIFIED");

            Map(m => m.Pa2Hrs).ConvertUsing(row => NullAsDouble(row.GetField("PA2HRS"))).Name("PA2HRS");
            Map(m => m.Pa2HrsModified).ConvertUsing(row => NullAsDouble(row.GetField("PA2HRSMODIFIED"))).Name("PA2HRSMODIFIED");
            Map(m => m.Pa2Sec).ConvertUsing(row => NullAsDouble(row.GetField("PA2SEC"))).Name("PA2SEC");
            Map(m => m.Pa2SecModified).ConvertUsing(row => NullAsDouble(row.GetField("PA2SECMODIFIED"))).Name("PA2SECMODIFIED");

            // The ISO dose and exposure-point figures use the same NullAsDouble path as the other
            // exposure values, so "NULL" again reads as 0.0.
            Map(m => m.IsoDosePercentage).ConvertUsing(row => NullAsDouble(row.GetField("ISODOSEPERCENTAGE"))).Name("ISODOSEPERCENTAGE");
            Map(m => m.IsoDosePercentageModified).ConvertUsing(row => NullAsDouble(row.GetField("ISODOSEPERCENTAGEMODIFIED"))).Name("ISODOSEPERCENTAGEMODIFIED");
            Map(m => m.IsoDosePercentageProjected).ConvertUsing(row => NullAsDouble(row.GetField("ISODOSEPERCENTAGEPROJECTED"))).Name("ISODOSEPERCENTAGEPROJECTED");
            Map(m => m.IsoDosePercentageProjectedModified).ConvertUsing(row => NullAsDouble(row.GetField("ISODOSEPERCENTAGEPROJECTEDMODIFIED"))).Name("ISODOSEPERCENTAGEPROJECTEDMODIFIED");

            Map(m => m.IsoExposurePoints).ConvertUsing(row => NullAsDouble(row.GetField("ISOEXPOSUREPOINTS"))).Name("ISOEXPOSUREPOINTS");
            Map(m => m.IsoExposurePointsModified).ConvertUsing(row => NullAsDouble(row.GetField("ISOEXPOSUREPOINTSMODIFIED"))).Name("ISOEXPOSUREPOINTSMODIFIED");
            Map(m => m.IsoExposurePointsProjected).ConvertUsing(row => NullAsDouble(row.GetField("ISOEXPOSUREPOINTSPROJECTED"))).Name("ISOEXPOSUREPOINTSPROJECTED");
            Map(m => m.IsoExposurePointsProjectedModified).ConvertUsing(row => NullAsDouble(row.GetField("ISOEXPOSUREPOINTSPROJECTEDMODIFIED"))).Name("ISOEXPOSUREPOINTSPROJECTEDMODIFIED");

            // The three peak-count columns are the only ones parsed as unsigned integers. For
            // example, "2" gives 2, and "NULL" or a null field gives 0. A decimal such as "2.0"
            // throws FormatException, because UInt32.Parse accepts no fractional part.
            Map(m => m.CountLcpk135Db).ConvertUsing(row => NullAsUInt32(row.GetField("COUNTLCPK135DB"))).Name("COUNTLCPK135DB");
            Map(m => m.CountLcpk137Db).ConvertUsing(row => NullAsUInt32(row.GetField("COUNTLCPK137DB"))).Name("COUNTLCPK137DB");
            Map(m => m.CountLcpk140Db).ConvertUsing(row => NullAsUInt32(row.GetField("COUNTLCPK140DB"))).Name("COUNTLCPK140DB");
        }
    }
}
