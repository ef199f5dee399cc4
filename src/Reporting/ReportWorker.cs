#region Using Directives

using Lanrotia.NoiseSafe.String_Resources;
using System;
using System.Windows;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanrotia.NoiseSafe.Configuration;
using Lanrotia.NoiseSafe.View_Configuration;
using Lanrotia.NoiseSafe.Parameters;
using System.Reflection;
using System.Threading;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.One_Second_Profile_Chart;
using Lanrotia.NoiseSafe.Octave_Chart;
using Lanrotia.NoiseSafe.One_Minute_Profile_Chart;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.FormatProviders.Docx;
using Telerik.Windows.Documents.Flow.Model.Editing;
using Telerik.Windows.Documents.Flow.Model.Layers;
using System.Drawing;
using System.Drawing.Imaging;
using Telerik.Windows.Documents.Flow.FormatProviders.Pdf;
using Lanrotia.NoiseSafe.Image_Resources;
using System.Windows.Forms;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Telerik.Windows.Documents.Flow.Model.Styles;

#endregion // Using Directives

namespace Lanrotia.NoiseSafe.Reporting
{
	/// <summary>
	/// Worker thread used to generate reports from measurement files.
	/// </summary>
	public class ReportWorker : BackgroundWorker
	{
		#region Report Constants

		public static string DEFAULT_TEMPLATE_NAME = "Template";
		public const string DOCX_EXT = ".docx";
		public const string PDF_EXT = ".pdf";
		public enum EReportType
		{
			IndividualSelectedFiles,
			MergedSelectedFiles,
			IndividualAllFiles,
			MergedAllFiles
		}

		public enum EDocumentType
		{
			WordDocx,
			PDF
		}

		#endregion // Report Constants

		#region Telerik Document Editor Objects

		private RadFlowDocumentEditor editor;
		private RadFlowDocument document;
		private RadFlowDocument mergeDocument;

		#endregion // Telerik Document Editor Objects

		private ReportWorkerArguments args = null;
		private ResultRecord resultRecord = null;

		private string profileImagePath = null;
		private List<List<List<string>>> profileExclusionText = null;

		private string octaveImagePath = null;

		#region Event Handlers and Members

		public event EventHandler OnReportProgress;
		public event EventHandler OnReportComplete;

		/// <summary>
		/// Create a worker thread that will read data files and generate reports.
		/// </summary>
		public ReportWorker() : base()
		{
			this.WorkerSupportsCancellation = true;
			this.WorkerReportsProgress = true;
		}

		/// <summary>
		/// Main 'thread' method that executes the background worker thread, and handles report generation for each file and returns a completed event when done.
		/// </summary>
		/// <param name="e">Arguments containing the measurement file paths, destination and type of report</param>
		protected override void OnDoWork(DoWorkEventArgs e)
		{
			// Initialise
			ReportWorkerProgressArguments reportWorkerProgressArguments;
			var reportingIndex = 0;
			List<string> mergeReportNames = new List<string>();

			// Collects each generated report. It is saved once at the end when merging; otherwise
			// it is saved and replaced after every file.
			mergeDocument = new RadFlowDocument();

			if (Thread.CurrentThread.Name == null)
			{
				Thread.CurrentThread.Name = "ReportWorker";
			}

			// Create with default - when completed we return this event structure
			ReportWorkerCompletedArguments rwca = new ReportWorkerCompletedArguments();

			string mergePath = null;

			// With null or wrong-typed arguments nothing is generated, but the completed result is
			// still set, so the worker ends normally.
			if (e != null)
			{
				args = e.Argument as ReportWorkerArguments;

				// Args and paths exist...
				if (args != null)
				{
					if (args.Paths != null)
					{
						// Create merge path to initial merge file
						if (args.MergeFileName != null)
						{
							// Merging writes every file into this one output, named from
							// MergeFileName plus the extension for the chosen format.
							mergePath = Path.Combine(args.DestinationPath, args.MergeFileName + (args.ReportFormat == EDocumentType.WordDocx ? DOCX_EXT : PDF_EXT));
						}

						// For each file, process data and generate a report
						bool generated = true;
						foreach (string p in args.Paths)
						{
							// Without a merge name, a single file is named from SingleFileName and
							// several files are each named after their own data file.
							if (args.MergeFileName == null)
							{
								if (args.Paths.Count == 1)
								{
									mergePath = Path.Combine(args.DestinationPath, args.SingleFileName + (args.ReportFormat == EDocumentType.WordDocx ? DOCX_EXT : PDF_EXT));
								}
								else
								{
									mergePath = Path.Combine(args.DestinationPath, Path.GetFileNameWithoutExtension(p) + (args.ReportFormat == EDocumentType.WordDocx ? DOCX_EXT : PDF_EXT));
								}
							}

							// If user cancelled, exit with loop
							if (CancellationPending)
							{
								break;
							}

							reportWorkerProgressArguments = new ReportWorkerProgressArguments();

							if (args.Paths.Count == 1)
							{
								reportWorkerProgressArguments.message = SRReporting.GeneratingReportForFormat(Path.GetFileNameWithoutExtension(args.Paths[0]));
							}
							else
							{
								reportWorkerProgressArguments.message = SRReporting.GeneratingReportForXofYFormat(Path.GetFileNameWithoutExtension(args.Paths[reportingIndex]), reportingIndex + 1, args.Paths.Count);
								reportWorkerProgressArguments.updateProgress = true;
							}

							reportWorkerProgressArguments.updateMessage = true;
							// Integer percent at the start of each file, e.g. the third of four
							// files (index 2) reports 2*100/4 = 50.
							ReportProgress((reportingIndex * 100) / args.Paths.Count, reportWorkerProgressArguments);

							resultRecord = ResultRecord.Read(p);

							// Any selection other than OneSecond falls back to the one-minute
							// profile.
							switch (args.ResultSelection)
							{
								case Config.EResultSelection.OneSecond:
									CreateOneSecondProfileData();
									break;

								case Config.EResultSelection.OneMinute:
									CreateOneMinuteProfileData();
									break;

								default:
									CreateOneMinuteProfileData();
									break;
							}

							// A null path also means octaves are disabled; the error box appears
							// only when an enabled chart failed, and the report goes ahead without
							// the chart.
							octaveImagePath = CreateOctaveImage();

							if(octaveImagePath == null && resultRecord.AmmendmentRecord.CumulativeRecord.OctavesEnabled)
							{
								MainForm.Instance.GuiThreadMessageBox(SRReporting.GenerateImageError, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
							}

							// The page break for merging is inserted only from the second file on,
							// so the merged report does not start on a blank page.
							generated = GenerateReport(reportingIndex, args.MergeFileName != null);

							// A failed template import stops the whole run; files already saved
							// stay, and nothing is saved for a merge that was in progress.
							if (generated == false)
							{
								break;
							}

							// Merging must come before the temporary images are deleted, because
							// the images are read while the template is filled in GenerateReport.
							mergeDocument.Merge(document);

							// Image files are temporary; a failed delete is ignored so the report
							// can still be saved.
							try
							{
								if (profileImagePath != null)
								{
									File.Delete(profileImagePath);
								}

								if (octaveImagePath != null)
								{
									File.Delete(octaveImagePath);
								}
							}
							catch(Exception)
							{
							}

							// Not merging, so output individual reports...
							if (args.MergeFileName == null)
							{
								// Save as DOCX or PDF

								if (args.ReportFormat == EDocumentType.WordDocx)
								{
									mergePath = SaveAsWordReport(mergePath);
								}
								else
								{
									mergePath = SaveAsPdfReport(mergePath);
								}

								if (mergePath != null)
								{
									mergeReportNames.Add(mergePath);
								}
								// A fresh document for each file keeps individual reports from
								// holding the content of earlier files.
								mergeDocument = new RadFlowDocument();
							}

							reportingIndex++;
						}

						// After a cancel, the merge report is still saved with the files processed
						// so far; after a failed template import it is not saved.
						reportWorkerProgressArguments = new ReportWorkerProgressArguments()
						{
							updateProgress = true
						};

						// Output merge report...
						if ((args.MergeFileName != null) && (generated == true))
						{
							// Save as DOCX or PDF

							if (args.ReportFormat == EDocumentType.WordDocx)
							{
								mergePath = SaveAsWordReport(mergePath);
							}
							else
							{
								mergePath = SaveAsPdfReport(mergePath);
							}

							if (mergePath != null)
							{
								mergeReportNames.Add(mergePath);
							}
						}

						// Always ends at 100 percent, even after a cancel or a failure.
						ReportProgress(100, reportWorkerProgressArguments);

						// Reports open in the shell's default application for their extension; one
						// that fails to open is only logged, so the rest still open.
						if (MainForm.Instance.Config.ReportOpenAfterGeneration)
						{
							foreach (string reportFileName in mergeReportNames)
							{
								// If user cancelled, exit with loop
								if (CancellationPending)
								{
									break;
								}

								try
								{
									System.Diagnostics.Process.Start(reportFileName);
								}
								catch (Exception f)
								{
									ApplicationTrace.ApplicationTraceWriter.Error("ReportWorker.OnDoWork()", string.Format("{0} {1}", f.Message, f.StackTrace));
								}
							}
						}
					}
				}
			}

			// Attempt to free up any resources after generating each report or merged report, since multiple reports could fail on working sets if out of memory occurs
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();

			// Set this when a user has cancelled
			if (CancellationPending)
			{
				e.Cancel = true;
			}

			e.Result = rwca;
		}

		/// <summary>
		/// Pass a progress event down to the base class.
		/// </summary>
		/// <param name="e">Percentage and custom info</param>
		protected override void OnProgressChanged(ProgressChangedEventArgs e)
		{
			base.OnProgressChanged(e);

			if (OnReportProgress != null)
			{
				OnReportProgress(this, e);
			}
		}

		/// <summary>
		/// Pass a complete event down to the base class.
		/// </summary>
		/// <param name="e">Argument from user and custom info (if we cancelling)</param>
		protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
		{
			base.OnRunWorkerCompleted(e);

			if (OnReportComplete != null)
			{
				OnReportComplete(this, e);
			}
		}

		#endregion // Event Handlers and Members

		#region One Second Data Generation and Reporting

		/// <summary>
		/// Create the one second profile chart image and exclusion text for the report
		/// </summary>
		private void CreateOneSecondProfileData()
		{
			// Reset first so a file without a one-second profile never reuses the image or zones
			// of the previous file.
			profileImagePath = null;
			profileExclusionText = null;

			// The chart is drawn only when the recorded profile interval matches; otherwise the
			// profile placeholder and the zone lists are left empty.
			if (resultRecord.AmmendmentRecord.GetProfileIntervalSeconds() == CumulativeRecord.ONE_SECOND_PROFILE_INTERVAL_SECONDS)
			{
				using (OneSecondProfileChart oneSecondProfileChart = new OneSecondProfileChart())
				{
					if (oneSecondProfileChart != null)
					{
						oneSecondProfileChart.AttachData(resultRecord);
						profileImagePath = oneSecondProfileChart.CreateChartAsImageFile();

						if (profileImagePath == null)
						{
							MainForm.Instance.GuiThreadMessageBox(SRReporting.GenerateImageError, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
						}

						profileExclusionText = oneSecondProfileChart.GetExclusionTextForReport();
					}
				}
			}
		}

		#endregion // Data Generation

		#region One Minute Data Generation and Reporting

		/// <summary>
		/// Create the one minute profile chart image and exclusion text for the report
		/// </summary>
		private void CreateOneMinuteProfileData()
		{
			// Reset first so a file without a one-minute profile never reuses the image or zones
			// of the previous file.
			profileImagePath = null;
			profileExclusionText = null;

			// A one-minute chart needs a 60 second profile interval; other intervals leave the
			// profile image out.
			if (resultRecord.AmmendmentRecord.GetProfileIntervalSeconds() == CumulativeRecord.ONE_MINUTE_PROFILE_INTERVAL_SECONDS)
			{
				using (OneMinuteProfileChart oneMinuteProfileChart = new OneMinuteProfileChart())
				{
					if (oneMinuteProfileChart != null)
					{
						oneMinuteProfileChart.AttachData(resultRecord);
						profileImagePath = oneMinuteProfileChart.CreateChartAsImageFile();

						if(profileImagePath == null)
						{
							MainForm.Instance.GuiThreadMessageBox(SRReporting.GenerateImageError, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
						}

						profileExclusionText = oneMinuteProfileChart.GetExclusionTextForReport();
					}
				}
			}
		}

		#endregion // Data Generation

		#region Octave Image Generation and Reporting

		private string CreateOctaveImage()
		{
			string octaveImagePath = null;

			// When octaves are disabled, null is returned with no chart, the same value that means
			// a failed image.
			if (resultRecord.AmmendmentRecord.CumulativeRecord.OctavesEnabled == false)
			{
				return octaveImagePath;
			}

			using (OctaveChart octaveChart = new OctaveChart())
			{
				if (octaveChart != null)
				{
					octaveChart.AttachData(resultRecord);
					octaveImagePath = octaveChart.CreateChartAsImageFile();
				}
			}

			return octaveImagePath;
		}

		#endregion // Data Generation

		#region Generate Report and Insert Telerik Blocks 

		/// <summary>
		/// Create a report for the file indexed by the method argument
		/// </summary>
		/// <param name="reportIndex">Index of the file being reported</param>
		/// <param name="merging">True if the report is merged with others</param>
		/// <returns>True if report was generated, else false</returns>
		private bool GenerateReport(int reportIndex, bool merging)
		{
			// Cleared so the Insert helpers do nothing if the template fails to load.
			editor = null;

			List<GenericViewListItem> viewList = MainForm.Instance.ViewConfig.SummaryViewList;
			string templatePath = MainForm.Instance.Config.LastReportTemplatePath;

			try
			{
				// ReadWrite sharing lets the template be read while it is still open in another
				// program.
				using (FileStream fileStream = new FileStream(templatePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					document = new DocxFormatProvider().Import(fileStream);
					editor = new RadFlowDocumentEditor(document);

					// When merging, the page break goes at the start of every report after the
					// first.
					if (reportIndex > 0 && merging == true)
					{
						editor.InsertBreak(BreakType.PageBreak);
					}

					StringBuilder stringBuilder = new StringBuilder();
					bool fixup = true;

					// Each insert changes the block collection, so the enumeration cannot go on;
					// the scan restarts from the top after every replacement and stops once a full
					// pass finds no placeholder.
					while (fixup == true)
					{
						fixup = false;

						// Traverse the entire document and look for (custom) place holders that we want to insert
						// Fixup will be true if a custom modification occurred, so we restart the traversal
						foreach (Section section in document.Sections)
						{
							foreach (BlockBase blockBase in section.Blocks)
							{
								if (blockBase is Paragraph paragraph)
								{
									// A placeholder matches only when it is the whole text of the
									// paragraph, joined across runs, because Word can split text
									// into several runs.
									stringBuilder.Clear();

									foreach (InlineBase inlineBase in paragraph.Inlines)
									{
										if (inlineBase is Run run)
										{
											stringBuilder.Append(run.Text);
										}
									}

									switch (stringBuilder.ToString())
									{
										case "{Lanrotia:Summary}":
											InsertSummary(paragraph, viewList, resultRecord.AmmendmentRecord.CumulativeRecord);
											fixup = true;
											break;

										case "{Lanrotia:ProfileGraph}":
											InsertProfileGraph(paragraph);
											fixup = true;
											break;

										case "{Lanrotia:InclusionZone}":
											InsertInclusionZone(paragraph);
											fixup = true;
											break;

										case "{Lanrotia:ExclusionZones}":
											InsertExclusionZones(paragraph);
											fixup = true;
											break;

										case "{Lanrotia:OctaveGraph}":
											InsertOctaveGraph(paragraph);
											fixup = true;
											break;

										case "{Lanrotia:ProfileNotes}":
											InsertNotes(paragraph);
											fixup = true;
											break;
									}

									if (fixup == true)
									{
										break;
									}
								}
							}

							if (fixup == true)
							{
								break;
							}
						}
					}

					fileStream.Close();
				}
			}
			catch (Exception)
			{
				MainForm.Instance.GuiThreadMessageBox(SRReporting.UncaughtReportErrorFormat(Path.GetFileName(templatePath)), SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
				return false;
			}

			return true;
		}

		#endregion // Generate Report

		#region Insert Summary Results from Report Template

		private void InsertSummary(Paragraph paragraph, List<GenericViewListItem> viewList, CumulativeRecord cumulativeRecord)
		{
			// Indexes 1 and 2 are used directly, so DosimeterRecords must hold at least three
			// entries.
			bool dosimeter2Enabled = MainForm.Instance.ViewConfig.DosimeterRecords[1].Enabled;
			bool dosimeter3Enabled = MainForm.Instance.ViewConfig.DosimeterRecords[2].Enabled;

			editor.MoveToParagraphStart(paragraph);

			// Read before the inlines are cleared, because the placeholder run is where the
			// template's font comes from.
			CharacterProperties characterProperties = GetCharacterProperties(paragraph);

			// Erase place holder
			paragraph.Inlines.Clear();

			// Set Tab Stops
			TabStopCollection tabStopCollection = paragraph.TabStops;
			// Copies the placeholder paragraph's tab stops and spacing so the inserted lines keep
			// the template layout.
			editor.ParagraphFormatting.TabStops.LocalValue = new TabStopCollection(tabStopCollection);

			editor.ParagraphFormatting.SpacingBefore.LocalValue = paragraph.Spacing.SpacingBefore;
			editor.ParagraphFormatting.SpacingAfter.LocalValue = paragraph.Spacing.SpacingAfter;

			// Follows the order of the summary view list; only selected parameters of enabled
			// dosimeters that have a value are written.
			foreach (GenericViewListItem viewItem in viewList)
			{
				if (viewItem.Selected == true)
				{
					ParameterItem parameterItem = ParameterBase.ParametersCumulative[viewItem.ParameterName];

					if (parameterItem.GetDosimeterIndex() == 1 && dosimeter2Enabled == false)
					{
						continue;
					}

					if (parameterItem.GetDosimeterIndex() == 2 && dosimeter3Enabled == false)
					{
						continue;
					}

					// Reflection relies on each CumulativeRecord property being named exactly like
					// its parameter.
					PropertyInfo cumulativePropertyInfo = cumulativeRecord.GetType().GetProperty(viewItem.ParameterName);

					// Skip property that should exist but doesn't
					if (cumulativePropertyInfo == null)
					{
						continue;
					}

					var value = cumulativePropertyInfo.GetValue(cumulativeRecord, null);

					// Skip properties that have no value
					if (value == null)
					{
						continue;
					}

					string displayName = ParameterBase.ParametersCumulative[viewItem.ParameterName].GetDisplayName();
					string displayFormat = ParameterBase.ParametersCumulative[viewItem.ParameterName].GetDisplayFormat();

					// Create entries as bold text
					InsertEntry(displayName + "\t", string.Format(displayFormat, ApplicationHelper.TypeDependentTextSubstitution(value)) + "\n", characterProperties);
				}
			}
		}

		private void InsertProfileGraph(Paragraph paragraph)
		{
			editor.MoveToParagraphStart(paragraph);

			// Erase place holder
			paragraph.Inlines.Clear();

			if (profileImagePath != null)
			{
				// The Bitmap is used only to read the pixel size; the separate stream supplies the
				// bytes that are embedded.
				using (Bitmap currentImage = new Bitmap(profileImagePath))
				using (Stream imageStream = System.IO.File.OpenRead(profileImagePath))
				{
					// Create as PNG, but shrink to 1/3rd of original size
					editor.InsertImageInline(imageStream, "png", new System.Windows.Size(currentImage.Width / 3, currentImage.Height / 3));
				}
			}
		}

		private void InsertOctaveGraph(Paragraph paragraph)
		{
			editor.MoveToParagraphStart(paragraph);

			// Erase place holder
			paragraph.Inlines.Clear();

			if (octaveImagePath != null)
			{
				using (Bitmap currentImage = new Bitmap(octaveImagePath))
				using (Stream imageStream = System.IO.File.OpenRead(octaveImagePath))
				{
					// Create as PNG, but shrink to 1/3rd of original size
					editor.InsertImageInline(imageStream, "png", new System.Windows.Size(currentImage.Width / 3, currentImage.Height / 3));
				}
			}
		}

		private void InsertInclusionZone(Paragraph paragraph)
		{
			editor.MoveToParagraphStart(paragraph);

			CharacterProperties characterProperties = GetCharacterProperties(paragraph);

			// Erase place holder
			paragraph.Inlines.Clear();

			// Set Tab Stops
			TabStopCollection tabStopCollection = paragraph.TabStops;
			editor.ParagraphFormatting.TabStops.LocalValue = new TabStopCollection(tabStopCollection);

			editor.ParagraphFormatting.SpacingBefore.LocalValue = paragraph.Spacing.SpacingBefore;
			editor.ParagraphFormatting.SpacingAfter.LocalValue = paragraph.Spacing.SpacingAfter;

			if (profileExclusionText != null)
			{
				for (var i = 0; i < profileExclusionText.Count; i++)
				{
					List<List<string>> outer = profileExclusionText[i];

					// Only the first group holds the inclusion zone; later groups are exclusion
					// zones. A group is a pair of lists: labels, then values.
					if (i > 0)
					{
						continue;
					}

					if (outer.Count != 2)
					{
						continue;
					}

					List<string> labels = outer[0];
					List<string> values = outer[1];

					// Label and value lists are expected to be the same length; a shorter values
					// list throws, and the whole report then fails.
					for (var j = 0; j < labels.Count; j++)
					{
						InsertRunBold(labels[j] + "\t", characterProperties);
						InsertRunNormal(values[j] + "\r\n", characterProperties);
					}
				}
			}
		}

		private void InsertExclusionZones(Paragraph paragraph)
		{
			editor.MoveToParagraphStart(paragraph);

			CharacterProperties characterProperties = GetCharacterProperties(paragraph);

			// Erase place holder
			paragraph.Inlines.Clear();

			// Set Tab Stops
			TabStopCollection tabStopCollection = paragraph.TabStops;
			editor.ParagraphFormatting.TabStops.LocalValue = new TabStopCollection(tabStopCollection);

			editor.ParagraphFormatting.SpacingBefore.LocalValue = paragraph.Spacing.SpacingBefore;
			editor.ParagraphFormatting.SpacingAfter.LocalValue = paragraph.Spacing.SpacingAfter;

			if (profileExclusionText != null)
			{
				for (var i = 0; i < profileExclusionText.Count; i++)
				{
					List<List<string>> outer = profileExclusionText[i];

					// Skips the inclusion zone, which is the first group. Unlike the inclusion
					// zone, the two-list shape is not checked here.
					if (i == 0)
					{
						continue;
					}

					List<string> labels = outer[0];
					List<string> values = outer[1];

					for (var j = 0; j < labels.Count; j++)
					{
						InsertRunBold(labels[j] + "\t", characterProperties);
						InsertRunNormal(values[j] + "\r\n", characterProperties);
					}
				}
			}
		}

		/// <summary>
		/// Returns null when there is no Run, and callers then keep the editor's default
		/// formatting.
		/// </summary>
		private CharacterProperties GetCharacterProperties(Paragraph paragraph)
		{
			if (paragraph == null)
			{
				return null;
			}

			if (paragraph.Inlines == null)
			{
				return null;
			}

			foreach (InlineBase inlineBase in paragraph.Inlines)
			{
				// Need a Run, since we cannot set character properties on a BreakInline
				if (inlineBase is Run run)
				{
					// Save the properties for this run, because after we erase the placeholder any new text inserted
					// will use the first non-escape character properties as their character properties
					return run.Properties;
				}
			}

			return null;
		}

		private void InsertNotes(Paragraph paragraph)
		{
			editor.MoveToParagraphStart(paragraph);

			// Erase place holder
			paragraph.Inlines.Clear();
		}

		#endregion // Insert Summary Results from Report Template

		#region Insert Rich Text

		private void InsertRunNormal(string text, CharacterProperties characterProperties)
		{
			if (editor == null)
			{
				return;
			}

			// The weight is set before the template properties are copied onto the run, so a
			// weight held in those properties takes precedence.
			editor.CharacterFormatting.FontWeight.LocalValue = FontWeights.Normal;

			Run run = editor.InsertText(text);

			if (run != null)
			{
				if (characterProperties != null)
				{
					run.Properties.CopyPropertiesFrom(characterProperties);
				}
			}
		}

		private void InsertRunBold(string text, CharacterProperties characterProperties)
		{
			if (editor == null)
			{
				return;
			}

			editor.CharacterFormatting.FontWeight.LocalValue = FontWeights.Bold;

			Run run = editor.InsertText(text);

			if (run != null)
			{
				if (characterProperties != null)
				{
					run.Properties.CopyPropertiesFrom(characterProperties);
				}
			}
		}

		private void InsertEntry(string name, string value, CharacterProperties characterProperties)
		{
			if (editor == null)
			{
				return;
			}

			InsertRunBold(name, characterProperties);

			// An empty value writes only the bold label.
			if (value.Length > 0)
			{
				InsertRunNormal(value, characterProperties);
			}
		}

		/// <summary>
		/// With no path given, a unique temp file is used. Returns null on failure, after telling
		/// the user.
		/// </summary>
		private string SaveAsWordReport(string path = null)
		{
			try
			{
				if (path == null)
				{
					path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + DOCX_EXT);
				}

				DocxFormatProvider docxFormatProvider;

				// FileMode.Create overwrites any report that already has the same name.
				using (Stream output = new FileStream(path, FileMode.Create))
				{
					docxFormatProvider = new DocxFormatProvider();
					docxFormatProvider.Export(mergeDocument, output);

					output.Close();
				}
			}
			catch (Exception)
			{
				MainForm.Instance.GuiThreadMessageBox(SRReporting.UncaughtReportErrorFormat(Path.GetFileName(path)), SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
				path = null;
			}

			return path;
		}

		private string SaveAsPdfReport(string path = null)
		{
			try
			{
				if (path == null)
				{
					path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + PDF_EXT);
				}

				using (Stream output = new FileStream(path, FileMode.Create))
				{
					var pdfFormatProvider = new PdfFormatProvider();
					pdfFormatProvider.Export(mergeDocument, output);

					output.Close();
				}
			}
			catch
			{
				MainForm.Instance.GuiThreadMessageBox(SRReporting.UncaughtReportErrorFormat(Path.GetFileName(path)), SRGeneral.ApplicationGuiName, MessageBoxButtons.OK, ImageResourceHelper.GetDialogIconExclamation());
				path = null;
			}

			return path;
		}
		#endregion // Insert Rich Text
	}

	/// <summary>
	/// Class to hold the arguments for the report worker.
	/// </summary>
	public class ReportWorkerArguments
	{
		#region Properties and Members

		public List<string> Paths
		{
			get;
			set;
		}
		public string DestinationPath
		{
			get;
			set;
		}
		public string MergeFileName
		{
			get;
			set;
		}
		public string SingleFileName
		{
			get;
			set;
		}
		public Config.EResultSelection ResultSelection
		{
			get;
			set;
		}
		public ReportWorker.EDocumentType ReportFormat
		{
			get;
			set;
		}
		#endregion // Properties and Members
	}

	/// <summary>
	/// Progress arguments used to report status.
	/// </summary>
	public class ReportWorkerProgressArguments
	{
		public string message;
		public bool updateMessage;
		public bool updateProgress;
	}

	/// <summary>
	/// Completed event arguments for the event handler
	/// </summary>
	public class ReportWorkerCompletedArguments
	{
	}
}
