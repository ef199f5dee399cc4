namespace Lanrotia.NoiseSafe.Profile_Table_Page
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using Application_Helper;
    using Archive_Results;
    using Instrument_Interface;
    using Parameters;
    using String_Resources;

    /// <summary>
    /// The "Profile Table Data" page: one row per profile sample of the result, one column per
    /// profile parameter.
    /// </summary>
    public partial class ProfileTablePage : UserControl
    {
        public ProfileTablePage()
        {
            this.InitializeComponent();

            this.noDataLabel.Text = SRProfile.NoProfileTableData;

            this.gridView.ReadOnly = true;
            this.gridView.SelectionMode = GridViewSelectionMode.FullRowSelect;
            this.gridView.MultiSelect = true;
            this.gridView.ShowGroupPanel = false;
            this.gridView.AutoGenerateColumns = false;
            this.gridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            // Header texts may be split over two lines.
            this.gridView.TableElement.TableHeaderHeight = this.gridView.TableElement.TableHeaderHeight * 2;

            this.BuildColumns();
        }

        /// <summary>
        /// Shows the result's profile records, or the no-data text when it has none.
        /// </summary>
        public void AttachData(ResultRecord resultRecord)
        {
            List<ProfileRecord> records = resultRecord.ProfileRecords;
            bool hasData = (records != null) && (records.Count > 0);

            this.gridView.DataSource = hasData ? new BindingList<ProfileRecord>(records) : null;
            this.gridView.Visible = hasData;
            this.noDataLabel.Visible = !hasData;
        }

        /// <summary>
        /// Every profile parameter gets a column, bound to the ProfileRecord property of the same
        /// name.
        /// </summary>
        private void BuildColumns()
        {
            foreach (KeyValuePair<string, ParameterItem> entry in ParameterBase.ParametersProfile)
            {
                GridViewDataColumn column;
                switch (entry.Value.GetColumnType())
                {
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_1DP_DB_COLUMN:
                        column = new DataGridView1DpDbColumn();
                        break;
                    case ParameterBase.EParameterColumnType.DATAGRID_VIEW_MOTION_COLUMN:
                        column = new DataGridViewMotionColumn();
                        break;
                    default:
                        column = new ArchiveDataGridViewTextBoxColumn();
                        break;
                }

                column.HeaderText = ApplicationHelper.InsertNewLine(entry.Value.GetDisplayName(), entry.Value.GetNewlineIndex());
                column.FieldName = entry.Key;
                column.Name = entry.Key;

                this.gridView.MasterTemplate.Columns.Add(column);
            }
        }
    }
}
