using System.Collections.Generic;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Input for reading CSV files: TreePath, the file Paths and the Hierarchy entries to apply.
    /// </summary>
    public class ReadCsvWorkerArguments
    {
        public string TreePath;
        public List<string> Paths;
        public List<ReadCsvWorker.EHierarchy> Hierarchy;
    }

    public class ReadCsvWorkerProgressArguments
    {
        public string message;
        public bool updateMessage;
        public bool updateProgress;
    }

    public class ReadCsvWorkerCompletedArguments
    {
        public int RequestedCount;
        public int CompletedCount;
    }
}
