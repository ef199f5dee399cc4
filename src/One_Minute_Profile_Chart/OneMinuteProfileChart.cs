using Lanrotia.NoiseSafe.Profile_Chart;

namespace Lanrotia.NoiseSafe.One_Minute_Profile_Chart
{
    /// <summary>
    /// The profile chart of a result with a one-minute profile; its event audio is in the ".omb"
    /// file.
    /// </summary>
    public class OneMinuteProfileChart : DecoratedProfileChart
    {
        public OneMinuteProfileChart()
            : base(60, ".omb", "HH:mm")
        {
        }
    }
}
