using System.Linq;

namespace Veldadex.Main.report
{
    /// <summary>
    /// Levelling record of forward-and-return data (wfcTable): the record head entered in FileFormat
    /// and one line per station, with its leg and reading order.
    /// </summary>
    public class wfcReport : LevellingTableReport
    {
        public wfcReport()
            : base("Levelling record (forward and return)", RecordHead, TwoReadingColumns.Concat(LegColumns))
        {
        }
    }
}
