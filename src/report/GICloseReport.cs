using System.Linq;

namespace Veldadex.Main.report
{
    /// <summary>
    /// Levelling route of middle-wire data (giTable) with the closure adjusted: the start point and
    /// height, and one line per station ending with the adjusted height.
    /// </summary>
    public class GICloseReport : LevellingTableReport
    {
        public GICloseReport()
            : base("Levelling route with closure adjustment (middle wire)", RouteStart, MiddleWireColumns.Concat(AdjustedColumn))
        {
        }
    }
}
