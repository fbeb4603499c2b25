using System.Linq;

namespace Veldadex.Main.report
{
    /// <summary>
    /// Levelling record of two-reading data (ds4Table): the record head entered in FileFormat and
    /// one line per station.
    /// </summary>
    public class LineDataReport : LevellingTableReport
    {
        public LineDataReport()
            : base("Levelling record (two readings per sight)", RecordHead.Concat(Remarks), TwoReadingColumns)
        {
        }
    }
}
