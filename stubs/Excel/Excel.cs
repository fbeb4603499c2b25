// Stand-in for Excel's COM interop (the Excel namespace), for machines without Excel.
// Written for this project from its caller (src/Utils/ExcelEditor.cs): plain classes with only
// the members it uses. The active sheet keeps what is written to its cells and columns, and
// Worksheet.SaveAs writes that sheet as text: one CRLF-ended line per row from row 1, cells
// separated by tabs up to the row's last used column, empty cells empty.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Excel
{
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    /// <summary>
    /// Holds Application.Application (the application itself): C# doesn't allow a member named
    /// like the class that declares it.
    /// </summary>
    public abstract class ApplicationBase
    {
        public Application Application
        {
            get { return (Application)this; }
        }
    }

    public class Application : ApplicationBase
    {
        private readonly Workbooks workbooks;

        public Application()
        {
            workbooks = new Workbooks();
        }

        public bool DisplayAlerts { get; set; }

        public bool Visible { get; set; }

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        /// <summary>All cells of the active sheet; Cells[row, column] is one cell.</summary>
        public Range Cells
        {
            get { return new Range(ActiveSheet(), 0); }
        }

        /// <summary>All columns of the active sheet; Columns[column, Missing.Value] is one column.</summary>
        public Range Columns
        {
            get { return new Range(ActiveSheet(), 0); }
        }

        public void Quit()
        {
        }

        private Worksheet ActiveSheet()
        {
            if (workbooks.Active == null)
            {
                throw new InvalidOperationException("No workbook is open.");
            }
            return workbooks.Active.ActiveSheet;
        }
    }

    public class Workbooks
    {
        private readonly List<Workbook> open = new List<Workbook>();

        /// <summary>The workbook added last that is still open.</summary>
        internal Workbook Active
        {
            get { return open.Count == 0 ? null : open[open.Count - 1]; }
        }

        /// <summary>Adds an empty workbook with one sheet and makes it the active one.</summary>
        public Workbook Add(object template)
        {
            Workbook workbook = new Workbook(this);
            open.Add(workbook);
            return workbook;
        }

        /// <summary>Closes every workbook without saving.</summary>
        public void Close()
        {
            open.Clear();
        }

        internal void Remove(Workbook workbook)
        {
            open.Remove(workbook);
        }
    }

    public class Workbook
    {
        private readonly Workbooks owner;
        private readonly Worksheet sheet = new Worksheet();

        internal Workbook(Workbooks owner)
        {
            this.owner = owner;
        }

        public Worksheet ActiveSheet
        {
            get { return sheet; }
        }

        /// <summary>Closes the workbook without saving; the arguments are ignored.</summary>
        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
            owner.Remove(this);
        }
    }

    public class Worksheet
    {
        private readonly SortedDictionary<int, SortedDictionary<int, object>> rows =
            new SortedDictionary<int, SortedDictionary<int, object>>();
        private readonly Dictionary<int, string> numberFormats = new Dictionary<int, string>();
        private readonly Dictionary<int, double> columnWidths = new Dictionary<int, double>();

        public Worksheet()
        {
            Name = "Sheet1";
        }

        public string Name { get; set; }

        /// <summary>
        /// Writes the sheet to fileName as tab-separated text; the other arguments are ignored.
        /// </summary>
        public void SaveAs(string fileName, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, object accessMode, object conflictResolution,
            object addToMru, object textCodepage)
        {
            StringBuilder text = new StringBuilder();
            int lastRow = rows.Count == 0 ? 0 : Last(rows.Keys);
            for (int row = 1; row <= lastRow; row++)
            {
                SortedDictionary<int, object> cells;
                if (rows.TryGetValue(row, out cells))
                {
                    int lastColumn = Last(cells.Keys);
                    for (int column = 1; column <= lastColumn; column++)
                    {
                        if (column > 1)
                        {
                            text.Append('\t');
                        }
                        object value;
                        if (cells.TryGetValue(column, out value))
                        {
                            text.Append(Show(value, GetNumberFormat(column)));
                        }
                    }
                }
                text.Append("\r\n");
            }
            File.WriteAllText(fileName, text.ToString());
        }

        internal void SetValue(int row, int column, object value)
        {
            SortedDictionary<int, object> cells;
            if (!rows.TryGetValue(row, out cells))
            {
                cells = new SortedDictionary<int, object>();
                rows[row] = cells;
            }
            cells[column] = value;
        }

        internal string GetNumberFormat(int column)
        {
            return ColumnSetting(numberFormats, column, "General");
        }

        internal void SetNumberFormat(int column, string format)
        {
            SetColumnSetting(numberFormats, column, format);
        }

        internal double GetColumnWidth(int column)
        {
            return ColumnSetting(columnWidths, column, 8.43);
        }

        internal void SetColumnWidth(int column, double width)
        {
            SetColumnSetting(columnWidths, column, width);
        }

        // Column 0 stands for every column: its setting applies where a column has none.
        private static T ColumnSetting<T>(Dictionary<int, T> settings, int column, T standard)
        {
            T value;
            if (settings.TryGetValue(column, out value) || settings.TryGetValue(0, out value))
            {
                return value;
            }
            return standard;
        }

        private static void SetColumnSetting<T>(Dictionary<int, T> settings, int column, T value)
        {
            if (column == 0)
            {
                settings.Clear();
            }
            settings[column] = value;
        }

        // "#0.000" shows three decimals, "#0.0000" four; other formats show numbers plainly.
        private static string Show(object value, string format)
        {
            bool decimals = format.StartsWith("#0.") && format.Substring(3).Trim('0').Length == 0;
            if (decimals && (value is double || value is int))
            {
                return Convert.ToDouble(value).ToString(format, CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static int Last(IEnumerable<int> sortedKeys)
        {
            int last = 0;
            foreach (int key in sortedKeys)
            {
                last = key;
            }
            return last;
        }
    }

    /// <summary>
    /// The cells or the columns of a sheet (column 0: every column), or one column.
    /// </summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int column;

        internal Range(Worksheet sheet, int column)
        {
            this.sheet = sheet;
            this.column = column;
        }

        /// <summary>
        /// Cells[row, column] = value sets a cell; Columns[column, Missing.Value] is that column.
        /// </summary>
        public object this[object rowIndex, object columnIndex]
        {
            get { return new Range(sheet, Index(rowIndex)); }
            set { sheet.SetValue(Index(rowIndex), Index(columnIndex), value); }
        }

        /// <summary>The width of this range's column, or of every column.</summary>
        public double ColumnWidth
        {
            get { return sheet.GetColumnWidth(column); }
            set { sheet.SetColumnWidth(column, value); }
        }

        /// <summary>The number format of this range's column, or of every column.</summary>
        public string NumberFormat
        {
            get { return sheet.GetNumberFormat(column); }
            set { sheet.SetNumberFormat(column, value); }
        }

        private static int Index(object index)
        {
            return Convert.ToInt32(index, CultureInfo.InvariantCulture);
        }
    }
}
