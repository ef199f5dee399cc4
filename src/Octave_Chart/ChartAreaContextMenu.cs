/*
 * Builds the octave chart's right-click menu: a header and three items, each of whose clicks is
 * raised again as one of this menu's events, so the chart can copy, copy text or save an image.
 */
using System;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using Lanrotia.NoiseSafe.String_Resources;

namespace Lanrotia.NoiseSafe.Octave_Chart
{
    /// <summary>
    /// The right-click menu of the octave chart area. It only raises an event per item; the chart
    /// does the copying and saving.
    /// </summary>
    public class ChartAreaContextMenu : RadContextMenu
    {
        /// <summary>
        /// With no subscriber a click does nothing, since each item raises through ?.Invoke; the
        /// sender passed on is the menu, not the clicked item.
        /// </summary>
        public event EventHandler OnCopyClick;
        public event EventHandler OnCopyTextClick;
        public event EventHandler OnSaveImageAsClick;

        public ChartAreaContextMenu()
        {
            var headerItem = new RadMenuHeaderItem();
            headerItem.Text = SROctave.OctaveChartContextMenuHeaderItem;

            var copyItem = new RadMenuItem();
            copyItem.Text = SROctave.OctaveChartContextMenuCopyItem;
            copyItem.Click += (sender, e) => OnCopyClick?.Invoke(this, e);

            var copyTextItem = new RadMenuItem();
            copyTextItem.Text = SROctave.OctaveChartContextMenuCopyTextItem;
            copyTextItem.Click += (sender, e) => OnCopyTextClick?.Invoke(this, e);

            var saveImageAsItem = new RadMenuItem();
            saveImageAsItem.Text = SROctave.OctaveChartContextMenuSaveImageAsItem;
            saveImageAsItem.Click += (sender, e) => OnSaveImageAsClick?.Invoke(this, e);

            // The order here is the order shown, so the header stays on top.
            this.Items.AddRange(new RadItem[] { headerItem, copyItem, copyTextItem, saveImageAsItem });
        }
    }
}
