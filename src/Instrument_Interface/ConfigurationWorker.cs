/*
 * Moves an instrument's configuration to or from the instrument on a BackgroundWorker thread.
 * OnDoWork checks the type of the argument object and calls either ReadConfigFromInstrument or
 * WriteConfigToInstrument, then stores the returned completion object in e.Result. Both methods
 * open the serial port named in the request's Details and send one bracketed command per setting
 * through the static Instrument class, in a fixed order. Every step hangs on one shared result
 * code, so the first reply that is not OK stops all later commands, and a finally block closes the
 * port. Capability flags in Details decide which groups of settings take part, and progress is
 * reported at fixed percentages between groups. The two event overrides pass progress and
 * completion on to OnReportProgress and OnReportComplete after the base events have fired.
 */
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Instrument_Configuration;
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Callers start a transfer with RunWorkerAsync and pass either a read or a write argument
    /// object. BackgroundWorker throws if RunWorkerAsync is called while IsBusy, so one instance
    /// runs one request at a time. All instrument traffic goes through the static Instrument class,
    /// which opens and closes one port per run.
    /// </summary>
    internal class ConfigurationWorker : BackgroundWorker
    {
        /// <summary>
        /// Raised after the base ProgressChanged event. The ProgressChangedEventArgs is passed as
        /// plain EventArgs, so handlers cast e to read ProgressPercentage and the
        /// ConfigurationWorkerProgressArguments held in UserState.
        /// </summary>
        public event EventHandler OnReportProgress;
        /// <summary>
        /// Raised after the base RunWorkerCompleted event, with the RunWorkerCompletedEventArgs
        /// passed as plain EventArgs. Its Result is the read or write completion object that
        /// OnDoWork stored, or null when the argument matched neither request type.
        /// </summary>
        public event EventHandler OnReportComplete;

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigurationWorker() : base()
        {
            // With this flag on, CancelAsync is accepted instead of throwing
            // InvalidOperationException.
            this.WorkerSupportsCancellation = true;
            // Needed because both work methods call ReportProgress, which throws
            // InvalidOperationException when this flag is false.
            this.WorkerReportsProgress = true;
        }

        /// <summary>
        /// On do work
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // Stays null when e.Argument is neither request type, so e.Result is null and
            // completion handlers get no Success flag to check.
            ConfigurationWorkerCompletedArguments args = null;

            // Name this thread
            if (Thread.CurrentThread.Name == null)
            {
                // Pool threads can be reused from run to run and keep a name once it is given, so
                // the name is set only when the thread has none yet.
                Thread.CurrentThread.Name = "ConfigurationWorker";
            }

            // Parse the arguments
            ConfigurationWorkerReadArguments readArguments = e.Argument as ConfigurationWorkerReadArguments;
            // Both casts are tried. The read and write classes are separate subclasses of
            // ConfigurationWorkerArguments, so at most one cast succeeds, and the read case is
            // checked first.
            ConfigurationWorkerWriteArguments writeArguments = e.Argument as ConfigurationWorkerWriteArguments;

            // What args were we passed?
            if (readArguments != null)
            {
                // Read
                args = ReadConfigFromInstrument(readArguments);
            }
            // Update?
            else if (writeArguments != null)
            {
                // Write
                args = WriteConfigToInstrument(writeArguments);
            }
            
            // The completed args will be used on 'Run worker completed'
            e.Result = args;
        }

        /// <summary>
        /// Read the current instrument configuration
        /// </summary>
        /// <param name="args">arguments</param>
        /// <returns>Completed args</returns>
        private ConfigurationWorkerReadCompletedArguments ReadConfigFromInstrument(ConfigurationWorkerReadArguments args)
        {
            // Reads every setting with one query per parameter, stopping at the first query that
            // does not return OK; later queries are skipped, and the port is closed even after an
            // error.
            ConfigurationWorkerProgressArguments progressArgs = null;
            // The base constructor sets Success to false, so this object reports failure unless
            // the branch that opened the port sets it at the end.
            ConfigurationWorkerReadCompletedArguments completedArgs = new ConfigurationWorkerReadCompletedArguments();
            // A fresh record filled one field at a time. Any setting whose query is skipped or
            // fails keeps the ConfigRecord default, and the record is still returned when Success
            // is false.
            ConfigRecord configRecord = new ConfigRecord();

            // One result code shared by every step. Each block runs only while the code is still
            // OK and overwrites it with its own outcome, and this is what stops the chain at the
            // first error.
            Instrument.EResultCode resultCode = Instrument.EResultCode.OK;
            // These reply buffers are reused by every query of the matching type, and each query
            // fills one by ref. A value is copied into the record only when its query returns OK,
            // so a value left over from an earlier reply never reaches a field.
            string stringResponse = "";
            double doubleResponse = 0F;
            int intResponse = 0;

            // Open the port
            if (Instrument.OpenPort(args.Details.PortName))
            {
                // The try covers every query, so the finally block runs ClosePort even if a query
                // throws. The exception then leaves OnDoWork, and BackgroundWorker passes it on
                // through RunWorkerCompletedEventArgs.Error.
                try
                {
                // Octave profile interval
                if (args.Details.SupportsOneMinuteProfile && (resultCode == Instrument.EResultCode.OK))
                {
                    // An empty string in the placeholder gives the bare query "<155()>". Every
                    // instrument-wide read below follows this pattern and passes false as the last
                    // argument, while the per-index dosimeter and alarm reads pass true.
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<155({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                    {
                        configRecord.ProfileInterval = intResponse;
                    }
                }

                // Calibration level
                if (resultCode == Instrument.EResultCode.OK)
                {
                    // Calibration level comes back through the double overload of ExecuteQuery.
                    // The write path sends it back with one decimal place.
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<100({0})>", ""), ref doubleResponse, false)) == Instrument.EResultCode.OK)
                    {
                        configRecord.CalibrationLevel = doubleResponse;
                    }
                }

                // Display size
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<102({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                    {
                        // Integer replies are cast straight to the Instrument enums with no range
                        // check. A code that the enum does not define is kept as its raw number in
                        // the record.
                        configRecord.Display.Size = (Instrument.ESize)intResponse;
                    }
                }

                // Display timeout
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<103({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                    {
                        configRecord.Display.Timeout = (Instrument.ETimeout)intResponse;
                    }
                }

                // Display scrolling
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<104({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                    {
                        configRecord.Display.Scrolling = (Instrument.EScrolling)intResponse;
                    }
                }

                // Pause enabled
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<106({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                    {
                        // Boolean settings travel as integers. Only a reply of exactly 1 means
                        // enabled, and any other value, such as 2 or -1, is stored as false. The
                        // write path sends 1 or 0.
                        configRecord.PauseEnabled = (intResponse == 1);
                    }
                }

                // Auto lock enabled
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<107({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                    {
                        configRecord.AutoLockEnabled = (intResponse == 1);
                    }
                }

                // User text
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<108({0})>", ""), ref stringResponse, false)) == Instrument.EResultCode.OK)
                    {
                        // The string overload of ExecuteQuery fills stringResponse, and the reply
                        // is stored unchanged.
                        configRecord.UserTextLine1 = stringResponse;
                    }
                }

                // The second user text line comes after the first in the same chain, so if the
                // first line fails, this one also keeps its default.
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<109({0})>", ""), ref stringResponse, false)) == Instrument.EResultCode.OK)
                    {
                        configRecord.UserTextLine2 = stringResponse;
                    }
                }

                //
                // Instrument should support Configuration menu in the UI
                //
                if (args.Details.SupportsConfigMenu)
                {
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<153({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                        {
                            // Cast to the enum defined in ConfigRecord rather than one in
                            // Instrument. The write path sends the same integer back.
                            configRecord.ConfigurationMenu = (ConfigRecord.EConfigurationMenu)intResponse;
                        }
                    }
                }

                //
                // Instrument should support octave
                //
                if (args.Details.SupportsOctave)
                {
                    // The three octave queries depend on one another through the shared code, so
                    // if the enabled flag fails, both weighting settings keep their defaults.
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<110({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                        {
                            configRecord.Octaves.Enabled = (intResponse == 1);
                        }
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<111({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                        {
                            configRecord.Octaves.FrequencyWeighting = (Instrument.EOctaveFrequencyWeighting)intResponse;
                        }
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<112({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                        {
                            configRecord.Octaves.TimeWeighting = (Instrument.EOctaveTimeWeighting)intResponse;
                        }
                    }
                }

                // Update progress bar to reflect read progress
                if (resultCode == Instrument.EResultCode.OK)
                {
                    // Progress is reported only while everything has succeeded, so after an error
                    // the bar stays at its last value. The value 19 marks the end of the general
                    // settings, before the dosimeter loop adds its own steps.
                    progressArgs = new ConfigurationWorkerProgressArguments();
                    progressArgs.updateProgress = true;
                    ReportProgress(19, progressArgs);
                }

                // Read the settings for every dosimeter
                for (int index = 0; index < 3; ++index)
                {
                    // D2 and D3 are read only when the instrument supports them, as on the write
                    // side; otherwise they keep the record defaults.
                    DosimeterConfigRecord dosConfigRecord = configRecord.Dosimeters[index];
                    // The name and levels read below go into the CUSTOM setup's record for this
                    // dosimeter, whatever setup the instrument reports as selected.
                    DosimeterSettingsRecord dosSettingsRecord = configRecord.GetDosimeterSettingsRecord(index, CumulativeRecord.ESetup.CUSTOM);

                    if ((index == 0) || args.Details.SupportsD2D3)
                    {
                    // Dosimeter enabled
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        // Per-dosimeter reads put the index in the first placeholder and empty
                        // strings in the other two, so index 1 gives "<113(1)>". The write path
                        // fills those two slots with a comma and the value.
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<113({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                        {
                            dosConfigRecord.Enabled = (intResponse == 1);
                        }
                    }

                    // Dosimeter setup selection
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<114({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                        {
                            // The reported setup selection is stored on the dosimeter's config
                            // record, which is separate from the CUSTOM settings record that the
                            // next queries fill.
                            dosConfigRecord.Setup = (CumulativeRecord.ESetup)intResponse;
                        }
                    }

                    // Dosimeter setup name
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<115({0}{1}{2})>", index, "", ""), ref stringResponse, true)) == Instrument.EResultCode.OK)
                        {
                            dosSettingsRecord.Name = stringResponse;
                        }
                    }

                    // Dosimeter lower threshold
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<116({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                        {
                            dosSettingsRecord.Threshold = intResponse;
                        }
                    }

                    // Dosimeter criterion level
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<117({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                        {
                            dosSettingsRecord.CriterionLevel = intResponse;
                        }
                    }

                    // Dosimeter exhange rate
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<118({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                        {
                            dosSettingsRecord.ExchangeRate = (CumulativeRecord.EExchangeRate)intResponse;
                        }
                    }

                    // Dosimeter exceedance time level
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<119({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                        {
                            dosSettingsRecord.ExceedanceTimeLevel = intResponse;
                        }
                    }

                    //
                    // Read the extra data only Dosimeter 1 has!
                    //
                    if (index == 0)
                    {
                        // Projected work time
                        if (resultCode == Instrument.EResultCode.OK)
                        {
                            if ((resultCode = Instrument.ExecuteQuery(string.Format("<120({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                            {
                                // Minutes are widened to long before being multiplied by
                                // TimeSpan.TicksPerMinute (600,000,000). For example, 480 minutes
                                // gives 288,000,000,000 ticks, which is eight hours and far past
                                // the range of an int multiplication.
                                dosSettingsRecord.ProjectedWorkTime = new OneDayTimeSpan((long)intResponse * TimeSpan.TicksPerMinute);
                            }
                        }

                        // ISO 1999:2013 criterion level
                        if (resultCode == Instrument.EResultCode.OK)
                        {
                            // This value, the projected work time and the general values are read
                            // only for index 0, so the second and third dosimeters keep defaults
                            // for all three.
                            if ((resultCode = Instrument.ExecuteQuery(string.Format("<121({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                            {
                                dosSettingsRecord.IsoCriterionLevel = intResponse;
                            }
                        }

                        // General values
                        if (resultCode == Instrument.EResultCode.OK)
                        {
                            if ((resultCode = Instrument.ExecuteQuery(string.Format("<122({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                            {
                                dosSettingsRecord.GeneralValues = (CumulativeRecord.EDisplayedGeneralValues)intResponse;
                            }
                        }
                    }

                    // Dose values
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        // Dose values are read for every dosimeter that takes part, unlike the
                        // three settings above that only the first dosimeter has.
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<123({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                        {
                            dosSettingsRecord.DoseValues = (CumulativeRecord.EDisplayedDoseValues)intResponse;
                        }
                    }
                    }

                    // Update progress bar to reflect read progress
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        progressArgs = new ConfigurationWorkerProgressArguments();
                        progressArgs.updateProgress = true;
                        // After each dosimeter, progress is 20 + (index + 1) * 16, which gives 36,
                        // 52 and 68 for indices 0, 1 and 2. It is reported even for a dosimeter
                        // skipped for lack of SupportsD2D3, as long as nothing has failed.
                        ReportProgress(20 + ((index + 1) * 16), progressArgs);
                    }
                }

                // Should instrument support Audio data?
                if (args.Details.SupportsAudio)
                {
                    // The five audio queries run only for instruments with SupportsAudio. Without
                    // it, the Audio settings keep their defaults and the chain goes straight on to
                    // the alarms.
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<124({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                        {
                            configRecord.Audio.NotesEnabled = (intResponse == 1);
                        }
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<125({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                        {
                            configRecord.Audio.EventRecording.Enabled = (intResponse == 1);
                        }
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<126({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                        {
                            // The recording source is stored as an Instrument.EParameterId, the
                            // same enum the visual alarm sources use below.
                            configRecord.Audio.EventRecording.Source = (Instrument.EParameterId)intResponse;
                        }
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<127({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                        {
                            configRecord.Audio.EventRecording.TriggerLevel = intResponse;
                        }
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<128({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                        {
                            configRecord.Audio.EventRecording.RetriggerInterval = (Instrument.ERetriggerInterval)intResponse;
                        }
                    }
                }

                // Update progress bar to reflect read progress
                if (resultCode == Instrument.EResultCode.OK)
                {
                    progressArgs = new ConfigurationWorkerProgressArguments();
                    progressArgs.updateProgress = true;
                    // The value 78 marks the end of the dosimeter and audio groups, whether or not
                    // audio was read.
                    ReportProgress(78, progressArgs);
                }

                // Visual alarms
                if (resultCode == Instrument.EResultCode.OK)
                {
                    // The overall alarm switch is read first. When it is false, the queries for
                    // the individual alarms still run.
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<129({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                    {
                        configRecord.Alarms.Enabled = (intResponse == 1);
                    }
                }

                // Read individual alarms
                for (int index = 0; index < 2; ++index)
                {
                    // VisualAlarms is indexed 0 and 1, so it must hold at least two entries. The
                    // fields are set through this reference, straight into the record that is
                    // returned.
                    VisualAlarmRecord visualRecord = configRecord.Alarms.VisualAlarms[index];

                    // Visual alarm enabled
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        // Alarm reads use the same per-index form, so alarm 0 gives "<130(0)>" and
                        // alarm 1 gives "<130(1)>".
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<130({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                        {
                            visualRecord.Enabled = (intResponse == 1);
                        }
                    }

                    // Visual alarm source
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<131({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                        {
                            visualRecord.Source = (Instrument.EParameterId)intResponse;
                        }
                    }

                    // Visual alarm lower level
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<132({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                        {
                            visualRecord.LowerLevel = intResponse;
                        }
                    }

                    // Visual alarm upper level
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<133({0}{1}{2})>", index, "", ""), ref intResponse, true)) == Instrument.EResultCode.OK)
                        {
                            visualRecord.UpperLevel = intResponse;
                        }
                    }
                }

                // Update progress bar to reflect read progress
                if (resultCode == Instrument.EResultCode.OK)
                {
                    progressArgs = new ConfigurationWorkerProgressArguments();
                    progressArgs.updateProgress = true;
                    // The value 91 marks the alarms as done. The timer and Bluetooth settings fill
                    // the rest of the bar.
                    ReportProgress(91, progressArgs);
                }

                // Timer enabled
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<134({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                    {
                        configRecord.Timers.Enabled = (intResponse == 1);
                    }
                }

                // Timer mode
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<135({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                    {
                        configRecord.Timers.Mode = (Instrument.ETimerMode)intResponse;
                    }
                }

                // Timer fixed duration
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<136({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                    {
                        // Fixed duration uses the same minutes-to-ticks conversion as the
                        // projected work time, so 90 minutes gives 54,000,000,000 ticks.
                        configRecord.Timers.FixedMeasurementDuration = new OneDayTimeSpan((long)intResponse * TimeSpan.TicksPerMinute);
                    }
                }

                // Timer program - start day
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<137({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                    {
                        configRecord.Timers.ProgramTimer.StartDay = (Instrument.EDayOfTheWeek)intResponse;
                    }
                }

                // Timer program - start time
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<138({0})>", ""), ref stringResponse, false)) == Instrument.EResultCode.OK)
                    {
                        // Start and end times come back as text. ConvertHoursMinutesToMinutes
                        // turns the reply into minutes, which are then widened to long and scaled
                        // to ticks as for the durations.
                        configRecord.Timers.ProgramTimer.StartTime = new OneDayTimeSpan((long)OneDayTimeSpan.ConvertHoursMinutesToMinutes(stringResponse) * TimeSpan.TicksPerMinute);
                    }
                }

                // Timer program - end time
                if (resultCode == Instrument.EResultCode.OK)
                {
                    if ((resultCode = Instrument.ExecuteQuery(string.Format("<139({0})>", ""), ref stringResponse, false)) == Instrument.EResultCode.OK)
                    {
                        configRecord.Timers.ProgramTimer.EndTime = new OneDayTimeSpan((long)OneDayTimeSpan.ConvertHoursMinutesToMinutes(stringResponse) * TimeSpan.TicksPerMinute);
                    }
                }

                // Should instrument support Bluetooth?
                if (args.Details.SupportsBluetooth)
                {
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        if ((resultCode = Instrument.ExecuteQuery(string.Format("<156({0})>", ""), ref intResponse, false)) == Instrument.EResultCode.OK)
                        {
                            configRecord.Bluetooth.Enabled = (intResponse == 1);
                        }
                    }
                }
                else
                {
                    // Without Bluetooth support the flag is set to false rather than left at the
                    // record default, so the returned record never shows Bluetooth enabled on an
                    // instrument without it.
                    configRecord.Bluetooth.Enabled = false;
                }

                // Update progress bar to reflect read progress
                if (resultCode == Instrument.EResultCode.OK)
                {
                    progressArgs = new ConfigurationWorkerProgressArguments();
                    progressArgs.updateProgress = true;
                    // Here 100 is reported inside the try, before the port is closed. The write
                    // path reports its 100 after closing.
                    ReportProgress(100, progressArgs);
                }
                }
                finally
                {
                    // Close the port, also after an error
                    Instrument.ClosePort();
                }

                // Populate the completed args
                completedArgs.Success = (resultCode == Instrument.EResultCode.OK);
                // The record is attached whether or not every query succeeded, so it may be only
                // partly filled. ConfigRecord stays null only when the port fails to open.
                completedArgs.ConfigRecord = configRecord;
            }
            else
            {
                // When the port fails to open, the method returns with no progress report and
                // nothing to close, and ConfigRecord stays null.
                completedArgs.Success = false;
            }

            return completedArgs;
        }

        /// <summary>
        /// Write the actual instrument configuration
        /// </summary>
        /// <param name="args">arguments</param>
        /// <returns>Completed args</returns>
        private ConfigurationWorkerWriteCompletedArguments WriteConfigToInstrument(ConfigurationWorkerWriteArguments args)
        {
            ConfigurationWorkerProgressArguments progressArgs = null;
            // The write completion carries only the base Success and Message. Success stays false
            // unless it is set at the end of the try.
            ConfigurationWorkerWriteCompletedArguments completedArgs = new ConfigurationWorkerWriteCompletedArguments();
            // This method only reads from the caller's record and never changes it. Each command
            // is built from the record's values at the moment that step runs.
            ConfigRecord configRecord = args.ConfigRecord;

            // The same stop-at-first-error chain as the read path. The first update that is not OK
            // skips every later one, so the settings already sent stay applied on the instrument
            // while the later ones keep their old values there.
            Instrument.EResultCode resultCode = Instrument.EResultCode.OK;

            // Open the port
            if (Instrument.OpenPort(args.Details.PortName))
            {
                // As with the read, the finally block closes the port even when an update throws,
                // and the exception reaches RunWorkerCompletedEventArgs.Error.
                try
                {
                //
                // Octave profile interval
                //
                if (args.Details.SupportsOneMinuteProfile && (resultCode == Instrument.EResultCode.OK))
                {
                    // Updates put the value in the placeholder, so a ProfileInterval of 5 sends
                    // "<155(5)>".
                    resultCode = Instrument.ExecuteUpdate(string.Format("<155({0})>", configRecord.ProfileInterval));
                }

                //
                // Calibration level
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    // The "0.0" format gives one decimal place, so 94 is sent as 94.0 and 113.96
                    // rounds to 114.0. The decimal separator comes from the DPNIF format provider.
                    resultCode = Instrument.ExecuteUpdate(string.Format("<100({0})>", configRecord.CalibrationLevel.ToString("0.0", ApplicationHelper.DPNIF)));
                }

                //
                // Display size
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    // Enum settings are sent as their underlying integer, the same number the read
                    // path casts back.
                    resultCode = Instrument.ExecuteUpdate(string.Format("<102({0})>", (int)configRecord.Display.Size));
                }

                //
                // Display timeout
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    resultCode = Instrument.ExecuteUpdate(string.Format("<103({0})>", (int)configRecord.Display.Timeout));
                }

                //
                // Display scrolling
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    resultCode = Instrument.ExecuteUpdate(string.Format("<104({0})>", (int)configRecord.Display.Scrolling));
                }

                //
                // Pause enabled
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    // Booleans are sent as 1 or 0, matching the read path, which treats only 1 as
                    // true.
                    resultCode = Instrument.ExecuteUpdate(string.Format("<106({0})>", (configRecord.PauseEnabled) ? 1 : 0));
                }

                //
                // Auto lock enabled
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    resultCode = Instrument.ExecuteUpdate(string.Format("<107({0})>", (configRecord.AutoLockEnabled) ? 1 : 0));
                }

                //
                // User text1
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    // User text is put into the command as it is. A null line becomes an empty
                    // argument, because string.Format renders null as empty.
                    resultCode = Instrument.ExecuteUpdate(string.Format("<108({0})>", configRecord.UserTextLine1));
                }

                //
                // User text2
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    resultCode = Instrument.ExecuteUpdate(string.Format("<109({0})>", configRecord.UserTextLine2));
                }

                //
                // Instrument should support Configuration menu in the UI
                //
                if (args.Details.SupportsConfigMenu)
                {
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        // Sent only for instruments with SupportsConfigMenu, in the same place in
                        // the order as the matching read.
                        resultCode = Instrument.ExecuteUpdate(string.Format("<153({0})>", (int)configRecord.ConfigurationMenu));
                    }
                }

                //
                // Instrument should support octave
                //
                if (args.Details.SupportsOctave)
                {
                    // The octave settings go out in the same order as they are read: enabled, then
                    // frequency weighting, then time weighting.
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        // 
                        // Octave bands enabled
                        //
                        resultCode = Instrument.ExecuteUpdate(string.Format("<110({0})>", (configRecord.Octaves.Enabled) ? 1 : 0));
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        //
                        // Octave bands weighting
                        //
                        resultCode = Instrument.ExecuteUpdate(string.Format("<111({0})>", (int)configRecord.Octaves.FrequencyWeighting));
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        //
                        // Octave bands time
                        //
                        resultCode = Instrument.ExecuteUpdate(string.Format("<112({0})>", (int)configRecord.Octaves.TimeWeighting));
                    }
                }

                // Update progress bar to reflect write progress
                if (resultCode == Instrument.EResultCode.OK)
                {
                    progressArgs = new ConfigurationWorkerProgressArguments();
                    progressArgs.updateProgress = true;
                    // The same 19 percent point as the read path, reached after the general and
                    // octave settings.
                    ReportProgress(19, progressArgs);
                }

                //
                // Write dosimeter settings to Configuration
                //
                for (int index = 0; index < 3; ++index)
                {
                    // If instrument doesn't support D2 & D3 then only write the settings for D1
                    if ((index == 0) || args.Details.SupportsD2D3)
                    {
                        // The records are fetched inside the capability check, so on an instrument
                        // without SupportsD2D3 the second and third dosimeter records are never
                        // touched.
                        DosimeterConfigRecord dosConfigRecord = configRecord.Dosimeters[index];
                        // As on the read path, the CUSTOM setup record supplies the name and
                        // levels, whatever Setup selects.
                        DosimeterSettingsRecord dosSettingsRecord = configRecord.GetDosimeterSettingsRecord(index, CumulativeRecord.ESetup.CUSTOM);

                        //
                        // Dosimeter enabled
                        //
                        if ((index != 0) && (resultCode == Instrument.EResultCode.OK)) // D1 never gets saved here as it is ALWAYS enabled
                        {
                            // Update commands carry the index and value separated by a comma, so
                            // enabling the second dosimeter (index 1) sends "<113(1,1)>".
                            resultCode = Instrument.ExecuteUpdate(string.Format("<113({0}{1}{2})>", index, ',', (dosConfigRecord.Enabled) ? 1 : 0));
                        }

                        //
                        // Dosimeter setup selection
                        //
                        if (resultCode == Instrument.EResultCode.OK)
                        {
                            // Setup selection is sent as the ESetup integer, so index 0 with a
                            // setup value of 2 gives "<114(0,2)>".
                            resultCode = Instrument.ExecuteUpdate(string.Format("<114({0}{1}{2})>", index, ',', (int)dosConfigRecord.Setup));
                        }

                        //
                        // Dosimeter setup name
                        //
                        if (resultCode == Instrument.EResultCode.OK)
                        {
                            // The setup name is put into the command unchanged, and a null name
                            // gives an empty value after the comma.
                            resultCode = Instrument.ExecuteUpdate(string.Format("<115({0}{1}{2})>", index, ',', dosSettingsRecord.Name));
                        }

                        //
                        // Dosimeter lower threshold
                        //
                        if (resultCode == Instrument.EResultCode.OK)
                        {
                            resultCode = Instrument.ExecuteUpdate(string.Format("<116({0}{1}{2})>", index, ',', dosSettingsRecord.Threshold));
                        }

                        //
                        // Dosimeter criterion level
                        //
                        if (resultCode == Instrument.EResultCode.OK)
                        {
                            resultCode = Instrument.ExecuteUpdate(string.Format("<117({0}{1}{2})>", index, ',', dosSettingsRecord.CriterionLevel));
                        }

                        //
                        // Dosimeter exchange rate
                        //
                        if (resultCode == Instrument.EResultCode.OK)
                        {
                            resultCode = Instrument.ExecuteUpdate(string.Format("<118({0}{1}{2})>", index, ',', (int)dosSettingsRecord.ExchangeRate));
                        }

                        //
                        // Dosimeter exceedance time level
                        //
                        if (resultCode == Instrument.EResultCode.OK)
                        {
                            resultCode = Instrument.ExecuteUpdate(string.Format("<119({0}{1}{2})>", index, ',', dosSettingsRecord.ExceedanceTimeLevel));
                        }

                        //
                        // Write the extra data only Dosimeter 1 has!
                        //
                        if (index == 0)
                        {
                            //
                            // Dosimeter projected work time
                            //
                            if (resultCode == Instrument.EResultCode.OK)
                            {
                                // The int cast turns GetTotalMinutes into whole minutes, the unit
                                // the read path multiplies back into ticks. Eight hours goes out
                                // as 480.
                                resultCode = Instrument.ExecuteUpdate(string.Format("<120({0}{1}{2})>", index, ',', (int)dosSettingsRecord.ProjectedWorkTime.GetTotalMinutes()));
                            }

                            //
                            // Dosimeter ISO1999:2013 criterion level
                            //
                            if (resultCode == Instrument.EResultCode.OK)
                            {
                                resultCode = Instrument.ExecuteUpdate(string.Format("<121({0}{1}{2})>", index, ',', dosSettingsRecord.IsoCriterionLevel));
                            }

                            //
                            // Dosimeter general values
                            //
                            if (resultCode == Instrument.EResultCode.OK)
                            {
                                resultCode = Instrument.ExecuteUpdate(string.Format("<122({0}{1}{2})>", index, ',', (int)dosSettingsRecord.GeneralValues));
                            }
                        }

                        //
                        // Dosimeter dose values
                        //
                        if (resultCode == Instrument.EResultCode.OK)
                        {
                            // Dose values are sent for every dosimeter that takes part, while the
                            // three settings above are sent only for index 0.
                            resultCode = Instrument.ExecuteUpdate(string.Format("<123({0}{1}{2})>", index, ',', (int)dosSettingsRecord.DoseValues));
                        }
                    }

                    // Update progress bar to reflect write progress
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        progressArgs = new ConfigurationWorkerProgressArguments();
                        progressArgs.updateProgress = true;
                        // The same formula as the read path gives 36, 52 and 68. It is reported
                        // even when a dosimeter was skipped for lack of SupportsD2D3.
                        ReportProgress(20 + ((index + 1) * 16), progressArgs);
                    }
                }

                // Should instrument support Audio data?
                if (args.Details.SupportsAudio)
                {
                    // The audio settings are written only for SupportsAudio instruments, in the
                    // order notes, recording enabled, source, trigger level and retrigger
                    // interval.
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        //
                        // Notes enabled
                        //
                        resultCode = Instrument.ExecuteUpdate(string.Format("<124({0})>", (configRecord.Audio.NotesEnabled) ? 1 : 0));
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        //
                        // Audio recording enabled
                        //
                        resultCode = Instrument.ExecuteUpdate(string.Format("<125({0})>", (configRecord.Audio.EventRecording.Enabled) ? 1 : 0));
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        //
                        // Audio recording source
                        //
                        resultCode = Instrument.ExecuteUpdate(string.Format("<126({0})>", (int)configRecord.Audio.EventRecording.Source));
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        //
                        // Audio recording level
                        //
                        resultCode = Instrument.ExecuteUpdate(string.Format("<127({0})>", configRecord.Audio.EventRecording.TriggerLevel));
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        //
                        // Audio retrigger interval
                        //
                        resultCode = Instrument.ExecuteUpdate(string.Format("<128({0})>", (int)configRecord.Audio.EventRecording.RetriggerInterval));
                    }
                }

                // Update progress bar to reflect write progress
                if (resultCode == Instrument.EResultCode.OK)
                {
                    progressArgs = new ConfigurationWorkerProgressArguments();
                    progressArgs.updateProgress = true;
                    // The value 78 marks the dosimeter and audio groups as sent, whether or not
                    // audio was included.
                    ReportProgress(78, progressArgs);
                }

                // 
                // Visual alarms enabled
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    // The overall alarm switch is sent first. The individual alarms are still
                    // written when it is false.
                    resultCode = Instrument.ExecuteUpdate(string.Format("<129({0})>", (configRecord.Alarms.Enabled) ? 1 : 0));
                }

                // Write individual alarms
                for (int index = 0; index < 2; ++index)
                {
                    VisualAlarmRecord visualRecord = configRecord.Alarms.VisualAlarms[index];

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        //
                        // Visual alarm enabled
                        //
                        resultCode = Instrument.ExecuteUpdate(string.Format("<130({0}{1}{2})>", index, ',', (configRecord.Alarms.VisualAlarms[index].Enabled) ? 1 : 0));
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        //
                        // Visual alarm source
                        //
                        resultCode = Instrument.ExecuteUpdate(string.Format("<131({0}{1}{2})>", index, ',', (int)configRecord.Alarms.VisualAlarms[index].Source));
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        //
                        // Visual alarm lower level
                        //
                        resultCode = Instrument.ExecuteUpdate(string.Format("<132({0}{1}{2})>", index, ',', configRecord.Alarms.VisualAlarms[index].LowerLevel));
                    }

                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        //
                        // Visual alarm upper level
                        //
                        resultCode = Instrument.ExecuteUpdate(string.Format("<133({0}{1}{2})>", index, ',', configRecord.Alarms.VisualAlarms[index].UpperLevel));
                    }
                }

                // Update progress bar to reflect write progress
                if (resultCode == Instrument.EResultCode.OK)
                {
                    progressArgs = new ConfigurationWorkerProgressArguments();
                    progressArgs.updateProgress = true;
                    // The value 91 marks the alarms as done. The timer and Bluetooth updates
                    // follow.
                    ReportProgress(91, progressArgs);
                }

                //
                // Timer enabled
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    resultCode = Instrument.ExecuteUpdate(string.Format("<134({0})>", (configRecord.Timers.Enabled) ? 1 : 0));
                }

                //
                // Timer mode
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    resultCode = Instrument.ExecuteUpdate(string.Format("<135({0})>", (int)configRecord.Timers.Mode));
                }

                //
                // Timer fixed duration
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    // The duration is sent as whole minutes, the unit the read path scales back
                    // into ticks, so 90 minutes is sent as 90.
                    resultCode = Instrument.ExecuteUpdate(string.Format("<136({0})>", (int)configRecord.Timers.FixedMeasurementDuration.GetTotalMinutes()));
                }

                //
                // Timer program start day
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    resultCode = Instrument.ExecuteUpdate(string.Format("<137({0})>", (int)configRecord.Timers.ProgramTimer.StartDay));
                }

                //
                // Timer program start time
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    // Times go out through ConvertMinutesToHoursMinutes, the reverse of the
                    // conversion the read path applies to the reply.
                    resultCode = Instrument.ExecuteUpdate(string.Format("<138({0})>", configRecord.Timers.ProgramTimer.StartTime.ConvertMinutesToHoursMinutes()));
                }

                //
                // Timer program end time
                //
                if (resultCode == Instrument.EResultCode.OK)
                {
                    resultCode = Instrument.ExecuteUpdate(string.Format("<139({0})>", configRecord.Timers.ProgramTimer.EndTime.ConvertMinutesToHoursMinutes()));
                }

                //
                // Instrument should support Bluetooth updates
                //
                if (args.Details.SupportsBluetooth && args.Details.SupportsBluetoothUpdate)
                {
                    if (resultCode == Instrument.EResultCode.OK)
                    {
                        resultCode = Instrument.ExecuteUpdate(string.Format("<156({0})>", (configRecord.Bluetooth.Enabled) ? 1 : 0));
                    }
                }

                // Populate the completed args
                completedArgs.Success = (resultCode == Instrument.EResultCode.OK);
                }
                finally
                {
                    // Close the port, also after an error
                    Instrument.ClosePort();
                }

                // Update progress bar to reflect write progress
                if (resultCode == Instrument.EResultCode.OK)
                {
                    // The final 100 is reported after the port is closed, and only if every update
                    // succeeded. After a failure the last report stays at 19, 36, 52, 68, 78 or
                    // 91, or none at all.
                    progressArgs = new ConfigurationWorkerProgressArguments();
                    progressArgs.updateProgress = true;
                    ReportProgress(100, progressArgs);
                }
            }
            else
            {
                // When the port fails to open, nothing is sent, nothing is closed and no progress
                // is reported.
                completedArgs.Success = false;
            }

            return completedArgs;
        }

        /// <summary>
        /// On progress changed
        /// </summary>
        /// <param name="e">Event args</param>
        protected override void OnProgressChanged(ProgressChangedEventArgs e)
        {
            // Calling the base first raises the standard ProgressChanged event. BackgroundWorker
            // runs this override on the context captured by RunWorkerAsync, so OnReportProgress
            // handlers run there too.
            base.OnProgressChanged(e);
            // The null-conditional call skips raising the event when there are no subscribers.
            OnReportProgress?.Invoke(this, e);
        }

        /// <summary>
        /// On progress complete
        /// </summary>
        /// <param name="e">Event args</param>
        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // The base raises RunWorkerCompleted first. Reading Result from the forwarded args
            // throws when the work threw, so handlers check Error before casting Result to the
            // read or write completion type.
            base.OnRunWorkerCompleted(e);
            OnReportComplete?.Invoke(this, e);
        }
    }

    /// <summary>
    /// Worker thread arguments
    /// </summary>
    public class ConfigurationWorkerArguments
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigurationWorkerArguments()
        {

        }
    }

    /// <summary>
    /// Worker thread read arguments
    /// </summary>
    public class ConfigurationWorkerReadArguments : ConfigurationWorkerArguments
    {
        /// <summary>
        /// Instrument details to read
        /// </summary>
        public SearchWorkerTag Details { get; set; }

        public ConfigurationWorkerReadArguments()
        {

        }
    }

    /// <summary>
    /// Worker thread update arguments
    /// </summary>
    public class ConfigurationWorkerWriteArguments : ConfigurationWorkerArguments
    {
        /// <summary>
        /// Instrument details to update
        /// </summary>
        public SearchWorkerTag Details { get; set; }
        /// <summary>
        /// The values sent to the instrument. If this is null, the first update throws
        /// NullReferenceException after the port is opened, and the finally block still closes the
        /// port.
        /// </summary>
        public ConfigRecord ConfigRecord { get; set; }

        public ConfigurationWorkerWriteArguments()
        {

        }
    }

    /// <summary>
    /// Worker thread progress arguments
    /// </summary>
    public class ConfigurationWorkerProgressArguments
    {
        public string message;
        public bool updateMessage;

        /// <summary>
        /// Every progress report this worker makes sets this to true.
        /// </summary>
        public bool updateProgress;

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigurationWorkerProgressArguments()
        {

        }
    }

    /// <summary>
    /// Worker thread completion args
    /// </summary>
    public class ConfigurationWorkerCompletedArguments
    {
        /// <summary>
        /// Starts as false from the constructor. The read and write methods set it to true only
        /// when the whole chain of commands returned OK.
        /// </summary>
        public bool Success { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigurationWorkerCompletedArguments()
        {
            Success = false;
        }
    }

    /// <summary>
    /// Worker read thread completion args
    /// </summary>
    public class ConfigurationWorkerReadCompletedArguments : ConfigurationWorkerCompletedArguments
    {
        /// <summary>
        /// Holds the record that was read whenever the port opened, even when Success is false. It
        /// is null when the port did not open.
        /// </summary>
        public ConfigRecord ConfigRecord { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigurationWorkerReadCompletedArguments() : base()
        {

        }
    }

    /// <summary>
    /// Worker update thread completion args
    /// </summary>
    public class ConfigurationWorkerWriteCompletedArguments : ConfigurationWorkerCompletedArguments
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigurationWorkerWriteCompletedArguments() : base()
        {
        
        }
    }
}
