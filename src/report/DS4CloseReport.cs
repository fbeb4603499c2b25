using System.Linq;

namespace Veldadex.Main.report
{
    /// <summary>
    /// Levelling route of two-reading data (ds4Table) with the closure adjusted: the start point
    /// and height, and one line per station ending with the adjusted height.
    /// </summary>
    public class DS4CloseReport : LevellingTableReport
    {
        public DS4CloseReport()
            : base("Levelling route with closure adjustment (two readings per sight)", RouteStart, TwoReadingColumns.Concat(AdjustedColumn))
        {
        }
    }
}
