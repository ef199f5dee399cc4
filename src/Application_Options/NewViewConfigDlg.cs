/*
 * Shows a small fixed dialog where the user picks one of seven measurement setup presets from
 * radio buttons and then presses OK or Cancel. The caller assigns Setup before showing the dialog,
 * which stores the value and checks the matching radio button. Each radio button's Click handler
 * then overwrites the stored value with its own preset. After the dialog closes, the caller reads
 * Setup back and checks DialogResult, since the OK and Cancel buttons only set the dialog result.
 * ESetup is reached through the static using of CumulativeRecord.
 */
using static Lanrotia.NoiseSafe.Instrument_Interface.CumulativeRecord;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Lanrotia.NoiseSafe.Application_Options
{
  /*************************************************************************************************/
  public class NewViewConfigDlg : RadForm
  {
    /// <summary>
    /// Backing value for Setup, starting as CUSTOM. InitializeComponent checks no radio button, so
    /// until Setup is assigned the dialog shows no selection even though this field reads CUSTOM.
    /// </summary>
    private ESetup _setup = ESetup.CUSTOM;
    private System.ComponentModel.IContainer components;
    private Telerik.WinControls.UI.RadButton okButton;
    private Telerik.WinControls.UI.RadButton cancelButton;
    private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
    private Telerik.WinControls.UI.RadRadioButton iso9612LeqButton;
    private Telerik.WinControls.UI.RadRadioButton mshaButton;
    private Telerik.WinControls.UI.RadRadioButton acgihButton;
    private Telerik.WinControls.UI.RadRadioButton oshaPelButton;
    private Telerik.WinControls.UI.RadRadioButton oshaHcButton;
    private Telerik.WinControls.UI.RadRadioButton customButton;
    private Telerik.WinControls.UI.RadRadioButton isoAusNzLeqButton;

    public NewViewConfigDlg()
    {
      // Must run first, because it creates the buttons that the handler subscriptions below
      // dereference.
      InitializeComponent();

      // Set the icon
      this.Icon = MainForm.Instance.Icon;

      // Event handlers for the setup buttons
      this.oshaHcButton.Click += new EventHandler(this.OshaHcButton_Click);
      this.oshaPelButton.Click += new EventHandler(this.OshaPelButton_Click);
      this.acgihButton.Click += new EventHandler(this.AcgihButton_Click);
      this.mshaButton.Click += new EventHandler(this.MshaButton_Click);
      this.iso9612LeqButton.Click += new EventHandler(this.Iso9612LeqButton_Click);
      this.isoAusNzLeqButton.Click += new EventHandler(this.IsoAusNzLeqButton_Click);
      this.customButton.Click += new EventHandler(this.CustomButton_Click);
    }

    /// <summary>
    /// The setter stores the value before checking a radio button, so reading Setup right after an
    /// assignment returns exactly what was assigned, even a value not named in the switch.
    /// </summary>
    public ESetup Setup
    {
      get { return _setup; }
      set
      {
        _setup = value;

        switch (_setup)
        {
          case ESetup.OSHA_HC:
            oshaHcButton.CheckState = CheckState.Checked;
            break;
          case ESetup.OSHA_PEL:
            oshaPelButton.CheckState = CheckState.Checked;
            break;
          case ESetup.ACGIH:
            acgihButton.CheckState = CheckState.Checked;
            break;
          case ESetup.MSHA:
            mshaButton.CheckState = CheckState.Checked;
            break;
          case ESetup.ISO_9612_LEQ:
            iso9612LeqButton.CheckState = CheckState.Checked;
            break;
          case ESetup.ISO_AUS_NZ_LEQ:
            isoAusNzLeqButton.CheckState = CheckState.Checked;
            break;
          case ESetup.CUSTOM:
            customButton.CheckState = CheckState.Checked;
            break;
          // Any unlisted ESetup value checks Custom in the UI while _setup keeps the unlisted
          // value. For example, after assigning (ESetup)99 the dialog shows Custom, but Setup
          // still returns 99 until the user clicks a button.
          default:
            customButton.CheckState = CheckState.Checked;
            break;
        }
      }
    }

    //#########################################################################
    // Event handlers
    //#########################################################################
    #region Event Handlers

    /// <summary>
    /// Handles the Click event of the oshaHcButton control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void OshaHcButton_Click(object sender, EventArgs e)
    {
      // The handlers only record the choice. Cancel does not undo it, so after a click on OSHA HC
      // followed by Cancel, Setup still returns OSHA_HC; callers must check DialogResult before
      // using the value.
      _setup = ESetup.OSHA_HC;
    }

    /// <summary>
    /// Handles the Click event of the oshaPelButton control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void OshaPelButton_Click(object sender, EventArgs e)
    {
      _setup = ESetup.OSHA_PEL;
    }

    /// <summary>
    /// Handles the Click event of the acgihButton control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void AcgihButton_Click(object sender, EventArgs e)
    {
      _setup = ESetup.ACGIH;
    }

    /// <summary>
    /// Handles the Click event of the mshaButton control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void MshaButton_Click(object sender, EventArgs e)
    {
      _setup = ESetup.MSHA;
    }

    /// <summary>
    /// Follows the same pattern as the other handlers for the two ISO presets, each writing its
    /// enum value on a user click.
    /// </summary>
    private void Iso9612LeqButton_Click(object sender, EventArgs e)
    {
      _setup = ESetup.ISO_9612_LEQ;
    }

    private void IsoAusNzLeqButton_Click(object sender, EventArgs e)
    {
      _setup = ESetup.ISO_AUS_NZ_LEQ;
    }

    /// <summary>
    /// Handles the Click event of the customButton control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void CustomButton_Click(object sender, EventArgs e)
    {
      _setup = ESetup.CUSTOM;
    }
    #endregion

    /// <summary>
    /// Disposes the designer component container only when called from Dispose rather than from a
    /// finalizer. It then lets the RadForm base release the form and its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.okButton = new Telerik.WinControls.UI.RadButton();
      this.cancelButton = new Telerik.WinControls.UI.RadButton();
      this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
      this.customButton = new Telerik.WinControls.UI.RadRadioButton();
      this.isoAusNzLeqButton = new Telerik.WinControls.UI.RadRadioButton();
      this.iso9612LeqButton = new Telerik.WinControls.UI.RadRadioButton();
      this.mshaButton = new Telerik.WinControls.UI.RadRadioButton();
      this.acgihButton = new Telerik.WinControls.UI.RadRadioButton();
      this.oshaPelButton = new Telerik.WinControls.UI.RadRadioButton();
      this.oshaHcButton = new Telerik.WinControls.UI.RadRadioButton();
      ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
      this.radGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.customButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.isoAusNzLeqButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.iso9612LeqButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mshaButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.acgihButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.oshaPelButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.oshaHcButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // okButton
      // 
      this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Location = new System.Drawing.Point(14, 238);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(110, 24);
      this.okButton.TabIndex = 0;
      this.okButton.Text = "OK";
      // 
      // cancelButton
      // 
      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(130, 238);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(110, 24);
      this.cancelButton.TabIndex = 1;
      this.cancelButton.Text = "Cancel";
      // 
      // radGroupBox1
      // 
      this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.radGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.radGroupBox1.Controls.Add(this.customButton);
      this.radGroupBox1.Controls.Add(this.isoAusNzLeqButton);
      this.radGroupBox1.Controls.Add(this.iso9612LeqButton);
      this.radGroupBox1.Controls.Add(this.mshaButton);
      this.radGroupBox1.Controls.Add(this.acgihButton);
      this.radGroupBox1.Controls.Add(this.oshaPelButton);
      this.radGroupBox1.Controls.Add(this.oshaHcButton);
      this.radGroupBox1.HeaderText = "Setup";
      this.radGroupBox1.Location = new System.Drawing.Point(12, 12);
      this.radGroupBox1.Name = "radGroupBox1";
      this.radGroupBox1.Size = new System.Drawing.Size(228, 190);
      this.radGroupBox1.TabIndex = 2;
      this.radGroupBox1.Text = "Setup";
      // 
      // customButton
      // 
      this.customButton.Location = new System.Drawing.Point(5, 165);
      this.customButton.Name = "customButton";
      this.customButton.Size = new System.Drawing.Size(59, 18);
      this.customButton.TabIndex = 6;
      this.customButton.Text = "Custom";
      // 
      // isoAusNzLeqButton
      // 
      this.isoAusNzLeqButton.Location = new System.Drawing.Point(5, 141);
      this.isoAusNzLeqButton.Name = "isoAusNzLeqButton";
      this.isoAusNzLeqButton.Size = new System.Drawing.Size(103, 18);
      this.isoAusNzLeqButton.TabIndex = 5;
      this.isoAusNzLeqButton.Text = "ISO AUS NZ LEQ";
      // 
      // iso9612LeqButton
      // 
      this.iso9612LeqButton.Location = new System.Drawing.Point(5, 117);
      this.iso9612LeqButton.Name = "iso9612LeqButton";
      this.iso9612LeqButton.Size = new System.Drawing.Size(88, 18);
      this.iso9612LeqButton.TabIndex = 4;
      this.iso9612LeqButton.Text = "ISO 9612 LEQ";
      // 
      // mshaButton
      // 
      this.mshaButton.Location = new System.Drawing.Point(5, 93);
      this.mshaButton.Name = "mshaButton";
      this.mshaButton.Size = new System.Drawing.Size(52, 18);
      this.mshaButton.TabIndex = 3;
      this.mshaButton.Text = "MSHA";
      // 
      // acgihButton
      // 
      this.acgihButton.Location = new System.Drawing.Point(5, 69);
      this.acgihButton.Name = "acgihButton";
      this.acgihButton.Size = new System.Drawing.Size(53, 18);
      this.acgihButton.TabIndex = 2;
      this.acgihButton.Text = "ACGIH";
      // 
      // oshaPelButton
      // 
      this.oshaPelButton.Location = new System.Drawing.Point(5, 45);
      this.oshaPelButton.Name = "oshaPelButton";
      this.oshaPelButton.Size = new System.Drawing.Size(71, 18);
      this.oshaPelButton.TabIndex = 1;
      this.oshaPelButton.Text = "OSAH PEL";
      // 
      // oshaHcButton
      // 
      this.oshaHcButton.Location = new System.Drawing.Point(5, 21);
      this.oshaHcButton.Name = "oshaHcButton";
      this.oshaHcButton.Size = new System.Drawing.Size(68, 18);
      this.oshaHcButton.TabIndex = 0;
      this.oshaHcButton.Text = "OSHA HC";
      // 
      // NewViewConfigDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(252, 274);
      this.Controls.Add(this.radGroupBox1);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.okButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "NewViewConfigDlg";
      this.RootElement.ApplyShapeToControl = true;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "New View Configuration";
      ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
      this.radGroupBox1.ResumeLayout(false);
      this.radGroupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.customButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.isoAusNzLeqButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.iso9612LeqButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mshaButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.acgihButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.oshaPelButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.oshaHcButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
