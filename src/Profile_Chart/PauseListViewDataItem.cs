/*
 * A WinForms list view row that carries the EventRecord for a pause, so a selected row leads back
 * to its event.
 */
using System.Windows.Forms;

using Lanrotia.NoiseSafe.Instrument_Interface;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
    public class PauseListViewDataItem : ListViewItem
    {
        public EventRecord EventRecord { get; set; }

        public PauseListViewDataItem()
        {
        }

        public PauseListViewDataItem(string title)
            : base(title)
        {
        }
    }
}
