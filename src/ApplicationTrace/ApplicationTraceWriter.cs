using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Lanrotia.NoiseSafe.String_Resources;


namespace Lanrotia.NoiseSafe.ApplicationTrace
{
    /// <summary>
    /// Simple tracing class to assist in supportability.
    /// </summary>
    public static class ApplicationTraceWriter
    {
        #region Member Variables

        /// <summary>
        /// The ID assigned to the file log trace listener.
        /// </summary>
        private static string       LISTENER_ID  = "TEXT_FILE_LISTENER";

        /// <summary>
        /// Level from config file defining what should be logged.
        /// </summary>
        private static TraceSwitch  traceSwitch  = null;

        /// <summary>
        /// The file trace listener for the current log file.
        /// </summary>
        private static TextWriterTraceListener listener = null;

        /// <summary>
        /// Date and Time that the last log entry was made.
        /// </summary>
        private static DateTime     lastLogDate  = DateTime.Now;

        #endregion

        #region Public Methods

        /// <summary>
        /// Add an entry to the log file.
        /// </summary>
        /// <param name="module">
        /// The name of the module to which the log entry refers.
        /// </param>
        /// <param name="message">
        /// The message to log.
        /// </param>
        public static void Info(string module, string message)
        {
            WriteEntry(TraceLevel.Info, module, message);
        }

        /// <summary>
        /// Add an entry to the log file.
        /// </summary>
        /// <param name="module">
        /// The name of the module to which the log entry refers.
        /// </param>
        /// <param name="message">
        /// The message to log.
        /// </param>
        public static void Warn(string module, string message)
        {
            WriteEntry(TraceLevel.Warning, module, message);
        }

        /// <summary>
        /// Add an entry to the log file.
        /// </summary>
        /// <param name="module">
        /// The name of the module to which the log entry refers.
        /// </param>
        /// <param name="message">
        /// The message to log.
        /// </param>
        public static void Error(string module, string message)
        {
            WriteEntry(TraceLevel.Error, module, message);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes the entry to the log file.
        /// </summary>
        /// <param name="level">The log level for the message.</param>
        /// <param name="module">The name of the module.</param>
        /// <param name="message">The message.</param>
        private static void WriteEntry(TraceLevel level, string module, string message)
        {
            // The switch is built once from the configured level on the first entry, so later
            // config changes are ignored until restart; MainForm.Instance must already exist by
            // then. Entries made before MainForm has its Config, such as Config.Read's own, are
            // dropped.
            if(traceSwitch == null)
            {
                if (MainForm.Instance.Config == null) return;
                traceSwitch = new TraceSwitch("DisplayName", "Description", 
                    MainForm.Instance.Config.TraceLogLevel.ToString());
            }

            // Check the severity of this message is less than the maximum severity
            // requested for logging.

            if (level > traceSwitch.Level) return;

            // Determine if we need to create a file listener for this log file or
            // whether one already exists for the current day.

            DateTime logTime = DateTime.Now;

            // The first entry creates the listener for today's file, named like "2024-03-05 - <app
            // name>.log", and turns on AutoFlush so entries reach disk without an explicit flush.
            if(listener == null)
            {
                // Create the file trace listener object and set auto flush to true.

                listener = new TextWriterTraceListener(
                        logTime.ToString("yyyy-MM-dd") + " - " + SRGeneral.ApplicationGuiName + ".log", LISTENER_ID);

                Trace.Listeners.Add(listener);

                Trace.AutoFlush = true;
            }

            if(logTime.Date != lastLogDate.Date)
            {
                // The day has changed - remove the existing listener and create a new
                // one for the current day.

                Trace.Listeners.Remove(listener);
                // The old listener is closed after removal so its file handle is released before
                // the new day's file is opened.
                listener.Close();

                listener = new TextWriterTraceListener(
                        logTime.ToString("yyyy-MM-dd") + " - " + SRGeneral.ApplicationGuiName + ".log", LISTENER_ID);

                Trace.Listeners.Add(listener);

                // lastLogDate starts at load time and is updated only on rollover, so it tracks
                // the day of the current file rather than the last entry.
                lastLogDate = logTime;
            }


            // Construct the string to be logged in the file.

            Trace.WriteLine(
                string.Format("{0} - {1} - {2} - {3}",
                logTime.ToString("yyyy-MM-dd HH:mm:ss"), 
                level.ToString(),
                module, message));
        }

        #endregion

    }
}
