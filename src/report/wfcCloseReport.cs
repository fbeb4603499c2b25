using System.Linq;

namespace Veldadex.Main.report
{
    /// <summary>
    /// Levelling route of forward-and-return data (wfcTable) with the closure adjusted: the start
    /// point and height, and one line per station with the adjusted height, its leg and reading order.
    /// </summary>
    public class wfcCloseReport : LevellingTableReport
    {
        public wfcCloseReport()
            : base("Levelling route with closure adjustment (forward and return)", RouteStart, TwoReadingColumns.Concat(AdjustedColumn).Concat(LegColumns))
        {
        }
    }
}
