using System;

using CsvHelper.Configuration;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    #region CsvProfileNoteRecord
    /// <summary>
    /// One profile note row. Unlike events and exclusions, this carries a StartDateTime column name
    /// and an integer NoteRef.
    /// </summary>
    public class CsvProfileNoteRecord
    {
        public String Id { get; set; }
        public String ResultId { get; set; }
        public int NoteRef { get; set; }              // stored as S/N notation NOTEREF
        public bool Enabled { get; set; }                // stored as S/N notation ENABLED
        public DateTime StartDateTime { get; set; }         // stored as S/N notation STARTDATETIME
        public OneDayTimeSpan Duration { get; set; }     // stored as S/N notation DURATION
        public String NoteDescription { get; set; }            // stored as S/N notation NOTEDESCRIPTION
        public bool Visible { get; set; }           // stored as S/N notation VISIBLE
        public bool Locked { get; set; }            // stored as S/N notation LOCKED
    } 
    #endregion


    #region CsvProfileNoteRecordMap
    public sealed class CsvProfileNoteRecordMap : ClassMap<CsvProfileNoteRecord>
    {
        public CsvProfileNoteRecordMap()
        {
            Map( m => m.Id ).Name( "ID" );
            Map( m => m.ResultId ).Name( "RESULTID" );
            Map( m => m.NoteRef ).Name( "NOTEREF" );
            Map( m => m.Enabled ).Name( "ENABLED" );
            Map( m => m.StartDateTime ).Name( "STARTDATETIME" );
            // Same millisecond DURATION conversion as events and exclusion zones; an empty field
            // throws rather than giving zero.
            Map( m => m.Duration ).Name( "DURATION" ).ConvertUsing( row => OneDayTimeSpan.MsAsOneDayTimeSpan( row.GetField( "DURATION" ) ) );
            Map( m => m.NoteDescription ).Name( "NOTEDESCRIPTION" );
            Map( m => m.Visible ).Name( "VISIBLE" );
            Map( m => m.Locked ).Name( "LOCKED" );
        }
    } 
    #endregion
}
