using System;
using System.IO.Ports;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// This is the mechanism by which an everyday underling program interfaces with and manages noise mate
    /// </summary>
    public class SnapProtocol
    {
        /// <summary>
        /// E_ACK
        /// Values of the Acknowledge bit in the data packet
        /// </summary>
        public enum E_ACK : int
        {
            E_ACK_NO_ACK_REQUEST = 0x00,
            E_ACK_ACK_REQUEST = 0x01,
            E_ACK_ACK_RESPONSE = 0x02,
            E_ACK_NAK_RESPONSE = 0x03,

            /* Leave as is */
            E_ACK_MIN = E_ACK_NO_ACK_REQUEST,
            /// <summary>
            /// The MIN and MAX members give the legal range of each field. They must follow the
            /// highest real value, because the header setters do not mask their input.
            /// </summary>
            E_ACK_MAX = E_ACK_NAK_RESPONSE
        }   // E_ACK

        /// <summary>
        /// E_CMD
        /// Values of the Command bit in the data packet
        /// </summary>
        public enum E_CMD : int
        {
            E_CMD_DISABLED = 0x00,
            E_CMD_ENABLED = 0x01,

            /* Leave as is */
            E_CMD_MIN = E_CMD_DISABLED,
            E_CMD_MAX = E_CMD_ENABLED
        }   // E_CMD

        /// <summary>
        /// E_DAB
        /// Values of the Destination Address bits in the data packet
        /// </summary>
        public enum E_DAB : int
        {
            E_DAB_0 = 0x00,
            E_DAB_1 = 0x01,
            E_DAB_2 = 0x02,
            E_DAB_3 = 0x03,

            /* Leave as is */
            E_DAB_MIN = E_DAB_0,
            E_DAB_MAX = E_DAB_3
        }   // E_DAB

        /// <summary>
        /// E_EDM
        /// Values of the Error Detection Mechanism bits in the data packet
        /// </summary>
        public enum E_EDM : int
        {
            E_EDM_NONE = 0x00,
            E_EDM_3_TIMES_TX = 0x01,
            E_EDM_8_BIT_CHECKSUM = 0x02,
            E_EDM_8_BIT_CRC = 0x03,
            E_EDM_16_BIT_CRC = 0x04,
            E_EDM_32_BIT_CRC = 0x05,
            E_EDM_FEC = 0x06,
            E_EDM_USER_SPECIFIED = 0x07,

            /* Leave as is */
            E_EDM_MIN = E_EDM_NONE,
            E_EDM_MAX = E_EDM_USER_SPECIFIED
        }   // E_EDM

        /// <summary>
        /// E_NDB
        /// Values of the Number of Data Bytes bits in the data packet
        /// </summary>
        public enum E_NDB : int
        {
            /// <summary>
            /// The codes from 0x09 up do not count bytes directly: 0x09 means 16 bytes and each
            /// later code doubles it, up to 512. The actual buffer size comes from the DataSize
            /// override, not from this field.
            /// </summary>
            E_NDB_0_BYTES = 0x00,
            E_NDB_1_BYTE = 0x01,
            E_NDB_2_BYTES = 0x02,
            E_NDB_3_BYTES = 0x03,
            E_NDB_4_BYTES = 0x04,
            E_NDB_5_BYTES = 0x05,
            E_NDB_6_BYTES = 0x06,
            E_NDB_7_BYTES = 0x07,
            E_NDB_8_BYTES = 0x08,
            E_NDB_16_BYTES = 0x09,
            E_NDB_32_BYTES = 0x0A,
            E_NDB_64_BYTES = 0x0B,
            E_NDB_128_BYTES = 0x0C,
            E_NDB_256_BYTES = 0x0D,
            E_NDB_512_BYTES = 0x0E,
            E_NDB_USER_SPECIFIED = 0x0F,

            /* Leave as is */
            E_NDB_MIN = E_NDB_0_BYTES,
            E_NDB_MAX = E_NDB_USER_SPECIFIED
        }   // E_NDB

        /// <summary>
        /// E_PFB
        /// Values of the Page number bits in the data packet
        /// </summary>
        public enum E_PFB : int
        {
            E_PFB_0 = 0x00,
            E_PFB_1 = 0x01,
            E_PFB_2 = 0x02,
            E_PFB_3 = 0x03,

            /* Leave as is */
            E_PFB_MIN = E_PFB_0,
            E_PFB_MAX = E_PFB_3
        }   // E_PFB

        /// <summary>
        /// E_SAB
        /// Values of the Source Address bits in the data packet
        /// </summary>
        public enum E_SAB : int
        {
            E_SAB_0 = 0x00,
            E_SAB_1 = 0x01,
            E_SAB_2 = 0x02,
            E_SAB_3 = 0x03,

            /* Leave as is */
            E_SAB_MIN = E_SAB_0,
            E_SAB_MAX = E_SAB_3
        }   // E_SAB

        /// <summary>
        /// All constants used in this class.
        /// </summary>
        public const byte SYNC = 0x54;
        /// <summary>
        /// This value and the two below set the data length for the ack, data and cancel packets,
        /// so each buffer is 3 header bytes plus the value. For example, a data packet is 3 + 512 =
        /// 515 bytes.
        /// </summary>
        public const UInt16 ACK_DATA_SIZE = 0;
        public const UInt16 DATA_DATA_SIZE = 512;
        public const UInt16 CANCEL_DATA_SIZE = 1;

        /// <summary>
        /// A generic packet object
        /// </summary>
        public class SnapPacket
        {
            /// <summary>
            /// The bytes in the packet
            /// </summary>
            private byte[] bytes;

            /// <summary>
            /// The size of the header in the packet
            /// </summary>
            private const UInt16 HEADER_SIZE = 3;

            /// <summary>
            /// The size of the Error Detection Mechanism (EDM) field.
            /// </summary>
            private const UInt16 ERROR_SIZE = 0;

            /// <summary>
            /// Constructor for a SnapPacket.
            /// </summary>
            public SnapPacket()
            {
                // Initialize the data buffer
                InitBuffer();

                // Byte 0 is always the sync byte. Byte 1 holds DAB (bits 7-6), SAB (bits 5-4), PFB
                // (bits 3-2) and ACK (bits 1-0). Byte 2 holds CMD (bit 7), EDM (bits 6-4) and NDB
                // (bits 3-0).
                bytes[0] = SYNC;    // Set the Sync byte

                // Set remaining values in the header so they contain valid values
                this.Dab = E_DAB.E_DAB_0;
                this.Sab = E_SAB.E_SAB_0;
                this.Pfb = E_PFB.E_PFB_0;
                this.Ack = E_ACK.E_ACK_NO_ACK_REQUEST;
                this.Cmd = E_CMD.E_CMD_DISABLED;
                this.Edm = E_EDM.E_EDM_NONE;
                this.Ndb = E_NDB.E_NDB_0_BYTES;
            }   // SnapPacket

            /// <summary>
            /// Allocates the packet buffer.
            /// </summary>
            protected void InitBuffer()
            {
                // PacketSize calls the virtual DataSize, so this size comes from the subclass
                // override even while the base constructor is still running.
                bytes = new byte[PacketSize];
            }   // InitBuffer

            /// <summary>
            /// Subclasses override this to set the data length. The base packet is header only.
            /// </summary>
            public virtual ushort DataSize { get { return 0; } }

            /// <summary>
            /// Gets the total size of the packet 
            /// </summary>
            public UInt16 PacketSize
            {
                get
                {
                    // There is no trailing error-detection field, so the size is header plus data
                    // only. For example, an ack packet is 3 + 0 = 3 bytes.
                    return (UInt16)(HEADER_SIZE + DataSize);
                }
            }   // TotalPacketSize

            /// <summary>
            /// Gets or sets the Destination Address bits in the packet.
            /// </summary>
            public E_DAB Dab
            {
                get
                {
                    return (E_DAB)((bytes[1] & 0xC0) >> 6);
                }
                set
                {
                    // The mask clears the two top bits before the new value is ORed in. A value
                    // above 3 would spill into the SAB bits, so keep values within E_DAB_MIN to
                    // E_DAB_MAX.
                    bytes[1] = (byte)((bytes[1] & 0x3F) | (byte)((byte)value << 6));
                }
            }   // Dab

            /// <summary>
            /// Gets or sets the Source Address bits in the packet.
            /// </summary>
            public E_SAB Sab
            {
                get
                {
                    return (E_SAB)((bytes[1] & 0x30) >> 4);
                }
                set
                {
                    bytes[1] = (byte)((bytes[1] & 0xCF) | (byte)((byte)value << 4));
                }
            }   // Sab

            /// <summary>
            /// Gets or sets the Page number bits in the packet.
            /// </summary>
            public E_PFB Pfb
            {
                get
                {
                    return (E_PFB)((bytes[1] & 0x0C) >> 2);
                }
                set
                {
                    bytes[1] = (byte)((bytes[1] & 0xF3) | (byte)((byte)value << 2));
                }
            }   // Pfb

            /// <summary>
            /// Gets or sets the Acknowledge bits in the packet.
            /// </summary>
            public E_ACK Ack
            {
                get
                {
                    return (E_ACK)((bytes[1] & 0x03));
                }
                set
                {
                    // The value is not shifted or masked, so anything above 3 would overwrite the
                    // PFB bits.
                    bytes[1] = (byte)((bytes[1] & 0xFC) | (byte)value);
                }
            }   // Ack

            /// <summary>
            /// Gets or sets the Command bits in the packet.
            /// </summary>
            public E_CMD Cmd
            {
                get
                {
                    return (E_CMD)((bytes[2] & 0x80) >> 7);
                }
                set
                {
                    // Only bit 7 belongs to CMD. A value above 1 shifts out of the byte and is
                    // lost.
                    bytes[2] = (byte)((bytes[2] & 0x7F) | (byte)((byte)value << 7));
                }
            }   // Cmd

            /// <summary>
            /// Gets or sets the Error Detection Mechanism bits in the packet.
            /// </summary>
            public E_EDM Edm
            {
                get
                {
                    return (E_EDM)((bytes[2] & 0x70) >> 4);
                }
                set
                {
                    // A value above 7 would reach bit 7 and change CMD.
                    bytes[2] = (byte)((bytes[2] & 0x8F) | (byte)((byte)value << 4));
                }
            }   // Edm

            /// <summary>
            /// Gets or sets the Number of Data Bytes in the packet.
            /// </summary>
            public E_NDB Ndb
            {
                get
                {
                    return (E_NDB)(bytes[2] & 0x0F);
                }
                set
                {
                    // A value above 15 would overwrite the EDM and CMD bits.
                    bytes[2] = (byte)((bytes[2] & 0xF0) | (byte)value);
                }
            }   // Ndb

            /// <summary>
            /// Gets the actual packet bytes.
            /// This is primarily used when sending a packet through the port as we
            /// only want to send the number of bytes that the packet will allow.
            /// </summary>
            public byte[] PacketBytes
            {
                get
                {
                    // Returns the internal buffer itself, so changing the returned array changes
                    // the packet.
                    return bytes;
                }   // get
            }   // PacketBytes

            /// <summary>
            /// Gets the raw data in the packet.
            /// </summary>
            /// 
            public byte[] DataBytes
            {
                get
                {
                    // Returns a copy of the data area that follows the 3-byte header. Changing the
                    // copy does not change the packet.
                    byte[] dataReturned = new byte[DataSize];
                    Array.Copy(bytes, HEADER_SIZE, dataReturned, 0, DataSize);
                    return dataReturned;
                }
            }   // DataBytes

            /// <summary>
            /// Replaces the buffer only if the new array has exactly PacketSize bytes. It returns
            /// false and leaves the packet unchanged if the array is null or the wrong length. The
            /// array is kept as it is, not copied.
            /// </summary>
            public bool ReplaceBytes(byte[] newBytes)
            {
                if (newBytes == null)
                {
                    return false;
                }
                // A length check is all that happens here. The sync byte and header fields are not
                // checked.
                if (newBytes.Length != this.PacketSize)
                {
                    return false;
                }
                bytes = newBytes;
                return true;
            }
        }   // class SnapPacket

        /// <summary>
        /// Exception used by this class.
        /// </summary>
        private class SnapException : Exception
        {
            public SnapException()
                : base()
            {
            }

            public SnapException(String message)
                : base(message)
            {
            }
        }   // class SnapException

        /// <summary>
        /// A class that is an acknowledge SnapPacket
        /// </summary>
        public class SnapAckPacket : SnapPacket
        {
            public SnapAckPacket() : base()
            {
            }

            public override ushort DataSize { get { return ACK_DATA_SIZE; } }
        }   // SnapAckPacket

        /// <summary>
        /// A class to represent generic data SnapPacket
        /// </summary>
        public class SnapDataPacket : SnapPacket
        {
            public SnapDataPacket()
                : base()
            {
            }

            public override ushort DataSize { get { return DATA_DATA_SIZE; } }
        }   // SnapDataPacket

        public class SnapCancelPacket : SnapPacket
        {
            public SnapCancelPacket() : base ()
            {
                base.Ack = E_ACK.E_ACK_NO_ACK_REQUEST;    // No Ack request
                base.Cmd = E_CMD.E_CMD_DISABLED;   // Cmd disabled (we won't be expecting the return packet)
                base.Dab = E_DAB.E_DAB_0; // Destination should be Instrument
                base.Edm = E_EDM.E_EDM_NONE;   // Ignored for now
                base.Ndb = E_NDB.E_NDB_1_BYTE;   // Bytes in data field

                base.Pfb = E_PFB.E_PFB_0;   // Startup
                base.Sab = E_SAB.E_SAB_0; // Source should be Application

                byte[] packetBytes = base.PacketBytes;
                // Byte 3 is the single data byte, straight after the header. It holds the command
                // value 0x18.
                packetBytes[3] = 0x18;   // Set command

                // PacketBytes is the same array already in use, so this call only passes the
                // length check and changes nothing.
                this.ReplaceBytes(packetBytes);
            }

            /// <summary>
            /// The size must be 1 so the buffer has a byte at index 3 for the command written in
            /// the constructor.
            /// </summary>
            public override ushort DataSize { get { return 1; } }
        }
    }   // SnapProtocol
} // namespace Lanrotia.NoiseSafe.Instrument_Interface
