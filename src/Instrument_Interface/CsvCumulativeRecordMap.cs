/*
 * Tells CsvHelper how to bind each property of CsvCumulativeRecord to an upper-case column header
 * in the cumulative CSV. A CsvReader or CsvWriter that has this map registered then reads and
 * writes those records by header name. The map holds no state beyond these bindings, which the
 * constructor sets up once.
 */
using CsvHelper.Configuration;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Metadata mapping the class and data members of <see cref="CsvCumulativeRecord"/> to their corresponding CSV column names.
    /// </summary>
    public sealed class CsvCumulativeRecordMap : ClassMap<CsvCumulativeRecord>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CsvCumulativeRecordMap()
        {
            // Binding is by header name, so reading does not depend on where a column sits in the
            // file. When writing, CsvHelper emits columns in the order of these calls, so
            // reordering them changes the output layout.
            Map(m => m.Id              ).Name("ID");
            Map(m => m.InstrumentId    ).Name("INSTRUMENTID");
            Map(m => m.InstrumentSeriesId).Name("INSTRUMENTSERIESID");
            Map(m => m.InstrumentModelId).Name("INSTRUMENTMODELID");
            Map(m => m.Deleted         ).Name("DELETED");
            Map(m => m.RunNo           ).Name("RUNNO");
            Map(m => m.SerialNo        ).Name("SERIALNO");
            Map(m => m.ProfileRecordCount).Name("PROFILERECORDCOUNT");
            Map(m => m.OctaveCount     ).Name("OCTAVECOUNT");
            Map(m => m.Notes           ).Name("NOTES");
            // No format or converter option is given for date and time columns such as this one,
            // so CsvHelper's default conversion applies.
            Map(m => m.StartDateTime   ).Name("STARTDATETIME");
            // Each Modified value has its own header, separate from its unmodified counterpart, so
            // both values travel side by side in one row.
            Map(m => m.StartDateTimeModified).Name("STARTDATETIMEMODIFIED");
            Map(m => m.DurationMs      ).Name("DURATIONMS");
            Map(m => m.DurationMsModified).Name("DURATIONMSMODIFIED");
            Map(m => m.EndDateTime     ).Name("ENDDATETIME");
            Map(m => m.EndDateTimeModified).Name("ENDDATETIMEMODIFIED");
            Map(m => m.BatteryLow      ).Name("BATTERYLOW");
            Map(m => m.Overload        ).Name("OVERLOAD");
            Map(m => m.OverloadDurationMs).Name("OVERLOADDURATIONMS");
            Map(m => m.UnderRangeDurationMs).Name("UNDERRANGEDURATIONMS");
            Map(m => m.Over140DurationMs).Name("OVER140DURATIONMS");
            Map(m => m.CalBeforeDate   ).Name("CALBEFOREDATE");
            Map(m => m.CalBeforeSpl    ).Name("CALBEFORESPL");     
            Map(m => m.CalAfterDate    ).Name("CALAFTERDATE");
            Map(m => m.CalAfterSpl     ).Name("CALAFTERSPL");
            Map(m => m.CalChange       ).Name("CALCHANGE");
            Map(m => m.SiteId          ).Name("SITEID");
            Map(m => m.LocationId      ).Name("LOCATIONID");
            Map(m => m.PersonId        ).Name("PERSONID");
            Map(m => m.ProcessId       ).Name("PROCESSID");
            Map(m => m.RangeOffset     ).Name("RANGEOFFSET");
            Map(m => m.SampleCount     ).Name("SAMPLECOUNT");
            Map(m => m.AudioNotes      ).Name("AUDIONOTES");
            Map(m => m.AudioCount      ).Name("AUDIOCOUNT");
            Map(m => m.RunDurationMs   ).Name("RUNDURATIONMS");
            Map(m => m.EventPauseCount ).Name("EVENTPAUSECOUNT");
            Map(m => m.ProfileNotesCount).Name("PROFILENOTESCOUNT");
            // If a header is renamed in the file, the matching Name call must change with it, or
            // that column no longer binds to its property.
            Map(m => m.ExclusionZoneCount).Name("EXCLUSIONZONECOUNT");
        }
    }
}
