/*
 * Carries the record read by ReadResultWorker back to the caller.
 */
namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    public class ReadResultWorkerCompletedArguments
    {
        public ResultRecord ResultRecord { get; set; }
    }
}
