/*
 * Represents pause and audio events stored in a measurement file and moves them between a fixed
 * 12-byte binary layout, CSV rows and display text. ReadEvents reads the file's cumulative header,
 * skips past it and the profile block, and reads the counted event records, numbering each within
 * the file and within its own type. Write and WriteEvents produce the layout the binary
 * constructor reads. The Contains methods test OLE Automation dates against the event span with
 * different end-point rules, and GetText builds header and value rows from selected summary
 * parameters by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;



using Lanrotia.NoiseSafe.String_Resources;

using Lanrotia.NoiseSafe.Parameters;
using Lanrotia.NoiseSafe.View_Configuration;
using Lanrotia.NoiseSafe.ApplicationTrace;
using Lanrotia.NoiseSafe.Application_Helper;


namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Event spans are held as StartTime and EndTime, while the file stores a start and a duration,
    /// so EndTime is derived on reading.
    /// </summary>
    public class EventRecord
    {
        public enum EEventType
        {
            /// <summary>
            /// Also the enum default, so a record that was never read or parsed reports a pause.
            /// </summary>
            ET_PAUSE = 0,   // must be zero
            ET_AUDIO = 1,
        }

        public EEventType EventType { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        /// <summary>
        /// Duration is derived from the two times, so changing either time changes what Write
        /// stores.
        /// </summary>
        public OneDayTimeSpan GetDuration() { return new OneDayTimeSpan((this.EndTime - this.StartTime).Ticks - 0); }
        public int FileEventIndex { get; set; }
        public int EventIndex { get; set; }

        /// <summary>
        /// Set only after every field has been read; ReadEvents drops records where it stays false.
        /// </summary>
        public bool valid = false;         // Boolean value to check if the Event record was read or constructed well

        /// <summary>
        /// 1 flag byte + 1 zero byte + 6 date bytes + 4 duration bytes = 12.
        /// </summary>
        public const int BINARY_RECORD_SIZE = 12;   // Size of the binary event record in bytes.

        public EventRecord()
        {
        }

        /// <summary>
        /// Reads one record from the reader's current position; a null reader leaves a blank,
        /// invalid record.
        /// </summary>
        public EventRecord(BinaryReader brIn)
            : this()
        {
            if (brIn != null)
            {
                try
                {
                    // read the single byte.
                    byte evBits = brIn.ReadByte();

                    // Bit 0 marks a pause and bit 1 audio; with both set the later check wins and
                    // the event is audio, and with neither set the default pause stays.
                    if ((evBits & 0x01) == 0x01)
                        EventType = EEventType.ET_PAUSE;

                    if ((evBits & 0x02) == 0x02)
                        EventType = EEventType.ET_AUDIO;

                    // Read the other byte
                    byte padding = brIn.ReadByte();

                    // 6-byte timestamp, then a 32-bit count of 10 ms units; a count of 150 is a
                    // 1.5 s event.
                    StartTime = CumulativeRecord.BinaryToDateTime(brIn.ReadBytes(6));
                    OneDayTimeSpan duration = new OneDayTimeSpan(CumulativeRecord.TenMsCountToTicks(brIn.ReadUInt32()));
                    EndTime = StartTime.AddTicks(duration.Ticks);
                }
                catch (Exception e)
                {
                    // On a short or failed read the error is traced and valid stays false; the
                    // stream is left wherever the read stopped.
                    ApplicationTraceWriter.Error("EventRecord(BinaryReader)",
                        String.Format("{0} {1}",
                            e.Message,
                            e.StackTrace));
                    return;
                }

                valid = true;
            }
        }

        // Constructor for creating Event records from CSV files. 
        public EventRecord(CsvEventPauseRecord record)
        {
            // CSV rows map type 'E' to audio and any other character to pause; the end time is the
            // start plus the row's duration.
            if (record != null)
            {
                try
                {
                    this.EventType = record.Type == 'E' ? EEventType.ET_AUDIO : EEventType.ET_PAUSE;

                    this.StartTime = record.StartTime;

                    this.EndTime = record.StartTime.AddTicks(record.Duration.Ticks);

                    valid = true;


                }
                catch { }
            }
        }


        /// <summary>
        /// Writes the 12-byte layout read by the binary constructor; an exception is traced and
        /// reported as false.
        /// </summary>
        public bool Write(BinaryWriter bwOut)
        {
            // An EventType outside the two known values leaves the flag byte zero.
            byte evBits = 0x00;

            switch (EventType)
            {
                case EEventType.ET_PAUSE:
                    evBits |= 0x01; // Pause
                    break;

                case EEventType.ET_AUDIO:
                    evBits |= 0x02; // Audio
                    break;
            }

            try
            {
                bwOut.Write(evBits);    // one byte
                bwOut.Write((byte)0);   // second byte default 0

                bwOut.Write(CumulativeRecord.DateTimeToBinary(StartTime));  // 6 bytes

                // Duration goes back out as a 10 ms count, matching the four bytes the reader
                // expects.
                bwOut.Write(CumulativeRecord.TicksToTenMsCount(this.GetDuration().Ticks));
            }
            catch (Exception e)
            {
                ApplicationTraceWriter.Error("EventRecord.Write()",
                    String.Format("{0} {1}",
                        e.Message,
                        e.StackTrace));
                return false;
            }
            return true;
        }


        /// <summary>
        /// Inclusive at both ends: a time equal to EndTime counts as inside.
        /// </summary>
        public bool ContainsTime(double time)
        {
            return (time >= StartTime.ToOADate() && time <= EndTime.ToOADate()) ? true : false;
        }


        /// <summary>
        /// Half-open [start, end): a sample at EndTime belongs to what follows.
        /// </summary>
        public bool ContainsEnergyTime(double time)
        {
            return (time >= StartTime.ToOADate() && time < EndTime.ToOADate()) ? true : false;
        }


        /// <summary>
        /// Same test as ContainsEnergyTime.
        /// </summary>
        public bool GTEStartLTEndTime(double time)
        {
            return (time >= StartTime.ToOADate() && time < EndTime.ToOADate()) ? true : false;
        }


        /// <summary>
        /// Half-open (start, end]: the start instant is excluded.
        /// </summary>
        public bool GTStartLTEEndTime(double time)
        {
            return (time > StartTime.ToOADate() && time <= EndTime.ToOADate()) ? true : false;
        }



        /// <summary>
        /// Picks the subclass from the flag byte and lets its constructor read the whole record;
        /// returns null when neither bit is set or reading fails, and prefers audio when both are
        /// set.
        /// </summary>
        public static EventRecord CreateInstance(BinaryReader brIn)
        {
            EventRecord tmpRecord = null;

            if (brIn != null)
            {
                try
                {
                    // peek the selector byte from the stream
                    byte b = brIn.ReadByte();
                    // Steps back over the peeked byte so the subclass reads from the record start;
                    // this needs a seekable stream.
                    brIn.BaseStream.Seek(-1, SeekOrigin.Current);

                    if ((b & 0x01) == 0x01)
                        tmpRecord = new PauseEventRecord(brIn);

                    if ((b & 0x02) == 0x02)
                        tmpRecord = new AudioEventRecord(brIn);
                }
                catch (Exception e)
                {
                    ApplicationTraceWriter.Error("EventRecord.CreateInstance()",
                        String.Format("{0} {1}",
                            e.Message,
                            e.StackTrace));
                }
            }

            return tmpRecord;
        }


        /// <summary>
        /// Errors opening the file propagate to the caller; an invalid cumulative header yields an
        /// empty list.
        /// </summary>
        public static List<EventRecord> ReadEvents(string path)
        {
            List<EventRecord> tmpEventRecordList = new List<EventRecord>();

            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fs))
            {
                // get the cumulative record
                CumulativeRecord cumulativeRecord = new CumulativeRecord(br, true);
                if (!cumulativeRecord.Valid)
                    return tmpEventRecordList;

                // Event records follow directly after the cumulative record and the profile block.
                br.BaseStream.Seek(cumulativeRecord.cumulativeRecordSize + cumulativeRecord.profileSize, SeekOrigin.Begin);

                // The number of records read comes from the header counts; invalid records are
                // dropped but still use a file index, so FileEventIndex can skip numbers.
                int eventCount = cumulativeRecord.AudioEventCount + cumulativeRecord.PauseEventCount;
                int audioEventIndex = 0;
                int pauseEventIndex = 0;

                for (int i = 0; i < eventCount; i++)
                {
                    EventRecord evr = new EventRecord(br);
                    if (evr.valid)
                    {
                        evr.FileEventIndex = i;

                        switch (evr.EventType)
                        {
                            case EEventType.ET_PAUSE:
                                // EventIndex counts pauses and audio events separately: file order
                                // pause, audio, pause gives 0, 0, 1.
                                evr.EventIndex = pauseEventIndex++;
                                break;

                            case EEventType.ET_AUDIO:
                                evr.EventIndex = audioEventIndex++;
                                break;
                        }
                        tmpEventRecordList.Add(evr);
                    }
                }

                br.Close();
                fs.Close();
            }

            return tmpEventRecordList;
        }


        /// <summary>
        /// Stops at the first failing write, leaving earlier records already written; an empty list
        /// returns true and null returns false.
        /// </summary>
        public static bool WriteEvents(List<EventRecord> records, BinaryWriter bwOut)
        {
            if (records == null)
                return false;

            foreach (EventRecord record in records)
            {
                if (!record.Write(bwOut))
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Same loop for a BindingList.
        /// </summary>
        public static bool WriteEvents(BindingList<EventRecord> records, BinaryWriter bwOut)
        {
            if (records == null)
                return false;

            foreach (EventRecord record in records)
            {
                if (!record.Write(bwOut))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns two parallel rows, display names then formatted values. Each selected summary
        /// parameter contributes one entry when it maps to a non-null property of this object's
        /// runtime type, so properties of subclasses are included.
        /// </summary>
        public virtual List<List<string>> GetText(string indent)
        {
            List<GenericViewListItem> viewList = MainForm.Instance.ViewConfig.SummaryViewList;
            bool displayD2 = MainForm.Instance.ViewConfig.DosimeterRecords[1].Enabled;
            bool displayD3 = MainForm.Instance.ViewConfig.DosimeterRecords[2].Enabled;


            List<string> headerList = new List<String>();
            List<string> tmpList = new List<String>();

            foreach (GenericViewListItem gvli in viewList)
            {
                if (gvli.Selected)
                {
                    // Dosimeter indexes 1 and 2 are D2 and D3; their rows appear only when that
                    // dosimeter is enabled in the view configuration.
                    ParameterItem pi = ParameterBase.ParametersCumulative[gvli.ParameterName];

                    // Skip rows of disabled D2 and D3 dosimeters
                    if (((pi.GetDosimeterIndex() != 1 || displayD2) && (pi.GetDosimeterIndex() != 2 || displayD3)))
                    {
                        PropertyInfo prop = this.GetType().GetProperty(gvli.ParameterName);
                        if (prop != null)
                        {
                            Object v = prop.GetValue(this, null);
                            if (v != null)
                            {
                                string displayName = ParameterBase.ParametersCumulative[gvli.ParameterName].GetIndentDisplayName(indent);
                                string format = ParameterBase.ParametersCumulative[gvli.ParameterName].GetDisplayFormat();

                                // Each conditions parameter gets an empty column before it in both
                                // rows, keeping the two lists the same length.
                                if (gvli.ParameterName == SRDoNotTranslate.D1Conditions | gvli.ParameterName == SRDoNotTranslate.D2Conditions | gvli.ParameterName == SRDoNotTranslate.D3Conditions)
                                {
                                    headerList.Add("");
                                    tmpList.Add("");
                                }
                                headerList.Add(displayName);
                                tmpList.Add(String.Format(format, ApplicationHelper.TypeDependentTextSubstitution(v)));
                            }
                        }
                    }
                }
            }

            return new List<List<string>> { headerList, tmpList };
        }
    }
}
