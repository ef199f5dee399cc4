/*
 * Holds one interval of a noise profile: eight sound levels and a motion flag. A record is read
 * from and written to a 16-byte binary form or built from a CSV row. Each record also keeps its
 * levels as energy-style sums with a sample count, so records can be merged. AddToTotal adds
 * another record's sums, count and seconds and keeps the higher peak and maximum levels.
 * Recalculate then turns the sums back into averaged levels. ReadProfile reads a CumulativeRecord
 * header and the profile records after it, and BuildProfileLists turns a profile into chart
 * series.
 */
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.ApplicationTrace;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Lanrotia.NoiseSafe.Profile_Chart;
using ZedGraph;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    public class ProfileRecord
    {
        public enum EMotionSensor
        {
            EMS_NOT_MOVED,
            EMS_MOVED
        }

        /// <summary>
        /// Eight 16-bit words of two bytes each, matching the eight ReadUInt16 calls in the binary
        /// constructor and the eight writes in WriteRecord.
        /// </summary>
        public const int BINARY_RECORD_SIZE = 16;

        /// <summary>
        /// Set true only once a constructor has filled every level. The binary constructor leaves
        /// it false on a null reader or a read error, and ReadProfile drops such records.
        /// </summary>
        public bool valid;
        /// <summary>
        /// sampleCount and the four totals form the merge state. Each total is a sum of 10^(L/q)
        /// terms, one per merged sample, and sampleCount is how many samples were added.
        /// </summary>
        private int sampleCount;
        private double lceqTotal;
        private double laeqTotal;
        private double lavgQ3Total;
        private double lavgQ5Total;

        public int GetSampleCount()
        {
            return sampleCount;
        }
        public void SetSampleCount(int sampleCountIn)
        {
            sampleCount = sampleCountIn;
        }

        public double GetLceqTotal()
        {
            return lceqTotal;
        }

        public void SetLceqTotal(double lceqTotalIn)
        {
            lceqTotal = lceqTotalIn;
        }

        public double GetLaeqTotal()
        {
            return laeqTotal;
        }

        public void SetLaeqTotal(double laeqTotalIn)
        {
            laeqTotal = laeqTotalIn;
        }

        public double GetLavgQ3Total()
        {
            return lavgQ3Total;
        }

        public void SetLavgQ3Total(double lavgQ3TotalIn)
        {
            lavgQ3Total = lavgQ3TotalIn;
        }

        public double GetLavgQ5Total()
        {
            return lavgQ5Total;
        }

        public void SetLavgQ5Total(double lavgQ5TotalIn)
        {
            lavgQ5Total = lavgQ5TotalIn;
        }

        public double Lceq { get; set; }

        public double Laeq { get; set; }

        public double LavgQ5 { get; set; }

        public double LavgQ3 { get; set; }

        public double LzPeak { get; set; }

        public double LcPeak { get; set; }

        public double LafMax { get; set; }

        public double LasMax { get; set; }

        public EMotionSensor Motion { get; set; }

        public DateTime SampleTime { get; set; }

        /// <summary>
        /// Length covered by the record in seconds; AddToTotal adds each merged record's seconds to
        /// it.
        /// </summary>
        public int SampleSeconds { get; set; }

        public ProfileRecord()
        {
        }

        public ProfileRecord(BinaryReader brIn, DateTime sampleTimeIn, double offset, int sampleSeconds) : this()
        {
            // A null reader gives an empty record with valid left false.
            if (brIn == null)
            {
                return;
            }
            try
            {
                var value = brIn.ReadUInt16();
                // Bit 15 of the first word is the motion flag and its low 15 bits hold Lceq; the
                // other seven words use all 16 bits.
                Motion = ((value & 0x8000) == 0x8000) ? EMotionSensor.EMS_MOVED : EMotionSensor.EMS_NOT_MOVED;

                // Each level is the raw word divided by Instrument.FACTOR_320, plus the range
                // offset, rounded to two decimals; WriteRecord applies the inverse.
                Lceq = ApplicationHelper.RoundDouble((value & 0x7FFF) / Instrument.FACTOR_320 + offset, 2); 
                Laeq = ApplicationHelper.RoundDouble(brIn.ReadUInt16() / Instrument.FACTOR_320 + offset, 2); 
                LavgQ5 = ApplicationHelper.RoundDouble(brIn.ReadUInt16() / Instrument.FACTOR_320 + offset, 2); 
                LavgQ3 = ApplicationHelper.RoundDouble(brIn.ReadUInt16() / Instrument.FACTOR_320 + offset, 2); 
                LzPeak = ApplicationHelper.RoundDouble(brIn.ReadUInt16() / Instrument.FACTOR_320 + offset, 2); 
                LcPeak = ApplicationHelper.RoundDouble(brIn.ReadUInt16() / Instrument.FACTOR_320 + offset, 2); 
                LafMax = ApplicationHelper.RoundDouble(brIn.ReadUInt16() / Instrument.FACTOR_320 + offset, 2); 
                LasMax = ApplicationHelper.RoundDouble(brIn.ReadUInt16() / Instrument.FACTOR_320 + offset, 2); 

                SampleTime = sampleTimeIn;
                SampleSeconds = sampleSeconds;
                // Converts each level to energy, so a Laeq of 80 dB gives 10^8. The Q3 and Q5
                // averages use their own divisors instead of 10, and Recalculate reverses each
                // conversion with the same divisor.
                lceqTotal = Math.Pow(10, Lceq / 10.0);
                laeqTotal = Math.Pow(10, Laeq / 10.0);
                lavgQ3Total = Math.Pow(10, LavgQ3 / Instrument.Q_OF_Q3);
                lavgQ5Total = Math.Pow(10, LavgQ5 / Instrument.Q_OF_Q5);
                sampleCount = 1;
            }
            catch (Exception e)
            {
				ApplicationTraceWriter.Error("ProfileRecord(BinaryReader, DateTime, double, int", $"{e.Message} {e.StackTrace}");
                // A read error leaves valid false. Fields read before the failure keep their
                // values, and the reader stays wherever the failure left it.
                return;
            }
            valid = true;
        }

		public ProfileRecord(CsvProfileRecord csvRecord)
		{
			// Any non-zero sensor value counts as moved.
			Motion = (csvRecord.MotionSensor == 0) ? EMotionSensor.EMS_NOT_MOVED : EMotionSensor.EMS_MOVED;

			Lceq = csvRecord.Lceq;
			Laeq = csvRecord.Laeq;
			LavgQ5 = csvRecord.LavgQ5;
			LavgQ3 = csvRecord.LavgQ3;
			LzPeak = csvRecord.LzPeak;
			LcPeak = csvRecord.LcPeak;
			LafMax = csvRecord.LafMax;
			LasMax = csvRecord.LasMax;
			SampleTime = csvRecord.StartDateTime;
			
			sampleCount = 1;
            // A CSV row is set to cover one second whatever the profile interval.
            SampleSeconds = 1;
            lceqTotal = Math.Pow(10, Lceq / 10.0);
            laeqTotal = Math.Pow(10, Laeq / 10.0);
            lavgQ3Total = Math.Pow(10, LavgQ3 / Instrument.Q_OF_Q3);
            lavgQ5Total = Math.Pow(10, LavgQ5 / Instrument.Q_OF_Q5);
            valid = true;
		}

		#region public methods

		public ProfileRecord Clone()
		{
			// Builds an independent copy that includes the merge totals and sample count, so the
			// copy can be merged into without changing this record.
			var record = new ProfileRecord
			{
				valid = valid,
				Motion = Motion,
				Lceq = Lceq,
				Laeq = Laeq,
				LavgQ5 = LavgQ5,
				LavgQ3 = LavgQ3,
				LzPeak = LzPeak,
				LcPeak = LcPeak,
				LafMax = LafMax,
				LasMax = LasMax,
				SampleTime = SampleTime
			};
            record.SetSampleCount(GetSampleCount());
			record.SampleSeconds = SampleSeconds;
            record.SetLceqTotal(GetLceqTotal());
            record.SetLaeqTotal(GetLaeqTotal());
            record.SetLavgQ3Total(GetLavgQ3Total());
            record.SetLavgQ5Total(GetLavgQ5Total());
			return record;
		}

        public bool WriteRecord(BinaryWriter bwOut, double offset)
        {
            // Levels are rounded to the nearest step; a level below the offset or over the
            // 15-bit range wraps when cast to ushort.
            ushort value = (ushort)Math.Round((Lceq - offset) * Instrument.FACTOR_320);
            if (Motion == EMotionSensor.EMS_MOVED)
            {
                // Sets bit 15 of the first word, which the binary constructor reads back as
                // motion.
                value |= 0x8000;
            }
            try
            {
                bwOut.Write(value);
                bwOut.Write((ushort)Math.Round((Laeq - offset) * Instrument.FACTOR_320));
                bwOut.Write((ushort)Math.Round((LavgQ5 - offset) * Instrument.FACTOR_320));
                bwOut.Write((ushort)Math.Round((LavgQ3 - offset) * Instrument.FACTOR_320));
                bwOut.Write((ushort)Math.Round((LzPeak - offset) * Instrument.FACTOR_320));
                bwOut.Write((ushort)Math.Round((LcPeak - offset) * Instrument.FACTOR_320));
                bwOut.Write((ushort)Math.Round((LafMax - offset) * Instrument.FACTOR_320));
                bwOut.Write((ushort)Math.Round((LasMax - offset) * Instrument.FACTOR_320));
            }
            catch (Exception e)
            {
				ApplicationTraceWriter.Error("ProfileRecord.WriteRecord()", $"{e.Message} {e.StackTrace}");
                // Returns false after logging; words written before the failure stay in the
                // stream.
                return false;
            }
            return true;
        }

        public void AddToTotal(ProfileRecord recordIn)
        {
            // Motion sticks: once any merged sample has moved, the total shows moved.
            if (recordIn.Motion == EMotionSensor.EMS_MOVED)
            {
                Motion = EMotionSensor.EMS_MOVED;
            }
            // Peak and maximum levels are combined by taking the larger value, not by energy
            // averaging.
            if (recordIn.LzPeak > LzPeak)
            {
                LzPeak = recordIn.LzPeak;
            }
            if (recordIn.LcPeak > LcPeak)
            {
                LcPeak = recordIn.LcPeak;
            }
            if (recordIn.LafMax > LafMax)
            {
                LafMax = recordIn.LafMax;
            }
            if (recordIn.LasMax > LasMax)
            {
                LasMax = recordIn.LasMax;
            }
            
            // Only the sums change here; Lceq, Laeq, LavgQ3 and LavgQ5 keep their old values until
            // Recalculate is called.
            lceqTotal += recordIn.GetLceqTotal();
            laeqTotal += recordIn.GetLaeqTotal();
            lavgQ3Total += recordIn.GetLavgQ3Total();
            lavgQ5Total += recordIn.GetLavgQ5Total();
            SampleSeconds += recordIn.SampleSeconds;
            ++sampleCount;
        }

        public void Recalculate()
        {
            // Turns the energy mean back into a level as 10 * log10(total / count). Merging 80 and
            // 90 dB gives (10^8 + 10^9) / 2 = 5.5 * 10^8, which is 87.40 dB. Needs a sampleCount
            // of at least one, and peaks and maxima are not touched.
            Lceq = ApplicationHelper.RoundDouble(10 * Math.Log10(1.0 / sampleCount * lceqTotal), 2); 
            Laeq = ApplicationHelper.RoundDouble(10 * Math.Log10(1.0 / sampleCount * laeqTotal), 2); 
            LavgQ3 = ApplicationHelper.RoundDouble(Instrument.Q_OF_Q3 * Math.Log10(1.0 / sampleCount * lavgQ3Total), 2); 
            LavgQ5 = ApplicationHelper.RoundDouble(Instrument.Q_OF_Q5 * Math.Log10(1.0 / sampleCount * lavgQ5Total), 2); 
        }

        public static List<ProfileRecord> ReadProfile(string path)
        {
            var result = new List<ProfileRecord>();

            // FileShare.ReadWrite lets other handles read and write the file while this one is
            // open; a failure to open the file propagates as an exception.
            using (var myFileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var brIn = new BinaryReader(myFileStream))
                {
                    // The header comes first in the file and supplies the start time, interval,
                    // record count and range offset used below; an invalid header gives an empty
                    // list.
                    CumulativeRecord cumulativeRecord = new CumulativeRecord(brIn, true);
                    if (!cumulativeRecord.Valid)
                    {
                        return result;
                    }
                    var sampleSeconds = cumulativeRecord.ProfileIntervalSeconds;
                    for (var i = 0; i < cumulativeRecord.ProfileRecordCount; ++i)
                    {
                        // Times come from the loop index, so with a 60-second interval record 3 is
                        // stamped start + 180 s. A skipped record does not shift the records after
                        // it.
                        var sampleTime = cumulativeRecord.StartTime.AddSeconds(i * sampleSeconds);
                        var record = new ProfileRecord(brIn, sampleTime, cumulativeRecord.RangeOffset, sampleSeconds);
                        if (record.valid)
                        {
                            result.Add(record);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The reader must already be positioned just after the header that cumulativeRecord
        /// describes.
        /// </summary>
        public static List<ProfileRecord> ReadProfile(BinaryReader brIn, CumulativeRecord cumulativeRecord)
        {
            var result = new List<ProfileRecord>();

            if (!cumulativeRecord.Valid)
            {
                return result;
            }
            var sampleSeconds = cumulativeRecord.ProfileIntervalSeconds;
            for (var i = 0; i < cumulativeRecord.ProfileRecordCount; ++i)
            {
                var sampleTime = cumulativeRecord.StartTime.AddSeconds(i * sampleSeconds);
                var record = new ProfileRecord(brIn, sampleTime, cumulativeRecord.RangeOffset, sampleSeconds);
                if (record.valid)
                {
                    result.Add(record);
                }
            }

            return result;
        }

        public static bool WriteProfile(List<ProfileRecord> profile, BinaryWriter bwOut, double offset)
        {
            // A null profile is a failure, and an empty one writes nothing and returns true;
            // writing stops at the first record that fails.
            if (profile == null)
            {
                return false;
            }
            foreach (var record in profile)
            {
                if (!record.WriteRecord(bwOut, offset))
                {
                    return false;
                }
            }
            return true;
        }

        public static List<PointPairList> BuildProfileLists(List<ProfileRecord> profile)
        {
            // Returns nine series in a fixed order: Laeq, LafMax, LasMax, LavgQ3, LavgQ5, Lceq,
            // LcPeak, LzPeak and motion. Each series is located by its position in the list.
            var result = new List<PointPairList>();
            var laeq = new LinePointPairList();
            var lafmax = new LinePointPairList();
            var lasmax = new LinePointPairList();
            var lavgQ3 = new LinePointPairList();
            var lavgQ5 = new LinePointPairList();
            var lceq = new LinePointPairList();
            var lcpeak = new LinePointPairList();
            var lzpeak = new LinePointPairList();
            var motion = new BarPointPairList();
            foreach (var record in profile)
            {
                // X values are OLE Automation dates, days held as a double, and every series uses
                // them as its X axis.
                var sampleTime = record.SampleTime.ToOADate();
                laeq.Add(sampleTime, record.Laeq);
                lafmax.Add(sampleTime, record.LafMax);
                lasmax.Add(sampleTime, record.LasMax);
                lavgQ3.Add(sampleTime, record.LavgQ3);
                lavgQ5.Add(sampleTime, record.LavgQ5);
                lceq.Add(sampleTime, record.Lceq);
                lcpeak.Add(sampleTime, record.LcPeak);
                lzpeak.Add(sampleTime, record.LzPeak);
                // Every motion bar sits at the same Y value of 35.0, with Z set to 1 for moved and
                // 0 otherwise.
                motion.Add(sampleTime, 35.0, (record.Motion == EMotionSensor.EMS_MOVED) ? 1.0 : 0.0);
            }
            result.Add(laeq);
            result.Add(lafmax);
            result.Add(lasmax);
            result.Add(lavgQ3);
            result.Add(lavgQ5);
            result.Add(lceq);
            result.Add(lcpeak);
            result.Add(lzpeak);
            result.Add(motion);
            return result;
        }
		#endregion
    }
}
