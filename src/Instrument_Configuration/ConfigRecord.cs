/*
 * Holds an instrument configuration as a tree of plain record objects that round-trips to a JSON
 * file through Newtonsoft.Json. The constructors fill the nested records with defaults, so a new
 * ConfigRecord is complete before any file is read, and deserialisation starts from those
 * defaults. Read creates a record from a file and stores its path; Write serialises the current
 * object and stores the path only on success, so the parameterless Write saves back to the last
 * file read or written. Both use the same serializer settings plus the OneDayTimeSpanConverter for
 * the timer fields. Failures are logged to the application trace and returned as null or false
 * rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Lanrotia.NoiseSafe.ApplicationTrace;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Newtonsoft.Json;

namespace Lanrotia.NoiseSafe.Instrument_Configuration
{
    public class ConfigRecord
    {
        private const String DEFAULT_CONFIG_NAME = "default";

        /// <summary>
        /// No string enum converter is registered, so Json.NET stores these values as integers
        /// (Enabled 0, ClockOnly 1, Disabled 2); reordering the members would change the meaning of
        /// existing files.
        /// </summary>
        public enum EConfigurationMenu
        {
            Enabled,
            ClockOnly,
            Disabled
        };

        public const String DEFAULT_CONFIG_EXT = ".icf";
        /// <summary>
        /// Json.NET does not serialise this private field, and GetPath/SetPath are methods rather
        /// than a property, so the path is never written into the file; Read and Write set it
        /// instead.
        /// </summary>
        private String path;

        public String GetPath()
        {
            return this.path;
        }

        public void SetPath(String pathIn)
        {
            this.path = pathIn;
        }

        public Int32 ProfileInterval { get; set; }
        public OctaveRecord Octaves { get; set; }
        public Boolean PauseEnabled { get; set; }
        public DisplayRecord Display { get; set; }
        public Double CalibrationLevel { get; set; }
        public String UserTextLine1 { get; set; }
        public String UserTextLine2 { get; set; }
        public EConfigurationMenu ConfigurationMenu { get; set; }
        public List<DosimeterConfigRecord> Dosimeters { get; set; }
        public Boolean AutoLockEnabled { get; set; }
        public Boolean DeleteAfterDownload { get; set; }
        public AudioRecord Audio { get; set; }
        public AlarmRecord Alarms { get; set; }
        public TimerRecord Timers { get; set; }
        public BluetoothRecord Bluetooth { get; set; }

        public ConfigRecord()
        {
            this.ProfileInterval = 1;                  // 1 sec

            this.Octaves = new OctaveRecord();
            this.Display = new DisplayRecord();
            this.UserTextLine1 = "";
            this.UserTextLine2 = "";
            this.CalibrationLevel = 114.0;

            // Three dosimeters are created; only the first is built with true. Each then gets its
            // own default setup.
            this.Dosimeters = new List<DosimeterConfigRecord> { new DosimeterConfigRecord(true), new DosimeterConfigRecord(false), new DosimeterConfigRecord(false) };
            this.Dosimeters[0].Setup = CumulativeRecord.ESetup.ISO_9612_LEQ;
            this.Dosimeters[1].Setup = CumulativeRecord.ESetup.OSHA_HC;
            this.Dosimeters[2].Setup = CumulativeRecord.ESetup.OSHA_PEL;

            this.Audio = new AudioRecord();
            this.Alarms = new AlarmRecord();
            this.Timers = new TimerRecord();
            this.Bluetooth = new BluetoothRecord();
        }

        /// <summary>
        /// Indexes outside 0 to Dosimeters.Count - 1 throw ArgumentOutOfRangeException; the lookup
        /// by setup is done by the dosimeter record itself.
        /// </summary>
        public DosimeterSettingsRecord GetDosimeterSettingsRecord(Int32 dosimeterIndex, CumulativeRecord.ESetup setup)
        {
            return this.Dosimeters[dosimeterIndex].GetDosimeterSettingsRecord(setup);
        }

        public void SetDosimeterSettingsRecord(Int32 dosimeterIndex, CumulativeRecord.ESetup setup, DosimeterSettingsRecord settings)
        {
            this.Dosimeters[dosimeterIndex].SetDosimeterSettingsRecord(setup, settings);
        }

        public static ConfigRecord Read(String path)
        {
            try
            {
                JsonSerializer serializer = new JsonSerializer();
                serializer.NullValueHandling = NullValueHandling.Ignore;
                // Replace makes JSON arrays and objects replace the constructor defaults instead
                // of being merged into them; with the default reuse behaviour a file listing three
                // dosimeters would be appended to the three built in the constructor, giving six.
                serializer.ObjectCreationHandling = ObjectCreationHandling.Replace;

                // deserialise JSON directly from a file
                using (StreamReader file = new StreamReader(path))
                {
                    // A new serializer is built on each call, so the converter is added exactly
                    // once per read.
                    serializer.Converters.Add(new Instrument_Interface.OneDayTimeSpanConverter());

                    // If the file holds no object, the as-cast yields null, SetPath then throws,
                    // and the catch below turns that into a null result as well.
                    ConfigRecord record = serializer.Deserialize(file, typeof(ConfigRecord)) as ConfigRecord;
                    record.SetPath(path);
                    return record;
                }
            }
            catch (Exception e)
            {
                ApplicationTraceWriter.Error("ConfigRecord.Read()", String.Format("{0} {1}", e.Message, e.StackTrace));
            }

            return null;
        }

        /// <summary>
        /// The path is null until a Read or Write(path) has succeeded; StreamWriter then throws,
        /// and the call logs the error and returns false.
        /// </summary>
        public Boolean Write()
        {
            return this.Write(this.path);
        }

        public Boolean Write(String path)
        {
            try
            {
                JsonSerializer serializer = new JsonSerializer();
                // With Ignore, null properties are left out of the file, and on reading a missing
                // property leaves the constructor default in place.
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.ObjectCreationHandling = ObjectCreationHandling.Replace;

                // An existing file at this path is overwritten rather than appended to.
                using (StreamWriter file = new StreamWriter(path))
                {
                    using (JsonWriter writer = new JsonTextWriter(file))
                    {
                        serializer.Converters.Add(new Instrument_Interface.OneDayTimeSpanConverter());
                        serializer.Serialize(writer, this);
                    }
                }

                // Runs only after both writers are disposed without error, so a failed save keeps
                // the previous path.
                this.SetPath(path);

                return (true);
            }
            catch (Exception e)
            {
                ApplicationTraceWriter.Error("ConfigRecord.Write()", String.Format("{0} {1}", e.Message, e.StackTrace));
            }

            return (false);
        }
    }

    public class OctaveRecord
    {
        public Boolean Enabled { get; set; }
        public Instrument.EOctaveFrequencyWeighting FrequencyWeighting { get; set; }
        public Instrument.EOctaveTimeWeighting TimeWeighting { get; set; }
    }

    public class DisplayRecord
    {
        public Instrument.ESize Size { get; set; }
        public Instrument.ETimeout Timeout { get; set; }
        public Instrument.EScrolling Scrolling { get; set; }
    }

    public class AudioRecord
    {
        public Boolean NotesEnabled { get; set; }
        public EventRecordingRecord EventRecording { get; set; }

        public AudioRecord()
        {
            this.EventRecording = new EventRecordingRecord();
        }
    }

    public class EventRecordingRecord
    {
        public Boolean Enabled { get; set; }
        public Instrument.EParameterId Source { get; set; }
        public Int32 TriggerLevel { get; set; }
        public Instrument.ERetriggerInterval RetriggerInterval { get; set; }

        public EventRecordingRecord()
        {
            // A new event recording defaults to the Las parameter with a trigger level of 90; it
            // stays disabled because Enabled defaults to false.
            this.Source = Instrument.EParameterId.Las;
            this.TriggerLevel = 90;
        }
    }

    public class AlarmRecord
    {
        public Boolean Enabled { get; set; }
        public List<VisualAlarmRecord> VisualAlarms { get; set; }

        public AlarmRecord()
        {
            // Two visual alarms are created, each with an upper level of 110 and a lower level of
            // 90; a file containing this list replaces both because of the Replace setting used by
            // Read.
            this.VisualAlarms = new List<VisualAlarmRecord>
              {
                  new VisualAlarmRecord(),
                  new VisualAlarmRecord()
              };

            this.VisualAlarms[0].UpperLevel = 110;
            this.VisualAlarms[0].LowerLevel = 90;
            this.VisualAlarms[1].UpperLevel = 110;
            this.VisualAlarms[1].LowerLevel = 90;
        }
    }

    public class VisualAlarmRecord
    {
        public Boolean Enabled { get; set; }
        public Instrument.EParameterId Source { get; set; }
        public Int32 UpperLevel { get; set; }
        public Int32 LowerLevel { get; set; }

        public VisualAlarmRecord()
        {
            this.Source = Instrument.EParameterId.Las;
        }
    }

    public class TimerRecord
    {
        public Boolean Enabled { get; set; }
        public Instrument.ETimerMode Mode { get; set; }
        public OneDayTimeSpan FixedMeasurementDuration { get; set; }
        public ProgramTimerRecord ProgramTimer { get; set; }

        public TimerRecord()
        {
            // The fixed measurement duration defaults to 8 hours, held as a OneDayTimeSpan and
            // written through the converter registered in Read and Write.
            this.FixedMeasurementDuration = new OneDayTimeSpan(8, 0, 0);
            this.ProgramTimer = new ProgramTimerRecord();
        }
    }

    public class ProgramTimerRecord
    {
        public Instrument.EDayOfTheWeek StartDay { get; set; }
        public OneDayTimeSpan StartTime { get; set; }
        public OneDayTimeSpan EndTime { get; set; }

        public ProgramTimerRecord()
        {
            // The program timer window defaults to 8:00 to 16:00 on whatever StartDay value the
            // enum default gives.
            this.StartTime = new OneDayTimeSpan(8, 0, 0);
            this.EndTime = new OneDayTimeSpan(16, 0, 0);
        }
    }

    public class BluetoothRecord
    {
        public Boolean Enabled { get; set; }
    }
}
