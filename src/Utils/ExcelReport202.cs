namespace Veldadex.Main.Utils
{
    /// <summary>
    /// One row of the DL-202 Excel report: values are set only by the constructor and exposed
    /// through read-only properties.
    /// </summary>
    class ExcelReport202
    {
        string rulerDirection;      // "G", "GI", "I" or "K": which readings the row holds
        public string RulerDirection { get { return rulerDirection; } }
        string station;
        public string Station { get { return station; } }
        double bsHeight;            // back sight reading
        public double BsHeight { get { return bsHeight; } }
        double bsDistance;
        public double BsDistance { get { return bsDistance; } }
        double instrumentHeight;
        public double InstrumentHeight { get { return instrumentHeight; } }
        double fsHeight;            // fore sight reading
        public double FsHeight { get { return fsHeight; } }
        double fsDistance;
        public double FsDistance { get { return fsDistance; } }
        double isHeight;            // intermediate sight reading
        public double IsHeight { get { return isHeight; } }
        double isDistance;
        public double IsDistance { get { return isDistance; } }
        double groundHeight;
        public double GroundHeight { get { return groundHeight; } }
        double ajustHeight;         // ground height after the closure adjustment
        public double AjustHeight { get { return ajustHeight; } }

        public ExcelReport202(string rulerDirection, string station, double bsHeight, double bsDistance,
            double instrumentHeight, double fsHeight, double fsDistance, double isHeight, double isDistance,
            double groundHeight, double ajustHeight)
        {
            this.rulerDirection = rulerDirection;
            this.station = station;
            this.bsHeight = bsHeight;
            this.bsDistance = bsDistance;
            this.instrumentHeight = instrumentHeight;
            this.fsHeight = fsHeight;
            this.fsDistance = fsDistance;
            this.isHeight = isHeight;
            this.isDistance = isDistance;
            this.groundHeight = groundHeight;
            this.ajustHeight = ajustHeight;
        }
    }
}
