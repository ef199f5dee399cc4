/*
 * A WinForms list view row that carries an EventRecord with its text, so a selected row leads back
 * to its event.
 */
using System.Windows.Forms;

using Lanrotia.NoiseSafe.Instrument_Interface;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
    public class ExclusionZoneListViewDataItem : ListViewItem
    {
        public EventRecord EventRecord { get; set; }

        public ExclusionZoneListViewDataItem()
        {
        }

        public ExclusionZoneListViewDataItem(string title)
            : base(title)
        {
        }
    }
}
