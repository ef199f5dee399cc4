namespace Lanrotia.NoiseSafe.Profile_Chart
{
    /// <summary>
    /// A profile trace that the charts draw as a line.
    /// </summary>
    public class LinePointPairList : ZedGraph.PointPairList
    {
        public LinePointPairList()
        {
        }
    }
}
