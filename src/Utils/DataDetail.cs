/*
 * Immutable entry holding a point type code, point number, staff reading and height; the values
 * are set once by a constructor and read through getters.
 */
namespace Veldadex.Main.Utils
{
    class DataDetail
    {
        public const int GFlag = 1;		//观测点类型：观测类
        public const int  IFlag = 2;		//转点类型：仪器转点类
        public const int  KFlag = 3;		//观测点类型：放样类
         /// <summary>
         /// Meant to hold GFlag, IFlag or KFlag, but the parameterless constructor leaves it 0,
         /// which matches none of them.
         /// </summary>
         int flag;		//观测点类型：观测类、转点类型：仪器转点类、观测点类型：放样类
         public int Flag { get { return flag; } }
         string pointNum;	//奇数行:转点号,偶数行:观测点号
         public string PointNum { get { return pointNum; } }
         double rulerData;	//立尺值
         public double RulerData { get { return rulerData; } }
         double height;
         public double Height { get { return height; } }
        
        public DataDetail()
        {
            flag = 0;
            pointNum = "";
            rulerData = 0;
            height = 0;
        }
        /// <summary>
        /// Stores all four values as given, with no check that flag is one of the three constants.
        /// </summary>
        public DataDetail(int flag, string pointNum, double rulerData, double height)
        {
            this.flag = flag;
            this.pointNum = pointNum;
            this.rulerData = rulerData;
            this.height = height;
        }
    }
}
