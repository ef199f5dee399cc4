/*
 * Event data telling handlers whether the pause list view was collapsed or expanded. The
 * constructor sets the state, and handlers can reassign it.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

using Lanrotia.NoiseSafe.Application_Helper;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
    public class PauseListViewStateChangedEventArgs : EventArgs
    {
        public enum StateChanged
        {
            Collapsed,
            Expanded,
        }

        public PauseListViewStateChangedEventArgs(StateChanged state)
        {
            State = state;
        }

        public StateChanged State { get; set; }
    }
}
