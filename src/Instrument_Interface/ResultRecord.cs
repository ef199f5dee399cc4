using System.Collections.Generic;
using System.IO;

using ZedGraph;

using Lanrotia.NoiseSafe.View_Configuration;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// An open result: its amendment record (.osr/.omr) with the profile from the binary file
    /// beside it (.osb/.omb), and the chart traces built from that profile.
    /// </summary>
    public class ResultRecord
    {
        public AmmendmentRecordJson AmmendmentRecord { get; set; }

        public List<ProfileRecord> ProfileRecords { get; set; } = new List<ProfileRecord>();

        /// <summary>
        /// The traces in the fixed order of ProfileRecord.BuildProfileLists.
        /// </summary>
        public List<PointPairList> TraceList { get; set; } = new List<PointPairList>();

        /// <summary>
        /// True while the amendment record holds changes that are not written yet.
        /// </summary>
        public bool IsModified { get; set; }

        public ResultRecord()
        {
        }

        /// <summary>
        /// Reads the amendment record at path and the profile of the binary file beside it. Returns
        /// null when the amendment record cannot be read; a missing binary file leaves the profile
        /// empty.
        /// </summary>
        public static ResultRecord Read(string path)
        {
            AmmendmentRecordJson ammendmentRecord = AmmendmentRecordJson.Read(path);
            if (ammendmentRecord == null)
            {
                return null;
            }

            ResultRecord resultRecord = new ResultRecord();
            resultRecord.AmmendmentRecord = ammendmentRecord;

            // The profile file sits beside the result file with the same base name: .osb for .osr
            // results and .omb for anything else.
            string pathProfile = Path.ChangeExtension(path, (Path.GetExtension(path) == ".osr") ? ".osb" : ".omb");
            if (File.Exists(pathProfile))
            {
                resultRecord.ProfileRecords = ProfileRecord.ReadProfile(pathProfile);
                resultRecord.TraceList = ProfileRecord.BuildProfileLists(resultRecord.ProfileRecords);
            }

            return resultRecord;
        }

        public string GetPath()
        {
            return AmmendmentRecord.GetPath();
        }

        /// <summary>
        /// True when the amendment record asks for it, or when the dosimeter settings the result
        /// was calculated with differ from the view's. Dosimeters 2 and 3 count only while the view
        /// shows them.
        /// </summary>
        public bool IsRecalculationRequired(ViewConfig view)
        {
            return AmmendmentRecord.RecalculationRequired || SettingsDiffer(view, view.DosimeterRecords[1].Enabled, view.DosimeterRecords[2].Enabled);
        }

        /// <summary>
        /// Takes the view's dosimeter settings into the cumulative record, ready for Recalculate.
        /// The result counts as modified when a setting changes.
        /// </summary>
        public void UpdateSettingsFromView(ViewConfig view)
        {
            if (SettingsDiffer(view, true, true))
            {
                AmmendmentRecord.CumulativeRecord.UpdateTCQFromView(view);
                IsModified = true;
            }
        }

        /// <summary>
        /// Compares the settings that CumulativeRecord.UpdateTCQFromView takes from the view.
        /// </summary>
        private bool SettingsDiffer(ViewConfig view, bool includeD2, bool includeD3)
        {
            CumulativeRecord fromView = new CumulativeRecord();
            fromView.UpdateTCQFromView(view);
            CumulativeRecord result = AmmendmentRecord.CumulativeRecord;

            bool d1Differs = (result.D1Setup != fromView.D1Setup) || (result.D1Threshold != fromView.D1Threshold)
                || (result.D1Criterion != fromView.D1Criterion) || (result.D1ExchangeRate != fromView.D1ExchangeRate)
                || (result.D1IsoCriterion != fromView.D1IsoCriterion) || (result.ProjectedWorkDuration?.Ticks != fromView.ProjectedWorkDuration.Ticks);
            bool d2Differs = (result.D2Setup != fromView.D2Setup) || (result.D2Threshold != fromView.D2Threshold)
                || (result.D2Criterion != fromView.D2Criterion) || (result.D2ExchangeRate != fromView.D2ExchangeRate);
            bool d3Differs = (result.D3Setup != fromView.D3Setup) || (result.D3Threshold != fromView.D3Threshold)
                || (result.D3Criterion != fromView.D3Criterion) || (result.D3ExchangeRate != fromView.D3ExchangeRate);

            return d1Differs || (includeD2 && d2Differs) || (includeD3 && d3Differs);
        }

        /// <summary>
        /// Recalculates the result from its profile with the cumulative record's dosimeter
        /// settings. A sample inside an enabled pause was not measured: it counts for that pause
        /// only. Every other sample counts for the cumulative record and for each exclusion zone
        /// that holds it, and for the inclusion zone unless an enabled exclusion zone holds it.
        /// Disabled pauses and zones still get their own values. Without a profile nothing
        /// changes.
        /// </summary>
        public void Recalculate()
        {
            if (ProfileRecords == null || ProfileRecords.Count == 0)
            {
                return;
            }

            CumulativeRecord cumulativeRecord = AmmendmentRecord.CumulativeRecord;
            EnergyRecord measurement = new EnergyRecord();

            // Energy records hold levels once recalculated, so each calculation starts afresh.
            foreach (PauseEventRecord pause in AmmendmentRecord.PauseRecords)
            {
                pause.ClearEnergyRecord();
            }
            foreach (ExclusionZoneRecord zone in AmmendmentRecord.ExclusionZoneRecords)
            {
                zone.ClearEnergyRecord();
            }
            foreach (InclusionZoneRecord zone in AmmendmentRecord.InclusionZoneRecord)
            {
                zone.ClearEnergyRecord();
            }

            foreach (ProfileRecord profileRecord in ProfileRecords)
            {
                double time = profileRecord.SampleTime.ToOADate();

                bool paused = false;
                foreach (PauseEventRecord pause in AmmendmentRecord.PauseRecords)
                {
                    if (pause.ContainsEnergyTime(time))
                    {
                        pause.AddEnergy(profileRecord, cumulativeRecord);
                        paused |= pause.Enabled;
                    }
                }
                if (paused)
                {
                    continue;
                }

                measurement.AddEnergy(profileRecord, cumulativeRecord);

                bool excluded = false;
                foreach (ExclusionZoneRecord zone in AmmendmentRecord.ExclusionZoneRecords)
                {
                    if (zone.ContainsEnergyTime(time))
                    {
                        zone.AddEnergy(profileRecord, cumulativeRecord);
                        excluded |= zone.Enabled;
                    }
                }
                if (!excluded)
                {
                    foreach (InclusionZoneRecord zone in AmmendmentRecord.InclusionZoneRecord)
                    {
                        zone.AddEnergy(profileRecord, cumulativeRecord);
                    }
                }
            }

            foreach (PauseEventRecord pause in AmmendmentRecord.PauseRecords)
            {
                pause.RecalculateEnergy(cumulativeRecord);
            }
            foreach (ExclusionZoneRecord zone in AmmendmentRecord.ExclusionZoneRecords)
            {
                zone.RecalculateEnergy(cumulativeRecord);
            }
            foreach (InclusionZoneRecord zone in AmmendmentRecord.InclusionZoneRecord)
            {
                zone.RecalculateEnergy(cumulativeRecord);
            }

            measurement.Recalculate(cumulativeRecord);
            if (measurement.SampleCount > 0)
            {
                CopyToCumulativeRecord(measurement, cumulativeRecord);
            }

            AmmendmentRecord.RecalculationRequired = false;
        }

        /// <summary>
        /// Copies the values a profile yields into the cumulative record. Values only the
        /// instrument measures (LAIeq, LApk, minima, octaves, histograms) are kept.
        /// </summary>
        private static void CopyToCumulativeRecord(EnergyRecord energyRecord, CumulativeRecord cumulativeRecord)
        {
            DosimeterEnergyRecordD1 d1 = energyRecord.DosimeterEnergyRecords[0] as DosimeterEnergyRecordD1;
            DosimeterEnergyRecordGeneric d2 = energyRecord.DosimeterEnergyRecords[1];
            DosimeterEnergyRecordGeneric d3 = energyRecord.DosimeterEnergyRecords[2];

            cumulativeRecord.Motion = energyRecord.MotionIndex;

            cumulativeRecord.D1Laeq = d1.Laeq;
            cumulativeRecord.D1Lceq = d1.Lceq;
            cumulativeRecord.D1LceqSubLaeq = d1.Lceq - d1.Laeq;
            cumulativeRecord.D1LcPeak = d1.LcPeak;
            cumulativeRecord.D1LcPeakTime = d1.LcPeakTime;
            cumulativeRecord.D1LzPeak = d1.LzPeak;
            cumulativeRecord.D1LzPeakTime = d1.LzPeakTime;
            cumulativeRecord.D1LafMax = d1.LafMax;
            cumulativeRecord.D1LafMaxTime = d1.LafMaxTime;
            cumulativeRecord.D1LasMax = d1.LasMax;
            cumulativeRecord.D1LasMaxTime = d1.LasMaxTime;
            cumulativeRecord.D1Lex8Hrs = d1.Lex8Hrs;
            cumulativeRecord.D1Lex8HrsProjected = d1.Lex8HrsProjected;
            cumulativeRecord.D1Lepd = d1.Lepd;
            cumulativeRecord.D1LepdProjected = d1.LepdProjected;
            cumulativeRecord.D1Lae = d1.Lae;
            cumulativeRecord.D1Pa2Hrs = d1.Pa2Hrs;
            cumulativeRecord.D1Pa2Sec = d1.Pa2Sec;
            cumulativeRecord.D1IsoDose = d1.IsoDose;
            cumulativeRecord.D1IsoDoseProjected = d1.IsoDoseProjected;
            cumulativeRecord.D1IsoExposurePoints = d1.IsoExposurePoints;
            cumulativeRecord.D1IsoExposurePointsProjected = d1.IsoExposurePointsProjected;
            cumulativeRecord.D1Lavg = d1.Lavg;
            cumulativeRecord.D1Twa8Hrs = d1.Twa8Hrs;
            cumulativeRecord.D1Twa8HrsProjected = d1.Twa8HrsProjected;
            cumulativeRecord.D1Dose = d1.Dose;
            cumulativeRecord.D1DoseProjected = d1.DoseProjected;
            cumulativeRecord.D1LasExceedance = d1.LasExceedance;

            cumulativeRecord.D2Lavg = d2.Lavg;
            cumulativeRecord.D2Twa8Hrs = d2.Twa8Hrs;
            cumulativeRecord.D2Twa8HrsProjected = d2.Twa8HrsProjected;
            cumulativeRecord.D2Dose = d2.Dose;
            cumulativeRecord.D2DoseProjected = d2.DoseProjected;
            cumulativeRecord.D2LasExceedance = d2.LasExceedance;

            cumulativeRecord.D3Lavg = d3.Lavg;
            cumulativeRecord.D3Twa8Hrs = d3.Twa8Hrs;
            cumulativeRecord.D3Twa8HrsProjected = d3.Twa8HrsProjected;
            cumulativeRecord.D3Dose = d3.Dose;
            cumulativeRecord.D3DoseProjected = d3.DoseProjected;
            cumulativeRecord.D3LasExceedance = d3.LasExceedance;
        }
    }
}
