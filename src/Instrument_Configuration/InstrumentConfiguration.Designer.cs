using System.Windows.Forms;

namespace Lanrotia.NoiseSafe.Instrument_Configuration
{
    partial class InstrumentConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_configurationWorker != null))
            {
                _configurationWorker.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the button strip and the scrollable panel of labelled settings. The rows are laid
        /// out top to bottom by AddHeading and AddRow; a row with several controls has one column
        /// per dosimeter or per alarm.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.newButton = new System.Windows.Forms.Button();
            this.openButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.saveAsButton = new System.Windows.Forms.Button();
            this.readButton = new System.Windows.Forms.Button();
            this.writeButton = new System.Windows.Forms.Button();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.buttonPanel.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.newButton);
            this.buttonPanel.Controls.Add(this.openButton);
            this.buttonPanel.Controls.Add(this.saveButton);
            this.buttonPanel.Controls.Add(this.saveAsButton);
            this.buttonPanel.Controls.Add(this.readButton);
            this.buttonPanel.Controls.Add(this.writeButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(900, 34);
            this.buttonPanel.TabIndex = 0;
            // 
            // newButton
            // 
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(90, 24);
            this.newButton.TabIndex = 0;
            this.newButton.Text = "New";
            this.newButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // openButton
            // 
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(90, 24);
            this.openButton.TabIndex = 1;
            this.openButton.Text = "Open...";
            this.openButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(90, 24);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // saveAsButton
            // 
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.Size = new System.Drawing.Size(90, 24);
            this.saveAsButton.TabIndex = 3;
            this.saveAsButton.Text = "Save As...";
            this.saveAsButton.Click += new System.EventHandler(this.SaveAsButton_Click);
            // 
            // readButton
            // 
            this.readButton.Name = "readButton";
            this.readButton.Size = new System.Drawing.Size(150, 24);
            this.readButton.TabIndex = 4;
            this.readButton.Text = "Read from Instrument";
            this.readButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // writeButton
            // 
            this.writeButton.Name = "writeButton";
            this.writeButton.Size = new System.Drawing.Size(150, 24);
            this.writeButton.TabIndex = 5;
            this.writeButton.Text = "Write to Instrument";
            this.writeButton.Click += new System.EventHandler(this.WriteButton_Click);
            // 
            // settingsPanel
            // 
            this.settingsPanel.AutoScroll = true;
            this.settingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.TabIndex = 1;

            this.AddHeading("General");
            this.profileIntervalDropDown = this.AddRow<ComboBox>("Profile interval");
            this.calibrationLevelUpDown = this.AddRow<NumericUpDown>("Calibration level (dB)");
            this.userTextLine1TextBox = this.AddRow<TextBox>("User text line 1");
            this.userTextLine2TextBox = this.AddRow<TextBox>("User text line 2");
            this.configurationMenuDropDown = this.AddRow<ComboBox>("Configuration menu");
            this.pauseDropDown = this.AddRow<ComboBox>("Pause");
            this.autoLockDropDown = this.AddRow<ComboBox>("Auto-lock");

            this.AddHeading("Display");
            this.displaySizeDropDown = this.AddRow<ComboBox>("Display size");
            this.displayTimeoutDropDown = this.AddRow<ComboBox>("Display timeout");
            this.displayScrollingDropDown = this.AddRow<ComboBox>("Scrolling");

            this.AddHeading("Octave Bands");
            this.octaveDropDown = this.AddRow<ComboBox>("Octave bands");
            this.octaveFrequencyWeightingDropDown = this.AddRow<ComboBox>("Frequency weighting");
            this.octaveTimeWeightingDropDown = this.AddRow<ComboBox>("Time weighting");

            this.AddHeading("Dosimeters");
            this.dosimeterLabels = this.AddRows<Label>("", DOSIMETER_COUNT);
            this.dosimeterEnabledDropDowns = this.AddRows<ComboBox>("Dosimeter", DOSIMETER_COUNT);
            this.dosimeterSetupDropDowns = this.AddRows<ComboBox>("Set-up", DOSIMETER_COUNT);
            this.dosimeterNameTextBoxes = this.AddRows<TextBox>("Custom name", DOSIMETER_COUNT);
            this.dosimeterThresholdUpDowns = this.AddRows<NumericUpDown>("Threshold (dB)", DOSIMETER_COUNT);
            this.dosimeterCriterionUpDowns = this.AddRows<NumericUpDown>("Criterion (dB)", DOSIMETER_COUNT);
            this.dosimeterExchangeRateDropDowns = this.AddRows<ComboBox>("Exchange rate", DOSIMETER_COUNT);
            this.dosimeterExceedanceUpDowns = this.AddRows<NumericUpDown>("Exceedance level (dB)", DOSIMETER_COUNT);
            this.projectedWorkTimeTextBox = this.AddRow<TextBox>("Projected work time (hh:mm)");
            this.isoCriterionUpDown = this.AddRow<NumericUpDown>("ISO criterion (dB)");
            this.generalValuesListBox = this.AddRow<CheckedListBox>("Displayed general values");
            this.AddMaskButtons(new CheckedListBox[] { this.generalValuesListBox });
            this.doseValuesListBoxes = this.AddRows<CheckedListBox>("Displayed dose values", DOSIMETER_COUNT);
            this.AddMaskButtons(this.doseValuesListBoxes);

            this.AddHeading("Audio");
            this.audioNotesDropDown = this.AddRow<ComboBox>("Audio notes");
            this.eventRecordingDropDown = this.AddRow<ComboBox>("Event recording");
            this.eventSourceDropDown = this.AddRow<ComboBox>("Event source");
            this.eventTriggerLevelUpDown = this.AddRow<NumericUpDown>("Trigger level (dB)");
            this.eventRetriggerDropDown = this.AddRow<ComboBox>("Retrigger interval");

            this.AddHeading("Alarms");
            this.visualAlarmsDropDown = this.AddRow<ComboBox>("Visual alarms");
            this.alarmLabels = this.AddRows<Label>("", ALARM_COUNT);
            this.alarmLabels[0].Text = "Alarm 1";
            this.alarmLabels[1].Text = "Alarm 2";
            this.alarmEnabledDropDowns = this.AddRows<ComboBox>("Alarm", ALARM_COUNT);
            this.alarmSourceDropDowns = this.AddRows<ComboBox>("Source", ALARM_COUNT);
            this.alarmLowerUpDowns = this.AddRows<NumericUpDown>("Lower level (dB)", ALARM_COUNT);
            this.alarmUpperUpDowns = this.AddRows<NumericUpDown>("Upper level (dB)", ALARM_COUNT);

            this.AddHeading("Timer");
            this.timerDropDown = this.AddRow<ComboBox>("Timer");
            this.timerModeDropDown = this.AddRow<ComboBox>("Timer mode");
            this.fixedDurationTextBox = this.AddRow<TextBox>("Measurement duration (hh:mm)");
            this.programStartDayDropDown = this.AddRow<ComboBox>("Program start day");
            this.programStartTextBox = this.AddRow<TextBox>("Program start time (hh:mm)");
            this.programEndTextBox = this.AddRow<TextBox>("Program end time (hh:mm)");

            this.AddHeading("Bluetooth");
            this.bluetoothDropDown = this.AddRow<ComboBox>("Bluetooth");
            // 
            // InstrumentConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.buttonPanel);
            this.Name = "InstrumentConfiguration";
            this.Size = new System.Drawing.Size(900, 600);
            this.buttonPanel.ResumeLayout(false);
            this.settingsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel buttonPanel;
        private System.Windows.Forms.Button newButton;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button saveAsButton;
        private System.Windows.Forms.Button readButton;
        private System.Windows.Forms.Button writeButton;
        private System.Windows.Forms.Panel settingsPanel;
        private System.Windows.Forms.ComboBox profileIntervalDropDown;
        private System.Windows.Forms.NumericUpDown calibrationLevelUpDown;
        private System.Windows.Forms.TextBox userTextLine1TextBox;
        private System.Windows.Forms.TextBox userTextLine2TextBox;
        private System.Windows.Forms.ComboBox configurationMenuDropDown;
        private System.Windows.Forms.ComboBox pauseDropDown;
        private System.Windows.Forms.ComboBox autoLockDropDown;
        private System.Windows.Forms.ComboBox displaySizeDropDown;
        private System.Windows.Forms.ComboBox displayTimeoutDropDown;
        private System.Windows.Forms.ComboBox displayScrollingDropDown;
        private System.Windows.Forms.ComboBox octaveDropDown;
        private System.Windows.Forms.ComboBox octaveFrequencyWeightingDropDown;
        private System.Windows.Forms.ComboBox octaveTimeWeightingDropDown;
        private System.Windows.Forms.Label[] dosimeterLabels;
        private System.Windows.Forms.ComboBox[] dosimeterEnabledDropDowns;
        private System.Windows.Forms.ComboBox[] dosimeterSetupDropDowns;
        private System.Windows.Forms.TextBox[] dosimeterNameTextBoxes;
        private System.Windows.Forms.NumericUpDown[] dosimeterThresholdUpDowns;
        private System.Windows.Forms.NumericUpDown[] dosimeterCriterionUpDowns;
        private System.Windows.Forms.ComboBox[] dosimeterExchangeRateDropDowns;
        private System.Windows.Forms.NumericUpDown[] dosimeterExceedanceUpDowns;
        private System.Windows.Forms.TextBox projectedWorkTimeTextBox;
        private System.Windows.Forms.NumericUpDown isoCriterionUpDown;
        private System.Windows.Forms.CheckedListBox generalValuesListBox;
        private System.Windows.Forms.CheckedListBox[] doseValuesListBoxes;
        private System.Windows.Forms.ComboBox audioNotesDropDown;
        private System.Windows.Forms.ComboBox eventRecordingDropDown;
        private System.Windows.Forms.ComboBox eventSourceDropDown;
        private System.Windows.Forms.NumericUpDown eventTriggerLevelUpDown;
        private System.Windows.Forms.ComboBox eventRetriggerDropDown;
        private System.Windows.Forms.ComboBox visualAlarmsDropDown;
        private System.Windows.Forms.Label[] alarmLabels;
        private System.Windows.Forms.ComboBox[] alarmEnabledDropDowns;
        private System.Windows.Forms.ComboBox[] alarmSourceDropDowns;
        private System.Windows.Forms.NumericUpDown[] alarmLowerUpDowns;
        private System.Windows.Forms.NumericUpDown[] alarmUpperUpDowns;
        private System.Windows.Forms.ComboBox timerDropDown;
        private System.Windows.Forms.ComboBox timerModeDropDown;
        private System.Windows.Forms.TextBox fixedDurationTextBox;
        private System.Windows.Forms.ComboBox programStartDayDropDown;
        private System.Windows.Forms.TextBox programStartTextBox;
        private System.Windows.Forms.TextBox programEndTextBox;
        private System.Windows.Forms.ComboBox bluetoothDropDown;
    }
}
