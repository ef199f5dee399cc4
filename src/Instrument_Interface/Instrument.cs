/*
 * Talks to the noise instrument over one static serial port, and holds the constants for its text
 * command protocol and for result file names. ScanForComPorts finds candidate port names by
 * matching the VID/PID pattern against the Windows registry device tree. OpenPort and ClosePort
 * manage the shared SerialPort. Each query, update and read helper writes one command and parses
 * one framed reply in three stages: ReadMessageString collects the bytes from '<' to '>',
 * ExtractMessageData takes the text between the parentheses, and ExtractResultCode or a TryParse
 * turns that text into a result. ReadResultInfo adds a binary packet exchange (NAK, packet, ACK,
 * packet, cancel) whose bytes are parsed through a temporary file. Every exchange expects the port
 * to be open already, and all methods share the one static port, so calls from several threads
 * would interleave bytes on the same line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.ApplicationTrace;
using Lanrotia.NoiseSafe.String_Resources;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.IO.Ports;
using System.IO;
using System.Globalization;


namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Every member is static or const, so the class carries no per-instance state and the serial
    /// port opened here is shared by every caller.
    /// </summary>
    public class Instrument
    {
        /// <summary>
        /// USB vendor and product ids as hex digits; ScanForComPorts puts them into its registry
        /// key pattern.
        /// </summary>
        public const string VID = "1781";
        public const string PID = "0F19";

        public const string RESULT_BIN_EXT = ".bin";
        public const string RESULT_1_SEC_JSON_EXT = ".osr";
        public const string RESULT_1_MIN_JSON_EXT = ".omr";
        public const string RESULT_1_SEC_BIN_PROFILE_EXT = ".osb";
        public const string RESULT_1_MIN_BIN_PROFILE_EXT = ".omb";
        public const string RESULT_CSV_EXT = ".csv";
        public const string WAV_EXT = ".wav";

        /// <summary>
        /// Prefixes for the CSV export file names, one for each exported record kind.
        /// </summary>
        public const string CUMULATIVE_CSV_PREFIX = "Cumulative";
        public const string DOSIMETER_CSV_PREFIX = "Dosimeter";
        public const string EVENTPAUSE_CSV_PREFIX = "EventPause";
        public const string EXCLUSION_ZONE_CSV_PREFIX = "ExclusionZone";
        public const string HISTOGRAM_CSV_PREFIX = "Histogram";
        public const string OCTAVE_CSV_PREFIX = "Octave";
        public const string PROFILE_CSV_PREFIX = "Profile";
        public const string PROFILE_NOTES_CSV_PREFIX = "ProfileNotes";
        public const string RESULT_CONFIGURATION_CSV_PREFIX = "ResultConfiguration";
      
      
        public const string EVENT_WAV_CSV_PREFIX = "EVT-"; // note capitals
        public const string AUDIO_NOTE_WAV_CSV_PREFIX = "RE-"; // note capitals

        public const string NULL_CSV = "NULL";

        /// <summary>
        /// Six zero-padded date-style fields (four digits, then five of two digits), then a
        /// seven-digit zero-padded number and a suffix such as an extension. For example, 12345 in
        /// {6} becomes "0012345" and ".bin" in {7} is appended directly.
        /// </summary>
        public const string RESULT_FILENAME_FORMAT = "{0:0000}-{1:00}-{2:00}-{3:00}-{4:00}-{5:00} - {6:0000000}{7}";

        /// <summary>
        /// Deadline for the polling loops in ReadMessageString, WaitForByte and ReadBytes. These
        /// loops compare against DateTime.Now rather than relying on the port's own 500 ms
        /// ReadTimeout.
        /// </summary>
        public const int PROTOCOL_READ_TIMEOUT_MS = 5000;
        public const int PROTOCOL_WRITE_TIMEOUT_MS = 5000;
        /// <summary>
        /// Every command and reply is framed as '&lt;' code '(' data ')' '&gt;'. For example,
        /// "&lt;012()&gt;" carries empty data, and the text between the parentheses is what
        /// ExtractMessageData returns.
        /// </summary>
        private const char PROTOCOL_MESSAGE_START_CHAR = '<';
        private const char PROTOCOL_MESSAGE_END_CHAR = '>';
        private const char PROTOCOL_DATA_START_CHAR = '(';
        private const char PROTOCOL_DATA_END_CHAR = ')';
        /// <summary>
        /// Separates fields inside the parentheses. With skipIndex, the query overloads drop
        /// everything up to the first separator, so the reply data "2,94.5" becomes "94.5".
        /// </summary>
        public const char PROTOCOL_DATA_SEPARATOR_CHAR = ',';
        /// <summary>
        /// ExtractResultCode compares reply data against this text with exact, case-sensitive
        /// equality.
        /// </summary>
        private const string REPLY_OK = "OK";
        private const string REPLY_ERROR = "ERR";

        // general
        public const string CMD_GET_SERIAL_NUMBER = "<003()>"; // string
        public const string CMD_GET_MODEL = "<004()>"; // string
        public const string CMD_GET_IS_VARIANT = "<005()>"; // bool
        public const string CMD_GET_FIRMWARE_VERSION = "<006()>"; // string
        /// <summary>
        /// Filled with a value in DATE_TIME_FORMAT, whose comma separates the date field from the
        /// time field inside the parentheses.
        /// </summary>
        public const string CMD_DATE_TIME = "<008({0})>"; // yyyy-MM-dd, HH:mm:ss
        public const string CMD_GET_NUMBER_OF_RESULTS = "<012()>"; // uint
        public const string CMD_GET_RESULT = "<013({0})>"; // {0}=index, returns size of bin file to be downloaded
        public const string CMD_DELETE_ALL_RESULTS = "<014({0})>";

        // general configuration
        public const string CMD_CALIBRATION_LEVEL = "<100({0})>"; // dB SPL
        public const string CMD_DISPLAY_SIZE = "<102({0})>";
        public const string CMD_DISPLAY_TIMEOUT = "<103({0})>"; // s
        public const string CMD_DISPLAY_SCROLLING = "<104({0})>";
        public const string CMD_PAUSE_MODE = "<106({0})>";
        public const string CMD_AUTO_LOCK_MODE = "<107({0})>";
        public const string CMD_USER_LINE_1 = "<108({0})>";
        public const string CMD_USER_LINE_2 = "<109({0})>";
        
        // octave
        public const string CMD_OCTAVE_MODE = "<110({0})>";
        public const string CMD_OCTAVE_FREQ_WEIGHT = "<111({0})>";
        public const string CMD_OCTAVE_TIME_WEIGHT = "<112({0})>";

        // dosimeter
        public const string CMD_DOSIMETER_MODE = "<113({0}{1}{2})>";
        public const string CMD_DOSIMETER_SETUP = "<114({0}{1}{2})>";
        public const string CMD_DOSIMETER_CUSTOM_NAME = "<115({0}{1}{2})>";
        public const string CMD_DOSIMETER_CUSTOM_THRESHOLD = "<116({0}{1}{2})>";
        public const string CMD_DOSIMETER_CUSTOM_CRITERION = "<117({0}{1}{2})>";
        public const string CMD_DOSIMETER_CUSTOM_EXCHANGE_RATE = "<118({0}{1}{2})>";
        public const string CMD_DOSIMETER_CUSTOM_EXCEEDANCE_LEVEL = "<119({0}{1}{2})>";
        public const string CMD_DOSIMETER_CUSTOM_PROJECTED_WORK_TIME = "<120({0}{1}{2})>";
        public const string CMD_DOSIMETER_CUSTOM_ISO_CRITERION = "<121({0}{1}{2})>";
        public const string CMD_DOSIMETER_CUSTOM_DISPLAY_GENERAL = "<122({0}{1}{2})>";
        public const string CMD_DOSIMETER_CUSTOM_DISPLAY_DOSE = "<123({0}{1}{2})>";

        // events
        public const string CMD_AUDIO_NOTE_MODE = "<124({0})>";
        public const string CMD_AUDIO_EVENT_MODE = "<125({0})>";
        public const string CMD_AUDIO_EVENT_SOURCE = "<126({0})>";
        public const string CMD_AUDIO_TRIGGER_LEVEL = "<127({0})>";
        public const string CMD_AUDIO_RETRIGGER_INTERVAL = "<128({0})>";
        public const string CMD_ALARM_GLOBAL_MODE = "<129({0})>";
        public const string CMD_ALARM_MODE = "<130({0}{1}{2})>";
        public const string CMD_ALARM_SOURCE = "<131({0}{1}{2})>";
        public const string CMD_ALARM_LOWER_LIMIT = "<132({0}{1}{2})>";
        public const string CMD_ALARM_UPPER_LIMIT = "<133({0}{1}{2})>";

        // timer
        public const string CMD_TIMER_GLOBAL_MODE = "<134({0})>";
        public const string CMD_TIMER_GLOBAL_TYPE = "<135({0})>";
        public const string CMD_TIMER_FIXED_MEASUREMENT_DURATION = "<136({0})>";
        public const string CMD_TIMER_PROGRAM_TIMER_START_DAY = "<137({0})>";
        public const string CMD_TIMER_PROGRAM_TIMER_START_TIME = "<138({0})>";
        public const string CMD_TIMER_PROGRAM_TIMER_END_TIME = "<139({0})>";

        // bluetooth
        public const string CMD_BLUETOOTH_MENU = "<148({0})>";

        // config
        public const string CMD_CONFIG_AUDIO_MENU_ACCESS_REMOVED = "<152({0})>";
        public const string CMD_CONFIG_MENU_ACCESS = "<153({0})>";

        // profiles
        public const string CMD_PROFILE_INTERVAL = "<155({0})>";
      
        public const string CMD_BLUETOOTH_MODE = "<156({0})>";
      


        /// <summary>
        /// Model tag strings that InsightUuidToModelTag returns for its recognised ids.
        /// </summary>
        public const string MODEL_STD_TAG = "dBadge2";
        public const string MODEL_PLUS_TAG = "dBadge2 Plus";
        public const string MODEL_PRO_TAG = "dBadge2 Pro";
        public const string MODEL_LITE_TAG = "dBadge2 Lite";

        /// <summary>
        /// The comma here is the protocol's field separator, so a formatted date-time is sent as
        /// two fields.
        /// </summary>
        public const string DATE_TIME_FORMAT = "yyyy-MM-dd,HH:mm:ss";

        /// <summary>
        /// Returned by WaitForByte and used by ReadMessageString as "no byte yet". It lies outside
        /// 0–255, so it can share an int with a real byte value.
        /// </summary>
        public const int EOF = -1;

        /// <summary>
        /// Same width as the zero-padded {6:0000000} field of RESULT_FILENAME_FORMAT.
        /// </summary>
        public const int SERIAL_NUMBER_LEN = 7;
        


        /// <summary>
        /// 3.0103 / log10(2) is about 10.0, and Q_OF_Q5 is about 16.61. In both cases 10 raised to
        /// (Q divided by the constant) equals 2, so a Q dB step maps to a doubling.
        /// </summary>
        public static double Q_OF_Q3 = 3.0103 / Math.Log10(2);
        public static double Q_OF_Q5 = 5 / Math.Log10(2);

        /// <summary>
        /// Scale between stored uint16 values and dB: a raw 32000 reads as 100.0, and 65535 reads
        /// as about 204.8.
        /// </summary>
        public static double FACTOR_320 = 320.0;

        #region enums

        public enum EOctaveFrequencyWeighting
        {
            A,
            Z
        }

        public enum EOctaveTimeWeighting
        {
            Fast,
            Slow
        }

        /// <summary>
        /// Monday is 0 and Sunday is 6, unlike System.DayOfWeek where Sunday is 0, so a direct cast
        /// between the two shifts the day by one.
        /// </summary>
        public enum EDayOfTheWeek
        {
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday,
            Sunday,
        }

        public enum ERetriggerInterval
        {
            Seconds30,
            Minutes1,
            Minutes2,
            Minutes5,
            Minutes10,
            Minutes20,
        }

        public enum ESize
        {
            Compact,
            Large
        }
        public enum EScrolling
        {
            Keypress,
            Automatic
        }

        /// <summary>
        /// Members Seconds5 to Minutes5 take the implicit values 0 to 4, and AlwaysOn is set apart
        /// at 99.
        /// </summary>
        public enum ETimeout
        {
            Seconds5,
            Seconds10,
            Seconds20,
            Minutes1,
            Minutes5,
            AlwaysOn = 99,
        }

        /// <summary>
        /// The ids are explicit and have gaps, so casting an integer outside this list gives an
        /// enum value with no name.
        /// </summary>
        public enum EParameterId
        {
            Las = 11,
            Laf = 12,
            Laeq = 13,
            LcPeak = 17,
            LzPeak = 18,
            LafMax = 19,
            LasMax = 20,
            Lavg = 40,
            Twa8Hrs = 41,
            Twa8HrsProjected = 42,
            Lepd = 47,
            LepdProjected = 48,
            Lex8Hrs = 49,
            Lex8HrsProjected = 50,
        }

        public enum ETimerMode
        {
            FixedMeasurementDuration,
            ProgramTimer
        }


        /// <summary>
        /// The char literal ';' gives OneMinute the numeric value 59, while OneSecond is 0.
        /// </summary>
        public enum EProfileInterval
        {
            OneSecond = 0x00,
            OneMinute = ';'
        }

        /// <summary>
        /// The order fixes the numeric values (OK = 0 through DeviceInWrongState = 8).
        /// ExtractResultCode casts the number after "ERR," straight to this enum, so "ERR,6"
        /// becomes SecurityLocked.
        /// </summary>
        public enum EResultCode
        {
            OK = 0x00,
            MalformedMessage,
            UnrecognisedCommand,
            UninplementedCommand,
            BufferOverrun,
            IncorrectData,
            SecurityLocked,
            UnsupportedOption,
            DeviceInWrongState,
        }

        #endregion


        #region to convert InSight UUID to model tag

        /// <summary>
        /// Matches the id exactly and case-sensitively. A null or unrecognised id falls through
        /// every case and returns an empty string.
        /// </summary>
        public static string InsightUuidToModelTag(string uuid)
        {
            string retVal = "";
            switch (uuid)
            {
                case "318xaabe-eee4-4bba-a742-c75d5bc32ef4":
                    retVal = MODEL_STD_TAG;
                    break;

                case "319ybabe-eee5-5bdb-a842-c85d6bc42ef5":
                    retVal = MODEL_PLUS_TAG;
                    break;

                case "320zcabe-eee6-6bec-a942-c95d7bc52ef6":
                    retVal = MODEL_PRO_TAG;
                    break;

                case "CAN-NEVER-HAPPEN":
                    retVal = MODEL_LITE_TAG;
                    break;
            }
            return retVal;
        }

        #endregion

        #region to scan for a com port
        // returns a list of available port that match the PID and VID of the dBadge2
        public static bool ScanForComPorts(out List<string> ports)
        {
            // sample VID_1781&PID_0F19&MI_00\7&156ce95&0&0000
            Regex rx = new Regex(string.Format(@"^VID_{0}.PID_{1}", VID, PID), RegexOptions.IgnoreCase);
            // Collects every PortName value found under a matching registry device, whether or not
            // that device is attached now.
            List<string> registeredComPorts = new List<string>();
            List<string> retVal = new List<string>();
            try
            {
                // Walks HKLM\SYSTEM\CurrentControlSet\Enum\<enumerator>\<device
                // id>\<instance>\Device Parameters. Only device ids matching the VID/PID pattern
                // are opened further, and the '.' in the pattern matches the '&' of the sample id.
                RegistryKey rk = Registry.LocalMachine;
                if (rk != null)
                {
                    RegistryKey rkEnum = rk.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum");

                    if (rkEnum != null)
                    {
                        foreach (string enumeratorName in rkEnum.GetSubKeyNames())
                        {
                            RegistryKey rkSubKey = rkEnum.OpenSubKey(enumeratorName);
                            if (rkSubKey != null)
                            {
                                foreach (string deviceId in rkSubKey.GetSubKeyNames())
                                {
                                    Match m = rx.Match(deviceId);
                                    if (m.Success)
                                    {
                                        RegistryKey rkDevice = rkSubKey.OpenSubKey(deviceId);
                                        if (rkDevice != null)
                                        {
                                            foreach (string instanceId in rkDevice.GetSubKeyNames())
                                            {
                                                RegistryKey rkInstance = rkDevice.OpenSubKey(instanceId);
                                                if (rkInstance != null)
                                                {
                                                    RegistryKey rkDevParms = rkInstance.OpenSubKey("Device Parameters");
                                                    if (rkDevParms != null)
                                                    {
                                                        registeredComPorts.Add((string)rkDevParms.GetValue("PortName"));
                                                        rkDevParms.Close();
                                                    }
                                                    rkInstance.Close();
                                                }
                                            }
                                            rkDevice.Close();
                                        }
                                    }
                                }
                                rkSubKey.Close();
                            }
                        }
                        rkEnum.Close();
                    }
                    rk.Close();
                }
            }
            catch (System.Security.SecurityException err)
            {
                // On any failure, the out list is set to an emptied list and false is returned, so
                // callers never receive a partial scan.
                ApplicationTraceWriter.Error("Instruments.ScanForComPorts()", string.Format("{0} {1}", err.Message, err.StackTrace));
                ports = retVal;
                ports.Clear();
                return false;
            }
            catch (System.Exception err)
            {
                ApplicationTraceWriter.Error("Instruments.ScanForComPorts()", string.Format("{0} {1}", err.Message, err.StackTrace));
                ports = retVal;
                ports.Clear();
                return false;
            }

            try
            {
                // Registry names are intersected with the port names the system reports now, so
                // only ports that currently exist are returned.
                List<string> currentComPorts = new List<string>(SerialPort.GetPortNames());
                foreach (string port in registeredComPorts)
                {
                    if (currentComPorts.Contains(port))
                    {
                        retVal.Add(port);
                    }
                }
            }
            catch (System.Exception err)
            {
                ApplicationTraceWriter.Error("Instruments.ScanForComPorts()", string.Format("{0} {1}", err.Message, err.StackTrace));
                ports = retVal;
                ports.Clear();
                return false;
            }
            ports = retVal;
            return true;
        }
        #endregion

        #region protocol support

        #region port management
        /// <summary>
        /// The single SerialPort shared by every static method. Opening one port name and closing
        /// it applies to all callers.
        /// </summary>
        static SerialPort port = new SerialPort();
        /// <summary>
        /// Sets 115200 baud, 8 data bits, no parity, one stop bit and no handshake. OpenPort
        /// reapplies these on every call, before it checks whether the port is open.
        /// </summary>
        private static void InitialisePort()
        {
            if (port != null)
            {
                // set fixed parameters
                port.BaudRate = 115200;
                port.DataBits = 8;
                port.Handshake = Handshake.None;
                port.Parity = Parity.None;
                port.StopBits = StopBits.One;
                port.ReadTimeout = 500;
                port.WriteTimeout = 500;
            }
        }

        /// <summary>
        /// If the port is already open, it returns true without switching to portName, so a caller
        /// must call ClosePort first to change ports. A null name returns false, and an exception
        /// from Open is logged and returns false.
        /// </summary>
        public static bool OpenPort(string portName)
        {
            try
            {
                if (portName == null)
                {
                    return false;
                }
                if (port != null)
                {
                    InitialisePort();
                    if (port.IsOpen)
                    {
                        return true;
                    }
                    // open port
                    port.PortName = portName;
                    port.Open();
                    return true;
                }
            }
            catch (System.Exception err)
            {
                ApplicationTraceWriter.Error("Instrument.OpenPort()", string.Format("{0} {1}", err.Message, err.StackTrace));
            }
            return false;
        }
        /// <summary>
        /// Returns true whether the port was open or already closed. It returns false only when the
        /// port object is null or Close throws.
        /// </summary>
        public static bool ClosePort()
        {
            try
            {
                if (port != null)
                {
                    // close port
                    if (port.IsOpen)
                    {
                        port.Close();
                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception err)
            {
                ApplicationTraceWriter.Error("Instrument.ClosePort()", string.Format("{0} {1}", err.Message, err.StackTrace));
            }
            return false;
        }
        #endregion
        #region ping & identify functions
        /// <summary>
        /// Opens the port, reads the serial number and closes the port again. The port therefore
        /// ends up closed even if it was open before the call. It returns true only for an exact,
        /// case-sensitive match.
        /// </summary>
        public static bool PingPort(string portIn, string serialNumberIn)
        {
            string serialNumber = null;
            if (port != null)
            {
                OpenPort(portIn);

                if (port.IsOpen)
                {
                    serialNumber = ReadSerialNumber();
                    ClosePort();
                }
            }

            if ((serialNumber != null) && (serialNumber.Equals(serialNumberIn)))
                return true;
            return false;
        }
        #endregion
        #region query & update main functions
        /// <summary>
        /// The reply data is stored in value only when the caller passes a non-null value, so the
        /// caller must initialise it (for example to "") to receive anything. A closed port gives
        /// DeviceInWrongState without writing anything.
        /// </summary>
        public static EResultCode ExecuteQuery(string command, ref string value, bool skipIndex = false)
        {
            string data = "";
            if (command == null)
            {
                return EResultCode.MalformedMessage;
            }
            if (port != null && port.IsOpen)
            {
                port.WriteLine(command);
                data = ReadMessageString(port);
                data = ExtractMessageData(data);
                // Strips a leading index field. For example, the data "2,ABC" becomes "ABC", and
                // data with no comma is left whole.
                if (skipIndex && data != null)
                {
                    int commaIndex = data.IndexOf(Instrument.PROTOCOL_DATA_SEPARATOR_CHAR);
                    if (commaIndex >= 0)
                    {
                        data = data.Substring(commaIndex + 1);
                    }
                }
                if (value != null)
                {
                    value = data;
                }
                // The code is taken from the data after any stripping. Data that is neither "OK"
                // nor "ERR,n" counts as OK, so a plain payload succeeds.
                return ExtractResultCode(data);
            }
            else
            {
                return EResultCode.DeviceInWrongState;
            }
        }

        /// <summary>
        /// Parses only when the reply code is OK. On any other code, value is set to 0 and that
        /// code is returned. If the data does not parse as an int, IncorrectData is returned and
        /// value is left unchanged.
        /// </summary>
        public static EResultCode ExecuteQuery(string command, ref int value, bool skipIndex = false)
        {
            int val = 0;
            if (command == null)
            {
                return EResultCode.MalformedMessage;
            }
            if (port != null && port.IsOpen)
            {
                port.WriteLine(command);
                string data = ReadMessageString(port);
                data = ExtractMessageData(data);
                // Evaluated before stripping, so an "ERR,n" reply is recognised even when
                // skipIndex is set.
                EResultCode resultCode = ExtractResultCode(data);
                if (resultCode == EResultCode.OK)
                {
                    if (skipIndex)
                    {
                        int commaIndex = data.IndexOf(Instrument.PROTOCOL_DATA_SEPARATOR_CHAR);
                        if (commaIndex >= 0)
                        {
                            data = data.Substring(commaIndex + 1);
                        }
                    }
                    if (!int.TryParse(data, out val))
                    {
                        return EResultCode.IncorrectData;
                    }
                }
                value = val;
                return resultCode;
            }
            else
            {
                return EResultCode.DeviceInWrongState;
            }
        }

        /// <summary>
        /// Same flow as the int overload, but parsing uses the invariant culture, so '.' is the
        /// decimal mark whatever the machine locale is.
        /// </summary>
        public static EResultCode ExecuteQuery(string command, ref double value, bool skipIndex = false)
        {
            double val = 0;
            if (command == null)
            {
                return EResultCode.MalformedMessage;
            }
            if (port != null && port.IsOpen)
            {
                port.WriteLine(command);
                string data = ReadMessageString(port);
                data = ExtractMessageData(data);
                EResultCode resultCode = ExtractResultCode(data);
                if (resultCode == EResultCode.OK)
                {
                    if (skipIndex)
                    {
                        int commaIndex = data.IndexOf(Instrument.PROTOCOL_DATA_SEPARATOR_CHAR);
                        if (commaIndex >= 0)
                        {
                            data = data.Substring(commaIndex + 1);
                        }
                    }
                    // AllowThousands accepts the grouping comma, so "1,234.5" parses as 1234.5.
                    // When skipIndex already removed an index field, the text after it is parsed.
                    if (!double.TryParse(data, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out val))
                    {
                        return EResultCode.IncorrectData;
                    }
                }
                value = val;
                return resultCode;
            }
            else
            {
                return EResultCode.DeviceInWrongState;
            }
        }

        /// <summary>
        /// Sends a command that returns no value. The returned code comes from the reply data, and
        /// a missing or unframed reply gives IncorrectData.
        /// </summary>
        public static EResultCode ExecuteUpdate(string command)
        {
            if (command == null)
            {
                return EResultCode.MalformedMessage;
            }
            if (port != null && port.IsOpen)
            {
                port.WriteLine(command);
                string data = ReadMessageString(port);
                data = ExtractMessageData(data);
                return ExtractResultCode(data);
            }
            else
            {
                return EResultCode.DeviceInWrongState;
            }
        }

        #endregion

        #region specific read functions
        /// <summary>
        /// Returns the raw text between the reply's parentheses. It returns null if the port is
        /// closed, the reply times out or the framing is incomplete. ReadSerialNumber and
        /// ReadFirmwareVersion follow the same pattern.
        /// </summary>
        public static string ReadModel()
        {
            string model = null;
            if (port != null && port.IsOpen)
            {
                port.WriteLine(CMD_GET_MODEL);
                model = ReadMessageString(port);
                model = ExtractMessageData(model);
            }
            return model;
        }

        public static string ReadSerialNumber()
        {
            string serialNumber = null;
            if (port != null && port.IsOpen)
            {
                port.WriteLine(CMD_GET_SERIAL_NUMBER);
                serialNumber = ReadMessageString(port);
                serialNumber = ExtractMessageData(serialNumber);
            }
            return serialNumber;
        }

        /// <summary>
        /// Returns -1 when the port is closed or the reply does not parse as an int. A -1 makes
        /// loops such as the one in ReadResultInfo run zero times.
        /// </summary>
        public static int ReadNumberOfResults()
        {
            if (port != null && port.IsOpen)
            {
                port.WriteLine(CMD_GET_NUMBER_OF_RESULTS);
                string data = ReadMessageString(port);
                data = ExtractMessageData(data);
                int numResults;
                if (int.TryParse(data, out numResults))
                {
                    return numResults;
                }
            }
            return -1;
        }

        public static string ReadFirmwareVersion()
        {
            string firmwareVersion = null;
            if (port != null && port.IsOpen)
            {
                port.WriteLine(CMD_GET_FIRMWARE_VERSION);
                firmwareVersion = ReadMessageString(port);
                firmwareVersion = ExtractMessageData(firmwareVersion);
            }
            return firmwareVersion;
        }
        #endregion

        #region result info read functions
        /// <summary>
        /// Sends CMD_GET_RESULT with the index, so index 3 gives "&lt;013(3)&gt;", and parses the
        /// reply data as the size of the file to download. It returns 0 for a negative index, a
        /// closed port, no reply or an unparseable size, so 0 cannot tell failure apart from an
        /// empty file.
        /// </summary>
        public static uint RequestResultDownload(int resultIndex)
        {
            uint fileSize = 0;
            if (resultIndex < 0)
            {
                return fileSize;
            }
            if (port != null && port.IsOpen)
            {
                port.WriteLine(string.Format(CMD_GET_RESULT, resultIndex));
                string data = ReadMessageString(port, PROTOCOL_READ_TIMEOUT_MS);
                data = ExtractMessageData(data);
                if (data == null)
                {
                    return 0U;
                }
                if (!UInt32.TryParse(data, out fileSize))
                {
                    return 0U;
                }
                return fileSize;
            }
            return fileSize;
        }

        /// <summary>
        /// Builds one tab-separated row for each stored result. It stops early and returns the rows
        /// collected so far when a packet is missing or a record fails to parse.
        /// </summary>
        public static List<string> ReadResultInfo()
        {
            List<string> retVal = new List<string>();

            int numOfResults = ReadNumberOfResults();

            // Uses a culture-sensitive string comparison of the version text. A null version sorts
            // before any string and so takes the branch that reports the data as unavailable.
            if (!(string.Compare(ReadFirmwareVersion(), "207.007.04.04") < 0))
            {
                for (int i = 0; i < numOfResults; i++)
                {
                    // wake up port
                    RequestResultDownload(i);
                    // For each result, the download is requested and then NAK, read, ACK, read,
                    // cancel is sent in that order. Only the first two data packets are used, and
                    // the cancel ends the transfer before the next index is requested.
                    SnapProtocol.SnapPacket packet1 = null;
                    SnapProtocol.SnapPacket packet2 = null;
                    WriteSnapNakPacket(); // get the instruments attention
                    packet1 = ReadNextSnapPacket();
                    WriteSnapAckPacket(); // ask for more
                    packet2 = ReadNextSnapPacket();
                    WriteSnapCancelPacket(); // finish download

                    if (packet1 == null || packet2 == null)
                    {
                        return retVal;
                    }

                    // glue 2 .bin files together
                    byte[] combineBytes = new byte[packet1.DataSize + packet2.DataSize];
                    // The bytes of packet 1 come first and the bytes of packet 2 follow
                    // immediately at offset packet1.DataSize, forming one contiguous block for the
                    // record parser.
                    Array.Copy(packet1.DataBytes, 0, combineBytes, 0, packet1.DataSize);
                    Array.Copy(packet2.DataBytes, 0, combineBytes, packet1.DataSize, packet2.DataSize);
                    
                    // write temp .bin file and read it in using Cumulative Constructor
                    CumulativeRecord cumu;
                    try
                    {
                        // A unique temporary file name avoids clashes between calls. The file is
                        // written, reopened for reading by CumulativeRecord, and then deleted.
                        string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + RESULT_BIN_EXT);
                        using (FileStream stream = new FileStream(tempPath, FileMode.Create))
                        {
                            using (BinaryWriter bWrite = new BinaryWriter(stream))
                            {
                                bWrite.Write(combineBytes);
                            }
                        }

                        using (FileStream stream = new FileStream(tempPath, FileMode.Open))
                        {
                            using (BinaryReader bRead = new BinaryReader(stream))
                            {
                                cumu = new CumulativeRecord(bRead, false);
                            }
                        }
                        File.Delete(tempPath);
                    }
                    catch (Exception err)
                    {
                        ApplicationTraceWriter.Error("Instrument.ReadResultInfo()", string.Format("{0} {1}", err.Message, err.StackTrace));
                        cumu = null;
                    }

                    // A parse failure or an invalid record ends the whole listing, not just this
                    // row.
                    if (cumu == null)
                    {
                        return retVal;
                    }
                    if (!cumu.Valid)
                    {
                        return retVal;
                    }
 
                    // Row format: 1-based index, start time, end time and run duration, separated
                    // by tabs.
                    retVal.Add(string.Format("{0}\t{1}\t{2}\t{3}", i + 1, cumu.StartTime, cumu.EndTime, cumu.RunDuration));
                }
            }
            else
            {
                for (int i = 0; i < numOfResults; i++)
                {
                    // Keeps the same four-column shape, with the unavailable text repeated in the
                    // last three columns through the reused {1}.
                    string nullStr = SRDownload.UnavailableWithThisFirmware;
                    retVal.Add(string.Format("{0}\t{1}\t{1}\t{1}", i + 1, nullStr));
                }
                
            }
            

            return retVal;
        }

        #endregion

        #region low level read functions
        /// <summary>
        /// Reads and discards bytes until the wanted value arrives, polling until the
        /// PROTOCOL_READ_TIMEOUT_MS deadline. It returns the byte, or EOF on timeout or when the
        /// port is closed.
        /// </summary>
        public static int WaitForByte(byte byteToWaitFor)
        {
            int timeoutMs = PROTOCOL_READ_TIMEOUT_MS;
            DateTime endTime = DateTime.Now.AddMilliseconds(timeoutMs);

            if (port != null && port.IsOpen)
            {
                while (DateTime.Now < endTime)
                {
                    if (port.BytesToRead > 0)
                    {
                        int data = port.ReadByte();
                        if (data == byteToWaitFor)
                        {
                            return data;
                        }
                    }
                }
            }
            return EOF;
        }
        /// <summary>
        /// Waits until at least count bytes are buffered and then reads them in one call. It
        /// returns null on timeout or when the port is closed.
        /// </summary>
        public static byte[] ReadBytes(int count)
        {
            int timeoutMs = PROTOCOL_READ_TIMEOUT_MS;
            DateTime endTime = DateTime.Now.AddMilliseconds(timeoutMs);

            if (port != null && port.IsOpen)
            {
                while (DateTime.Now < endTime)
                {
                    if (port.BytesToRead >= count)
                    {
                        byte[] data = new byte[count];
                        port.Read(data, 0, count);
                        return data;
                    }
                }
            }
            return null;
        }

        
        #endregion

        #region protocol processing utility functions
        /// <summary>
        /// Uses the default PROTOCOL_READ_TIMEOUT_MS deadline.
        /// </summary>
        public static string ReadMessageString(SerialPort port)
        {
            return ReadMessageString(port, PROTOCOL_READ_TIMEOUT_MS);
        }

        /// <summary>
        /// Returns the whole frame, including '&lt;' and '&gt;'. For example, the incoming bytes
        /// "xx&lt;006(1.0)&gt;" yield "&lt;006(1.0)&gt;". Bytes before the first '&lt;' are
        /// ignored, and a timeout returns null.
        /// </summary>
        public static string ReadMessageString(SerialPort port, int timeoutMs)
        {
            if (!port.IsOpen)
            {
                return null;
            }
            string message = string.Empty;
            bool startFound = false;

            DateTime endTime = DateTime.Now.AddMilliseconds(timeoutMs);

            while (DateTime.Now < endTime)
            {
                int data = EOF;
                if (port.BytesToRead > 0)
                {
                    data = port.ReadByte();
                }
                if (data != EOF)
                {
                    switch (data)
                    {
                        // A second '<' before any '>' abandons the reply and returns null.
                        case ((int)PROTOCOL_MESSAGE_START_CHAR):
                            if (startFound)
                                // unexpected
                                return null;
                            else
                            {
                                message += ((char)data).ToString();
                                startFound = true;
                            }
                            break;
                        // A '>' seen before any '<' is skipped, so stray end characters do not
                        // produce an empty message.
                        case ((int)PROTOCOL_MESSAGE_END_CHAR):
                            if (startFound)
                            {
                                message += ((char)data).ToString();
                                return message;
                            }
                            break;
                        default:
                            if (startFound)
                                message += ((char)data).ToString();

                            break;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Takes the text between the first '(' and the last ')', so "&lt;012(4)&gt;" gives "4" and
        /// "&lt;004()&gt;" gives "". It returns null for a null message, a missing bracket, or a
        /// ')' that comes before the '('.
        /// </summary>
        public static string ExtractMessageData(string message)
        {
            if (message == null)
            {
                return null;
            }
            int dataStart = message.IndexOf(PROTOCOL_DATA_START_CHAR);
            if (dataStart < 0)
            {
                return null;
            }
            int dataEnd = message.LastIndexOf(PROTOCOL_DATA_END_CHAR);
            if (dataEnd < 0)
            {
                return null;
            }
            if (dataEnd < dataStart)
            {
                return null;
            }
            return message.Substring(dataStart + 1, dataEnd - dataStart - 1);
        }
        /// <summary>
        /// Null data gives IncorrectData, and data exactly equal to "OK" gives OK.
        /// </summary>
        public static EResultCode ExtractResultCode(string data)
        {
            if (data == null)
            {
                return EResultCode.IncorrectData;
            }
            if (data.Equals(REPLY_OK))
            {
                return EResultCode.OK;
            }
            // handle error
            else if (data.StartsWith("ERR,"))
            {
                int errNumber;
                // "ERR," must be followed by an integer, as in "ERR,7" giving UnsupportedOption.
                // "ERR," alone or with non-numeric text gives IncorrectData.
                if (data.Length > 4 && int.TryParse(data.Substring(4), out errNumber))
                {
                    return (EResultCode)errNumber;
                }
                return EResultCode.IncorrectData;
            }
            // Any other text is treated as a successful value reply.
            return EResultCode.OK;
        }
        #endregion

        #region snap protocol specifics

        /// <summary>
        /// Waits for the packet start byte, reads the remaining PacketSize - 1 bytes, and rebuilds
        /// the full packet with the start byte at index 0. It returns the packet only when
        /// ReplaceBytes accepts those bytes, and null otherwise.
        /// </summary>
        public static SnapProtocol.SnapPacket ReadNextSnapPacket()
        {
            if (port != null && port.IsOpen)
            {
                // wait for a possible data packet
                int startChar = WaitForByte(84);
                // read in DataPacket
                if (startChar != Instrument.EOF)
                {
                    SnapProtocol.SnapDataPacket dataPacket = new SnapProtocol.SnapDataPacket();
                    byte[] data = Instrument.ReadBytes(dataPacket.PacketSize - 1); // -1 because we read in start char already
                    if (data == null)
                    {
                        return null;
                    }
                    byte[] packetBytes = new byte[dataPacket.PacketSize];
                    packetBytes[0] = (byte)startChar;
                    Array.Copy(data, 0, packetBytes, 1, data.Length);
                    if (dataPacket.ReplaceBytes(packetBytes))
                    {
                        return dataPacket;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Sends the NAK that ReadResultInfo uses to start a transfer. It returns false without
        /// writing when the port is closed.
        /// </summary>
        public static bool WriteSnapNakPacket()
        {
            if (port != null && port.IsOpen)
            {
                SnapProtocol.SnapAckPacket ackPacket = new SnapProtocol.SnapAckPacket() { Ack = SnapProtocol.E_ACK.E_ACK_NAK_RESPONSE }; // I know this seems back to front but Snap overloads the response nak ack thing
                byte[] packet = ackPacket.PacketBytes;
                port.Write(packet, 0, packet.Length);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends the ACK that asks for the next packet. It returns false when the port is closed.
        /// </summary>
        public static bool WriteSnapAckPacket()
        {
            if (port != null && port.IsOpen)
            {
                SnapProtocol.SnapAckPacket ackPacket = new SnapProtocol.SnapAckPacket() { Ack = SnapProtocol.E_ACK.E_ACK_ACK_RESPONSE }; // I know this seems back to front but Snap overloads the response nak ack thing
                byte[] packet = ackPacket.PacketBytes;
                port.Write(packet, 0, packet.Length);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sends a cancel packet, which ReadResultInfo uses to stop the transfer after two packets.
        /// </summary>
        public static bool WriteSnapCancelPacket()
        {
            if (port != null && port.IsOpen)
            {
                SnapProtocol.SnapCancelPacket cancelPacket = new SnapProtocol.SnapCancelPacket();
                byte[] packet = cancelPacket.PacketBytes;
                port.Write(packet, 0, packet.Length);
                return true;
            }
            return false;
        }
        #endregion

        #endregion // protocol support

    }
}
