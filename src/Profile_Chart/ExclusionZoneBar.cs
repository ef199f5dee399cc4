/*
 * Marks an exclusion zone on the profile chart as a ZedGraph vertical bar linked to an
 * ExclusionZoneRecord. The constructor takes the enabled and disabled fills from application
 * settings, copies the record's enabled flag, and styles a rotated label at the bar's x, y
 * position. RefreshLabel then builds the label text from the record. Setting IsEnabled writes the
 * value back to the record, so the bar and the record keep the same enabled state.
 */
using System;
using System.Drawing;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Instrument_Interface;
using Lanrotia.NoiseSafe.String_Resources;

using ZedGraph;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
    class ExclusionZoneBar : VerticalBar
    {
        public ExclusionZoneRecord Record { get; set; }

        public ExclusionZoneBar(double x, double y, double width, double height, ExclusionZoneRecord record)
            : base(x, y, width, height)
        {
            Record = record;

            FillEnabled = ApplicationHelper.ProfileChartExclusionBarEnabled;
            FillDisabled = ApplicationHelper.ProfileChartExclusionBarDisabled;

            // With a null record the label keeps its default settings and the bar keeps the base
            // enabled state.
            if (record != null)
            {
                // This goes through the override below, which writes the same value back to the
                // record.
                IsEnabled = record.Enabled;

                // The text is cleared here and only filled by RefreshLabel once styling is done.
                Label.Text = "";

                Label.Location = new Location(x, y, CoordType.AxisXYScale, AlignH.Right, AlignV.Top);
                Label.ZOrder = ZOrder.A_InFront;
                Label.IsClippedToChartRect = true;

                Label.FontSpec.Size = 8;
                Label.FontSpec.Angle = 90; // Tilt upright
                Label.FontSpec.Border.IsVisible = false;
                Label.FontSpec.Fill.IsVisible = false;
                // This replaces the border hidden on the line above with a new one that is also
                // not visible.
                Label.FontSpec.Border = new Border(false, Color.White, 0);

                Label.FontSpec.StringAlignment = StringAlignment.Far;

                RefreshLabel();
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

                // A bar built without a record can still be toggled; only the bar's own state
                // changes.
                if (Record != null)
                {
                    Record.Enabled = value;
                }
            }
        }

        public override void UpdateLocation(double x, double y, double width, double height)
        {
            base.UpdateLocation(x, y, width, height);
        }

        public void RefreshLabel()
        {
            // The text can be rebuilt after the record's note or index changes.
            if ((Label != null) && (Record != null))
            {
                // ZoneIndex counts from zero, so index 0 is shown as zone 1.
                Label.Text = SRProfile.ExclusionZoneLabelFormat(Record.ZoneIndex + 1);

                // An empty note leaves only the zone title; otherwise the note goes on a second
                // line.
                if (Record.Note.Length > 0)
                {
                    Label.Text += Environment.NewLine + Record.Note;
                }
            }
        }
    }
}
