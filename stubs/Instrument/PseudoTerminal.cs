// Stands in for the instrument's USB serial port: a pseudo-terminal whose slave side is linked as
// /dev/ttyUSB<n> and registered under the instrument's USB VID/PID in Mono's emulated registry, so
// the program finds and opens it as it would the real port.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace InstrumentStandIn
{
    /// <summary>
    /// The instrument's end of the serial line. Dispose removes the link and the registry entry.
    /// </summary>
    public sealed class PseudoTerminal : IDisposable
    {
        private const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int ptsname_r(int fd, byte[] buf, IntPtr len);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);
        [DllImport("libc", SetLastError = true)] private static extern int symlink(string target, string linkPath);
        [DllImport("libc", SetLastError = true)] private static extern int unlink(string path);

        private readonly int _master, _slave;
        private readonly string _registryKey;

        /// <summary>The port name the program opens, e.g. /dev/ttyUSB77.</summary>
        public string PortName { get; }

        /// <summary>
        /// Opens a raw pseudo-terminal, links portName to its slave side and registers portName in
        /// the registry kept under registryRoot (Mono's MONO_REGISTRY_PATH).
        /// </summary>
        public PseudoTerminal(string portName, string registryRoot)
        {
            PortName = portName;
            _master = posix_openpt(O_RDWR | O_NOCTTY);
            byte[] name = new byte[128];
            if (_master < 0 || grantpt(_master) != 0 || unlockpt(_master) != 0 || ptsname_r(_master, name, (IntPtr)name.Length) != 0)
            {
                throw new IOException("No pseudo-terminal: errno " + Marshal.GetLastWin32Error());
            }
            string slavePath = Encoding.ASCII.GetString(name, 0, Array.IndexOf(name, (byte)0));
            // Holding the slave open keeps the line up while the program has the port closed.
            _slave = open(slavePath, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            tcgetattr(_slave, termios);
            cfmakeraw(termios);
            tcsetattr(_slave, 0, termios);

            unlink(portName);
            if (symlink(slavePath, portName) != 0)
            {
                throw new IOException("Cannot link " + portName + ": errno " + Marshal.GetLastWin32Error());
            }

            _registryKey = Path.Combine(registryRoot, "LocalMachine", "system", "currentcontrolset", "enum", "usb",
                "vid_1781&pid_0f19&mi_00", Path.GetFileName(portName).ToLowerInvariant());
            Directory.CreateDirectory(Path.Combine(_registryKey, "device parameters"));
            File.WriteAllText(Path.Combine(_registryKey, "device parameters", "values.xml"),
                "<values>\n<value name=\"PortName\" type=\"string\">" + portName + "</value>\n</values>\n");
        }

        /// <summary>Reads what the program sent; returns 0 when nothing came within timeoutMs.</summary>
        public int Read(byte[] buffer, int timeoutMs)
        {
            PollFd[] fds = { new PollFd { fd = _master, events = POLLIN } };
            if (poll(fds, 1, timeoutMs) <= 0)
            {
                return 0;
            }
            return Math.Max(0, (int)read(_master, buffer, (IntPtr)buffer.Length));
        }

        /// <summary>Sends bytes to the program.</summary>
        public void Write(byte[] data)
        {
            for (int sent = 0; sent < data.Length;)
            {
                byte[] rest = new byte[data.Length - sent];
                Array.Copy(data, sent, rest, 0, rest.Length);
                int count = (int)write(_master, rest, (IntPtr)rest.Length);
                if (count < 0)
                {
                    throw new IOException("Write failed: errno " + Marshal.GetLastWin32Error());
                }
                sent += count;
            }
        }

        public void Dispose()
        {
            unlink(PortName);
            if (Directory.Exists(_registryKey))
            {
                Directory.Delete(_registryKey, true);
            }
            close(_slave);
            close(_master);
        }
    }
}
