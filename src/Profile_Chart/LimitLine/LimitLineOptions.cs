using System.Drawing;

namespace Lanrotia.NoiseSafe.Profile_Chart.LimitLine
{
    /// <summary>
    /// The horizontal limit line of the profile charts: whether it is drawn, at which level and in
    /// which colour. Saved with the application configuration.
    /// </summary>
    public class LimitLineOptions
    {
        public bool Enabled { get; set; }
        public double Level { get; set; } = 85.0;
        public Color Colour { get; set; } = Color.Red;

        public LimitLineOptions()
        {
        }
    }
}
