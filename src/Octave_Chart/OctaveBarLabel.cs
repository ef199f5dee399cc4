using Lanrotia.NoiseSafe.Octave_Chart;

namespace Lanrotia.NoiseSafe.Octave_Chart
{
    /// <summary>
    /// A TextObj to display bar labels
    /// </summary>
    internal class OctaveBarLabel : ZedGraph.TextObj
    {
        public OctaveBarLabel() : base()
        {
        }

        /// <summary>
        /// The x and y values are passed unchanged to TextObj, which places the label at that point
        /// on the chart.
        /// </summary>
        public OctaveBarLabel(string text, double x, double y) : base(text, x, y)
        {
        }
    } // End of -> class OctaveBarLabel : TextObj
} // End of namespace -> Lanrotia.NoiseSafe.Octave_Chart
