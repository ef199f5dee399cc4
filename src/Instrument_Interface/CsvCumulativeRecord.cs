/*
 * Holds the summary of one measurement run as plain settable values. These cover identity and
 * ownership, start and end times each kept with a separate modified copy, durations in
 * milliseconds, calibration readings from before and after the run, and counts of samples, profile
 * records, audio, pauses, notes and exclusion zones.
 */
using System;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    public class CsvCumulativeRecord
    {
        /// <summary>
        /// A public field, unlike every other member, which are all properties, so code that only
        /// looks at properties does not see it.
        /// </summary>
        public bool audioNoteRecorded;

        public string Id { get; set; }

        public string InstrumentId { get; set; }

        public string InstrumentSeriesId { get; set; }

        public string InstrumentModelId { get; set; }

        public bool Deleted { get; set; }

        public UInt16 RunNo { get; set; }

        public string SerialNo { get; set; }

        public UInt32 ProfileRecordCount { get; set; }

        public int OctaveCount { get; set; }

        public string Notes { get; set; }

        public DateTime StartDateTime { get; set; }

        public DateTime StartDateTimeModified { get; set; }

        /// <summary>
        /// Durations are Int32 milliseconds, so the largest value, 2,147,483,647 ms, is about 24.8
        /// days.
        /// </summary>
        public Int32 DurationMs { get; set; }

        public Int32 DurationMsModified { get; set; }

        public DateTime EndDateTime { get; set; }

        public DateTime EndDateTimeModified { get; set; }

        public bool BatteryLow { get; set; }

        public bool Overload { get; set; }

        public Int32 OverloadDurationMs { get; set; }

        public Int32 UnderRangeDurationMs { get; set; }

        public Int32 Over140DurationMs { get; set; }

        public DateTime CalBeforeDate { get; set; }

        public double CalBeforeSpl { get; set; }

        public DateTime CalAfterDate { get; set; }

        public double CalAfterSpl { get; set; }

        public double CalChange { get; set; }

        public string SiteId { get; set; }

        public string LocationId { get; set; }

        public string PersonId { get; set; }

        public string ProcessId { get; set; }

        public double RangeOffset { get; set; }

        public Int32 SampleCount { get; set; }

        public bool AudioNotes { get; set; }

        public UInt16 AudioCount { get; set; }

        public Int32 RunDurationMs { get; set; }

        public UInt16 EventPauseCount { get; set; }

        public Int32 ProfileNotesCount { get; set; }

        public Int32 ExclusionZoneCount { get; set; }
    }
}
