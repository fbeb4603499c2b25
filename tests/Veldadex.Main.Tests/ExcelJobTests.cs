/*
 * Drive the Export Excel button on a main window started with given editor text, answer each
 * dialog, and check the sheet file that comes out. Export turns every null answer into a save-file
 * answer aimed at a temporary sheet, then reads that file back as text, since Worksheet.SaveAs in
 * the Excel namespace writes one tab-separated line per row.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Veldadex.Main.Tests
{
    /// Export Excel, with the closure adjustment asked first.
    public class ExcelJobTests
    {
        static string[][] Export(string text, params Action<Form>[] answers)
        {
            string sheet = TestApp.TempFile("export.xls");
            Modals.Run(() =>
            {
                using (AppMain app = TestApp.Start(text))
                {
                    TestApp.Click(app, "barButtonItemExcel");
                }
            }, answers.Select(answer => answer ?? Answer.SaveFile(sheet)).ToArray());
            // A null result means no sheet file was written, which the cancel and empty-editor
            // cases rely on; otherwise rows[r][c] is row r+1, column c+1.
            return File.Exists(sheet) ? File.ReadAllLines(sheet).Select(line => line.Split('\t')).ToArray() : null;
        }

        static string DL202
        {
            get { return TestApp.SampleText("dl202.L"); }
        }

        /// Column 10 of the rows of TP1, TP2 and BM2.
        static string[] Adjusted(string[][] rows)
        {
            // Worksheet.SaveAs ends each line at its last used column, so a row without an
            // adjusted height has fewer than ten cells and yields "". First throws if a station
            // row is missing.
            return new[] { "TP1", "TP2", "BM2" }.Select(station => rows.First(row => row[0] == station))
                .Select(row => row.Length > 9 ? row[9] : "").ToArray();
        }

        [Fact]
        public void ExportWritesTheStationsWithAdjustedHeights()
        {
            string[][] rows = Export(DL202, TestApp.Adjust("50.31"), null);
            Assert.Equal("Station\tBS_Height\tBS_Distance\tInstrument_Height\tFS_Height\tFS_Distance\tIS_Height\tIS_Disdance\tGround_Height\tAdjust_Height",
                string.Join("\t", rows[0]));
            Assert.Equal(new[] { "BM1", "", "K1", "TP1", "", "K2", "TP2", "", "BM2" }, rows.Skip(1).Select(row => row[0]));
            // Heights show four decimals and distances three, the forms Show gives for the #0.0000
            // and #0.000 number formats.
            Assert.Equal(new[] { "BM1", "1.5000", "25.000", "", "", "", "", "", "50.0000", "50.0000" }, rows[1]);
            Assert.Equal("51.5000", rows[2][3]);
            Assert.Equal(new[] { "K1", "", "", "", "", "", "1.8000", "12.000", "49.7000", "49.7000" }, rows[3]);
            Assert.Equal(new[] { "TP1", "1.4000", "20.000", "", "1.2000", "24.000", "", "", "50.3000", "50.3033" }, rows[4]);
            // BM2 ends on exactly 50.31, the height entered, and TP1 lies 0.0033 above its ground
            // height of 50.3000.
            Assert.Equal(new[] { "50.3033", "50.1067", "50.3100" }, Adjusted(rows));
        }

        [Fact]
        public void NotClosedLeavesColumnTenEmptyAndDistanceModeUsesCumulativeDistance()
        {
            Assert.Equal(new[] { "", "", "" }, Adjusted(Export(DL202, TestApp.Adjust(null), null)));
            // With the extra argument 1, TP2 comes out as 50.1060 instead of the 50.1067 of the
            // plain run.
            Assert.Equal("50.1060", Adjusted(Export(DL202, TestApp.Adjust("50.31", 1), null))[1]);
        }

        [Fact]
        public void HeightThatIsNotANumberExportsWithoutAdjustment()
        {
            string[][] rows = Export(DL202, TestApp.Adjust("fifty"),
                Answer.MessageBox(DialogResult.OK, "You didn't input actural height, we will not adjust height!"), null);
            Assert.Equal(new[] { "", "", "" }, Adjusted(rows));
        }

        [Fact]
        public void CancelOrAnEmptyEditorExportsNothing()
        {
            Assert.Null(Export(DL202, Answer.Form<DataDeal>(dialog => TestApp.Get<Button>(dialog, "simpleButtonCancle").PerformClick())));
            Assert.Null(Export("", TestApp.Adjust(null), Answer.MessageBox(DialogResult.OK, "Format of the data file is not correct!")));
        }
    }
}
