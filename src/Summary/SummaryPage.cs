namespace Lanrotia.NoiseSafe.Summary
{
    using System;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using Application_Helper;
    using Instrument_Interface;
    using Parameters;
    using String_Resources;
    using View_Configuration;

    /// <summary>
    /// The "Summary Data" page: one row of name and value for each cumulative parameter selected
    /// in the view's summary list, in that list's order.
    /// </summary>
    public partial class SummaryPage : UserControl
    {
        private ResultRecord resultRecord;

        public SummaryPage()
        {
            this.InitializeComponent();

            this.groupBox.Text = SRSummary.SummaryPage;
        }

        public void AttachData(ResultRecord resultRecordIn)
        {
            this.resultRecord = resultRecordIn;

            this.UpdateForViewChange();
        }

        /// <summary>
        /// Rebuilds the rows from the attached result with the current view configuration. Rows of
        /// the second and third dosimeters are left out while that dosimeter is disabled in the
        /// view, and parameters without a value are left out altogether.
        /// </summary>
        public void UpdateForViewChange()
        {
            this.table.SuspendLayout();
            // Disposing a row's label also removes it from the table.
            while (this.table.Controls.Count > 0)
            {
                this.table.Controls[0].Dispose();
            }

            if (this.resultRecord != null)
            {
                CumulativeRecord cumulativeRecord = this.resultRecord.AmmendmentRecord.CumulativeRecord;
                bool displayD2 = MainForm.Instance.ViewConfig.DosimeterRecords[(int)ApplicationHelper.Dosimeter.DosimeterGeneric1].Enabled;
                bool displayD3 = MainForm.Instance.ViewConfig.DosimeterRecords[(int)ApplicationHelper.Dosimeter.DosimeterGeneric2].Enabled;

                foreach (GenericViewListItem viewItem in MainForm.Instance.ViewConfig.SummaryViewList)
                {
                    if (!viewItem.Selected)
                    {
                        continue;
                    }

                    ParameterItem parameter = ParameterBase.ParametersCumulative[viewItem.ParameterName];

                    if (((parameter.GetDosimeterIndex() == (int)ApplicationHelper.Dosimeter.DosimeterGeneric1) && !displayD2)
                        || ((parameter.GetDosimeterIndex() == (int)ApplicationHelper.Dosimeter.DosimeterGeneric2) && !displayD3))
                    {
                        continue;
                    }

                    var property = cumulativeRecord.GetType().GetProperty(viewItem.ParameterName);
                    object value = (property != null) ? property.GetValue(cumulativeRecord, null) : null;

                    if (value == null)
                    {
                        continue;
                    }

                    // Each dosimeter's conditions start a new block after a blank row.
                    if ((viewItem.ParameterName == SRDoNotTranslate.D1Conditions) ||
                        (viewItem.ParameterName == SRDoNotTranslate.D2Conditions) ||
                        (viewItem.ParameterName == SRDoNotTranslate.D3Conditions))
                    {
                        this.AddRow("", "");
                    }

                    this.AddRow(parameter.GetDisplayName(), String.Format(parameter.GetDisplayFormat(), ApplicationHelper.TypeDependentTextSubstitution(value)));
                }
            }

            this.table.ResumeLayout();
        }

        private void AddRow(string name, string value)
        {
            this.table.Controls.Add(new RadLabel() { AutoSize = true, Text = name });
            this.table.Controls.Add(new RadLabel() { AutoSize = true, Text = value });
        }
    }
}
