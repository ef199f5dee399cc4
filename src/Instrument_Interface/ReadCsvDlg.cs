/*
 * Lets the user put the four hierarchy levels (Site, Location, Person, Process) in order, using
 * four drop-downs laid out as a staircase and joined by painted arrows. The caller assigns
 * Hierarchy a four-item list before showing the dialog. The setter rebuilds every drop-down so
 * that each one offers only the levels not already taken by the drop-downs before it. When a
 * choice changes in one of the first three lists, the handler swaps two entries in that same list,
 * reassigns Hierarchy to rebuild the lists and sets HierarchyModified. The caller then reads the
 * reordered list back through Hierarchy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.String_Resources;
using Lanrotia.NoiseSafe.Instrument_Interface;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// This form allows the user to select the hierarchy order for the .csv file.
    /// </summary>
    public class ReadCsvDlg : RadForm
    {
        #region Fields

        /// <summary>
        /// Holds the list reference passed to the Hierarchy setter. The selection handler edits it
        /// in place, so the caller's own list object changes as well.
        /// </summary>
        private List<ReadCsvWorker.EHierarchy> _hierarchy;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Instantiates an instance of a ReadCsvDlg
        /// </summary>
        public ReadCsvDlg()
        {
            InitializeComponent();

            // Takes the icon from MainForm.Instance, so the main form must exist before this
            // dialog is constructed.
            this.Icon = MainForm.Instance.Icon;

            // Clears the designer placeholder text so that only the arrow drawn in
            // ArrowLabel_Paint is visible.
            arrowLabel1.Text = "";
            arrowLabel2.Text = "";
            arrowLabel3.Text = "";

            arrowLabel1.Paint += this.ArrowLabel_Paint;
            arrowLabel2.Paint += this.ArrowLabel_Paint;
            arrowLabel3.Paint += this.ArrowLabel_Paint;

            // this copies the tool tip of each drop-down onto its list element
            this.orderList1.RootElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.OrderList1);
            this.orderList1.ListElement.ToolTipText = this.orderList1.RootElement.ToolTipText;
            this.orderList2.RootElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.OrderList2);
            this.orderList2.ListElement.ToolTipText = this.orderList2.RootElement.ToolTipText;
            this.orderList3.RootElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.OrderList3);
            this.orderList3.ListElement.ToolTipText = this.orderList3.RootElement.ToolTipText;
            this.orderList4.RootElement.ToolTipText = ApplicationHelper.MakeToolTipText(SRToolTip.OrderList4);
            this.orderList4.ListElement.ToolTipText = this.orderList4.RootElement.ToolTipText;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Paint event handler to make the Arrow labels look like Arrows
        /// </summary>
        private void ArrowLabel_Paint(Object sender, PaintEventArgs e)
        {
            // The handler is shared by all three arrow labels; each draws within its own bounds.
            RadLabel l = sender as RadLabel;

            if (l != null)
            {
                int penWidth = 3;

                Graphics g = e.Graphics;

                Pen p = new Pen(Brushes.Black, penWidth);
                // Draws the vertical stem down the centre to just past mid-height. For arrowLabel1
                // (117×20) this runs at x = 58 from y = 0 to y = (20 + 3) / 2 = 11.
                g.DrawLine(p, l.Width / 2, 0, l.Width / 2, (l.Height + penWidth) / 2);
                  
                // The arrowhead cap is set only after the stem is drawn, so only the horizontal
                // stroke ends in a head.
                p.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                // Starts the horizontal stroke half a pen width left of the stem so the corner is
                // filled, and ends it at the right edge, pointing at the next drop-down. For
                // arrowLabel1 it runs from x = 57 to 117 at y = 11.
                g.DrawLine(p, (l.Width - penWidth) / 2, (l.Height + penWidth) / 2, l.Width, (l.Height + penWidth) / 2);
            }
        }

        /// <summary>
        /// Returns whether or not the SelectedIndexChanging event handler in this form was ultimately used to modify the hierarchy.
        /// </summary>
        /// <remarks>
        /// The way the SelectedIndexChanging event handler works in RadDropDownLists, a selected item that is not currently 
        /// selected can be selected twice; the first time it's selected we swaps it with the currently selected item, 
        /// but then it's going to be selected again.  So on the second time the item is selected, and the hierarchy 
        /// is being changed.
        /// </remarks>
        public bool HierarchyModified { get; private set; }

        /// <summary>
        /// Returns the hierarchy appropriate for a .csv file.  The hierarchy consists of the following values:
        /// 
        ///     EHierarchy.Site
        ///     EHierarchy.Location
        ///     EHierarchy.Person
        ///     EHierarchy.Process
        /// 
        /// <param>
        /// This property can also be set, in which case we remember the ordering that is passed in, and initialize
        /// or item lists to accommodate that.
        /// </param>
        /// </summary>
        public List<ReadCsvWorker.EHierarchy> Hierarchy 
        {
            // Returns the stored list itself, not a copy.
            get { return this._hierarchy; }
            set 
            { 
                this._hierarchy = value;

                // The drop-downs are rebuilt only for a non-null list of exactly four entries; any
                // other value is stored but leaves the lists as they were. The filtering below
                // also assumes that the four values are distinct.
                if (this._hierarchy != null && this._hierarchy.Count == 4)
                {
                    // All four lists are emptied first, because each rebuild depends on the values
                    // currently in earlier slots.
                    this.orderList1.Items.Clear();
                    this.orderList2.Items.Clear();
                    this.orderList3.Items.Clear();
                    this.orderList4.Items.Clear();

                    // Initialize the orderList1, which shows all of the hierarchy items
                    RadListDataItem listItem;

                    // Each item carries its enum value as Value, which is what SelectedValue
                    // matches against and what the selection handler casts back.
                    listItem = new RadListDataItem(SRGeneral.Site, ReadCsvWorker.EHierarchy.Site);
                    this.orderList1.Items.Add(listItem);
                    listItem = new RadListDataItem(SRGeneral.Location, ReadCsvWorker.EHierarchy.Location);
                    this.orderList1.Items.Add(listItem);
                    listItem = new RadListDataItem(SRGeneral.Person, ReadCsvWorker.EHierarchy.Person);
                    this.orderList1.Items.Add(listItem);
                    listItem = new RadListDataItem(SRGeneral.Process, ReadCsvWorker.EHierarchy.Process);
                    this.orderList1.Items.Add(listItem);

                    this.orderList1.SelectedValue = this._hierarchy[0];

                    // Initialize the orderList2, which shows all of the hierarchy items
                    // besides the selected one in orderList1.
                    if (this._hierarchy[0] != ReadCsvWorker.EHierarchy.Site)
                    {
                        listItem = new RadListDataItem(SRGeneral.Site, ReadCsvWorker.EHierarchy.Site);
                        this.orderList2.Items.Add(listItem);
                    }

                    if (this._hierarchy[0] != ReadCsvWorker.EHierarchy.Location)
                    {
                        listItem = new RadListDataItem(SRGeneral.Location, ReadCsvWorker.EHierarchy.Location);
                        this.orderList2.Items.Add(listItem);
                    }

                    if (this._hierarchy[0] != ReadCsvWorker.EHierarchy.Person)
                    {
                        listItem = new RadListDataItem(SRGeneral.Person, ReadCsvWorker.EHierarchy.Person);
                        this.orderList2.Items.Add(listItem);
                    }

                    if (this._hierarchy[0] != ReadCsvWorker.EHierarchy.Process)
                    {
                        listItem = new RadListDataItem(SRGeneral.Process, ReadCsvWorker.EHierarchy.Process);
                        this.orderList2.Items.Add(listItem);
                    }

                    this.orderList2.SelectedValue = this._hierarchy[1];

                    // Initialize the orderList3, which shows all of the hierarchy items
                    // besides the selected ones in orderList1 and orderList2.
                    if (this._hierarchy[0] != ReadCsvWorker.EHierarchy.Site && this._hierarchy[1] != ReadCsvWorker.EHierarchy.Site)
                    {
                        listItem = new RadListDataItem(SRGeneral.Site, ReadCsvWorker.EHierarchy.Site);
                        this.orderList3.Items.Add(listItem);
                    }

                    if (this._hierarchy[0] != ReadCsvWorker.EHierarchy.Location && this._hierarchy[1] != ReadCsvWorker.EHierarchy.Location)
                    {
                        listItem = new RadListDataItem(SRGeneral.Location, ReadCsvWorker.EHierarchy.Location);
                        this.orderList3.Items.Add(listItem);
                    }

                    if (this._hierarchy[0] != ReadCsvWorker.EHierarchy.Person && this._hierarchy[1] != ReadCsvWorker.EHierarchy.Person)
                    {
                        listItem = new RadListDataItem(SRGeneral.Person, ReadCsvWorker.EHierarchy.Person);
                        this.orderList3.Items.Add(listItem);
                    }

                    if (this._hierarchy[0] != ReadCsvWorker.EHierarchy.Process && this._hierarchy[1] != ReadCsvWorker.EHierarchy.Process)
                    {
                        listItem = new RadListDataItem(SRGeneral.Process, ReadCsvWorker.EHierarchy.Process);
                        this.orderList3.Items.Add(listItem);
                    }

                    this.orderList3.SelectedValue = this._hierarchy[2];

                    // Initialize the orderList4, which shows the one hierarchy item
                    // not selected in the other lists.
                    if (this._hierarchy[0] != ReadCsvWorker.EHierarchy.Site && this._hierarchy[1] != ReadCsvWorker.EHierarchy.Site && this._hierarchy[2] != ReadCsvWorker.EHierarchy.Site)
                    {
                        listItem = new RadListDataItem(SRGeneral.Site, ReadCsvWorker.EHierarchy.Site);
                        this.orderList4.Items.Add(listItem);
                    }

                    if (this._hierarchy[0] != ReadCsvWorker.EHierarchy.Location && this._hierarchy[1] != ReadCsvWorker.EHierarchy.Location && this._hierarchy[2] != ReadCsvWorker.EHierarchy.Location)
                    {
                        listItem = new RadListDataItem(SRGeneral.Location, ReadCsvWorker.EHierarchy.Location);
                        this.orderList4.Items.Add(listItem);
                    }

                    if (this._hierarchy[0] != ReadCsvWorker.EHierarchy.Person && this._hierarchy[1] != ReadCsvWorker.EHierarchy.Person && this._hierarchy[2] != ReadCsvWorker.EHierarchy.Person)
                    {
                        listItem = new RadListDataItem(SRGeneral.Person, ReadCsvWorker.EHierarchy.Person);
                        this.orderList4.Items.Add(listItem);
                    }

                    if (this._hierarchy[0] != ReadCsvWorker.EHierarchy.Process && this._hierarchy[1] != ReadCsvWorker.EHierarchy.Process && this._hierarchy[2] != ReadCsvWorker.EHierarchy.Process)
                    {
                        listItem = new RadListDataItem(SRGeneral.Process, ReadCsvWorker.EHierarchy.Process);
                        this.orderList4.Items.Add(listItem);
                    }

                    this.orderList4.SelectedValue = this._hierarchy[3];
                }
            }
        }

        /// <summary>
        /// Swaps the chosen value with the one it replaces, so the four slots stay a permutation of
        /// the four levels.
        /// </summary>
        private void OrderList_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            RadDropDownList c = sender as RadDropDownList;

            if (c != null)
            {
                // Skipped when the list has no current selection, because there is then no current
                // value to swap out.
                if (c.SelectedIndex > -1)
                {
                    // e.Position is the index being moved to, so newValue is the incoming choice
                    // and currentValue is the one still selected.
                    ReadCsvWorker.EHierarchy currentValue = (ReadCsvWorker.EHierarchy)c.SelectedValue,
                                             newValue = (ReadCsvWorker.EHierarchy)c.Items[e.Position].Value;

                    // Example: [Site, Location, Person, Process], and Person is picked in
                    // orderList2. Here currentValue is Location and newValue is Person. Slot 1
                    // becomes Person and slot 2 becomes Location, giving [Site, Person, Location,
                    // Process]. If both values are equal, the list is left unchanged.
                    for (int i = 0; i < this._hierarchy.Count; i++)
                    {
                        if (this._hierarchy[i] == currentValue)
                        {
                            this._hierarchy[i] = newValue;
                        }
                        else if (this._hierarchy[i] == newValue)
                        {
                            this._hierarchy[i] = currentValue;
                        }
                    }

                    // Reassigning the same list runs the setter, which rebuilds all four
                    // drop-downs so later lists drop the newly chosen level.
                    this.Hierarchy = this._hierarchy;

                    // Only ever set to true in this class, so it stays true once any swap has
                    // happened.
                    this.HierarchyModified = true;
                }
            }
        }
        #endregion Methods

        #region Designer

        /// <summary>
        /// Disposes the designer container, when one exists, before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Every BeginInit and SuspendLayout here is matched by EndInit and
        /// ResumeLayout at the end. The OK and Cancel buttons close the dialog through their
        /// DialogResult values.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new RadButton();
            this.okButton = new RadButton();
            this.radGroupBox1 = new RadGroupBox();
            this.arrowLabel3 = new RadLabel();
            this.arrowLabel2 = new RadLabel();
            this.arrowLabel1 = new RadLabel();
            this.orderList4 = new RadDropDownList();
            this.orderList3 = new RadDropDownList();
            this.orderList2 = new RadDropDownList();
            this.orderList1 = new RadDropDownList();
            ((ISupportInitialize)(this.cancelButton)).BeginInit();
            ((ISupportInitialize)(this.okButton)).BeginInit();
            ((ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.arrowLabel3)).BeginInit();
            ((ISupportInitialize)(this.arrowLabel2)).BeginInit();
            ((ISupportInitialize)(this.arrowLabel1)).BeginInit();
            ((ISupportInitialize)(this.orderList4)).BeginInit();
            ((ISupportInitialize)(this.orderList3)).BeginInit();
            ((ISupportInitialize)(this.orderList2)).BeginInit();
            ((ISupportInitialize)(this.orderList1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(417, 157);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(110, 24);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancel";
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(301, 157);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(110, 24);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.radGroupBox1.Controls.Add(this.arrowLabel3);
            this.radGroupBox1.Controls.Add(this.arrowLabel2);
            this.radGroupBox1.Controls.Add(this.arrowLabel1);
            this.radGroupBox1.Controls.Add(this.orderList4);
            this.radGroupBox1.Controls.Add(this.orderList3);
            this.radGroupBox1.Controls.Add(this.orderList2);
            this.radGroupBox1.Controls.Add(this.orderList1);
            this.radGroupBox1.HeaderText = "Order By";
            this.radGroupBox1.Location = new Point(12, 12);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new Size(515, 131);
            this.radGroupBox1.TabIndex = 2;
            this.radGroupBox1.Text = "Order By";
            // 
            // arrowLabel3
            // 
            this.arrowLabel3.AutoSize = false;
            this.arrowLabel3.Location = new Point(257, 99);
            this.arrowLabel3.Name = "arrowLabel3";
            this.arrowLabel3.Size = new Size(117, 18);
            this.arrowLabel3.TabIndex = 6;
            this.arrowLabel3.Text = "Arrow";
            // 
            // arrowLabel2
            // 
            this.arrowLabel2.AutoSize = false;
            this.arrowLabel2.Location = new Point(133, 73);
            this.arrowLabel2.Name = "arrowLabel2";
            this.arrowLabel2.Size = new Size(117, 18);
            this.arrowLabel2.TabIndex = 5;
            this.arrowLabel2.Text = "Arrow";
            // 
            // arrowLabel1
            // 
            this.arrowLabel1.AutoSize = false;
            this.arrowLabel1.Location = new Point(10, 47);
            this.arrowLabel1.Name = "arrowLabel1";
            this.arrowLabel1.Size = new Size(117, 20);
            this.arrowLabel1.TabIndex = 4;
            this.arrowLabel1.Text = "Arrow";
            // 
            // orderList4
            // 
            this.orderList4.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.orderList4.Location = new Point(380, 99);
            this.orderList4.Name = "orderList4";
            this.orderList4.Size = new Size(125, 20);
            this.orderList4.TabIndex = 3;
            // 
            // orderList3
            // 
            this.orderList3.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.orderList3.Location = new Point(257, 73);
            this.orderList3.Name = "orderList3";
            this.orderList3.Size = new Size(125, 20);
            this.orderList3.TabIndex = 2;
            this.orderList3.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.OrderList_SelectedIndexChanging);
            // 
            // orderList2
            // 
            this.orderList2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.orderList2.Location = new Point(133, 47);
            this.orderList2.Name = "orderList2";
            this.orderList2.Size = new Size(125, 20);
            this.orderList2.TabIndex = 1;
            this.orderList2.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.OrderList_SelectedIndexChanging);
            // 
            // orderList1
            // 
            this.orderList1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.orderList1.Location = new Point(10, 21);
            this.orderList1.Name = "orderList1";
            this.orderList1.Size = new Size(125, 20);
            this.orderList1.TabIndex = 0;
            this.orderList1.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.OrderList_SelectedIndexChanging);
            // 
            // ReadCsvDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(539, 193);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReadCsvDlg";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Folder Hierarchy";
            ((ISupportInitialize)(this.cancelButton)).EndInit();
            ((ISupportInitialize)(this.okButton)).EndInit();
            ((ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((ISupportInitialize)(this.arrowLabel3)).EndInit();
            ((ISupportInitialize)(this.arrowLabel2)).EndInit();
            ((ISupportInitialize)(this.arrowLabel1)).EndInit();
            ((ISupportInitialize)(this.orderList4)).EndInit();
            ((ISupportInitialize)(this.orderList3)).EndInit();
            ((ISupportInitialize)(this.orderList2)).EndInit();
            ((ISupportInitialize)(this.orderList1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer component container, disposed in Dispose when it is non-null.
        /// </summary>
        private IContainer components;
        private RadButton cancelButton;
        /// <summary>
        /// Its DialogResult is OK, so a modal ShowDialog call returns OK when it is pressed.
        /// </summary>
        private RadButton okButton;
        private RadGroupBox radGroupBox1;
        /// <summary>
        /// orderList1 to orderList4 hold hierarchy slots 0 to 3, stepped down and to the right
        /// within the group box.
        /// </summary>
        private RadDropDownList orderList4;
        private RadDropDownList orderList3;
        private RadDropDownList orderList2;
        private RadDropDownList orderList1;
        /// <summary>
        /// Each arrowLabelN sits under orderListN and to the left of the next list, so its painted
        /// arrow links the two.
        /// </summary>
        private RadLabel arrowLabel1;
        private RadLabel arrowLabel3;
        private RadLabel arrowLabel2;

        #endregion Designer
    }
}
