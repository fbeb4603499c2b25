namespace Veldadex.Main.report
{
    /// <summary>
    /// Levelling route of two-reading data (ds4Table) without closure adjustment: the start point
    /// and height, and one line per station.
    /// </summary>
    public class DS4ReportWithoutPC : LevellingTableReport
    {
        public DS4ReportWithoutPC()
            : base("Levelling route (two readings per sight)", RouteStart, TwoReadingColumns)
        {
        }
    }
}
