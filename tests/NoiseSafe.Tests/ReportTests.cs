/*
 * Tests that run ReportWorker directly, with arguments shaped as MainForm.RunReport builds them,
 * on results written by ResultPagesTests with a chosen D1Lavg. Word output is opened with Open XML
 * to check its text and image count, and PDF output with PdfSharp to check its content streams.
 * Report first sets the template and open-after-generation options on MainForm's config on the UI
 * thread, then waits up to two minutes for the worker's completion event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lanrotia.NoiseSafe;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Configuration;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.Parameters;
using Lanrotia.NoiseSafe.Reporting;
using Lanrotia.NoiseSafe.String_Resources;
using Xunit;

namespace NoiseSafe.Tests
{
    /// <summary>
    /// Reports made by the report worker from the arguments MainForm.RunReport gives it.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Made once when the class is loaded and shared by all its tests; the GUID keeps runs
        /// apart.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        [Fact]
        public void Word_report_holds_the_summary_values_and_the_chart_image()
        {
            // A single Word report from the default template, with no merge.
            string xml = WordText(Report(ReportWorker.EDocumentType.WordDocx, null, null, Result(85.5)), out int images);

            Assert.Contains(ParameterBase.ParametersCumulative["D1Lavg"].GetDisplayName(), xml);
            Assert.Contains("85.5", xml);
            // No template placeholder with this prefix may be left unreplaced.
            Assert.DoesNotContain("{Lanrotia:", xml);
            // The one-second profile chart; the result has no octaves, which is no error.
            Assert.Equal(1, images);
        }

        [Fact]
        public void Merged_report_holds_each_result_after_a_page_break()
        {
            string xml = WordText(Report(ReportWorker.EDocumentType.WordDocx, "Merged", null, Result(85.5), Result(91.2, true)), out int images);

            // IndexOf finds first occurrences. The check requires the first value to exist and to
            // come before the first page break, with the second value after it.
            int first = xml.IndexOf("85.5"), pageBreak = xml.IndexOf("w:type=\"page\""), second = xml.IndexOf("91.2");
            Assert.True(first >= 0 && first < pageBreak && pageBreak < second);
            // Both profile charts and the second result's octave chart.
            Assert.Equal(3, images);
        }

        [Fact]
        public void Pdf_report_is_a_pdf_with_the_result_in_it()
        {
            string path = Report(ReportWorker.EDocumentType.PDF, null, null, Result(85.5));

            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(path), 0, 4));
            var pdf = PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
            // Joins every page's content stream, decoded, into one ASCII string.
            string text = string.Concat(pdf.Pages.Cast<PdfSharp.Pdf.PdfPage>().Select(page => System.Text.Encoding.ASCII.GetString(page.Contents.CreateSingleContent().Stream.UnfilteredValue)));
            // A text-show operator carrying the level, and below it the drawing of image XObject
            // I0.
            Assert.Contains("(85.5 ) Tj", text);
            Assert.Contains("/I0 Do", text);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("Merged without template")]
        public void Missing_template_stops_the_report_with_a_message(string merge)
        {
            string template = Path.Combine(Folder, "Gone.docx"), report = null;
            // Report blocks while it waits for the worker, so it runs on its own thread and this
            // thread stays free to find and close the error box.
            var worker = new Thread(() => report = Report(ReportWorker.EDocumentType.WordDocx, merge, template, Result(85.5)));
            worker.Start();

            Form box = null;
            // Polls until a form titled with the application name and holding controls opens,
            // which is the error box.
            ResultPagesTests.Wait(() => (box = Ui.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == SRGeneral.ApplicationGuiName && f.Controls.Count > 0))) != null);
            string text = Ui.Run(() => string.Join(" ", box.Controls[0].Controls.Cast<Control>().Select(c => c.Text)));
            Assert.True(text.Contains(SRReporting.UncaughtReportErrorFormat("Gone.docx")), text);
            // Setting DialogResult on the modal box closes it and lets the worker finish.
            Ui.Run(() => box.DialogResult = DialogResult.OK);
            worker.Join();

            // The report path names a file that was never written.
            Assert.False(File.Exists(report));
        }

        /// <summary>
        /// Writes a one-second result whose D1 Lavg is the given level.
        /// </summary>
        private static string Result(double lavg, bool octaves = false)
        {
            // Overwrites only D1Lavg in the amendment, so each result's value can be found in the
            // report text.
            string path = ResultPagesTests.WriteResult(octaves);
            AmmendmentRecordJson result = AmmendmentRecordJson.Read(path);
            result.CumulativeRecord.D1Lavg = lavg;
            Assert.True(result.Write());
            return path;
        }

        /// <summary>
        /// Runs the report worker as RunReport starts it after its dialogs: one file is named by
        /// SingleFileName, a merge by MergeFileName; no template means the default one. Returns the
        /// report's path.
        /// </summary>
        private static string Report(ReportWorker.EDocumentType format, string merge, string template, params string[] paths)
        {
            ArchiveTests.ShowArchive();
            Ui.Run(() =>
            {
                Config config = MainForm.Instance.Config;
                // A null template means the default one in the application's template folder.
                config.LastReportTemplatePath = template ?? Path.Combine(ApplicationHelper.DefaultReportTemplateFolder, "Template.docx");
                // Keeps the finished report from being opened after generation.
                config.ReportOpenAfterGeneration = false;
                return 0;
            });
            Directory.CreateDirectory(Folder);
            // A merge is saved under its merge name, and a single report under a fresh GUID so
            // reports cannot collide.
            string name = merge ?? Guid.NewGuid().ToString();
            var arguments = new ReportWorkerArguments
            {
                Paths = paths.ToList(), DestinationPath = Folder, ResultSelection = Config.EResultSelection.OneSecond, ReportFormat = format,
                MergeFileName = merge, SingleFileName = merge == null ? name : null,
            };

            // The completion event sets this handle; Wait returns false after 120 s, which fails
            // the test.
            var done = new ManualResetEventSlim();
            RunWorkerCompletedEventArgs completed = null;
            var worker = new ReportWorker();
            worker.RunWorkerCompleted += (sender, e) => { completed = e; done.Set(); };
            worker.RunWorkerAsync(arguments);
            Assert.True(done.Wait(120000));
            // A null Error means the worker finished without an exception.
            Assert.Null(completed.Error);
            // The extension follows the format, matching the name the worker was given.
            return Path.Combine(Folder, name + (format == ReportWorker.EDocumentType.WordDocx ? ReportWorker.DOCX_EXT : ReportWorker.PDF_EXT));
        }

        private static string WordText(string path, out int images)
        {
            // Opened read-only; the image count covers only the main document part's image parts.
            using (var docx = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(path, false))
            {
                images = docx.MainDocumentPart.ImageParts.Count();
                return docx.MainDocumentPart.Document.OuterXml;
            }
        }
    }
}
