/*
 * Shows a legend inside a group box, with one row for each enabled item, and lets the user hide or
 * show traces and change colours from a right-click menu. PopulateLegend is the entry point. It
 * stores the list, rebuilds the trace entries of the context menu and lays out labels tagged with
 * each item's Index. A right click on a row titles the menu with that row's text and tags the
 * colour entry with its index. The colour and trace handlers then edit the stored item, call
 * PopulateLegend again to redraw, and raise OnLegendChange. The stored list is indexed by these
 * tags, so each item's Index must equal its position in the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

using Lanrotia.NoiseSafe.String_Resources;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
    public partial class ProfileLegend : UserControl
    {
        /// <summary>
        /// Tells listeners whether a colour or a trace's visibility caused OnLegendChange; this
        /// control only raises single values, never combinations.
        /// </summary>
        [Flags]
        public enum LegendChange { None = 0, Colour = 1, Trace = 2 }
        /// <summary>
        /// These positions match the order in which InitializeComponent adds items to contextMenu;
        /// entries from CONTEXT_MENU_INDEX_FIRST_TRACE onward are the per-trace toggles that
        /// UpdateContextMenu rebuilds.
        /// </summary>
        private const Int32 CONTEXT_MENU_INDEX_HEADER = 0;
        private const Int32 CONTEXT_MENU_INDEX_CHANGE_COLOUR = 1;
        private const Int32 CONTEXT_MENU_INDEX_LIST_HEADER = 2;
        private const Int32 CONTEXT_MENU_INDEX_FIRST_TRACE = 3; 

        /// <summary>
        /// Null until PopulateLegend is first called; the handlers index it with an Index read back
        /// from a control or menu tag.
        /// </summary>
        private List<LegendItem> legendItems = null;

        /// <summary>
        /// Raised with LegendChangedEventArgs carrying the kind of change and the affected item.
        /// </summary>
        public event EventHandler OnLegendChange;
        

        public ProfileLegend()
        {
            InitializeComponent();
            // Replaces the designer's header text with the localised string.
            groupBox.Text = SRProfile.Legend;
            InitialiseContextMenu();
        }

        private void InitialiseContextMenu()
        {
            // Wired once here because the colour entry is fixed and never removed; its Tag, set on
            // each right click, selects which legend item it edits.
            contextMenu.Items[CONTEXT_MENU_INDEX_CHANGE_COLOUR].Click += new EventHandler(Legend_Colour_Change_Click);
        }

        private void UpdateContextMenu()
        {
            // Remove all existing...
            while (contextMenu.Items.Count > CONTEXT_MENU_INDEX_FIRST_TRACE)
            {
                // Removing at the same index shifts later items down, so the loop ends with
                // exactly the three fixed items left.
                contextMenu.Items.RemoveAt(CONTEXT_MENU_INDEX_FIRST_TRACE);
            }

            if (this.legendItems != null)
            {
                // Add a new menu item for each available legend item
                foreach (var item in this.legendItems)
                {
                    // The item's Index becomes the menu item's tag, which MenuItem_Click casts
                    // back to Int32.
                    var menuItem = new RadMenuItem(item.Text, item.Index);
                    // CheckOnClick makes each click toggle the tick, and the tick starts from the
                    // item's Enabled flag.
                    menuItem.CheckOnClick = true;
                    menuItem.Click += new EventHandler(MenuItem_Click);
                    menuItem.IsChecked = item.Enabled;

                    contextMenu.Items.Add(menuItem);
                }
            }
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            var item = sender as RadMenuItem;
            if (item != null)
            {
                // Copies the tick into Enabled; PopulateLegend then rebuilds both the visible rows
                // and the trace entries, so the open menu shows fresh items with the new states.
                this.legendItems[(Int32)item.Tag].Enabled = item.IsChecked;
                PopulateLegend(legendItems);
                FireLegendChangedEvent(LegendChange.Trace, (Int32)item.Tag);
            }
        }

        public void PopulateLegend(List<LegendItem> items)
        {
            // Layout values are in pixels. Rows stack in one column because SPACING_X is 0: with
            // TOP_ITEM_OFFSET 30 and SPACING_Y 27, rows sit at 30, 57, 84 and so on.
            const Int32 LEFT_BORDER = 5;
            const Int32 TOP_ITEM_OFFSET = 30;
            const Int32 LABEL_WIDTH = 30;
            const Int32 LABEL_HEIGHT = 5; 

            const Int32 TEXT_BORDER = 36;
            const Int32 TEXT_ALIGN = -7;
            const Int32 TEXT_WIDTH = 42;
            const Int32 TEXT_HEIGHT = 18;

            const Int32 SPACING_X = 0;
            const Int32 SPACING_Y = 27;

            const Int32 BOTTOM_ITEM_OFFSET = -10;
            
            Int32 left = LEFT_BORDER;
            Int32 top = TOP_ITEM_OFFSET;

            // Clear out the existing controls
            groupBox.Controls.Clear();              
                                   
            // Save the items for use in the context menu
            this.legendItems = items;
            // Earlier rows, and the designer's placeholder label, were cleared above; a null list
            // lays out no rows.
            if (items != null)
            {
                UpdateContextMenu();

                foreach (var item in items)
                {
                    // A disabled item gets no row but keeps its menu entry, so it can be switched
                    // back on.
                    if (item.Enabled)
                    {
                        // A 30 by 5 swatch filled with the item's colour.
                        var colour = new RadLabel();
                        groupBox.Controls.Add(colour);
                        colour.AutoSize = false;
                        colour.Location = new Point(left, top);
                        colour.Size = new Size(LABEL_WIDTH, LABEL_HEIGHT);
                        colour.BackColor = item.Colour1;
                        colour.Tag = item.Index;
                        colour.MouseDown += new MouseEventHandler(Legend_MouseDown);
                        
                        var text = new RadLabel();
                        groupBox.Controls.Add(text);
                        // The text starts 36 pixels right of the swatch and 7 pixels higher, which
                        // centres its 18-pixel height on the 5-pixel swatch: for the first row the
                        // text spans 23 to 41 around the swatch at 30 to 35.
                        text.Location = new Point(left + TEXT_BORDER, top + TEXT_ALIGN);
                        text.Size = new Size(TEXT_WIDTH, TEXT_HEIGHT);
                        text.Text = item.Text;
                        text.Tag = item.Index;
                        text.MouseDown += new MouseEventHandler(Legend_MouseDown);

                        // The transparent spacer spans the row's width (248 - 5 - 1 = 242 at the
                        // designer size) and is sent behind the swatch and text. A right click
                        // anywhere on the row, not only on the labels, therefore reaches
                        // Legend_MouseDown with the same tag.
                        var spacer = new RadLabel();
                        groupBox.Controls.Add(spacer);
                        spacer.AutoSize = false;
                        spacer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        spacer.Location = new Point(left, top + TEXT_ALIGN);
                        spacer.Size = new Size(groupBox.Width - left - 1, TEXT_HEIGHT);
                        spacer.Tag = item.Index;
                        spacer.BackColor = Color.Transparent;
                        spacer.MouseDown += new MouseEventHandler(Legend_MouseDown);
                        spacer.SendToBack();

                        left += SPACING_X;
                        // After the loop, top is one step past the last row, and the height is set
                        // to top - 10: for example 84 - 10 = 74 for two enabled rows, and 20 for
                        // none.
                        top += SPACING_Y;
                    }
                }
            }
            // Add some padding either side
            this.Size = new Size(this.Size.Width, top + BOTTOM_ITEM_OFFSET);
        }

        private void FireLegendChangedEvent(LegendChange state, Int32 index)
        {
            var args = new LegendChangedEventArgs(state);
            // The index is a position in legendItems, so the list must already have been stored by
            // PopulateLegend.
            args.Item = this.legendItems[index];
            
            if (this.OnLegendChange != null)
                this.OnLegendChange(this, args);            
        }

        private void Legend_Colour_Change_Click(object sender, EventArgs e)
        {
            var item = sender as RadMenuItem;
            if (item != null)
            {
                // The tag was set by Legend_MouseDown for the row that was right-clicked.
                var legendItem = this.legendItems[(Int32)item.Tag];
                var colour = legendItem.Colour1;
                // The colour changes only when the dialog returns OK; on cancel nothing is changed
                // and no event is raised.
                if (PickColour(legendItem.Text, ref colour) == DialogResult.OK)
                {
                    legendItem.Colour1 = colour;
                    PopulateLegend(this.legendItems);
                    FireLegendChangedEvent(LegendChange.Colour, (Int32)item.Tag);
                }
            }
        }

        private void Legend_MouseDown(object sender, MouseEventArgs e)
        {
            var control = sender as RadLabel;

            // Only handle right click events on valid traces
            if ((control != null) && (control.Tag != null))
            {
                // Every row label carries its item's Index as its tag.
                var index = (Int32)control.Tag;

                // Display the context menu on a right click
                if (e.Button == MouseButtons.Right)
                {
                    // Translate the click to a global point
                    var point = (sender as Control).PointToScreen(e.Location);

                    // Set the title of the menu to the trace it represents and
                    // store the index in the menu item's tag
                    contextMenu.Items[CONTEXT_MENU_INDEX_HEADER].Text = this.legendItems[index].Text;
                    // The shared colour entry remembers which row opened the menu, for use by
                    // Legend_Colour_Change_Click.
                    contextMenu.Items[CONTEXT_MENU_INDEX_CHANGE_COLOUR].Tag = index;

                    // Finally show the context menu
                    contextMenu.Show(point.X, point.Y);
                }
            }
        }

        private DialogResult PickColour(String title, ref Color colour)
        {
            var result = DialogResult.Cancel;
            var dialogTitle = SRProfile.SelectColourForXFormat(title);

            // The colour dialog takes its title from the global localisation provider, so the
            // current provider is saved and one built with this title is installed while the
            // dialog is shown.
            var currentProvider = LocalizationProvider<Telerik.WinControls.UI.ColorDialogLocalizationProvider>.CurrentProvider;
            LocalizationProvider<Telerik.WinControls.UI.ColorDialogLocalizationProvider>.CurrentProvider =
                new ColorDialogLocalizationProvider(dialogTitle);

            using (var dlg = new RadColorDialog())
            {
                // get or set the selected color
                dlg.SelectedColor = colour;
                result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    colour = dlg.SelectedColor;
                }
            }
            // Putting the saved provider back stops later colour dialogs from showing this title.
            LocalizationProvider<Telerik.WinControls.UI.ColorDialogLocalizationProvider>.CurrentProvider = currentProvider;

            return result;
        }

        /// <summary>
        /// Cancelling the close while the pointer is over a trace entry keeps the menu open, so
        /// several traces can be toggled in one visit; clicks on the fixed entries still close it.
        /// </summary>
        private void contextMenu_DropDownClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Prevent the menu from closing when the mouse is over a menu item
            for (var index = CONTEXT_MENU_INDEX_FIRST_TRACE; index < contextMenu.Items.Count; ++index)
            {
                if (contextMenu.Items[index].IsMouseOver)
                {
                    e.Cancel = true;
                }
            }
        }
    }

    /// <summary>
    /// Provides information about a double click on a legend item
    /// </summary>
    public class LegendItemMouseDoubleClickEventArgs : EventArgs
    {
        /// <summary>
        /// The index of the item that was double clicked
        /// </summary>
        public Int32 Index { get; set; }

        /// <summary>
        /// Initializes a new instance of the LegendItemMouseDoubleClickEventArgs
        /// class
        /// </summary>
        /// <param name="index">The index of the item that was double clicked</param>
        public LegendItemMouseDoubleClickEventArgs(Int32 index)
        {
            this.Index = index;
        }
    }
}
