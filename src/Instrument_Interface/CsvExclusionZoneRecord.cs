using System;
using System.Globalization;

using CsvHelper.Configuration;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    #region CsvExclusionZoneRecord
    /// <summary>
    /// One row of an exclusion zone export. Only 'M' rows are expected to use Modification; the map
    /// reads the MODIFICATION column for every row regardless.
    /// </summary>
    public class CsvExclusionZoneRecord
    {
        // 'E'= Exclusion, 'M'= Modification
        public const Char EXCLUSION_TYPE_CHAR = 'E';
        public const Char MODIFICATION_TYPE_CHAR = 'M';


        public String Id { get; set; }
        public String ResultId { get; set; }
        public Char Type { get; set; }               // stored as S/N notation TYPE ( 'E'= Exclusion, 'M'= Modification )
        public bool Enabled { get; set; }                   // stored as S/N notation ENABLED
        public bool Locked { get; set; }                    // stored as S/N notation LOCKED
        public DateTime StartTime { get; set; }                // RTC time stored as S/N notation STARTTIME
        public OneDayTimeSpan Duration { get; set; }        // stored as S/N notation DURATION
        public DateTime StartPosition { get; set; }             // stored as S/N notation STARTPOSITION
        public DateTime EndPosition { get; set; }               // stored as S/N notation ENDPOSITION
        public String Note { get; set; }                    // stored as S/N notation NOTE
        public double Modification { get; set; }            // stored as S/N notation MODIFICATION
        public bool Visible { get; set; }                  // stored as S/N notation VISIBLE
    } 
    #endregion

    
    #region CsvExclusionZoneRecordMap
    public sealed class CsvExclusionZoneRecordMap : ClassMap<CsvExclusionZoneRecord>
    {
        /// <summary>
        /// Positions are stored as OLE Automation day numbers, e.g. "1.5" gives 31 Dec 1899 12:00.
        /// double.Parse uses the invariant culture, so "." is the decimal separator on every
        /// machine; empty or out-of-range values throw.
        /// </summary>
        private DateTime OADateAsDateTime( String value )
        {
            return DateTime.FromOADate( double.Parse( value, CultureInfo.InvariantCulture ) );
        }

        public CsvExclusionZoneRecordMap()
        {
            Map( m => m.Id ).Name( "ID" );
            Map( m => m.ResultId ).Name( "RESULTID" );
            Map( m => m.Type ).Name( "TYPE" );
            Map( m => m.Enabled ).Name( "ENABLED" );
            Map( m => m.Locked ).Name( "LOCKED" );
            Map( m => m.StartTime ).Name( "STARTTIME" );
            // Same millisecond conversion as the other DURATION columns; keep these in step if the
            // stored format changes.
            Map( m => m.Duration ).Name( "DURATION" ).ConvertUsing( row => OneDayTimeSpan.MsAsOneDayTimeSpan( row.GetField( "DURATION" ) ) );
            // STARTPOSITION and ENDPOSITION are OA dates while STARTTIME uses the default DateTime
            // conversion, so the two time columns cannot share one converter.
            Map( m => m.StartPosition ).Name( "STARTPOSITION" ).ConvertUsing( row => OADateAsDateTime( row.GetField( "STARTPOSITION" ) ) );
            Map( m => m.EndPosition ).Name( "ENDPOSITION" ).ConvertUsing( row => OADateAsDateTime( row.GetField( "ENDPOSITION" ) ) );
            Map( m => m.Note ).Name( "NOTE" );
            Map( m => m.Modification ).Name( "MODIFICATION" );
            Map( m => m.Visible ).Name( "VISIBLE" );
        }
    } 
    #endregion
}
