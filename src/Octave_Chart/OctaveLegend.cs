using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

using Lanrotia.NoiseSafe.String_Resources;

namespace Lanrotia.NoiseSafe.Octave_Chart
{
    /// <summary>
    /// The legend beside the octave chart. Each shown band set has a row with its colour; a right
    /// click on a row opens a menu to recolour it or to switch any band set on or off.
    /// </summary>
    public partial class OctaveLegend : UserControl
    {
        /// <summary>
        /// These positions must match the order of Items.AddRange in the designer. Every entry from
        /// CONTEXT_MENU_INDEX_FIRST_TRACE onward is a per-band-set item added by UpdateContextMenu.
        /// </summary>
        private const Int32 CONTEXT_MENU_INDEX_HEADER = 0;
        private const Int32 CONTEXT_MENU_INDEX_CHANGE_COLOUR = 1;
        private const Int32 CONTEXT_MENU_INDEX_FIRST_TRACE = 3;

        private List<LegendItem> legendItems = null;

        /// <summary>
        /// Raised with a LegendChangedEventArgs after an item is switched or recoloured.
        /// </summary>
        public event EventHandler OnLegendChange;

        public OctaveLegend()
        {
            InitializeComponent();
            groupBox.Text = SROctave.Legend;
            contextMenu.Items[CONTEXT_MENU_INDEX_CHANGE_COLOUR].Click += new EventHandler(Legend_Colour_Change_Click);
        }

        private void UpdateContextMenu()
        {
            while (contextMenu.Items.Count > CONTEXT_MENU_INDEX_FIRST_TRACE)
            {
                contextMenu.Items.RemoveAt(CONTEXT_MENU_INDEX_FIRST_TRACE);
            }

            foreach (var item in this.legendItems)
            {
                // The Tag is the item's Index, which is also its position in legendItems.
                var menuItem = new RadMenuItem(item.Text, item.Index);
                menuItem.CheckOnClick = true;
                menuItem.Click += new EventHandler(MenuItem_Click);
                menuItem.IsChecked = item.Enabled;

                contextMenu.Items.Add(menuItem);
            }
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            var item = sender as RadMenuItem;
            if (item != null)
            {
                this.legendItems[(Int32)item.Tag].Enabled = item.IsChecked;
                PopulateLegend(legendItems);
                FireLegendChangedEvent((Int32)item.Tag);
            }
        }

        /// <summary>
        /// Rebuilds the rows and the context menu from the items; only enabled items get a row.
        /// </summary>
        public void PopulateLegend(List<LegendItem> items)
        {
            const Int32 LEFT_BORDER = 5;
            const Int32 TOP_ITEM_OFFSET = 30;
            const Int32 LABEL_WIDTH = 30;
            const Int32 LABEL_HEIGHT = 5;

            const Int32 TEXT_BORDER = 36;
            const Int32 TEXT_ALIGN = -7;
            const Int32 TEXT_WIDTH = 80;
            const Int32 TEXT_HEIGHT = 18;

            const Int32 SPACING_Y = 27;

            const Int32 BOTTOM_ITEM_OFFSET = -10;

            Int32 top = TOP_ITEM_OFFSET;

            groupBox.Controls.Clear();

            this.legendItems = items;
            if (items != null)
            {
                UpdateContextMenu();

                foreach (var item in items)
                {
                    if (item.Enabled)
                    {
                        var colour = new RadLabel();
                        groupBox.Controls.Add(colour);
                        colour.AutoSize = false;
                        colour.Location = new Point(LEFT_BORDER, top);
                        colour.Size = new Size(LABEL_WIDTH, LABEL_HEIGHT);
                        colour.BackColor = item.Colour;
                        colour.Tag = item.Index;
                        colour.MouseDown += new MouseEventHandler(Legend_MouseDown);

                        var text = new RadLabel();
                        groupBox.Controls.Add(text);
                        text.Location = new Point(LEFT_BORDER + TEXT_BORDER, top + TEXT_ALIGN);
                        text.Size = new Size(TEXT_WIDTH, TEXT_HEIGHT);
                        text.Text = item.Text;
                        text.Tag = item.Index;
                        text.MouseDown += new MouseEventHandler(Legend_MouseDown);

                        // A full-width row behind the swatch and text, so a right click anywhere
                        // along the row reaches Legend_MouseDown.
                        var spacer = new RadLabel();
                        groupBox.Controls.Add(spacer);
                        spacer.AutoSize = false;
                        spacer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        spacer.Location = new Point(LEFT_BORDER, top + TEXT_ALIGN);
                        spacer.Size = new Size(groupBox.Width - LEFT_BORDER - 1, TEXT_HEIGHT);
                        spacer.Tag = item.Index;
                        spacer.BackColor = Color.Transparent;
                        spacer.MouseDown += new MouseEventHandler(Legend_MouseDown);
                        spacer.SendToBack();

                        top += SPACING_Y;
                    }
                }
            }
            this.Size = new Size(this.Size.Width, top + BOTTOM_ITEM_OFFSET);
        }

        private void FireLegendChangedEvent(Int32 index)
        {
            if (this.OnLegendChange != null)
                this.OnLegendChange(this, new LegendChangedEventArgs(this.legendItems[index]));
        }

        private void Legend_Colour_Change_Click(object sender, EventArgs e)
        {
            var item = sender as RadMenuItem;
            if (item != null)
            {
                var legendItem = this.legendItems[(Int32)item.Tag];
                var colour = legendItem.Colour;
                if (PickColour(legendItem.Text, ref colour) == DialogResult.OK)
                {
                    legendItem.Colour = colour;
                    PopulateLegend(this.legendItems);
                    FireLegendChangedEvent((Int32)item.Tag);
                }
            }
        }

        private void Legend_MouseDown(object sender, MouseEventArgs e)
        {
            var control = sender as RadLabel;

            if ((control != null) && (control.Tag != null) && (e.Button == MouseButtons.Right))
            {
                var index = (Int32)control.Tag;
                var point = control.PointToScreen(e.Location);

                // The header names the band set, and the change-colour item carries its index.
                contextMenu.Items[CONTEXT_MENU_INDEX_HEADER].Text = this.legendItems[index].Text;
                contextMenu.Items[CONTEXT_MENU_INDEX_CHANGE_COLOUR].Tag = index;

                contextMenu.Show(point.X, point.Y);
            }
        }

        private DialogResult PickColour(String title, ref Color colour)
        {
            var result = DialogResult.Cancel;

            // The dialog title comes from the static CurrentProvider, which is put back afterwards.
            var currentProvider = LocalizationProvider<Telerik.WinControls.UI.ColorDialogLocalizationProvider>.CurrentProvider;
            LocalizationProvider<Telerik.WinControls.UI.ColorDialogLocalizationProvider>.CurrentProvider =
                new Profile_Chart.ColorDialogLocalizationProvider(SRProfile.SelectColourForXFormat(title));

            using (var dlg = new RadColorDialog())
            {
                dlg.SelectedColor = colour;
                result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    colour = dlg.SelectedColor;
                }
            }
            LocalizationProvider<Telerik.WinControls.UI.ColorDialogLocalizationProvider>.CurrentProvider = currentProvider;

            return result;
        }

        private void contextMenu_DropDownClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu stays open while the mouse is over a band-set item, so several can be
            // switched in one opening.
            for (var index = CONTEXT_MENU_INDEX_FIRST_TRACE; index < contextMenu.Items.Count; ++index)
            {
                if (contextMenu.Items[index].IsMouseOver)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
