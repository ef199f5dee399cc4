/*
 * Describes a pause event together with copies of the noise results accumulated over it for three
 * dosimeters. D1 carries the full set of levels, while D2 and D3 carry only average, TWA, dose and
 * exceedance values. Every constructor runs Initialise, which marks the record as a pause, enables
 * it and gives it an empty EnergyRecord. Profile and cumulative data are fed in through AddEnergy.
 * RecalculateEnergy then has the EnergyRecord recompute and copies its results into the flat
 * properties. The static WriteEvents helpers write a list of records to a binary stream in order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
	public class PauseEventRecord : EventRecord
	{
		#region Properties

		/// <summary>
		/// Set to true by Initialise; the CSV constructor overwrites it from the source record.
		/// </summary>
		public bool Enabled { get; set; }

        public string D1Conditions { get; set; }
        public double D1Laeq { get; set; }
        public double D1Lceq { get; set; }
        /// <summary>
        /// Filled by RecalculateEnergy as D1Lceq minus D1Laeq; for example, 88.0 - 85.5 gives 2.5.
        /// </summary>
        public double D1LceqSubLaeq { get; set; }

        public double D1LcPeak { get; set; }
        public DateTime D1LcPeakTime { get; set; }
        /// <summary>
        /// Shows the level to one decimal place, followed by a tab and the time of that peak.
        /// </summary>
        public string D1LcPeakAndTime => $"{D1LcPeak:N1} dB \t({D1LcPeakTime})";

        public double D1LzPeak { get; set; }
        public DateTime D1LzPeakTime { get; set; }
        public string D1LzPeakAndTime => $"{D1LzPeak:N1} dB \t({D1LzPeakTime})";

        public double D1LafMax { get; set; }
        public DateTime D1LafMaxTime { get; set; }
        public string D1LafMaxAndTime => $"{D1LafMax:N1} dB \t({D1LafMaxTime})";

        public double D1LasMax { get; set; }
        public DateTime D1LasMaxTime { get; set; }
        public string D1LasMaxAndTime => $"{D1LasMax:N1} dB \t({D1LasMaxTime})";

        public double D1Lex8Hrs { get; set; }
        public double D1Lex8HrsProjected { get; set; }

        public double D1Lepd { get; set; }

        public double D1LepdProjected { get; set; }

        public double D1Lae { get; set; }

        public double D1Pa2Hrs { get; set; }

        public double D1Pa2Sec { get; set; }

        public double D1IsoDose { get; set; }

        public double D1IsoDoseProjected { get; set; }

        public double D1IsoExposurePoints { get; set; }

        public double D1IsoExposurePointsProjected { get; set; }

        public double D1Lavg { get; set; }
        public double D1Twa8Hrs { get; set; }
        public double D1Twa8HrsProjected { get; set; }
        public double D1Dose { get; set; }
        public double D1DoseProjected { get; set; }
        public OneDayTimeSpan D1LasExceedance { get; set; }

        public string D2Conditions { get; set; }
        public double D2Lavg { get; set; }
        public double D2Twa8Hrs { get; set; }
        public double D2Twa8HrsProjected { get; set; }
        public double D2Dose { get; set; }
        public double D2DoseProjected { get; set; }
        public OneDayTimeSpan D2LasExceedance { get; set; }

        public string D3Conditions { get; set; }
        public double D3Lavg { get; set; }
        public double D3Twa8Hrs { get; set; }
        public double D3Twa8HrsProjected { get; set; }
        public double D3Dose { get; set; }
        public double D3DoseProjected { get; set; }
        public OneDayTimeSpan D3LasExceedance { get; set; }
        public EnergyRecord EnergyRecord { get; set; }

        public void ClearEnergyRecord()
		{
			// Replaces the current record instead of emptying it, so energy added before this call
			// no longer counts.
			EnergyRecord = new EnergyRecord();
        }

		/// <summary>
		/// Requires EnergyRecord to be set; every constructor calls ClearEnergyRecord through
		/// Initialise.
		/// </summary>
		public void AddEnergy(ProfileRecord profileRecord, CumulativeRecord cumulativeRecord)
		{
			EnergyRecord.AddEnergy(profileRecord, cumulativeRecord);
        }

		public void RecalculateEnergy(CumulativeRecord cumulativeRecord)
		{
            // Runs before the copy below so the dosimeter records are recalculated from
            // cumulativeRecord before their values are read.
            EnergyRecord.Recalculate(cumulativeRecord);
            // Element 0 must be a DosimeterEnergyRecordD1, because the as cast turns any other
            // type into null and the first property read below then throws. The indexes used in
            // this method need at least three dosimeter records.
            var d1Record = EnergyRecord.DosimeterEnergyRecords[0] as DosimeterEnergyRecordD1;

            // The conditions text comes from the cumulative record, not from the energy record.
            D1Conditions = cumulativeRecord.D1Conditions;
            D1Laeq = d1Record.Laeq;
            D1Lceq = d1Record.Lceq;
            D1LceqSubLaeq = D1Lceq - D1Laeq;
            D1LcPeak = d1Record.LcPeak;
            D1LcPeakTime = d1Record.LcPeakTime;
            D1LzPeak = d1Record.LzPeak;
            D1LzPeakTime = d1Record.LzPeakTime;
            D1LafMax = d1Record.LafMax;
            D1LafMaxTime = d1Record.LafMaxTime;
            D1LasMax = d1Record.LasMax;
            D1LasMaxTime = d1Record.LasMaxTime;
            D1Lex8Hrs = d1Record.Lex8Hrs;
            D1Lex8HrsProjected = d1Record.Lex8HrsProjected;
            D1Lepd = d1Record.Lepd;
            D1LepdProjected = d1Record.LepdProjected;
            D1Lae = d1Record.Lae;
            D1Pa2Hrs = d1Record.Pa2Hrs;
            D1Pa2Sec = d1Record.Pa2Sec;
            D1IsoDose = d1Record.IsoDose;
            D1IsoDoseProjected = d1Record.IsoDoseProjected;
            D1IsoExposurePoints = d1Record.IsoExposurePoints;
            D1IsoExposurePointsProjected = d1Record.IsoExposurePointsProjected;
			D1Lavg = d1Record.Lavg;
			D1Twa8Hrs = d1Record.Twa8Hrs;
			D1Twa8HrsProjected = d1Record.Twa8HrsProjected;
			D1Dose = d1Record.Dose;
			D1DoseProjected = d1Record.DoseProjected;
			D1LasExceedance = d1Record.LasExceedance;

			// D2 and D3 are used without the D1 cast, and only their average, TWA, dose and
			// exceedance values are copied.
			var d2Record = EnergyRecord.DosimeterEnergyRecords[1];

            D2Conditions = cumulativeRecord.D2Conditions;
            D2Lavg = d2Record.Lavg;
			D2Twa8Hrs = d2Record.Twa8Hrs;
			D2Twa8HrsProjected = d2Record.Twa8HrsProjected;
			D2Dose = d2Record.Dose;
			D2DoseProjected = d2Record.DoseProjected;
			D2LasExceedance = d2Record.LasExceedance;

			var d3Record = EnergyRecord.DosimeterEnergyRecords[2];

            D3Conditions = cumulativeRecord.D3Conditions;
            D3Lavg = d3Record.Lavg;
			D3Twa8Hrs = d3Record.Twa8Hrs;
			D3Twa8HrsProjected = d3Record.Twa8HrsProjected;
			D3Dose = d3Record.Dose;
			D3DoseProjected = d3Record.DoseProjected;
			D3LasExceedance = d3Record.LasExceedance;
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Default Constructor
		/// </summary>
		public PauseEventRecord()
		{
			Initialise();
		}

		/// <summary>
		/// Read binary constructor
		/// </summary>
		/// <param name="brIn">object to read event record</param>
		public PauseEventRecord(BinaryReader brIn) :
			base(brIn)
		{
			// Initialise runs after base(brIn), so the pause type, the enabled flag and a fresh
			// EnergyRecord hold whatever the base constructor set.
			Initialise();
		}

		public PauseEventRecord(CsvEventPauseRecord record)
		{
			Initialise();
			// A null CSV record leaves the defaults from Initialise, and valid is not set.
			if (record != null)
			{
				Enabled = record.Enabled;
				// End time is start plus duration: a 10:00:00 start with a 00:15:00 duration ends
				// at 10:15:00.
				EndTime = record.StartTime.AddTicks(record.Duration.Ticks); ;
				EventIndex = record.EventIndex;
				FileEventIndex = record.FileEventIndex;
				StartTime = record.StartTime;
				// The record is marked valid only after the CSV fields have been copied.
				valid = true;
			}
		}

		private void Initialise()
		{
			EventType = EEventType.ET_PAUSE;
			ClearEnergyRecord();
			Enabled = true;
		}
		#endregion Constructors

		#region Public Methods

		public static bool WriteEvents(List<PauseEventRecord> records, BinaryWriter bwOut)
		{
			// A null list counts as failure, while an empty list writes nothing and returns true.
			if (records == null)
			{
				return false;
			}

			foreach (var record in records)
			{
				// Stops at the first record whose Write fails; records already written stay in the
				// stream.
				if (!record.Write(bwOut))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Uses the same loop and results as the List overload, for a data-bound list.
		/// </summary>
		public static bool WriteEvents(BindingList<PauseEventRecord> records, BinaryWriter bwOut)
		{
			if (records == null)
			{
				return false;
			}

			foreach (var record in records)
			{
				if (!record.Write(bwOut))
				{
					return false;
				}
			}
			return true;
		}

		public override List<List<string>> GetText(string indent)
		{
			// The base result holds captions at index 0 and their values at index 1.
			var result = base.GetText(indent);

			var captions = result[0];
			var values = result[1];

			// EventIndex is zero-based, so the first pause is labelled 1; the blank value keeps
			// the caption and value lists the same length.
			captions.Insert(0, String_Resources.SRProfile.PauseLabelFormat(EventIndex + 1));
			values.Insert(0, "");

			return result;
		}
		#endregion Public Methods
	}
}
