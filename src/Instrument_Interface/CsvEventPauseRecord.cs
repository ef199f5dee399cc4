using System;

using CsvHelper.Configuration;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    #region CsvEventPauseRecord
    /// <summary>
    /// One row of an event/pause export. Type tells which of the two kinds the row is, so code
    /// reading it should compare against the constants below rather than literal characters.
    /// </summary>
    public class CsvEventPauseRecord
    {
        // Type: 'P'=Pause, 'E'=Event
        public const Char PAUSE_TYPE_CHAR = 'P';
        public const Char EVENT_TYPE_CHAR = 'E';

        public String Id { get; set; }
        public String ResultId { get; set; }
        public Char Type { get; set; }             // stored as S/N notation 'P' = Pause or 'E' = Event
        public bool Enabled { get; set; }                // stored as S/N notation ENABLED
        public bool Locked { get; set; }            // stored as S/N notation LOCKED
        public DateTime StartTime { get; set; }             // stored as S/N notation STARTTIME
        public OneDayTimeSpan Duration { get; set; }     // stored as S/N notation DURATION
        public bool Audio { get; set; }             // stored as S/N notation AUDIO
        public String Note { get; set; }                    // stored as S/N notation NOTE
        public bool Visible { get; set; }           // stored as S/N notation VISIBLE

        /// <summary>
        /// Not mapped by CsvEventPauseRecordMap, so these keep -1 after a read until other code
        /// assigns them; -1 marks an index not yet set.
        /// </summary>
        public int EventIndex = -1;
        public int FileEventIndex = -1;
    } 
    #endregion


    #region CsvEventPauseRecordMap
    public sealed class CsvEventPauseRecordMap : ClassMap<CsvEventPauseRecord>
    {
        public CsvEventPauseRecordMap()
        {
            Map( m => m.Id ).Name( "ID" );
            Map( m => m.ResultId ).Name( "RESULTID" );
            Map( m => m.Type ).Name( "TYPE" );
            Map( m => m.Enabled ).Name( "ENABLED" );
            Map( m => m.Locked ).Name( "LOCKED" );
            Map( m => m.StartTime ).Name( "STARTTIME" );
            // DURATION is a millisecond string, not a time-of-day, so the default converter is
            // bypassed; a non-numeric or empty field fails inside MsAsOneDayTimeSpan and stops the
            // read of that row.
            Map( m => m.Duration ).Name( "DURATION" ).ConvertUsing( row => OneDayTimeSpan.MsAsOneDayTimeSpan( row.GetField( "DURATION" ) ) );
            Map( m => m.Audio ).Name( "AUDIO" );
            Map( m => m.Note ).Name( "NOTE" );
            Map( m => m.Visible ).Name( "VISIBLE" );
        }
    } 
    #endregion
}
