/*
 * Accumulates per-sample noise energy for three dosimeters, then turns the sums into exposure
 * levels, doses and projections. AddEnergy is called once per profile record. Each call adds
 * time-weighted energy terms, maxima with their times, thresholded Lavg terms and exceedance
 * seconds into the three entries of DosimeterEnergyRecords; only the first entry gets the full
 * level set. Recalculate then replaces those sums in place with decibel levels and percentages,
 * using SampleSeconds and the criteria in the CumulativeRecord. It must run once, after the last
 * AddEnergy, and Clone copies the whole state into fresh per-dosimeter objects.
 */
using System;

using Newtonsoft.Json;

using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.View_Configuration;
using Lanrotia.NoiseSafe.Parameters;
using Lanrotia.NoiseSafe.ApplicationTrace;

using Lanrotia.NoiseSafe.String_Resources;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// Holds the running totals for one measurement period; the same fields hold raw energy sums
    /// before Recalculate and final levels after it.
    /// </summary>
    public class EnergyRecord
    {
        #region DosimeterEnergyRecord Sub-Class

        /// <summary>
        /// Flat set of level, peak, exposure and dose values for one dosimeter, with a Clone that
        /// copies every property into a new instance.
        /// </summary>
        public class DosimeterEnergyRecordOld
        {
            public double Laeq { get; set; }                // Lx,T
            public double Lceq { get; set; }                // Lc,tE

            public double LcPeak { get; set; }              // Lcpk
            public DateTime LcPeakTime { get; set; }
            public double LzPeak { get; set; }              // Lzpk
            public DateTime LzPeakTime { get; set; }
            public double LafMax { get; set; }
            public DateTime LafMaxTime { get; set; }
            public double LasMax { get; set; }
            public DateTime LasMaxTime { get; set; }

            public double Lex8Hrs { get; set; }             // LEX,8h
            public double Lex8HrsProjected { get; set; }    // Projected LEX,8h
            public double Lepd { get; set; }                // LEPd
            public double LepdProjected { get; set; }       // Projected LEPd
            public double Lae { get; set; }                 // LAE
            public double Pa2Hrs { get; set; }              // Pa2hrs
            public double Pa2Sec { get; set; }              // Pa2sec

            public double IsoDose { get; set; }             // ISO D
            public double IsoDoseProjected { get; set; }    // Project  ISO D
            public double IsoExposurePoints { get; set; }   // Exposure Points
            public double IsoExposurePointsProjected { get; set; }  // Projected Expoure Points
            public double Lavg { get; set; }                // TWA

            public double Twa8Hrs { get; set; }             // 8 Hour Equivalent Exposure
            public double Twa8HrsProjected { get; set; }    // Projected 8 Hour Equivalent Exposure
            public double Dose { get; set; }                // Dose
            public double DoseProjected { get; set; }       // Projected Dose
            public OneDayTimeSpan LasExceedance { get; set; }

            public DosimeterEnergyRecordOld()
            {
            }


            public DosimeterEnergyRecordOld Clone()
            {
                DosimeterEnergyRecordOld x = new DosimeterEnergyRecordOld()
                {
                    Laeq = this.Laeq,                                     // L(eq,T)
                    Lceq = this.Lceq,                                     // Lc,tE
                    LcPeak = this.LcPeak,                                 // Lcpk
                    LcPeakTime = this.LcPeakTime,
                    LzPeak = this.LzPeak,                                 // Lzpk
                    LzPeakTime = this.LzPeakTime,
                    LafMax = this.LafMax,                                 // LaFmax                            
                    LafMaxTime = this.LafMaxTime,
                    LasMax = this.LasMax,                                 // LASmax                            
                    LasMaxTime = this.LasMaxTime,

                    Lex8Hrs = this.Lex8Hrs,                               // LEX-8h
                    Lex8HrsProjected = this.Lex8HrsProjected,             // Projected LEX-8h
                    Lepd = this.Lepd,                                     // LEPd
                    LepdProjected = this.LepdProjected,                   // Projected LEPd
                    Lae = this.Lae,                                       // LAE
                    Pa2Hrs = this.Pa2Hrs,                                 // Pa2hrs
                    Pa2Sec = this.Pa2Sec,                                 // Pa2sec

                    IsoDose = this.IsoDose,                                       // ISO-Dose as Percentage
                    IsoDoseProjected = this.IsoDoseProjected,                     // Projected ISO-Dose as Percentage
                    IsoExposurePoints = this.IsoExposurePoints,                   // ISO-Exposure Points
                    IsoExposurePointsProjected = this.IsoExposurePointsProjected, // Projected ISO-Exposure Points
                    Lavg = this.Lavg,                                             // Lavg
                    Twa8Hrs = this.Twa8Hrs,                               // TWA-8 hour equivalent
                    Twa8HrsProjected = this.Twa8HrsProjected,             // Projected TWA-8
                    Dose = this.Dose,                                         // Dose
                    DoseProjected = this.DoseProjected,                     // Projected Dose
                    LasExceedance = this.LasExceedance,
                };
                return x;
            }
        }


        #endregion


        /// <summary>
        /// Number of added samples flagged as moved; Recalculate divides it by SampleCount to give
        /// MotionIndex.
        /// </summary>
        public int MotionCount;

        /// <summary>
        /// A Record has a list of DosimeterEnergyRecords, each of these is set to the class type matching Dosimiter type (D1, D2, or D3). 
        /// It is changed to this type in the constructor for A record.
        /// </summary>
        public DosimeterEnergyRecordGeneric[] DosimeterEnergyRecords { get; set; }

        /// <summary>
        /// Count of profile records added; while it is zero Recalculate leaves every value
        /// untouched.
        /// </summary>
        public int SampleCount { get; set; }
        /// <summary>
        /// Total seconds of all added samples, including those below a dosimeter threshold; it is
        /// the divisor for every average in Recalculate.
        /// </summary>
        public int SampleSeconds { get; set; }
        /// <summary>
        /// Percentage of samples with motion, set and rounded to one decimal by Recalculate.
        /// </summary>
        public double MotionIndex { get; set; }

        public EnergyRecord()
        {
            // AddEnergy and Recalculate read slot 0 through an as-cast to DosimeterEnergyRecordD1,
            // so that slot must hold that type; slots 1 and 2 are only used for Lavg,
            // time-weighted average, dose and exceedance values.
            DosimeterEnergyRecords = new DosimeterEnergyRecordGeneric[] { new DosimeterEnergyRecordD1(), new DosimeterEnergyRecordGeneric(), new DosimeterEnergyRecordGeneric() };
        }

        public EnergyRecord Clone()
        {
            // Clone the three energy records               
            EnergyRecord clone = new EnergyRecord();
            // Fresh targets of the same types the constructor uses, so slot 0 of the clone is
            // still a DosimeterEnergyRecordD1.
            DosimeterEnergyRecordD1 d1Copy = new DosimeterEnergyRecordD1();
            DosimeterEnergyRecordGeneric d2Copy = new DosimeterEnergyRecordGeneric();
            DosimeterEnergyRecordGeneric d3Copy = new DosimeterEnergyRecordGeneric();
            // Each source record's Clone is given its target to fill, and the targets are then
            // placed in the same slots of the clone's array.
            this.DosimeterEnergyRecords[0].Clone(d1Copy);
            this.DosimeterEnergyRecords[1].Clone(d2Copy);
            this.DosimeterEnergyRecords[2].Clone(d3Copy);

            clone.DosimeterEnergyRecords[0] = d1Copy;
            clone.DosimeterEnergyRecords[1] = d2Copy;
            clone.DosimeterEnergyRecords[2] = d3Copy;

            // Counters are copied too, so the clone can keep accumulating or be recalculated on
            // its own.
            clone.SampleCount = SampleCount;
            clone.SampleSeconds = SampleSeconds;
            clone.MotionIndex = MotionIndex;
            clone.MotionCount = MotionCount;

            return clone;
        }





        /// <summary>
        /// Folds one profile sample into the running sums; the cumulative record supplies each
        /// dosimeter's exchange rate, threshold and exceedance level. Call it for every sample
        /// before Recalculate, which overwrites the sums.
        /// </summary>
        public void AddEnergy(ProfileRecord profileRecord, CumulativeRecord cumulativeRecord)
        {
            // SampleSeconds grows by each sample's duration whether or not the sample passes any
            // threshold below.
            SampleCount++;
            SampleSeconds += profileRecord.SampleSeconds;

            if (profileRecord.Motion == ProfileRecord.EMotionSensor.EMS_MOVED)
            {
                MotionCount++;
            }

            // get references
            DosimeterEnergyRecordD1 record = this.DosimeterEnergyRecords[0] as DosimeterEnergyRecordD1;
            DosimeterEnergyRecordGeneric genericRecord;

            // Divisor that turns a Lavg level into an energy term for D1's exchange rate;
            // Recalculate inverts the sum with the same value.
            double littleq = CumulativeRecord.GetLittleQ(cumulativeRecord.D1ExchangeRate);

            // Energy sum is seconds times 10^(L/10). Example: 60 s at 85 dB adds 60 × 10^8.5,
            // which alone comes back as 85 dB after Recalculate divides by 60 s and takes
            // 10·log10.
            record.Laeq += profileRecord.SampleSeconds * Math.Pow(10, (profileRecord.Laeq / 10.0));
            record.Lceq += profileRecord.SampleSeconds * Math.Pow(10, (profileRecord.Lceq / 10.0));

            // Strictly greater, so when two samples share the same maximum the earlier sample time
            // is kept.
            if (profileRecord.LafMax > record.LafMax)
            {
                record.LafMax = profileRecord.LafMax;
                record.LafMaxTime = profileRecord.SampleTime;
            }

            if (profileRecord.LasMax > record.LasMax)
            {
                record.LasMax = profileRecord.LasMax;
                record.LasMaxTime = profileRecord.SampleTime;
            }

            if (profileRecord.LcPeak > record.LcPeak)
            {
                record.LcPeak = profileRecord.LcPeak;
                record.LcPeakTime = profileRecord.SampleTime;
            }

            if (profileRecord.LzPeak > record.LzPeak)
            {
                record.LzPeak = profileRecord.LzPeak;
                record.LzPeakTime = profileRecord.SampleTime;
            }

            // Add values to windowed Lavg
            double lavg;

            // Q3 uses the sample's Q3 average; every other exchange rate uses the Q5 value.
            if (cumulativeRecord.D1ExchangeRate == CumulativeRecord.EExchangeRate.Q3)
                lavg = profileRecord.LavgQ3;
            else
                lavg = profileRecord.LavgQ5;

            // Samples below the threshold add no energy but still count in SampleSeconds, which
            // pulls the final Lavg down.
            if (lavg >= cumulativeRecord.D1Threshold)
                record.Lavg += (profileRecord.SampleSeconds * Math.Pow(10, (lavg / littleq)));


            // add values to Peak Exceedances
            if (profileRecord.LasMax > cumulativeRecord.D1ExceedanceLevel)
                record.LasExceedance.AddSeconds(profileRecord.SampleSeconds);



            // get references
            genericRecord = this.DosimeterEnergyRecords[1];

            // D2 and D3 only get Lavg and exceedance terms, each with its own exchange rate,
            // threshold and exceedance level; levels, peaks and maxima are tracked for D1 alone.
            littleq = CumulativeRecord.GetLittleQ(cumulativeRecord.D2ExchangeRate);

            if (cumulativeRecord.D2ExchangeRate == CumulativeRecord.EExchangeRate.Q3)
                lavg = profileRecord.LavgQ3;
            else
                lavg = profileRecord.LavgQ5;

            if (lavg >= cumulativeRecord.D2Threshold)
                genericRecord.Lavg += (profileRecord.SampleSeconds * Math.Pow(10, (lavg / littleq)));

            // add values to Peak Exceedances
            if (profileRecord.LasMax > cumulativeRecord.D2ExceedanceLevel)
                genericRecord.LasExceedance.AddSeconds(profileRecord.SampleSeconds);


            // get references
            genericRecord = this.DosimeterEnergyRecords[2];

            littleq = CumulativeRecord.GetLittleQ(cumulativeRecord.D3ExchangeRate);

            if (cumulativeRecord.D3ExchangeRate == CumulativeRecord.EExchangeRate.Q3)
                lavg = profileRecord.LavgQ3;
            else
                lavg = profileRecord.LavgQ5;

            if (lavg >= cumulativeRecord.D3Threshold)
                genericRecord.Lavg += (profileRecord.SampleSeconds * Math.Pow(10, (lavg / littleq)));

            // add values to Peak Exceedances
            if (profileRecord.LasMax > cumulativeRecord.D3ExceedanceLevel)
                genericRecord.LasExceedance.AddSeconds(profileRecord.SampleSeconds);
        }


        /// <summary>
        /// Converts the sums gathered by AddEnergy into final values in place. A second call would
        /// take logarithms of already converted levels, so it must run only once.
        /// </summary>
        public void Recalculate(CumulativeRecord cumulativeRecord)
        {
            // Dividing an exchange rate by log10(2) gives decibels per decade of time: 3 dB gives
            // about 9.97 and 5 dB about 16.61.
            const double LOG_2 = 0.30102999566398119521373889472449;    // Math.Log10(2)

            DosimeterEnergyRecordD1 record1;
            DosimeterEnergyRecordGeneric record2;
            DosimeterEnergyRecordGeneric record3;

            double littleq = CumulativeRecord.GetLittleQ(CumulativeRecord.EExchangeRate.Q5);

            double exposureSeconds = (double)this.SampleSeconds;
            // Projections use the longer of measured time and planned work duration, e.g. 4 h
            // measured with an 8 h plan projects over 28800 s; a longer measurement is never
            // shortened.
            double projectedSeconds = Math.Max((double)this.SampleSeconds, cumulativeRecord.ProjectedWorkDuration.GetTotalSeconds());

            if (this.SampleCount > 0)
            {
                // Percentage of samples with motion
                MotionIndex = (double)MotionCount * 100.0 / (double)SampleCount;
                // Example: 3 moved samples out of 40 give 7.5.
                MotionIndex = ApplicationHelper.RoundDouble(MotionIndex, 1);


                // D1 gets the full level set here; D2 and D3 below only get Lavg, Twa and Dose.
                record1 = this.DosimeterEnergyRecords[0] as DosimeterEnergyRecordD1;
                littleq = CumulativeRecord.GetLittleQ(cumulativeRecord.D1ExchangeRate);
                double exchangeRate = CumulativeRecord.GetExactExchangeRate(cumulativeRecord.D1ExchangeRate);

                // Mean energy per second back to decibels; SampleSeconds and exposureSeconds are
                // the same value.
                record1.Laeq = 10.0 * Math.Log10(record1.Laeq / (double)SampleSeconds);
                // Rounded before use, so every value derived from Laeq below uses the one-decimal
                // level.
                record1.Laeq = ApplicationHelper.RoundDouble(record1.Laeq, 1);

                record1.Lceq = 10.0 * Math.Log10(record1.Lceq / (double)SampleSeconds);
                record1.Lceq = ApplicationHelper.RoundDouble(record1.Lceq, 1);

                // 28800 s is 8 h: 4 h at 90 dB gives 90 + 10·log10(0.5) ≈ 87.0 dB.
                record1.Lex8Hrs = record1.Laeq + 10.0 * Math.Log10(exposureSeconds / 28800.0);
                record1.Lex8HrsProjected = record1.Laeq + 10.0 * Math.Log10(projectedSeconds / 28800.0);

                // LEPd takes the same value as the 8-hour level.
                record1.Lepd = record1.Lex8Hrs;
                record1.LepdProjected = record1.Lex8HrsProjected;

                // Exposure level referred to one second: 90 dB over 100 s gives 110 dB.
                record1.Lae = record1.Laeq + 10.0 * Math.Log10(exposureSeconds / 1.0);

                // Squared 20 µPa reference pressure times seconds times the energy ratio gives
                // Pa²s; the leading factor is 1/3600, turning it into Pa²h.
                record1.Pa2Hrs = 0.0002777777777777778 * (Math.Pow(0.00002, 2) * exposureSeconds) * Math.Pow(10.0, record1.Laeq / 10.0);


                record1.Pa2Sec = Math.Pow(0.00002, 2) * exposureSeconds * Math.Pow(10.0, record1.Laeq / 10.0);


                // Percentage of the allowed energy at the ISO criterion: 8 h at exactly the
                // criterion gives 100, and 4 h at criterion plus 3 dB gives 99.8.
                record1.IsoDose = 100.0 * (exposureSeconds / 28800.0) * Math.Pow(10.0, ((record1.Laeq - cumulativeRecord.D1IsoCriterion) / 10.0));
                record1.IsoDose = ApplicationHelper.RoundDouble(record1.IsoDose, 1);

                record1.IsoDoseProjected = 100.0 * (projectedSeconds / 28800.0) * Math.Pow(10.0, ((record1.Laeq - cumulativeRecord.D1IsoCriterion) / 10.0));
                record1.IsoDoseProjected = ApplicationHelper.RoundDouble(record1.IsoDoseProjected, 1);

                // Whole-number points equal to the ISO dose rounded to zero decimals.
                record1.IsoExposurePoints = ApplicationHelper.RoundDouble(record1.IsoDose, 0); // ISO Dose is same as ISO exposure points.
                record1.IsoExposurePointsProjected = ApplicationHelper.RoundDouble(record1.IsoDoseProjected, 0);

                // No exposure above threshold gives no Lavg.
                if (record1.Lavg <= 0.0)
                {
                    // No sample reached the threshold; NaN then carries into Twa8Hrs and Dose
                    // below, which also become NaN.
                    record1.Lavg = Double.NaN;
                }
                else
                {
                    // Inverse of the AddEnergy term: littleq·log10 of the mean per second over all
                    // exposure seconds.
                    record1.Lavg = littleq * Math.Log10(record1.Lavg / exposureSeconds);
                    record1.Lavg = ApplicationHelper.RoundDouble(record1.Lavg, 1);
                }

                // Twa 8 is Lavg + q * Log10(Delta t / 28800.0)
                record1.Twa8Hrs = (record1.Lavg + (exchangeRate / LOG_2) * Math.Log10(exposureSeconds / 28800.0));
                // Shifts Lavg to an 8-hour reference with q = exchangeRate/log10(2); at a 5 dB
                // rate, 4 h of exposure lowers it by 5 dB.
                record1.Twa8HrsProjected = (record1.Lavg + (exchangeRate / LOG_2) * Math.Log10(projectedSeconds / 28800.0));

                // Dose = 100 * SecDur/28800 * 10^((Lavg - criterion) / q)
                record1.Dose = 100 * (exposureSeconds / 28800.0) * Math.Pow(10.0, ((record1.Lavg - cumulativeRecord.D1Criterion) / ((exchangeRate / LOG_2))));
                // Example: 8 h at a 5 dB rate with Lavg 5 dB over the criterion gives
                // 100·10^(5/16.61) = 200 percent.
                record1.Dose = ApplicationHelper.RoundDouble(record1.Dose, 1);

                record1.DoseProjected = 100 * (projectedSeconds / 28800.0) * Math.Pow(10.0, ((record1.Lavg - cumulativeRecord.D1Criterion) / ((exchangeRate / LOG_2))));
                record1.DoseProjected = ApplicationHelper.RoundDouble(record1.DoseProjected, 1);



                // *********** start of block repeated for second dosimeter

                record2 = this.DosimeterEnergyRecords[1];
                // Same steps as D1 with D2's exchange rate and criterion; exposureSeconds and
                // projectedSeconds are shared by all three dosimeters.
                littleq = CumulativeRecord.GetLittleQ(cumulativeRecord.D2ExchangeRate);
                exchangeRate = CumulativeRecord.GetExactExchangeRate(cumulativeRecord.D2ExchangeRate);

                if (record2.Lavg <= 0.0)
                {
                    record2.Lavg = Double.NaN;
                }
                else
                {
                    record2.Lavg = littleq * Math.Log10(record2.Lavg / exposureSeconds);
                    record2.Lavg = ApplicationHelper.RoundDouble(record2.Lavg, 1);
                }

                // Twa 8 is Lavg + q * Log10(Delta t / 28800.0)
                record2.Twa8Hrs = (record2.Lavg + (exchangeRate / LOG_2) * Math.Log10(exposureSeconds / 28800.0));
                record2.Twa8HrsProjected = (record2.Lavg + (exchangeRate / LOG_2) * Math.Log10(projectedSeconds / 28800.0));


                // Dose = 100 * SecDur/28800 * 10^((Lavg - criterion) / q)
                record2.Dose = 100.0 * (exposureSeconds / 28800.0) * Math.Pow(10.0, ((record2.Lavg - cumulativeRecord.D2Criterion) / ((exchangeRate / LOG_2))));
                record2.Dose = ApplicationHelper.RoundDouble(record2.Dose, 1);

                record2.DoseProjected = 100.0 * (projectedSeconds / 28800.0) * Math.Pow(10.0, ((record2.Lavg - cumulativeRecord.D2Criterion) / ((exchangeRate / LOG_2))));
                record2.DoseProjected = ApplicationHelper.RoundDouble(record2.DoseProjected, 1);

                // *********** third dosimeter

                record3 = this.DosimeterEnergyRecords[2];
                // Third slot repeats the D2 steps with D3's settings.
                littleq = CumulativeRecord.GetLittleQ(cumulativeRecord.D3ExchangeRate);
                exchangeRate = CumulativeRecord.GetExactExchangeRate(cumulativeRecord.D3ExchangeRate);

                if (record3.Lavg <= 0.0)
                {
                    record3.Lavg = Double.NaN;
                }
                else
                {
                    record3.Lavg = littleq * Math.Log10(record3.Lavg / exposureSeconds);
                    record3.Lavg = ApplicationHelper.RoundDouble(record3.Lavg, 1);
                }

                // Twa 8 is Lavg + q * Log10(Delta t / 28800.0)
                record3.Twa8Hrs = (record3.Lavg + (exchangeRate / LOG_2) * Math.Log10(exposureSeconds / 28800.0));
                record3.Twa8HrsProjected = (record3.Lavg + (exchangeRate / LOG_2) * Math.Log10(projectedSeconds / 28800.0));


                // Dose = 100 * SecDur/28800 * 10^((Lavg - criterion) / q)
                record3.Dose = 100.0 * (exposureSeconds / 28800.0) * Math.Pow(10.0, ((record3.Lavg - cumulativeRecord.D3Criterion) / ((exchangeRate / LOG_2))));
                record3.Dose = ApplicationHelper.RoundDouble(record3.Dose, 1);

                record3.DoseProjected = 100.0 * (projectedSeconds / 28800.0) * Math.Pow(10.0, ((record3.Lavg - cumulativeRecord.D3Criterion) / ((exchangeRate / LOG_2))));
                record3.DoseProjected = ApplicationHelper.RoundDouble(record3.DoseProjected, 1);
            }
        }
    }
}
