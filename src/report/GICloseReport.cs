using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace Veldadex.Main.report
{
    /// <summary>
    /// Levelling route of middle-wire data (giTable) with the closure adjusted: the start point and
    /// height, and one line per station ending with the adjusted height.
    /// AppMain sets the parameters, DataSource (the ds4result data set) and DataMember "giTable".
    /// </summary>
    public class GICloseReport : XtraReport
    {
        // The parameters AppMain sets, with their captions in the report header.
        private static readonly string[,] HeaderParameters =
        {
            { "startPointNum", "Start point" },
            { "startHeight",   "Start height" },
        };

        // The giTable columns shown after the record number, with their captions.
        private static readonly string[,] Columns =
        {
            { "backRod",      "Back" },
            { "foreRod",      "Fore" },
            { "heightDiff",   "dH" },
            { "backDis",      "Back dist" },
            { "foreDis",      "Fore dist" },
            { "disDiff",      "Dist diff" },
            { "disDiffSum",   "Acc. dist diff" },
            { "stationDis",   "Stn dist" },
            { "disSum",       "Acc. dist" },
            { "curHeight",    "Height" },
            { "rulerNum",     "Point" },
            { "adjustHeight", "Adj. height" },
        };

        private TopMarginBand TopMargin;
        private ReportHeaderBand ReportHeader;
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private BottomMarginBand BottomMargin;
        private XRLabel xrLabelTitle;
        private XRTable xrTableCaptions;
        private XRTableRow xrTableRowCaptions;
        private XRTable xrTableDetail;
        private XRTableRow xrTableRowDetail;

        public GICloseReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            TopMargin = new TopMarginBand();
            ReportHeader = new ReportHeaderBand();
            PageHeader = new PageHeaderBand();
            Detail = new DetailBand();
            BottomMargin = new BottomMarginBand();
            xrLabelTitle = new XRLabel();
            xrTableCaptions = new XRTable();
            xrTableRowCaptions = new XRTableRow();
            xrTableDetail = new XRTable();
            xrTableRowDetail = new XRTableRow();
            ((ISupportInitialize)(xrTableCaptions)).BeginInit();
            ((ISupportInitialize)(xrTableDetail)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            //
            // TopMargin
            //
            TopMargin.Controls.Add(xrLabelTitle);
            TopMargin.Name = "TopMargin";
            TopMargin.HeightF = 60F;
            xrLabelTitle.Name = "xrLabelTitle";
            xrLabelTitle.Text = "Levelling route with closure adjustment (middle wire)";
            xrLabelTitle.Location = new Point(0, 20);
            xrLabelTitle.SizeF = new SizeF(990F, 30F);
            //
            // ReportHeader: per parameter a caption and a label bound to its value, three a line
            //
            for (int i = 0; i < HeaderParameters.GetLength(0); i++)
            {
                string name = HeaderParameters[i, 0];
                Parameters.Add(new Parameter { Name = name, Value = "" });
                Point place = new Point(i % 3 * 330, i / 3 * 20);
                XRLabel caption = new XRLabel { Name = "xrLabelCaption_" + name, Text = HeaderParameters[i, 1] + ":",
                    Location = place, SizeF = new SizeF(220F, 20F) };
                XRLabel value = new XRLabel { Name = "xrLabel_" + name,
                    Location = new Point(place.X + 220, place.Y), SizeF = new SizeF(110F, 20F) };
                value.DataBindings.Add("Text", null, "Parameters." + name);
                ReportHeader.Controls.AddRange(new XRControl[] { caption, value });
            }
            ReportHeader.Name = "ReportHeader";
            ReportHeader.HeightF = (HeaderParameters.GetLength(0) + 2) / 3 * 20F + 10F;
            //
            // PageHeader and Detail: a caption cell and a detail cell per column, in tables of the
            // same place and size, so each caption stands over its column
            //
            XRSummary recordNumber = new XRSummary { Func = SummaryFunc.RecordNumber, Running = SummaryRunning.Report };
            xrTableRowCaptions.Cells.Add(new XRTableCell { Name = "xrCaption_No", Text = "No." });
            xrTableRowDetail.Cells.Add(new XRTableCell { Name = "xrCell_No", Summary = recordNumber });
            for (int i = 0; i < Columns.GetLength(0); i++)
            {
                string column = Columns[i, 0];
                xrTableRowCaptions.Cells.Add(new XRTableCell { Name = "xrCaption_" + column, Text = Columns[i, 1] });
                XRTableCell cell = new XRTableCell { Name = "xrCell_" + column };
                cell.DataBindings.Add("Text", null, column);
                xrTableRowDetail.Cells.Add(cell);
            }
            SizeF tableSize = new SizeF(60F * xrTableRowDetail.Cells.Count, 25F);
            xrTableRowCaptions.Name = "xrTableRowCaptions";
            xrTableCaptions.Rows.Add(xrTableRowCaptions);
            xrTableCaptions.Name = "xrTableCaptions";
            xrTableCaptions.SizeF = tableSize;
            PageHeader.Controls.Add(xrTableCaptions);
            PageHeader.Name = "PageHeader";
            PageHeader.HeightF = 25F;
            xrTableRowDetail.Name = "xrTableRowDetail";
            xrTableDetail.Rows.Add(xrTableRowDetail);
            xrTableDetail.Name = "xrTableDetail";
            xrTableDetail.SizeF = tableSize;
            Detail.Controls.Add(xrTableDetail);
            Detail.Name = "Detail";
            Detail.HeightF = 25F;
            //
            // BottomMargin
            //
            BottomMargin.Name = "BottomMargin";
            BottomMargin.HeightF = 60F;
            //
            // GICloseReport
            //
            Bands.AddRange(new Band[] {
            TopMargin,
            ReportHeader,
            PageHeader,
            Detail,
            BottomMargin});
            Version = "10.1";
            ((ISupportInitialize)(xrTableCaptions)).EndInit();
            ((ISupportInitialize)(xrTableDetail)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
