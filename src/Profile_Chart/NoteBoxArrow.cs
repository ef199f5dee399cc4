/*
 * A ZedGraph arrow tied to one NoteBox, drawn black with head size 7 from the box centre to an end
 * point in axis scale coordinates. Selection switches its line between dashed and solid.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Lanrotia.NoiseSafe.Application_Helper;
using ZedGraph;

namespace Lanrotia.NoiseSafe.Profile_Chart
{

    
    public class NoteBoxArrow: ArrowObj
    {
        /// <summary>
        /// The owning box, whose UpdateLocation moves this arrow's start whenever the box moves.
        /// </summary>
        public NoteBox NoteBox { get; }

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
            }
        }
        protected Color FillEnabled = ApplicationHelper.ProfileChartNoteBarEnabled;
        protected Color FillDisabled = ApplicationHelper.ProfileChartNoteBarDisabled;
        private bool _isEnabled = true;

        public bool IsSelected
        {
            get { return _isSelected; }
            // Dashed when selected and solid otherwise, matching the box's dashed selection
            // border.
            set { Line.Style = value ? DashStyle.Dash : DashStyle.Solid;  _isSelected = value; }
        }

        public NoteBoxArrow(NoteBox noteBox, double x, double y, double arrowX, double arrowY):base (Color.Black, 7, x, y, arrowX, arrowY)
        {
            NoteBox = noteBox;

            IsClippedToChartRect = true;

            // Axis scale coordinates put the arrow in the box's frame, so its start matches the
            // box centre values.
            this.Location.CoordinateFrame = CoordType.AxisXYScale;
            
            Line.Width = 1;
            Line.IsAntiAlias = true;
        }
    }
}
