/*
 * Holds one time-stamped profile row of a CSV export and, through CsvProfileRecordMap, binds each
 * property to its header by name for CsvHelper. Each measured level comes as a pair: the value and
 * a Modified counterpart in its own column. The two halves of a pair are mapped independently, so
 * nothing here keeps them consistent or derives one from the other. All fields use CsvHelper's
 * default conversion for their declared types.
 */
using System;

using CsvHelper.Configuration;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    #region CsvProfileRecord
    public class CsvProfileRecord
    {
        public String Id { get; set; }      // ID
        public String ResultId { get; set; }        // RESULTID
        public String SerialNo { get; set; }        //SERIALNO
        public DateTime StartDateTime { get; set; }         // Time of profile record  STARTDATETIME
        /// <summary>
        /// Each level pair takes two adjacent properties and two headers, e.g. LAEQ fills Laeq and
        /// LAEQMODIFIED fills LaeqModified; adding a measurement means adding both properties and
        /// both Map lines.
        /// </summary>
        public double Laeq { get; set; }        // LAEQ
        public double LaeqModified { get; set; }            // LAEQMODIFIED
        public double Lceq { get; set; }        // LCEQ
        public double LceqModified { get; set; }            // LCEQMODIFIED
        public double LcPeak { get; set; }              //LCPEAK
        public double LcPeakModified { get; set; }          //LCPEAKMODIFIED
        public double LzPeak { get; set; }              // LZPEAK
        public double LzPeakModified { get; set; }          // LZPEAKMODIFIED
        public double LavgQ5 { get; set; }              // LAVGQ5
        public double LavgQ5Modified { get; set; }      // LAVGQ5MODIFIED
        public double LavgQ3 { get; set; }              // LAVGQ3
        public double LavgQ3Modified { get; set; }      // LAVGQ3MODIFIED
        public double LafMax { get; set; }              // LAFMAX
        public double LafMaxModified { get; set; }      // LAFMAXMODIFIED
        public double LasMax { get; set; }              // LASMAX
        public double LasMaxModified { get; set; }      // LASMAXMODIFIED
        /// <summary>
        /// Unlike the levels, the motion sensor pair is integer-typed, so a decimal value in either
        /// column fails conversion.
        /// </summary>
        public int MotionSensor { get; set; }            // MOTIONSENSOR
        public int MotionSensorModified { get; set; }        // MOTIONSENSORMODIFIED

    } 
    #endregion


    #region CsvProfileRecordMap
    public sealed class CsvProfileRecordMap : ClassMap<CsvProfileRecord>
    {
        public CsvProfileRecordMap()
        {
            // Header names mirror the trailing comments on the properties, but the map, not those
            // comments, decides which column fills which property.
            Map( m => m.Id ).Name( "ID" );
            Map( m => m.ResultId ).Name( "RESULTID" );
            Map( m => m.SerialNo ).Name( "SERIALNO" );
            Map( m => m.StartDateTime ).Name( "STARTDATETIME" );
            Map( m => m.Laeq ).Name( "LAEQ" );
            Map( m => m.LaeqModified ).Name( "LAEQMODIFIED" );
            Map( m => m.Lceq ).Name( "LCEQ" );
            Map( m => m.LceqModified ).Name( "LCEQMODIFIED" );
            Map( m => m.LcPeak ).Name( "LCPEAK" );
            Map( m => m.LcPeakModified ).Name( "LCPEAKMODIFIED" );
            Map( m => m.LzPeak ).Name( "LZPEAK" );
            Map( m => m.LzPeakModified ).Name( "LZPEAKMODIFIED" );
            Map( m => m.LavgQ5 ).Name( "LAVGQ5" );
            Map( m => m.LavgQ5Modified ).Name( "LAVGQ5MODIFIED" );
            Map( m => m.LavgQ3 ).Name( "LAVGQ3" );
            Map( m => m.LavgQ3Modified ).Name( "LAVGQ3MODIFIED" );
            Map( m => m.LafMax ).Name( "LAFMAX" );
            Map( m => m.LafMaxModified ).Name( "LAFMAXMODIFIED" );
            Map( m => m.LasMax ).Name( "LASMAX" );
            Map( m => m.LasMaxModified ).Name( "LASMAXMODIFIED" );
            Map( m => m.MotionSensor ).Name( "MOTIONSENSOR" );
            Map( m => m.MotionSensorModified ).Name( "MOTIONSENSORMODIFIED" );
        }
    } 
    #endregion
}
