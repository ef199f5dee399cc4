/*
 * Reads one saved result file on a background thread and works out whether it matches the current
 * view configuration. OnDoWork loads the record. If it needs recalculating, it uses the saved
 * preference or asks through the dialog on MainForm.Instance, and then either recalculates the
 * result to the view's settings or copies the result's dosimeter setups into the view. Both
 * MainForm.Instance.Config and ViewConfig are shared with the main form and are changed here. The
 * outcome is returned as a ReadResultWorkerCompletedArguments in e.Result, and the base worker's
 * progress and completion callbacks are passed on through the two public events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using ZedGraph;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe;
using System.Windows.Forms;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    public class ReadResultWorker : BackgroundWorker
    {
        // Events
        public event EventHandler OnReportProgress;
        public event EventHandler OnReportComplete;

        /// <summary>
        /// Cancellation and progress support are switched on here, so callers may use CancelAsync
        /// and ReportProgress on this worker.
        /// </summary>
        public ReadResultWorker()
        {
            WorkerSupportsCancellation = true;
            WorkerReportsProgress = true;
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // Name the thread for debugging
            if (System.Threading.Thread.CurrentThread.Name == null)
                System.Threading.Thread.CurrentThread.Name = "ReadResultWorker";

            // The result wrapper is only stored in e.Result once a record has been read, so
            // e.Result stays null when the argument is missing or of another type, when the file
            // does not exist, or when ResultRecord.Read returns null.
            ReadResultWorkerCompletedArguments resultOut = new ReadResultWorkerCompletedArguments();
            ResultRecord resultRecord;

            // The `as` cast gives null for any argument that is not a ReadResultWorkerArguments,
            // and that skips all of the work below.
            ReadResultWorkerArguments args = e.Argument as ReadResultWorkerArguments;
            if (args != null && File.Exists(args.Path))
            {
                // 1. Read the Ammendment Record 2. Read the Profile Record
                resultRecord = ResultRecord.Read(args.Path);
                if (resultRecord != null)
                {
                // 3. Recalculate if required
                    if (resultRecord.IsRecalculationRequired(MainForm.Instance.ViewConfig))
                    {
                        // Recalculation is required
                        Lanrotia.NoiseSafe.Open_Result_Dlg.Options options = new Lanrotia.NoiseSafe.Open_Result_Dlg.Options();

                        // The saved preference is the starting point; when DontAskMeAgain is set,
                        // the saved UpdateOption is applied without showing the dialog.
                        options.DontAskMeAgain = MainForm.Instance.Config.DontAskMeAgain;
                        options.UpdateOption = MainForm.Instance.Config.UpdateOption;

                        if (!options.DontAskMeAgain)
                        {
                            options = MainForm.Instance.OpenResultDlg(options);
                        }

                        // The user's choice is written back to Config only when the dialog was not
                        // cancelled, so a cancel leaves the saved preference unchanged.
                        if (!options.Cancelled)
                        {
                            switch (options.UpdateOption)
                            {
                                // The settings must be copied from the view before Recalculate
                                // runs, because the recalculation uses the record's settings.
                                case Lanrotia.NoiseSafe.Open_Result_Dlg.OpenResultDlg.EUpdateOption.UpdateResultToView:
                                    resultRecord.UpdateSettingsFromView(MainForm.Instance.ViewConfig);
                                    resultRecord.Recalculate();
                                    break;
                                // In this case the view is changed to match the result, and the
                                // record itself is passed on as it was read.
                                case Lanrotia.NoiseSafe.Open_Result_Dlg.OpenResultDlg.EUpdateOption.UpdateViewToResult:
                                    UpdateViewFromResult(resultRecord);
                                    break;
                            }
                            MainForm.Instance.Config.DontAskMeAgain = options.DontAskMeAgain;
                            MainForm.Instance.Config.UpdateOption = options.UpdateOption;
                        }
                        else
                        {
                            // A cancel drops the record, but completion still receives a
                            // ReadResultWorkerCompletedArguments, with a null ResultRecord.
                            resultRecord = null;
                        }
                    }
                    resultOut.ResultRecord = resultRecord;
                    e.Result = resultOut;
                }
            }
        }   // End OnDoWork

        protected override void OnProgressChanged(ProgressChangedEventArgs e)
        {
            base.OnProgressChanged(e);
            // The sender is this worker, and the arguments are the ProgressChangedEventArgs,
            // passed on unchanged.
            OnReportProgress?.Invoke(this, e);
        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
             base.OnRunWorkerCompleted(e);
            // Handlers receive the RunWorkerCompletedEventArgs, whose Result is the wrapper set in
            // OnDoWork or null.
            OnReportComplete?.Invoke(this, e);
        }

        /// <summary>
        /// Requires ViewConfig.DosimeterRecords to hold at least three entries, since indexes 0 to
        /// 2 are used directly.
        /// </summary>
        private void UpdateViewFromResult(ResultRecord resultRecord)
        {
            if (resultRecord == null)
            {
                return;
            }

            AmmendmentRecordJson ammendment = resultRecord.AmmendmentRecord;
            CumulativeRecord cumulativeRecord = ammendment.CumulativeRecord;

            View_Configuration.ViewConfig view = MainForm.Instance.ViewConfig;

            // The inverse of CumulativeRecord.UpdateTCQFromView: each dosimeter takes the result's
            // setup, and a Custom setup also the result's settings.
            var dosimeterRecord = view.DosimeterRecords[0];
            // Each dosimeter's setup is always copied, but its custom settings are overwritten
            // only when that setup is CUSTOM; otherwise the custom values already in the view are
            // kept.
            dosimeterRecord.Setup = cumulativeRecord.D1Setup;
            var dosimeterSettings = dosimeterRecord.CustomDosimeterSettings;
            if (dosimeterRecord.Setup == CumulativeRecord.ESetup.CUSTOM)
            {
                dosimeterSettings.CriterionLevel = (int)cumulativeRecord.D1Criterion;
                dosimeterSettings.ExchangeRate = cumulativeRecord.D1ExchangeRate;
                dosimeterSettings.Threshold = (int)cumulativeRecord.D1Threshold;
                // Only the first dosimeter takes the ISO criterion and the projected work
                // duration; dosimeters two and three take only criterion, exchange rate and
                // threshold.
                dosimeterSettings.IsoCriterionLevel = (int)cumulativeRecord.D1IsoCriterion;
                dosimeterSettings.ProjectedWorkTime = cumulativeRecord.ProjectedWorkDuration;
            }

            dosimeterRecord = view.DosimeterRecords[1];
            dosimeterRecord.Setup = cumulativeRecord.D2Setup;
            dosimeterSettings = dosimeterRecord.CustomDosimeterSettings;
            if (dosimeterRecord.Setup == CumulativeRecord.ESetup.CUSTOM)
            {
                dosimeterSettings.CriterionLevel = (int)cumulativeRecord.D2Criterion;
                dosimeterSettings.ExchangeRate = cumulativeRecord.D2ExchangeRate;
                dosimeterSettings.Threshold = (int)cumulativeRecord.D2Threshold;
            }

            dosimeterRecord = view.DosimeterRecords[2];
            dosimeterRecord.Setup = cumulativeRecord.D3Setup;
            dosimeterSettings = dosimeterRecord.CustomDosimeterSettings;
            if (dosimeterRecord.Setup == CumulativeRecord.ESetup.CUSTOM)
            {
                dosimeterSettings.CriterionLevel = (int)cumulativeRecord.D3Criterion;
                dosimeterSettings.ExchangeRate = cumulativeRecord.D3ExchangeRate;
                dosimeterSettings.Threshold = (int)cumulativeRecord.D3Threshold;
            }

            // The view is flagged as modified only after all three dosimeters have been updated.
            view.SetIsModified();
        }
    }   // Class ReadResultWorker
}   // Namespace Lanrotia.NoiseSafe.Instrument_Interface
