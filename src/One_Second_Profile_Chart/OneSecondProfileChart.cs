using Lanrotia.NoiseSafe.Profile_Chart;

namespace Lanrotia.NoiseSafe.One_Second_Profile_Chart
{
    /// <summary>
    /// The profile chart of a result with a one-second profile; its event audio is in the ".osb"
    /// file.
    /// </summary>
    public class OneSecondProfileChart : DecoratedProfileChart
    {
        public OneSecondProfileChart()
            : base(1, ".osb", "HH:mm:ss")
        {
        }
    }
}
