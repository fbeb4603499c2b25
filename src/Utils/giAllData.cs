/*
 * Plain mutable record for one measurement point, keyed by the string PointNum and carrying
 * thirteen double values. The constructor sets every value through its property, and each property
 * only reads or writes its backing field, so nothing is checked, derived or recomputed when values
 * change.
 */
using System.Windows.Forms;

namespace Veldadex.Main.Utils
{
    class giAllData
    {
        /// <summary>
        /// The first ten backing fields are declared together here; the remaining three doubles and
        /// the point identifier sit next to their own properties.
        /// </summary>
        private double g;
        private double i;
        private double gc;
        private double gd;
        private double id;
        private double sjc;
        private double sigmad;
        private double sjh;
        private double sigmasj;
        private double scgc;
        public double G
        {
            get { return g; }
            set { g = value; }
        }
        public double I
        {
            get { return i; }
            set { i = value; }
        }
        public double Gc
        {
            get { return gc; }
            set { gc = value; }
        }
        public double Gd
        {
            get { return gd; }
            set { gd = value; }
        }
        public double Id
        {
            get { return id; }
            set { id = value; }
        }
        public double Sjc
        {
            get { return sjc; }
            set { sjc = value; }
        }
        public double Sigmad
        {
            get { return sigmad; }
            set { sigmad = value; }
        }
        public double Sjh
        {
            get { return sjh; }
            set { sjh = value; }
        }
        public double Sigmasj
        {
            get { return sigmasj; }
            set { sigmasj = value; }
        }
        public double Scgc
        {
            get { return scgc; }
            set { scgc = value; }
        }
        /// <summary>
        /// The only non-numeric member; it is stored as given, so null or an empty string is
        /// accepted.
        /// </summary>
        private string pointNum;
        public string PointNum
        {
            get { return pointNum; }
            set { pointNum = value; }
        }
        private double pcgc;
        public  double Pcgc
        {
            get { return pcgc; }
            set { pcgc = value; }
        }
        private double gh;
        public double Gh
        {
            get { return gh; }
            set { gh = value; }
        }
        private double ih;
        public double Ih
        {
            get { return ih; }
            set { ih = value; }
        }
        /// <summary>
        /// Parameters map one to one, in declaration order, onto the properties of the same name.
        /// Because all but one are double, swapping two arguments still compiles, and NaN,
        /// infinities or negative values are kept as passed.
        /// </summary>
        public giAllData(double g, double i, double gc, double gd, double id, double sjc, double sigmad, double sjh, double sigmasj, double scgc, string pointNum, double pcgc, double gh, double ih)
        {
            this.G = g;
            this.I = i;
            this.Gc = gc;
            this.Gd = gd;
            this.Id = id;
            this.Sjc = sjc;
            this.Sigmad = sigmad;
            this.Sjh = sjh;
            this.Sigmasj = sigmasj;
            this.Scgc = scgc;
            this.PointNum = pointNum;
            this.Pcgc = pcgc;
            this.Gh = gh;
            this.Ih = ih;
        }
    }
}
