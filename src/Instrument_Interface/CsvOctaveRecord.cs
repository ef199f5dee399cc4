/*
 * Holds one octave-band row of a CSV export, with CsvOctaveRecordMap binding each property to its
 * header by name so CsvHelper can read or write it; every value uses CsvHelper's default
 * conversion, as no field has a custom converter.
 */
using System;

using CsvHelper.Configuration;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    #region CsvOctaveRecord
    public class CsvOctaveRecord
    {

        public String Id { get; set; }
        public String ResultId { get; set; }
        public String SerialNo { get; set; }
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Read as a plain integer from OCTAVETYPE; a fractional or non-numeric field fails
        /// conversion.
        /// </summary>
        public int OctaveType { get; set; }
        /// <summary>
        /// The nine band levels are doubles, each tied to the FREQ header spelled the same way as
        /// its property, e.g. FREQ1KHZ fills Freq1Khz.
        /// </summary>
        public double Freq31PT5Hz { get; set; }
        public double Freq63Hz { get; set; }
        public double Freq125Hz { get; set; }
        public double Freq250Hz { get; set; }
        public double Freq500Hz { get; set; }
        public double Freq1Khz { get; set; }
        public double Freq2Khz { get; set; }
        public double Freq4Khz { get; set; }
        public double Freq8Khz { get; set; }

    } 
    #endregion


    #region CsvOctaveRecordMap
    public sealed class CsvOctaveRecordMap : ClassMap<CsvOctaveRecord>
    {
        public CsvOctaveRecordMap()
        {
            Map( m => m.Id ).Name( "ID" );
            Map( m => m.ResultId ).Name( "RESULTID" );
            Map( m => m.SerialNo ).Name( "SERIALNO" );
            Map( m => m.StartDate ).Name( "STARTDATE" );
            Map( m => m.OctaveType ).Name( "OCTAVETYPE" );
            Map( m => m.Freq31PT5Hz ).Name( "FREQ31PT5HZ" );
            Map( m => m.Freq63Hz ).Name( "FREQ63HZ" );
            Map( m => m.Freq125Hz ).Name( "FREQ125HZ" );
            Map( m => m.Freq250Hz ).Name( "FREQ250HZ" );
            Map( m => m.Freq500Hz ).Name( "FREQ500HZ" );
            Map( m => m.Freq1Khz ).Name( "FREQ1KHZ" );
            Map( m => m.Freq2Khz ).Name( "FREQ2KHZ" );
            Map( m => m.Freq4Khz ).Name( "FREQ4KHZ" );
            Map( m => m.Freq8Khz ).Name( "FREQ8KHZ" );
        }
    } 
    #endregion
}
