using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace Veldadex.Main.report
{
    /// <summary>
    /// The layout the nine levelling reports share: a title, the parameters AppMain sets shown in
    /// the report header, and one line per row of the table AppMain names in DataMember (of the
    /// ds4result data set), after its record number.
    /// </summary>
    public abstract class LevellingTableReport : XtraReport
    {
        /// <summary>The record head that FileFormat collects (LineDataReport, GIReport, wfcReport).</summary>
        protected static readonly string[] RecordHead =
        {
            "p_wcz_begin",    "Forward station from",
            "p_wcz_end",      "Forward station to",
            "p_fcz_begin",    "Return station from",
            "p_fcz_end",      "Return station to",
            "p_year",         "Year",
            "p_month",        "Month",
            "p_day",          "Day",
            "p_hour_begin",   "Start hour",
            "p_minute_begin", "Start minute",
            "p_hour_end",     "End hour",
            "p_minute_end",   "End minute",
            "p_weather",      "Weather",
            "p_imaging",      "Imaging",
            "p_cloudage",     "Cloud cover",
            "p_road",         "Road",
            "p_sun",          "Sun",
            "p_temper",       "Temperature",
            "p_wind",         "Wind",
        };

        /// <summary>The sight order, set for ways 1 and 2 and for middle-wire data.</summary>
        protected static readonly string[] Remarks = { "p_remarks", "Observation order" };

        /// <summary>The start of the route (the Close and WithoutPC reports).</summary>
        protected static readonly string[] RouteStart = { "startPointNum", "Start point", "startHeight", "Start height" };

        /// <summary>ds4Table's columns, also the first of wfcTable's, less adjustHeight.</summary>
        protected static readonly string[] TwoReadingColumns =
        {
            "backRod1",        "Back 1",
            "backRod2",        "Back 2",
            "foreRod1",        "Fore 1",
            "foreRod2",        "Fore 2",
            "backDiff",        "Back diff",
            "foreDiff",        "Fore diff",
            "heightDiff1",     "dH 1",
            "heightDiff2",     "dH 2",
            "heightDiffDelta", "dH 1-2",
            "heightDiffAve",   "Mean dH",
            "backDis",         "Back dist",
            "foreDis",         "Fore dist",
            "disDiff",         "Dist diff",
            "disDiffSum",      "Acc. dist diff",
            "stationDis",      "Stn dist",
            "disSum",          "Acc. dist",
            "curHeight",       "Height",
            "rulerNum",        "Point",
        };

        /// <summary>giTable's columns less adjustHeight.</summary>
        protected static readonly string[] MiddleWireColumns =
        {
            "backRod",    "Back",
            "foreRod",    "Fore",
            "heightDiff", "dH",
            "backDis",    "Back dist",
            "foreDis",    "Fore dist",
            "disDiff",    "Dist diff",
            "disDiffSum", "Acc. dist diff",
            "stationDis", "Stn dist",
            "disSum",     "Acc. dist",
            "curHeight",  "Height",
            "rulerNum",   "Point",
        };

        /// <summary>The adjusted height, shown by the Close reports only.</summary>
        protected static readonly string[] AdjustedColumn = { "adjustHeight", "Adj. height" };

        /// <summary>wfcTable's last columns: the leg and the order of the sights.</summary>
        protected static readonly string[] LegColumns = { "forward", "Leg", "tag", "Order" };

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

        /// <summary>
        /// Lays out the report: <paramref name="title"/> in the top margin, the parameters as
        /// caption and value in the report header, the columns as a caption table over the detail
        /// table. Both lists hold pairs: a name, then its caption.
        /// </summary>
        protected LevellingTableReport(string title, IEnumerable<string> parameters, IEnumerable<string> columns)
        {
            InitializeComponent(title, parameters.ToArray(), columns.ToArray());
        }

        private void InitializeComponent(string title, string[] headerParameters, string[] columns)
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
            xrLabelTitle.Text = title;
            xrLabelTitle.Location = new Point(0, 20);
            xrLabelTitle.SizeF = new SizeF(990F, 30F);
            //
            // ReportHeader: per parameter a caption and a label bound to its value, three a line
            //
            for (int i = 0; i < headerParameters.Length / 2; i++)
            {
                string name = headerParameters[2 * i];
                Parameters.Add(new Parameter { Name = name, Value = "" });
                Point place = new Point(i % 3 * 330, i / 3 * 20);
                XRLabel caption = new XRLabel { Name = "xrLabelCaption_" + name, Text = headerParameters[2 * i + 1] + ":",
                    Location = place, SizeF = new SizeF(220F, 20F) };
                XRLabel value = new XRLabel { Name = "xrLabel_" + name,
                    Location = new Point(place.X + 220, place.Y), SizeF = new SizeF(110F, 20F) };
                value.DataBindings.Add("Text", null, "Parameters." + name);
                ReportHeader.Controls.AddRange(new XRControl[] { caption, value });
            }
            ReportHeader.Name = "ReportHeader";
            ReportHeader.HeightF = (headerParameters.Length / 2 + 2) / 3 * 20F + 10F;
            //
            // PageHeader and Detail: a caption cell and a detail cell per column, in tables of the
            // same place and size, so each caption stands over its column
            //
            XRSummary recordNumber = new XRSummary { Func = SummaryFunc.RecordNumber, Running = SummaryRunning.Report };
            xrTableRowCaptions.Cells.Add(new XRTableCell { Name = "xrCaption_No", Text = "No." });
            xrTableRowDetail.Cells.Add(new XRTableCell { Name = "xrCell_No", Summary = recordNumber });
            for (int i = 0; i < columns.Length / 2; i++)
            {
                string column = columns[2 * i];
                xrTableRowCaptions.Cells.Add(new XRTableCell { Name = "xrCaption_" + column, Text = columns[2 * i + 1] });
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
            // LevellingTableReport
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
