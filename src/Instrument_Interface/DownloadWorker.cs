/*
 * Downloads stored results from an instrument over a serial port on a background thread and files
 * each one in the archive folder as a binary file plus a record file written by
 * AmmendmentRecordJson.Write. OnDoWork opens the port once, and for each requested result pulls
 * the data in 512-byte packets into a temporary .bin file, appends the header record, then reads
 * that file back through CumulativeRecord, ProfileRecord, EventRecord and WavRecord. A result
 * sampled at one-second intervals is kept as an .osb/.osr pair and is also reduced by
 * BuildOneMinuteProfile to an .omb/.omr pair; any other interval is kept only as an .omb/.omr
 * pair. Progress and completion go through the BackgroundWorker events and are passed on to
 * OnReportProgress and OnReportComplete, and the completed arguments carry the counts and the
 * record paths.
 */
using Lanrotia.NoiseSafe.ApplicationTrace;
using Lanrotia.NoiseSafe.String_Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Input passed to RunWorkerAsync; OnDoWork casts e.Argument to this type and reads portName
    /// and resultIDs without a null check, so both must be set before the worker starts, while
    /// HeaderRecord already has a default.
    /// </summary>
    public class DownloadWorkerArguments
    {
        public string portName;
        /// <summary>
        /// Result numbers in download order; each is sent to the instrument as the ID minus one, so
        /// an ID of 1 requests index 0, and the list's count feeds the progress message and becomes
        /// requestedCount.
        /// </summary>
        public List<int> resultIDs;
        /// <summary>
        /// Appended to the end of every downloaded file and every one-minute file, and its
        /// SerialNumber replaces the serial number read back from each file, which also goes into
        /// the file names.
        /// </summary>
        public BinaryFileHeaderRecordJson HeaderRecord = new BinaryFileHeaderRecordJson();
    }

    /// <summary>
    /// Carried as UserState of each progress report: updateMessage marks a report whose message
    /// should be shown (sent with percentage 0), and updateProgress marks one whose
    /// ProgressPercentage is the transfer percentage of the current result.
    /// </summary>
    public class DownloadWorkerProgressArguments
    {
        public string message;
        public bool updateMessage;
        public bool updateProgress;
    }

    /// <summary>
    /// requestedCount is the number of IDs asked for, completedCount the number of results stored.
    /// paths lists the record files stored, up to two per result.
    /// </summary>
    public class DownloadWorkerCompletedArguments
    {
        public int requestedCount = 0;
        public int completedCount = 0;
        public List<string> paths = new List<string>();
    }

    /// <summary>
    /// Start it with RunWorkerAsync and a DownloadWorkerArguments and stop it with CancelAsync,
    /// which takes effect between results.
    /// </summary>
    class DownloadWorker : BackgroundWorker
    {
        /// <summary>
        /// Raised after the base ProgressChanged, with the ProgressChangedEventArgs passed as plain
        /// EventArgs, so handlers must cast it to reach ProgressPercentage and the
        /// DownloadWorkerProgressArguments in UserState.
        /// </summary>
        public event EventHandler OnReportProgress;
        /// <summary>
        /// Raised after the base RunWorkerCompleted with the RunWorkerCompletedEventArgs, whose
        /// Result holds a DownloadWorkerCompletedArguments.
        /// </summary>
        public event EventHandler OnReportComplete;

        public DownloadWorker()
            : base()
        {
            // Both flags are required: ReportProgress throws InvalidOperationException without
            // WorkerReportsProgress, and CancelAsync throws without WorkerSupportsCancellation.
            WorkerSupportsCancellation = true;
            WorkerReportsProgress = true;
        }

        /// <summary>
        /// The port is opened once for all results and closed after the last one, after a
        /// cancellation, or after an error.
        /// </summary>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            int completedCount = 0;
            DownloadWorkerProgressArguments progressArguments;
            // A missing or wrongly typed argument leaves this null, and the first use below
            // throws; BackgroundWorker then hands the exception to the completed event as Error.
            DownloadWorkerArguments downloadWorkerArguments = e.Argument as DownloadWorkerArguments;
            DownloadWorkerCompletedArguments completedArguments = new DownloadWorkerCompletedArguments();

            // Pool threads are reused and a thread's name can be set only once, so the name is set
            // only while it is still empty.
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "DownloadWorker";
            }

            // Runs at most once, since every path out ends in break; a cancellation requested
            // before the start skips the port entirely, and a failed OpenPort skips all downloads,
            // both leaving completedCount at 0.
            while (CancellationPending == false)
            {
                if (Instrument.OpenPort(downloadWorkerArguments.portName) == false)
                {
                    break;
                }

                try
                {
                foreach (int resultID in downloadWorkerArguments.resultIDs)
                {
                    int prevProgressPercentage = -1;
                    // Each result gets its own GUID-named temporary file in the archive folder, so
                    // one result's data never lands in another's file; on success File.Move gives
                    // it its final name.
                    string tmpPath = Path.Combine(MainForm.Instance.Config.ArchiveFolder, Guid.NewGuid().ToString() + ".bin");

                    progressArguments = new DownloadWorkerProgressArguments();
                    // completedCount + 1 counts only results stored so far: with 3 IDs and the
                    // first stored, the second shows as 2 of 3, but if the first failed it shows
                    // as 1 of 3.
                    progressArguments.message = SRDownload.DownloadingXofYFormat(resultID, completedCount + 1, downloadWorkerArguments.resultIDs.Count);
                    progressArguments.updateMessage = true;
                    ReportProgress(0, progressArguments);

                    // On the empty and failed paths tmpWriter.Close also closes the stream,
                    // releasing the file before File.Delete; the using blocks still dispose both
                    // afterwards.
                    using (FileStream tmpStream = new FileStream(tmpPath, FileMode.Create))
                    {
                        using (BinaryWriter tmpWriter = new BinaryWriter(tmpStream))
                        {
                            uint totalByteCount = Instrument.RequestResultDownload(resultID - 1);
                            if (totalByteCount == 0)
                            {
                                // No result under that number, or no answer: nothing is stored.
                                tmpWriter.Close();
                                File.Delete(tmpPath);
                                continue;
                            }
                            uint remainingByteCount = totalByteCount;
                            // Each packet carries 512 data bytes and the count rounds up: 1300
                            // bytes gives 1300 / 512 = 2 with 276 left over, so 3 packets.
                            uint packetCount = totalByteCount / 512;

                            if ((totalByteCount % 512) > 0)
                            {
                                packetCount++;
                            }

                            // A NAK goes out before the first read, and an ACK after every packet
                            // that came back.
                            Instrument.WriteSnapNakPacket();

                            uint packetIndex = 0;

                            SnapProtocol.SnapPacket lastSnapPacket = null;

                            // Exactly packetCount reads are made unless a packet fails to arrive.
                            while (packetIndex < packetCount)
                            {
                                // A pending cancellation only posts the waiting message, and does
                                // so on every packet while pending; the current result's transfer
                                // goes on to its end, and the check after the result stops the
                                // download.
                                if (this.CancellationPending)
                                {
                                    progressArguments = new DownloadWorkerProgressArguments();
                                    progressArguments.message = SRDownload.DownloadCancelledPleaseWait;
                                    progressArguments.updateMessage = true;
                                    ReportProgress(0, progressArguments);
                                }

                                lastSnapPacket = Instrument.ReadNextSnapPacket();

                                if (lastSnapPacket == null)
                                {
                                    // A packet that did not come back ends this result's transfer.
                                    Instrument.WriteSnapCancelPacket();
                                    break;
                                }

                                if (tmpWriter != null)
                                {
                                    // Full packets are written whole and the last is trimmed to
                                    // the bytes still owed. With 1300 bytes, 788 remain after
                                    // packet one, 276 after packet two, and packet three writes
                                    // only its first 276 bytes; when exactly 512 remain the else
                                    // branch writes 512 and ends at 0.
                                    if (remainingByteCount > 512)
                                    {
                                        // A failed write of a full packet is ignored; the count
                                        // still drops by 512 and the packet is still acknowledged.
                                        try
                                        {
                                            tmpWriter.Write(lastSnapPacket.DataBytes);
                                        }
                                        catch (Exception)
                                        {
                                        }

                                        remainingByteCount -= 512;
                                    }
                                    else
                                    {
                                        tmpWriter.Write(lastSnapPacket.DataBytes, 0, (int)remainingByteCount);
                                        remainingByteCount = 0;
                                    }
                                }

                                packetIndex++;

                                // Every packet that arrived is acknowledged, the last one
                                // included, before the progress is computed.
                                Instrument.WriteSnapAckPacket();

                                // Share of this result's bytes stored, by integer division: for
                                // 1300 bytes it reads 39 (512 * 100 / 1300), then 78, then 100
                                // after the three packets.
                                int progressPercentage = (int)(((totalByteCount - remainingByteCount) * 100) / totalByteCount);

                                // prevProgressPercentage starts at -1, so the first packet always
                                // reports; after that only a change in the whole percentage posts
                                // a report, at most one per distinct value for each result.
                                if (progressPercentage != prevProgressPercentage)
                                {
                                    progressArguments = new DownloadWorkerProgressArguments();
                                    progressArguments.updateProgress = true;
                                    ReportProgress(progressPercentage, progressArguments);
                                }

                                prevProgressPercentage = progressPercentage;
                            }

                            if (lastSnapPacket == null)
                            {
                                // The transfer ended early: nothing is stored.
                                tmpWriter.Close();
                                File.Delete(tmpPath);
                                continue;
                            }

                            // The header record is appended after the instrument data; the
                            // one-minute file written later keeps this layout by writing the
                            // header last.
                            downloadWorkerArguments.HeaderRecord.Write(tmpWriter);

                            tmpWriter.Close();
                            tmpStream.Close();
                        }
                    }

                    BindingList<AudioEventRecord> audioEventRecords = new BindingList<AudioEventRecord>();
                    BindingList<PauseEventRecord> pauseEventRecords = new BindingList<PauseEventRecord>();

                    WavRecord audioNoteRecord = null;
                    List<EventRecord> eventRecords = null;
                    List<WavRecord> wavRecords = null;

                    // Parses the finished temporary file by path; Valid decides whether the result
                    // is filed at all.
                    CumulativeRecord cumulativeRecord = new CumulativeRecord(tmpPath);
                    if (cumulativeRecord != null)
                    {
                        // Set before the names are built, since the serial number is part of every
                        // file name.
                        cumulativeRecord.SerialNumber = downloadWorkerArguments.HeaderRecord.SerialNumber;

                        if (cumulativeRecord.Valid == true)
                        {
                            // Names are the start time to the second as
                            // year-month-day-hour-minute-second, then " - ", the serial number and
                            // the extension; .osb/.osr and .omb/.omr share one base name, so one
                            // result always maps to the same four paths.
                            string fileName = string.Format("{0:0000}-{1:00}-{2:00}-{3:00}-{4:00}-{5:00} - {6:0000000}{7}",
                            cumulativeRecord.StartTime.Year,
                            cumulativeRecord.StartTime.Month,
                            cumulativeRecord.StartTime.Day,
                            cumulativeRecord.StartTime.Hour,
                            cumulativeRecord.StartTime.Minute,
                            cumulativeRecord.StartTime.Second,
                            cumulativeRecord.SerialNumber,
                            ".osb");

                            string filePath = Path.Combine(Path.GetDirectoryName(tmpPath), fileName);
                            string recordPath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileNameWithoutExtension(fileName) + ".osr");

                            string fileName1 = string.Format("{0:0000}-{1:00}-{2:00}-{3:00}-{4:00}-{5:00} - {6:0000000}{7}",
                            cumulativeRecord.StartTime.Year,
                            cumulativeRecord.StartTime.Month,
                            cumulativeRecord.StartTime.Day,
                            cumulativeRecord.StartTime.Hour,
                            cumulativeRecord.StartTime.Minute,
                            cumulativeRecord.StartTime.Second,
                            cumulativeRecord.SerialNumber,
                            ".omb");

                            string filePath1 = Path.Combine(Path.GetDirectoryName(tmpPath), fileName1);
                            string recordPath1 = Path.Combine(Path.GetDirectoryName(filePath1), Path.GetFileNameWithoutExtension(fileName1) + ".omr");

                            try
                            {
                                // Files of the same name are removed first so a result downloaded
                                // again replaces the earlier copy; File.Move below throws if its
                                // target already exists.
                                if (File.Exists(filePath))
                                {
                                    File.Delete(filePath);
                                }

                                if (File.Exists(recordPath))
                                {
                                    File.Delete(recordPath);
                                }

                                if (File.Exists(filePath1))
                                {
                                    File.Delete(filePath1);
                                }

                                if (File.Exists(recordPath1))
                                {
                                    File.Delete(recordPath1);
                                }

                                // ammendmentRecord describes the one-second file and
                                // ammendmentRecord1 the one-minute file; only the one-second
                                // branch uses both.
                                AmmendmentRecordJson ammendmentRecord = new AmmendmentRecordJson();
                                AmmendmentRecordJson ammendmentRecord1 = new AmmendmentRecordJson();

                                // A one-second result is kept as it is and also converted; any
                                // other interval is stored only as the one-minute pair.
                                if (cumulativeRecord.ProfileIntervalSeconds == CumulativeRecord.ONE_SECOND_PROFILE_INTERVAL_SECONDS)
                                {
                                    // Save at the existing sample interval

                                    List<ProfileRecord> profileRecords;

                                    File.Move(tmpPath, filePath);
                                    ammendmentRecord.CumulativeRecord = cumulativeRecord.Clone();
                                    ammendmentRecord.CumulativeRecordModified = cumulativeRecord.Clone();
                                    ammendmentRecord.SetPath(recordPath);

                                    using (FileStream srcStream = new FileStream(filePath, FileMode.Open))
                                    {
                                        using (BinaryReader srcReader = new BinaryReader(srcStream))
                                        {
                                            {
                                                // The file is read back in its stored order:
                                                // cumulative record, profile, events, the optional
                                                // audio note, then the audio clips; the one-minute
                                                // file is written in the same order.
                                                cumulativeRecord = new CumulativeRecord(srcReader, true);
                                                // The serial number read from the file is again
                                                // replaced with the header's, as for the first
                                                // parse.
                                                cumulativeRecord.SerialNumber = downloadWorkerArguments.HeaderRecord.SerialNumber;
                                                profileRecords = ProfileRecord.ReadProfile(srcReader, cumulativeRecord);

                                                eventRecords = new List<EventRecord>();

                                                int audioIndex = 0;
                                                int pauseIndex = 0;

                                                // The loop reads audio and pause events together;
                                                // null instances from CreateInstance are skipped and
                                                // not added to eventRecords.
                                                for (int fileEventIndex = 0; fileEventIndex < cumulativeRecord.AudioEventCount + cumulativeRecord.PauseEventCount; fileEventIndex++)
                                                {
                                                    EventRecord eventRecord = EventRecord.CreateInstance(srcReader);

                                                    if (eventRecord != null)
                                                    {
                                                        switch (eventRecord.EventType)
                                                        {
                                                            case EventRecord.EEventType.ET_AUDIO:
                                                                {
                                                                    // Audio events are matched to clips in order: the
                                                                    // first AudioWavCount audio events take their audio
                                                                    // index as FileEventIndex, and later ones take -1,
                                                                    // so 3 audio events with 2 clips give 0, 1, -1.
                                                                    if (audioIndex < cumulativeRecord.AudioWavCount)
                                                                    {
                                                                        eventRecord.FileEventIndex = audioIndex;
                                                                    }
                                                                    else
                                                                    {
                                                                        eventRecord.FileEventIndex = -1;
                                                                    }

                                                                    eventRecord.EventIndex = audioIndex;
                                                                    audioEventRecords.Add((AudioEventRecord)eventRecord);
                                                                    audioIndex++;
                                                                    break;
                                                                }
                                                            case EventRecord.EEventType.ET_PAUSE:
                                                                {
                                                                    // Pause events have no clip, so FileEventIndex is
                                                                    // -1; EventIndex counts pauses apart from audio
                                                                    // events.
                                                                    eventRecord.FileEventIndex = -1;
                                                                    eventRecord.EventIndex = pauseIndex;
                                                                    pauseEventRecords.Add((PauseEventRecord)eventRecord);
                                                                    pauseIndex++;
                                                                    break;
                                                                }
                                                        }

                                                        // All events keep their file order here so they can
                                                        // be written unchanged to the one-minute file.
                                                        eventRecords.Add(eventRecord);
                                                    }
                                                }

                                                // The audio note sits between the events and the
                                                // clips and is read only when the flag is set;
                                                // reading it out of turn would shift every clip read
                                                // after it.
                                                if (cumulativeRecord.AudioNoteRecorded == true)
                                                {
                                                    audioNoteRecord = new WavRecord(srcReader);
                                                }

                                                wavRecords = new List<WavRecord>();

                                                // One clip is read for each stored audio clip.
                                                for (int wavIndex = 0; wavIndex < cumulativeRecord.AudioWavCount; wavIndex++)
                                                {
                                                    WavRecord wavRecord = new WavRecord(srcReader);

                                                    if (wavRecord != null)
                                                    {
                                                        wavRecords.Add(wavRecord);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The same BindingList objects are later given to
                                    // ammendmentRecord1, so both record files are built from one
                                    // set of event objects.
                                    ammendmentRecord.AudioEventRecords = audioEventRecords;
                                    ammendmentRecord.PauseRecords = pauseEventRecords;

                                    ResultRecord resultRecord = new ResultRecord();
                                    resultRecord.AmmendmentRecord = ammendmentRecord;
                                    resultRecord.ProfileRecords = profileRecords;
                                    // The result record is used only to run Recalculate over the
                                    // amendment record and profile before the record is written.
                                    resultRecord.Recalculate();

                                    ammendmentRecord.Write();

                                    completedArguments.paths.Add(recordPath);
                                    // Counted once per result; a one-second result adds two
                                    // paths.
                                    completedCount++;

                                    // Reopens the .osb by path, which is free since the reader
                                    // above has been disposed, and groups its one-second profile
                                    // into minute records.
                                    List<ProfileRecord> profileRecords1 = BuildOneMinuteProfile(filePath, downloadWorkerArguments.HeaderRecord.SerialNumber);

                                    using (FileStream dstStream = new FileStream(filePath1, FileMode.Create))
                                    {
                                        using (BinaryWriter dstWriter = new BinaryWriter(dstStream))
                                        {
                                            // cumulativeRecord is now the copy read back from the
                                            // .osb; its interval, profile byte size and record
                                            // count are changed to describe the minute profile, so
                                            // 3 minute records give ProfileRecordCount 3 and
                                            // profileSize 3 * BINARY_RECORD_SIZE.
                                            cumulativeRecord.ProfileIntervalSeconds = CumulativeRecord.ONE_MINUTE_PROFILE_INTERVAL_SECONDS;
                                            cumulativeRecord.profileSize = (uint)(profileRecords1.Count * ProfileRecord.BINARY_RECORD_SIZE);
                                            cumulativeRecord.ProfileRecordCount = (uint)profileRecords1.Count;

                                            cumulativeRecord.Write(dstWriter);
                                            ProfileRecord.WriteProfile(profileRecords1, dstWriter, cumulativeRecord.RangeOffset);

                                            // Events, audio note and clips are copied unchanged
                                            // from the one-second file in the order they were
                                            // read.
                                            if (eventRecords != null)
                                            {
                                                EventRecord.WriteEvents(eventRecords, dstWriter);
                                            }

                                            if (audioNoteRecord != null)
                                            {
                                                audioNoteRecord.Write(dstWriter);
                                            }

                                            if (wavRecords != null)
                                            {
                                                WavRecord.WriteWavRecords(wavRecords, dstWriter);
                                            }

                                            downloadWorkerArguments.HeaderRecord.Write(dstWriter);

                                            dstWriter.Close();
                                            dstStream.Close();
                                        }
                                    }

                                    // Cloned after the interval and counts were changed, so the
                                    // one-minute record file carries the one-minute values.
                                    ammendmentRecord1.CumulativeRecord = cumulativeRecord.Clone();
                                    ammendmentRecord1.CumulativeRecordModified = cumulativeRecord.Clone();
                                    ammendmentRecord1.SetPath(recordPath1);
                                    ammendmentRecord1.AudioEventRecords = audioEventRecords;
                                    ammendmentRecord1.PauseRecords = pauseEventRecords;

                                    ResultRecord resultRecord1 = new ResultRecord();
                                    resultRecord1.AmmendmentRecord = ammendmentRecord1;
                                    resultRecord1.ProfileRecords = profileRecords1;
                                    resultRecord1.Recalculate();

                                    ammendmentRecord1.Write();

                                    completedArguments.paths.Add(recordPath1);
                                }
                                else
                                {
                                    // Not a one-second result: the temporary file becomes the .omb
                                    // directly and no conversion is done.
                                    File.Move(tmpPath, filePath1);

                                    ammendmentRecord1.CumulativeRecord = cumulativeRecord.Clone();
                                    ammendmentRecord1.CumulativeRecordModified = cumulativeRecord.Clone();
                                    ammendmentRecord1.SetPath(recordPath1);

                                    List<ProfileRecord> profileRecords;

                                    using (FileStream srcStream = new FileStream(filePath1, FileMode.Open))
                                    {
                                        using (BinaryReader srcReader = new BinaryReader(srcStream))
                                        {
                                            {
                                                cumulativeRecord = new CumulativeRecord(srcReader, true);
                                                cumulativeRecord.SerialNumber = downloadWorkerArguments.HeaderRecord.SerialNumber;
                                                profileRecords = ProfileRecord.ReadProfile(srcReader, cumulativeRecord);

                                                int audioIndex = 0;
                                                int pauseIndex = 0;

                                                // Here FileEventIndex is the event's position in the
                                                // file, counting audio and pause events together,
                                                // unlike the one-second branch; the audio note and
                                                // clips are not read and eventRecords stays null, as
                                                // no second file is written.
                                                for (int fileEventIndex = 0; fileEventIndex < cumulativeRecord.AudioEventCount + cumulativeRecord.PauseEventCount; fileEventIndex++)
                                                {
                                                    EventRecord eventRecord = EventRecord.CreateInstance(srcReader);

                                                    if (eventRecord != null)
                                                    {
                                                        eventRecord.FileEventIndex = fileEventIndex;

                                                        switch (eventRecord.EventType)
                                                        {
                                                            case EventRecord.EEventType.ET_AUDIO: { eventRecord.EventIndex = audioIndex; audioEventRecords.Add((AudioEventRecord)eventRecord); audioIndex++; break; }
                                                            case EventRecord.EEventType.ET_PAUSE: { eventRecord.EventIndex = pauseIndex; pauseEventRecords.Add((PauseEventRecord)eventRecord); pauseIndex++; break; }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    ammendmentRecord1.AudioEventRecords = audioEventRecords;
                                    ammendmentRecord1.PauseRecords = pauseEventRecords;

                                    ResultRecord resultRecord = new ResultRecord();
                                    resultRecord.AmmendmentRecord = ammendmentRecord1;
                                    resultRecord.ProfileRecords = profileRecords;
                                    resultRecord.Recalculate();

                                    ammendmentRecord1.Write();

                                    completedArguments.paths.Add(recordPath1);
                                    completedCount++;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure at any step of this result is logged and the loop
                                // moves on to the next result; files already written for it stay
                                // as they are.
                                ApplicationTraceWriter.Error("DownloadWorker.OnDoWork()", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                            }
                        }
                    }

                    // Cancellation takes effect only between results; e.Cancel marks the run as
                    // cancelled and the break leads to the finally that closes the port.
                    if (CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                }

                }
                finally
                {
                    // Reached after the last result, after a cancellation break, and after an error.
                    Instrument.ClosePort();
                }

                // Leaves the one-pass loop after a full run over the IDs.
                break;
            }

            // Set to the number requested, whatever was stored. Compare it with completedCount to
            // see what arrived.
            completedArguments.requestedCount = downloadWorkerArguments.resultIDs.Count;
            completedArguments.completedCount = completedCount;

            // Set on every path, including a cancelled run and a failed port open.
            e.Result = completedArguments;
        }

        protected override void OnProgressChanged(ProgressChangedEventArgs e)
        {
            // base raises ProgressChanged first; both run on the context that called
            // RunWorkerAsync, which for a form is the UI thread.
            base.OnProgressChanged(e);

            if (OnReportProgress != null)
            {
                OnReportProgress(this, e);
            }
        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // Any exception thrown from OnDoWork reaches handlers as e.Error.
            base.OnRunWorkerCompleted(e);

            if (OnReportComplete != null)
            {
                OnReportComplete(this, e);
            }
        }

        /// <summary>
        /// Groups a file's one-second profile into minute records: records are added to a running
        /// total until it holds 60 or more samples, then that total is recalculated and closed and
        /// the current record starts the next one. The last group is closed however few samples it
        /// holds. An empty profile gives an empty list; any exception is logged and null is
        /// returned.
        /// </summary>
        public static List<ProfileRecord> BuildOneMinuteProfile(string binary1SecPath, string serialNumber)
        {
            try
            {
                List<ProfileRecord> newProfileRecords = new List<ProfileRecord>();
                CumulativeRecord cumulativeRecord = new CumulativeRecord(binary1SecPath);
                cumulativeRecord.SerialNumber = serialNumber;

                List<ProfileRecord> oldProfileRecords = ProfileRecord.ReadProfile(binary1SecPath);

                ProfileRecord minuteRecord = null;

                for (int n1SecProfileRecordIndex = 0; n1SecProfileRecordIndex < oldProfileRecords.Count; n1SecProfileRecordIndex++)
                {
                    ProfileRecord n1SecProfileRecord = oldProfileRecords[n1SecProfileRecordIndex];

                    if (minuteRecord == null)
                    {
                        minuteRecord = n1SecProfileRecord.Clone();
                    }
                    else
                    {
                        // The check runs before adding, so a full group is closed by the next
                        // record, which opens the following group; if each record holds one
                        // sample, 150 records give groups of 60, 60 and 30.
                        if (minuteRecord.GetSampleCount() >= 60)
                        {
                            minuteRecord.Recalculate();
                            newProfileRecords.Add(minuteRecord);
                            minuteRecord = n1SecProfileRecord.Clone();
                        }
                        else
                        {
                            minuteRecord.AddToTotal(n1SecProfileRecord);
                        }
                    }

                    // After the last record the open group is closed, which also covers a profile
                    // of one record.
                    if ((n1SecProfileRecordIndex + 1) == oldProfileRecords.Count)
                    {
                        minuteRecord.Recalculate();
                        newProfileRecords.Add(minuteRecord);
                        minuteRecord = null;
                    }
                }

                return newProfileRecords;
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("DownloadWorker.BuildOneMinuteProfile()", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                return null;
            }
        }
    }
}
