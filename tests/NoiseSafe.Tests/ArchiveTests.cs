/*
 * Drives the archive page and the binary and CSV import workers on MainForm's single instance,
 * reaching private fields, handlers and the tree's drop through reflection and running every UI
 * access through Ui.Run. The static constructor builds one archive under a fresh temp folder, with
 * four folders each moved in from a written result, and a second serial in Grid. ShowArchive
 * points MainForm at that archive before each test. Import tests write into the same archive, so
 * their files stay beside the earlier ones. Modal dialogs and message boxes are opened with
 * BeginInvoke, then polled for and answered from the test thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CsvHelper.Configuration;
using Lanrotia.NoiseSafe;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Archive_Results;
using Lanrotia.NoiseSafe.Configuration;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.String_Resources;
using Lanrotia.NoiseSafe.Summary;
using Telerik.WinControls.UI;
using Xunit;

namespace NoiseSafe.Tests
{
    /// <summary>
    /// The archive page and its imports, driven as the program drives them.
    /// </summary>
    public class ArchiveTests
    {
        /// <summary>
        /// Base name of the result that ResultPagesTests.WriteResult(false) writes; its .osr and
        /// .osb files are found by this stem in Grid, Note and the binary import.
        /// </summary>
        private const string Stem = "2026-01-02-08-00-00 - 0001234";
        /// <summary>
        /// Used for every reflective lookup here; Instance plus NonPublic finds private members
        /// declared on the exact runtime type only, not those of base classes.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// A new GUID folder per test run, so runs never share an archive; it comes into being
        /// through the static constructor's CreateDirectory calls.
        /// </summary>
        private static readonly string Archive = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "Archive");

        /// <summary>
        /// Runs once before the first test and lays out Archive/Grid, Archive/Move/Src,
        /// Archive/Move/Dst and Archive/Note, each holding one freshly written result.
        /// </summary>
        static ArchiveTests()
        {
            // Each pass writes a separate result, so the four folders hold independent copies of
            // the same stem.
            foreach (string folder in new[] { "Grid", "Move/Src", "Move/Dst", "Note" })
            {
                string result = Path.GetDirectoryName(ResultPagesTests.WriteResult(false));
                // Directory.Move needs the target's parent to exist and the target itself to be
                // absent: for "Move/Src" this creates Archive/Move, for "Grid" it creates Archive.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Archive, folder)));
                Directory.Move(result, Path.Combine(Archive, folder));
            }
            // Rewrites the Grid result under two serials: 0001234 overwrites the file it came
            // from, 0009999 adds a second .osr, so the grid shows two rows.
            AmmendmentRecordJson grid = AmmendmentRecordJson.Read(Path.Combine(Archive, "Grid", Stem + ".osr"));
            foreach (string serial in new[] { "0001234", "0009999" })
            {
                grid.CumulativeRecord.SerialNumber = serial;
                grid.Write(Path.Combine(Archive, "Grid", "2026-01-02-08-00-00 - " + serial + ".osr"));
            }
        }

        [Fact]
        public void Grid_lists_the_selected_folders_results_of_the_chosen_profile()
        {
            ArchiveResults page = ShowArchive();
            RadGridView grid = Field<RadGridView>(page, "gridView");

            // Selecting a folder node is what fills the grid with that folder's results.
            Ui.Run(() => Field<RadTreeView>(page, "treeView").SelectedNode = Folder(page, "Grid"));
            // Rows are sorted before comparing, since the grid's own order is not what this test
            // checks.
            Assert.Equal(new[] { "0001234", "0009999" }, Ui.Run(() => grid.Rows.Select(r => (string)r.Cells["SerialNumber"].Value).OrderBy(s => s).ToList()));
            // The first sorted path belongs to serial 0001234, because the two stems differ only
            // in their serial.
            Assert.Equal(Path.Combine(Archive, "Grid", Stem + ".osr"), Ui.Run(() => page.AllResultPaths.OrderBy(p => p).First()));

            // One-minute results are listed from .omr files, of which the folder has none.
            Ui.Run(() => MainForm.Instance.Config.ResultSelection = Config.EResultSelection.OneMinute);
            Assert.Equal(0, Ui.Run(() => grid.Rows.Count));
            // The Config is shared by every test on the singleton form, so the one-second
            // selection is put back.
            Ui.Run(() => MainForm.Instance.Config.ResultSelection = Config.EResultSelection.OneSecond);
        }

        [Fact]
        public void Right_click_on_a_selected_row_keeps_the_selection_for_the_file_menu()
        {
            ArchiveResults page = ShowArchive();
            RadGridView grid = Field<RadGridView>(page, "gridView");

            Ui.Run(() =>
            {
                // All rows are selected before the right-click, so the click must leave both
                // selected rather than narrowing to the clicked row.
                Field<RadTreeView>(page, "treeView").SelectedNode = Folder(page, "Grid");
                grid.SelectAll();
                RightClickFirstRow(page);

                Assert.Equal(2, grid.SelectedRows.Count);
                // The merged-report item is checked as enabled while two rows are selected.
                Assert.True(Field<RadMenuItem>(page, "generateMergedReportForSelectedResultsMenuItem").Enabled);
                // Ui.Run takes a function, so the block returns a dummy value.
                return 0;
            });
        }

        [Fact]
        public void After_a_view_change_each_row_still_gives_its_own_result()
        {
            ArchiveResults page = ShowArchive();
            Ui.Run(() => Field<RadTreeView>(page, "treeView").SelectedNode = Folder(page, "Grid"));
            // Captured in grid order; the comparison after the rebuild is ordered, so each row
            // must map to the same path in the same place.
            List<string> before = Ui.Run(() => page.AllResultPaths);

            // Options OK rebuilds the archive grid's columns through this.
            Ui.Run(() => { MainForm.Instance.PropogateViewConfigUpdate(); return 0; });
            Assert.Equal(before, Ui.Run(() => page.AllResultPaths));
        }

        [Fact]
        public void Dragging_a_folder_onto_another_moves_it_on_disk()
        {
            ArchiveResults page = ShowArchive();
            RadTreeView tree = Field<RadTreeView>(page, "treeView");
            // RadTreeView's private drop routine, called directly in place of a mouse drag.
            MethodInfo drop = typeof(RadTreeView).GetMethod("DropNode", Private);

            // A folder that stands on another file system takes no move; after that failed drag
            // the tree still reads folders from disk.
            string far = Path.Combine("/dev/shm", Guid.NewGuid().ToString());
            Directory.CreateDirectory(far);
            // Makes Move/Far a symbolic link to the folder outside the archive; the shell's ln is
            // used and waited for before the tree is touched.
            System.Diagnostics.Process.Start("ln", $"-s \"{far}\" \"{Path.Combine(Archive, "Move", "Far")}\"").WaitForExit();
            // Clearing Move's children makes the tree load them again from disk, so the new Far
            // link shows up as a node.
            Ui.Run(() => { Folder(page, "Move").Nodes.Clear(); return 0; });
            // Posted with BeginInvoke because the failed move shows a modal message box that would
            // block Ui.Run; Answer closes it from this thread.
            tree.BeginInvoke(new Action(() => drop.Invoke(tree, new object[] { Folder(page, "Move").Nodes.First(n => n.Text == "Src"), Folder(page, "Move").Nodes.First(n => n.Text == "Far"), DropPosition.AsChildNode })));
            InstrumentConfigurationTests.Answer(SRGeneral.UnableToMoveFolderFormat("Src", "Far"));
            // Clears again and checks that Move's children reload, so the failed drop left the
            // tree able to read the folder.
            Assert.NotEmpty(Ui.Run(() => { Folder(page, "Move").Nodes.Clear(); return Folder(page, "Move").Nodes.ToList(); }));

            Ui.Run(() =>
            {
                RadTreeNode move = Folder(page, "Move");
                RadTreeNode source = move.Nodes.First(n => n.Text == "Src"), target = move.Nodes.First(n => n.Text == "Dst");
                // The tree's own drop, as a mouse release over the middle of the target does it.
                drop.Invoke(tree, new object[] { source, target, DropPosition.AsChildNode });
                // The tree reparents the node only after the move on disk; the file checks below
                // confirm the disk side.
                Assert.Same(target, source.Parent);
                return 0;
            });

            // The whole Src folder, with its .osb, now lies inside Dst.
            Assert.True(File.Exists(Path.Combine(Archive, "Move", "Dst", "Src", Stem + ".osb")));
            Assert.False(Directory.Exists(Path.Combine(Archive, "Move", "Src")));
        }

        [Fact]
        public void Edit_note_writes_the_note_into_the_result_file()
        {
            ArchiveResults page = ShowArchive();
            Ui.Run(() =>
            {
                // The result in Note is selected and right-clicked so the file menu acts on it.
                Field<RadTreeView>(page, "treeView").SelectedNode = Folder(page, "Note");
                Field<RadGridView>(page, "gridView").SelectAll();
                RightClickFirstRow(page);
                return 0;
            });

            // The dialog is modal, so the click is posted and the dialog answered while it is open.
            MainForm.Instance.BeginInvoke(new Action(() => Field<RadMenuItem>(page, "editNoteFileItem").PerformClick()));
            EditNoteDlg dialog = null;
            // Polls the open forms until the modal note dialog appears.
            ResultPagesTests.Wait(() => (dialog = Ui.Run(() => Application.OpenForms.OfType<EditNoteDlg>().FirstOrDefault())) != null);
            // Setting DialogResult on a modal form closes it and returns OK to the click handler.
            Ui.Run(() => { dialog.NoteText = "Left ear, near the press"; dialog.DialogResult = DialogResult.OK; return 0; });

            // The click handler writes the file and then disposes the dialog, all before the UI
            // thread takes another call; the file is read only then, so no read meets the write.
            ResultPagesTests.Wait(() => Ui.Run(() => dialog.IsDisposed));
            Assert.Equal("Left ear, near the press", AmmendmentRecordJson.Read(Path.Combine(Archive, "Note", Stem + ".osr")).CumulativeRecord.Note);
        }

        [Fact]
        public void Binary_import_stores_the_one_second_result_and_its_one_minute_copy()
        {
            ShowArchive();
            // WriteResult writes a .osb beside the .osr; the binary file is the import source.
            string source = Path.ChangeExtension(ResultPagesTests.WriteResult(false), ".osb");
            // ReadBinaryWorker is not public, so it is created through reflection with its
            // non-public constructor allowed.
            var worker = (BackgroundWorker)Activator.CreateInstance(typeof(MainForm).Assembly.GetType("Lanrotia.NoiseSafe.Instrument_Interface.ReadBinaryWorker"), true);

            var stored = (ReadBinaryWorkerCompletedArguments)Run(worker, new ReadBinaryWorkerArguments { Paths = new List<string> { source } });

            // Both files land at the archive root: the one-second .osr and its one-minute .omr, in
            // that order.
            Assert.Equal(new[] { Path.Combine(Archive, Stem + ".osr"), Path.Combine(Archive, Stem + ".omr") }, stored.paths);
            ResultRecord second = ResultRecord.Read(stored.paths[0]), minute = ResultRecord.Read(stored.paths[1]);
            Assert.Equal("0001234", second.AmmendmentRecord.CumulativeRecord.SerialNumber);
            // The three one-second samples of the written result become three profile records.
            Assert.Equal(3, second.ProfileRecords.Count);
            // Every profile record is folded into one minute-long record.
            Assert.Equal(60, minute.AmmendmentRecord.GetProfileIntervalSeconds());
            Assert.Single(minute.ProfileRecords);
            // A binary .omb sits beside the .omr and carries the same serial in its header.
            Assert.Equal("0001234", new CumulativeRecord(Path.ChangeExtension(stored.paths[1], ".omb")).GetBinaryFileHeaderRecordJson().SerialNumber);
        }

        [Fact]
        public void Csv_import_files_each_result_under_its_hierarchy_folder()
        {
            ShowArchive();
            // One cumulative file is given; the worker reads the other Export files written beside
            // it.
            var done = (ReadCsvWorkerCompletedArguments)Run(new ReadCsvWorker(), Arguments(WriteCsvSet(true)));

            // Both results R1 and R2 were requested and both imported.
            Assert.Equal(2, done.CompletedCount);
            Assert.Equal(2, done.RequestedCount);
            // Site A comes from the default order Person, Site, Location, Process; "Unallocated" adds no level.
            ResultRecord result = ResultRecord.Read(Path.Combine(Archive, "Site A", "2024-03-07-09-00-00 - 7654321.osr"));
            Assert.Equal(new DateTime(2024, 3, 7, 9, 0, 0), result.AmmendmentRecord.CumulativeRecord.StartTime);
            Assert.Equal("Notes of R1", result.AmmendmentRecord.CumulativeRecord.Note);
            // Comes from THRESHOLD1 = 80 in the ResultConfiguration file.
            Assert.Equal(80.0, result.AmmendmentRecord.CumulativeRecord.D1Threshold);
            Assert.Equal(5, result.ProfileRecords.Count);
            // Sample 2 is 84 + 2 × 0.5 = 85 dB, compared to one decimal place.
            Assert.Equal(85.0, result.ProfileRecords[2].Laeq, 1);
            // The one-minute copy keeps the notes of the result and of its chart.
            ResultRecord minute = ResultRecord.Read(Path.Combine(Archive, "2024-03-07-10-00-00 - 7654321.omr"));
            // Five one-second samples fit in a single minute, giving one record.
            Assert.Single(minute.ProfileRecords);
            Assert.Equal("Notes of R2", minute.AmmendmentRecord.CumulativeRecord.Note);
            // R2's single chart note (NR2) is carried into the copy.
            Assert.Single(minute.AmmendmentRecord.ProfileNoteRecords);
        }

        [Fact]
        public void Csv_import_keeps_the_durations_of_an_8_hour_result()
        {
            ShowArchive();
            Run(new ReadCsvWorker(), Arguments(WriteCsvSet(true)));

            // R2 has RUNDURATIONMS and DURATIONMS of 28800000 ms, which is 8 h exactly.
            CumulativeRecord record = ResultRecord.Read(Path.Combine(Archive, "2024-03-07-10-00-00 - 7654321.osr")).AmmendmentRecord.CumulativeRecord;
            // Compared as ticks so a lost millisecond would fail the test.
            Assert.Equal(TimeSpan.FromHours(8).Ticks, record.RunDuration.Ticks);
            Assert.Equal(TimeSpan.FromHours(8).Ticks, record.MeasurementDuration.Ticks);
        }

        [Fact]
        public void Csv_import_numbers_audio_events_and_pauses_each_from_zero()
        {
            ShowArchive();
            Run(new ReadCsvWorker(), Arguments(WriteCsvSet(true)));

            AmmendmentRecordJson record = AmmendmentRecordJson.Read(Path.Combine(Archive, "Site A", "2024-03-07-09-00-00 - 7654321.osr"));
            // R1's rows come as P0, E1, P2, E3; separate counting gives events 0, 1 and pauses 0,
            // 1, not positions 1, 3 and 0, 2 in the shared file.
            Assert.Equal(new[] { 0, 1 }, record.AudioEventRecords.Select(e => e.EventIndex));
            Assert.Equal(new[] { 0, 1 }, record.PauseRecords.Select(e => e.EventIndex));
        }

        [Fact]
        public void Csv_import_goes_on_past_a_file_that_cannot_be_read()
        {
            ShowArchive();
            var arguments = Arguments(WriteCsvSet(true));
            // A path in a folder that does not exist, placed first so a failure there comes before
            // the good files.
            arguments.Paths.Insert(0, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "Export Cumulative.csv"));

            var done = (ReadCsvWorkerCompletedArguments)Run(new ReadCsvWorker(), arguments);

            // The unreadable file adds nothing, and both results of the good set still import.
            Assert.Equal(2, done.CompletedCount);
        }

        [Fact]
        public void Csv_import_with_a_missing_sibling_file_imports_nothing()
        {
            ShowArchive();
            // The 8 March set is written without its Histogram file.
            string cumulative = WriteCsvSet(false);

            var done = (ReadCsvWorkerCompletedArguments)Run(new ReadCsvWorker(), Arguments(cumulative));

            Assert.Equal(0, done.CompletedCount);
            // Both results are still counted as requested from the cumulative file.
            Assert.Equal(2, done.RequestedCount);
            // Nothing from 8 March was written anywhere in the archive, not even a partial result.
            Assert.Empty(Directory.GetFiles(Archive, "2024-03-08-*", SearchOption.AllDirectories));
        }

        /// <summary>
        /// Shows the archive page as the Archive button does, on an archive that the first start
        /// finds already chosen.
        /// </summary>
        internal static ArchiveResults ShowArchive()
        {
            return Ui.Run(() =>
            {
                MainForm form = MainForm.Instance;
                // Setup runs only on the first show: default folders, report templates and a saved
                // Config naming the archive, so start-up asks for none.
                if (!form.Visible)
                {
                    ApplicationHelper.CreateDefaultFolders();
                    ApplicationHelper.CopyReportTemplates();
                    var config = new Config();
                    config.ArchiveFolder = Archive;
                    config.Write();
                    form.Show();
                }
                // Set on every call because the live Config may name another folder;
                // InstrumentConfigurationTests shows the form with its own archive.
                form.Config.ArchiveFolder = Archive;
                // Calls the Archive button's private handler with a null sender and null
                // arguments.
                typeof(MainForm).GetMethod("MenuBar_OnArchiveClicked", Private).Invoke(form, new object[] { null, null });
                // The page is the form's private field, the one instance the handler shows.
                return Field<ArchiveResults>(form, "archiveResults");
            });
        }

        /// <summary>
        /// A right press and release over the grid's first row, as the mouse gives them: the file
        /// menu opens for the selection and is closed again.
        /// </summary>
        private static void RightClickFirstRow(ArchiveResults page)
        {
            RadGridView grid = Field<RadGridView>(page, "gridView");
            // The grid's private Surface property is the DataGridView that takes the mouse events.
            var surface = (DataGridView)typeof(RadGridView).GetProperty("Surface", Private).GetValue(grid);
            Rectangle row = surface.GetRowDisplayRectangle(0, true);
            // Right button, one click, at the centre of row 0's visible rectangle.
            var click = new MouseEventArgs(MouseButtons.Right, 1, row.X + row.Width / 2, row.Y + row.Height / 2, 0);
            // OnMouseDown and OnMouseUp are protected on Control, so they are invoked through
            // reflection in press-then-release order.
            typeof(Control).GetMethod("OnMouseDown", Private).Invoke(surface, new object[] { click });
            typeof(Control).GetMethod("OnMouseUp", Private).Invoke(surface, new object[] { click });
            // Closes the menu that the release opened, so no drop-down stays up for later tests.
            Field<RadContextMenu>(page, "fileContextMenu").DropDown.Close();
        }

        private static RadTreeNode Folder(ArchiveResults page, string name)
        {
            // Nodes[0] is the archive root; First throws if no child has that text.
            return Field<RadTreeView>(page, "treeView").Nodes[0].Nodes.First(n => n.Text == name);
        }

        private static T Field<T>(object owner, string name)
        {
            // Looks up the field on the owner's runtime type, so the field must be declared there.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>
        /// Runs a worker as MainForm does and returns its result.
        /// </summary>
        private static object Run(BackgroundWorker worker, object arguments)
        {
            RunWorkerCompletedEventArgs completed = null;
            var done = new ManualResetEventSlim();
            // Subscribed before the start so the completion cannot be missed.
            worker.RunWorkerCompleted += (sender, e) => { completed = e; done.Set(); };
            worker.RunWorkerAsync(arguments);
            // Fails the test if the worker takes more than 60 s.
            Assert.True(done.Wait(60000));
            // Checked before reading Result, which throws when Error is set.
            Assert.Null(completed.Error);
            return completed.Result;
        }

        private static ReadCsvWorkerArguments Arguments(string cumulative)
        {
            // The hierarchy is a new Config's default order, independent of the live form's
            // Config.
            return new ReadCsvWorkerArguments { TreePath = "Archive", Paths = new List<string> { cumulative }, Hierarchy = new Config().CsvImportHierarchy };
        }

        /// <summary>
        /// Writes an export of two results of serial 7654321, at 09:00 (site "Site A", a 5 s run
        /// with a pause, an audio event, a pause and an audio event) and 10:00 (all "Unallocated",
        /// an 8 h run), each with a chart note, with the headers of the program's CSV maps; five one-second profile samples
        /// each, at 84, 84.5, 85 ... dB. The date is 2024-03-08 without the histogram file.
        /// </summary>
        private static string WriteCsvSet(bool complete)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // A complete set is dated 7 March and an incomplete one 8 March, so the two kinds
            // never share file names in the archive.
            DateTime day = complete ? new DateTime(2024, 3, 7) : new DateTime(2024, 3, 8);
            var rows = new Dictionary<string, List<Dictionary<string, string>>>();
            // Appends a row to the list for one Export file, creating the list on first use.
            void Add(string file, Dictionary<string, string> values) => (rows.TryGetValue(file, out var list) ? list : rows[file] = new List<Dictionary<string, string>>()).Add(values);

            foreach (var (id, hour, site, runMs) in new[] { ("R1", 9, "Site A", "5000"), ("R2", 10, "Unallocated", "28800000") })
            {
                string start = day.AddHours(hour).ToString("yyyy-MM-dd HH:mm:ss");
                // Start and end times are equal; the run length comes only from the two duration
                // columns.
                Add("Cumulative", new() { ["ID"] = id, ["NOTES"] = "Notes of " + id, ["SERIALNO"] = "7654321", ["STARTDATETIME"] = start, ["ENDDATETIME"] = start, ["SITEID"] = site, ["LOCATIONID"] = "Unallocated", ["PERSONID"] = "Unallocated", ["PROCESSID"] = "Unallocated", ["RANGEOFFSET"] = "30", ["DURATIONMS"] = runMs, ["RUNDURATIONMS"] = runMs });
                Add("ProfileNotes", new() { ["ID"] = "N" + id, ["RESULTID"] = id, ["ENABLED"] = "True", ["STARTDATETIME"] = start, ["DURATION"] = "1000" });
                // Only R1 gets pauses and audio events, at seconds 0 to 3; R2 gets none.
                foreach (var (type, second) in id == "R1" ? new[] { ("P", 0), ("E", 1), ("P", 2), ("E", 3) } : new (string, int)[0])
                {
                    Add("EventPause", new() { ["ID"] = type + second, ["RESULTID"] = id, ["TYPE"] = type, ["ENABLED"] = "True", ["STARTTIME"] = day.AddHours(hour).AddSeconds(second).ToString("yyyy-MM-dd HH:mm:ss"), ["DURATION"] = "1000" });
                }
                Add("ResultConfiguration", new() { ["RESULTID"] = id, ["DOSIMETER1ENABLED"] = "True", ["THRESHOLD1"] = "80", ["EXCHANGERATED1"] = "3", ["CRITERIOND1"] = "85", ["PROJECTEDWORKTIMED1"] = "28800000" });
                // One dosimeter row for each of types 1, 2 and 3.
                for (int type = 1; type <= 3; type++)
                {
                    Add("Dosimeter", new() { ["RESULTID"] = id, ["DOSIMETERTYPE"] = type.ToString(), ["STARTDATETIME"] = start, ["LAVG"] = "85" });
                }
                Add("Histogram", new() { ["RESULTID"] = id, ["EXCHANGERATE"] = "3" });
                Add("Histogram", new() { ["RESULTID"] = id, ["EXCHANGERATE"] = "5" });
                for (int i = 0; i < 5; i++)
                {
                    // Invariant culture keeps the decimal point, giving "84.5" whatever the
                    // machine's locale.
                    string level = (84 + i * 0.5).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    Add("Profile", new() { ["RESULTID"] = id, ["STARTDATETIME"] = day.AddHours(hour).AddSeconds(i).ToString("yyyy-MM-dd HH:mm:ss"), ["LAEQ"] = level, ["LCEQ"] = level, ["LAFMAX"] = level, ["LASMAX"] = level, ["LAVGQ3"] = level, ["LAVGQ5"] = level });
                }
            }

            // The program's own CSV maps give each file's header names; ExclusionZone and Octave
            // get no rows and are written with a header only.
            var maps = new Dictionary<string, ClassMap>
            {
                ["Cumulative"] = new CsvCumulativeRecordMap(), ["EventPause"] = new CsvEventPauseRecordMap(), ["Dosimeter"] = new CsvDosimeterRecordMap(),
                ["ExclusionZone"] = new CsvExclusionZoneRecordMap(), ["Histogram"] = new CsvHistogramRecordMap(), ["Octave"] = new CsvOctaveRecordMap(),
                ["Profile"] = new CsvProfileRecordMap(), ["ProfileNotes"] = new CsvProfileNoteRecordMap(), ["ResultConfiguration"] = new CsvResultConfigurationRecordMap(),
            };
            // An incomplete set skips the Histogram file entirely.
            foreach (var map in maps.Where(m => complete || m.Key != "Histogram"))
            {
                // Columns not given a value get one their type reads: numbers and durations 0, a date, false, text "x".
                var members = map.Value.MemberMaps.Where(m => !m.Data.Ignore).Select(m => (m.Data.Names[0], ((PropertyInfo)m.Data.Member).PropertyType)).ToList();
                // A char column gets "E".
                string Default(Type type) => type == typeof(string) ? "x" : type == typeof(DateTime) ? day.ToString("yyyy-MM-dd HH:mm:ss") : type == typeof(bool) ? "False" : type == typeof(char) ? "E" : "0";
                var lines = new List<string> { string.Join(",", members.Select(m => m.Item1)) };
                // A file with no rows gets just its header line.
                lines.AddRange((rows.TryGetValue(map.Key, out var list) ? list : new List<Dictionary<string, string>>())
                    .Select(values => string.Join(",", members.Select(m => values.TryGetValue(m.Item1, out string value) ? value : Default(m.Item2)))));
                // Each file is named "Export <name>.csv" in the same folder.
                File.WriteAllLines(Path.Combine(folder, "Export " + map.Key + ".csv"), lines);
            }
            return Path.Combine(folder, "Export Cumulative.csv");
        }
    }
}
