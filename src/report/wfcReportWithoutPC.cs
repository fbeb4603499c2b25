using System.Linq;

namespace Veldadex.Main.report
{
    /// <summary>
    /// Levelling route of forward-and-return data (wfcTable) without closure adjustment: the start
    /// point and height, and one line per station with its leg and reading order.
    /// </summary>
    public class wfcReportWithoutPC : LevellingTableReport
    {
        public wfcReportWithoutPC()
            : base("Levelling route (forward and return)", RouteStart, TwoReadingColumns.Concat(LegColumns))
        {
        }
    }
}
