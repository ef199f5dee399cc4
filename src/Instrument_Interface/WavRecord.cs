/*
 * Holds one WAV clip as the raw bytes of a whole RIFF chunk, including its 8-byte header, and can
 * write those bytes back. ReadAudioNote and ReadEventAudio open a result file and read its
 * CumulativeRecord header. They then skip the sections before the wanted clip and build the clip
 * with the BinaryReader constructor, which sets valid only after a complete chunk has been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Lanrotia.NoiseSafe.ApplicationTrace;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    public class WavRecord
    {
        /// <summary>
        /// This is false by default and becomes true only in the BinaryReader constructor after a
        /// full chunk has been read, or when it is copied from another record.
        /// </summary>
        public bool valid;
        public byte[] WavData { get; set; }

        /// <summary>
        /// Default constructor for an WavRecord.
        /// </summary>
        public WavRecord()
        {
        }

        /// <summary>
        /// The copy shares the same byte array as wavRecordIn, because only the reference is
        /// assigned.
        /// </summary>
        public WavRecord(WavRecord wavRecordIn) : this()
        {
            this.WavData = wavRecordIn.WavData;
            this.valid = wavRecordIn.valid;
        }

        /// <summary>
        /// The offset is measured from the start of the file; zero reads from the first byte. A
        /// file that cannot be opened or read leaves valid false and WavData null.
        /// </summary>
        public WavRecord(string path, uint offset = 0, int index = -1) : this()
        {
            try
            {
                WavRecord ws = null;
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        if (offset > 0)
                        {
                            br.BaseStream.Seek(offset, SeekOrigin.Begin);
                        }
                        ws = new WavRecord(br);
                        br.Close();
                        fs.Close();
                    }
                }
                this.WavData = ws.WavData;
                this.valid = ws.valid;
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("WavRecord(string, UInt32, int)", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                this.valid = false;
            }
        }

        /// <summary>
        /// Constructor for a WavRecord which reads from a binary file.
        /// </summary>
        /// <param name="brIn">A binary reader for reading from the correct position in the file</param>
        public WavRecord(BinaryReader brIn) : this()
        {
            if (brIn == null)
            {
                return;
            }

            try
            {
                // The RIFF size field counts the bytes after the 8-byte header, so the whole chunk
                // is chunkSize + 8 bytes. For example, a size of 36 means 44 bytes are read.
                brIn.ReadBytes(4);      /* RIFF */
                uint chunkSize = brIn.ReadUInt32();
                // Seeking back over the tag and size means WavData starts with the RIFF tag, so
                // Write can copy it out unchanged. This needs a seekable stream.
                brIn.BaseStream.Seek(-8, System.IO.SeekOrigin.Current);
                // If the stream ends early, ReadBytes returns fewer bytes without throwing, so a
                // short read is taken as the end of the stream and the clip stays invalid.
                byte[] wavData = brIn.ReadBytes((int)chunkSize + 8);
                if (wavData.Length != chunkSize + 8)
                {
                    throw new EndOfStreamException();
                }
                this.WavData = wavData;
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("WavRecord(BinaryReader)", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                // Returning here leaves valid false, and WavData may still be null.
                return;
            }

            this.valid = true;
        }

        /// <summary>
        /// A null WavData makes BinaryWriter.Write throw ArgumentNullException, which is caught
        /// here and turned into false.
        /// </summary>
        public bool Write(System.IO.BinaryWriter bwOut)
        {
            try
            {
                bwOut.Write(this.WavData);
                return true;
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("WavRecord.Write(BinaryWriter)", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                return false;
            }
        }

        /// <summary>
        /// Any exception, such as a missing file, gives null. A bad clip after a good header
        /// instead gives a WavRecord with valid false.
        /// </summary>
        public static WavRecord ReadAudioNote(string path)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        CumulativeRecord cr = new CumulativeRecord(br, true);
                        // The skip is relative to where the CumulativeRecord header read stopped.
                        // For example, a profile of 1000 bytes and events of 200 bytes means 1200
                        // bytes are skipped.
                        uint byteOffset = cr.profileSize + cr.eventSize;
                        if (byteOffset > 0)
                        {
                            br.BaseStream.Seek(byteOffset, SeekOrigin.Current);
                        }
                        WavRecord ws = new WavRecord(br);
                        br.Close();
                        fs.Close();
                        return ws;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The index is zero-based and counts clips after the audio note; zero or a negative value
        /// reads the first event clip.
        /// </summary>
        public static WavRecord ReadEventAudio(string path, int index)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        CumulativeRecord cr = new CumulativeRecord(br, true);
                        uint byteOffset = cr.profileSize + cr.eventSize + cr.audioNoteSize;
                        if (byteOffset > 0)
                        {
                            br.BaseStream.Seek(byteOffset, SeekOrigin.Current);
                        }
                        // Each earlier clip is skipped by reading its 8-byte header and seeking
                        // past chunkSize bytes. For example, index 2 skips clips 0 and 1 and then
                        // reads clip 2.
                        while (index-- > 0)
                        {
                            br.ReadBytes(4);    /* RIFF */
                            uint chunkSize = br.ReadUInt32();
                            br.BaseStream.Seek(chunkSize, System.IO.SeekOrigin.Current);
                        }
                        WavRecord ws = new WavRecord(br);
                        br.Close();
                        fs.Close();
                        return ws;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Records are written in list order. The method stops at the first failed write and
        /// returns false, leaving the earlier records already written. A null list gives false, and
        /// an empty list gives true.
        /// </summary>
        public static bool WriteWavRecords(List<WavRecord> records, BinaryWriter bwOut)
        {
            if (records == null)
            {
                return false;
            }
            foreach (WavRecord wavRecord in records)
            {
                if (!wavRecord.Write(bwOut))
                {
                    return false;
                }
            }

            return true;
        }

    }   // Class WavRecord
}   // Namespace Lanrotia.NoiseSafe.Instrument_Interface
