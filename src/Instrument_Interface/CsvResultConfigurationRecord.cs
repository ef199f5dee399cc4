/*
 * Holds one result's configuration as plain properties, with the trailing comments giving the
 * header text each value is kept under. Most settings come in three parallel sets suffixed D1, D2
 * and D3, alongside the three Dosimeter Enabled flags.
 */
using System;

using CsvHelper.Configuration;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    #region CsvResultConfigurationRecord
    public class CsvResultConfigurationRecord
    {
        public String Id { get; set; }                      //ID
        public String ResultId { get; set; }                //RESULTID
        public int MeterSetupD1 { get; set; }               //METERSETUPD1
        public int MeterSetupD2 { get; set; }               //METERSETUPD2
        public int MeterSetupD3 { get; set; }               //METERSETUPD3
        public bool Dosimeter1Enabled { get; set; }         //DOSIMETER1ENABLED
        public bool Dosimeter2Enabled { get; set; }         //DOSIMETER2ENABLED
        public bool Dosimeter3Enabled { get; set; }         //DOSIMETER3ENABLED
        public double ThresholdD1 { get; set; }             //THRESHOLD1
        public double ThresholdD2 { get; set; }             //THRESHOLD2
        public double ThresholdD3 { get; set; }             //THRESHOLD3        
        public double CriterionD1 { get; set; }             //CRITERIOND1
        public double CriterionD2 { get; set; }             //CRITERIOND2
        public double CriterionD3 { get; set; }             //CRITERIOND3
        /// <summary>
        /// Exchange rates are whole numbers here, matching the integer ExchangeRate in the
        /// histogram record.
        /// </summary>
        public int ExchangeRateD1 { get; set; }             //EXCHANGERATED1
        public int ExchangeRateD2 { get; set; }             //EXCHANGERATED2
        public int ExchangeRateD3 { get; set; }             //EXCHANGERATED3
        public double ExceedanceLevelD1 { get; set; }       //EXCEEDANCELEVELD1
        public double ExceedanceLevelD2 { get; set; }       //EXCEEDANCELEVELD2
        public double ExceedanceLevelD3 { get; set; }       //EXCEEDANCELEVELD3
        /// <summary>
        /// Only the D1 set has a projected work time and an ISO criterion; ProjectedWorkTimeD1 uses
        /// OneDayTimeSpan, the same type the other records fill from millisecond DURATION fields.
        /// </summary>
        public OneDayTimeSpan ProjectedWorkTimeD1 { get; set; }       //PROJECTEDWORKTIMED1
        public double IsoCriterionD1 { get; set; }          //ISOCRITERIOND1
        /// <summary>
        /// Setup descriptions are strings that sit beside the integer MeterSetup values with the
        /// same suffix.
        /// </summary>
        public string MeterSetupDescD1 { get; set; }        //METERSETUPDESCD1
        public string MeterSetupDescD2 { get; set; }        //METERSETUPDESCD2
        public string MeterSetupDescD3 { get; set; }        //METERSETUPDESCD3

    }
    #endregion
}
