/*
 * Represents an audio event record: the default constructor tags it as an audio event, and a
 * second constructor converts a CSV pause record into one. The binary-reader constructor leaves
 * reading to the base class. GetText prepends an audio label row to the base caption/value table.
 * The static WriteEvents overloads write a list of records to one binary stream in list order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Lanrotia.NoiseSafe.String_Resources;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// An audio event record.
    /// </summary>
    public class AudioEventRecord : EventRecord
    {
        #region Constructors
        public AudioEventRecord()
        {
            this.EventType = EventRecord.EEventType.ET_AUDIO;
        }

        /// <summary>
        /// Constructs an AudioEvent 
        /// </summary>
        /// <param name="brIn">Binary data in Stream form.</param>
        public AudioEventRecord(BinaryReader brIn) : base(brIn)
        {
        }

        /// <summary>
        /// Chains to the default constructor so the type is always audio. A null record only gets
        /// that, since valid is not set here.
        /// </summary>
        public AudioEventRecord(CsvEventPauseRecord record) : this()
        {
            if (record != null)
            {
                // End time is start plus duration; for example, a start of 10:00:00 with 90
                // seconds of duration gives 10:01:30.
                EndTime = record.StartTime.AddTicks(record.Duration.Ticks);
                EventIndex = record.EventIndex;
                FileEventIndex = record.FileEventIndex;
                StartTime = record.StartTime;
                valid = true;
            }
        }

        #endregion Constructors

        public override List<List<string>> GetText(string indent)
        {
            List<List<string>> results = base.GetText(indent);
            // The base result holds captions at index 0 and values at index 1.
            List<string> captions = results[0];
            List<string> values = results[1];

            // Inserting the label and an empty value at the same position keeps the two lists
            // aligned. The zero-based index 0 is shown as 1.
            captions.Insert(0, SRProfile.AudioLabelFormat(this.EventIndex+1));
            values.Insert(0, "");

            return results;
        }


        #region Static operations

        /// <summary>
        /// Write to a binary output stream. 
        /// </summary>
        /// <param name="records"></param>
        /// <param name="bwOut"></param>
        /// <returns></returns>
        public static bool WriteEvents(List<AudioEventRecord> records, BinaryWriter bwOut)
        {
            // A null list yields false with nothing written.
            if (records == null)
            {
                return false;
            }

            foreach (AudioEventRecord record in records)
            {
                // Stops at the first failed write and returns false; records before it are already
                // in the stream.
                if (!record.Write(bwOut))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Write to a binary output stream. 
        /// </summary>
        /// <param name="records"></param>
        /// <param name="bwOut"></param>
        /// <returns></returns>
        public static bool WriteEvents(BindingList<AudioEventRecord> records, BinaryWriter bwOut)
        {
            if (records == null)
            {
                return false;
            }

            foreach (AudioEventRecord record in records)
            {
                if (!record.Write(bwOut))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion Static operations

    } // End of -> class AudioEventRecord
} // End of namespace -> Lanrotia.NoiseSafe.Instrument_Interface
