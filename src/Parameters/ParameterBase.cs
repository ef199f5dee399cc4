/*
 * Describes the parameters read from three kinds of EDF file (cumulative, profile and octave) as
 * static lookup tables that map a key string from SRDoNotTranslate to a ParameterItem. Each
 * ParameterItem carries a display name from SRParameterNames, two integers, a composite format
 * string and an EParameterColumnType. The same key can sit in more than one table with different
 * settings. Motion, for example, uses DATAGRID_VIEW_1DP_PERCENT_COLUMN in the cumulative table and
 * DATAGRID_VIEW_MOTION_COLUMN in the profile table. The static TryGetValue helper looks up a key
 * in any one of these tables and returns null instead of throwing when the key or the table is
 * absent.
 */
using System.Collections.Generic;

using Lanrotia.NoiseSafe.String_Resources;

namespace Lanrotia.NoiseSafe.Parameters
{
    /// <summary>
    /// Definitions of the parameters to be found in the EDF files, with their display formats and column types.
    /// </summary>
    public class ParameterBase
    {

        #region DATA - PUBLIC STATIC

        /// <summary>
        /// Dictionary of parameters to be found in a 'cumulative' EDF file.
        /// </summary>
        public static readonly Dictionary<string, ParameterItem> ParametersCumulative = new Dictionary<string, ParameterItem>()
        {
            //--------------------   HEADER RECORD PARAMETERS   --------------------

            { SRDoNotTranslate.SerialNumber,
                new ParameterItem(SRParameterNames.SerialNumber, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.RunNumber,
                new ParameterItem(SRParameterNames.RunNumber, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.ProfileRecordCount,
                new ParameterItem(SRParameterNames.ProfileRecordCount, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.PauseEventCount,
                new ParameterItem(SRParameterNames.PauseEventCount, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.AudioEventCount,
                new ParameterItem(SRParameterNames.AudioEventCount, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.AudioWavCount,
                new ParameterItem(SRParameterNames.AudioWavCount, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.AudioNoteRecorded,
                new ParameterItem(SRParameterNames.AudioNoteRecorded, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_BOOL_YES_NO_COLUMN) },
            { SRDoNotTranslate.BatteryLow,
                new ParameterItem(SRParameterNames.BatteryLow, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_BOOL_YES_NO_COLUMN) },
            { SRDoNotTranslate.Overload, // Value will be -1, needs handling
                new ParameterItem(SRParameterNames.Overload, -1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_BOOL_YES_NO_COLUMN) },

            { SRDoNotTranslate.StartTime,  // Value will be DateTime, needs {0}
                new ParameterItem(SRParameterNames.StartTime, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.EndTime,  // Value will be DateTime, needs {0}
                new ParameterItem(SRParameterNames.EndTime, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.RunDuration,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.RunDuration, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.MeasurementDuration,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.MeasurementDuration, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.PauseDuration,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.PauseDuration, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },

            { SRDoNotTranslate.UserTextLine1,
                new ParameterItem(SRParameterNames.UserTextLine1, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.UserTextLine2,
                new ParameterItem(SRParameterNames.UserTextLine2, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.Note,
                new ParameterItem(SRParameterNames.Note, -1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },

            { SRDoNotTranslate.CalBeforeTime,  // Value will be DateTime, needs {0}
                new ParameterItem(SRParameterNames.CalBeforeTime, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_DATETIME_COLUMN) },
            { SRDoNotTranslate.CalBeforeSpl,
                new ParameterItem(SRParameterNames.CalBeforeSpl, 1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.CalAfterTime,  // Value will be DateTime, needs {0}
                new ParameterItem(SRParameterNames.CalAfterTime, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_DATETIME_COLUMN) },
            { SRDoNotTranslate.CalDrift,
                new ParameterItem(SRParameterNames.CalDrift, 1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },

            { SRDoNotTranslate.ProjectedWorkDuration,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.ProjectedWorkDuration, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D2Enabled,
                new ParameterItem(SRParameterNames.D2Enabled, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_BOOL_YES_NO_COLUMN) },
            { SRDoNotTranslate.D3Enabled,
                new ParameterItem(SRParameterNames.D3Enabled, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_BOOL_YES_NO_COLUMN) },
            { SRDoNotTranslate.D1EuropeanEnabled,
                new ParameterItem(SRParameterNames.D1EuropeanEnabled, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_BOOL_YES_NO_COLUMN) },
            { SRDoNotTranslate.D1AmericanEnabled,
                new ParameterItem(SRParameterNames.D1AmericanEnabled, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_BOOL_YES_NO_COLUMN) },
            { SRDoNotTranslate.Motion,  // 1dp + %
                new ParameterItem(SRParameterNames.Motion, 1, -1, "{0:N1} %", EParameterColumnType.DATAGRID_VIEW_1DP_PERCENT_COLUMN) },
            { SRDoNotTranslate.OverloadDuration,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.OverloadDuration, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.UnderRangeDuration,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.UnderRangeDuration, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.Over140Duration,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.Over140Duration, 2, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },

            { SRDoNotTranslate.OctavesEnabled,
                new ParameterItem(SRParameterNames.OctavesEnabled, 1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_BOOL_YES_NO_COLUMN) },

            //--------------------   D1 PARAMETERS   --------------------

            { SRDoNotTranslate.D1Conditions,
                new ParameterItem (SRParameterNames.D1Conditions, 2, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1IsoCriterion,
                new ParameterItem(SRParameterNames.D1IsoCriterion, 1, 0, "{0:N0} dB", EParameterColumnType.DATAGRID_VIEW_0DP_DB_COLUMN) },
            { SRDoNotTranslate.D1ExchangeRate,
                new ParameterItem(SRParameterNames.D1ExchangeRate, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_EXCHANGE_RATE_COLUMN) },
            { SRDoNotTranslate.D1Threshold,
                new ParameterItem(SRParameterNames.D1Threshold, 1, 0, "{0:N0} dB", EParameterColumnType.DATAGRID_VIEW_0DP_DB_COLUMN) },
            { SRDoNotTranslate.D1Criterion,
                new ParameterItem(SRParameterNames.D1Criterion, 1, 0, "{0:N0} dB", EParameterColumnType.DATAGRID_VIEW_0DP_DB_COLUMN) },
            { SRDoNotTranslate.D1ExceedanceLevel,
                new ParameterItem(SRParameterNames.D1ExceedanceLevel, 1, 0, "{0:N0} dB", EParameterColumnType.DATAGRID_VIEW_0DP_DB_COLUMN) },
            { SRDoNotTranslate.D1CustomName,
                new ParameterItem(SRParameterNames.D1CustomName, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1Lavg,  // 1dp + dB
                new ParameterItem(SRParameterNames.D1Lavg, 1, 0, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D1Twa8Hrs,  // 1dp + dB
                new ParameterItem(SRParameterNames.D1Twa8Hrs, 1, 0, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D1Twa8HrsProjected,  // 1dp + dB
                new ParameterItem(SRParameterNames.D1ProjTwa8Hrs, 1, 0, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D1Dose,  // 1dp + %
                new ParameterItem(SRParameterNames.D1Dose, 1, 0, "{0:N1} %", EParameterColumnType.DATAGRID_VIEW_1DP_PERCENT_COLUMN) },
            { SRDoNotTranslate.D1DoseProjected,  // 1dp + %
                new ParameterItem(SRParameterNames.D1ProjDose, 1, 0, "{0:N1} %", EParameterColumnType.DATAGRID_VIEW_1DP_PERCENT_COLUMN) },
            { SRDoNotTranslate.D1Lex8Hrs,  // 1dp + dB
                new ParameterItem(SRParameterNames.D1Lex8Hrs, 1, 0, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D1Lex8HrsProjected,  // 1dp + dB
                new ParameterItem(SRParameterNames.D1ProjLex8Hrs, 1, 0, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D1Lepd,  // 1dp + dB
                new ParameterItem(SRParameterNames.D1Lepd, 1, 0, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D1LepdProjected,  // 1dp + dB
                new ParameterItem(SRParameterNames.D1ProjLepd, 1, 0, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D1Pa2Hrs,  // 2dp
                new ParameterItem(SRParameterNames.D1Pa2Hrs, 1, 0, "{0:N2}", EParameterColumnType.DATAGRID_VIEW_2DP_COLUMN) },
            { SRDoNotTranslate.D1Pa2Sec,
                new ParameterItem(SRParameterNames.D1Pa2Sec, 1, 0, "{0:N1}", EParameterColumnType.DATAGRID_VIEW_1DP_COLUMN) },
            { SRDoNotTranslate.D1IsoDose,  // 1dp + %
                new ParameterItem(SRParameterNames.D1IsoDose, 1, 0, "{0:N1} %", EParameterColumnType.DATAGRID_VIEW_1DP_PERCENT_COLUMN) },
            { SRDoNotTranslate.D1IsoDoseProjected,  // 1dp + %
                new ParameterItem(SRParameterNames.D1ProjIsoDose, 1, 0, "{0:N1} %", EParameterColumnType.DATAGRID_VIEW_1DP_PERCENT_COLUMN) },
            { SRDoNotTranslate.D1LasExceedance,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.D1LasExceedance, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1IsoExposurePoints,
                new ParameterItem(SRParameterNames.D1IsoExposurePoints, 1, 0, "{0:N0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1IsoExposurePointsProjected,
                new ParameterItem(SRParameterNames.D1ProjIsoExposurePoints, 1, 0, "{0:N0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1Lae,
                new ParameterItem(SRParameterNames.D1Lae, 1, 0, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },

            { SRDoNotTranslate.D1Lceq,
                new ParameterItem(SRParameterNames.D1Lceq, 1, 0, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D1Laeq,
                new ParameterItem(SRParameterNames.D1Laeq, 1, 0, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D1Laieq,
                new ParameterItem(SRParameterNames.D1Laieq, 1, 0, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D1LceqSubLaeq, // Value will be double
                new ParameterItem(SRParameterNames.D1LceqSubLaeq, 1, 0, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D1LzPeakAndTime,
                new ParameterItem(SRParameterNames.D1LzPeakAndTime, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1LcPeakAndTime,
                new ParameterItem(SRParameterNames.D1LcPeakAndTime, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1LaPeakAndTime,
                new ParameterItem(SRParameterNames.D1LaPeakAndTime, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1LasMaxAndTime,
                new ParameterItem(SRParameterNames.D1LasMaxAndTime, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1LafMaxAndTime,
                new ParameterItem(SRParameterNames.D1LafMaxAndTime, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1LaiMaxAndTime,
                new ParameterItem(SRParameterNames.D1LaiMaxAndTime, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1LasMinAndTime,
                new ParameterItem(SRParameterNames.D1LasMinAndTime, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1LafMinAndTime,
                new ParameterItem(SRParameterNames.D1LafMinAndTime, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1LaiMinAndTime,
                new ParameterItem(SRParameterNames.D1LaiMinAndTime, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1LcPeakOver135Duration,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.D1LcPeakOver135Duration, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1LcPeakOver137Duration,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.D1LcPeakOver137Duration, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D1LcPeakOver140Duration,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.D1LcPeakOver140Duration, 1, 0, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },

            //--------------------   D2 PARAMETERS   --------------------

            { SRDoNotTranslate.D2Conditions,
                new ParameterItem (SRParameterNames.D2Conditions, 2, 1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D2ExchangeRate,
                new ParameterItem(SRParameterNames.D2ExchangeRate, 1, 1, "{0}", EParameterColumnType.DATAGRID_VIEW_EXCHANGE_RATE_COLUMN) },
            { SRDoNotTranslate.D2Threshold,
                new ParameterItem(SRParameterNames.D2Threshold, 1, 1, "{0:N0} dB", EParameterColumnType.DATAGRID_VIEW_0DP_DB_COLUMN) },
            { SRDoNotTranslate.D2Criterion,
                new ParameterItem(SRParameterNames.D2Criterion, 1, 1, "{0:N0} dB", EParameterColumnType.DATAGRID_VIEW_0DP_DB_COLUMN) },
            { SRDoNotTranslate.D2ExceedanceLevel,
                new ParameterItem(SRParameterNames.D2ExceedanceLevel, 1, 1, "{0:N0} dB", EParameterColumnType.DATAGRID_VIEW_0DP_DB_COLUMN) },
            { SRDoNotTranslate.D2CustomName,
                new ParameterItem(SRParameterNames.D2CustomName, 1, 1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D2Lavg,  // 1dp + dB
                new ParameterItem(SRParameterNames.D2Lavg, 1, 1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D2Twa8Hrs,  // 1dp + dB
                new ParameterItem(SRParameterNames.D2Twa8Hrs, 1, 1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D2Twa8HrsProjected,  // 1dp + dB
                new ParameterItem(SRParameterNames.D2ProjTwa8Hrs, 1, 1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D2Dose,  // 1dp + %
                new ParameterItem(SRParameterNames.D2Dose, 1, 1, "{0:N1} %", EParameterColumnType.DATAGRID_VIEW_1DP_PERCENT_COLUMN) },
            { SRDoNotTranslate.D2DoseProjected,  // 1dp + %
                new ParameterItem(SRParameterNames.D2ProjDose, 1, 1, "{0:N1} %", EParameterColumnType.DATAGRID_VIEW_1DP_PERCENT_COLUMN) },
            { SRDoNotTranslate.D2LasExceedance,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.D2LasExceedance, 1, 1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },

            //--------------------   D3 PARAMETERS   --------------------

            { SRDoNotTranslate.D3Conditions,
                new ParameterItem (SRParameterNames.D3Conditions, 2, 2, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D3ExchangeRate,
                new ParameterItem(SRParameterNames.D3ExchangeRate, 1, 2, "{0}", EParameterColumnType.DATAGRID_VIEW_EXCHANGE_RATE_COLUMN) },
            { SRDoNotTranslate.D3Threshold,
                new ParameterItem(SRParameterNames.D3Threshold, 1, 2, "{0:N0} dB", EParameterColumnType.DATAGRID_VIEW_0DP_DB_COLUMN) },
            { SRDoNotTranslate.D3Criterion,
                new ParameterItem(SRParameterNames.D3Criterion, 1, 2, "{0:N0} dB", EParameterColumnType.DATAGRID_VIEW_0DP_DB_COLUMN) },
            { SRDoNotTranslate.D3ExceedanceLevel,
                new ParameterItem(SRParameterNames.D3ExceedanceLevel, 1, 2, "{0:N0} dB", EParameterColumnType.DATAGRID_VIEW_0DP_DB_COLUMN) },
            { SRDoNotTranslate.D3CustomName,
                new ParameterItem(SRParameterNames.D3CustomName, 1, 2, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.D3Lavg,  // 1dp + dB
                new ParameterItem(SRParameterNames.D3Lavg, 1, 2, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D3Twa8Hrs,  // 1dp + dB
                new ParameterItem(SRParameterNames.D3Twa8Hrs, 1, 2, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D3Twa8HrsProjected,  // 1dp + dB
                new ParameterItem(SRParameterNames.D3ProjTwa8Hrs, 1, 2, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.D3Dose,  // 1dp + %
                new ParameterItem(SRParameterNames.D3Dose, 1, 2, "{0:N1} %", EParameterColumnType.DATAGRID_VIEW_1DP_PERCENT_COLUMN) },
            { SRDoNotTranslate.D3DoseProjected,  // 1dp + %
                new ParameterItem(SRParameterNames.D3ProjDose, 1, 2, "{0:N1} %", EParameterColumnType.DATAGRID_VIEW_1DP_PERCENT_COLUMN) },
            { SRDoNotTranslate.D3LasExceedance,  // Value will be TimeSpan, needs {0}
                new ParameterItem(SRParameterNames.D3LasExceedance, 1, 2, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },

        };

        /// <summary>
        /// Dictionary of parameters to be found in a 'profile' EDF file.
        /// </summary>
        public static readonly Dictionary<string, ParameterItem> ParametersProfile = new Dictionary<string, ParameterItem>()
        {
            { SRDoNotTranslate.SampleTime,
                new ParameterItem(SRParameterNames.SampleTime, -1, -1, "{0}", EParameterColumnType.DATAGRID_VIEW_TEXTBOX_COLUMN) },
            { SRDoNotTranslate.Laeq,
                new ParameterItem(SRParameterNames.Laeq, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.Lceq,
                new ParameterItem(SRParameterNames.Lceq, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.LafMax,
                new ParameterItem(SRParameterNames.LafMax, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.LasMax,
                new ParameterItem(SRParameterNames.LasMax, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.LavgQ3,
                new ParameterItem(SRParameterNames.LavgQ3, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.LavgQ5,
                new ParameterItem(SRParameterNames.LavgQ5, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.LcPeak,
                new ParameterItem(SRParameterNames.LcPeak, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.LzPeak,
                new ParameterItem(SRParameterNames.LzPeak, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.Motion,
                new ParameterItem(SRParameterNames.Motion, 1, -1, "{0:N1} %", EParameterColumnType.DATAGRID_VIEW_MOTION_COLUMN) },
        };

        /// <summary>
        /// Dictionary of parameters to be found in an 'octave' EDF file.
        /// </summary>
        public static readonly Dictionary<string, ParameterItem> ParametersOctave = new Dictionary<string, ParameterItem>()
        {
            { SRDoNotTranslate.Laeq,
                new ParameterItem(SRParameterNames.Laeq, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.Lceq,
                new ParameterItem(SRParameterNames.Lceq, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.Lzeq,
                new ParameterItem(SRParameterNames.Lzeq, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.LafMax,
                new ParameterItem(SRParameterNames.LafMax, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.LasMax,
                new ParameterItem(SRParameterNames.LasMax, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.LcfMax,
                new ParameterItem(SRParameterNames.LcfMax, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.LcsMax,
                new ParameterItem(SRParameterNames.LcsMax, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.LzfMax,
                new ParameterItem(SRParameterNames.LzfMax, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
            { SRDoNotTranslate.LzsMax,
                new ParameterItem(SRParameterNames.LzsMax, -1, -1, "{0:N1} dB", EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN) },
        };

        #endregion DATA - PUBLIC STATIC


        #region ENUMERATIONS

        // NB: If this is altered then the column generation code will need to be altered otherwise
        // columns will be repeated
        public enum EParameterColumnType
        {
            /// <summary>
            /// Plain text column, the most common choice in the tables. Entries whose value is a
            /// string, a TimeSpan or a DateTime use it with a bare "{0}" format, so those values
            /// show in their default ToString form. The three IsoExposurePoints entries use it with
            /// "{0:N0}". Being the first member, its implicit value is 0, and every later member
            /// counts up from it in declaration order.
            /// </summary>
            DATAGRID_VIEW_TEXTBOX_COLUMN,
            /// <summary>
            /// For a flag held as a number: only 1 reads Yes, so a count such as ProfileRecordCount
            /// is not given this type.
            /// </summary>
            DATAGRID_VIEW_NUMERIC_YES_NO_COLUMN,   // Value is 1 for Yes and other values for No
            /// <summary>
            /// Used for the header flags in the cumulative table, such as AudioNoteRecorded,
            /// BatteryLow, Overload and the D1/D2/D3/Octaves enabled flags. Each of these is paired
            /// with a bare "{0}" format. Its implicit value is 2, because it follows TEXTBOX (0)
            /// and NUMERIC_YES_NO (1); inserting a member above it would renumber it.
            /// </summary>
            DATAGRID_VIEW_BOOL_YES_NO_COLUMN,   // Value is true for Yes and false for No
            /// <summary>
            /// Paired in the tables with "{0:N0} dB" for the IsoCriterion, Threshold, Criterion and
            /// ExceedanceLevel entries of each D block. N0 rounds to a whole number and inserts the
            /// current culture's group separators, so 85.4 shows as "85 dB" and 85.5 shows as "86
            /// dB".
            /// </summary>
            DATAGRID_VIEW_0DP_DB_COLUMN,
            /// <summary>
            /// The most common numeric type, paired with "{0:N1} dB" for level values such as Lavg,
            /// TWA, Lex, Lepd, Leq and CalBeforeSpl and CalDrift. It also covers every level column
            /// of the profile and octave tables. For example, 93.46 formats as "93.5 dB". The
            /// decimal and group separators follow the current culture.
            /// </summary>
            DATAGRID_VIEW_1DP_DB_COLUMN,
            /// <summary>
            /// Sits between DATAGRID_VIEW_1DP_DB_COLUMN and DATAGRID_VIEW_1DP_COLUMN, so its
            /// implicit value is 5. Moving or removing it shifts the numeric value of every member
            /// after it.
            /// </summary>
            DATAGRID_VIEW_2DP_DB_COLUMN,
            /// <summary>
            /// Paired only with D1Pa2Sec and its "{0:N1}" format, a one-decimal number with no unit
            /// appended. For example, 12.34 shows as "12.3".
            /// </summary>
            DATAGRID_VIEW_1DP_COLUMN,
            /// <summary>
            /// Paired only with D1Pa2Hrs and its "{0:N2}" format, a two-decimal number with no
            /// unit. For example, 0.456 shows as "0.46", and 1234.5 shows as "1,234.50" under a
            /// culture whose group separator is a comma.
            /// </summary>
            DATAGRID_VIEW_2DP_COLUMN,
            /// <summary>
            /// Paired with "{0:N1} %" for the Dose, projected Dose and IsoDose entries and for the
            /// cumulative Motion entry. The % sits outside the braces, so it is literal text rather
            /// than the percent format specifier, and the value is not multiplied by 100. A stored
            /// 12.34 therefore shows as "12.3 %", not "1,234.0 %".
            /// </summary>
            DATAGRID_VIEW_1DP_PERCENT_COLUMN,
            /// <summary>
            /// Used for the ExchangeRate entry of each of D1, D2 and D3. All three are paired with
            /// a bare "{0}" format, so any unit or rounding for these values can come only from how
            /// this column type is handled, not from the format string.
            /// </summary>
            DATAGRID_VIEW_EXCHANGE_RATE_COLUMN,
            /// <summary>
            /// Used only by the Motion entry of the profile table. That entry keeps the "{0:N1} %"
            /// format, the same as the cumulative Motion entry, which uses
            /// DATAGRID_VIEW_1DP_PERCENT_COLUMN. So the same key is shown through a different
            /// column type depending on which table it was looked up in.
            /// </summary>
            DATAGRID_VIEW_MOTION_COLUMN,
            /// <summary>
            /// Used only for CalBeforeTime and CalAfterTime, each with a bare "{0}" format.
            /// StartTime and EndTime also hold DateTime values according to their comments, yet
            /// they use the plain text column. As the last member, its implicit value is 11, one
            /// less than the member count of 12.
            /// </summary>
            DATAGRID_VIEW_DATETIME_COLUMN
        }

        #endregion ENUMERATIONS


        #region METHODS - PUBLIC METHODS

        /// <summary>
        /// Looks up key in one of the parameter tables above (or any other dictionary of the same
        /// shape) and returns the matching ParameterItem, or null when there is no match. A null
        /// result can mean either a null table or an absent key, and callers cannot tell the two
        /// apart, so every caller must check for null before reading fields. The lookup uses the
        /// dictionary's default string comparer, which for these tables is ordinal and
        /// case-sensitive. A key that differs from the SRDoNotTranslate constant only in letter
        /// case is therefore reported as missing. The method is static and keeps no state of its
        /// own.
        /// </summary>
        public static ParameterItem TryGetValue(Dictionary<string, ParameterItem> dictionary, string key)
        {
            // A null table returns null straight away instead of throwing. Callers can pass a
            // table reference that may not be set and still get the same not-found result as for a
            // missing key. Without this guard, the call below would throw a
            // NullReferenceException.
            if (dictionary == null) { return null; }

            // Dictionary.TryGetValue throws ArgumentNullException when key is null. A null key is
            // not absorbed by the guard above and still surfaces as an exception to the caller. A
            // key that is present but maps to a null value would also return null here, though
            // none of the shown table entries do.
            if (dictionary.TryGetValue(key, out ParameterItem value))
            {
                // Hands back the same ParameterItem instance that the static table holds, since
                // ParameterItem is a reference type (the method can return null). Every caller
                // that looks up the same key in the same table receives that shared object. Any
                // change made through it is seen by all of them for the lifetime of the process.
                return value;
            }
            else
            {
                // An absent key gives the same null as a null table. For example, looking up
                // SRDoNotTranslate.Lzeq in ParametersProfile returns null, because Lzeq appears
                // only in the octave table, even though the same key succeeds when
                // ParametersOctave is passed.
                return null;
            }
        }

        #endregion METHODS - PUBLIC METHODS

    }
}
