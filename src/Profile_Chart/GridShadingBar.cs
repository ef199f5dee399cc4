/*
 * A light grey ZedGraph box drawn behind the grid in axis-scale coordinates and clipped to the
 * chart area. It shades a band of the chart.
 */
using System.Drawing;
using ZedGraph;

namespace Lanrotia.NoiseSafe.Profile_Chart
{
    public class GridShadingBar : ZedGraph.BoxObj
    {
        public GridShadingBar(double x, double y, double width, double height)
            : base(x, y, width, height, Color.Transparent, Color.Transparent)
        {
            IsVisible = true;
            Location.CoordinateFrame = CoordType.AxisXYScale;
            ZOrder = ZOrder.F_BehindGrid;
            // This solid grey replaces the transparent colours passed to the base constructor.
            Fill = new Fill(Color.FromArgb(233, 233, 233));
            IsClippedToChartRect = true;
        }
    }
}
