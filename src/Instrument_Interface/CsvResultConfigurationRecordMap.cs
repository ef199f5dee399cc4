/*
 * Tells CsvHelper how to read a result configuration CSV into CsvResultConfigurationRecord objects
 * by binding each property to a named header column. Most settings come in three columns, one each
 * for dosimeters D1 to D3. Only the projected work time needs custom conversion; every other
 * column uses CsvHelper's default type conversion for its property.
 */
namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    using CsvHelper.Configuration;

    public sealed class CsvResultConfigurationRecordMap : ClassMap<CsvResultConfigurationRecord>
    {
        /// <summary>
        /// Columns are matched by header name rather than position, so the header text in the file
        /// must match these names.
        /// </summary>
        public CsvResultConfigurationRecordMap()
        {
            this.Map(m => m.Id).Name("ID");
            this.Map(m => m.ResultId).Name("RESULTID");
            this.Map(m => m.MeterSetupD1).Name("METERSETUPD1");
            this.Map(m => m.MeterSetupD2).Name("METERSETUPD2");
            this.Map(m => m.MeterSetupD3).Name("METERSETUPD3");
            this.Map(m => m.Dosimeter1Enabled).Name("DOSIMETER1ENABLED");
            this.Map(m => m.Dosimeter2Enabled).Name("DOSIMETER2ENABLED");
            this.Map(m => m.Dosimeter3Enabled).Name("DOSIMETER3ENABLED");
            // Threshold headers end in a bare digit without the D used by the other per-dosimeter
            // columns.
            this.Map(m => m.ThresholdD1).Name("THRESHOLD1");
            this.Map(m => m.ThresholdD2).Name("THRESHOLD2");
            this.Map(m => m.ThresholdD3).Name("THRESHOLD3");
            this.Map(m => m.CriterionD1).Name("CRITERIOND1");
            this.Map(m => m.CriterionD2).Name("CRITERIOND2");
            this.Map(m => m.CriterionD3).Name("CRITERIOND3");
            this.Map(m => m.ExchangeRateD1).Name("EXCHANGERATED1");
            this.Map(m => m.ExchangeRateD2).Name("EXCHANGERATED2");
            this.Map(m => m.ExchangeRateD3).Name("EXCHANGERATED3");
            this.Map(m => m.ExceedanceLevelD1).Name("EXCEEDANCELEVELD1");
            this.Map(m => m.ExceedanceLevelD2).Name("EXCEEDANCELEVELD2");
            this.Map(m => m.ExceedanceLevelD3).Name("EXCEEDANCELEVELD3");
            // The raw column text is handed to OneDayTimeSpan.MsAsOneDayTimeSpan instead of being
            // converted by default.
            this.Map(m => m.ProjectedWorkTimeD1).Name("PROJECTEDWORKTIMED1").ConvertUsing((row) => OneDayTimeSpan.MsAsOneDayTimeSpan(row.GetField("PROJECTEDWORKTIMED1")));
            this.Map(m => m.IsoCriterionD1).Name("ISOCRITERIOND1");
            this.Map(m => m.MeterSetupDescD1).Name("METERSETUPDESCD1");
            this.Map(m => m.MeterSetupDescD2).Name("METERSETUPDESCD2");
            this.Map(m => m.MeterSetupDescD3).Name("METERSETUPDESCD3");
        }
    }
}
