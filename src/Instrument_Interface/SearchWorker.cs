using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Lanrotia.NoiseSafe.ApplicationTrace;
using Lanrotia.NoiseSafe.String_Resources;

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

    /// <summary>
    /// Finds the instruments on the serial ports registered under the instrument's VID/PID and
    /// reads each one's identity and result list. Progress reports carry a string message.
    /// </summary>
    class SearchWorker : BackgroundWorker
    {
        public event EventHandler OnReportProgress;
        public event EventHandler OnReportComplete;

        /// <summary>
        /// The first firmware that lists its results and has the newer settings.
        /// </summary>
        private const string CURRENT_FIRMWARE = "207.007.04.04";

        public SearchWorker()
            : base()
        {
            WorkerSupportsCancellation = true;
            WorkerReportsProgress = true;
        }

        /// <summary>
        /// Each device found adds a list item carrying its SearchWorkerTag, and a table of its
        /// results named after its port: ID (1-based), StartTime, EndTime, RunDuration. Ports that
        /// answer an error or nothing are skipped. Cancelling is checked between ports.
        /// </summary>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            SearchWorkerArguments arguments = e.Argument as SearchWorkerArguments;
            SearchWorkerResult result = new SearchWorkerResult();
            result.Silent = (arguments != null) && arguments.Silent;
            result.dataSet = new DataSet();

            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "SearchWorker";
            }

            List<string> ports;
            if (Instrument.ScanForComPorts(out ports) == false)
            {
                ReportProgress(100, SRSearch.ProblemEncountered);
            }

            for (int portIndex = 0; portIndex < ports.Count; portIndex++)
            {
                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                ReportProgress((portIndex * 100) / ports.Count, SRSearch.CheckingDeviceFormat(ports[portIndex]));

                SearchWorkerTag tag = IdentifyDevice(ports[portIndex], result.dataSet);
                if (tag != null)
                {
                    result.Devices.Add(new DescriptionTextListDataItem
                    {
                        Text = SRSearch.TagSerialNumberFormat(tag.SerialNumber),
                        DescriptionText = string.Join(Environment.NewLine, SRSearch.TagModelFormat(tag.Model), SRSearch.TagFirmwareFormat(tag.Firmware),
                            SRSearch.TagPortNameFormat(tag.PortName), SRSearch.TagNumberOfResultsFormat(result.dataSet.Tables[tag.PortName].Rows.Count)),
                        Value = tag
                    });
                    ReportProgress(((portIndex + 1) * 100) / ports.Count, SRSearch.FoundDeviceFormat(tag.SerialNumber));
                }
            }

            e.Result = result;
        }

        /// <summary>
        /// Asks the device on the port for its serial number, model, firmware and result list, and
        /// derives what it supports: octave bands and audio on the Pro, the second and third
        /// dosimeters on all but the Lite, and the one-minute profile, configuration menu and
        /// Bluetooth from the current firmware on. Returns null when the port gives no identity or
        /// an error.
        /// </summary>
        private static SearchWorkerTag IdentifyDevice(string portName, DataSet dataSet)
        {
            SearchWorkerTag tag = null;
            try
            {
                if (Instrument.OpenPort(portName))
                {
                    // Each reply must be data, not an error (ERR,n) or nothing; a port that does not
                    // answer costs one read timeout, not three.
                    string serialNumber = Instrument.ReadSerialNumber();
                    string model = (Instrument.ExtractResultCode(serialNumber) == Instrument.EResultCode.OK) ? Instrument.ReadModel() : null;
                    string firmware = (Instrument.ExtractResultCode(model) == Instrument.EResultCode.OK) ? Instrument.ReadFirmwareVersion() : null;
                    if (Instrument.ExtractResultCode(firmware) == Instrument.EResultCode.OK)
                    {
                        DataTable table = new DataTable(portName);
                        table.Columns.Add("ID", typeof(int));
                        table.Columns.Add("StartTime");
                        table.Columns.Add("EndTime");
                        table.Columns.Add("RunDuration");
                        foreach (string line in Instrument.ReadResultInfo())
                        {
                            string[] fields = line.Split('\t');
                            table.Rows.Add(int.Parse(fields[0]), fields[1], fields[2], fields[3]);
                        }

                        bool currentFirmware = firmware.CompareTo(CURRENT_FIRMWARE) >= 0;
                        tag = new SearchWorkerTag
                        {
                            Version = "207098.05.00",
                            PortName = portName,
                            SerialNumber = serialNumber,
                            Model = model,
                            Firmware = firmware,
                            SupportsOneMinuteProfile = currentFirmware,
                            SupportsAudio = model == Instrument.MODEL_PRO_TAG,
                            SupportsOctave = model == Instrument.MODEL_PRO_TAG,
                            SupportsConfigMenu = currentFirmware,
                            SupportsBluetooth = currentFirmware,
                            SupportsBluetoothUpdate = currentFirmware,
                            SupportsD2D3 = model != Instrument.MODEL_LITE_TAG,
                            IsValid = true
                        };
                        dataSet.Tables.Add(table);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("SearchWorker.IdentifyDevice()", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                tag = null;
            }
            Instrument.ClosePort();
            return tag;
        }

        /// <summary>
        /// Raised on the thread that started the search, with the ProgressChangedEventArgs whose
        /// UserState is the message.
        /// </summary>
        protected override void OnProgressChanged(ProgressChangedEventArgs e)
        {
            base.OnProgressChanged(e);

            if (OnReportProgress != null)
            {
                OnReportProgress(this, e);
            }
        }

        /// <summary>
        /// Same thread rule. Result holds the SearchWorkerResult unless the search was cancelled.
        /// </summary>
        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            base.OnRunWorkerCompleted(e);

            if (OnReportComplete != null)
            {
                OnReportComplete(this, e);
            }
        }
    }   // SearchWorker
}   // Instrument_Interface
