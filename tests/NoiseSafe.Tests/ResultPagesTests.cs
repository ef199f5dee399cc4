using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lanrotia.NoiseSafe;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Configuration;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.Octave_Chart;
using Lanrotia.NoiseSafe.Open_Result_Dlg;
using Lanrotia.NoiseSafe.Parameters;
using Lanrotia.NoiseSafe.Profile_Table_Page;
using Lanrotia.NoiseSafe.Summary;
using Lanrotia.NoiseSafe.View_Configuration;
using Telerik.WinControls.UI;
using Xunit;
using ZedGraph;

// MainForm is one per process, so test classes that use it must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NoiseSafe.Tests
{
    /// <summary>
    /// The result pages as MainForm fills them when it opens a result from the archive.
    /// </summary>
    public class ResultPagesTests
    {
        private static readonly double[] ZBands = { 60, 65, 70, 75, 80, 85, 82, 78, 70 };

        [Fact]
        public void Opened_result_fills_summary_and_profile_table()
        {
            string path = WriteResult(false);
            Open(path);

            Ui.Run(() =>
            {
                List<string> texts = Texts(Find<SummaryPage>(MainForm.Instance));
                Assert.Contains(ParameterBase.ParametersCumulative["D1Lavg"].GetDisplayName(), texts);
                Assert.Contains(string.Format("{0:N1} dB", 85.5), texts);

                List<GridViewRowInfo> rows = Find<RadGridView>(Find<ProfileTablePage>(MainForm.Instance)).Rows.Cast<GridViewRowInfo>().ToList();
                Assert.Equal(3, rows.Count);
                Assert.Equal(81.0, Convert.ToDouble(rows[1].Cells["Laeq"].Value), 2);
                return 0;
            });

            // A pick that cannot be read leaves the loader free, and the next result opens.
            Ui.Run(() => { MainForm.Instance.ShowProfileChart(path + ".missing"); return 0; });
            Wait(() => Ui.Run(() => typeof(MainForm).GetField("profileChartWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainForm.Instance) == null));
            Open(WriteResult(false));
        }

        [Fact]
        public void Summary_hides_a_disabled_dosimeter_until_the_view_enables_it()
        {
            Open(WriteResult(false));

            var d2Lavg = MainForm.Instance.ViewConfig.SummaryViewList.First(i => i.ParameterName == "D2Lavg");
            var d2 = MainForm.Instance.ViewConfig.DosimeterRecords[1];
            bool selected = d2Lavg.Selected, enabled = d2.Enabled;
            string name = ParameterBase.ParametersCumulative["D2Lavg"].GetDisplayName();
            try
            {
                d2Lavg.Selected = true;
                d2.Enabled = false;
                Assert.DoesNotContain(name, Ui.Run(() => { Find<SummaryPage>(MainForm.Instance).UpdateForViewChange(); return Texts(Find<SummaryPage>(MainForm.Instance)); }));
                d2.Enabled = true;
                Assert.Contains(name, Ui.Run(() => { Find<SummaryPage>(MainForm.Instance).UpdateForViewChange(); return Texts(Find<SummaryPage>(MainForm.Instance)); }));
            }
            finally
            {
                d2Lavg.Selected = selected;
                d2.Enabled = enabled;
            }
        }

        [Fact]
        public void Octave_result_charts_its_bands_follows_the_legend_and_writes_an_image()
        {
            ResultRecord record = Open(WriteResult(true));

            Ui.Run(() =>
            {
                GraphPane pane = Find<ZedGraphControl>(Find<OctaveChart>(MainForm.Instance)).GraphPane;
                // LAeq bars are the A-weighted form of the stored LZeq bands.
                IPointList laeq = pane.CurveList[ParameterBase.ParametersOctave["Laeq"].GetDisplayName()].Points;
                Assert.Equal(record.AmmendmentRecord.CumulativeRecord.Octaves[0].Bands, Enumerable.Range(0, laeq.Count).Select(i => laeq[i].Y));
                Assert.Equal(Math.Max(0, ZBands[5]), laeq[5].Y, 2);

                // Switching a hidden band set on in the legend adds its bars and keeps the choice
                // in the view; switching it off again takes them away.
                var menu = (RadContextMenu)typeof(OctaveLegend).GetField("contextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Find<OctaveLegend>(MainForm.Instance));
                int index = Enumerable.Range(0, menu.Items.Count - 3).First(i => !((RadMenuItem)menu.Items[3 + i]).IsChecked);
                int shown = pane.CurveList.Count;
                ((RadMenuItem)menu.Items[3 + index]).PerformClick();
                Assert.True(MainForm.Instance.ViewConfig.OctaveViewList[index].Selected);
                Assert.Equal(shown + 1, pane.CurveList.Count);
                ((RadMenuItem)menu.Items[3 + index]).PerformClick();
                Assert.Equal(shown, pane.CurveList.Count);

                string png = Find<OctaveChart>(MainForm.Instance).CreateChartAsImageFile();
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(png).Take(4));
                File.Delete(png);
                return 0;
            });
        }

        [Fact]
        public void View_change_after_a_one_second_then_a_one_minute_result_updates_the_pages()
        {
            Open(WriteResult(true));
            ResultRecord minute = Open(WriteResult(true, 60));
            List<GenericViewListItem> view = MainForm.Instance.ViewConfig.OctaveViewList;
            List<GenericViewListItem> order = view.ToList();
            GenericViewListItem lzeq = view.Single(i => i.ParameterName == "Lzeq");
            bool selected = lzeq.Selected;
            try
            {
                Ui.Run(() =>
                {
                    // A view whose octave list has another item ticked and another order is
                    // handed on to the pages, the one-second chart of the earlier result too.
                    lzeq.Selected = true;
                    view.Remove(lzeq);
                    view.Insert(0, lzeq);
                    MainForm.Instance.PropogateViewConfigUpdate();

                    GraphPane pane = Find<ZedGraphControl>(Find<OctaveChart>(MainForm.Instance)).GraphPane;
                    IPointList bars = pane.CurveList[ParameterBase.ParametersOctave["Lzeq"].GetDisplayName()].Points;
                    Assert.Equal(ZBands, Enumerable.Range(0, bars.Count).Select(i => bars[i].Y));
                    Assert.Same(minute, MainForm.Instance.GetCurrentResultRecord());
                    return 0;
                });
            }
            finally
            {
                lzeq.Selected = selected;
                view.Clear();
                view.AddRange(order);
            }
        }

        [Fact]
        public void Save_button_writes_the_edited_amendment()
        {
            string path = WriteResult(false);
            ResultRecord record = Open(path);

            Ui.Run(() =>
            {
                record.AmmendmentRecord.InsertProfileNote(new ProfileNoteRecord { Text = "edited" });
                record.IsModified = true;
                return 0;
            });
            Control menuBar = Ui.Run(() => (Control)Find<Lanrotia.NoiseSafe.Vertical_Menu_Bar.MenuBar>(MainForm.Instance));
            var saveButton = (Button)menuBar.GetType().GetField("saveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menuBar);
            // The button acts once the idle handler has seen the unsaved change.
            Wait(() => Ui.Run(() => ((Lanrotia.NoiseSafe.Vertical_Menu_Bar.MenuBar)menuBar).SaveButtonEnabled));
            Ui.Run(() => { saveButton.PerformClick(); return 0; });

            Assert.False(record.IsModified);
            Assert.Equal("edited", AmmendmentRecordJson.Read(path).ProfileNoteRecords.Single().Text);
        }

        /// <summary>
        /// Opens the result through MainForm's own loader and waits until the pages have it.
        /// </summary>
        private static ResultRecord Open(string path)
        {
            Ui.Run(() =>
            {
                // It finds an archive folder and shows the result as stored, so it asks nothing:
                // through the file on a first start, through its settings after.
                var config = new Config { ArchiveFolder = Path.GetDirectoryName(path), DontAskMeAgain = true, UpdateOption = OpenResultDlg.EUpdateOption.UpdateViewToResult };
                ApplicationHelper.CreateDefaultFolders();
                config.Write();
                MainForm form = MainForm.Instance;
                if (form.Config != null)
                {
                    form.Config.ArchiveFolder = config.ArchiveFolder;
                    form.Config.DontAskMeAgain = true;
                    form.Config.UpdateOption = config.UpdateOption;
                }
                if (!form.Visible)
                {
                    form.Show();
                }
                form.ShowProfileChart(path);
                return 0;
            });
            Wait(() => Ui.Run(() => MainForm.Instance.GetCurrentResultRecord()?.GetPath() == path));
            return Ui.Run(() => MainForm.Instance.GetCurrentResultRecord());
        }

        /// <summary>
        /// Writes a 1-second result of three samples (.osb) and its amendment (.osr) in a new
        /// folder, with the program's own record writers; at 60 seconds, a one-minute result
        /// (.omb, .omr).
        /// </summary>
        internal static string WriteResult(bool octaves, int intervalSeconds = 1)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string stem = Path.Combine(folder, "2026-01-02-08-00-00 - 0001234");
            string binary = stem + (intervalSeconds == 1 ? ".osb" : ".omb"), result = stem + (intervalSeconds == 1 ? ".osr" : ".omr");
            var header = new BinaryFileHeaderRecordJson { Version = "1", SerialNumber = "0001234", Model = "D", Firmware = "1" };

            // A blank record read from zeros has every part a write needs.
            var blank = new MemoryStream();
            var blankWriter = new BinaryWriter(blank);
            blankWriter.Write(new byte[708]);
            header.Write(blankWriter);
            blank.Position = 0;
            var cumulative = new CumulativeRecord(new BinaryReader(blank), true);

            var start = new DateTime(2026, 1, 2, 8, 0, 0);
            cumulative.ProfileRecordCount = 3;
            cumulative.ProfileIntervalSeconds = intervalSeconds;
            cumulative.StartTime = start;
            cumulative.D1Lavg = 85.5;
            cumulative.D2Lavg = 70.5;
            cumulative.OctavesEnabled = octaves;
            cumulative.Octaves[6].Bands = ZBands.ToList();
            cumulative.Octaves[7].Bands = ZBands.Select(b => b + 5).ToList();
            cumulative.Octaves[8].Bands = ZBands.Select(b => b + 3).ToList();
            var profile = Enumerable.Range(0, 3).Select(i => new ProfileRecord { Laeq = 80 + i, Lceq = 82 + i, LafMax = 90, LasMax = 88, LavgQ3 = 80, LavgQ5 = 80, LcPeak = 110, LzPeak = 112, SampleTime = start.AddSeconds(i * intervalSeconds) }).ToList();

            using (var writer = new BinaryWriter(File.Create(binary)))
            {
                cumulative.Write(writer);
                ProfileRecord.WriteProfile(profile, writer, cumulative.RangeOffset);
                header.Write(writer);
            }

            var ammendment = new AmmendmentRecordJson { CumulativeRecord = new CumulativeRecord(binary) };
            ammendment.CumulativeRecordModified = ammendment.CumulativeRecord.Clone();
            Assert.True(ammendment.Write(result));
            return result;
        }

        private static T Find<T>(Control root) where T : Control
        {
            return (root as T) ?? root.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }

        private static List<string> Texts(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c))).ToList();
        }

        internal static void Wait(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(done());
        }
    }

    /// <summary>
    /// One message-loop thread for every test that touches MainForm, which is a process-wide
    /// singleton and must stay on the thread that made it.
    /// </summary>
    internal static class Ui
    {
        private static readonly Lazy<Control> invoker = new Lazy<Control>(() =>
        {
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                // Mono's Windows Forms posts every worker's completion through one control made
                // by the first thread that used a control; a test thread that has ended would
                // leave them unrun, so this thread's control takes that place.
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, control);
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            // Forms still open when the message loop ends are closed, and MainForm would ask
            // whether to close; disposed before that, it asks nothing. The loop then ends, so the
            // unload has no thread to abort inside the windowing code.
            AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
            {
                control.Invoke(new Action(() =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                    Application.ExitThread();
                }));
                thread.Join(10000);
            };
            return control;
        });

        public static T Run<T>(Func<T> action)
        {
            return (T)invoker.Value.Invoke(action);
        }
    }
}
