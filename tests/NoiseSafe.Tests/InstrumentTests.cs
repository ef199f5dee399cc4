/*
 * Tests search, download, clock setting and delete-all by hosting an InstrumentStandIn.Instrument
 * or a silent PseudoTerminal on a free /dev/ttyUSB<n>, then driving MainForm and the program's
 * internal workers against it. Each test gets its own folder with an Archive, and Start points
 * MainForm.Instance's config there on every call, because the form is shown only once per process.
 * Search waits for any running search, starts one and checks the page selected the expected port.
 * Message boxes are answered through Click, which does not wait, and Answer, which polls the open
 * forms. Run drives a worker found by name through to completion outside the UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrotia.NoiseSafe;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Configuration;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.Search_Results;
using Lanrotia.NoiseSafe.String_Resources;
using Xunit;

namespace NoiseSafe.Tests
{
    /// <summary>
    /// Search, download, clock and delete-all against the instrument stand-in, which the tests host
    /// on a pseudo-terminal linked as /dev/ttyUSB&lt;n&gt; and registered in the registry under
    /// MONO_REGISTRY_PATH (tests/run.sh sets it, and LD_PRELOAD for the port's modem lines).
    /// </summary>
    public class InstrumentTests : IDisposable
    {
        /// <summary>
        /// This folder holds the Settings.txt and Memory folder that Host uses, or that tests copy
        /// from.
        /// </summary>
        private static readonly string StandInFolder = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// Every hosted instrument and pseudo-terminal is added here and disposed after the test in
        /// Dispose.
        /// </summary>
        private readonly List<IDisposable> ports = new List<IDisposable>();

        static InstrumentTests()
        {
            // A value set outside, such as by tests/run.sh, is kept. Otherwise a fresh temp path
            // is used, so the hosts below never get a null registry path.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            }
        }

        public InstrumentTests()
        {
            // xUnit builds a new instance for each test, so each test has its own empty Archive.
            Directory.CreateDirectory(Path.Combine(folder, "Archive"));
        }

        public void Dispose()
        {
            ports.ForEach(port => port.Dispose());
        }

        [Fact]
        public void Search_lists_the_instrument_and_download_stores_its_results()
        {
            Host(Path.Combine(StandInFolder, "Settings.txt"), Path.Combine(StandInFolder, "Memory"), out string port);
            SearchResults page = Search(port);

            SearchWorkerTag device = MainForm.Instance.LastSelectedDeviceInfo;
            Assert.Equal(new[] { "1234567", "dBadge2 Pro", "207.007.05.00" }, new[] { device.SerialNumber, device.Model, device.Firmware });
            Assert.True(device.SupportsOctave && device.SupportsD2D3 && device.SupportsBluetooth);
            DownloadWorkerArguments arguments = Ui.Run(() => page.GetSelectedDeviceAndResults(true));
            // The instrument's Memory lists two results, with IDs 1 and 2.
            Assert.Equal(new[] { 1, 2 }, arguments.resultIDs);

            Ui.Run(() => { MainForm.Instance.DownloadResults(true); return 0; });
            // The download ends in a message box; pressing OK lets the test continue.
            Answer(SRDownload.DownloadComplete, DialogResult.OK);

            string archive = Path.Combine(folder, "Archive");
            // Archive files are named from the result's start time and the serial. The pause from
            // the instrument's data is read back through the .osr.
            AmmendmentRecordJson oneSecond = AmmendmentRecordJson.Read(Path.Combine(archive, "2024-03-07-09-05-00 - 1234567.osr"));
            Assert.Equal(new DateTime(2024, 3, 7, 9, 6, 30), oneSecond.CumulativeRecord.EndTime);
            Assert.Equal(new DateTime(2024, 3, 7, 9, 5, 30), oneSecond.PauseRecords.Single().StartTime);
            ResultRecord oneMinute = ResultRecord.Read(Path.Combine(archive, "2024-03-08-10-00-00 - 1234567.omr"));
            Assert.Equal(120, oneMinute.ProfileRecords.Count);
            Assert.Equal(new DateTime(2024, 3, 8, 10, 0, 0), oneMinute.ProfileRecords[0].SampleTime);
            // Two downloaded results leave six files in the archive.
            Assert.Equal(6, Directory.GetFiles(archive).Length);
        }

        [Fact]
        public void A_download_that_loses_a_result_is_reported_incomplete()
        {
            string memory = Directory.CreateDirectory(Path.Combine(folder, "Memory")).FullName;
            // Memory is copied so the deletion below does not touch the folder the other tests
            // read.
            Directory.GetFiles(Path.Combine(StandInFolder, "Memory")).ToList().ForEach(file => File.Copy(file, Path.Combine(memory, Path.GetFileName(file))));
            Host(Path.Combine(StandInFolder, "Settings.txt"), memory, out string port);
            Search(port);

            // The one-second result stores two records; the second result, listed, is gone when asked for.
            File.Delete(Directory.GetFiles(memory).Max());
            Ui.Run(() => { MainForm.Instance.DownloadResults(true); return 0; });
            Answer(SRDownload.DownloadIncomplete, DialogResult.OK);
            // Only what came from the first result is stored: four files.
            Assert.Equal(4, Directory.GetFiles(Path.Combine(folder, "Archive")).Length);
        }

        [Fact]
        public void Search_page_sets_the_clock_and_deletes_all_results()
        {
            string memory = Path.Combine(folder, "Memory");
            Directory.CreateDirectory(memory);
            Directory.GetFiles(Path.Combine(StandInFolder, "Memory")).ToList().ForEach(file => File.Copy(file, Path.Combine(memory, Path.GetFileName(file))));
            var instrument = Host(Path.Combine(StandInFolder, "Settings.txt"), memory, out string port);
            SearchResults page = Search(port);

            // The instrument's clock is wrong until the page sets it.
            Instrument.OpenPort(port);
            Instrument.ExecuteUpdate(string.Format(Instrument.CMD_DATE_TIME, "2000-01-01,00:00:00"));
            Instrument.ClosePort();
            Click(page, "setClockButton");
            Answer(SRGeneral.RtcUpdateSuccessful, DialogResult.OK);
            // The page sets the clock to the PC's time; up to 5 s of drift either way is allowed.
            Assert.InRange((instrument.Clock - DateTime.Now).TotalSeconds, -5, 5);

            Click(page, "deleteAllButton");
            // Delete-all first asks for confirmation naming the serial; Yes goes ahead.
            Answer(SRGeneral.ConfirmDeleteAllFormat("1234567"), DialogResult.Yes);
            Answer(SRGeneral.DeleteAllResultsSuccessful, DialogResult.OK);
            Assert.Empty(Directory.GetFiles(memory));
            // The search that follows lists the instrument without results.
            Wait(() => Ui.Run(() => !SearchRunning() && MainForm.Instance.LastSelectedDeviceInfo != null && page.GetSelectedDeviceAndResults(true) == null));
        }

        [Fact]
        public void Ports_answering_errors_or_nothing_give_no_instrument_and_no_download()
        {
            string empty = Path.Combine(folder, "Empty");
            Directory.CreateDirectory(empty);
            File.WriteAllText(Path.Combine(folder, "NoSettings.txt"), "");
            // An empty settings table gives the port with errors; the next port is silent.
            Host(Path.Combine(folder, "NoSettings.txt"), empty, out string errorPort);
            string silentPort = FreePort();
            ports.Add(new InstrumentStandIn.PseudoTerminal(silentPort, Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")));
            // A second silent port: in any port order, a cancel made as a search starts meets a check between ports.
            ports.Add(new InstrumentStandIn.PseudoTerminal(FreePort(), Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")));
            Start();
            // The start-up search has to end before the worker runs.
            Wait(() => !Ui.Run(SearchRunning));

            // Searching every port finds neither the erroring nor the silent one, and returns no
            // tables.
            var found = (SearchWorkerResult)Run("SearchWorker", new SearchWorkerArguments()).Result;
            Assert.Empty(found.Devices);
            Assert.Empty(found.dataSet.Tables);

            // A search cancelled from the status bar takes its page away; the next search brings it back.
            Ui.Run(() =>
            {
                // The search is started and cancelled in one UI call, before any port is done. The
                // private handler is called by reflection with null sender and arguments.
                MainForm.Instance.PerformDeviceSearch(SearchResults.ESearchTrigger.GuiButtonClick);
                typeof(MainForm).GetMethod("StatusBar_OnSearchCancelClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MainForm.Instance, new object[] { null, null });
                return 0;
            });
            Answer(SRSearch.SearchCancelled, DialogResult.OK);
            Ui.Run(() => { MainForm.Instance.PerformDeviceSearch(SearchResults.ESearchTrigger.GuiButtonClick); return 0; });
            Wait(() => !Ui.Run(SearchRunning));
            // After a cancel took the page away, the next search adds it back.
            Assert.NotNull(Ui.Run(() => Find<SearchResults>(MainForm.Instance)));

            foreach (string port in new[] { errorPort, silentPort })
            {
                var download = new DownloadWorkerArguments { portName = port, resultIDs = new List<int> { 1 } };
                var stored = (DownloadWorkerCompletedArguments)Run("DownloadWorker", download).Result;
                // One result was asked for on each port and nothing was stored.
                Assert.Equal(1, stored.requestedCount);
                Assert.Empty(stored.paths);
            }
            Assert.Empty(Directory.GetFiles(Path.Combine(folder, "Archive")));
        }

        [Fact]
        public void A_packet_that_does_not_come_back_stores_nothing()
        {
            Start();
            Wait(() => !Ui.Run(SearchRunning));
            // An instrument that sends a 5-packet result but not its second packet.
            byte[] result = File.ReadAllBytes(Directory.GetFiles(Path.Combine(StandInFolder, "Memory")).Min());
            var line = new InstrumentStandIn.PseudoTerminal(FreePort(), Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"));
            ports.Add(line);
            var stop = new CancellationTokenSource();
            Task instrument = Task.Run(() =>
            {
                // Each packet is 515 bytes: three fixed header bytes, then up to 512 bytes of the
                // result.
                byte[] buffer = new byte[64], packet = new byte[515];
                packet[0] = 0x54;
                packet[2] = 0x0E;
                for (int asked = 0; !stop.IsCancellationRequested;)
                {
                    // A read that times out after 100 ms returns 0. Looping back checks the stop
                    // token, so the task can end.
                    if (line.Read(buffer, 100) == 0) continue;
                    // A command starting with '<' is answered with the result's length, and no
                    // packet is sent for it.
                    if (buffer[0] == '<') { line.Write(Encoding.ASCII.GetBytes("<013(" + result.Length + ")>\r\n")); continue; }
                    // Each NAK or ACK asks for the next packet.
                    int offset = 512 * asked++;
                    // The packet at offset 512, the second one, is never sent. Once the offset
                    // passes the end of the result, nothing more is sent.
                    if (offset != 512 && offset < result.Length)
                    {
                        Array.Copy(result, offset, packet, 3, Math.Min(512, result.Length - offset));
                        line.Write(packet);
                    }
                }
            });
            var stored = (DownloadWorkerCompletedArguments)Run("DownloadWorker", new DownloadWorkerArguments { portName = line.PortName, resultIDs = new List<int> { 1 } }).Result;
            // The task is stopped only after the worker ends, so it keeps answering for the whole
            // download.
            stop.Cancel();
            instrument.Wait();
            Assert.Empty(stored.paths);
            Assert.Empty(Directory.GetFiles(Path.Combine(folder, "Archive")));
        }

        /// <summary>
        /// Starts the stand-in on a free /dev/ttyUSB&lt;n&gt;.
        /// </summary>
        private InstrumentStandIn.Instrument Host(string settings, string memory, out string port)
        {
            port = FreePort();
            // The registry path lets the search find the hosted port.
            var instrument = new InstrumentStandIn.Instrument(port, memory, settings, Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"));
            ports.Add(instrument);
            return instrument;
        }

        private static string FreePort()
        {
            // Takes the first of /dev/ttyUSB70 to ttyUSB99 that does not yet exist. First throws
            // if all 30 exist.
            return Enumerable.Range(70, 30).Select(n => "/dev/ttyUSB" + n).First(port => !File.Exists(port));
        }

        /// <summary>
        /// Shows MainForm once, with this test's archive folder.
        /// </summary>
        private void Start()
        {
            Ui.Run(() =>
            {
                if (!MainForm.Instance.Visible)
                {
                    ApplicationHelper.CreateDefaultFolders();
                    new Config { ArchiveFolder = Path.Combine(folder, "Archive") }.Write();
                    MainForm.Instance.Show();
                }
                MainForm.Instance.Config.ArchiveFolder = Path.Combine(folder, "Archive");
                return 0;
            });
        }

        /// <summary>
        /// Searches as the menu's Search button does, after any search already running (the one at
        /// start-up), and checks that the page has selected the instrument on the port.
        /// </summary>
        private SearchResults Search(string port)
        {
            Start();
            // The start-up search, or one left from an earlier test, must end first, or the new
            // search would find it running.
            Wait(() => !Ui.Run(SearchRunning));
            Ui.Run(() => { MainForm.Instance.PerformDeviceSearch(SearchResults.ESearchTrigger.GuiButtonClick); return 0; });
            Wait(() => !Ui.Run(SearchRunning));
            // LastSelectedDeviceInfo is read after the search has ended, to check it chose this
            // test's port.
            Assert.Equal(port, MainForm.Instance.LastSelectedDeviceInfo?.PortName);
            return Ui.Run(() => Find<SearchResults>(MainForm.Instance));
        }

        private static bool SearchRunning()
        {
            // A non-null private searchWorker field is taken to mean a search is running.
            return typeof(MainForm).GetField("searchWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainForm.Instance) != null;
        }

        /// <summary>
        /// Runs one of the program's workers (internal classes) to its end, outside any
        /// synchronization context.
        /// </summary>
        private static RunWorkerCompletedEventArgs Run(string worker, object argument)
        {
            // The worker is an internal class, so it is found by name in the program's assembly.
            var instance = (BackgroundWorker)Activator.CreateInstance(typeof(MainForm).Assembly.GetType("Lanrotia.NoiseSafe.Instrument_Interface." + worker));
            var completed = new TaskCompletionSource<RunWorkerCompletedEventArgs>();
            instance.RunWorkerCompleted += (sender, e) => completed.SetResult(e);
            // RunWorkerAsync is called on a thread-pool thread with no synchronization context, so
            // RunWorkerCompleted is raised there. The wait below then does not depend on the UI
            // thread pumping messages.
            Task.Run(() => instance.RunWorkerAsync(argument));
            // Fails the test if the worker has not finished within 60 s.
            Assert.True(completed.Task.Wait(60000));
            return completed.Task.Result;
        }

        /// <summary>
        /// Clicks without waiting, as the click may open a message box.
        /// </summary>
        private static void Click(Control page, string button)
        {
            // BeginInvoke returns at once, so the test can go on to Answer while the click waits
            // on its message box.
            page.BeginInvoke((Action)(() => ((Button)page.Controls.Find(button, true).Single()).PerformClick()));
        }

        /// <summary>
        /// Waits for the message box that shows the text and presses its button.
        /// </summary>
        private static void Answer(string text, DialogResult button)
        {
            Form box = null;
            // Texts looks only at a form's controls, not at the form's own Text. The text must be
            // shown by a control inside the box.
            Wait(() => (box = Ui.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => Texts(form).Contains(text)))) != null);
            // Presses the box's button whose DialogResult matches, so Yes, OK and the rest can be
            // chosen.
            Ui.Run(() => { Find<Button>(box, b => b.DialogResult == button).PerformClick(); return 0; });
        }

        private static T Find<T>(Control root, Func<T, bool> match = null) where T : Control
        {
            // Depth first: the root wins if it is a T and matches, otherwise the first match found
            // among the children in order. Null if there is none.
            return (root is T found && (match == null || match(found))) ? found : root.Controls.Cast<Control>().Select(c => Find(c, match)).FirstOrDefault(c => c != null);
        }

        private static IEnumerable<string> Texts(Control root)
        {
            // Gathers the Text of every descendant, recursively.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c)));
        }

        private static void Wait(Func<bool> done)
        {
            // Polls up to 300 times, 100 ms apart (about 30 s), then asserts the condition once
            // more, so a timeout fails the test.
            for (int i = 0; i < 300 && !done(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(done());
        }
    }
}
