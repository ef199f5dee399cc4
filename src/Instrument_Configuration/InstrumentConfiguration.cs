/*
 * Edits one instrument configuration record through a scrollable form built in code, opens and
 * saves it as a file, and fetches it from or sends it to an instrument. The layout helpers place
 * each heading and labelled row below the previous one by advancing _nextRowTop. BindControls then
 * pairs every control with two closures: one copies the record's value into the control and one
 * copies it back. Because the closures read _configRecord each time they run, replacing the record
 * and calling MapRecordToGui is enough to show another record, while Save, Save As and Write call
 * MapGuiToRecord first. Device work goes through MainForm: a button stores a pending operation and
 * starts a background search, MainForm later calls TriggerPendingOperation, and RunOperation
 * starts one ConfigurationWorker, whose completion handler disposes it and reports the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Image_Resources;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.Search_Results;
using Lanrotia.NoiseSafe.String_Resources;
using Telerik.WinControls.UI;

namespace Lanrotia.NoiseSafe.Instrument_Configuration
{
    /// <summary>
    /// The "Instrument Configuration" page. It edits one ConfigRecord, opens and saves it as an .icf
    /// file, and reads it from or writes it to the instrument. A device operation first asks
    /// MainForm for a silent search; MainForm then calls TriggerPendingOperation, which runs a
    /// ConfigurationWorker on the device picked in the search results.
    /// </summary>
    public partial class InstrumentConfiguration : UserControl
    {
        /// <summary>
        /// Sets the length of every per-dosimeter control array and of the binding loop; the
        /// designer creates the arrays with the same constant, so the two stay in step.
        /// </summary>
        private const int DOSIMETER_COUNT = 3;
        /// <summary>
        /// Number of alarm columns; it must be at least two, because InitializeComponent sets the
        /// texts of alarmLabels[0] and alarmLabels[1] directly.
        /// </summary>
        private const int ALARM_COUNT = 2;

        /// <summary>
        /// Layout in pixels: a row advances _nextRowTop by at least ROW_HEIGHT, controls start
        /// LABEL_WIDTH from the left, and each later column starts COLUMN_WIDTH further right, e.g.
        /// the third dosimeter column at 210 + 2 × 190 = 590.
        /// </summary>
        private const int ROW_HEIGHT = 26;
        private const int LABEL_WIDTH = 210;
        private const int COLUMN_WIDTH = 190;

        /// <summary>
        /// The device operation asked for or running; None means there is nothing pending or
        /// running.
        /// </summary>
        private enum EOperation
        {
            None,
            Read,
            Write
        }

        /// <summary>
        /// The record the controls show. Every binding reads and writes this field, so replacing the
        /// record and calling MapRecordToGui shows the new one.
        /// </summary>
        private ConfigRecord _configRecord = null;
        /// <summary>
        /// The name shown after the page title: the file's name, or SRGeneral.Default for a record
        /// that no file holds yet.
        /// </summary>
        private string _configName = SRGeneral.Default;

        /// <summary>
        /// The operation waiting for the silent search to complete.
        /// </summary>
        private EOperation _pendingOperation = EOperation.None;
        /// <summary>
        /// The operation the worker is running; one at a time.
        /// </summary>
        private EOperation _runningOperation = EOperation.None;
        /// <summary>
        /// Set from RunOperation's prompt argument and read by the completion handler, which runs
        /// later, to choose between a message box and a status-bar message.
        /// </summary>
        private bool _promptOnCompletion = true;
        /// <summary>
        /// Non-null exactly while an operation runs; RequestOperation and RunOperation do nothing
        /// while it is set, and the completion handler disposes and clears it.
        /// </summary>
        private ConfigurationWorker _configurationWorker = null;

        /// <summary>
        /// Parallel lists filled by the Bind methods in binding order, one action per binding in
        /// each list. The actions look up _configRecord when they run, not when they are bound.
        /// </summary>
        private readonly List<Action> _recordToGui = new List<Action>();
        private readonly List<Action> _guiToRecord = new List<Action>();
        /// <summary>
        /// Top of the next row in settingsPanel, advanced by AddHeading, AddRows and
        /// AddMaskButtons. As a field initializer it is set before InitializeComponent starts
        /// laying out rows.
        /// </summary>
        private int _nextRowTop = 8;

        /// <summary>
        /// Choices of the event and alarm source drop-downs; a member's position here is its item
        /// index in the drop-down, and its name is its key in SRParameterNames.
        /// </summary>
        private static readonly Instrument.EParameterId[] ParameterSources =
        {
            Instrument.EParameterId.Las, Instrument.EParameterId.Laf, Instrument.EParameterId.Laeq,
            Instrument.EParameterId.LcPeak, Instrument.EParameterId.LzPeak, Instrument.EParameterId.LafMax,
            Instrument.EParameterId.LasMax, Instrument.EParameterId.Lavg, Instrument.EParameterId.Twa8Hrs,
            Instrument.EParameterId.Twa8HrsProjected, Instrument.EParameterId.Lepd, Instrument.EParameterId.LepdProjected,
            Instrument.EParameterId.Lex8Hrs, Instrument.EParameterId.Lex8HrsProjected
        };

        /// <summary>
        /// Shows the configuration last loaded (Config.LastInstrumentConfigRecordLoaded). When that
        /// file cannot be read, a default record is shown that Save writes to the same path.
        /// </summary>
        public InstrumentConfiguration()
        {
            // InitializeComponent creates the control arrays that BindControls indexes, so it must
            // come first; the record is shown only after both, since SetConfigRecord runs the
            // bindings.
            InitializeComponent();
            BindControls();

            string path = MainForm.Instance.Config.LastInstrumentConfigRecordLoaded;
            // File.Exists is false for a missing file or a null or empty path, and a null from
            // ConfigRecord.Read means the file could not be read; both cases take the default
            // branch.
            ConfigRecord record = File.Exists(path) ? ConfigRecord.Read(path) : null;
            if (record != null)
            {
                SetConfigRecord(record, Path.GetFileNameWithoutExtension(path));
            }
            else
            {
                record = new ConfigRecord();
                record.SetPath(path);
                SetConfigRecord(record, SRGeneral.Default);
            }
        }

        #region Layout

        /// <summary>
        /// A bold label with 6 pixels of space above it; the next row starts 32 pixels lower. With
        /// _nextRowTop at 8, the heading is drawn at y 14 and the next row starts at y 40.
        /// </summary>
        private void AddHeading(string text)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Font = new Font(this.Font, FontStyle.Bold);
            label.Location = new Point(8, _nextRowTop + 6);
            label.Text = text;
            this.settingsPanel.Controls.Add(label);
            _nextRowTop += ROW_HEIGHT + 6;
        }

        /// <summary>
        /// Single-column form of AddRows that returns its one control.
        /// </summary>
        private T AddRow<T>(string text) where T : Control, new()
        {
            return AddRows<T>(text, 1)[0];
        }

        /// <summary>
        /// Adds a labelled row with one control per column; a list box row is as tall as its list.
        /// </summary>
        private T[] AddRows<T>(string text, int columns) where T : Control, new()
        {
            // The label sits 3 pixels below the row top so that its text lines up with the
            // controls beside it.
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(20, _nextRowTop + 3);
            label.Text = text;
            this.settingsPanel.Controls.Add(label);

            T[] controls = new T[columns];
            for (int column = 0; column < columns; column++)
            {
                // The new() constraint lets one helper create every control type; each control is
                // COLUMN_WIDTH - 10 = 180 wide, which leaves a gap between columns.
                T control = new T();
                control.Location = new Point(LABEL_WIDTH + column * COLUMN_WIDTH, _nextRowTop);
                control.Width = COLUMN_WIDTH - 10;
                if (control is ComboBox comboBox)
                {
                    // DropDownList allows no free text, so SelectedIndex is either -1 or an index
                    // into the values that BindChoice pairs with the items.
                    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else if (control is CheckedListBox listBox)
                {
                    listBox.CheckOnClick = true;
                    // The list is 17 × 16 = 272 pixels tall; CheckOnClick toggles an item on the
                    // first click instead of first selecting it.
                    listBox.Height = 17 * 16;
                }
                this.settingsPanel.Controls.Add(control);
                controls[column] = control;
            }
            // The row is as tall as its first control plus 4, but at least ROW_HEIGHT, so a list
            // box row advances 276. columns must be at least 1, because controls[0] is read here.
            _nextRowTop += Math.Max(ROW_HEIGHT, controls[0].Height + 4);
            return controls;
        }

        /// <summary>
        /// Adds ShowAll and ShowNone buttons under each list; each button's Tag is its list.
        /// </summary>
        private void AddMaskButtons(CheckedListBox[] lists)
        {
            // Each list gets two half-width buttons, ShowAll over the left half and ShowNone over
            // the right; under a 180-pixel list they are 88 wide at offsets 0 and 90. All pairs
            // share one top, and _nextRowTop advances once after all lists.
            foreach (CheckedListBox list in lists)
            {
                for (int i = 0; i < 2; i++)
                {
                    Button button = new Button();
                    button.Location = new Point(list.Left + i * (list.Width / 2), _nextRowTop);
                    button.Size = new Size(list.Width / 2 - 2, 24);
                    button.Text = (i == 0) ? SRInstrumentConfiguration.ShowAll : SRInstrumentConfiguration.ShowNone;
                    button.Tag = list;
                    // The cast gives the conditional operator a delegate type. Both handlers find
                    // their list through Tag, so one pair of handlers serves every list.
                    button.Click += new EventHandler((i == 0) ? (EventHandler)ShowAllButton_Click : ShowNoneButton_Click);
                    this.settingsPanel.Controls.Add(button);
                }
            }
            _nextRowTop += ROW_HEIGHT + 4;
        }

        private void ShowAllButton_Click(object sender, EventArgs e)
        {
            // Only the check boxes change; the record gets the new mask at the next
            // MapGuiToRecord, which runs on Save, Save As or Write.
            CheckedListBox list = (CheckedListBox)((Button)sender).Tag;
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, true);
        }

        private void ShowNoneButton_Click(object sender, EventArgs e)
        {
            CheckedListBox list = (CheckedListBox)((Button)sender).Tag;
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, false);
        }

        #endregion

        #region Bindings between the controls and the record

        /// <summary>
        /// Fills every drop-down and ties each control to its setting of _configRecord.
        /// </summary>
        private void BindControls()
        {
            // Values and texts are paired by position: a ProfileInterval of 1 selects the first
            // item and 60 the second.
            BindChoice(profileIntervalDropDown, () => _configRecord.ProfileInterval, v => _configRecord.ProfileInterval = v,
                new[] { 1, 60 }, SRInstrumentConfiguration.OneSecondProfile, SRInstrumentConfiguration.OneMinuteProfile);
            // The calibration level is a double in the record and a decimal in the control, shown
            // with one decimal place.
            BindNumber(calibrationLevelUpDown, 1, () => (decimal)_configRecord.CalibrationLevel, v => _configRecord.CalibrationLevel = (double)v);
            BindText(userTextLine1TextBox, () => _configRecord.UserTextLine1, v => _configRecord.UserTextLine1 = v);
            BindText(userTextLine2TextBox, () => _configRecord.UserTextLine2, v => _configRecord.UserTextLine2 = v);
            BindChoice(configurationMenuDropDown, () => _configRecord.ConfigurationMenu, v => _configRecord.ConfigurationMenu = v,
                new[] { ConfigRecord.EConfigurationMenu.Enabled, ConfigRecord.EConfigurationMenu.ClockOnly, ConfigRecord.EConfigurationMenu.Disabled },
                SRInstrumentConfiguration.Enabled, SRInstrumentConfiguration.ConfigurationMenuClockOnly, SRInstrumentConfiguration.Disabled);
            BindOnOff(pauseDropDown, () => _configRecord.PauseEnabled, v => _configRecord.PauseEnabled = v);
            BindOnOff(autoLockDropDown, () => _configRecord.AutoLockEnabled, v => _configRecord.AutoLockEnabled = v);

            BindChoice(displaySizeDropDown, () => _configRecord.Display.Size, v => _configRecord.Display.Size = v,
                new[] { Instrument.ESize.Compact, Instrument.ESize.Large },
                SRInstrumentConfiguration.DisplaySizeCompact, SRInstrumentConfiguration.DisplaySizeLarge);
            BindChoice(displayTimeoutDropDown, () => _configRecord.Display.Timeout, v => _configRecord.Display.Timeout = v,
                new[] { Instrument.ETimeout.Seconds5, Instrument.ETimeout.Seconds10, Instrument.ETimeout.Seconds20, Instrument.ETimeout.Minutes1, Instrument.ETimeout.Minutes5, Instrument.ETimeout.AlwaysOn },
                SRInstrumentConfiguration.Seconds5, SRInstrumentConfiguration.Seconds10, SRInstrumentConfiguration.Seconds20,
                SRInstrumentConfiguration.Minutes1, SRInstrumentConfiguration.Minutes5, SRInstrumentConfiguration.DisplayTimeoutAlwaysOn);
            BindChoice(displayScrollingDropDown, () => _configRecord.Display.Scrolling, v => _configRecord.Display.Scrolling = v,
                new[] { Instrument.EScrolling.Keypress, Instrument.EScrolling.Automatic },
                SRInstrumentConfiguration.DisplayScrollingKeyPress, SRInstrumentConfiguration.DisplayScrollingAutomatic);

            BindOnOff(octaveDropDown, () => _configRecord.Octaves.Enabled, v => _configRecord.Octaves.Enabled = v);
            BindChoice(octaveFrequencyWeightingDropDown, () => _configRecord.Octaves.FrequencyWeighting, v => _configRecord.Octaves.FrequencyWeighting = v,
                new[] { Instrument.EOctaveFrequencyWeighting.A, Instrument.EOctaveFrequencyWeighting.Z },
                SRInstrumentConfiguration.FrequencyWeightedA, SRInstrumentConfiguration.FrequencyWeightedZ);
            BindChoice(octaveTimeWeightingDropDown, () => _configRecord.Octaves.TimeWeighting, v => _configRecord.Octaves.TimeWeighting = v,
                new[] { Instrument.EOctaveTimeWeighting.Fast, Instrument.EOctaveTimeWeighting.Slow },
                SRInstrumentConfiguration.TimeWeightedFast, SRInstrumentConfiguration.TimeWeightedSlow);

            // The instrument takes the custom settings of each dosimeter with its set-up selection
            // (ConfigurationWorker reads and writes the CUSTOM record), so those are what is edited.
            for (int index = 0; index < DOSIMETER_COUNT; index++)
            {
                // Per-pass copy for the closures. A for loop has one variable for all passes, so
                // lambdas capturing index would all see DOSIMETER_COUNT when they run later and
                // would index past the arrays.
                int i = index;
                // Fetched on every call rather than once, so the bindings follow a replaced
                // _configRecord.
                Func<DosimeterSettingsRecord> custom = () => _configRecord.GetDosimeterSettingsRecord(i, CumulativeRecord.ESetup.CUSTOM);
                // Column titles number the dosimeters from 1.
                dosimeterLabels[i].Text = SRProfile.DosimeterXFormat(i + 1);
                BindOnOff(dosimeterEnabledDropDowns[i], () => _configRecord.Dosimeters[i].Enabled, v => _configRecord.Dosimeters[i].Enabled = v);
                BindChoice(dosimeterSetupDropDowns[i], () => _configRecord.Dosimeters[i].Setup, v => _configRecord.Dosimeters[i].Setup = v,
                    new[] { CumulativeRecord.ESetup.OSHA_HC, CumulativeRecord.ESetup.OSHA_PEL, CumulativeRecord.ESetup.ACGIH, CumulativeRecord.ESetup.MSHA,
                            CumulativeRecord.ESetup.ISO_9612_LEQ, CumulativeRecord.ESetup.ISO_AUS_NZ_LEQ, CumulativeRecord.ESetup.CUSTOM },
                    SRInstrumentConfiguration.OshaHc, SRInstrumentConfiguration.OshaPel, SRInstrumentConfiguration.Acgih, SRInstrumentConfiguration.Msha,
                    SRInstrumentConfiguration.Iso9612Leq, SRInstrumentConfiguration.IsoAusNzLeq, SRInstrumentConfiguration.Custom);
                BindText(dosimeterNameTextBoxes[i], () => custom().Name, v => custom().Name = v);
                // Threshold, criterion and exceedance level are whole decibels: the control shows
                // no decimals, and (int) drops any fraction.
                BindNumber(dosimeterThresholdUpDowns[i], 0, () => custom().Threshold, v => custom().Threshold = (int)v);
                BindNumber(dosimeterCriterionUpDowns[i], 0, () => custom().CriterionLevel, v => custom().CriterionLevel = (int)v);
                BindChoice(dosimeterExchangeRateDropDowns[i], () => custom().ExchangeRate, v => custom().ExchangeRate = v,
                    new[] { CumulativeRecord.EExchangeRate.Q3, CumulativeRecord.EExchangeRate.Q5 }, SRInstrumentConfiguration.Q3, SRInstrumentConfiguration.Q5);
                BindNumber(dosimeterExceedanceUpDowns[i], 0, () => custom().ExceedanceTimeLevel, v => custom().ExceedanceTimeLevel = (int)v);
                BindMask(doseValuesListBoxes[i], typeof(CumulativeRecord.EDisplayedDoseValues), () => (int)custom().DoseValues, v => custom().DoseValues = (CumulativeRecord.EDisplayedDoseValues)v);
            }
            // The first dosimeter is always on: the instrument is never sent its enabled setting.
            dosimeterEnabledDropDowns[0].Enabled = false;
            // Projected work time, ISO criterion and the general values belong to the first dosimeter.
            Func<DosimeterSettingsRecord> first = () => _configRecord.GetDosimeterSettingsRecord(0, CumulativeRecord.ESetup.CUSTOM);
            BindTime(projectedWorkTimeTextBox, () => first().ProjectedWorkTime, v => first().ProjectedWorkTime = v);
            BindNumber(isoCriterionUpDown, 0, () => first().IsoCriterionLevel, v => first().IsoCriterionLevel = (int)v);
            BindMask(generalValuesListBox, typeof(CumulativeRecord.EDisplayedGeneralValues), () => (int)first().GeneralValues, v => first().GeneralValues = (CumulativeRecord.EDisplayedGeneralValues)v);

            BindOnOff(audioNotesDropDown, () => _configRecord.Audio.NotesEnabled, v => _configRecord.Audio.NotesEnabled = v);
            BindOnOff(eventRecordingDropDown, () => _configRecord.Audio.EventRecording.Enabled, v => _configRecord.Audio.EventRecording.Enabled = v);
            BindSource(eventSourceDropDown, () => _configRecord.Audio.EventRecording.Source, v => _configRecord.Audio.EventRecording.Source = v);
            BindNumber(eventTriggerLevelUpDown, 0, () => _configRecord.Audio.EventRecording.TriggerLevel, v => _configRecord.Audio.EventRecording.TriggerLevel = (int)v);
            BindChoice(eventRetriggerDropDown, () => _configRecord.Audio.EventRecording.RetriggerInterval, v => _configRecord.Audio.EventRecording.RetriggerInterval = v,
                new[] { Instrument.ERetriggerInterval.Seconds30, Instrument.ERetriggerInterval.Minutes1, Instrument.ERetriggerInterval.Minutes2,
                        Instrument.ERetriggerInterval.Minutes5, Instrument.ERetriggerInterval.Minutes10, Instrument.ERetriggerInterval.Minutes20 },
                SRInstrumentConfiguration.Seconds30, SRInstrumentConfiguration.Minutes1, SRInstrumentConfiguration.Minutes2,
                SRInstrumentConfiguration.Minutes5, SRInstrumentConfiguration.Minutes10, SRInstrumentConfiguration.Minutes20);

            BindOnOff(visualAlarmsDropDown, () => _configRecord.Alarms.Enabled, v => _configRecord.Alarms.Enabled = v);
            for (int index = 0; index < ALARM_COUNT; index++)
            {
                // Per-pass copy for the closures, as in the dosimeter loop.
                int i = index;
                BindOnOff(alarmEnabledDropDowns[i], () => _configRecord.Alarms.VisualAlarms[i].Enabled, v => _configRecord.Alarms.VisualAlarms[i].Enabled = v);
                BindSource(alarmSourceDropDowns[i], () => _configRecord.Alarms.VisualAlarms[i].Source, v => _configRecord.Alarms.VisualAlarms[i].Source = v);
                BindNumber(alarmLowerUpDowns[i], 0, () => _configRecord.Alarms.VisualAlarms[i].LowerLevel, v => _configRecord.Alarms.VisualAlarms[i].LowerLevel = (int)v);
                BindNumber(alarmUpperUpDowns[i], 0, () => _configRecord.Alarms.VisualAlarms[i].UpperLevel, v => _configRecord.Alarms.VisualAlarms[i].UpperLevel = (int)v);
            }

            BindOnOff(timerDropDown, () => _configRecord.Timers.Enabled, v => _configRecord.Timers.Enabled = v);
            BindChoice(timerModeDropDown, () => _configRecord.Timers.Mode, v => _configRecord.Timers.Mode = v,
                new[] { Instrument.ETimerMode.FixedMeasurementDuration, Instrument.ETimerMode.ProgramTimer },
                SRInstrumentConfiguration.TimerModeFixedMeasurementDuration, SRInstrumentConfiguration.TimerModeProgramTimer);
            BindTime(fixedDurationTextBox, () => _configRecord.Timers.FixedMeasurementDuration, v => _configRecord.Timers.FixedMeasurementDuration = v);
            BindChoice(programStartDayDropDown, () => _configRecord.Timers.ProgramTimer.StartDay, v => _configRecord.Timers.ProgramTimer.StartDay = v,
                new[] { Instrument.EDayOfTheWeek.Monday, Instrument.EDayOfTheWeek.Tuesday, Instrument.EDayOfTheWeek.Wednesday, Instrument.EDayOfTheWeek.Thursday,
                        Instrument.EDayOfTheWeek.Friday, Instrument.EDayOfTheWeek.Saturday, Instrument.EDayOfTheWeek.Sunday },
                SRInstrumentConfiguration.Monday, SRInstrumentConfiguration.Tuesday, SRInstrumentConfiguration.Wednesday, SRInstrumentConfiguration.Thursday,
                SRInstrumentConfiguration.Friday, SRInstrumentConfiguration.Saturday, SRInstrumentConfiguration.Sunday);
            BindTime(programStartTextBox, () => _configRecord.Timers.ProgramTimer.StartTime, v => _configRecord.Timers.ProgramTimer.StartTime = v);
            BindTime(programEndTextBox, () => _configRecord.Timers.ProgramTimer.EndTime, v => _configRecord.Timers.ProgramTimer.EndTime = v);

            BindOnOff(bluetoothDropDown, () => _configRecord.Bluetooth.Enabled, v => _configRecord.Bluetooth.Enabled = v);
        }

        /// <summary>
        /// A drop-down of fixed values. A value the list lacks (e.g. from a newer instrument) shows
        /// no selection and is kept unchanged.
        /// </summary>
        private void BindChoice<T>(ComboBox box, Func<T> get, Action<T> set, T[] values, params string[] texts)
        {
            // The item texts are added only once, here; MapRecordToGui changes just the selection.
            box.Items.AddRange(texts);
            // Array.IndexOf gives -1 for a value not in values, and SelectedIndex -1 clears the
            // selection. In the on/off form, true selects index 0 and false index 1.
            _recordToGui.Add(() => box.SelectedIndex = Array.IndexOf(values, get()));
            // With no selection nothing is written, so a value that the list lacks survives Save
            // and Write.
            _guiToRecord.Add(() => { if (box.SelectedIndex >= 0) set(values[box.SelectedIndex]); });
        }

        private void BindOnOff(ComboBox box, Func<bool> get, Action<bool> set)
        {
            BindChoice(box, get, set, new[] { true, false }, SRInstrumentConfiguration.Enabled, SRInstrumentConfiguration.Disabled);
        }

        private void BindSource(ComboBox box, Func<Instrument.EParameterId> get, Action<Instrument.EParameterId> set)
        {
            // Item texts come from SRParameterNames, looked up by enum member name, so item i
            // names ParameterSources[i].
            BindChoice(box, get, set, ParameterSources, ParameterSources.Select(p => SRParameterNames.ResourceManager.GetString(p.ToString(), SRParameterNames.Culture)).ToArray());
        }

        /// <summary>
        /// A level in dB (0 to 150) with the given number of decimal places.
        /// </summary>
        private void BindNumber(NumericUpDown box, int decimalPlaces, Func<decimal> get, Action<decimal> set)
        {
            // The range is set before any value is mapped in; Minimum keeps the control's default
            // of 0.
            box.DecimalPlaces = decimalPlaces;
            box.Maximum = 150;
            // Setting Value outside Minimum to Maximum throws, so the record's value is clamped:
            // 160 shows as 150 and -5 as 0, and the next MapGuiToRecord writes the clamped number
            // back.
            _recordToGui.Add(() => box.Value = Math.Min(box.Maximum, Math.Max(box.Minimum, get())));
            _guiToRecord.Add(() => set(box.Value));
        }

        private void BindText(TextBox box, Func<string> get, Action<string> set)
        {
            _recordToGui.Add(() => box.Text = get());
            _guiToRecord.Add(() => set(box.Text));
        }

        /// <summary>
        /// A time or duration as "hh:mm", the form the instrument takes; text that is not exactly
        /// "hh:mm" counts as 00:00 (OneDayTimeSpan.ConvertHoursMinutesToMinutes).
        /// </summary>
        private void BindTime(TextBox box, Func<OneDayTimeSpan> get, Action<OneDayTimeSpan> set)
        {
            // Five characters fit "hh:mm" exactly.
            box.MaxLength = 5;
            _recordToGui.Add(() => box.Text = get().ToStringHHMM());
            // Minutes become ticks for OneDayTimeSpan: "08:30" is 510 minutes, and 510 ×
            // 600,000,000 = 306,000,000,000 ticks.
            _guiToRecord.Add(() => set(new OneDayTimeSpan(OneDayTimeSpan.ConvertHoursMinutesToMinutes(box.Text) * TimeSpan.TicksPerMinute)));
        }

        /// <summary>
        /// A bit mask of displayed values, one check box per named flag of the [Flags] enum (None and
        /// All left out), each named by its parameter name.
        /// </summary>
        private void BindMask(CheckedListBox list, Type flags, Func<int> get, Action<int> set)
        {
            // Keeps only single-bit values. b & (b - 1) clears the lowest set bit, so it is 0 only
            // for a power of two: 4 & 3 is 0 and kept, 6 & 5 is 4 and dropped, and 0 is excluded
            // outright. The flags enum must be int-based, because each boxed value is unboxed to
            // int.
            int[] bits = Enum.GetValues(flags).Cast<int>().Where(b => b != 0 && (b & (b - 1)) == 0).ToArray();
            foreach (int bit in bits)
                list.Items.Add(SRParameterNames.ResourceManager.GetString(Enum.GetName(flags, bit), SRParameterNames.Culture));
            // Each item is checked when its bit is set in the record's mask.
            _recordToGui.Add(() => { for (int i = 0; i < bits.Length; i++) list.SetItemChecked(i, (get() & bits[i]) != 0); });
            // The checked bits are distinct powers of two, so their sum equals their bitwise OR;
            // items 0 and 2 of bits 1, 2, 4, 8 give 5. A set bit in the record that has no item is
            // not carried over and ends up cleared.
            _guiToRecord.Add(() => set(list.CheckedIndices.Cast<int>().Sum(i => bits[i])));
        }

        private void MapRecordToGui()
        {
            // Runs the actions in binding order.
            foreach (Action action in _recordToGui)
                action();
        }

        private void MapGuiToRecord()
        {
            foreach (Action action in _guiToRecord)
                action();
        }

        #endregion

        #region Files

        /// <summary>
        /// Shows the record and names it in the page title.
        /// </summary>
        private void SetConfigRecord(ConfigRecord record, string name)
        {
            // The field is set before the bindings run, because they read it.
            _configRecord = record;
            _configName = name;
            MapRecordToGui();
            UpdatePageTitle();
        }

        /// <summary>
        /// The hosting RadPageViewPage's title reads "{InstrumentConfiguration} - {name}".
        /// </summary>
        private void UpdatePageTitle()
        {
            // Parent is null while the constructor runs, so the first title is set from
            // OnParentChanged.
            RadPageViewPage page = this.Parent as RadPageViewPage;
            if (page != null)
            {
                page.Text = String.Format("{0} - {1}", SRInstrumentConfiguration.InstrumentConfiguration, _configName);
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Retitles the hosting page whenever the control is placed in one.
            UpdatePageTitle();
        }

        /// <summary>
        /// Remembers a file read or written, so the next start shows it again.
        /// </summary>
        private void RememberFile(string path)
        {
            // Stored in the setting that the constructor reads at start-up.
            MainForm.Instance.Config.LastInstrumentConfigRecordLoaded = path;
            // Passing the current record again maps it back into the controls and retitles the
            // page with the file's name.
            SetConfigRecord(_configRecord, Path.GetFileNameWithoutExtension(path));
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            ConfigRecord record = new ConfigRecord();
            // The new record's path is in the default folder and named after SRGeneral.New, so
            // Save writes it there without a dialog; the remembered file changes only after a save
            // succeeds.
            record.SetPath(Path.Combine(ApplicationHelper.DefaultInstrumentConfigFolder, SRGeneral.New + ConfigRecord.DEFAULT_CONFIG_EXT));
            SetConfigRecord(record, SRGeneral.New);
        }

        private void OpenButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.CheckFileExists = true;
                dlg.DefaultExt = ConfigRecord.DEFAULT_CONFIG_EXT;
                dlg.Filter = SRGeneral.InstrumentConfigFilterFormat(ConfigRecord.DEFAULT_CONFIG_EXT);
                // The dialog opens in the folder of the record currently shown.
                dlg.InitialDirectory = Path.GetDirectoryName(_configRecord.GetPath());
                dlg.Title = SRGeneral.InstrumentConfigOpenDlgTitle;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                // An unreadable file leaves the current configuration shown.
                ConfigRecord record = ConfigRecord.Read(dlg.FileName);
                if (record != null)
                {
                    // Assigned first, because RememberFile shows whatever _configRecord holds.
                    _configRecord = record;
                    RememberFile(dlg.FileName);
                }
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Copies the edits into the record before it is written; a failed write leaves the
            // title and the remembered file unchanged.
            MapGuiToRecord();
            if (_configRecord.Write())
            {
                RememberFile(_configRecord.GetPath());
            }
        }

        private void SaveAsButton_Click(object sender, EventArgs e)
        {
            // Runs before the dialog, so the record holds the edits even when the dialog is
            // cancelled; either way the record matches the controls.
            MapGuiToRecord();
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = ConfigRecord.DEFAULT_CONFIG_EXT;
                dlg.FileName = Path.GetFileName(_configRecord.GetPath());
                dlg.Filter = SRGeneral.InstrumentConfigFilterFormat(ConfigRecord.DEFAULT_CONFIG_EXT);
                dlg.InitialDirectory = Path.GetDirectoryName(_configRecord.GetPath());
                dlg.Title = SRGeneral.InstrumentConfigSaveAsDlgTitle;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                // Writes to the chosen file; on success the title and the remembered path take
                // that file.
                if (_configRecord.Write(dlg.FileName))
                {
                    RememberFile(dlg.FileName);
                }
            }
        }

        #endregion

        #region Instrument

        private void ReadButton_Click(object sender, EventArgs e)
        {
            RequestOperation(EOperation.Read, SRGeneral.ReadingConfigFromInstrument);
        }

        private void WriteButton_Click(object sender, EventArgs e)
        {
            RequestOperation(EOperation.Write, SRGeneral.WritingConfigToInstrument);
        }

        /// <summary>
        /// Refreshes the device list with a silent search; the operation runs when MainForm calls
        /// TriggerPendingOperation at the end of the search.
        /// </summary>
        private void RequestOperation(EOperation operation, string message)
        {
            // A running worker makes the request do nothing. A second click while the search is
            // still running replaces the pending operation, so the last click wins.
            if (_configurationWorker != null)
                return;

            _pendingOperation = operation;
            MainForm.Instance.StatusBar.UpdateMessage(true, true, message);
            // The search completes in MainForm, which then calls TriggerPendingOperation.
            MainForm.Instance.PerformDeviceSearch(SearchResults.ESearchTrigger.BackgroundRequest);
        }

        /// <summary>
        /// Called by MainForm when the silent search has completed: runs the read or write that
        /// asked for it on the device selected in the search results.
        /// </summary>
        public void TriggerPendingOperation()
        {
            EOperation operation = _pendingOperation;
            // Cleared before running, so a repeated call, or a call after a search that no button
            // asked for, does nothing.
            _pendingOperation = EOperation.None;
            if (operation != EOperation.None)
            {
                // Operations asked for by a button always end with a message box.
                RunOperation(operation, true);
            }
        }

        /// <summary>
        /// Reads the configuration of the device last selected in the search results, without a new
        /// search. With prompt false the outcome shows only on the status bar, not in a message box.
        /// </summary>
        public void ReadInstrumentConfigFromCurrentDevice(bool prompt)
        {
            // Skips _pendingOperation and the search; any pending request is left for
            // TriggerPendingOperation.
            RunOperation(EOperation.Read, prompt);
        }

        private void RunOperation(EOperation operation, bool prompt)
        {
            // Checked here as well, because ReadInstrumentConfigFromCurrentDevice reaches this
            // method without going through RequestOperation.
            if (_configurationWorker != null)
                return;
            SearchWorkerTag device = MainForm.Instance.LastSelectedDeviceInfo;
            if (device == null)
            {
                // With no device, no worker is created and _runningOperation stays None.
                MainForm.Instance.StatusBar.UpdateMessage(true, false, SRInstrumentConfiguration.NoDeviceFound);
                if (prompt)
                    ShowMessage(SRInstrumentConfiguration.NoDeviceFound, false);
                return;
            }

            ConfigurationWorkerArguments args;
            string message;
            if (operation == EOperation.Read)
            {
                args = new ConfigurationWorkerReadArguments() { Details = device };
                message = SRInstrumentConfiguration.ReadConfigFromDeviceFormat(device.SerialNumber);
            }
            else
            {
                // The worker is given _configRecord, so the controls are mapped into it first.
                MapGuiToRecord();
                args = new ConfigurationWorkerWriteArguments() { Details = device, ConfigRecord = _configRecord };
                message = SRInstrumentConfiguration.WriteConfigToDeviceFormat(device.SerialNumber);
            }

            // The operation and the prompt choice are stored before the worker starts, because the
            // completion handler reads them.
            _runningOperation = operation;
            _promptOnCompletion = prompt;
            _configurationWorker = new ConfigurationWorker();
            _configurationWorker.OnReportProgress += new EventHandler(ConfigurationWorker_OnReportProgress);
            _configurationWorker.OnReportComplete += new EventHandler(ConfigurationWorker_OnReportComplete);
            MainForm.Instance.StatusBar.UpdateMessage(true, true, message);
            // Shows the progress bar from the start; ConfigurationWorker_OnReportProgress then
            // passes on each percentage.
            MainForm.Instance.StatusBar.UpdateProgressBar(true, 0, 0, 100);
            _configurationWorker.RunWorkerAsync(args);
        }

        private void ConfigurationWorker_OnReportProgress(object sender, EventArgs e)
        {
            // Events with any other argument type are ignored.
            ProgressChangedEventArgs args = e as ProgressChangedEventArgs;
            if (args != null)
            {
                MainForm.Instance.StatusBar.UpdateProgressBar(true, args.ProgressPercentage, -1, -1);
            }
        }

        /// <summary>
        /// A successful read replaces the shown settings; the file name and path stay, so Save
        /// stores what was read. Each outcome is reported with its message.
        /// </summary>
        private void ConfigurationWorker_OnReportComplete(object sender, EventArgs e)
        {
            RunWorkerCompletedEventArgs args = e as RunWorkerCompletedEventArgs;
            // result is null when the arguments are not completion arguments, when the worker
            // ended with an exception, or when its result has another type; each of these counts
            // as a failure.
            ConfigurationWorkerCompletedArguments result = (args != null && args.Error == null) ? args.Result as ConfigurationWorkerCompletedArguments : null;
            bool success = (result != null) && result.Success;

            // The worker is unhooked, disposed and cleared before the outcome is reported, so the
            // next request is accepted.
            _configurationWorker.OnReportProgress -= new EventHandler(ConfigurationWorker_OnReportProgress);
            _configurationWorker.OnReportComplete -= new EventHandler(ConfigurationWorker_OnReportComplete);
            _configurationWorker.Dispose();
            _configurationWorker = null;

            string message;
            if (_runningOperation == EOperation.Read)
            {
                if (success)
                {
                    ConfigRecord record = ((ConfigurationWorkerReadCompletedArguments)result).ConfigRecord;
                    // The record that was read gets the current path before it is shown; the
                    // remembered file is left as it was.
                    record.SetPath(_configRecord.GetPath());
                    SetConfigRecord(record, _configName);
                }
                message = success ? SRInstrumentConfiguration.ReadSuccessful : SRInstrumentConfiguration.ReadFailure;
            }
            else
            {
                message = success ? SRInstrumentConfiguration.WriteSuccessful : SRInstrumentConfiguration.WriteFailure;
            }
            _runningOperation = EOperation.None;

            // When a message box is going to show the outcome, the status bar goes back to Ready;
            // otherwise the outcome message stays on the status bar.
            MainForm.Instance.StatusBar.UpdateMessage(true, false, _promptOnCompletion ? SRGeneral.Ready : message);
            MainForm.Instance.StatusBar.UpdateProgressBar(false, -1, -1, -1);
            if (_promptOnCompletion)
                ShowMessage(message, success);
        }

        private void ShowMessage(string message, bool success)
        {
            // Success shows the information icon and anything else the exclamation icon, including
            // the no-device case.
            RadMessageBox.Show(this, message, SRGeneral.ApplicationGuiName, MessageBoxButtons.OK,
                success ? ImageResourceHelper.GetDialogIconInformation() : ImageResourceHelper.GetDialogIconExclamation());
        }

        #endregion
    }
}
