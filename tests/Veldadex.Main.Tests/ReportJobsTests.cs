/*
 * Tests the levelling report, the closure adjustment and the longitudinal section by putting a
 * sample record into the main window's editor, raising the bar item's handler, answering the
 * dialogs it opens and reading the preview text. Report appends a Preview answer after the given
 * ones, so the preview is the last modal answered and its text is returned. Rows are then picked
 * out with TestApp.Row, which splits each line on spaces and returns the first line whose first
 * field is the record number. Assertions index those fields by position, so they depend on the
 * report's column order.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Veldadex.Main.Tests
{
    /// The levelling report, the closure adjustment and the longitudinal section.
    public class ReportJobsTests
    {
        /// <summary>
        /// If the item opens no preview, the Preview answer goes unused and Modals.Run fails.
        /// </summary>
        static string Report(string text, string item, params System.Action<Form>[] answers)
        {
            string preview = null;
            Modals.Run(() =>
            {
                using (AppMain app = TestApp.Start(text))
                {
                    TestApp.Raise(app, item);
                }
            }, answers.Concat(new[] { TestApp.Preview(shown => preview = shown) }).ToArray());
            return preview;
        }

        /// <summary>
        /// The Head answer captures the four station boxes and types "sunny" into the weather box,
        /// and that word must then appear in the report.
        /// </summary>
        [Fact]
        public void LevellingReportShowsTheRecordHeadAndTable()
        {
            string[] stations = null;
            string report = Report(TestApp.SampleText("dl300-way1.L"), "barButtonItemReport",
                TestApp.Head(shown => stations = shown));
            // For this sample the first two station boxes show 1 and 2, and the last two are
            // empty.
            Assert.Equal(new[] { "1", "2", "", "" }, stations);
            Assert.Contains("BFFB", report);
            Assert.Contains("sunny", report);
            Assert.Equal(new[] { "1", "1.5000", "1.5010", "1.2000", "1.2010" }, TestApp.Row(report, 1).Take(5));
            Assert.Equal(new[] { "0.30000", "30.0000", "31.0000" }, TestApp.Row(report, 1).Skip(10).Take(3));
            // Skip(17) keeps everything after the seventeenth field, so these two-element results
            // also prove the rows have exactly nineteen fields.
            Assert.Equal(new[] { "100.30000", "TP1" }, TestApp.Row(report, 1).Skip(17));
            Assert.Equal(new[] { "100.00000", "BM2" }, TestApp.Row(report, 2).Skip(17));
        }

        /// <summary>
        /// Stations are compared joined by single spaces, so {"1","3","",""} gives "1 3  ", with
        /// two trailing spaces for the empty boxes.
        /// </summary>
        [Theory]
        [InlineData("dl202.L", "middle wire", "1 3  ", "50.30000 TP1")]
        [InlineData("dl300-way3.L", "middle wire", "1 2  ", "100.30000 TP1")]
        [InlineData("dl300-way4.L", "forward and return", "1 2 3 4", "100.30000 TP1 forward GIIG")]
        public void LevellingReportFitsTheLayoutAndWay(string sample, string title, string stations, string firstRowEnd)
        {
            string[] shown = null;
            string report = Report(TestApp.SampleText(sample), "barButtonItemReport",
                TestApp.Head(head => shown = head));
            Assert.Equal(stations, string.Join(" ", shown));
            // The title is looked for only in the first line of the preview.
            Assert.Contains(title, report.Split('\n')[0]);
            Assert.EndsWith(firstRowEnd, string.Join(" ", TestApp.Row(report, 1)));
        }

        /// <summary>
        /// Head with ok false clicks cancel. No Preview answer is queued, so a preview opening
        /// after the cancel would be an unexpected modal and fail the run.
        /// </summary>
        [Fact]
        public void LevellingReportCancelShowsNothing()
        {
            Modals.Run(() =>
            {
                using (AppMain app = TestApp.Start(TestApp.SampleText("dl202.L")))
                {
                    TestApp.Raise(app, "barButtonItemReport");
                }
            }, TestApp.Head(shown => { }, ok: false));
        }

        /// <summary>
        /// Adjust checks the closing box, types the end height and keeps radio index 0.
        /// </summary>
        [Fact]
        public void ClosureAdjustmentGivesAdjustedHeights()
        {
            string report = Report(TestApp.SampleText("dl202.L"), "barButtonItemDealReport",
                TestApp.Adjust("50.31"));
            // Splitting on single spaces and dropping the empty pieces collapses the column
            // padding, so the check does not depend on how wide the columns are.
            Assert.Contains("Start height: 50.00000", string.Join(" ", report.Split(' ').Where(w => w != "")));
            // The last field of rows 1 to 3 is taken as each row's adjusted height.
            Assert.Equal(new[] { "50.3033", "50.1067", "50.3100" }, new[] { 1, 2, 3 }.Select(n => TestApp.Row(report, n).Last()));
        }

        /// <summary>
        /// Radio indices 0 and 1 share the same closure differently: for dl300-way4.L, row 1
        /// becomes 100.30100 under 0 and 100.30109 under 1.
        /// </summary>
        [Theory]
        [InlineData("dl202.L", "50.31", 1, "50.3033 50.1060 50.3100")]
        [InlineData("dl300-way1.L", "100.01", 0, "100.30500 100.01000")]
        [InlineData("dl300-way4.L", "100", 0, "100.30100 100.00200 100.30300 100.00000")]
        [InlineData("dl300-way4.L", "100", 1, "100.30109 100.00200 100.30291 100.00000")]
        public void ClosureIsSharedByStationOrDistance(string sample, string endHeight, int mode, string adjusted)
        {
            string report = Report(TestApp.SampleText(sample), "barButtonItemDealReport",
                TestApp.Adjust(endHeight, mode));
            // way4 rows carry two more fields after the height (compare "100.00000 BM2 forward
            // GIIG"), so the height column is third from last there and last otherwise.
            int column = TestApp.Row(report, 1).Length - (sample.Contains("way4") ? 3 : 1);
            // Reads one row per expected height, from row 1 up to the number of values in
            // adjusted.
            string[] heights = Enumerable.Range(1, adjusted.Split(' ').Length).Select(n => TestApp.Row(report, n)[column]).ToArray();
            Assert.Equal(adjusted, string.Join(" ", heights));
        }

        [Fact]
        public void NotClosedOrWithoutReturnLegGivesTheUnadjustedReport()
        {
            // Adjust(null) leaves the closing box unchecked and only clicks OK.
            string notClosed = Report(TestApp.SampleText("dl202.L"), "barButtonItemDealReport",
                TestApp.Adjust(null));
            Assert.DoesNotContain("Adj. height", notClosed);
            // Field 10 holds the unadjusted height.
            Assert.Equal("50.30000", TestApp.Row(notClosed, 1)[10]);

            // Keeps only the first ten lines of the sample, rejoined with CRLF and ending in one.
            string forwardOnly = string.Join("\r\n", File.ReadAllLines(TestApp.Sample("dl300-way4.L")).Take(10)) + "\r\n";
            string report = Report(forwardOnly, "barButtonItemDealReport",
                TestApp.Adjust("100"), Answer.MessageBox(DialogResult.OK, "The data is incomplete, we will not adjust"));
            Assert.DoesNotContain("Adj. height", report);
            Assert.Equal(new[] { "100.00000", "BM2", "forward", "GIIG" }, TestApp.Row(report, 2).Skip(17));
            // With no line starting with 3, First inside Row throws InvalidOperationException.
            Assert.Throws<System.InvalidOperationException>(() => TestApp.Row(report, 3));
        }

        [Fact]
        public void LongitudinalSectionShowsEachStation()
        {
            string section = Report(TestApp.SampleText("dl202.L"), "barButtonItemZDM");
            // Each line is reduced to its fields joined by single spaces, with carriage returns
            // dropped.
            string[] lines = section.Split('\n').Select(line => string.Join(" ", line.Split(new[] { ' ', '\r' }, System.StringSplitOptions.RemoveEmptyEntries))).ToArray();
            Assert.Equal(new[] { "1 BM1 1.5 51.50000 50.00000", "K1 1.8000 49.70000", "TP1 1.2 50.30000" },
                lines.SkipWhile(line => !line.StartsWith("1 ")).Take(3));
            // Single also asserts that exactly one line starts with "3 ".
            Assert.Equal("3 TP2 1.3 51.40000 50.10000", lines.Single(line => line.StartsWith("3 ")));
            Assert.Contains("BM2 1.1 50.30000", lines);
        }

        [Theory]
        [InlineData("dl300-way1.L", 2, "1 BM1 1.5005 101.50050 100.00000")]
        [InlineData("dl300-way3.L", 2, "1 BM1 1.5 101.50000 100.00000")]
        [InlineData("dl300-way4.L", 4, "4 TP1 1.2 101.50000 100.30000")]
        public void LongitudinalSectionReadsEachWay(string sample, int stations, string stationLine)
        {
            string section = Report(TestApp.SampleText(sample), "barButtonItemZDM");
            // The record number is read from the expected line's first character, which works only
            // for single-digit numbers.
            Assert.Equal(stationLine, string.Join(" ", TestApp.Row(section, int.Parse(stationLine.Substring(0, 1)))));
            // Asking for the row after the last station must find none.
            Assert.Throws<System.InvalidOperationException>(() => TestApp.Row(section, stations + 1));
        }

        /// <summary>
        /// With an empty editor each of the three items shows its notice, answered in order; no
        /// preview answer is queued, so a preview would fail the run.
        /// </summary>
        [Fact]
        public void EmptyEditorGivesItsNotice()
        {
            Modals.Run(() =>
            {
                using (AppMain app = TestApp.Start())
                {
                    TestApp.Raise(app, "barButtonItemReport");
                    TestApp.Raise(app, "barButtonItemDealReport");
                    TestApp.Raise(app, "barButtonItemZDM");
                }
            },
                Answer.MessageBox(DialogResult.OK, "You have not import any data file or the file is empty!"),
                Answer.MessageBox(DialogResult.OK, "You have not import any data file or the file is empty!"),
                Answer.MessageBox(DialogResult.OK, "You didn't import data file or the file is empty"));
        }

        /// <summary>
        /// Repeating the sample text puts its opening lines again after the first copy's data; with
        /// closing left unchecked, the item must show the format notice and no preview.
        /// </summary>
        [Theory]
        [InlineData("dl300-way1.L")]
        [InlineData("dl300-way3.L")]
        [InlineData("dl300-way4.L")]
        public void BLineInsideTheDataIsAFormatError(string sample)
        {
            string text = TestApp.SampleText(sample);
            Modals.Run(() =>
            {
                using (AppMain app = TestApp.Start(text + text))
                {
                    TestApp.Raise(app, "barButtonItemDealReport");
                }
            },
                TestApp.Adjust(null),
                Answer.MessageBox(DialogResult.OK, "Please check whether the data format is correct"));
        }
    }
}
