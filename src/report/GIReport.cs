using System.Linq;

namespace Veldadex.Main.report
{
    /// <summary>
    /// Levelling record of middle-wire data (giTable): the record head entered in FileFormat and one
    /// line per station.
    /// </summary>
    public class GIReport : LevellingTableReport
    {
        public GIReport()
            : base("Levelling record (middle wire)", RecordHead.Concat(Remarks), MiddleWireColumns)
        {
        }
    }
}
