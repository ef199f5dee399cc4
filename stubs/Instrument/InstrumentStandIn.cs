// Stands in for the dosimeter (USB VID 1781 / PID 0F19) on its serial port. It answers the text
// commands <NNN(args)> and sends its stored results in SNAP packets, computing each answer from what
// it holds: the result files in its memory folder, its settings table and its clock.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace InstrumentStandIn
{
    /// <summary>
    /// A running instrument on a pseudo-terminal. Start it with the constructor, stop it with Dispose.
    /// </summary>
    public sealed class Instrument : IDisposable
    {
        private const byte SYNC = 0x54;
        private const int PACKET_DATA_SIZE = 512;
        private const string DATE_TIME_FORMAT = "yyyy-MM-dd,HH:mm:ss";

        private readonly PseudoTerminal _port;
        private readonly string _memoryFolder;
        private readonly SettingsTable _settings;
        private readonly Thread _thread;
        private volatile bool _stop;
        private TimeSpan _clockOffset = TimeSpan.Zero;
        private byte[] _transfer;
        private int _packetIndex;

        /// <summary>
        /// Opens the port (see PseudoTerminal) and starts answering on it.
        /// </summary>
        public Instrument(string portName, string memoryFolder, string settingsPath, string registryRoot)
        {
            _memoryFolder = memoryFolder;
            _settings = new SettingsTable(settingsPath);
            _port = new PseudoTerminal(portName, registryRoot);
            _thread = new Thread(Serve) { IsBackground = true, Name = "Instrument stand-in" };
            _thread.Start();
        }

        /// <summary>The instrument's clock: this machine's time moved by the last &lt;008&gt; setting.</summary>
        public DateTime Clock { get { return DateTime.Now + _clockOffset; } }

        public void Dispose()
        {
            _stop = true;
            _thread.Join();
            _port.Dispose();
        }

        /// <summary>
        /// Splits what arrives into text commands, from '&lt;' to '&gt;', and SNAP packets, from the
        /// sync byte over the 2 header bytes and the data bytes the header counts; anything else
        /// (the line ends after commands) is dropped.
        /// </summary>
        private void Serve()
        {
            byte[] buffer = new byte[1024];
            StringBuilder text = null;
            List<byte> packet = null;
            while (!_stop)
            {
                int count = _port.Read(buffer, 100);
                for (int i = 0; i < count; i++)
                {
                    byte b = buffer[i];
                    if (text != null)
                    {
                        if (b == '<')
                        {
                            text.Clear();
                        }
                        text.Append((char)b);
                        if (b == '>')
                        {
                            string message = text.ToString();
                            string id = new string(message.Skip(1).TakeWhile(char.IsDigit).ToArray());
                            _port.Write(Encoding.ASCII.GetBytes("<" + id + "(" + Answer(message) + ")>\r\n"));
                            text = null;
                        }
                    }
                    else if (packet != null)
                    {
                        packet.Add(b);
                        if (packet.Count >= 3 && packet.Count == 3 + Math.Min(packet[2] & 0x0F, 8))
                        {
                            OnPacket(packet);
                            packet = null;
                        }
                    }
                    else if (b == '<')
                    {
                        text = new StringBuilder("<");
                    }
                    else if (b == SYNC)
                    {
                        packet = new List<byte> { b };
                    }
                }
            }
        }

        /// <summary>
        /// NAK (ACK field 3) sends the current packet of the result being transferred, ACK (2) moves
        /// on to the next one, a cancel packet (data byte 0x18) ends the transfer.
        /// </summary>
        private void OnPacket(List<byte> packet)
        {
            if (packet.Count == 4 && packet[3] == 0x18)
            {
                _transfer = null;
                return;
            }
            switch (packet[1] & 0x03)
            {
                case 3: break;
                case 2: _packetIndex++; break;
                default: return;
            }
            int offset = _packetIndex * PACKET_DATA_SIZE;
            if (_transfer != null && offset < _transfer.Length)
            {
                // The last packet is padded to the full 512 data bytes.
                byte[] bytes = new byte[3 + PACKET_DATA_SIZE];
                bytes[0] = SYNC;
                bytes[2] = 0x0E;
                Array.Copy(_transfer, offset, bytes, 3, Math.Min(PACKET_DATA_SIZE, _transfer.Length - offset));
                _port.Write(bytes);
            }
        }

        /// <summary>
        /// Answers one command &lt;NNN(args)&gt; with the data to put in the reply's parentheses.
        /// Errors follow the program's result codes: ERR,1 malformed, ERR,2 unknown command,
        /// ERR,5 incorrect data.
        /// </summary>
        private string Answer(string message)
        {
            int open = message.IndexOf('(');
            int close = message.LastIndexOf(')');
            if (open < 0 || close < open)
            {
                return "ERR,1";
            }
            string id = message.Substring(1, open - 1);
            string args = message.Substring(open + 1, close - open - 1);
            string[] results = Directory.Exists(_memoryFolder) ? Directory.GetFiles(_memoryFolder).OrderBy(f => f, StringComparer.Ordinal).ToArray() : new string[0];
            int index;
            DateTime time;
            switch (id)
            {
                case "008":
                    if (args.Length == 0)
                    {
                        return Clock.ToString(DATE_TIME_FORMAT, CultureInfo.InvariantCulture);
                    }
                    if (!DateTime.TryParseExact(args, DATE_TIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                    {
                        return "ERR,5";
                    }
                    _clockOffset = time - DateTime.Now;
                    return "OK";
                case "012":
                    return results.Length.ToString(CultureInfo.InvariantCulture);
                case "013":
                    if (!int.TryParse(args, NumberStyles.None, CultureInfo.InvariantCulture, out index) || index >= results.Length)
                    {
                        return "ERR,5";
                    }
                    _transfer = File.ReadAllBytes(results[index]);
                    _packetIndex = 0;
                    return _transfer.Length.ToString(CultureInfo.InvariantCulture);
                case "014":
                    foreach (string result in results)
                    {
                        File.Delete(result);
                    }
                    return "OK";
            }
            return _settings.Answer(id, args);
        }

        /// <summary>
        /// Options: --port /dev/ttyUSBnn, --memory DIR, --settings FILE, --registry DIR (Mono's
        /// MONO_REGISTRY_PATH; the program must run with the same). Runs until SIGINT (Ctrl+C) or
        /// SIGTERM.
        /// </summary>
        public static int Main(string[] args)
        {
            string home = AppDomain.CurrentDomain.BaseDirectory;
            Dictionary<string, string> options = new Dictionary<string, string>
            {
                { "--port", "/dev/ttyUSB77" },
                { "--memory", Path.Combine(home, "Memory") },
                { "--settings", Path.Combine(home, "Settings.txt") },
                { "--registry", Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") ?? "/etc/mono/registry" },
            };
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (!options.ContainsKey(args[i]))
                {
                    Console.Error.WriteLine("Options: --port /dev/ttyUSBnn --memory DIR --settings FILE --registry DIR");
                    return 2;
                }
                options[args[i]] = args[i + 1];
            }
            using (new Instrument(options["--port"], options["--memory"], options["--settings"], options["--registry"]))
            {
                Console.WriteLine("Instrument on {0}, registered under {1}; Ctrl+C stops it.", options["--port"], options["--registry"]);
                UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) });
            }
            return 0;
        }
    }
}
