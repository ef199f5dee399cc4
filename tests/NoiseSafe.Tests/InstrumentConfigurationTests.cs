using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lanrotia.NoiseSafe;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Configuration;
using Lanrotia.NoiseSafe.Instrument_Configuration;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.Search_Results;
using Lanrotia.NoiseSafe.String_Resources;
using Xunit;

namespace NoiseSafe.Tests
{
    /// <summary>
    /// Job 16, the instrument configuration page: its .icf files, and the configuration read from
    /// and written to the instrument stand-in, hosted on a pseudo-terminal (tests/run.sh sets
    /// MONO_REGISTRY_PATH, where the search finds it, and LD_PRELOAD for the port's modem lines).
    /// </summary>
    public class InstrumentConfigurationTests : IDisposable
    {
        private static readonly string StandInSettings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.txt");
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private InstrumentStandIn.Instrument instrument;
        private string instrumentPort;

        public InstrumentConfigurationTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            instrument?.Dispose();
        }

        [Fact]
        public void Page_reads_the_instrument_and_writes_an_edit_back()
        {
            string settings = Host(File.ReadAllLines(StandInSettings));
            InstrumentConfiguration page = Start();

            Click(page, "readButton");
            Answer(SRInstrumentConfiguration.ReadSuccessful);
            Assert.Contains("Site A", Ui.Run(() => Editors<TextBox>(page).Select(box => box.Text).ToList()));

            Ui.Run(() => Editors<NumericUpDown>(page)[0].Value = 94.0m);   // calibration level
            Click(page, "writeButton");
            Answer(SRInstrumentConfiguration.WriteSuccessful);
            Assert.Contains("100=94.0", File.ReadAllLines(settings));
        }

        [Fact]
        public void Page_reads_an_instrument_without_dosimeters_2_and_3()
        {
            // A Lite's table has no settings for dosimeters 2 and 3 and refuses their queries.
            Host(File.ReadAllLines(StandInSettings).Select(line => line.StartsWith("004=") ? "004=" + Instrument.MODEL_LITE_TAG : line)
                .Where(line => !Enumerable.Range(113, 11).Any(id => line.StartsWith(id + ",1=") || line.StartsWith(id + ",2="))));
            InstrumentConfiguration page = Start();

            Click(page, "readButton");
            Answer(SRInstrumentConfiguration.ReadSuccessful);
        }

        [Fact]
        public void A_write_whose_search_is_cancelled_is_not_run_by_the_next_search()
        {
            Host(File.ReadAllLines(StandInSettings));
            // A silent second port: the cancel made as the search starts meets a check between ports.
            using (new InstrumentStandIn.PseudoTerminal(Enumerable.Range(70, 30).Select(n => "/dev/ttyUSB" + n).First(port => !File.Exists(port)), Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") ?? folder))
            {
                InstrumentConfiguration page = Start();
                Ui.Run(() =>
                {
                    Editors<NumericUpDown>(page)[0].Value = 94.0m;   // calibration level
                    ((Button)page.Controls.Find("writeButton", true).Single()).PerformClick();
                    typeof(MainForm).GetMethod("StatusBar_OnSearchCancelClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MainForm.Instance, new object[] { null, null });
                    return 0;
                });
                Answer(SRSearch.SearchCancelled);

                FieldInfo search = typeof(MainForm).GetField("searchWorker", BindingFlags.NonPublic | BindingFlags.Instance);
                Ui.Run(() => { MainForm.Instance.PerformDeviceSearch(SearchResults.ESearchTrigger.GuiButtonClick); return 0; });
                Wait(() => Ui.Run(() => search.GetValue(MainForm.Instance) == null));
                // No write was started.
                Assert.Null(Ui.Run(() => typeof(InstrumentConfiguration).GetField("_configurationWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)));
            }
        }

        [Fact]
        public void A_refused_setting_stops_the_write()
        {
            // A table without the trigger level refuses <127(...)> with ERR.
            string settings = Host(File.ReadAllLines(StandInSettings).Where(line => !line.StartsWith("127=")));
            Start();
            var device = new SearchWorkerTag
            {
                PortName = instrumentPort, SupportsOneMinuteProfile = true, SupportsAudio = true, SupportsOctave = true,
                SupportsConfigMenu = true, SupportsBluetooth = true, SupportsBluetoothUpdate = true, SupportsD2D3 = true, IsValid = true
            };
            var record = new ConfigRecord();
            record.CalibrationLevel = 94.0;
            record.Timers.Enabled = true;

            var worker = (BackgroundWorker)Activator.CreateInstance(typeof(MainForm).Assembly.GetType("Lanrotia.NoiseSafe.Instrument_Interface.ConfigurationWorker"), true);
            var done = new ManualResetEventSlim();
            object result = null;
            worker.RunWorkerCompleted += (sender, e) => { result = e.Result; done.Set(); };
            ThreadPool.QueueUserWorkItem(state => worker.RunWorkerAsync(new ConfigurationWorkerWriteArguments { Details = device, ConfigRecord = record }));
            Assert.True(done.Wait(60000));

            Assert.False(((ConfigurationWorkerCompletedArguments)result).Success);
            // Settings before the refused one were written, those after it not.
            Assert.Contains("100=94.0", File.ReadAllLines(settings));
            Assert.Contains("134=0", File.ReadAllLines(settings));
        }

        [Fact]
        public void Page_saves_its_edits_to_an_icf_that_reads_back_and_is_remembered()
        {
            InstrumentConfiguration page = Start();
            string path = Ui.Run(() =>
            {
                ((Button)page.Controls.Find("newButton", true).Single()).PerformClick();
                Editors<NumericUpDown>(page)[0].Value = 94.5m;              // calibration level
                Editors<TextBox>(page)[0].Text = "Line one";                 // user text line 1
                ((Button)page.Controls.Find("saveButton", true).Single()).PerformClick();
                Assert.Equal(SRInstrumentConfiguration.InstrumentConfiguration + " - " + SRGeneral.New, page.Parent.Text);
                return MainForm.Instance.Config.LastInstrumentConfigRecordLoaded;
            });

            Assert.Equal(Path.Combine(ApplicationHelper.DefaultInstrumentConfigFolder, SRGeneral.New + ".icf"), path);
            ConfigRecord record = ConfigRecord.Read(path);
            Assert.Equal(94.5, record.CalibrationLevel);
            Assert.Equal("Line one", record.UserTextLine1);
        }

        /// <summary>
        /// Starts the stand-in on a free /dev/ttyUSB&lt;n&gt; with a settings table of these lines,
        /// and returns the table's path.
        /// </summary>
        private string Host(IEnumerable<string> settings)
        {
            string path = Path.Combine(folder, "Settings.txt");
            File.WriteAllLines(path, settings);
            instrumentPort = Enumerable.Range(70, 30).Select(n => "/dev/ttyUSB" + n).First(port => !File.Exists(port));
            // An empty memory: the instrument holds no results.
            instrument = new InstrumentStandIn.Instrument(instrumentPort, Directory.CreateDirectory(Path.Combine(folder, "Memory")).FullName, path, Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") ?? folder);
            return path;
        }

        /// <summary>
        /// Shows MainForm once (with an archive folder, so nothing is asked), waits for any search to
        /// end and opens the instrument configuration page.
        /// </summary>
        private static InstrumentConfiguration Start()
        {
            Ui.Run(() =>
            {
                if (!MainForm.Instance.Visible)
                {
                    ApplicationHelper.CreateDefaultFolders();
                    string archive = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                    Directory.CreateDirectory(archive);
                    new Config { ArchiveFolder = archive }.Write();
                    MainForm.Instance.Show();
                }
                return 0;
            });
            // The search at start-up shows its own page when it ends.
            FieldInfo search = typeof(MainForm).GetField("searchWorker", BindingFlags.NonPublic | BindingFlags.Instance);
            Wait(() => Ui.Run(() => search.GetValue(MainForm.Instance) == null));
            return Ui.Run(() =>
            {
                MainForm.Instance.OpenInstrumentConfiguration();
                return MainForm.Instance.Controls.Find("InstrumentConfiguration", true).OfType<InstrumentConfiguration>().Single();
            });
        }

        /// <summary>
        /// The page's editors of one kind, top to bottom.
        /// </summary>
        private static List<T> Editors<T>(Control page) where T : Control
        {
            return page.Controls.Find("settingsPanel", false).Single().Controls.OfType<T>().OrderBy(c => c.Top).ToList();
        }

        /// <summary>
        /// Clicks without waiting, as the operation ends in a message box.
        /// </summary>
        private static void Click(Control page, string button)
        {
            page.BeginInvoke((Action)(() => ((Button)page.Controls.Find(button, true).Single()).PerformClick()));
        }

        /// <summary>
        /// Waits for the message box that shows the text and closes it.
        /// </summary>
        internal static void Answer(string text)
        {
            Form box = null;
            Wait(() => (box = Ui.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => Shows(form, text)))) != null);
            Ui.Run(() => { box.Close(); return 0; });
        }

        private static bool Shows(Control control, string text)
        {
            return control.Text == text || control.Controls.Cast<Control>().Any(child => Shows(child, text));
        }

        private static void Wait(Func<bool> done)
        {
            for (int i = 0; i < 600 && !done(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(done());
        }
    }
}
