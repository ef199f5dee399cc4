using System.Drawing;
using ZedGraph;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
    /// <summary>
    /// A coloured band across the profile chart, in axis units, with a text label that the chart
    /// adds to its objects beside the band. IsEnabled switches the fill between FillEnabled and
    /// FillDisabled.
    /// </summary>
    public class VerticalBar : BoxObj
    {
        protected Color FillEnabled = Color.LightGray;
        protected Color FillDisabled = Color.WhiteSmoke;
        private bool _isEnabled = true;

        public TextObj Label { get; private set; }

        public VerticalBar(double x, double y, double width, double height)
            : base(x, y, width, height)
        {
            IsVisible = true;
            Location.CoordinateFrame = CoordType.AxisXYScale;
            // Behind the curves, so the traces stay visible over the band.
            ZOrder = ZOrder.E_BehindCurves;
            IsClippedToChartRect = true;
            Border = new Border(false, Color.Transparent, 0);
            Label = new TextObj(string.Empty, x, y, CoordType.AxisXYScale);
            IsEnabled = true;
        }

        public virtual bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                Fill = new Fill(_isEnabled ? FillEnabled : FillDisabled);
            }
        }

        /// <summary>
        /// Moves and resizes the band; the label stays anchored at its top left corner.
        /// </summary>
        public virtual void UpdateLocation(double x, double y, double width, double height)
        {
            Location.X = x;
            Location.Y = y;
            Location.Width = width;
            Location.Height = height;
            Label.Location.X = x;
            Label.Location.Y = y;
        }
    }
}
