using System.Data;

namespace Veldadex.Main.dataset
{
    /// <summary>
    /// The levelling tables that CreateDS4, CreateDSGI and CreateDSwfc fill and the reports show.
    /// Every column holds text, already formatted by the code that adds the row.
    /// </summary>
    public class ds4result : DataSet
    {
        private ds4TableDataTable tableds4Table;
        private giTableDataTable tablegiTable;
        private wfcTableDataTable tablewfcTable;

        public ds4TableDataTable ds4Table { get { return tableds4Table; } }
        public giTableDataTable giTable { get { return tablegiTable; } }
        public wfcTableDataTable wfcTable { get { return tablewfcTable; } }

        public ds4result()
        {
            DataSetName = "ds4result";
            tableds4Table = new ds4TableDataTable();
            tablegiTable = new giTableDataTable();
            tablewfcTable = new wfcTableDataTable();
            Tables.Add(tableds4Table);
            Tables.Add(tablegiTable);
            Tables.Add(tablewfcTable);
        }

        /// <summary>
        /// A table of string columns whose rows are read and written by position.
        /// </summary>
        public class StringDataTable : DataTable
        {
            protected StringDataTable(string tableName, params string[] columnNames)
                : base(tableName)
            {
                foreach (string columnName in columnNames)
                {
                    Columns.Add(columnName, typeof(string));
                }
            }

            public DataRow this[int index]
            {
                get { return Rows[index]; }
            }
        }

        /// <summary>
        /// One row per station of a way 1 or 2 line, two readings per sight.
        /// </summary>
        public class ds4TableDataTable : StringDataTable
        {
            public ds4TableDataTable()
                : base("ds4Table", "backRod1", "backRod2", "foreRod1", "foreRod2", "backDiff", "foreDiff", "heightDiff1",
                       "heightDiff2", "heightDiffDelta", "heightDiffAve", "backDis", "foreDis", "disDiff", "disDiffSum",
                       "stationDis", "disSum", "curHeight", "rulerNum", "adjustHeight")
            {
            }

            public DataRow Addds4TableRow(string backRod1, string backRod2, string foreRod1, string foreRod2, string backDiff,
                                          string foreDiff, string heightDiff1, string heightDiff2, string heightDiffDelta,
                                          string heightDiffAve, string backDis, string foreDis, string disDiff, string disDiffSum,
                                          string stationDis, string disSum, string curHeight, string rulerNum, string adjustHeight)
            {
                return Rows.Add(backRod1, backRod2, foreRod1, foreRod2, backDiff, foreDiff, heightDiff1, heightDiff2,
                                heightDiffDelta, heightDiffAve, backDis, foreDis, disDiff, disDiffSum, stationDis, disSum,
                                curHeight, rulerNum, adjustHeight);
            }
        }

        /// <summary>
        /// One row per station of a way 3 or DL-202 line, one reading per sight.
        /// </summary>
        public class giTableDataTable : StringDataTable
        {
            public giTableDataTable()
                : base("giTable", "backRod", "foreRod", "heightDiff", "backDis", "foreDis", "disDiff", "disDiffSum",
                       "stationDis", "disSum", "curHeight", "rulerNum", "adjustHeight")
            {
            }

            public DataRow AddgiTableRow(string backRod, string foreRod, string heightDiff, string backDis, string foreDis,
                                         string disDiff, string disDiffSum, string stationDis, string disSum, string curHeight,
                                         string rulerNum, string adjustHeight)
            {
                return Rows.Add(backRod, foreRod, heightDiff, backDis, foreDis, disDiff, disDiffSum, stationDis, disSum,
                                curHeight, rulerNum, adjustHeight);
            }
        }

        /// <summary>
        /// One row per station of a way 4 forward-and-return line; forward says which leg, tag the
        /// order of the sights.
        /// </summary>
        public class wfcTableDataTable : StringDataTable
        {
            public wfcTableDataTable()
                : base("wfcTable", "backRod1", "backRod2", "foreRod1", "foreRod2", "backDiff", "foreDiff", "heightDiff1",
                       "heightDiff2", "heightDiffDelta", "heightDiffAve", "backDis", "foreDis", "disDiff", "disDiffSum",
                       "stationDis", "disSum", "curHeight", "rulerNum", "adjustHeight", "forward", "tag")
            {
            }

            public DataRow AddwfcTableRow(string backRod1, string backRod2, string foreRod1, string foreRod2, string backDiff,
                                          string foreDiff, string heightDiff1, string heightDiff2, string heightDiffDelta,
                                          string heightDiffAve, string backDis, string foreDis, string disDiff, string disDiffSum,
                                          string stationDis, string disSum, string curHeight, string rulerNum, string adjustHeight,
                                          string forward, string tag)
            {
                return Rows.Add(backRod1, backRod2, foreRod1, foreRod2, backDiff, foreDiff, heightDiff1, heightDiff2,
                                heightDiffDelta, heightDiffAve, backDis, foreDis, disDiff, disDiffSum, stationDis, disSum,
                                curHeight, rulerNum, adjustHeight, forward, tag);
            }
        }
    }
}
