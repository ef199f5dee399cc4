namespace Lanrotia.NoiseSafe.Search_Results
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using Image_Resources;
    using Instrument_Interface;
    using String_Resources;

    /// <summary>
    /// Carries the instrument picked in the search results, or null when none is left to pick.
    /// </summary>
    public class SelectedDeviceChangedEventArgs : EventArgs
    {
        public SelectedDeviceChangedEventArgs(SearchWorkerTag deviceInfo)
        {
            DeviceInfo = deviceInfo;
        }

        public SearchWorkerTag DeviceInfo { get; private set; }
    }

    /// <summary>
    /// The "Search Results" page: the instruments the last search found, the results stored on the
    /// selected one with a tick box each, and the actions on that instrument: download the ticked or
    /// all results, set its clock, delete all its results.
    /// </summary>
    public partial class SearchResults : UserControl
    {
        /// <summary>
        /// What started a search: the search button, after which the page is shown, or a silent
        /// request from the instrument configuration page.
        /// </summary>
        public enum ESearchTrigger
        {
            GuiButtonClick,
            BackgroundRequest
        }

        /// <summary>
        /// Raised with a SelectedDeviceChangedEventArgs whenever the selected instrument changes.
        /// </summary>
        public event EventHandler OnSelectedDeviceChanged;

        private SearchWorkerResult searchWorkerResult;
        private SearchWorkerTag selectedDevice;
        private ExecuteCommandWorker commandWorker;

        public SearchResults()
        {
            InitializeComponent();
            startTimeColumn.HeaderText = SRArchiveColumnNames.StartTime;
            endTimeColumn.HeaderText = SRArchiveColumnNames.EndTime;
            runDurationColumn.HeaderText = SRArchiveColumnNames.RunDuration;
            // A method group binds whichever handler type the list declares for this event.
            deviceList.SelectedIndexChanged += DeviceList_SelectedIndexChanged;
            ShowDevice(null);
        }

        /// <summary>
        /// Lists the instruments of a finished search and selects the first.
        /// </summary>
        public void AttachData(SearchWorkerResult result)
        {
            searchWorkerResult = result;
            deviceList.Items.Clear();
            foreach (DescriptionTextListDataItem device in result.Devices)
            {
                deviceList.Items.Add(device);
            }
            messageLabel.Text = (result.Devices.Count > 0) ? SRSearch.FoundDevicesFormat(result.Devices.Count) : SRSearch.PleasePutDeviceInDock;
            if (deviceList.Items.Count > 0)
            {
                deviceList.SelectedIndex = 0;
            }
            DeviceList_SelectedIndexChanged(deviceList, EventArgs.Empty);
        }

        /// <summary>
        /// The download arguments for the selected instrument: its port, the 1-based IDs of the
        /// ticked results (or of all its results) and the header stored with each file. Null when no
        /// instrument is selected or no result is picked.
        /// </summary>
        public DownloadWorkerArguments GetSelectedDeviceAndResults(bool selectAll)
        {
            if (selectedDevice == null)
            {
                return null;
            }
            resultsGrid.EndEdit();
            List<int> resultIDs = resultsGrid.Rows.Cast<DataGridViewRow>()
                .Where(row => selectAll || true.Equals(row.Cells[selectColumn.Index].Value))
                .Select(row => (int)row.Cells[idColumn.Index].Value).ToList();
            if (resultIDs.Count == 0)
            {
                return null;
            }

            DownloadWorkerArguments arguments = new DownloadWorkerArguments { portName = selectedDevice.PortName, resultIDs = resultIDs };
            arguments.HeaderRecord.Version = selectedDevice.Version;
            arguments.HeaderRecord.SerialNumber = selectedDevice.SerialNumber;
            arguments.HeaderRecord.Model = selectedDevice.Model;
            arguments.HeaderRecord.Firmware = selectedDevice.Firmware;
            return arguments;
        }

        private SearchWorkerTag GetListedDevice()
        {
            int index = deviceList.SelectedIndex;
            return (index >= 0 && index < deviceList.Items.Count) ? deviceList.Items[index].Value as SearchWorkerTag : null;
        }

        /// <summary>
        /// Shows the results of the instrument (its table in the search's data set is named after
        /// its port), enables the actions on it and tells the main form.
        /// </summary>
        private void ShowDevice(SearchWorkerTag device)
        {
            selectedDevice = device;
            resultsGrid.DataSource = (device != null) ? searchWorkerResult.dataSet.Tables[device.PortName] : null;
            foreach (Control button in buttonPanel.Controls)
            {
                button.Enabled = (device != null);
            }
            OnSelectedDeviceChanged?.Invoke(this, new SelectedDeviceChangedEventArgs(device));
        }

        private void DeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GetListedDevice() != selectedDevice)
            {
                ShowDevice(GetListedDevice());
            }
        }

        private void DownloadSelectedButton_Click(object sender, EventArgs e)
        {
            MainForm.Instance.DownloadResults(false);
        }

        private void DownloadAllButton_Click(object sender, EventArgs e)
        {
            MainForm.Instance.DownloadResults(true);
        }

        /// <summary>
        /// Sets the instrument's clock to this computer's time.
        /// </summary>
        private void SetClockButton_Click(object sender, EventArgs e)
        {
            ExecuteCommand(string.Format(Instrument.CMD_DATE_TIME, DateTime.Now.ToString(Instrument.DATE_TIME_FORMAT, CultureInfo.InvariantCulture)),
                SRGeneral.RtcUpdateSuccessful, SRGeneral.RtcUpdateFailed, false);
        }

        /// <summary>
        /// After confirmation deletes every result on the instrument; a search then refreshes the list.
        /// </summary>
        private void DeleteAllButton_Click(object sender, EventArgs e)
        {
            if (RadMessageBox.Show(this, SRGeneral.ConfirmDeleteAllFormat(selectedDevice.SerialNumber), SRGeneral.ApplicationGuiName, MessageBoxButtons.YesNo, ImageResourceHelper.GetDialogIconQuestion()) == DialogResult.Yes)
            {
                ExecuteCommand(string.Format(Instrument.CMD_DELETE_ALL_RESULTS, ""), SRGeneral.DeleteAllResultsSuccessful, SRGeneral.DeleteAllResultsFailed, true);
            }
        }

        /// <summary>
        /// Sends one command to the selected instrument on an ExecuteCommandWorker, shows its
        /// progress in the status bar and then the success or failure message; searchAfterwards
        /// refreshes the lists after a success.
        /// </summary>
        private void ExecuteCommand(string command, string successMessage, string failureMessage, bool searchAfterwards)
        {
            if (commandWorker != null)
            {
                return;
            }
            commandWorker = new ExecuteCommandWorker();
            commandWorker.OnReportProgress += (sender, e) =>
            {
                ExecuteCommandWorkerProgressArguments progress = (e as ProgressChangedEventArgs).UserState as ExecuteCommandWorkerProgressArguments;
                MainForm.Instance.StatusBar.UpdateMessage(true, true, progress.Message);
            };
            commandWorker.OnReportComplete += (sender, e) =>
            {
                ExecuteCommandWorkerCompletedArguments completed = (e as RunWorkerCompletedEventArgs).Result as ExecuteCommandWorkerCompletedArguments;
                commandWorker.Dispose();
                commandWorker = null;
                MainForm.Instance.StatusBar.UpdateMessage(true, false, SRGeneral.Ready);

                bool success = (completed != null) && (completed.Results.Count == 1) && completed.Results[0];
                RadMessageBox.Show(this, success ? successMessage : failureMessage, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK,
                    success ? ImageResourceHelper.GetDialogIconInformation() : ImageResourceHelper.GetDialogIconExclamation());
                if (success && searchAfterwards)
                {
                    MainForm.Instance.PerformDeviceSearch(ESearchTrigger.GuiButtonClick);
                }
            };
            commandWorker.RunWorkerAsync(new ExecuteCommandWorkerArguments { Tag = selectedDevice, Commands = new List<string> { command } });
        }

        private void SearchResults_Load(object sender, EventArgs e)
        {
            // Restores the saved splitter position the way the archive page does.
            Size splitLocation = new Size(splitContainer.Splitters[0].Location);
            int newSplit = MainForm.Instance.Config.SearchViewSplit;
            if (newSplit >= splitContainer.Width)
            {
                newSplit = 300;
            }
            splitLocation.Width = newSplit;
            splitContainer.SplitPanels[0].SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
            splitContainer.SplitPanels[0].SizeInfo.AbsoluteSize = splitLocation;
        }

        private void SplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            MainForm.Instance.Config.SearchViewSplit = splitContainer.Splitters[0].Location.X;
        }
    }
}
