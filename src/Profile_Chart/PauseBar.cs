/*
 * Marks a pause event on the profile chart as a ZedGraph vertical bar linked to a
 * PauseEventRecord. The constructor sets the pause fills, copies the record's enabled flag, and
 * sets a fixed label with the pause number, rotated 90 degrees and clipped to the chart. The
 * IsEnabled override writes every change back to the record, so the bar and the event stay in
 * step.
 */
using System.Drawing;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.String_Resources;

using ZedGraph;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
    class PauseBar : VerticalBar
    {
        public PauseEventRecord EventRecord { get; set; }

        public PauseBar(double x, double y, double width, double height, PauseEventRecord eventRecord)
            : base(x, y, width, height)
        {
            EventRecord = eventRecord;

            FillEnabled = ApplicationHelper.ProfileChartPauseBarEnabled;
            FillDisabled = ApplicationHelper.ProfileChartPauseBarDisabled;

            // With a null record the label keeps its defaults and the bar keeps the base enabled
            // state.
            if (eventRecord != null)
            {
                IsEnabled = eventRecord.Enabled;

                // EventIndex counts from zero, so index 2 is shown as pause 3. No method rebuilds
                // this text later.
                Label.Text = SRProfile.PauseLabelFormat(eventRecord.EventIndex + 1);

                Label.Location = new Location(x, y, CoordType.AxisXYScale, AlignH.Right, AlignV.Top);
                Label.ZOrder = ZOrder.A_InFront;
                Label.IsClippedToChartRect = true;

                Label.FontSpec.Size = 8;
                Label.FontSpec.Angle = 90; // Tilt upright
                Label.FontSpec.Border.IsVisible = false;
                Label.FontSpec.Fill.IsVisible = false;
                Label.FontSpec.Border = new Border(false, Color.White, 0);
            }
        }

        public override bool IsEnabled
        {
            get
            {
                return base.IsEnabled;
            }

            set
            {
                base.IsEnabled = value;

                if (EventRecord != null)
                {
                    EventRecord.Enabled = value;
                }
            }
        }
    }
}
