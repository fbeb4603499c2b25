/*
 * A DevExpress report that prints one table row per MeasureStateData item. InitializeComponent
 * builds the bands and controls and takes their sizes, text and positions from resources. The list
 * constructor sets the data source and binds six detail cells to item properties by name. The
 * first cell shows a record number that restarts on each page, and the header lines and labels are
 * static.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Windows.Forms;
using System.ComponentModel;
using Veldadex.Main.Utils;
namespace Veldadex.Main.report
{
    public class ZongduanmianReport : XtraReport
    {
        private IContainer components = null;

        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRLabel xrLabel1;
        private PageHeaderBand PageHeader;
        private XRLabel xrLabel2;
        private XRLine xrLine7;
        private XRLine xrLine6;
        private XRLine xrLine5;
        private XRLine xrLine3;
        private XRLine xrLine2;
        private XRLine xrLine1;
        private XRLine xrLine4;
        private XRLabel xrLabel3;
        private XRLine xrLine8;
        private XRLine xrLine10;
        private XRLabel xrLabel4;
        private XRLine xrLine9;
        private XRLabel xrLabel8;
        private XRLabel xrLabel7;
        private XRLine xrLine12;
        private XRLine xrLine11;
        private XRLabel xrLabel5;
        private XRLabel xrLabel6;
        private XRLabel xrLabel10;
        private XRLabel xrLabel9;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell8;
        private XRPageInfo xrPageInfo1;

        public ZongduanmianReport()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so Detail and its cells exist before
        /// BindDetailCell looks them up.
        /// </summary>
        public ZongduanmianReport(List<MeasureStateData> measureStateDataList)
            : this()
        {
            // DataSource must be assigned before the bindings, because each binding captures the
            // DataSource value in effect when it is added.
            DataSource = measureStateDataList;


            BindDetailCell("xrTableCell2", "PointNumString");
            BindDetailCell("xrTableCell3", "GString");
            BindDetailCell("xrTableCell4", "KString");
            BindDetailCell("xrTableCell5", "IString");
            BindDetailCell("xrTableCell6", "VisionHeight");
            BindDetailCell("xrTableCell7", "HeightString");
        }

        /// <summary>
        /// The true argument searches nested controls, which is needed because the cells sit inside
        /// xrTable1 and xrTableRow1 rather than directly in Detail. A cell name that is not found
        /// is skipped without error.
        /// </summary>
        public void BindDetailCell(string cellName, string boundName)
        {
            XRTableCell cell = Detail.FindControl(cellName, true) as XRTableCell;
            if (cell != null)
            {
                cell.DataBindings.Add("Text", DataSource, boundName);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// xrSummary1 uses RecordNumber with Page running, so xrTableCell1 counts 1, 2, 3 down each
        /// page and starts again at 1 on the next page.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ZongduanmianReport));
            XRSummary xrSummary1 = new XRSummary();
            Detail = new DetailBand();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableCell3 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            xrTableCell5 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            xrTableCell7 = new XRTableCell();
            xrTableCell8 = new XRTableCell();
            TopMargin = new TopMarginBand();
            xrLabel1 = new XRLabel();
            BottomMargin = new BottomMarginBand();
            xrPageInfo1 = new XRPageInfo();
            PageHeader = new PageHeaderBand();
            xrLabel10 = new XRLabel();
            xrLabel9 = new XRLabel();
            xrLabel8 = new XRLabel();
            xrLabel7 = new XRLabel();
            xrLine12 = new XRLine();
            xrLine11 = new XRLine();
            xrLabel5 = new XRLabel();
            xrLine10 = new XRLine();
            xrLine7 = new XRLine();
            xrLine6 = new XRLine();
            xrLine5 = new XRLine();
            xrLine3 = new XRLine();
            xrLine2 = new XRLine();
            xrLine1 = new XRLine();
            xrLine4 = new XRLine();
            xrLine8 = new XRLine();
            xrLabel2 = new XRLabel();
            xrLine9 = new XRLine();
            xrLabel3 = new XRLabel();
            xrLabel6 = new XRLabel();
            xrLabel4 = new XRLabel();
            ((ISupportInitialize)(xrTable1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] {
            xrTable1});
            resources.ApplyResources(Detail, "Detail");
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrTable1
            // 
            xrTable1.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            resources.ApplyResources(xrTable1, "xrTable1");
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new XRTableRow[] {
            xrTableRow1});
            xrTable1.StylePriority.UseBorders = false;
            xrTable1.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] {
            xrTableCell1,
            xrTableCell2,
            xrTableCell3,
            xrTableCell4,
            xrTableCell5,
            xrTableCell6,
            xrTableCell7,
            xrTableCell8});
            resources.ApplyResources(xrTableRow1, "xrTableRow1");
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Weight = 1D;
            // 
            // xrTableCell1
            // 
            resources.ApplyResources(xrTableCell1, "xrTableCell1");
            xrTableCell1.Multiline = true;
            xrTableCell1.Name = "xrTableCell1";
            resources.ApplyResources(xrSummary1, "xrSummary1");
            xrSummary1.Func = SummaryFunc.RecordNumber;
            xrSummary1.Running = SummaryRunning.Page;
            xrTableCell1.Summary = xrSummary1;
            xrTableCell1.Weight = 0.6554168108897991D;
            // 
            // xrTableCell2
            // 
            resources.ApplyResources(xrTableCell2, "xrTableCell2");
            xrTableCell2.Multiline = true;
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Weight = 0.8004165748263978D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            resources.ApplyResources(xrTableCell3, "xrTableCell3");
            xrTableCell3.Multiline = true;
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.StylePriority.UseBorders = false;
            xrTableCell3.Weight = 0.8445832274156397D;
            // 
            // xrTableCell4
            // 
            resources.ApplyResources(xrTableCell4, "xrTableCell4");
            xrTableCell4.Multiline = true;
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Weight = 0.8004171246686628D;
            // 
            // xrTableCell5
            // 
            resources.ApplyResources(xrTableCell5, "xrTableCell5");
            xrTableCell5.Multiline = true;
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Weight = 0.8445828139887995D;
            // 
            // xrTableCell6
            // 
            resources.ApplyResources(xrTableCell6, "xrTableCell6");
            xrTableCell6.Multiline = true;
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.StylePriority.UseTextAlignment = false;
            xrTableCell6.Weight = 0.8899998910527261D;
            // 
            // xrTableCell7
            // 
            resources.ApplyResources(xrTableCell7, "xrTableCell7");
            xrTableCell7.Multiline = true;
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Weight = 0.9024994769654581D;
            // 
            // xrTableCell8
            // 
            resources.ApplyResources(xrTableCell8, "xrTableCell8");
            xrTableCell8.Multiline = true;
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Weight = 0.8125008598847037D;
            // 
            // TopMargin
            // 
            TopMargin.Controls.AddRange(new XRControl[] {
            xrLabel1});
            resources.ApplyResources(TopMargin, "TopMargin");
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrLabel1
            // 
            resources.ApplyResources(xrLabel1, "xrLabel1");
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.StylePriority.UseFont = false;
            // 
            // BottomMargin
            // 
            BottomMargin.Controls.AddRange(new XRControl[] {
            xrPageInfo1});
            resources.ApplyResources(BottomMargin, "BottomMargin");
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrPageInfo1
            // 
            resources.ApplyResources(xrPageInfo1, "xrPageInfo1");
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            // 
            // PageHeader
            // 
            PageHeader.BorderWidth = 0;
            PageHeader.Controls.AddRange(new XRControl[] {
            xrLabel10,
            xrLabel9,
            xrLabel8,
            xrLabel7,
            xrLine12,
            xrLine11,
            xrLabel5,
            xrLine10,
            xrLine7,
            xrLine6,
            xrLine5,
            xrLine3,
            xrLine2,
            xrLine1,
            xrLine4,
            xrLine8,
            xrLabel2,
            xrLine9,
            xrLabel3,
            xrLabel6,
            xrLabel4});
            resources.ApplyResources(PageHeader, "PageHeader");
            PageHeader.Name = "PageHeader";
            PageHeader.StylePriority.UseBorderWidth = false;
            // 
            // xrLabel10
            // 
            resources.ApplyResources(xrLabel10, "xrLabel10");
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel10.StylePriority.UseFont = false;
            xrLabel10.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel9
            // 
            resources.ApplyResources(xrLabel9, "xrLabel9");
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel9.StylePriority.UseFont = false;
            xrLabel9.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel8
            // 
            resources.ApplyResources(xrLabel8, "xrLabel8");
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.StylePriority.UseFont = false;
            xrLabel8.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel7
            // 
            resources.ApplyResources(xrLabel7, "xrLabel7");
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.StylePriority.UseFont = false;
            xrLabel7.StylePriority.UseTextAlignment = false;
            // 
            // xrLine12
            // 
            resources.ApplyResources(xrLine12, "xrLine12");
            xrLine12.LineDirection = LineDirection.Vertical;
            xrLine12.Name = "xrLine12";
            // 
            // xrLine11
            // 
            resources.ApplyResources(xrLine11, "xrLine11");
            xrLine11.LineDirection = LineDirection.Vertical;
            xrLine11.Name = "xrLine11";
            // 
            // xrLabel5
            // 
            resources.ApplyResources(xrLabel5, "xrLabel5");
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.StylePriority.UseTextAlignment = false;
            // 
            // xrLine10
            // 
            resources.ApplyResources(xrLine10, "xrLine10");
            xrLine10.LineDirection = LineDirection.Vertical;
            xrLine10.Name = "xrLine10";
            // 
            // xrLine7
            // 
            resources.ApplyResources(xrLine7, "xrLine7");
            xrLine7.Name = "xrLine7";
            // 
            // xrLine6
            // 
            resources.ApplyResources(xrLine6, "xrLine6");
            xrLine6.LineDirection = LineDirection.Vertical;
            xrLine6.Name = "xrLine6";
            // 
            // xrLine5
            // 
            resources.ApplyResources(xrLine5, "xrLine5");
            xrLine5.LineDirection = LineDirection.Vertical;
            xrLine5.Name = "xrLine5";
            // 
            // xrLine3
            // 
            resources.ApplyResources(xrLine3, "xrLine3");
            xrLine3.LineDirection = LineDirection.Vertical;
            xrLine3.Name = "xrLine3";
            // 
            // xrLine2
            // 
            resources.ApplyResources(xrLine2, "xrLine2");
            xrLine2.Name = "xrLine2";
            // 
            // xrLine1
            // 
            resources.ApplyResources(xrLine1, "xrLine1");
            xrLine1.LineDirection = LineDirection.Vertical;
            xrLine1.Name = "xrLine1";
            // 
            // xrLine4
            // 
            resources.ApplyResources(xrLine4, "xrLine4");
            xrLine4.Name = "xrLine4";
            // 
            // xrLine8
            // 
            resources.ApplyResources(xrLine8, "xrLine8");
            xrLine8.LineDirection = LineDirection.Vertical;
            xrLine8.Name = "xrLine8";
            // 
            // xrLabel2
            // 
            resources.ApplyResources(xrLabel2, "xrLabel2");
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            // 
            // xrLine9
            // 
            resources.ApplyResources(xrLine9, "xrLine9");
            xrLine9.LineDirection = LineDirection.Vertical;
            xrLine9.Name = "xrLine9";
            // 
            // xrLabel3
            // 
            resources.ApplyResources(xrLabel3, "xrLabel3");
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel6
            // 
            resources.ApplyResources(xrLabel6, "xrLabel6");
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel6.StylePriority.UseFont = false;
            xrLabel6.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel4
            // 
            resources.ApplyResources(xrLabel4, "xrLabel4");
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel4.StylePriority.UseFont = false;
            xrLabel4.StylePriority.UseTextAlignment = false;
            // 
            // ZongduanmianReport
            // 
            Bands.AddRange(new Band[] {
            Detail,
            TopMargin,
            BottomMargin,
            PageHeader});
            resources.ApplyResources(this, "$this");
            Version = "10.1";
            ((ISupportInitialize)(xrTable1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
