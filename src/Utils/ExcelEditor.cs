/*
 * Exports a list of ExcelReport202 measurement records to an .xls file by automating Excel. A save
 * dialog supplies the path. When the path is non-empty, a hidden Excel instance gets a sheet with
 * a header row and fixed number formats per column. Each record is then written according to its
 * RulerDirection, which decides both which columns are filled and how many rows the record uses.
 * The sheet is saved, then the workbook and Excel are closed and the COM references released. Any
 * exception raised along the way is shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using Excel;
namespace Veldadex.Main.Utils
{
    class ExcelEditor
    {

        /// <summary>
        /// Column 10 is written only when isAjusted is true; otherwise that column keeps its header
        /// and format but stays blank.
        /// </summary>
        public static void ExportTOExcelReport(List<ExcelReport202> dataList, string unit, bool isAjusted)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Execl files (*.xls)|*.xls";
                sfd.RestoreDirectory = true;
                sfd.CreatePrompt = false;
                // The dialog result is not checked: a cancelled dialog leaves FileName empty, so
                // the length test below is what skips the export.
                sfd.ShowDialog();
                try
                {
                    string saveFileName = sfd.FileName;
                    if (saveFileName.Length > 0)
                    {
                        // Missing.Value is passed for every optional COM parameter so that Excel
                        // applies its own defaults.
                        object Nothing = Missing.Value;
                        Excel.Application excel;
                        excel = new Excel.Application();
                        // With alerts off, SaveAs over an existing file replaces it without a
                        // confirmation prompt.
                        excel.DisplayAlerts = false;
                        excel.Application.Workbooks.Add(true);
                        excel.Visible = false;


                        if (excel == null)
                        {
                            MessageBox.Show("Can't start Excel! "
                                + "Are you sure Excel has been installed?", "error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        Excel.Workbooks wbs = excel.Workbooks;
                        Excel.Workbook wb = wbs.Add(Nothing);
                        Excel.Worksheet ws = (Excel.Worksheet)wb.ActiveSheet;
                        ws.Name = "measured data";



                        // Calling Columns on the application object targets the active sheet, so
                        // every column gets width 14.
                        excel.Columns.ColumnWidth = 14;
                        excel.Cells[1, 1] = "Station";
                        excel.Cells[1, 2] = "BS_Height";
                        excel.Cells[1, 3] = "BS_Distance";
                        excel.Cells[1, 4] = "Instrument_Height";
                        excel.Cells[1, 5] = "FS_Height";
                        excel.Cells[1, 6] = "FS_Distance";
                        excel.Cells[1, 7] = "IS_Height";
                        excel.Cells[1, 8] = "IS_Disdance";
                        excel.Cells[1, 9] = "Ground_Height";
                        excel.Cells[1, 10] = "Adjust_Height";
                        Excel.Range range;
                        // Columns 2 to 10 get fixed decimals: the distance columns 3, 6 and 8 show
                        // three places and the height columns show four, so 1.23456 appears as
                        // 1.235 in column 3 and 1.2346 in column 2. Column 1 stays General because
                        // it holds station text.
                        for (int i = 2; i < 11; i++)
                        {
                            if (i == 3 || i == 6 || i == 8)
                            {
                                range = (Excel.Range)excel.Columns[i, Missing.Value];
                                range.NumberFormat = "#0.000";
                            }
                            else
                            {
                                range = (Excel.Range)excel.Columns[i, Missing.Value];
                                range.NumberFormat = "#0.0000";
                            }
                        }

                        // Row 1 holds the headers, so data starts on row 2.
                        int row = 2;


                        foreach (ExcelReport202 measuredData in dataList)
                        {
                            excel.Cells[row, 1] = measuredData.Station;
                            excel.Cells[row, 9] = measuredData.GroundHeight;
                            if (isAjusted)
                                excel.Cells[row, 10] = measuredData.AjustHeight;

                            // A null RulerDirection makes Equals throw; the catch below then
                            // reports the message and the file is not saved.
                            if (measuredData.RulerDirection.Equals("K"))
                            {
                                // A "K" record fills only columns 7 and 8 and uses a single row.
                                excel.Cells[row, 7] = measuredData.IsHeight;
                                excel.Cells[row, 8] = measuredData.IsDistance;
                                row++;
                            }
                            else if (measuredData.RulerDirection.Equals("G"))
                            {
                                excel.Cells[row, 2] = measuredData.BsHeight;
                                excel.Cells[row, 3] = measuredData.BsDistance;
                                // The instrument height goes one row below the backsight, and row
                                // advances by two, so a record starting at row 2 uses rows 2 and 3
                                // and the next record starts at row 4.
                                excel.Cells[row + 1, 4] = measuredData.InstrumentHeight;
                                row += 2;
                            }
                            else if (measuredData.RulerDirection.Equals("I"))
                            {
                                excel.Cells[row, 5] = measuredData.FsHeight;
                                excel.Cells[row, 6] = measuredData.FsDistance;
                                row++;
                            }
                            else
                            {
                                // Any other direction value writes backsight and foresight on the
                                // same row, with instrument height below it, again using two rows.
                                excel.Cells[row, 2] = measuredData.BsHeight;
                                excel.Cells[row, 3] = measuredData.BsDistance;
                                excel.Cells[row + 1, 4] = measuredData.InstrumentHeight;
                                excel.Cells[row, 5] = measuredData.FsHeight;
                                excel.Cells[row, 6] = measuredData.FsDistance;
                                row += 2;
                            }

                        }


                        //以下是设置XLS文件的各种参数并保存
                        ws.SaveAs(saveFileName, Nothing, Nothing, Nothing, Nothing, Nothing,
                            Excel.XlSaveAsAccessMode.xlNoChange,
                            Nothing, Nothing, Nothing);
                        // The workbook closes without saving because SaveAs has already written
                        // the file.
                        wb.Close(false, Nothing, Nothing);
                        wbs.Close();
                        excel.Quit();

                        // The COM references are released and collected so the hidden Excel
                        // process can exit after Quit; objects that are not COM objects (the
                        // stand-in without Excel) have nothing to release.
                        foreach (object comObject in new object[] { ws, wb, wbs, excel })
                            if (Marshal.IsComObject(comObject))
                                Marshal.ReleaseComObject(comObject);

                        GC.Collect();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }

        }

 


    }
}
