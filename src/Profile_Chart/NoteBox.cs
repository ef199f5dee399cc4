/*
 * A ZedGraph text object that draws a profile note centred at the box position stored in a
 * ProfileNoteRecord, with an optional arrow running from that centre to the record's arrow end.
 * The record is the backing store: UpdateLocation and UpdateText write into it, then refresh the
 * drawn position or label. Moving the box also moves its arrow's start while keeping the arrow tip
 * fixed. Enabled and selected states change only the fill and border styling.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Instrument_Interface;
using ZedGraph;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
    public class NoteBox: TextObj
    {
        /// <summary>
        /// Null when the box was built without a record, since the arrow is created only from
        /// record data; callers must check before using it.
        /// </summary>
        public NoteBoxArrow Arrow { get; set; }
        public ProfileNoteRecord Record { get; set; }
        
        private bool _isSelected;
        public virtual bool IsEnabled  
        { 
            get 
            {
                return _isEnabled;

            }
            set
            {
                _isEnabled = value;
                // A new Fill is assigned on every change, so toggling this replaces whatever fill
                // the constructor set.
                FontSpec.Fill = _isEnabled ? new Fill(FillEnabled) : new Fill(FillDisabled);
            }
        }
        protected Color FillEnabled = ApplicationHelper.ProfileChartNoteBarEnabled;
        protected Color FillDisabled = ApplicationHelper.ProfileChartNoteBarDisabled;
        private bool _isEnabled = true;

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Selected shows a dashed black 1-pixel border; unselected hides the border with
                // zero width.
                if (value)
                {
                    FontSpec.Border = new Border(true, Color.Black, 1);
                    FontSpec.Border.Style = DashStyle.Dash;
                }
                else
                {
                    FontSpec.Border = new Border(false, Color.White, 0);
                    FontSpec.Border.Style = DashStyle.Solid;
                }

                _isSelected = value;
            }
        }

        public NoteBox(ProfileNoteRecord record)
        {
            this.Record = record;

            // These setters run before the explicit fill and border assignments below, which
            // therefore decide the initial look: pale green fill and a solid black border.
            IsVisible = true;
            IsEnabled = true;
            IsSelected = false;

            // Coordinates are in axis scale units and centre alignment makes Location the middle
            // of the box; with no record it sits at (0, 0).
            Location.CoordinateFrame = CoordType.AxisXYScale;
            Location.X = record?.BoxCentreX ?? 0;
            Location.Y = record?.BoxCentreY ?? 0;
            Location.AlignH = AlignH.Center;
            Location.AlignV = AlignV.Center;
            FontSpec.Fill = new Fill(FillEnabled);
            FontSpec.Size = 8;
            FontSpec.Angle = 0;
            FontSpec.Border = new Border(true, Color.Black, 1);
            FontSpec.Fill = new Fill(Color.PaleGreen);
            FontSpec.StringAlignment = StringAlignment.Near;

            
            ZOrder = ZOrder.H_BehindAll;
            IsClippedToChartRect = true;

            if (record != null)
            {
                Text = record.Text;

                // The arrow starts at the box centre and ends at the record's arrow end point.
                Arrow = new NoteBoxArrow(this, record.BoxCentreX, record.BoxCentreY, record.ArrowEndX, record.ArrowEndY);

                RefreshLabel();
            }
        }

        /// <summary>
        /// Keeps the record, the box position and the arrow start in step; works even without a
        /// record or arrow.
        /// </summary>
        public void UpdateLocation(double x, double y)
        {
            if (Record != null)
            {
                Record.BoxCentreX = x;
                Record.BoxCentreY = y;
            }

            // Rebuilt with zero size and the existing alignment, so the box stays centred on (x,
            // y).
            Location = new Location(x, y, 0, 0, CoordType.AxisXYScale, Location.AlignH, Location.AlignV);

            if (Arrow != null)
            {
                // An arrow's end is its start plus Width and Height, so shrinking them by the move
                // keeps the tip fixed: start X 2 with Width 4 ends at 6; moving to 5 gives deltaX
                // 3, Width 1, end still 6.
                var deltaX = x - Arrow.Location.X;
                var deltaY = y - Arrow.Location.Y;
                Arrow.Location = new Location(x, y, Arrow.Location.Width - deltaX, Arrow.Location.Height - deltaY, CoordType.AxisXYScale, AlignH.Left, AlignV.Top);
            }
        }

        /// <summary>
        /// The text is held only in Record, so with no record the label stays as it was.
        /// </summary>
        public void UpdateText(string text)
        {
            if (Record != null)
            {
                Record.Text = text;
            }

            RefreshLabel();
        }

        /// <summary>
        /// Copies Record.Text into the drawn label; does nothing when there is no record.
        /// </summary>
        public void RefreshLabel()
        {
            if (Record != null)
            {
                Text = Record.Text;
            }
        }

        public override void Draw(Graphics g, PaneBase pane, float scaleFactor)
        {
            // After the base text is drawn, the box bounds, transformed position and string size
            // are computed for this graphics context and scale.
            base.Draw(g, pane, scaleFactor);
            FontSpec.BoundingBox(g, Text, scaleFactor);

            Location.Transform(pane);

            FontSpec.MeasureString(g, Text, scaleFactor);
        }

    }
}
