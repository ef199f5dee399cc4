using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lanrotia.NoiseSafe;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Configuration;
using Lanrotia.NoiseSafe.Instrument_Configuration;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Xunit;

namespace NoiseSafe.Tests
{
    /// <summary>
    /// Job 16: the instrument configuration page's .icf files, and the configuration read and
    /// written through ConfigurationWorker against the instrument stand-in.
    /// </summary>
    public class InstrumentConfigurationTests
    {
        private static readonly string StandInSettings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.txt");

        [Fact]
        public void Page_saves_its_edits_to_an_icf_that_reads_back_and_is_remembered()
        {
            string path = Ui.Run(() =>
            {
                Start();
                var page = Find<InstrumentConfiguration>(MainForm.Instance);
                Find<Button>(page, "newButton").PerformClick();
                var upDowns = page.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<NumericUpDown>()).ToList();
                upDowns[0].Value = 94.5m;                                   // calibration level
                Find<Button>(page, "saveButton").PerformClick();
                Assert.Equal("Instrument Configuration - New", page.Parent.Text);
                return MainForm.Instance.Config.LastInstrumentConfigRecordLoaded;
            });

            Assert.Equal("New.icf", Path.GetFileName(path));
            ConfigRecord record = ConfigRecord.Read(path);
            Assert.Equal(94.5, record.CalibrationLevel);
            Assert.Equal(3, record.Dosimeters.Count);
        }

        [Fact]
        public void Worker_reads_the_instrument_settings_and_writes_a_change_back()
        {
            using (var instrument = new StandIn(File.ReadAllText(StandInSettings)))
            {
                var read = (ConfigurationWorkerReadCompletedArguments)instrument.Run(new ConfigurationWorkerReadArguments { Details = instrument.Device });
                Assert.True(read.Success);
                Assert.Equal(114.0, read.ConfigRecord.CalibrationLevel);
                Assert.Equal("Site A", read.ConfigRecord.UserTextLine1);
                Assert.Equal(CumulativeRecord.EExchangeRate.Q5, read.ConfigRecord.GetDosimeterSettingsRecord(1, CumulativeRecord.ESetup.CUSTOM).ExchangeRate);
                Assert.Equal("16:00", read.ConfigRecord.Timers.ProgramTimer.EndTime.ToStringHHMM());

                read.ConfigRecord.CalibrationLevel = 94.0;
                read.ConfigRecord.Dosimeters[2].Enabled = true;
                Assert.True(instrument.Run(new ConfigurationWorkerWriteArguments { Details = instrument.Device, ConfigRecord = read.ConfigRecord }).Success);

                var again = (ConfigurationWorkerReadCompletedArguments)instrument.Run(new ConfigurationWorkerReadArguments { Details = instrument.Device });
                Assert.Equal(94.0, again.ConfigRecord.CalibrationLevel);
                Assert.True(again.ConfigRecord.Dosimeters[2].Enabled);
            }
        }

        [Fact]
        public void A_refused_setting_stops_the_write()
        {
            // Without a trigger-level line the instrument refuses <127(...)> with ERR.
            string settings = string.Join("\n", File.ReadAllLines(StandInSettings).Where(l => !l.StartsWith("127=")));
            using (var instrument = new StandIn(settings))
            {
                var record = new ConfigRecord();
                record.Timers.Enabled = true;
                Assert.False(instrument.Run(new ConfigurationWorkerWriteArguments { Details = instrument.Device, ConfigRecord = record }).Success);
                // Settings after the refused one were not sent.
                Assert.Contains("134=0", File.ReadAllLines(instrument.SettingsPath));
            }
        }

        /// <summary>
        /// Shows MainForm once, with an archive folder so that nothing is asked.
        /// </summary>
        private static void Start()
        {
            if (!MainForm.Instance.Visible)
            {
                ApplicationHelper.CreateDefaultFolders();
                var config = new Config();
                config.ArchiveFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(config.ArchiveFolder);
                config.Write();
                MainForm.Instance.Show();
            }
        }

        private static T Find<T>(Control root, string name = null) where T : Control
        {
            return ((root as T) != null && (name == null || root.Name == name)) ? (T)root : root.Controls.Cast<Control>().Select(c => Find<T>(c, name)).FirstOrDefault(c => c != null);
        }

        /// <summary>
        /// The instrument stand-in on its own pseudo-terminal, with a settings table of the given
        /// text, and a device tag for it that claims every feature.
        /// </summary>
        private sealed class StandIn : IDisposable
        {
            private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            private readonly InstrumentStandIn.Instrument _instrument;

            public StandIn(string settings)
            {
                // MainForm is made on the UI thread before anything the worker logs needs it.
                Ui.Run(() => { Start(); return 0; });
                Directory.CreateDirectory(_folder);
                File.WriteAllText(SettingsPath, settings);
                Device = new SearchWorkerTag
                {
                    PortName = "/dev/ttyUSB" + (100 + System.Diagnostics.Process.GetCurrentProcess().Id % 100),
                    SupportsOneMinuteProfile = true, SupportsAudio = true, SupportsOctave = true, SupportsConfigMenu = true,
                    SupportsBluetooth = true, SupportsBluetoothUpdate = true, SupportsD2D3 = true, IsValid = true
                };
                _instrument = new InstrumentStandIn.Instrument(Device.PortName, _folder, SettingsPath, _folder);
            }

            public SearchWorkerTag Device { get; }

            public string SettingsPath { get { return Path.Combine(_folder, "Settings.txt"); } }

            /// <summary>
            /// Runs one ConfigurationWorker (internal to the program) and waits for its result.
            /// </summary>
            public ConfigurationWorkerCompletedArguments Run(ConfigurationWorkerArguments args)
            {
                var worker = (BackgroundWorker)Activator.CreateInstance(typeof(ConfigRecord).Assembly.GetType("Lanrotia.NoiseSafe.Instrument_Interface.ConfigurationWorker"), true);
                var done = new ManualResetEventSlim();
                object result = null;
                worker.RunWorkerCompleted += (s, e) => { result = e.Error ?? e.Result; done.Set(); };
                worker.RunWorkerAsync(args);
                Assert.True(done.Wait(120000));
                return (ConfigurationWorkerCompletedArguments)result;
            }

            public void Dispose()
            {
                _instrument.Dispose();
                Directory.Delete(_folder, true);
            }
        }
    }
}
