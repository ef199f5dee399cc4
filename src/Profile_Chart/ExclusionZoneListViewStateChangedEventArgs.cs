/*
 * Event data telling handlers whether the exclusion zone list view was collapsed or expanded.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
    public class ExclusionZoneListViewStateChangedEventArgs : EventArgs
    {
        public enum StateChanged
        {
            Collapsed,
            Expanded,
        }

        public ExclusionZoneListViewStateChangedEventArgs(StateChanged state)
        {
            State = state;
        }

        /// <summary>
        /// The constructor sets this value, but it has a public setter, so handlers can change it.
        /// </summary>
        public StateChanged State { get; set; }
    }
}
