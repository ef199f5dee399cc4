/*
 * Holds one shared set of parameter keys taken from the SRDoNotTranslate string resources,
 * covering the D1, D2 and D3 groups: D1 lists many measures, while D2 and D3 each list the same
 * six.
 */
using System.Collections.Generic;
using Lanrotia.NoiseSafe.String_Resources;
namespace Lanrotia.NoiseSafe.Profile_Chart
{
    class ZoneParameterBase
    {
        /// <summary>
        /// Instances hold no state of their own, because the set below is static and so is shared
        /// by every instance and reachable without one.
        /// </summary>
        public ZoneParameterBase()
        {
        }

        /// <summary>
        /// Membership compares the constants' string values, so any two constants with equal text
        /// count once here. The field is public and not readonly, so other code can change or
        /// replace the set for every user.
        /// </summary>
        public static HashSet<string> Parameters = new HashSet<string>
        {
            SRDoNotTranslate.D1Laeq,
            SRDoNotTranslate.D1Lceq,
            SRDoNotTranslate.LceqSubLaeq,
            SRDoNotTranslate.D1LcPeakAndTime,
            SRDoNotTranslate.D1LzPeakAndTime,
            SRDoNotTranslate.D1LafMaxAndTime,
            SRDoNotTranslate.D1LasMaxAndTime,
            SRDoNotTranslate.D1Lex8Hrs,
            SRDoNotTranslate.D1Lex8HrsProjected,
            SRDoNotTranslate.D1Lepd,
            SRDoNotTranslate.D1LepdProjected,
            SRDoNotTranslate.D1Lae,
            SRDoNotTranslate.D1Pa2Hrs,
            SRDoNotTranslate.D1Pa2Sec,
            SRDoNotTranslate.D1IsoDose,
            SRDoNotTranslate.D1IsoDoseProjected,
            SRDoNotTranslate.D1IsoExposurePoints,
            SRDoNotTranslate.D1IsoExposurePointsProjected,
            SRDoNotTranslate.D1Lavg,
            SRDoNotTranslate.D1Twa8Hrs,
            SRDoNotTranslate.D1Twa8HrsProjected,
            SRDoNotTranslate.D1Dose,
            SRDoNotTranslate.D1DoseProjected,
            SRDoNotTranslate.D1LasExceedance,
            SRDoNotTranslate.D2Lavg,
            SRDoNotTranslate.D2Twa8Hrs,
            SRDoNotTranslate.D2Twa8HrsProjected,
            SRDoNotTranslate.D2Dose,
            SRDoNotTranslate.D2DoseProjected,
            SRDoNotTranslate.D2LasExceedance,
            SRDoNotTranslate.D3Lavg,
            SRDoNotTranslate.D3Twa8Hrs,
            SRDoNotTranslate.D3Twa8HrsProjected,
            SRDoNotTranslate.D3Dose,
            SRDoNotTranslate.D3DoseProjected,
            SRDoNotTranslate.D3LasExceedance
        };


    }
}
