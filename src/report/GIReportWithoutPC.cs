namespace Veldadex.Main.report
{
    /// <summary>
    /// Levelling route of middle-wire data (giTable) without closure adjustment: the start point and
    /// height, and one line per station.
    /// </summary>
    public class GIReportWithoutPC : LevellingTableReport
    {
        public GIReportWithoutPC()
            : base("Levelling route (middle wire)", RouteStart, MiddleWireColumns)
        {
        }
    }
}
