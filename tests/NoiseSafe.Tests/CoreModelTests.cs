/*
 * Tests the result-file model, recalculation, view settings, text helpers and file moves, mostly
 * by writing a small one-second result with the program's own writers and reading it back.
 * WriteResult builds that result in a fresh temp folder as an .osb plus an .osr. ShowMainForm
 * shows the single MainForm.Instance once per process, so the tests that open results through it
 * share the form, its Config and its ViewConfig. Those tests poll until MainForm's current result
 * carries the written path, and the one that swaps the view puts the old one back. Every expected
 * level follows from the 60 samples and the pause and zone times fixed in WriteResult.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

using Lanrotia.NoiseSafe;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Archive_Results;
using Lanrotia.NoiseSafe.Configuration;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.Open_Result_Dlg;
using Lanrotia.NoiseSafe.String_Resources;
using Lanrotia.NoiseSafe.View_Configuration;
using Xunit;

namespace NoiseSafe.Tests
{
    /// <summary>
    /// MainForm.Instance outlives each test. Any Config or ViewConfig change a test makes is seen
    /// by the tests that run after it, unless the test restores it.
    /// </summary>
    public class CoreModelTests
    {
        /// <summary>
        /// One fixed start time is shared by WriteResult and the assertions, so sample i is
        /// expected at Start plus i seconds. The peak time and the pause and zone bounds are
        /// offsets from it as well.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2024, 3, 7, 9, 0, 0);

        /// <summary>
        /// Writes a one-second result with the program's writers: 60 samples, 10 at 80 dB, 30 at
        /// 90 dB, 20 at 100 dB. 09:00:10-09:00:20 is paused and 09:00:40-09:01:00 an exclusion
        /// zone. The settings are those of the given view. Returns the .osr path.
        /// </summary>
        private static string WriteResult(ViewConfig settings)
        {
            // Each call gets its own GUID folder, so results from different tests never share a
            // path.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // The base name is the Start time as yyyy-MM-dd-HH-mm-ss, then " - " and the serial.
            // It matches the SerialNumber written into the record and the header.
            string basePath = Path.Combine(folder, "2024-03-07-09-00-00 - 1234567");

            // The sizes and counts must agree with what follows. There are 60 profile records, one
            // pause event and a one-minute run. MeasurementDuration is 50 s because the 10 s pause
            // is taken off the 60 s run.
            var cumulative = new CumulativeRecord
            {
                SerialNumber = "1234567", cumulativeRecordSize = 708, profileSize = 60 * 16, eventSize = 12, ProfileRecordCount = 60,
                PauseEventCount = 1, ProfileIntervalSeconds = 1, RangeOffset = 30.0, StartTime = Start, EndTime = Start.AddMinutes(1),
                RunDuration = new OneDayTimeSpan(0, 1, 0), MeasurementDuration = new OneDayTimeSpan(0, 0, 50), UserTextLine1 = "", UserTextLine2 = "",
                D1LasExceedance = new OneDayTimeSpan(), D2LasExceedance = new OneDayTimeSpan(), D3LasExceedance = new OneDayTimeSpan(),
                OverloadDuration = new OneDayTimeSpan(), UnderRangeDuration = new OneDayTimeSpan(), Over140Duration = new OneDayTimeSpan(),
                q5LavgHistogram = new HistogramRecord(), q3LavgHistogram = new HistogramRecord(),
                CalBeforeRun = new CalibrationRecord(), CalAfterRun = new CalibrationRecord(), Valid = true
            };
            // Copies the given view's settings into the record before anything is written. The
            // .osb and the .osr both carry them, and IsRecalculationRequired compares against them
            // later.
            cumulative.UpdateTCQFromView(settings);
            // Only octave indexes 6 to 8 are filled, each with nine 0.0 bands. The other octave
            // entries stay as the record's constructor leaves them.
            for (int i = 6; i < 9; i++)
            {
                cumulative.Octaves[i].Bands.AddRange(new double[9]);
            }

            // Indexes 0–9 are 80 dB, 10–39 are 90 dB and 40–59 are 100 dB. Every weighting of a
            // sample gets the same level, so LAeq, LCeq, the averages and the peaks all follow
            // from this one table.
            var profile = Enumerable.Range(0, 60).Select(i => i < 10 ? 80.0 : (i < 40 ? 90.0 : 100.0)).Select(level => new ProfileRecord
            {
                Laeq = level, Lceq = level, LavgQ3 = level, LavgQ5 = level, LzPeak = level, LcPeak = level, LafMax = level, LasMax = level
            }).ToList();
            var pause = new PauseEventRecord { StartTime = Start.AddSeconds(10), EndTime = Start.AddSeconds(20) };

            // The .osb is written in this order: cumulative record, profile, events, and the
            // header record last. ResultFile_TextFieldsReadBackInPlace likewise writes the header
            // after the cumulative record.
            using (var writer = new BinaryWriter(File.Create(basePath + ".osb")))
            {
                cumulative.Write(writer);
                // The profile writer is given the cumulative record's RangeOffset (30.0).
                ProfileRecord.WriteProfile(profile, writer, cumulative.RangeOffset);
                EventRecord.WriteEvents(new List<EventRecord> { pause }, writer);
                new BinaryFileHeaderRecordJson { SerialNumber = "1234567", Version = "207098.05.00" }.Write(writer);
            }

            // The .osr holds the recorded cumulative record and a Clone of it as the modified one.
            var ammendment = new AmmendmentRecordJson { CumulativeRecord = cumulative, CumulativeRecordModified = cumulative.Clone() };
            ammendment.PauseRecords.Add(pause);
            // The exclusion zone runs from 40 s to 60 s and covers all 20 of the 100 dB samples.
            // The pause is added straight to PauseRecords, but the zone goes through
            // InsertExclusionZoneRecord.
            ammendment.InsertExclusionZoneRecord(new ExclusionZoneRecord { StartTime = Start.AddSeconds(40), EndTime = Start.AddSeconds(60) });
            // Write reports failure by returning false, so the assert stops the test here instead
            // of letting it fail later when the file is read.
            Assert.True(ammendment.Write(basePath + ".osr"));
            return basePath + ".osr";
        }

        /// <summary>
        /// Shows MainForm once, with an archive folder so that the start asks nothing. Its
        /// configuration is also what the error log reads.
        /// </summary>
        private static void ShowMainForm()
        {
            Ui.Run(() =>
            {
                // The Visible check makes the config write and the Show happen only for the first
                // test that gets here. Later calls change nothing.
                if (!MainForm.Instance.Visible)
                {
                    // The Config with an archive folder is written before Show, so the form starts
                    // with that folder set.
                    new Config { ArchiveFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName }.Write();
                    MainForm.Instance.Show();
                }
                return 0;
            });
        }

        [Fact]
        public void ResultFile_TextFieldsReadBackInPlace_AndAShortClipIsNoClip()
        {
            // Custom names read back, and a non-ASCII user line moves none of the fields after it.
            var record = new CumulativeRecord(Path.ChangeExtension(ResultPagesTests.WriteResult(false), ".osb"))
            {
                // The non-ASCII user line sits before the custom names and D3Threshold. Reading
                // those back correctly shows that its encoded length did not shift the fields
                // after it.
                UserTextLine1 = "Halle süd", D1CustomName = "Team A", D2CustomName = "Team B", D3CustomName = "Team C", D3Threshold = 80
            };
            var file = new MemoryStream();
            var writer = new BinaryWriter(file);
            record.Write(writer);
            // The header record follows the cumulative record, as in the .osb layout, so the
            // reader below sees the same stream shape as from a file.
            record.GetBinaryFileHeaderRecordJson().Write(writer);
            file.Position = 0;
            var read = new CumulativeRecord(new BinaryReader(file));
            Assert.Equal(new[] { "Team A", "Team B", "Team C" }, new[] { read.D1CustomName, read.D2CustomName, read.D3CustomName });
            Assert.Equal(80.0, read.D3Threshold);

            // A clip whose RIFF size runs past the end of the file is not read as a clip.
            var clip = new MemoryStream();
            var clipWriter = new BinaryWriter(clip);
            // The clip is 20 bytes: "RIFF", a declared size of 1000, then only 12 bytes. The
            // declared size runs past the end, so the record comes back with valid false and no
            // WavData.
            clipWriter.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
            clipWriter.Write(1000u);
            clipWriter.Write(new byte[12]);
            clip.Position = 0;
            var wav = new WavRecord(new BinaryReader(clip));
            Assert.False(wav.valid);
            Assert.Null(wav.WavData);
        }

        [Fact]
        public void OpenResult_RecalculatesToTheViewWhenItsSettingsDiffer()
        {
            // Recorded with ISO 9612 (Q3, no threshold); MainForm's view is OSHA HC (Q5, threshold 80).
            var recorded = new ViewConfig();
            recorded.DosimeterRecords[0].Setup = CumulativeRecord.ESetup.ISO_9612_LEQ;
            string path = WriteResult(recorded);
            ShowMainForm();
            Ui.Run(() =>
            {
                // DontAskMeAgain together with UpdateOption chooses the answer in advance, so
                // ShowProfileChart opens no question box that would block this call.
                MainForm.Instance.Config.DontAskMeAgain = true;
                MainForm.Instance.Config.UpdateOption = OpenResultDlg.EUpdateOption.UpdateResultToView;
                MainForm.Instance.ShowProfileChart(path);
                return 0;
            });
            // Polls up to 300 times, 100 ms apart (about 30 s), until MainForm's current result
            // has the written path. The asserts below run either way and fail if it never arrives.
            for (int i = 0; i < 300 && Ui.Run(() => MainForm.Instance.GetCurrentResultRecord()?.GetPath()) != path; i++)
            {
                Thread.Sleep(100);
            }

            ResultRecord result = Ui.Run(() => MainForm.Instance.GetCurrentResultRecord());
            Assert.Equal(path, result.GetPath());
            Assert.Equal(60, result.ProfileRecords.Count);
            // With a one-second interval, the last of 60 samples (index 59) is Start plus 59 s.
            Assert.Equal(Start.AddSeconds(59), result.ProfileRecords[59].SampleTime);
            Assert.Equal(9, result.TraceList.Count);
            CumulativeRecord cumulative = result.AmmendmentRecord.CumulativeRecord;
            Assert.Equal(CumulativeRecord.ESetup.OSHA_HC, cumulative.D1Setup);
            // The 50 unpaused samples are 10 at 80, 20 at 90 and 20 at 100. The energy mean
            // 10·log10((10·10^8 + 20·10^9 + 20·10^10)/50) is about 96.45, which rounds to 96.5.
            Assert.Equal(96.5, cumulative.D1Laeq, 1);
            // Q5 averaging of the same 50 samples gives about 95.17, shown as 95.2. That is
            // 16.61·log10 of the mean of 10^(L/16.61), with the 80 dB samples included.
            Assert.Equal(95.2, cumulative.D1Lavg, 1);
            Assert.True(result.IsModified);
            // The recalculated result is only in memory. No .omr was written beside the .osr, so
            // reading that path gives null.
            Assert.Null(ResultRecord.Read(Path.ChangeExtension(path, ".omr")));
        }

        [Fact]
        public void OpenResult_UpdatesTheViewToTheResultWhenAsked()
        {
            // Recorded with Custom settings on dosimeter 1 and ACGIH on dosimeter 2; the view is new.
            var recorded = new ViewConfig();
            recorded.DosimeterRecords[0].Setup = CumulativeRecord.ESetup.CUSTOM;
            // The custom threshold, criterion, exchange rate, ISO criterion and projected work
            // time are recorded on dosimeter 1. Dosimeter 2 gets ACGIH.
            recorded.DosimeterRecords[0].CustomDosimeterSettings = new DosimeterSettingsRecord
            {
                Threshold = 78, CriterionLevel = 87, ExchangeRate = CumulativeRecord.EExchangeRate.Q5, IsoCriterionLevel = 83, ProjectedWorkTime = new OneDayTimeSpan(6, 0, 0)
            };
            recorded.DosimeterRecords[1].Setup = CumulativeRecord.ESetup.ACGIH;
            string path = WriteResult(recorded);
            var view = new ViewConfig();
            ShowMainForm();
            ViewConfig before = Ui.Run(() =>
            {
                ViewConfig shown = MainForm.Instance.ViewConfig;
                MainForm.Instance.ViewConfig = view;
                MainForm.Instance.Config.DontAskMeAgain = true;
                MainForm.Instance.Config.UpdateOption = OpenResultDlg.EUpdateOption.UpdateViewToResult;
                MainForm.Instance.ShowProfileChart(path);
                return shown;
            });
            // Same 30 s poll as in the test above.
            for (int i = 0; i < 300 && Ui.Run(() => MainForm.Instance.GetCurrentResultRecord()?.GetPath()) != path; i++)
            {
                Thread.Sleep(100);
            }
            ResultRecord result = Ui.Run(() => MainForm.Instance.GetCurrentResultRecord());
            Ui.Run(() => MainForm.Instance.ViewConfig = before);

            Assert.Equal(path, result.GetPath());
            // The view was changed to the result instead, so the result itself is left unmodified.
            Assert.False(result.IsModified);
            // The view now holds the result's settings, so comparing the two asks for no
            // recalculation.
            Assert.False(result.IsRecalculationRequired(view));
            Assert.Equal(CumulativeRecord.ESetup.ACGIH, view.DosimeterRecords[1].Setup);
            // Copying the result's settings marks the view itself as modified.
            Assert.True(view.GetIsModified());
        }

        [Fact]
        public void Recalculate_FollowsTheViewSettingsPausesAndZones()
        {
            var recorded = new ViewConfig();
            ResultRecord result = ResultRecord.Read(WriteResult(recorded));
            // The result was written with this same view, so there is nothing to recalculate.
            Assert.False(result.IsRecalculationRequired(recorded));

            // ISO 9612: threshold 0, Q3, so Lavg equals LAeq.
            var view = new ViewConfig();
            view.DosimeterRecords[0].Setup = CumulativeRecord.ESetup.ISO_9612_LEQ;
            // Changing only dosimeter 1's setup is enough to require recalculation.
            Assert.True(result.IsRecalculationRequired(view));

            // A disabled dosimeter's settings do not matter until it is shown.
            var viewD2 = new ViewConfig();
            viewD2.DosimeterRecords[1].Setup = CumulativeRecord.ESetup.ACGIH;
            Assert.False(result.IsRecalculationRequired(viewD2));
            viewD2.DosimeterRecords[1].Enabled = true;
            Assert.True(result.IsRecalculationRequired(viewD2));

            // Updating the settings marks the result modified and clears the need to recalculate.
            // The levels are only computed by Recalculate on the next line.
            result.UpdateSettingsFromView(view);
            Assert.True(result.IsModified);
            Assert.False(result.IsRecalculationRequired(view));
            result.Recalculate();

            // Cumulative: every sample outside the pause; inclusion zone: outside the exclusion zone too.
            CumulativeRecord cumulative = result.AmmendmentRecord.CumulativeRecord;
            Assert.Equal(CumulativeRecord.EExchangeRate.Q3, cumulative.D1ExchangeRate);
            Assert.Equal(96.5, cumulative.D1Laeq, 1);
            Assert.Equal(96.5, cumulative.D1Lavg, 1);
            // The peak is the first 100 dB sample, at index 40. It lies inside the exclusion zone,
            // yet it counts for the cumulative record.
            Assert.Equal(100.0, cumulative.D1LcPeak, 1);
            Assert.Equal(Start.AddSeconds(40), cumulative.D1LcPeakTime);
            // The inclusion zone leaves out the pause and the zone: 10 at 80 and 20 at 90 give
            // 10·log10((10^9 + 2·10^10)/30), about 88.45, shown as 88.5.
            Assert.Equal(88.5, result.AmmendmentRecord.InclusionZoneRecord[0].D1Laeq, 1);
            Assert.Equal(100.0, result.AmmendmentRecord.ExclusionZoneRecords[0].D1Laeq, 1);
            Assert.Equal(90.0, result.AmmendmentRecord.PauseRecords[0].D1Laeq, 1);

            // A disabled pause counts again; a disabled zone stays in the inclusion zone.
            result.AmmendmentRecord.PauseRecords[0].Enabled = false;
            result.AmmendmentRecord.ExclusionZoneRecords[0].Enabled = false;
            result.Recalculate();
            // With the pause disabled, all 60 samples count: 10·log10((10^9 + 3·10^10 +
            // 2·10^11)/60) is about 95.85, shown as 95.9.
            Assert.Equal(95.9, cumulative.D1Laeq, 1);
            // With the zone disabled as well, the inclusion zone covers every sample and matches
            // the cumulative 95.9.
            Assert.Equal(95.9, result.AmmendmentRecord.InclusionZoneRecord[0].D1Laeq, 1);
            // A disabled pause still has its own level worked out over its own samples.
            Assert.Equal(90.0, result.AmmendmentRecord.PauseRecords[0].D1Laeq, 1);

            // The flag alone forces recalculation, even when the settings match the view.
            result.AmmendmentRecord.RecalculationRequired = true;
            Assert.True(result.IsRecalculationRequired(view));
        }

        [Fact]
        public void NewViews_StartFromTheDefaultsWhateverAnEarlierViewEdited()
        {
            // As the chart legends do: tick LZeq and recolour its octave trace in place.
            var edited = new ViewConfig();
            edited.OctaveViewList[6].Selected = true;
            edited.OctaveColourList[6] = System.Drawing.Color.Black;

            var made = new ViewConfig(CumulativeRecord.ESetup.CUSTOM);
            Assert.False(made.OctaveViewList[6].Selected);
            Assert.Equal(System.Drawing.Color.Green, made.OctaveColourList[6]);
        }

        [Fact]
        public void ViewWrite_KeepsThePathWhenTheFileCannotBeWritten()
        {
            var view = new ViewConfig();
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".vcf");
            Assert.True(view.Write(path));

            // A folder path cannot be written as a file, so Write returns false.
            Assert.False(view.Write(Path.GetTempPath()));
            Assert.Equal(path, view.GetPath());
        }

        [Fact]
        public void TextSubstitutionAndConverters_ShowValuesAsText()
        {
            Assert.Equal(SRGeneral.Yes, ApplicationHelper.TypeDependentTextSubstitution(true));
            Assert.Equal(SRGeneral.No, ApplicationHelper.TypeDependentTextSubstitution(false));
            Assert.Equal(SRInstrumentConfiguration.Q5, ApplicationHelper.TypeDependentTextSubstitution(CumulativeRecord.EExchangeRate.Q5));
            // An exchange-rate value outside the named ones is shown as Unknown.
            Assert.Equal(SRArchive.Unknown, ApplicationHelper.TypeDependentTextSubstitution((CumulativeRecord.EExchangeRate)4));
            Assert.Equal("OSHA HC", ApplicationHelper.TypeDependentTextSubstitution(CumulativeRecord.ESetup.OSHA_HC));
            // DateTime.MinValue is shown as None, not as a date.
            Assert.Equal(SRGeneral.None, ApplicationHelper.TypeDependentTextSubstitution(DateTime.MinValue));
            Assert.Equal(Start.ToString(), ApplicationHelper.TypeDependentTextSubstitution(Start));
            Assert.Equal("01:30:00", ApplicationHelper.TypeDependentTextSubstitution(new TimeSpan(1, 30, 0)));
            // A double comes back as the number itself, not as text.
            Assert.Equal(85.25, ApplicationHelper.TypeDependentTextSubstitution(85.25));

            Assert.Equal(SRGeneral.Yes, new BooleanYesNoConverter().ConvertToString(true));
            Assert.Equal(SRGeneral.Yes, new NumericYesNoConverter().ConvertToString(1u));
            // Among these inputs, 1u gives Yes and 90u gives No.
            Assert.Equal(SRGeneral.No, new NumericYesNoConverter().ConvertToString(90u));
            Assert.Equal(SRInstrumentConfiguration.Q3, new ExchangeRateConverter().ConvertToString(CumulativeRecord.EExchangeRate.Q3));
            Assert.Equal(SRGeneral.Moving, new MotionConverter().ConvertToString(ProfileRecord.EMotionSensor.EMS_MOVED));
            Assert.Equal(SRGeneral.Stationary, new MotionConverter().ConvertToString(ProfileRecord.EMotionSensor.EMS_NOT_MOVED));

            // The second argument picks which space becomes a newline. "Over 140 dB" with 2 breaks
            // at the second space.
            Assert.Equal("Run\nNumber", ApplicationHelper.InsertNewLine("Run Number", 1));
            Assert.Equal("Over 140\ndB", ApplicationHelper.InsertNewLine("Over 140 dB", 2));
            Assert.Equal("Overload", ApplicationHelper.InsertNewLine("Overload", -1));
        }

        [Fact]
        public void MoveAndRecycle_TakeAFolderOrEveryFileOfAResult()
        {
            // The form is shown before Move and SendToRecycleBin run, including the calls expected
            // to fail.
            ShowMainForm();
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string source = Directory.CreateDirectory(Path.Combine(root, "Site A")).FullName;
            string target = Directory.CreateDirectory(Path.Combine(root, "Site B")).FullName;
            foreach (string name in new[] { "r1.osr", "r1.osb", "r2.osr" })
            {
                File.WriteAllText(Path.Combine(source, name), name);
            }

            // The wildcard takes both r1 files and leaves r2.osr in the source.
            Assert.True(ApplicationHelper.Move(Path.Combine(source, "r1.*"), target));
            Assert.Equal(new[] { "r2.osr" }, Directory.GetFiles(source).Select(Path.GetFileName));
            Assert.Equal(2, Directory.GetFiles(target, "r1.*").Length);
            File.WriteAllText(Path.Combine(source, "r1.osr"), "again");
            // Both r1 files are already in the target, so moving a new r1.osr there returns false.
            Assert.False(ApplicationHelper.Move(Path.Combine(source, "r1.*"), target));

            // Moving a folder puts it inside the target, as target/Site A.
            Assert.True(ApplicationHelper.Move(source, target));
            Assert.True(Directory.Exists(Path.Combine(target, "Site A")));

            Assert.True(ApplicationHelper.SendToRecycleBin(Path.Combine(target, "r1.*")));
            // Only the two r1 files were directly in the target, so none remain.
            Assert.Empty(Directory.GetFiles(target));
            Assert.True(ApplicationHelper.SendToRecycleBin(Path.Combine(target, "Site A")));
            Assert.False(Directory.Exists(Path.Combine(target, "Site A")));
            // A pattern in a folder that does not exist returns false.
            Assert.False(ApplicationHelper.SendToRecycleBin(Path.Combine(root, "missing", "r1.*")));
        }
    }
}
