namespace Lanrotia.NoiseSafe.Profile_Chart
{
    /// <summary>
    /// A profile trace that the charts draw as bars, such as motion.
    /// </summary>
    public class BarPointPairList : ZedGraph.PointPairList
    {
        public BarPointPairList()
        {
        }
    }
}
