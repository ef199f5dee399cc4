using System.IO;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Arguments passed to Worker to read the result files.
    /// </summary>
    public class ReadResultWorkerArguments
    {
        /// <summary>
        /// The full path of the result file. Its extension decides which profile file is opened
        /// beside it.
        /// </summary>
        public string Path { get; set; }
    }
}
