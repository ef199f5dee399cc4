/*
 * Holds the nine octave-band levels of one record, from 31.5 Hz to 8 kHz, as a list of doubles in
 * dB. Records are built from nine uint16 values scaled by Instrument.FACTOR_320, from a CSV
 * record, or empty. They can be written back in the same binary form. A and C weighting each
 * produce a new record by adding the per-band offset and clamping at zero.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanrotia.NoiseSafe;
using Lanrotia.NoiseSafe.ApplicationTrace;
using Lanrotia.NoiseSafe.String_Resources;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    public class OctaveRecord
    {
        public enum EOctaveOrder
        {
            LAeq,
            LafMax,
            LASmax,
            LCeq,
            LCFmax,
            LCSmax,
            LZeq,
            LZFmax,
            LZSmax
        }

        /// <summary>
        /// Indexed in the order of OCTAVE_BANDS. Write and the weighting methods read indices 0–8,
        /// so the list must hold at least nine values.
        /// </summary>
        public List<double> Bands { get; set; }
        /// <summary>
        /// Set only when a constructor finishes filling Bands. Clones copy it, but records from the
        /// weighting methods and the parameterless constructor leave it false.
        /// </summary>
        public bool valid = false;

        public const int BINARY_OCTAVE_SIZE = 9 * 2; // 9 * uint16
        public const int OCTAVE_COUNT = 9;

        /// <summary>
        /// Parallel to EOctaveOrder and OCTAVE_DISPLAY_NAMES, so one index selects the same
        /// parameter in all three.
        /// </summary>
        public static readonly List<string> OCTAVE_PARAMETER_ORDER = new List<string>
        {
            SRDoNotTranslate.Laeq,
            SRDoNotTranslate.LafMax,
            SRDoNotTranslate.LasMax,
            SRDoNotTranslate.Lceq,
            SRDoNotTranslate.LcfMax,
            SRDoNotTranslate.LcsMax,
            SRDoNotTranslate.Lzeq,
            SRDoNotTranslate.LzfMax,
            SRDoNotTranslate.LzsMax,
        };

        public static readonly List<string> OCTAVE_DISPLAY_NAMES = new List<string>
        {
            SRParameterNames.Laeq,
            SRParameterNames.LafMax,
            SRParameterNames.LasMax,
            SRParameterNames.Lceq,
            SRParameterNames.LcfMax,
            SRParameterNames.LcsMax,
            SRParameterNames.Lzeq,
            SRParameterNames.LzfMax,
            SRParameterNames.LzsMax,
        };

        public static readonly List<string> OCTAVE_BANDS = new List<string>
        {
            "31.5Hz",
            "63Hz",
            "125Hz",
            "250Hz",
            "500Hz",
            "1kHz",
            "2kHz",
            "4kHz",
            "8kHz",
        };


        /// <summary>
        ///  from wiki, see whole table here http://en.wikipedia.org/wiki/A-weighting
        /// assume equal values at 1 kHz
        /// 
        /// I rounded using standard excel rounding
        /// 
        /// band frequency   A weight   C weight
        ///              31.5         -39.4      -3
        ///              63.0         -26.2      -0.8
        ///              125.0        -16.1      -0.2
        ///              250.0        -8.6       0
        ///              500.0        -3.2       0
        ///              1000.0       0          0
        ///              2000.0       1.2        -0.2
        ///              4000.0       1          -0.8
        ///              8000.0       -1.1       -3
        /// </summary>
        public static readonly double[] A_WEIGHTING = { -39.4, -26.2, -16.1, -8.6, -3.2, 0, 1.2, 1.0, -1.1 };
        public static readonly double[] C_WEIGHTING = { -3, -0.8, -0.2, 0, 0, 0, -0.2, -0.8, -3 };

        public OctaveRecord()
        {
            Bands = new List<double>();
        }

        /// <summary>
        /// A null reader leaves an empty, invalid record. If the stream ends partway, the bands
        /// read so far stay in Bands and valid stays false.
        /// </summary>
        public OctaveRecord(BinaryReader brIn)
            : this()
        {
            if (brIn == null)
            {
                return;
            }

            try
            {
                for (int i = 0; i < 9; i++)
                {
                    // For example, a raw 30198 gives 30198 / 320 = 94.36875 dB.
                    Bands.Add(brIn.ReadUInt16() / Instrument.FACTOR_320);
                }
            }
            catch (Exception err)
            {
                ApplicationTraceWriter.Error("OctaveRecord(BinaryReader)", string.Format("{0} {1}", err.Message, err.StackTrace));
                return;
            }

            valid = true;
        }

        /// <summary>
        /// A null CSV record yields nine 0.0 bands and is still marked valid.
        /// </summary>
        public OctaveRecord(CsvOctaveRecord record) : this()
        {
            try
            {
                if (record == null)
                {
                    Bands.Add(0.0);
                    Bands.Add(0.0);
                    Bands.Add(0.0);
                    Bands.Add(0.0);
                    Bands.Add(0.0);
                    Bands.Add(0.0);
                    Bands.Add(0.0);
                    Bands.Add(0.0);
                    Bands.Add(0.0);
                }
                else
                {
                    Bands.Add(record.Freq31PT5Hz);
                    Bands.Add(record.Freq63Hz);
                    Bands.Add(record.Freq125Hz);
                    Bands.Add(record.Freq250Hz);
                    Bands.Add(record.Freq500Hz);
                    Bands.Add(record.Freq1Khz);
                    Bands.Add(record.Freq2Khz);
                    Bands.Add(record.Freq4Khz);
                    Bands.Add(record.Freq8Khz);
                }
                valid = true;
            }
            catch (Exception err)
            {
                ApplicationTraceWriter.Error("OctaveRecord(CsvOctaveRecord)", string.Format("{0} {1}", err.Message, err.StackTrace));
            }
        }

        public OctaveRecord Clone()
        {
            OctaveRecord retVal = new OctaveRecord();
            // ToList makes a separate list, so changing the clone's bands leaves this record
            // unchanged.
            retVal.Bands = this.Bands.ToList<double>();
            retVal.valid = valid;
           
            return retVal;
        }

        /// <summary>
        /// Multiplies each band by 320 and truncates: 94.37 dB gives 30198.4, which is stored as
        /// 30198 and reads back as 94.36875.
        /// </summary>
        public bool Write(BinaryWriter bwOut)
        {
            for (int i = 0; i < 9; i++)
            {
                bwOut.Write((UInt16)(Bands[i] * Instrument.FACTOR_320));
            }
            return true;
        }

        /// <summary>
        /// Adds the offset for each band and clamps at 0. For example, 30.0 dB at 31.5 Hz plus
        /// -39.4 gives -9.4, which becomes 0.
        /// </summary>
        public OctaveRecord ApplyAWeighting()
        {
            OctaveRecord newOctave = new OctaveRecord();
            for (int i= 0; i < 9; i++)
            {
                newOctave.Bands.Add(Math.Max(0, Bands[i] + A_WEIGHTING[i]));
            }
            return newOctave;
        }
        public OctaveRecord ApplyCWeighting()
        {
            OctaveRecord newOctave = new OctaveRecord();
            for (int i = 0; i < 9; i++)
            {
                newOctave.Bands.Add(Math.Max(0,Bands[i] + C_WEIGHTING[i]));
            }
            return newOctave;
        }

    }
}
