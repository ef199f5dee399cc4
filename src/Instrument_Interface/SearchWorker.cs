using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Lanrotia.NoiseSafe.ApplicationTrace;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Arguments passed to SearchWorker to enable/diable silent devic
    /// detection etc.
    /// </summary>
    public class SearchWorkerArguments
    {
        /// <summary>
        /// When true, the search reports no error messages to the user.
        /// </summary>
        public bool Silent; // Don't show any error messages
    }

    /// <summary>
    /// The SearchWorkerResult passed back to the main GUI thread
    /// </summary>
    public class SearchWorkerResult
    {
        public bool Silent;
        /// <summary>
        /// Starts empty rather than null, so a search that finds nothing hands back an empty list.
        /// </summary>
        public System.Collections.Generic.List<DescriptionTextListDataItem> Devices { get; set; }
        public System.Data.DataSet dataSet;
        public SearchWorkerResult()
        {
            Devices = new List<DescriptionTextListDataItem>();
        }

    }   // SearchWorkerResult
}   // Instrument_Interface
