namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Arguments returned when Worker to read the result report progress.
    /// </summary>
    public class ReadResultWorkerProgressArguments
    {
        /// <summary>
        /// Text to show when updateMessage is set. The two flags say which parts of the display the
        /// handler should refresh.
        /// </summary>
        public string message;
        public bool updateMessage;
        public bool updateProgress;
    }
}
