/*
 * Decodes, stores and re-encodes dosimeter measurement data, and defines the JSON document used to
 * save an edited recording. HistogramRecord and CalibrationRecord read fixed-size binary blocks
 * from a BinaryReader in a set field order and write the same layout back. Each sets its valid
 * flag only after every field has been read. AmmendmentRecordJson holds an original and a modified
 * CumulativeRecord plus editable lists of zones, pauses, audio events and notes, loads and saves
 * them through Newtonsoft.Json with a OneDayTimeSpan converter, and re-sorts the exclusion zone
 * and note lists after edits. DosimeterSettingsRecord builds preset settings per setup, which
 * DosimeterConfigRecord hands out alongside one editable custom set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

using Lanrotia.NoiseSafe.ApplicationTrace;
using Lanrotia.NoiseSafe.String_Resources;
using Lanrotia.NoiseSafe.Parameters;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Dose histogram where bins[i] holds the dose at level 70 + i dB, as the CSV constructor's
    /// mapping shows, and ninetyAndOver holds everything at 90 dB and above; totalDose is stored
    /// separately and is not recomputed from the bins.
    /// </summary>
    public class HistogramRecord
    {
        /// <summary>
        /// Stays false until a constructor has read every field; callers should check it, because a
        /// failed read can leave some fields filled and others at zero.
        /// </summary>
        public bool valid = false;

        public double totalDose = 0;
        public const int BIN_COUNT = 20;
        /// <summary>
        /// Fixed at 20 entries, covering 70 to 89 dB; Clone and Write rely on this length.
        /// </summary>
        public double[] bins = new double[BIN_COUNT];
        public double ninetyAndOver = 0;


        /// <summary>
        /// Not part of the binary block, so the binary constructor takes it from the caller and
        /// Write does not emit it.
        /// </summary>
        public CumulativeRecord.EExchangeRate exchangeRate = CumulativeRecord.EExchangeRate.Q3;

        /// <summary>
        /// Matches the layout read and written here: 8 bytes of total, 20 bins of 5 bytes, then 8
        /// bytes of the 90 dB and over value, giving 8 + 100 + 8 = 116.
        /// </summary>
        public const int BINARY_HISTOGRAM_SIZE = 116;

        public HistogramRecord()
        {
        }

        public HistogramRecord(BinaryReader brIn, CumulativeRecord.EExchangeRate exchangeRateIn)
        {
            // A null reader yields a default record with valid false rather than throwing.
            if(brIn == null)
            {
                return;
            }

            try
            {
                byte[] tempBuffer;

                //Set Total
                tempBuffer = ReadExactBytes(brIn, 8);
                // The 8-byte field uses the fixed-point format of FixedPointToDouble, with the
                // first byte holding 1/256 units.
                totalDose = FixedPointToDouble(tempBuffer);

                //set bins;
                for(int i = 0; i < BIN_COUNT; i++)
                {
                    // Bins use only 5 bytes each, so their largest value is just under 2^32, below
                    // the 2^56 range of the 8-byte fields.
                    tempBuffer = ReadExactBytes(brIn, 5);
                    bins[i] = FixedPointToDouble(tempBuffer);
                }

                //set 90 and over
                tempBuffer = ReadExactBytes(brIn, 8);
                ninetyAndOver = FixedPointToDouble(tempBuffer);

                // Assigned only after all reads succeed, so a failed record keeps the Q3 default.
                exchangeRate = exchangeRateIn;
            }
            catch(Exception ex)
            {
                // Any read failure, including a short stream turned into EndOfStreamException by
                // ReadExactBytes, is logged here and the constructor returns before valid is set.
                ApplicationTraceWriter.Error("HistogramRecord(BinaryReader)", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                return;
            }

            valid = true;
        }


        /// <summary>
        /// A null CSV record leaves a default, invalid histogram; any exception while copying is
        /// logged and also leaves valid false.
        /// </summary>
        public HistogramRecord(CsvHistogramRecord record)
        {
            if (record != null)
            {
                try
                {
                    //set Total
                    totalDose = record.Total;
                    //set bins
                    bins[0] = record.Dose70Db;
                    bins[1] = record.Dose71Db;
                    bins[2] = record.Dose72Db;
                    bins[3] = record.Dose73Db;
                    bins[4] = record.Dose74Db;
                    bins[5] = record.Dose75Db;
                    bins[6] = record.Dose76Db;
                    bins[7] = record.Dose77Db;
                    bins[8] = record.Dose78Db;
                    bins[9] = record.Dose79Db;
                    bins[10] = record.Dose80Db;
                    bins[11] = record.Dose81Db;
                    bins[12] = record.Dose82Db;
                    bins[13] = record.Dose83Db;
                    bins[14] = record.Dose84Db;
                    bins[15] = record.Dose85Db;
                    bins[16] = record.Dose86Db;
                    bins[17] = record.Dose87Db;
                    bins[18] = record.Dose88Db;
                    bins[19] = record.Dose89Db;

                    //set 90 and over
                    ninetyAndOver = record.Over90;
                    //set exchange rate
                    exchangeRate = record.ExchangeRate == 3 ? CumulativeRecord.EExchangeRate.Q3 : CumulativeRecord.EExchangeRate.Q5;
                    // Reached only when every copy succeeded; just above, an ExchangeRate of 3
                    // maps to Q3 and any other value maps to Q5.
                    valid = true;
                }
                catch (Exception ex)
                {
                    ApplicationTraceWriter.Error("HistogramRecord(CsvHistogramRecord)", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                }
            }
        }

        /// <summary>
        /// BinaryReader.ReadBytes returns a shorter array at end of stream instead of throwing, so
        /// the length check turns a truncated block into an exception the constructor can catch.
        /// </summary>
        private static byte[] ReadExactBytes(BinaryReader brIn, int count)
        {
            byte[] buffer = brIn.ReadBytes(count);
            if (buffer.Length != count)
            {
                throw new EndOfStreamException();
            }
            return buffer;
        }

        /// <summary>
        /// The bins array is copied element by element into the clone's own array, so changing the
        /// clone's bins does not change this record's bins.
        /// </summary>
        public HistogramRecord Clone() {

            HistogramRecord clone = new HistogramRecord();
            clone.totalDose = this.totalDose;
            Array.Copy(this.bins, clone.bins, this.bins.Length);

            clone.ninetyAndOver = this.ninetyAndOver;
            clone.exchangeRate = this.exchangeRate;

            clone.valid = this.valid;
            return clone;
        }

        /// <summary>
        /// Sums the dose at and above a threshold in dB: every bin from the threshold's bin to the
        /// last, plus ninetyAndOver.
        /// </summary>
        public double CalculateHtq(double threshold)
        {
            double htq = ninetyAndOver;
            // The cast drops the fraction. For example, a threshold of 85.7 becomes index 15, so
            // bins 15 to 19 (85 to 89 dB) are added to ninetyAndOver.
            int index = (int)threshold - 70;

            // For thresholds below 70, every bin is added along with ninetyAndOver.
            if(index < 0)
            {
                index = 0;
            }

            // For thresholds of 90 or more the index is already past the end, so only
            // ninetyAndOver is returned.
            while(index < bins.Length)
            {
                htq += bins[index++];
            }

            return htq;
        }

        /// <summary>
        /// Writes the same 116-byte layout the binary constructor reads, without the exchange rate.
        /// Exceptions from the writer are not caught here, so the method returns true or throws.
        /// </summary>
        public bool Write(BinaryWriter bwOut)
        {
            byte[] tempBuffer;

            //Total
            tempBuffer = DoubleToFixedPoint(totalDose, 8);
            bwOut.Write(tempBuffer);

            //bins
            for (int i = 0; i < BIN_COUNT; i++)
            {
                tempBuffer = DoubleToFixedPoint(bins[i], 5);
                bwOut.Write(tempBuffer);
            }

            //90 and Over
            tempBuffer = DoubleToFixedPoint(ninetyAndOver, 8);
            bwOut.Write(tempBuffer);

            return true;
        }

        /// <summary>
        /// Little-endian unsigned fixed point with 8 fractional bits: byte k has weight 2^(8k - 8).
        /// For example, {0x80, 0x01} gives 128 × 2^-8 + 1 × 2^0 = 1.5.
        /// </summary>
        public static double FixedPointToDouble(Byte[] bytes)
        {
            int exponent = -8;
            double value = 0;

            for (int index = 0; index < bytes.Length; index++)
            {
                value += bytes[index] * Math.Pow(2.0, (double)exponent);
                exponent += 8;
            }

            return value;
        }

        /// <summary>
        /// Reverses FixedPointToDouble by setting bits greedily from the most significant bit down.
        /// Any remainder below 2^-8 is dropped, a negative value yields all zeros, and a value at
        /// or above the top of the range sets every bit.
        /// </summary>
        public static Byte[] DoubleToFixedPoint(double value, int outputSize)
        {
            byte[] bytes = new Byte[outputSize];

            for (int index = outputSize - 1; index >= 0; index--)
            {
                for(int bit = 7; bit >= 0; bit--)
                {
                    // Gives each bit its weight in the fixed-point format. For example, index 0
                    // bit 7 is 2^-1 and index 1 bit 0 is 2^0. Encoding 1.5 in 5 bytes therefore
                    // sets index 1 bit 0 and index 0 bit 7, giving {0x80, 0x01, 0, 0, 0}.
                    int exponent = (index * 8) - (8 - bit);
                    double valueToCompare = Math.Pow(2.0, exponent);

                    if(valueToCompare <= value)
                    {
                        value -= valueToCompare;
                        bytes[index] |= (byte)(1 << bit);
                    }
                }
            }

            return bytes;
        }
    }

    /// <summary>
    /// One calibration entry decoded from a 9-byte block: a scaled level, a 6-byte timestamp and a
    /// scaled signed position.
    /// </summary>
    public class CalibrationRecord
    {
        public bool valid = false;

        public double spl;
        public DateTime time;
        public double potPosition;

        public const int BINARY_CALIBRATION_SIZE = 9;

        public CalibrationRecord()
        {
        }

        /// <summary>
        /// Fields are read in block order. A null reader or a read failure leaves valid false, and
        /// on failure the error is logged.
        /// </summary>
        public CalibrationRecord(BinaryReader brIn)
        {
            if(brIn == null)
            {
                return;
            }

            try
            {
                // Little-endian unsigned 16-bit value in units of 1/320. For example, a raw value
                // of 30400 gives 95.0, and the largest value, 65535, gives about 204.8.
                spl = brIn.ReadUInt16() / 320.0;
                time = CumulativeRecord.BinaryToDateTime(brIn.ReadBytes(6));
                // Signed byte in units of 1/20, so the range is -6.4 to 6.35. For example, -10
                // gives -0.5.
                potPosition = (double)brIn.ReadSByte() / 20.0;
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("CalibrationRecord(BinaryReader)", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                return;
            }

            valid = true;
        }

        /// <summary>
        /// Copies each field into a new record, including the valid flag.
        /// </summary>
        public CalibrationRecord Clone()
        {
            return new CalibrationRecord()
            {
                spl = this.spl,
                time = this.time,
                potPosition = this.potPosition,
                valid = this.valid
            };
        }

        public bool Write(BinaryWriter bwOut)
        {
            // Scaling back by 320 and casting drops any fraction, so a level between two raw steps
            // is truncated rather than rounded.
            bwOut.Write((ushort)(spl * 320.0));
            bwOut.Write(CumulativeRecord.DateTimeToBinary(time));
            bwOut.Write((sbyte)(potPosition * 20.0));
            return true;
        }
    }

    /// <summary>
    /// Serialized by Newtonsoft.Json. The public properties and nested item types form the saved
    /// file, while the private path only records where the document was loaded from or should be
    /// saved.
    /// </summary>
    public class AmmendmentRecordJson
    {
        public string Version { get; set; }

        /// <summary>
        /// Exposed through methods rather than a property, so the serializer neither writes nor
        /// reads it. Read sets it after loading so that Write() can save back to the same file.
        /// </summary>
        private string path;

        public string GetPath()
        {
            return path;
        }

        public void SetPath(string pathIn)
        {
            path = pathIn;
        }

        /// <summary>
        /// The unmodified record. The modified copy below is kept alongside it, and
        /// SetProfileIntervalSeconds updates both.
        /// </summary>
        public CumulativeRecord CumulativeRecord { get; set; }
        public CumulativeRecord CumulativeRecordModified { get; set; }

        public BindingList<AudioEventRecord> AudioEventRecords { get; set; }
        public class PropertyProperty
        {
            public string columnName;
            public string propertyName;
            public ParameterBase.EParameterColumnType type;

            public PropertyProperty()
            {

            }

            public PropertyProperty(string columnNameIn, string propertyNameIn, ParameterBase.EParameterColumnType typeIn)
            {
                columnName = columnNameIn;
                propertyName = propertyNameIn;
                type = typeIn;
            }

        }

        public BindingList<PauseEventRecord> PauseRecords { get; set; }
        public BindingList<ExclusionZoneRecord> ExclusionZoneRecords { get; set; }
        public BindingList<ProfileNoteRecord> ProfileNoteRecords { get; set; }

        public class ColumnViewConfigItem
        {
            public int ColumnIndex { get; set; }
            public int DisplayIndex { get; set; }
            public bool Showable { get; set; }
            public bool Selected { get; set; }
            public int width;

            public ColumnViewConfigItem()
            {

            }

            public ColumnViewConfigItem(int columnIndexIn, int displayIndexIn, bool showableIn, bool selectedIn, int widthIn)
            {
                ColumnIndex = columnIndexIn;
                DisplayIndex = displayIndexIn;
                Showable = showableIn;
                Selected = selectedIn;
                width = widthIn;
            }

        }

        public BindingList<InclusionZoneRecord> InclusionZoneRecord { get; set; }

        public bool RecalculationRequired { get; set; }

        /// <summary>
        /// Reads only the original record; setting through SetProfileIntervalSeconds keeps the
        /// modified copy equal to it.
        /// </summary>
        public int GetProfileIntervalSeconds()
        {
            return CumulativeRecord.ProfileIntervalSeconds;
        }

        public void SetProfileIntervalSeconds(int profileIntervalSecondsIn)
        {
            CumulativeRecord.ProfileIntervalSeconds = profileIntervalSecondsIn;
            CumulativeRecordModified.ProfileIntervalSeconds = profileIntervalSecondsIn;
        }
        /// <summary>
        /// Stamps the current version and creates every list, with the inclusion zone list starting
        /// with one default zone. Read later replaces these through ObjectCreationHandling.Replace.
        /// </summary>
        public AmmendmentRecordJson()
        {
            Version = "207098.05.00";
            CumulativeRecord = new CumulativeRecord();
            CumulativeRecordModified = new CumulativeRecord();
            InclusionZoneRecord = new BindingList<InclusionZoneRecord> { new InclusionZoneRecord() };
            ExclusionZoneRecords = new BindingList<ExclusionZoneRecord>();
            AudioEventRecords = new BindingList<AudioEventRecord>();
            PauseRecords = new BindingList<PauseEventRecord> { };
            ProfileNoteRecords = new BindingList<ProfileNoteRecord>();
            RecalculationRequired = false;
        }

        public static AmmendmentRecordJson Read(string path)
        {
            try
            {
                // Replace makes deserialized lists overwrite the constructor's lists rather than
                // add to them, which would otherwise leave an extra default inclusion zone. Ignore
                // skips null values, so a property the file leaves null keeps the constructor's
                // value.
                var serializer = new JsonSerializer
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    ObjectCreationHandling = ObjectCreationHandling.Replace
                };

                using (StreamReader sr = new StreamReader(path))
                {
                    // The same converter is added in Write, so OneDayTimeSpan values round-trip in
                    // one format.
                    serializer.Converters.Add(new OneDayTimeSpanConverter());

                    object temp = serializer.Deserialize(sr, typeof(AmmendmentRecordJson));
                    AmmendmentRecordJson record = temp as AmmendmentRecordJson;
                    // If the file deserializes to null, this call throws and the catch below
                    // returns null. Otherwise the path is stored so that the parameterless Write
                    // can save back.
                    record.SetPath(path);

                    // Currently only overwrites Version, so the next save records the current
                    // version string.
                    UpdateToCurrentVersion(record);

                    return record;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file, bad JSON or a null result, is logged and
                // reported as null; callers must check for it.
                ApplicationTraceWriter.Error("AmmendmentRecord.Read()", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                return null;
            }
        }

        /// <summary>
        /// Saves to the path set by Read or SetPath. If no path was ever set, StreamWriter throws,
        /// and the catch in Write(string) returns false.
        /// </summary>
        public bool Write()
        {
            return Write(path);
        }

        /// <summary>
        /// Serializes this whole object with the same settings and converter Read uses. Errors are
        /// logged and returned as false.
        /// </summary>
        public bool Write(string path)
        {
            try
            {
                var serializer = new JsonSerializer
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    ObjectCreationHandling = ObjectCreationHandling.Replace
                };

                using (StreamWriter file = new StreamWriter(path))
                using (JsonWriter writer = new JsonTextWriter(file))
                {
                    serializer.Converters.Add(new OneDayTimeSpanConverter());
                    serializer.Serialize(writer, this);
                }

                return true;
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("AmmendmentRecord.Write()", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                return false;
            }
        }

        private static void UpdateToCurrentVersion(AmmendmentRecordJson record)
        {
            record.Version = "207098.05.00";
        }


        /// <summary>
        /// Appends the note, then rebuilds the list ordered by BoxCentreX. OrderBy is stable, so
        /// notes with equal X keep their insertion order. The property then refers to a new
        /// BindingList, so anything bound to the old list no longer sees changes.
        /// </summary>
        public void InsertProfileNote(ProfileNoteRecord note)
        {
            ProfileNoteRecords.Add(note);

            ProfileNoteRecords = new BindingList<ProfileNoteRecord>((ProfileNoteRecords.OrderBy(x => x.BoxCentreX)).ToList());
        }

        /// <summary>
        /// Inserts a zone in start-time order and renumbers ZoneIndex from 0. It returns the insert
        /// position, or -1 when the zone or the list is null. It assumes the list is already sorted
        /// by StartTime.
        /// </summary>
        public int InsertExclusionZoneRecord(ExclusionZoneRecord newRecord)
        {
            if (newRecord == null) return -1;
            if (ExclusionZoneRecords == null) return -1;

            int index = 0;
            foreach(ExclusionZoneRecord record in ExclusionZoneRecords)
            {
                // Counts zones that start no later than the new one, so the new zone goes after
                // any zone with the same start. For example, with starts at 08:00, 09:00 and
                // 10:00, a new 09:00 zone goes in at index 2.
                if(newRecord.StartTime >= record.StartTime)
                {
                    index++;
                }
            }

            ExclusionZoneRecords.Insert(index, newRecord);

            int zoneIndex = 0;
            foreach(ExclusionZoneRecord record in ExclusionZoneRecords)
            {
                record.ZoneIndex = zoneIndex;
                zoneIndex++;
            }

            return index;
        }

        /// <summary>
        /// An index outside the list skips the time change, but the list is still re-sorted and
        /// renumbered. As with notes, the property ends up holding a new BindingList instance.
        /// </summary>
        public void UpdateExclusionZoneRecord(int index, DateTime newStartTime, DateTime newEndTime)
        {
            if (index >= 0 && index < ExclusionZoneRecords.Count)
            {
                ExclusionZoneRecord record = ExclusionZoneRecords[index];

                record.StartTime = newStartTime;
                record.EndTime = newEndTime;
            }

            // Re-sorting is needed because the new start time can move the zone past its
            // neighbours. The ZoneIndex loop below then makes each index match the zone's position
            // again.
            ExclusionZoneRecords = new BindingList<ExclusionZoneRecord>((ExclusionZoneRecords.OrderBy(x => x.StartTime)).ToList());

            int zoneIndex = 0;
            foreach(ExclusionZoneRecord record in ExclusionZoneRecords)
            {
                record.ZoneIndex = zoneIndex;
                zoneIndex++;
            }
        }
    }

    /// <summary>
    /// Pairs an enabled flag with one editable custom settings set. Setup is never assigned by
    /// these constructors, so it keeps the enum's default value until set.
    /// </summary>
    public class DosimeterConfigRecord
    {
        public bool Enabled { get; set; }

        public CumulativeRecord.ESetup Setup { get; set; }
        public DosimeterSettingsRecord CustomDosimeterSettings { get; set; }

        public DosimeterConfigRecord()
        {
            Enabled = true;
            CustomDosimeterSettings = new DosimeterSettingsRecord(CumulativeRecord.ESetup.CUSTOM);
        }

        public DosimeterConfigRecord(bool enabled) : this()
        {
            Enabled = enabled;
        }

        /// <summary>
        /// CUSTOM returns this instance's own settings. Any other setup returns the shared static
        /// preset at the list position equal to the enum's integer value, so the enum values and
        /// the list order in DosimeterSettingsRecord must match. A preset returned here is the same
        /// object for every caller.
        /// </summary>
        public DosimeterSettingsRecord GetDosimeterSettingsRecord(CumulativeRecord.ESetup setup)
        {
            if(setup == CumulativeRecord.ESetup.CUSTOM)
            {
                return CustomDosimeterSettings;
            }

            return DosimeterSettingsRecord.DefaultDosimeterSettings[(int)setup];
        }

        /// <summary>
        /// Only the CUSTOM set can be replaced; calls for any other setup are ignored.
        /// </summary>
        public void SetDosimeterSettingsRecord(CumulativeRecord.ESetup setup, DosimeterSettingsRecord settings)
        {
            if(setup == CumulativeRecord.ESetup.CUSTOM)
            {
                CustomDosimeterSettings = settings;
            }
        }
    }

    public class DosimeterSettingsRecord
    {
        public CumulativeRecord.ESetup Setup { get; set; }
        public string Name { get; set; }
        public int Threshold { get; set; }
        public int CriterionLevel { get; set; }
        public CumulativeRecord.EExchangeRate ExchangeRate { get; set; }
        public int ExceedanceTimeLevel { get; set; }
        public OneDayTimeSpan ProjectedWorkTime { get; set; }
        public int IsoCriterionLevel { get; set; }
        public CumulativeRecord.EDisplayedDoseValues DoseValues { get; set; }
        public CumulativeRecord.EDisplayedGeneralValues GeneralValues { get; set; }

        /// <summary>
        /// Serializers and parameterless callers get the CUSTOM preset values.
        /// </summary>
        public DosimeterSettingsRecord() : this(CumulativeRecord.ESetup.CUSTOM)
        {

        }

        /// <summary>
        /// Fills every property with the preset for the given setup; Name comes from the string
        /// resources at construction time. A setup not matched by any case leaves all properties at
        /// their defaults, including a null Name and ProjectedWorkTime.
        /// </summary>
        public DosimeterSettingsRecord(CumulativeRecord.ESetup setup)
        {
            switch (setup)
            {
                case CumulativeRecord.ESetup.OSHA_HC:
                    Name = SRInstrumentConfiguration.OshaHc;
                    Setup = CumulativeRecord.ESetup.OSHA_HC;
                    Threshold = 80;
                    CriterionLevel = 90;
                    ExchangeRate = CumulativeRecord.EExchangeRate.Q5;
                    ExceedanceTimeLevel = 115;
                    ProjectedWorkTime = new OneDayTimeSpan(8, 0, 0);
                    IsoCriterionLevel = 80;
                    DoseValues = CumulativeRecord.EDisplayedDoseValues.Lavg | CumulativeRecord.EDisplayedDoseValues.Twa8Hrs;
                    GeneralValues = CumulativeRecord.EDisplayedGeneralValues.All;
                    break;
                case CumulativeRecord.ESetup.OSHA_PEL:
                    Name = SRInstrumentConfiguration.OshaPel;
                    Setup = CumulativeRecord.ESetup.OSHA_PEL;
                    Threshold = 90;
                    CriterionLevel = 90;
                    ExchangeRate = CumulativeRecord.EExchangeRate.Q5;
                    ExceedanceTimeLevel = 115;
                    ProjectedWorkTime = new OneDayTimeSpan(8, 0, 0);
                    IsoCriterionLevel = 80;
                    DoseValues = CumulativeRecord.EDisplayedDoseValues.Lavg | CumulativeRecord.EDisplayedDoseValues.Twa8Hrs;
                    GeneralValues = CumulativeRecord.EDisplayedGeneralValues.All;
                    break;
                case CumulativeRecord.ESetup.ACGIH:
                    Name = SRInstrumentConfiguration.Acgih;
                    Setup = CumulativeRecord.ESetup.ACGIH;
                    Threshold = 80;
                    CriterionLevel = 85;
                    ExchangeRate = CumulativeRecord.EExchangeRate.Q3;
                    ExceedanceTimeLevel = 115;
                    ProjectedWorkTime = new OneDayTimeSpan(8, 0, 0);
                    IsoCriterionLevel = 80;
                    DoseValues = CumulativeRecord.EDisplayedDoseValues.Lavg | CumulativeRecord.EDisplayedDoseValues.Twa8Hrs;
                    GeneralValues = CumulativeRecord.EDisplayedGeneralValues.All;
                    break;
                case CumulativeRecord.ESetup.MSHA:
                    Name = SRInstrumentConfiguration.Msha;
                    Setup = CumulativeRecord.ESetup.MSHA;
                    Threshold = 90;
                    CriterionLevel = 90;
                    ExchangeRate = CumulativeRecord.EExchangeRate.Q5;
                    ExceedanceTimeLevel = 115;
                    ProjectedWorkTime = new OneDayTimeSpan(8, 0, 0);
                    IsoCriterionLevel = 80;
                    DoseValues = CumulativeRecord.EDisplayedDoseValues.Lavg | CumulativeRecord.EDisplayedDoseValues.Twa8Hrs;
                    GeneralValues = CumulativeRecord.EDisplayedGeneralValues.All;
                    break;
                case CumulativeRecord.ESetup.ISO_9612_LEQ:
                    Name = SRInstrumentConfiguration.Iso9612Leq;
                    Setup = CumulativeRecord.ESetup.ISO_9612_LEQ;
                    // Threshold 0 for the ISO presets, so no level is cut off; their
                    // IsoCriterionLevel matches their CriterionLevel of 85.
                    Threshold = 0;
                    CriterionLevel = 85;
                    ExchangeRate = CumulativeRecord.EExchangeRate.Q3;
                    ExceedanceTimeLevel = 115;
                    ProjectedWorkTime = new OneDayTimeSpan(8, 0, 0);
                    IsoCriterionLevel = 85;
                    DoseValues = CumulativeRecord.EDisplayedDoseValues.Lavg | CumulativeRecord.EDisplayedDoseValues.Twa8Hrs;
                    GeneralValues = CumulativeRecord.EDisplayedGeneralValues.All;
                    break;
                case CumulativeRecord.ESetup.ISO_AUS_NZ_LEQ:
                    Name = SRInstrumentConfiguration.IsoAusNzLeq;
                    Setup = CumulativeRecord.ESetup.ISO_AUS_NZ_LEQ;
                    Threshold = 0;
                    CriterionLevel = 85;
                    ExchangeRate = CumulativeRecord.EExchangeRate.Q3;
                    ExceedanceTimeLevel = 115;
                    ProjectedWorkTime = new OneDayTimeSpan(8, 0, 0);
                    IsoCriterionLevel = 85;
                    DoseValues = CumulativeRecord.EDisplayedDoseValues.Lavg | CumulativeRecord.EDisplayedDoseValues.Twa8Hrs;
                    GeneralValues = CumulativeRecord.EDisplayedGeneralValues.All;
                    break;
                case CumulativeRecord.ESetup.CUSTOM:
                    Name = SRInstrumentConfiguration.Custom;
                    Setup = CumulativeRecord.ESetup.CUSTOM;
                    Threshold = 70;
                    CriterionLevel = 75;
                    ExchangeRate = CumulativeRecord.EExchangeRate.Q3;
                    ExceedanceTimeLevel = 115;
                    ProjectedWorkTime = new OneDayTimeSpan(8, 0, 0);
                    IsoCriterionLevel = 75;
                    DoseValues = CumulativeRecord.EDisplayedDoseValues.Lavg | CumulativeRecord.EDisplayedDoseValues.Twa8Hrs;
                    GeneralValues = CumulativeRecord.EDisplayedGeneralValues.All;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Built once when the type is first used, so preset names resolve from the string
        /// resources only at that time. GetDosimeterSettingsRecord indexes this list by setup, so
        /// entries must stay in this order.
        /// </summary>
        public static readonly List<DosimeterSettingsRecord> DefaultDosimeterSettings = new List<DosimeterSettingsRecord>
        {
            new DosimeterSettingsRecord(CumulativeRecord.ESetup.OSHA_HC),
            new DosimeterSettingsRecord(CumulativeRecord.ESetup.OSHA_PEL),
            new DosimeterSettingsRecord(CumulativeRecord.ESetup.ACGIH),
            new DosimeterSettingsRecord(CumulativeRecord.ESetup.MSHA),
            new DosimeterSettingsRecord(CumulativeRecord.ESetup.ISO_9612_LEQ),
            new DosimeterSettingsRecord(CumulativeRecord.ESetup.ISO_AUS_NZ_LEQ),
            new DosimeterSettingsRecord(CumulativeRecord.ESetup.CUSTOM)
        };
    }

    public class DosimeterEnergyRecordD1 : DosimeterEnergyRecordGeneric
    {
        public double Laeq { get; set; }
        public double Lceq { get; set; }
        public double LcPeak { get; set; }
        public DateTime LcPeakTime { get; set; }
        public double LzPeak { get; set; }
        public DateTime LzPeakTime { get; set; }
        public double LafMax { get; set; }
        public DateTime LafMaxTime { get; set; }
        public double LasMax { get; set; }
        public DateTime LasMaxTime { get; set; }
        public double Lex8Hrs { get; set; }
        public double Lex8HrsProjected { get; set; }
        public double Lepd { get; set; }
        public double LepdProjected { get; set; }
        public double Lae { get; set; }
        public double Pa2Hrs { get; set; }
        public double Pa2Sec { get; set; }
        public double IsoDose { get; set; }
        public double IsoDoseProjected { get; set; }
        public double IsoExposurePoints { get; set; }
        public double IsoExposurePointsProjected { get; set; }

        public DosimeterEnergyRecordD1()
        {
        }

        /// <summary>
        /// Copies into the caller's object instead of returning a new one. Because this overloads
        /// rather than overrides the base Clone, a call through a DosimeterEnergyRecordGeneric
        /// reference copies only the base fields.
        /// </summary>
        public void Clone(DosimeterEnergyRecordD1 copy)
        {
            // Copies the base fields first; the rest of the method copies the fields added by this
            // class.
            base.Clone(copy);

            copy.Laeq = Laeq;
            copy.Lceq = Lceq;
            copy.LcPeak = LcPeak;
            copy.LcPeakTime = LcPeakTime;
            copy.LzPeak = LzPeak;
            copy.LzPeakTime = LzPeakTime;
            copy.LafMax = LafMax;
            copy.LafMaxTime = LafMaxTime;
            copy.LasMax = LasMax;
            copy.LasMaxTime = LasMaxTime;
            copy.Lex8Hrs = Lex8Hrs;
            copy.Lex8HrsProjected = Lex8HrsProjected;
            copy.Lepd = Lepd;
            copy.LepdProjected = LepdProjected;
            copy.Lae = Lae;
            copy.Pa2Hrs = Pa2Hrs;
            copy.Pa2Sec = Pa2Sec;
            copy.IsoDose = IsoDose;
            copy.IsoDoseProjected = IsoDoseProjected;
            copy.IsoExposurePoints = IsoExposurePoints;
            copy.IsoExposurePointsProjected = IsoExposurePointsProjected;
        }
    }

    public class DosimeterEnergyRecordGeneric
    {
        public double Lavg { get; set; }
        public double Twa8Hrs { get; set; }
        public double Twa8HrsProjected { get; set; }
        public double Dose { get; set; }
        public double DoseProjected { get; set; }
        public OneDayTimeSpan LasExceedance { get; set; } = new OneDayTimeSpan();

        public DosimeterEnergyRecordGeneric()
        {
        }

        public void Clone(DosimeterEnergyRecordGeneric copy)
        {
            copy.Lavg = Lavg;
            copy.Twa8Hrs = Twa8Hrs;
            copy.Twa8HrsProjected = Twa8HrsProjected;
            copy.Dose = Dose;
            copy.DoseProjected = DoseProjected;
            copy.LasExceedance = LasExceedance;
        }
    }

    /// <summary>
    /// Reuses the exclusion zone's data and text, minus the first column.
    /// </summary>
    public class InclusionZoneRecord : ExclusionZoneRecord
    {
        public InclusionZoneRecord() : base()
        {
            
        }

        public override List<List<string>> GetText(String indent)
        {
            List<List<string>> rows = base.GetText(indent);
            foreach (List<string> row in rows)
            {
                // Drops the first cell of every row the base returns, so each of those rows needs
                // at least one cell.
                row.RemoveAt(0);
            }
            return rows;
        }
    }

    public class ProfileNoteRecord
    {
        public string Text { get; set; }

        public double BoxCentreX { get; set; }
        public double BoxCentreY { get; set; }

        public double ArrowEndX { get; set; }
        public double ArrowEndY { get; set; }

        public ProfileNoteRecord()
        {}

        /// <summary>
        /// Places the note box at the middle of the CSV entry's time span, on the chart's date
        /// axis.
        /// </summary>
        public ProfileNoteRecord(CsvProfileNoteRecord record)
        {
            Text = record.NoteDescription;

            DateTime centreTime = record.StartDateTime;
            // Adds half the duration to the start. For example, a start of 10:00 with a one-hour
            // duration gives 10:30.
            centreTime = centreTime.AddTicks((record.Duration.Ticks/2));
            // The OLE Automation date, counted in days, is the X value; InsertProfileNote sorts
            // notes by this value.
            BoxCentreX = centreTime.ToOADate();
            BoxCentreY = 50;

            // The arrow end shares the box's X, so the arrow is vertical, running from Y 50 at the
            // box to Y 35.
            ArrowEndX = BoxCentreX;
            ArrowEndY = 35;
        }
    }
}
