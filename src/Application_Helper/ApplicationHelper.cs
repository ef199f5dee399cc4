using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

using Microsoft.VisualBasic.FileIO;

using Lanrotia.NoiseSafe.ApplicationTrace;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.String_Resources;

namespace Lanrotia.NoiseSafe.Application_Helper
{
    /// <summary>
    /// Application-wide helpers: the default folders and the first-run copies into them, file
    /// operations for the archive, text and number formatting, and the shared colours.
    /// </summary>
    public static class ApplicationHelper
    {
        /// <summary>
        /// Index of a dosimeter in ViewConfig.DosimeterRecords, and the value of
        /// ParameterItem.GetDosimeterIndex() for its parameters.
        /// </summary>
        public enum Dosimeter
        {
            DosimeterD1 = 0,
            DosimeterGeneric1 = 1,
            DosimeterGeneric2 = 2
        }

        #region Folders

        /// <summary>
        /// The user's own folder of the application, My Documents\Company\Application. Every
        /// default folder lies below it.
        /// </summary>
        private static string UserFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), SRGeneral.CompanyName, SRGeneral.ApplicationGuiName); }
        }

        /// <summary>
        /// The folder the program runs from, which holds the shipped templates.
        /// </summary>
        private static string ProgramFolder
        {
            get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        }

        public static string DefaultDataFolder { get { return Path.Combine(UserFolder, SRGeneral.DataFolder); } }

        public static string DefaultConfigFolder { get { return Path.Combine(UserFolder, SRGeneral.ApplicationConfigFolder); } }

        public static string DefaultInstrumentConfigFolder { get { return Path.Combine(UserFolder, SRGeneral.InstrumentsFolder); } }

        public static string DefaultReportFolder { get { return Path.Combine(UserFolder, SRGeneral.ReportFolder); } }

        public static string DefaultReportTemplateFolder { get { return Path.Combine(UserFolder, SRGeneral.ReportTemplatesFolder); } }

        public static string DefaultViewConfigFolder { get { return Path.Combine(UserFolder, SRGeneral.ViewsFolder); } }

        /// <summary>
        /// Creates every default folder that does not exist yet.
        /// </summary>
        public static void CreateDefaultFolders()
        {
            foreach (string folder in new[] { DefaultDataFolder, DefaultConfigFolder, DefaultInstrumentConfigFolder, DefaultReportFolder, DefaultReportTemplateFolder, DefaultViewConfigFolder })
            {
                Directory.CreateDirectory(folder);
            }
        }

        /// <summary>
        /// Copies the report templates shipped beside the program into the user's template folder.
        /// </summary>
        public static void CopyReportTemplates()
        {
            CopyFiles(Path.Combine(ProgramFolder, SRGeneral.ReportTemplatesFolder), "*", DefaultReportTemplateFolder);
        }

        /// <summary>
        /// Copies the view configurations shipped beside the program into the user's view folder.
        /// </summary>
        public static void CopyViewTemplates()
        {
            CopyFiles(Path.Combine(ProgramFolder, SRGeneral.ViewsFolder), "*" + View_Configuration.ViewConfig.DEFAULT_CONFIG_EXT, DefaultViewConfigFolder);
        }

        /// <summary>
        /// Files the user already has are kept. A missing source folder copies nothing.
        /// </summary>
        private static void CopyFiles(string sourceFolder, string pattern, string targetFolder)
        {
            if (!Directory.Exists(sourceFolder))
            {
                return;
            }

            Directory.CreateDirectory(targetFolder);
            foreach (string file in Directory.GetFiles(sourceFolder, pattern))
            {
                string target = Path.Combine(targetFolder, Path.GetFileName(file));
                if (!File.Exists(target))
                {
                    File.Copy(file, target);
                }
            }
        }

        #endregion

        #region Files

        /// <summary>
        /// Characters no file or folder name may hold, here or on Windows.
        /// </summary>
        private static readonly char[] InvalidFileNameChars = Path.GetInvalidFileNameChars().Union("<>:\"/\\|?*").ToArray();

        public static bool IsValidFilename(string name)
        {
            return !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(InvalidFileNameChars) < 0;
        }

        /// <summary>
        /// Removes the characters a file name may not hold. Null stays null.
        /// </summary>
        public static string SanitiseFileName(string name)
        {
            return name == null ? null : new string(name.Where(c => !InvalidFileNameChars.Contains(c)).ToArray());
        }

        /// <summary>
        /// Moves a folder, or every file matching a wildcard such as "folder\base.*", into
        /// targetFolder. Returns false when anything fails; files moved before the failure stay
        /// moved.
        /// </summary>
        public static bool Move(string source, string targetFolder)
        {
            try
            {
                if (Directory.Exists(source))
                {
                    Directory.Move(source, Path.Combine(targetFolder, Path.GetFileName(source)));
                }
                else
                {
                    foreach (string file in Directory.GetFiles(Path.GetDirectoryName(source), Path.GetFileName(source)))
                    {
                        File.Move(file, Path.Combine(targetFolder, Path.GetFileName(file)));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("ApplicationHelper.Move()", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                return false;
            }
        }

        /// <summary>
        /// Sends a folder, or every file matching a wildcard such as "folder\base.*", to the
        /// recycle bin. Where the platform has no recycle bin (Mono), the framework deletes them.
        /// </summary>
        public static bool SendToRecycleBin(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    FileSystem.DeleteDirectory(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                }
                else
                {
                    foreach (string file in Directory.GetFiles(Path.GetDirectoryName(path), Path.GetFileName(path)))
                    {
                        FileSystem.DeleteFile(file, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ApplicationTraceWriter.Error("ApplicationHelper.SendToRecycleBin()", string.Format("{0} {1}", ex.Message, ex.StackTrace));
                return false;
            }
        }

        #endregion

        #region Text and Numbers

        /// <summary>
        /// Culture-independent number format (decimal point), as the instrument commands need.
        /// </summary>
        public static NumberFormatInfo DPNIF
        {
            get { return CultureInfo.InvariantCulture.NumberFormat; }
        }

        public static double RoundDouble(double value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Replaces the space numbered newlineIndex (counted from 1) with a line break, e.g. index
        /// 1 turns "Run Number" into "Run\nNumber". -1, or fewer spaces, leaves the text whole.
        /// </summary>
        public static string InsertNewLine(string text, int newlineIndex)
        {
            int position = -1;
            for (int count = 0; text != null && count < newlineIndex; count++)
            {
                position = text.IndexOf(' ', position + 1);
                if (position < 0)
                {
                    return text;
                }
            }

            return position < 0 ? text : text.Substring(0, position) + "\n" + text.Substring(position + 1);
        }

        /// <summary>
        /// Turns a value read by reflection into what a "{0}" display format should show: Yes/No
        /// for flags, names for enums, "None" for an unset time. Numbers pass through unchanged, so
        /// numeric formats still apply.
        /// </summary>
        public static object TypeDependentTextSubstitution(object value)
        {
            switch (value)
            {
                case bool flag:
                    return flag ? SRGeneral.Yes : SRGeneral.No;
                case CumulativeRecord.EExchangeRate exchangeRate:
                    return (exchangeRate == CumulativeRecord.EExchangeRate.Q3) ? SRInstrumentConfiguration.Q3 :
                        ((exchangeRate == CumulativeRecord.EExchangeRate.Q5) ? SRInstrumentConfiguration.Q5 : SRArchive.Unknown);
                case ProfileRecord.EMotionSensor motion:
                    return (motion == ProfileRecord.EMotionSensor.EMS_MOVED) ? SRGeneral.Moving : SRGeneral.Stationary;
                case Enum other:
                    return other.ToString().Replace('_', ' ');
                case DateTime time:
                    return (time == DateTime.MinValue) ? SRGeneral.None : time.ToString();
                case TimeSpan span:
                    return span.ToString();
                default:
                    return value;
            }
        }

        /// <summary>
        /// Tooltip text from an SRToolTip entry (a title line, then a description line), without
        /// surrounding white space.
        /// </summary>
        public static string MakeToolTipText(string toolTip)
        {
            return (toolTip ?? string.Empty).Trim();
        }

        /// <summary>
        /// The screen-tip event carries no element to fill, so the element's plain tooltip, set
        /// from MakeToolTipText, is what shows.
        /// </summary>
        public static void MakeToolTip(string toolTip, Telerik.WinControls.ScreenTipNeededEventArgs e)
        {
        }

        #endregion

        #region Colours

        public static Color LanrotiaGreenGradientStart { get { return Color.FromArgb(110, 180, 70); } }

        public static Color LanrotiaGreenGradientEnd { get { return Color.FromArgb(40, 110, 40); } }

        public static Color ProfileChartNoteBarEnabled { get { return Color.FromArgb(215, 240, 200); } }

        public static Color ProfileChartNoteBarDisabled { get { return Color.FromArgb(225, 225, 225); } }

        public static Color ProfileChartPauseBarEnabled { get { return Color.FromArgb(200, 200, 200); } }

        public static Color ProfileChartPauseBarDisabled { get { return Color.FromArgb(240, 240, 240); } }

        public static Color ProfileChartExclusionBarEnabled { get { return Color.FromArgb(185, 225, 165); } }

        public static Color ProfileChartExclusionBarDisabled { get { return Color.FromArgb(230, 242, 225); } }

        #endregion
    }
}
