namespace Veldadex.Main.Utils
{
    /// <summary>
    /// One station of the longitudinal section, as ZongduanmianReport prints it: the texts hold
    /// one "\n"-separated line per point of the station (back point, intermediate points, fore
    /// point), so the columns of a station line up. Values are set only by the constructor.
    /// The report numbers the stations itself, so the station number is not kept.
    /// </summary>
    public class MeasureStateData
    {
        string pointNumString;		//点号
        public string PointNumString { get { return pointNumString; } }
        string gString;		//后视读数
        public string GString { get { return gString; } }
        string kString;		//中视读数
        public string KString { get { return kString; } }
        string iString;		//前视读数
        public string IString { get { return iString; } }
        double visionHeight;		//视线高
        /// <summary>The instrument height with five decimals, as the heights are written.</summary>
        public string VisionHeight { get { return visionHeight.ToString("F5"); } }
        string heightString;		//高程
        public string HeightString { get { return heightString; } }

        public MeasureStateData(int stationNum, string pointNumString, string gString, string kString,
            string iString, double visionHeight, string heightString)
        {
            this.pointNumString = pointNumString;
            this.gString = gString;
            this.kString = kString;
            this.iString = iString;
            this.visionHeight = visionHeight;
            this.heightString = heightString;
        }
    }
}
