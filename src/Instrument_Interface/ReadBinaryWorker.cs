/*
 * Imports binary result files already on disk into the archive folder on a background thread,
 * filing each the way DownloadWorker files a download: a one-second file becomes an .osb/.osr pair
 * plus a one-minute .omb/.omr pair built with DownloadWorker.BuildOneMinuteProfile, and any other
 * interval becomes only an .omb/.omr pair. Each source path is copied to a GUID-named .bin in the
 * archive folder, the source is parsed for its start time, serial number and interval, and the
 * copy is moved to its final name and read back. The serial number comes from each file's own
 * header record rather than from an argument. Cancellation is checked between files, and
 * completion is passed on to OnReportComplete.
 */
using Lanrotia.NoiseSafe.ApplicationTrace;
using Lanrotia.NoiseSafe.String_Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Paths is read without a null check, so it must be set before RunWorkerAsync.
    /// </summary>
    public class ReadBinaryWorkerArguments
    {
        public List<string> Paths;
    }

    /// <summary>
    /// Same shape as the download progress arguments; OnDoWork in this worker posts no progress
    /// reports.
    /// </summary>
    public class ReadBinaryWorkerProgressArguments
    {
        public string message;
        public bool updateMessage;
        public bool updateProgress;
    }

    /// <summary>
    /// paths lists the record files written, up to two per source file.
    /// </summary>
    public class ReadBinaryWorkerCompletedArguments
    {
        public int requestedCount = 0;
        public List<string> paths = new List<string>();
    }

    class ReadBinaryWorker : BackgroundWorker
    {
        public event EventHandler OnReportProgress;
        public event EventHandler OnReportComplete;

        public ReadBinaryWorker()
            : base()
        {
            // Both flags must be on for CancelAsync and ReportProgress to be allowed.
            WorkerSupportsCancellation = true;
            WorkerReportsProgress = true;
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            int completedCount = 0;
            ReadBinaryWorkerArguments arguments = e.Argument as ReadBinaryWorkerArguments;
            ReadBinaryWorkerCompletedArguments completedArguments = new ReadBinaryWorkerCompletedArguments();

            // A reused pool thread keeps its name, and a thread's name can be set only once.
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "ReadBinaryWorker";
            }

            // Runs at most once; a cancellation requested before the start skips every file and
            // returns an empty result.
            while (CancellationPending == false)
            {
                foreach (string path in arguments.Paths)
                {
                    // The copy, not the source, is what gets renamed into the archive folder, so
                    // the source file is left in place.
                    string tmpPath = Path.Combine(MainForm.Instance.Config.ArchiveFolder, Guid.NewGuid().ToString() + ".bin");

                    try
                    {
                        File.Copy(path, tmpPath);
                    }
                    catch (Exception ex)
                    {
                        // A failed copy is logged and the path is skipped, so files already in the
                        // archive are left alone, and the loop goes on to the next path.
                        ApplicationTraceWriter.Error("ReadBinaryWorker.OnDoWork()", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                        continue;
                    }

                    // Fresh lists for each file; the branch taken fills them from the file read
                    // back and hands them to the amendment records.
                    BindingList<AudioEventRecord> audioEventRecords = new BindingList<AudioEventRecord>();
                    BindingList<PauseEventRecord> pauseEventRecords = new BindingList<PauseEventRecord>();

                    WavRecord audioNoteRecord = null;
                    List<EventRecord> eventRecords = null;
                    List<WavRecord> wavRecords = null;

                    // The source path, not the copy, is parsed here; the serial number is taken
                    // from the header record the file carries and is set before it goes into the
                    // names.
                    CumulativeRecord cumulativeRecord = new CumulativeRecord(path);
                    cumulativeRecord.SerialNumber = cumulativeRecord.GetBinaryFileHeaderRecordJson().SerialNumber;

                    if ((cumulativeRecord != null) && (cumulativeRecord.Valid == true))
                    {
                        // Same naming as downloads: start time to the second, " - ", serial number
                        // and extension, with .osb/.osr and .omb/.omr sharing one base name.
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
                            // Earlier imports or downloads of the same result are removed so
                            // File.Move can take the name and the new files replace the old.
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

                            AmmendmentRecordJson ammendmentRecord = new AmmendmentRecordJson();
                            AmmendmentRecordJson ammendmentRecord1 = new AmmendmentRecordJson();

                            // One-second files keep their profile and gain a one-minute copy;
                            // other intervals are filed only as .omb/.omr.
                            if (cumulativeRecord.ProfileIntervalSeconds == CumulativeRecord.ONE_SECOND_PROFILE_INTERVAL_SECONDS)
                            {
                                File.Move(tmpPath, filePath);
                                ammendmentRecord.CumulativeRecord = cumulativeRecord.Clone();
                                ammendmentRecord.CumulativeRecordModified = cumulativeRecord.Clone();
                                ammendmentRecord.SetPath(recordPath);

                                List<ProfileRecord> profileRecords;

                                using (FileStream srcStream = new FileStream(filePath, FileMode.Open))
                                {
                                    using (BinaryReader srcReader = new BinaryReader(srcStream))
                                    {
                                        {
                                            // Read back from the moved copy in stored order:
                                            // cumulative record, profile, events, optional audio
                                            // note, clips; the one-minute file is written in the
                                            // same order.
                                            cumulativeRecord = new CumulativeRecord(srcReader, true);
                                            cumulativeRecord.SerialNumber = cumulativeRecord.GetBinaryFileHeaderRecordJson().SerialNumber;
                                            profileRecords = ProfileRecord.ReadProfile(srcReader, cumulativeRecord);

                                            eventRecords = new List<EventRecord>();

                                            int audioIndex = 0;
                                            int pauseIndex = 0;

                                            // Null instances from CreateInstance are skipped, so
                                            // eventRecords can hold fewer events than the
                                            // cumulative record counts.
                                            for (int fileEventIndex = 0; fileEventIndex < cumulativeRecord.AudioEventCount + cumulativeRecord.PauseEventCount; fileEventIndex++)
                                            {
                                                EventRecord eventRecord = EventRecord.CreateInstance(srcReader);

                                                if (eventRecord != null)
                                                {
                                                    // In both branches every event takes its position in
                                                    // the file as FileEventIndex, counting audio and
                                                    // pause events together, while EventIndex counts
                                                    // each type apart.
                                                    eventRecord.FileEventIndex = fileEventIndex;

                                                    switch (eventRecord.EventType)
                                                    {
                                                        case EventRecord.EEventType.ET_AUDIO: { eventRecord.EventIndex = audioIndex; audioEventRecords.Add((AudioEventRecord)eventRecord); audioIndex++; break; }
                                                        case EventRecord.EEventType.ET_PAUSE: { eventRecord.EventIndex = pauseIndex; pauseEventRecords.Add((PauseEventRecord)eventRecord); pauseIndex++; break; }
                                                    }

                                                    eventRecords.Add(eventRecord);
                                                }
                                            }

                                            // The audio note sits between the events and the clips
                                            // and is read only when the flag is set; reading it
                                            // out of turn would shift every clip read after it.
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

                                // The same lists go to ammendmentRecord1 below, so both record
                                // files are built from one set of event objects.
                                ammendmentRecord.AudioEventRecords = audioEventRecords;
                                ammendmentRecord.PauseRecords = pauseEventRecords;

                                ResultRecord resultRecord = new ResultRecord();
                                resultRecord.AmmendmentRecord = ammendmentRecord;
                                resultRecord.ProfileRecords = profileRecords;
                                // The result record is used only to run Recalculate over the
                                // amendment record and profile before Write.
                                resultRecord.Recalculate();

                                ammendmentRecord.Write();

                                completedArguments.paths.Add(recordPath);
                                completedCount++;

                                // Reopens the .osb by path, free now that the reader above is
                                // disposed, to group its profile into minute records.
                                List<ProfileRecord> profileRecords1 = DownloadWorker.BuildOneMinuteProfile(filePath, cumulativeRecord.GetBinaryFileHeaderRecordJson().SerialNumber);

                                using (FileStream dstStream = new FileStream(filePath1, FileMode.Create))
                                {
                                    using (BinaryWriter dstWriter = new BinaryWriter(dstStream))
                                    {
                                        // The cumulative record read back from the .osb is changed
                                        // to describe the minute profile, so 3 minute records give
                                        // ProfileRecordCount 3 and profileSize 3 *
                                        // BINARY_RECORD_SIZE.
                                        cumulativeRecord.ProfileIntervalSeconds = CumulativeRecord.ONE_MINUTE_PROFILE_INTERVAL_SECONDS;
                                        cumulativeRecord.profileSize = (uint)(profileRecords1.Count * ProfileRecord.BINARY_RECORD_SIZE);
                                        cumulativeRecord.ProfileRecordCount = (uint)profileRecords1.Count;

                                        cumulativeRecord.Write(dstWriter);
                                        ProfileRecord.WriteProfile(profileRecords1, dstWriter, cumulativeRecord.RangeOffset);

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

                                        // Appended last, matching the layout of the imported file.
                                        cumulativeRecord.GetBinaryFileHeaderRecordJson().Write(dstWriter);

                                        dstWriter.Close();
                                        dstStream.Close();
                                    }
                                }

                                // Cloned after those changes, so the one-minute record file
                                // carries the one-minute values.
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
                                // Not one-second: the copy becomes the .omb directly and only the
                                // .omr record is written.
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
                                            // Only the cumulative record, profile and events are
                                            // read in this branch; the audio note and clips are
                                            // not needed because no second file is written.
                                            cumulativeRecord = new CumulativeRecord(srcReader, true);
                                            cumulativeRecord.SerialNumber = cumulativeRecord.GetBinaryFileHeaderRecordJson().SerialNumber;
                                            profileRecords = ProfileRecord.ReadProfile(srcReader, cumulativeRecord);

                                            int audioIndex = 0;
                                            int pauseIndex = 0;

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
                                // As above, the result record only runs Recalculate over the
                                // amendment record and profile before Write.
                                resultRecord.Recalculate();

                                ammendmentRecord1.Write();

                                completedArguments.paths.Add(recordPath1);
                                completedCount++;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure for one file is logged and the loop goes on to the next
                            // path; files already written for it are left as they are.
                            ApplicationTraceWriter.Error("ReadBinaryWorker.OnDoWork()", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                        }
                    }

                    // Cancellation takes effect only between files; e.Cancel marks the run as
                    // cancelled.
                    if (CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                }
                break;
            }

            // Set on every path, including a cancelled run.
            e.Result = completedArguments;
        }

        protected override void OnProgressChanged(ProgressChangedEventArgs e)
        {
            // base raises ProgressChanged first; OnReportProgress follows with the same arguments.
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
    }
}
