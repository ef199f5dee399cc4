using Lanrotia.NoiseSafe.ApplicationTrace;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Holds BinaryFileHeaderRecordJson object state and all operations related
    /// to the BinaryFileHeaderRecordJson
    /// </summary>
    public class BinaryFileHeaderRecordJson
    {
        #region Constants
        /// <summary>
        /// The JSON header always takes exactly this many bytes at the very end of the file, padded
        /// with '\0'.
        /// </summary>
        public const int JSON_BLOCK_SIZE = 1024;

        #endregion Constants

        #region Accessors
        public string Version { get; set; }
        public string SerialNumber { get; set; }
        public string Model { get; set; }
        public string Firmware { get; set; }
        #endregion Accessors

        #region Constructors

        public BinaryFileHeaderRecordJson() { }

        public BinaryFileHeaderRecordJson Clone()
        {
            return new BinaryFileHeaderRecordJson { Version = this.Version, SerialNumber = this.SerialNumber, Model = this.Model, Firmware = this.Firmware };
        }

        /// <summary>
        /// Constructs an instance from binary data.
        /// </summary>
        /// <param name="brIn">Binary data in Stream form</param>
        public BinaryFileHeaderRecordJson(BinaryReader brIn) : this()
        {
            try
            {
                // The reader's position is saved so the caller can keep reading the records from
                // where it was.
                long position = brIn.BaseStream.Position;

                // Adjust stream position from current position to beginning of JSON string.
                brIn.BaseStream.Seek(brIn.BaseStream.Length - JSON_BLOCK_SIZE, SeekOrigin.Begin);

                // Binary data.
                byte[] byteArray = brIn.ReadBytes(JSON_BLOCK_SIZE);
                // Trim off the useless trailing '\0' characters.
                string data = Encoding.UTF8.GetString(byteArray).TrimEnd("\0".ToCharArray());

                // Reset position to where it originally was.
                brIn.BaseStream.Seek(position, SeekOrigin.Begin);

                // Any exception here, including a file shorter than the block or unparseable text,
                // is logged and leaves all four properties null.
                BinaryFileHeaderRecordJson temp_file_header_info = JsonConvert.DeserializeObject<BinaryFileHeaderRecordJson>(data);

                this.Version = temp_file_header_info.Version;
                this.SerialNumber = temp_file_header_info.SerialNumber;
                this.Model = temp_file_header_info.Model;
                this.Firmware = temp_file_header_info.Firmware;

            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("BinaryFileHeaderRecordJson(BinaryReader)", $"{ex.Message} {ex.StackTrace}");
            }
        }

        #endregion Constructors

        #region Operations

        /// <summary>
        /// Writes object to common binary output stream format
        /// </summary>
        /// <param name="bwOut"></param>
        /// <returns></returns>
        public bool Write(BinaryWriter bwOut)
        {
            try
            {
                // The text is padded to the block size, but longer JSON is not cut, so a header
                // above 1024 bytes would change where the reader has to look for it.
                string jsonString = JsonConvert.SerializeObject(this).PadRight(JSON_BLOCK_SIZE, '\0'); ;

                // ASCII turns each non-ASCII character into '?', so one character is always one
                // byte and the padded block stays 1024 bytes.
                byte[] headerBytes = System.Text.Encoding.ASCII.GetBytes(jsonString);
                bwOut.Write(headerBytes);
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("BinaryFileHeaderRecordJson.Write()", $"{ex.Message} {ex.StackTrace}");
                return false;
            }

            return true;
        }
        #endregion Operations

    } // End of -> class BinaryFileHeaderRecordJson
} // End of namespace -> Lanrotia.NoiseSafe.Instrument_Interface
