/*
 * Converts exported CSV results into archive files on a background thread. Each row of a
 * cumulative CSV becomes one result, joined with the rows that share its Id in eight sibling CSV
 * files, plus any WAV recordings lying beside them. For each result OnDoWork writes a binary .osb
 * file and its .osr amendment. It then rebuilds one-minute profiles from that .osb and writes a
 * .omb file and its .omr amendment. BuildResultItemPath nests results under the archive folder by
 * site, location, person and process ids in the order the caller lists, and the two events pass
 * progress and completion on after the base BackgroundWorker events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Globalization;
using CsvHelper;
using CsvHelper.TypeConversion;
using CsvHelper.Configuration;
using System.Threading;
using Lanrotia.NoiseSafe.ApplicationTrace;
using System.Windows.Forms;
using Lanrotia.NoiseSafe.String_Resources;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// BackgroundWorker whose OnDoWork override does the whole import. Callers start it with a
    /// ReadCsvWorkerArguments and listen to OnReportProgress and OnReportComplete, or to the base
    /// events, which fire just before them.
    /// </summary>
    public class ReadCsvWorker : BackgroundWorker
    {
        /// <summary>
        /// Raised from OnProgressChanged after the base ProgressChanged event, with the
        /// ProgressChangedEventArgs passed as plain EventArgs. Handlers must cast it to read the
        /// percentage and the ReadCsvWorkerProgressArguments held in UserState.
        /// </summary>
        public event EventHandler OnReportProgress;
        /// <summary>
        /// Raised from OnRunWorkerCompleted after the base RunWorkerCompleted event. The EventArgs
        /// is the RunWorkerCompletedEventArgs, whose Result holds a ReadCsvWorkerCompletedArguments
        /// for a run that ends without an exception and without cancellation.
        /// </summary>
        public event EventHandler OnReportComplete;

        /// <summary>
        /// Hierarchy levels a caller can list in ReadCsvWorkerArguments.Hierarchy.
        /// BuildResultItemPath turns each listed level into one folder from the matching id of the
        /// cumulative row, in list order.
        /// </summary>
        public enum EHierarchy { Site, Location, Person, Process };

        /// <summary>
        /// Id text that BuildResultItemPath treats like a missing id: a level whose sanitised id
        /// equals it adds no folder. The string comparison is ordinal and case-sensitive, so a
        /// differently cased spelling still becomes a folder.
        /// </summary>
        public const string UNALLOCATED = "Unallocated";

        public ReadCsvWorker() : base()
        {
            // OnDoWork needs both flags. BackgroundWorker throws InvalidOperationException from
            // ReportProgress when WorkerReportsProgress is false, and from CancelAsync when
            // WorkerSupportsCancellation is false.
            WorkerSupportsCancellation = true;
            WorkerReportsProgress = true;

        }

        /// <summary>
        /// Runs on the worker thread. It first counts the data lines of all cumulative files to get
        /// the total. It then walks each cumulative file together with its siblings, writing four
        /// files per result, and finally stores the requested and completed counts in e.Result. An
        /// exception in one cumulative file is logged and ends that file only, and the next path is
        /// still tried.
        /// </summary>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            ReadCsvWorkerProgressArguments progressArguments;
            // Number of results whose two amendment files were both written. It drives the
            // progress message, the percentage and CompletedCount.
            int completedDownloadsCount = 0;

            ReadCsvWorkerCompletedArguments completedArguments = new ReadCsvWorkerCompletedArguments();

            // A thread's Name can be set only once, and the pool threads BackgroundWorker runs on
            // can come back already named from an earlier run. So the name is set only while it is
            // still null.
            if (System.Threading.Thread.CurrentThread.Name == null)
            {
                System.Threading.Thread.CurrentThread.Name = "ReadCsvWorker";
            }

            // The as cast gives null for any other argument type, and the lines below then throw
            // NullReferenceException. That exception leaves OnDoWork, so BackgroundWorker reports
            // it as the Error of the completed event.
            ReadCsvWorkerArguments arguments = e.Argument as ReadCsvWorkerArguments;

            // GetDirectoryName keeps the folder part of the configured value. A value ending in a
            // separator, such as D:\Archive\, yields D:\Archive, while one without a trailing
            // separator loses its last segment. TreePath is then appended, and a rooted TreePath
            // replaces the base entirely, as Path.Combine does.
            string archiveFolder = Path.GetDirectoryName(MainForm.Instance.Config.ArchiveFolder);
            archiveFolder = Path.Combine(archiveFolder, arguments.TreePath);

            // Expected number of results: each line after the header of each cumulative file
            // counts as one. RequestedCount reports this total, and the progress percentage
            // divides by it.
            int totalDownloadCount = 0;

            // count paths; a file that cannot be read is left out of the count, and the others are
            // still counted
            foreach (string path in arguments.Paths)
            {
                try
                {
                    // Lines are only counted here, not parsed. A line that CsvHelper later
                    // rejects, or a blank line, still adds to the total.
                    using (TextReader reader = File.OpenText(path))
                    {
                        reader.ReadLine(); // read headings
                        while (reader.ReadLine() != null)
                        {
                            totalDownloadCount++;
                        }
                    }
                }
                catch (Exception exception)
                {
                    ApplicationTraceWriter.Error("ReadCsvWorker.OnDoWork()", String.Format("{0} {1}", exception.Message, exception.StackTrace));
                }
            }



            // The body runs at most once, because the break after the path loop ends it. The loop
            // only keeps all work from starting when cancellation was already requested. In that
            // case e.Cancel is not set and the counts report zero completed.
            while (!CancellationPending)
            {

                foreach (string path in arguments.Paths)
                {
                    // Holds the path of the file being opened or looked up. It is reassigned for
                    // each sibling and for each WAV check, so after the nested opens it no longer
                    // names the cumulative file.
                    string csvResultFilePath = path;

                    // Any exception for this cumulative file is caught below and ends this file
                    // only. Examples are a missing sibling file, a row CsvHelper cannot convert,
                    // or a result lacking rows that are indexed further down. Results already
                    // written stay on disk and stay counted.
                    try
                    {
                        // Lookahead records, one per sibling file. Each holds the first row read
                        // but not yet used. They live across all rows of the cumulative file, so a
                        // row belonging to the next result is kept rather than lost when the
                        // current result stops at it.
                        CsvEventPauseRecord csvEventPauses = null;
                        CsvDosimeterRecord csvDosimeters = null;
                        CsvExclusionZoneRecord csvExclusionZones = null;
                        CsvHistogramRecord histograms = null;
                        CsvOctaveRecord octaves = null;
                        CsvProfileRecord csvProfiles = null;
                        CsvProfileNoteRecord profileNote = null;
                        CsvResultConfigurationRecord resultConfiguration = null;

                        // The nine readers are nested so that all stay open while the cumulative
                        // rows are walked. Each sibling is read forward in step with the
                        // cumulative file and is never rewound.
                        using (var cumulativeReader = new StreamReader(csvResultFilePath))
                        using (var cumulativeCsv = new CsvHelper.CsvReader(cumulativeReader))
                        {
                            // The class map binds the CSV columns to CsvCumulativeRecord, and
                            // HasHeaderRecord makes the first line the header. The invariant
                            // culture keeps number and date parsing independent of the machine's
                            // regional settings. Each sibling reader repeats the same three
                            // settings with its own map.
                            cumulativeCsv.Configuration.RegisterClassMap<CsvCumulativeRecordMap>();
                            cumulativeCsv.Configuration.HasHeaderRecord = true;
                            cumulativeCsv.Configuration.CultureInfo = CultureInfo.InvariantCulture;
                            // Each sibling name is the cumulative file name with every occurrence
                            // of Cumulative replaced, in the same folder. For example,
                            // Site1_Cumulative.csv gives Site1_EventPause.csv. Replace is
                            // case-sensitive, so a name without that exact word maps to itself.
                            string folder = Path.GetDirectoryName(path);
                            string file = Path.GetFileName(path);
                            file = file.Replace("Cumulative", "EventPause");
                            csvResultFilePath = Path.Combine(folder, file);
                            using (var eventPauseReader = new StreamReader(csvResultFilePath))
                            using (var eventPauseCsv = new CsvHelper.CsvReader(eventPauseReader))
                            {
                                eventPauseCsv.Configuration.RegisterClassMap<CsvEventPauseRecordMap>();
                                eventPauseCsv.Configuration.HasHeaderRecord = true;
                                eventPauseCsv.Configuration.CultureInfo = CultureInfo.InvariantCulture;
                                folder = Path.GetDirectoryName(path);
                                file = Path.GetFileName(path);
                                file = file.Replace("Cumulative", "Dosimeter");
                                csvResultFilePath = Path.Combine(folder, file);
                                using (var dosimeterReader = new StreamReader(csvResultFilePath))
                                using (var dosimeterCsv = new CsvHelper.CsvReader(dosimeterReader))
                                {
                                    dosimeterCsv.Configuration.RegisterClassMap<CsvDosimeterRecordMap>();
                                    dosimeterCsv.Configuration.HasHeaderRecord = true;
                                    dosimeterCsv.Configuration.CultureInfo = CultureInfo.InvariantCulture;
                                    // Setting MissingFieldFound to null tells CsvHelper not to
                                    // throw when a dosimeter row lacks a mapped column, and that
                                    // member is simply left unset. The other readers keep the
                                    // default handler, which throws and so ends the whole
                                    // cumulative file.
                                    dosimeterCsv.Configuration.MissingFieldFound = null;
                                    folder = Path.GetDirectoryName(path);
                                    file = Path.GetFileName(path);
                                    file = file.Replace("Cumulative", "ExclusionZone");
                                    csvResultFilePath = Path.Combine(folder, file);
                                    using (var exclusionZoneReader = new StreamReader(csvResultFilePath))
                                    using (var exclusionZoneCsv = new CsvHelper.CsvReader(exclusionZoneReader))
                                    {
                                        exclusionZoneCsv.Configuration.RegisterClassMap<CsvExclusionZoneRecordMap>();
                                        exclusionZoneCsv.Configuration.HasHeaderRecord = true;
                                        exclusionZoneCsv.Configuration.CultureInfo = CultureInfo.InvariantCulture;
                                        folder = Path.GetDirectoryName(path);
                                        file = Path.GetFileName(path);
                                        file = file.Replace("Cumulative", "Histogram");
                                        csvResultFilePath = Path.Combine(folder, file);
                                        using (var histogramReader = new StreamReader(csvResultFilePath))
                                        using (var histogramCsv = new CsvHelper.CsvReader(histogramReader))
                                        {
                                            histogramCsv.Configuration.RegisterClassMap<CsvHistogramRecordMap>();
                                            histogramCsv.Configuration.HasHeaderRecord = true;
                                            histogramCsv.Configuration.CultureInfo = CultureInfo.InvariantCulture;
                                            folder = Path.GetDirectoryName(path);
                                            file = Path.GetFileName(path);
                                            file = file.Replace("Cumulative", "Octave");
                                            csvResultFilePath = Path.Combine(folder, file);
                                            using (var octavesReader = new StreamReader(csvResultFilePath))
                                            using (var octavesCsv = new CsvHelper.CsvReader(octavesReader))
                                            {
                                                octavesCsv.Configuration.RegisterClassMap<CsvOctaveRecordMap>();
                                                octavesCsv.Configuration.HasHeaderRecord = true;
                                                octavesCsv.Configuration.CultureInfo = CultureInfo.InvariantCulture;
                                                folder = Path.GetDirectoryName(path);
                                                file = Path.GetFileName(path);
                                                file = file.Replace("Cumulative", "Profile");
                                                csvResultFilePath = Path.Combine(folder, file);
                                                using (var profileReader = new StreamReader(csvResultFilePath))
                                                using (var profileCsv = new CsvHelper.CsvReader(profileReader))
                                                {
                                                    profileCsv.Configuration.RegisterClassMap<CsvProfileRecordMap>();
                                                    profileCsv.Configuration.HasHeaderRecord = true;
                                                    profileCsv.Configuration.CultureInfo = CultureInfo.InvariantCulture;
                                                    folder = Path.GetDirectoryName(path);
                                                    file = Path.GetFileName(path);
                                                    file = file.Replace("Cumulative", "ProfileNotes");
                                                    csvResultFilePath = Path.Combine(folder, file);
                                                    using (var profileNoteReader = new StreamReader(csvResultFilePath))
                                                    using (var profileNoteCsv = new CsvHelper.CsvReader(profileNoteReader))
                                                    {
                                                        profileNoteCsv.Configuration.RegisterClassMap<CsvProfileNoteRecordMap>();
                                                        profileNoteCsv.Configuration.HasHeaderRecord = true;
                                                        profileNoteCsv.Configuration.CultureInfo = CultureInfo.InvariantCulture;
                                                        folder = Path.GetDirectoryName(path);
                                                        file = Path.GetFileName(path);
                                                        file = file.Replace("Cumulative", "ResultConfiguration");
                                                        csvResultFilePath = Path.Combine(folder, file);
                                                        using (var resultConfigurationReader = new StreamReader(csvResultFilePath))
                                                        using (var resultConfigurationCsv = new CsvHelper.CsvReader(resultConfigurationReader))
                                                        {
                                                            resultConfigurationCsv.Configuration.RegisterClassMap<CsvResultConfigurationRecordMap>();
                                                            resultConfigurationCsv.Configuration.HasHeaderRecord = true;
                                                            resultConfigurationCsv.Configuration.CultureInfo = CultureInfo.InvariantCulture;

                                                            // One iteration per cumulative row, that is, per
                                                            // result. Each sibling stream is consumed only as
                                                            // far as the rows whose ResultId equals this row's
                                                            // Id. So every sibling file must group its rows by
                                                            // ResultId in the same order as the cumulative file.
                                                            // A row with another ResultId waits in its lookahead
                                                            // and is compared again for the next result.
                                                            while (cumulativeCsv.Read())
                                                            {

                                                                // Per-result collections, created fresh for each
                                                                // row. The BindingList ones are handed to the
                                                                // amendment records and are shared by both
                                                                // amendments written for this result.
                                                                List<EventRecord> events = new List<EventRecord>();
                                                                List<CsvEventPauseRecord> csvEventPauseRecords = new List<CsvEventPauseRecord>();
                                                                BindingList<AudioEventRecord> audioEvents = new BindingList<AudioEventRecord>();
                                                                BindingList<PauseEventRecord> pauses = new BindingList<PauseEventRecord>();
                                                                List<CsvDosimeterRecord> csvDosimeterRecords = new List<CsvDosimeterRecord>();
                                                                List<CsvExclusionZoneRecord> csvExclusionZoneRecords = new List<CsvExclusionZoneRecord>();
                                                                BindingList<InclusionZoneRecord> inclusionZones = new BindingList<InclusionZoneRecord>();
                                                                BindingList<ExclusionZoneRecord> exclusionZones = new BindingList<ExclusionZoneRecord>();
                                                                List<CsvHistogramRecord> csvHistograms = new List<CsvHistogramRecord>();
                                                                List<CsvOctaveRecord> csvOctaves = new List<CsvOctaveRecord>();
                                                                List<ProfileRecord> profiles = new List<ProfileRecord>();
                                                                List<CsvProfileNoteRecord> csvProfileNotes = new List<CsvProfileNoteRecord>();
                                                                BindingList<ProfileNoteRecord> profileNotes = new BindingList<ProfileNoteRecord>();
                                                                List<CsvResultConfigurationRecord> resultConfigurations = new List<CsvResultConfigurationRecord>();
                                                                // Counts by the EventType of the built records,
                                                                // passed to CumulativeRecord. Being ushort and
                                                                // incremented unchecked, they wrap to 0 after 65535.
                                                                ushort audioEventCount = 0;
                                                                ushort pauseEventCount = 0;

                                                                progressArguments = new ReadCsvWorkerProgressArguments();

                                                                // X is one more than the completed count, so a
                                                                // result that fails does not advance it and the next
                                                                // result shows the same X. The percentage uses
                                                                // integer division: 3 completed of 8 gives 300 / 8 =
                                                                // 37.
                                                                progressArguments.message = SRDownload.ImportingXofYFormat(completedDownloadsCount + 1, totalDownloadCount);
                                                                progressArguments.updateMessage = true;
                                                                int progressPercentage = completedDownloadsCount * 100 / totalDownloadCount;
                                                                progressArguments.updateProgress = true;
                                                                ReportProgress(progressPercentage, progressArguments);

                                                                // GetRecord converts the current row with the
                                                                // registered CsvCumulativeRecordMap. Its Id is the
                                                                // key that every sibling row is matched against.
                                                                CsvCumulativeRecord cumulative = cumulativeCsv.GetRecord<CsvCumulativeRecord>();

                                                                string wavFile;
                                                                FileInfo wavFileInfo;
                                                                {
                                                                    // The result's own audio note is expected as
                                                                    // RE-<Id>.wav beside the cumulative file. Whether it
                                                                    // exists sets audioNoteRecorded, and wavFileInfo is
                                                                    // kept for the size stored in the cumulative record.
                                                                    folder = Path.GetDirectoryName(path);
                                                                    file = Path.GetFileName(path);
                                                                    file = "RE-" + cumulative.Id + ".wav";
                                                                    wavFile = Path.Combine(folder, file);
                                                                    wavFileInfo = new FileInfo(wavFile);
                                                                    cumulative.audioNoteRecorded = wavFileInfo.Exists;
                                                                }

                                                                // resultConfigurations
                                                                if (resultConfiguration == null)
                                                                {
                                                                    // A new row is read only on the first result or
                                                                    // after the file has ended; otherwise the lookahead
                                                                    // left by the previous result is reused. When Read
                                                                    // returns false the lookahead stays null, and the
                                                                    // loop below collects nothing.
                                                                    if (resultConfigurationCsv.Read())
                                                                    {
                                                                        resultConfiguration = resultConfigurationCsv.GetRecord<CsvResultConfigurationRecord>();
                                                                    }
                                                                }
                                                                // Collects consecutive rows for this Id. It stops at
                                                                // the first row of another Id, which is kept as
                                                                // lookahead, or at end of file, which sets the
                                                                // lookahead to null. Only resultConfigurations[0] is
                                                                // used later, so extra rows have no effect, and a
                                                                // result with none makes that indexing throw.
                                                                while (resultConfiguration != null)
                                                                {
                                                                    if (resultConfiguration.ResultId != cumulative.Id)
                                                                    {
                                                                        break;
                                                                    }
                                                                    resultConfigurations.Add(resultConfiguration);
                                                                    if (resultConfigurationCsv.Read())
                                                                    {
                                                                        resultConfiguration = resultConfigurationCsv.GetRecord<CsvResultConfigurationRecord>();
                                                                    }
                                                                    else
                                                                    {
                                                                        resultConfiguration = null;
                                                                    }
                                                                }

                                                                // profileNotes
                                                                if (profileNote == null)
                                                                {
                                                                    if (profileNoteCsv.Read())
                                                                    {
                                                                        profileNote = profileNoteCsv.GetRecord<CsvProfileNoteRecord>();
                                                                    }
                                                                }
                                                                // The same lookahead walk as for the configuration
                                                                // rows. Notes for a result must follow one another
                                                                // in the file to be collected together.
                                                                while (profileNote != null)
                                                                {
                                                                    if (profileNote.ResultId != cumulative.Id)
                                                                    {
                                                                        break;
                                                                    }
                                                                    csvProfileNotes.Add(profileNote);
                                                                    if (profileNoteCsv.Read())
                                                                    {
                                                                        profileNote = profileNoteCsv.GetRecord<CsvProfileNoteRecord>();
                                                                    }
                                                                    else
                                                                    {
                                                                        profileNote = null;
                                                                    }
                                                                }
                                                                // Notes are ordered by StartDateTime before being
                                                                // wrapped in ProfileNoteRecord, so the amendment
                                                                // lists them by time whatever their order in the
                                                                // file.
                                                                csvProfileNotes = csvProfileNotes.OrderBy(record => record.StartDateTime).ToList();
                                                                for (int profileNoteIndex = 0; profileNoteIndex < csvProfileNotes.Count; profileNoteIndex++)
                                                                {
                                                                    profileNotes.Add(new ProfileNoteRecord(csvProfileNotes[profileNoteIndex]));
                                                                }


                                                                // profiles
                                                                if (csvProfiles == null)
                                                                {
                                                                    if (profileCsv.Read())
                                                                    {
                                                                        csvProfiles = profileCsv.GetRecord<CsvProfileRecord>();
                                                                    }
                                                                }
                                                                while (csvProfiles != null)
                                                                {
                                                                    // Each matching profile row becomes a ProfileRecord
                                                                    // at once. A row with another ResultId stays in
                                                                    // csvProfiles as lookahead for the next result.
                                                                    if (csvProfiles.ResultId != cumulative.Id)
                                                                    {
                                                                        break;
                                                                    }
                                                                    ProfileRecord currentProfile = new ProfileRecord(csvProfiles);
                                                                    profiles.Add(currentProfile);
                                                                    if (profileCsv.Read())
                                                                    {
                                                                        csvProfiles = profileCsv.GetRecord<CsvProfileRecord>();
                                                                    }
                                                                    else
                                                                    {
                                                                        csvProfiles = null;
                                                                    }
                                                                }
                                                                // OrderBy is stable, so profiles with equal
                                                                // SampleTime keep their file order. This sorted list
                                                                // is what the .osb profile section and
                                                                // ProfileRecordCount use.
                                                                profiles = profiles.OrderBy(s => s.SampleTime).ToList();

                                                                // octaves
                                                                if (octaves == null)
                                                                {
                                                                    if (octavesCsv.Read())
                                                                    {
                                                                        octaves = octavesCsv.GetRecord<CsvOctaveRecord>();
                                                                    }
                                                                }
                                                                while (octaves != null)
                                                                {
                                                                    if (octaves.ResultId != cumulative.Id)
                                                                    {
                                                                        break;
                                                                    }
                                                                    csvOctaves.Add(octaves);
                                                                    if (octavesCsv.Read())
                                                                    {
                                                                        octaves = octavesCsv.GetRecord<CsvOctaveRecord>();
                                                                    }
                                                                    else
                                                                    {
                                                                        octaves = null;
                                                                    }
                                                                }
                                                                // Sorting by OctaveType makes indexes 0, 1 and 2
                                                                // passed to CumulativeRecord follow the type order
                                                                // rather than the file order.
                                                                csvOctaves = csvOctaves.OrderBy(record => record.OctaveType).ToList();

                                                                // histogram

                                                                if (histograms == null)
                                                                {
                                                                    if (histogramCsv.Read())
                                                                    {
                                                                        histograms = histogramCsv.GetRecord<CsvHistogramRecord>();
                                                                    }
                                                                }
                                                                while (histograms != null)
                                                                {
                                                                    if (histograms.ResultId != cumulative.Id)
                                                                    {
                                                                        break;
                                                                    }
                                                                    csvHistograms.Add(histograms);
                                                                    if (histogramCsv.Read())
                                                                    {
                                                                        histograms = histogramCsv.GetRecord<CsvHistogramRecord>();
                                                                    }
                                                                    else
                                                                    {
                                                                        histograms = null;
                                                                    }
                                                                }
                                                                // CumulativeRecord takes the first two rows after
                                                                // sorting by ExchangeRate. A result with fewer than
                                                                // two histogram rows throws at that indexing.
                                                                csvHistograms = csvHistograms.OrderBy(record => record.ExchangeRate).ToList();

                                                                // exclusion zones

                                                                if (csvExclusionZones == null)
                                                                {
                                                                    if (exclusionZoneCsv.Read())
                                                                    {
                                                                        csvExclusionZones = exclusionZoneCsv.GetRecord<CsvExclusionZoneRecord>();
                                                                    }
                                                                }
                                                                while (csvExclusionZones != null)
                                                                {
                                                                    if (csvExclusionZones.ResultId != cumulative.Id)
                                                                    {
                                                                        break;
                                                                    }
                                                                    // Only rows of Type 'E' become exclusion zones. Rows
                                                                    // of any other type are still consumed from the
                                                                    // stream, so the walk moves past them, but they are
                                                                    // dropped.
                                                                    if (csvExclusionZones.Type == 'E')
                                                                    {
                                                                        csvExclusionZoneRecords.Add(csvExclusionZones);
                                                                    }
                                                                    if (exclusionZoneCsv.Read())
                                                                    {
                                                                        csvExclusionZones = exclusionZoneCsv.GetRecord<CsvExclusionZoneRecord>();
                                                                    }
                                                                    else
                                                                    {
                                                                        csvExclusionZones = null;
                                                                    }
                                                                }
                                                                // ZoneIndex is the position after sorting by
                                                                // StartTime. A zone read third but starting earliest
                                                                // therefore gets index 0.
                                                                csvExclusionZoneRecords = csvExclusionZoneRecords.OrderBy(record => record.StartTime).ToList();
                                                                for (int exclusionZoneIndex = 0; exclusionZoneIndex < csvExclusionZoneRecords.Count; exclusionZoneIndex++)
                                                                {
                                                                    ExclusionZoneRecord exclusionZoneRecord = new ExclusionZoneRecord(csvExclusionZoneRecords[exclusionZoneIndex]);
                                                                    exclusionZoneRecord.ZoneIndex = exclusionZoneIndex;
                                                                    exclusionZones.Add(exclusionZoneRecord);
                                                                }

                                                                // Each result gets exactly one default
                                                                // InclusionZoneRecord, and nothing from the CSV
                                                                // files feeds it.
                                                                inclusionZones.Add(new InclusionZoneRecord());


                                                                // dosimeters

                                                                if (csvDosimeters == null)
                                                                {
                                                                    if (dosimeterCsv.Read())
                                                                    {
                                                                        csvDosimeters = dosimeterCsv.GetRecord<CsvDosimeterRecord>();
                                                                    }
                                                                }
                                                                while (csvDosimeters != null)
                                                                {
                                                                    if (csvDosimeters.ResultId != cumulative.Id)
                                                                    {
                                                                        break;
                                                                    }
                                                                    csvDosimeterRecords.Add(csvDosimeters);
                                                                    if (dosimeterCsv.Read())
                                                                    {
                                                                        csvDosimeters = dosimeterCsv.GetRecord<CsvDosimeterRecord>();
                                                                    }
                                                                    else
                                                                    {
                                                                        csvDosimeters = null;
                                                                    }
                                                                }
                                                                // Sorted by DosimeterType. CumulativeRecord takes
                                                                // indexes 0 to 2, so a result needs at least three
                                                                // dosimeter rows or the constructor call throws and
                                                                // the rest of the file is skipped.
                                                                csvDosimeterRecords = csvDosimeterRecords.OrderBy(record => record.DosimeterType).ToList();

                                                                // eventPauses

                                                                if (csvEventPauses == null)
                                                                {
                                                                    if (eventPauseCsv.Read())
                                                                    {
                                                                        csvEventPauses = eventPauseCsv.GetRecord<CsvEventPauseRecord>();
                                                                    }
                                                                }
                                                                while (csvEventPauses != null)
                                                                {
                                                                    if (csvEventPauses.ResultId != cumulative.Id)
                                                                    {
                                                                        break;
                                                                    }
                                                                    csvEventPauseRecords.Add(csvEventPauses);
                                                                    EventRecord eventRecord;
                                                                    // Type 'E' builds an AudioEventRecord and any other
                                                                    // type a PauseEventRecord. The counters below go by
                                                                    // the built record's EventType, not by the CSV type
                                                                    // character.
                                                                    if (csvEventPauses.Type == 'E')
                                                                    {
                                                                        eventRecord = new AudioEventRecord(csvEventPauses);
                                                                    }
                                                                    else
                                                                    {
                                                                        eventRecord = new PauseEventRecord(csvEventPauses);
                                                                    }

                                                                    if (eventRecord.EventType == EventRecord.EEventType.ET_AUDIO)
                                                                    {
                                                                        audioEventCount++;
                                                                    }
                                                                    else
                                                                    {
                                                                        pauseEventCount++;
                                                                    }
                                                                    // FileEventIndex is first used as a flag: 1 when
                                                                    // EVT-<row Id>.wav exists beside the cumulative
                                                                    // file, -1 otherwise. The sequential index replaces
                                                                    // the flag after sorting.
                                                                    folder = Path.GetDirectoryName(path);
                                                                    file = Path.GetFileName(path);
                                                                    file = "EVT-" + csvEventPauses.Id + ".wav";
                                                                    csvResultFilePath = Path.Combine(folder, file);
                                                                    eventRecord.FileEventIndex = File.Exists(csvResultFilePath) ? 1 : -1;
                                                                    events.Add(eventRecord);
                                                                    if (eventPauseCsv.Read())
                                                                    {
                                                                        csvEventPauses = eventPauseCsv.GetRecord<CsvEventPauseRecord>();
                                                                    }
                                                                    else
                                                                    {
                                                                        csvEventPauses = null;
                                                                    }
                                                                }
                                                                // Both lists are sorted by StartTime so that
                                                                // events[i] and csvEventPauseRecords[i] describe the
                                                                // same CSV row in the loop below. The pairing by
                                                                // index relies on both sorts producing the same
                                                                // order.
                                                                events = events.OrderBy(record => record.StartTime).ToList();
                                                                csvEventPauseRecords = csvEventPauseRecords.OrderBy(record => record.StartTime).ToList();
                                                                // Numbers the events that have a WAV file, in sorted
                                                                // order. For sorted events A (WAV), B (none) and C
                                                                // (WAV), A gets 0, B keeps -1 and C gets 1. The
                                                                // matching CSV rows get the same numbers, and the
                                                                // write loops go through csvEventPauseRecords in
                                                                // this sorted order.
                                                                int evtIndex = 0;
                                                                for (int eventIndex = 0; eventIndex < events.Count; eventIndex++)
                                                                {
                                                                    EventRecord inEventRecord = events[eventIndex];
                                                                    CsvEventPauseRecord outCsvEventPauseRecord = csvEventPauseRecords[eventIndex];
                                                                    // EventIndex counts within each type after sorting,
                                                                    // as the download and the binary import number them.
                                                                    inEventRecord.EventIndex = (inEventRecord.EventType == EventRecord.EEventType.ET_AUDIO) ? audioEvents.Count : pauses.Count;
                                                                    if (inEventRecord.FileEventIndex == 1)
                                                                    {
                                                                        inEventRecord.FileEventIndex = evtIndex;
                                                                        outCsvEventPauseRecord.FileEventIndex = evtIndex;
                                                                        evtIndex++;
                                                                    }
                                                                    // Adding after EventIndex was read makes that index
                                                                    // the type's count before this event. Sorted audio,
                                                                    // pause and audio events get 0, 0 and 1.
                                                                    if (inEventRecord.EventType == EventRecord.EEventType.ET_AUDIO)
                                                                    {
                                                                        audioEvents.Add((AudioEventRecord)inEventRecord);
                                                                    }
                                                                    else
                                                                    {
                                                                        pauses.Add((PauseEventRecord)inEventRecord);
                                                                    }
                                                                }

                                                                // Header written at the end of both binary files.
                                                                // Model comes from the CSV instrument model id,
                                                                // while Firmware and Version are fixed values not
                                                                // read from the CSV.
                                                                BinaryFileHeaderRecordJson binaryFileHeaderRecordJson = new BinaryFileHeaderRecordJson
                                                                {
                                                                    Firmware = "",
                                                                    Model = Instrument.InsightUuidToModelTag(cumulative.InstrumentModelId),
                                                                    SerialNumber = cumulative.SerialNo,
                                                                    Version = "207098.05.00"
                                                                };

                                                                // ResultRecord for the full-resolution output. It
                                                                // holds the sorted profiles and, once set below, the
                                                                // first amendment, and is recalculated after the
                                                                // .osb is written and before the .osr is saved.
                                                                ResultRecord result = new ResultRecord();
                                                                result.ProfileRecords = profiles;

                                                                AmmendmentRecordJson ammendmentRecordJson = new AmmendmentRecordJson();
                                                                ammendmentRecordJson.AudioEventRecords = audioEvents;
                                                                ammendmentRecordJson.PauseRecords = pauses;
                                                                ammendmentRecordJson.InclusionZoneRecord = inclusionZones;
                                                                ammendmentRecordJson.ExclusionZoneRecords = exclusionZones;

                                                                // Both branches need resultConfigurations[0],
                                                                // dosimeters 0 to 2 and histograms 0 to 1. Any
                                                                // shortfall throws ArgumentOutOfRangeException,
                                                                // which the catch for this cumulative file handles.
                                                                CumulativeRecord cumulativeRecord;

                                                                if (csvOctaves.Count < 3) // no Z if not available...
                                                                {
                                                                    cumulativeRecord = new CumulativeRecord(cumulative, resultConfigurations[0], csvDosimeterRecords[0], csvDosimeterRecords[1],
                                                                        csvDosimeterRecords[2], csvHistograms[0], csvHistograms[1], null, null, null, audioEventCount, pauseEventCount);
                                                                }
                                                                else
                                                                {
                                                                    cumulativeRecord = new CumulativeRecord(cumulative, resultConfigurations[0], csvDosimeterRecords[0], csvDosimeterRecords[1],
                                                                    csvDosimeterRecords[2], csvHistograms[0], csvHistograms[1], csvOctaves[0], csvOctaves[1], csvOctaves[2], audioEventCount, pauseEventCount);
                                                                }
                                                                // Sizes describe the sections written after the
                                                                // cumulative record. profileSize is count times
                                                                // ProfileRecord.BINARY_RECORD_SIZE, so 600 profiles
                                                                // take 600 record sizes, and eventSize counts audio
                                                                // and pause events together. audioNoteSize is the
                                                                // WAV length cast to uint, or 0 with no note.
                                                                cumulativeRecord.profileSize = (uint)(profiles.Count * ProfileRecord.BINARY_RECORD_SIZE);
                                                                cumulativeRecord.ProfileRecordCount = (uint)profiles.Count;
                                                                cumulativeRecord.eventSize = (uint)(events.Count * EventRecord.BINARY_RECORD_SIZE);
                                                                cumulativeRecord.audioNoteSize = wavFileInfo.Exists ? (uint)wavFileInfo.Length : 0;
                                                                cumulativeRecord.SetBinaryFileHeaderRecordJson(binaryFileHeaderRecordJson);

                                                                ammendmentRecordJson.CumulativeRecord = cumulativeRecord;
                                                                // CumulativeRecordModified starts as a separate
                                                                // copy, while CumulativeRecord is the
                                                                // cumulativeRecord object itself. Later edits to
                                                                // cumulativeRecord therefore show through
                                                                // CumulativeRecord but not through this copy.
                                                                ammendmentRecordJson.CumulativeRecordModified = cumulativeRecord.Clone();
                                                                ammendmentRecordJson.ProfileNoteRecords = profileNotes;

                                                                result.AmmendmentRecord = ammendmentRecordJson;
                                                                // A null hierarchy path puts the result directly in
                                                                // the run's archive folder. CreateDirectory makes
                                                                // any missing levels and does nothing for levels
                                                                // that already exist.
                                                                string hierarchyPath = BuildResultItemPath(cumulative, arguments.Hierarchy);
                                                                string resultFolder = Path.Combine(archiveFolder, hierarchyPath ?? "");
                                                                Directory.CreateDirectory(resultFolder);

                                                                // The name is the start time as year, month, day,
                                                                // hour, minute and second, each zero-padded,
                                                                // followed by the serial number. The {6:0000000}
                                                                // format pads a numeric serial to seven digits. A
                                                                // second result with the same start second and
                                                                // serial overwrites this file, since FileMode.Create
                                                                // truncates.
                                                                string binFilename = String.Format("{0:0000}-{1:00}-{2:00}-{3:00}-{4:00}-{5:00} - {6:0000000}.osb", cumulativeRecord.StartTime.Year, cumulativeRecord.StartTime.Month, cumulativeRecord.StartTime.Day,
                                                                                                    cumulativeRecord.StartTime.Hour, cumulativeRecord.StartTime.Minute, cumulativeRecord.StartTime.Second, cumulativeRecord.SerialNumber);
                                                                string binFilePath = Path.Combine(resultFolder, binFilename);

                                                                // Each amendment sits beside its binary with the
                                                                // same base name: X.osb pairs with X.osr, and X.omb
                                                                // below pairs with X.omr.
                                                                string ammendFilePath = Path.Combine(Path.GetDirectoryName(binFilePath), Path.GetFileNameWithoutExtension(binFilename) + ".osr");

                                                                String binModifiedFilename = String.Format("{0:0000}-{1:00}-{2:00}-{3:00}-{4:00}-{5:00} - {6:0000000}.omb", cumulativeRecord.StartTime.Year, cumulativeRecord.StartTime.Month, cumulativeRecord.StartTime.Day,
                                                                    cumulativeRecord.StartTime.Hour, cumulativeRecord.StartTime.Minute, cumulativeRecord.StartTime.Second, cumulativeRecord.SerialNumber);

                                                                string binModifiedFilePath = Path.Combine(resultFolder, binModifiedFilename);

                                                                string ammendModifiedFilePath = Path.Combine(Path.GetDirectoryName(binModifiedFilePath), Path.GetFileNameWithoutExtension(binModifiedFilename) + ".omr");

                                                                // Section order in the .osb is the cumulative
                                                                // record, the profiles, the events, the optional RE
                                                                // WAV, each event WAV in sorted order, then the
                                                                // header. The FileEventIndex numbers set above
                                                                // assume this WAV order.
                                                                using (FileStream fileStream = new FileStream(binFilePath, FileMode.Create))
                                                                {
                                                                    using (BinaryWriter writer = new BinaryWriter(fileStream))
                                                                    {
                                                                        ammendmentRecordJson.CumulativeRecord.Write(writer);
                                                                        ProfileRecord.WriteProfile(profiles, writer, ammendmentRecordJson.CumulativeRecord.RangeOffset);
                                                                        EventRecord.WriteEvents(events, writer);

                                                                        if (ammendmentRecordJson.CumulativeRecord.AudioNoteRecorded)
                                                                        {
                                                                            WavRecord wavRecord = new WavRecord(wavFile, 0, -1);
                                                                            wavRecord.Write(writer);
                                                                        }
                                                                        for (int evtFileIndex = 0; evtFileIndex < csvEventPauseRecords.Count; evtFileIndex++)
                                                                        {
                                                                            CsvEventPauseRecord evtWav = csvEventPauseRecords[evtFileIndex];
                                                                            if (evtWav.FileEventIndex >= 0)
                                                                            {
                                                                                folder = Path.GetDirectoryName(path);
                                                                                file = Path.GetFileName(path);
                                                                                file = "EVT-" + evtWav.Id + ".wav";
                                                                                csvResultFilePath = Path.Combine(folder, file);
                                                                                WavRecord wavRecord = new WavRecord(csvResultFilePath, 0, -1);
                                                                                wavRecord.Write(writer);
                                                                            }
                                                                        }

                                                                        // The header goes last, after the variable-length
                                                                        // WAV sections.
                                                                        binaryFileHeaderRecordJson.Write(writer);
                                                                        writer.Close();
                                                                        fileStream.Close();
                                                                    }
                                                                }

                                                                // Recalculate runs on the full-resolution profiles
                                                                // before the amendment is saved next to the .osb.
                                                                // Write's return value starts recordsWritten, so a
                                                                // failed .osr write leaves this result uncounted
                                                                // even if the .omr succeeds.
                                                                result.Recalculate();
                                                                result.AmmendmentRecord.SetPath(ammendFilePath);
                                                                bool recordsWritten = result.AmmendmentRecord.Write();

                                                                // A fresh amendment for the one-minute file. It
                                                                // shares the same event, pause, zone and note lists as
                                                                // the first amendment.
                                                                ammendmentRecordJson = new AmmendmentRecordJson();
                                                                ammendmentRecordJson.AudioEventRecords = audioEvents;
                                                                ammendmentRecordJson.PauseRecords = pauses;
                                                                ammendmentRecordJson.InclusionZoneRecord = inclusionZones;
                                                                ammendmentRecordJson.ExclusionZoneRecords = exclusionZones;
                                                                ammendmentRecordJson.ProfileNoteRecords = profileNotes;

                                                                // This reads back the .osb just written, so it must
                                                                // come after that file is closed. The returned
                                                                // one-minute profiles replace the originals in the
                                                                // second pair of files.
                                                                List<ProfileRecord> oneMinuteProfiles = DownloadWorker.BuildOneMinuteProfile(binFilePath, cumulativeRecord.SerialNumber);

                                                                using (FileStream fileStream = new FileStream(binModifiedFilePath, FileMode.Create))
                                                                {
                                                                    using (BinaryWriter writer = new BinaryWriter(fileStream))
                                                                    {
                                                                        // These edits change cumulativeRecord in place, and
                                                                        // result.AmmendmentRecord.CumulativeRecord was set
                                                                        // to that same object above. The record written next
                                                                        // therefore carries the one-minute interval and
                                                                        // sizes. The .osr is already on disk with the
                                                                        // original values.
                                                                        cumulativeRecord.ProfileIntervalSeconds = CumulativeRecord.ONE_MINUTE_PROFILE_INTERVAL_SECONDS;
                                                                        cumulativeRecord.profileSize = (uint)(oneMinuteProfiles.Count * ProfileRecord.BINARY_RECORD_SIZE);
                                                                        cumulativeRecord.ProfileRecordCount = (uint)oneMinuteProfiles.Count;

                                                                        // Repeats the .osb layout with the one-minute
                                                                        // profiles. The event and WAV sections are
                                                                        // identical, and only the cumulative record and
                                                                        // profile section differ.
                                                                        result.AmmendmentRecord.CumulativeRecord.Write(writer);
                                                                        ProfileRecord.WriteProfile(oneMinuteProfiles, writer, result.AmmendmentRecord.CumulativeRecord.RangeOffset);
                                                                        EventRecord.WriteEvents(events, writer);

                                                                        if (result.AmmendmentRecord.CumulativeRecord.AudioNoteRecorded)
                                                                        {
                                                                            WavRecord wavRecord = new WavRecord(wavFile, 0, -1);
                                                                            wavRecord.Write(writer);
                                                                        }
                                                                        for (int evtFileIndex = 0; evtFileIndex < csvEventPauseRecords.Count; evtFileIndex++)
                                                                        {
                                                                            CsvEventPauseRecord evtWav = csvEventPauseRecords[evtFileIndex];
                                                                            if (evtWav.FileEventIndex >= 0)
                                                                            {
                                                                                folder = Path.GetDirectoryName(path);
                                                                                file = Path.GetFileName(path);
                                                                                file = "EVT-" + evtWav.Id + ".wav";
                                                                                csvResultFilePath = Path.Combine(folder, file);
                                                                                WavRecord wavRecord = new WavRecord(csvResultFilePath, 0, -1);
                                                                                wavRecord.Write(writer);
                                                                            }
                                                                        }

                                                                        binaryFileHeaderRecordJson.Write(writer);
                                                                        writer.Close();
                                                                        fileStream.Close();
                                                                    }
                                                                }

                                                                // Both records of the .omr amendment are copies
                                                                // taken after the one-minute edits. In the .osr, by
                                                                // contrast, CumulativeRecordModified was copied
                                                                // before them.
                                                                ammendmentRecordJson.CumulativeRecord = cumulativeRecord.Clone();
                                                                ammendmentRecordJson.CumulativeRecordModified = cumulativeRecord.Clone();
                                                                ammendmentRecordJson.SetPath(ammendModifiedFilePath);
                                                                ammendmentRecordJson.AudioEventRecords = audioEvents;
                                                                ammendmentRecordJson.PauseRecords = pauses;
                                                                // A new ResultRecord pairs the one-minute profiles
                                                                // with this amendment, so Recalculate works on them
                                                                // rather than on the full-resolution list.
                                                                result = new ResultRecord();
                                                                result.AmmendmentRecord = ammendmentRecordJson;
                                                                result.ProfileRecords = oneMinuteProfiles;
                                                                result.Recalculate();
                                                                // The non-short-circuit &= always calls Write.
                                                                // recordsWritten stays true only if both amendment
                                                                // writes returned true.
                                                                recordsWritten &= ammendmentRecordJson.Write();

                                                                // Counted only after all four files for this result
                                                                // are written. An exception before this point, or a
                                                                // record file that could not be written, leaves the
                                                                // result out of CompletedCount.
                                                                if (recordsWritten)
                                                                {
                                                                    completedDownloadsCount++;
                                                                }

                                                                // Checked after each result, so a result already
                                                                // started is finished before cancellation takes
                                                                // effect. The break ends only the row loop of the
                                                                // current cumulative file.
                                                                if (CancellationPending)
                                                                {
                                                                    e.Cancel = true;
                                                                    break;
                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // The nested using blocks have already closed every reader by the time
                        // this runs, and the loop goes on with the next path.
                        ApplicationTraceWriter.Error("ReadCsvWorker.OnDoWork()", String.Format("{0} {1}", exception.Message, exception.StackTrace));
                    }


                }
                break;
            }

            // Result is set even when e.Cancel is true. For a cancelled run, however,
            // BackgroundWorker makes reading RunWorkerCompletedEventArgs.Result throw
            // InvalidOperationException, so these counts can be read only when Cancelled is false.
            completedArguments.RequestedCount = totalDownloadCount;
            completedArguments.CompletedCount = completedDownloadsCount;
            e.Result = completedArguments;
        }

        /// <summary>
        /// Runs where BackgroundWorker delivers progress, which is the thread that called
        /// RunWorkerAsync when that thread has a synchronization context such as the Windows Forms
        /// UI thread. The base call raises ProgressChanged before OnReportProgress.
        /// </summary>
        protected override void OnProgressChanged(ProgressChangedEventArgs e)
        {
            base.OnProgressChanged(e);

            OnReportProgress?.Invoke(this, e);
        }

        /// <summary>
        /// Follows the same thread rule as progress. The base call raises RunWorkerCompleted first,
        /// then OnReportComplete gets the same arguments.
        /// </summary>
        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            base.OnRunWorkerCompleted(e);

            OnReportComplete?.Invoke(this, e);
        }

        /// <summary>
        /// Builds a relative folder path from the cumulative row's ids, one level per entry of
        /// hierarchies in list order. A level whose sanitised id is null or equals UNALLOCATED is
        /// skipped. For hierarchies Site, Person with site SiteA and person Unallocated, the result
        /// is SiteA. A level listed twice is appended twice.
        /// </summary>
        private string BuildResultItemPath(CsvCumulativeRecord record, List<ReadCsvWorker.EHierarchy> hierarchies)
        {
            string path = "";

            if (record == null || hierarchies == null)
            {
                return null;
            }

            // Each id is sanitised once, before the loop, so the UNALLOCATED test sees the
            // sanitised text rather than the raw CSV value.
            string siteId = Application_Helper.ApplicationHelper.SanitiseFileName(record.SiteId);
            string locationId = Application_Helper.ApplicationHelper.SanitiseFileName(record.LocationId);
            string personId = Application_Helper.ApplicationHelper.SanitiseFileName(record.PersonId);
            string processId = Application_Helper.ApplicationHelper.SanitiseFileName(record.ProcessId);

            foreach (EHierarchy hierarchy in hierarchies)
            {
                switch (hierarchy)
                {
                    case EHierarchy.Site:
                        if (siteId != null && siteId != UNALLOCATED)
                        {
                            path = Path.Combine(path, siteId);
                        }
                        break;
                    case EHierarchy.Location:
                        if (locationId != null && locationId != UNALLOCATED)
                        {
                            path = Path.Combine(path, locationId);
                        }
                        break;
                    case EHierarchy.Person:
                        if (personId != null && personId != UNALLOCATED)
                        {
                            path = Path.Combine(path, personId);
                        }
                        break;
                    case EHierarchy.Process:
                        if (processId != null && processId != UNALLOCATED)
                        {
                            path = Path.Combine(path, processId);
                        }
                        break;
                }
            }

            // An empty path means no level contributed. Returning null lets the caller fall back
            // to the archive folder itself.
            if (path.Length == 0)
            {
                return null;
            }
            else
            {
                return path;
            }
        }
    }

    /// <summary>
    /// Input passed to RunWorkerAsync. TreePath is combined with the archive base, Paths lists the
    /// cumulative CSV files whose siblings share their folder, and Hierarchy orders the subfolder
    /// levels. A null Hierarchy puts every result directly in the TreePath folder.
    /// </summary>
    public class ReadCsvWorkerArguments
    {
        public string TreePath;
        public List<string> Paths;
        public List<ReadCsvWorker.EHierarchy> Hierarchy;
    }

    /// <summary>
    /// UserState of each progress report. OnDoWork sets both flags to true every time it fills in
    /// the message.
    /// </summary>
    public class ReadCsvWorkerProgressArguments
    {
        public string message;
        public bool updateMessage;
        public bool updateProgress;
    }

    /// <summary>
    /// Value of e.Result at the end of a run. RequestedCount is the number of data lines counted at
    /// the start, and CompletedCount the results whose amendment files were both written, so the
    /// two differ when rows or whole files fail.
    /// </summary>
    public class ReadCsvWorkerCompletedArguments
    {
        public int RequestedCount;
        public int CompletedCount;
    }
}
