/*
 * Reads serial-port data into a rich-text editor, saves and loads that text as files, and turns
 * the fixed-column leveling records in it into reports and exports. A background thread reads from
 * commPort and passes each chunk to the UI thread through Invoke, while the file menu items read
 * and write richEditMain.Text. Every report action parses the editor text again from the start:
 * the first line picks the layout ("DL-202" when shorter than 80 characters, otherwise "DL-300"
 * with a mode digit at index 83), a Create method builds a ds4result table, and a report class
 * previews it. The static arrays reportHead and closePara pass state between this form and the
 * FileFormat and DataDeal dialogs. Heights are adjusted only when closePara[0] reads "closed" at
 * the moment a Create method runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;

using JustinIO;
using Veldadex.Main.dataset;
using Veldadex.Main.report;
using Veldadex.Main.Utils;



namespace Veldadex.Main
{
    public partial class AppMain : XtraForm
    {
        SerialPort sp;//系统的SerialPort方法
        /// <summary>
        /// Shared by two threads: the UI thread sets its parameters, opens it and closes it in
        /// barButtonItemOpenPort_ItemClick, while the thread stored in th_read checks IsOpen and
        /// calls Read on it in ReceiveMessage.
        /// </summary>
        CommPort commPort;//自定义的串口类
        /// <summary>
        /// Replaced by a new thread after every successful open. Marking it as a background thread
        /// lets the process exit while it is still running.
        /// </summary>
        Thread th_read;//读取数据的线程
        /// <summary>
        /// Status text for the port. Every click of the connect button rewrites it, and that
        /// handler's finally block copies it into barStaticItemTxtStatus.
        /// </summary>
        private string comStatus = "not open!";//串口状态默认为"not open!"
        /// <summary>
        /// Path that Save writes to, where an empty or blank value sends Save on to Save As. Open
        /// and Save As set it. New clears it, and so does each non-empty chunk received from the
        /// port, so the first Save after new data asks for a path.
        /// </summary>
        private string fileName = "";
        /// <summary>
        /// Filled by barButtonItemReport_ItemClick before the FileFormat dialog opens. Index 1
        /// holds the station count or the last forward station number, and indexes 2 and 3 hold the
        /// first and last return station numbers or empty strings. Index 0 is not written in this
        /// file.
        /// </summary>
        public static string[] reportHead = { "1", "1", "", "" };//默认测站数与测段数

        /// <summary>
        /// 闭合差调整参数：是否进行闭合差调整、已知高程、调整方式
        /// </summary>
        public static string[] closePara = { "", "", "" }; 

        public AppMain()
        {
            // Builds the controls and wires their events. The port list, the baud list and the
            // default settings are filled later, when Load calls SetInitParm.
            InitializeComponent();
        }


#region 初始化操作

        /// <summary>
        /// 主界面初始化方法
        /// </summary>
        private void SetInitParm()
        {
            // May return an empty array when the machine has no serial ports. The list then stays
            // empty until the search button refreshes it.
            string[] ports = SerialPort.GetPortNames();//获得有效的串口名
            // Each entry must parse with int.Parse, because the connect handler turns the selected
            // text straight into commPort.BaudRate.
            string[] baudrates = { "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" };//串口波特率值，通常9600
            //清除数据项集合
            repositoryItemCmbPorts.Items.Clear();
            // Clearing first keeps the port list free of duplicates. The baud, parity and stop-bit
            // lists below are not cleared, so calling SetInitParm a second time would list their
            // entries twice.
            repositoryItemCmbPorts.Items.AddRange(ports);//将获得的串口名写入串口列表编辑框
            repositoryItemCmbBaudrates.Items.AddRange(baudrates);//将定义的波特率列表写入波特率列表编辑框
            //数据位、校验位、停止位的默认值
            repositoryItemTxtDatabits.NullText = "8";
            // The connect handler maps exactly these words to commPort.Parity: None to 0, Odd to 1
            // and Even to 2. Renaming an entry breaks that mapping.
            repositoryItemCmbParitys.Items.AddRange(new object[] { "None", "Even", "Odd" });
            // Only one stop-bit choice is offered. The connect handler sets commPort.StopBits to 0
            // without reading this editor.
            repositoryItemCmbStopBits.Items.AddRange(new object[] { "one" });

            // These defaults are what the connect handler parses: "9600" becomes BaudRate 9600 and
            // "8" becomes DataBits 8. The port editor gets no default and stays unset until the
            // user picks a port.
            barEditItemBaudrates.EditValue = "9600";
            barEditItemDatabits.EditValue = "8";
            barEditItemParitys.EditValue = "None";
            barEditItemStopBits.EditValue = "one";
            // The status bar shows "not open!" until the first click of the connect button.
            barStaticItemTxtStatus.Caption = comStatus;//显示当前串口初始状态

        }

        /// <summary>
        /// 主界面加载方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppMain_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;//设置最大化显示主窗体
            //实例化SerialPort，CommPort
            sp = new SerialPort();
            // Both the connect handler and ReceiveMessage use commPort without a null check, so it
            // has to exist before any toolbar click can reach them.
            commPort = new CommPort();
            // Runs after the port objects are created. It fills only the editors and does not
            // touch the port itself.
            SetInitParm();//初始化主界面
        }

        /// <summary>
        /// 搜索可用端口方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemSearchPort_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //搜索当前系统中的可用端口
            string[] ports = SerialPort.GetPortNames();
            //清除数据项集合
            repositoryItemCmbPorts.Items.Clear();
            //将搜索的端口名加入端口名编辑框
            repositoryItemCmbPorts.Items.AddRange(ports);
        }


#endregion

#region 串口通讯

        /// <summary>
        /// 打开或关闭串口连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemOpenPort_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The try/finally makes every path end by copying comStatus into the status bar,
            // including the early return after a failed open and each caught error.
            try
            {
                // The button caption holds the connection state. Contains is case-sensitive, so
                // "Disconnect" does not contain "Connect" and reaches the close branch. A caption
                // of "Connect" opens the port.
                if (barButtonItemOpenPort.Caption.Contains("Connect"))//当打开连接按钮被按下
                {
                    //对串口进行参数设置，并打开串口
                    try
                    {
                        // If no port has been chosen and EditValue is null, ToString throws
                        // NullReferenceException. The catch around this block then reports the
                        // generic settings message.
                        commPort.PortName = barEditItemPorts.EditValue.ToString().Trim();//串口端口名
                        // int.Parse throws FormatException on text that is not a whole number, for
                        // example "9600.5" typed into the combo. That error ends in the same
                        // settings catch.
                        commPort.BaudRate = int.Parse(barEditItemBaudrates.EditValue.ToString().Trim());//串口波特率
                        // byte.Parse accepts only 0 to 255: "8" gives 8, while "300" throws
                        // OverflowException and ends in the settings catch.
                        commPort.DataBits = byte.Parse(barEditItemDatabits.EditValue.ToString().Trim());//数据位
                        commPort.StopBits = 0;//默认停止位1位
                        commPort.ReadTimeout = 1000;
                        // Any text other than the three listed values matches no case, which
                        // leaves commPort.Parity at whatever value it already held.
                        switch (barEditItemParitys.EditValue.ToString().Trim())//选择校验位类型
                        {
                            case "None":
                                commPort.Parity = 0;
                                break;
                            case "Odd":
                                commPort.Parity = 1;
                                break;
                            case "Even":
                                commPort.Parity = 2;
                                break;
                        }
                        try
                        {
                            // Open is always called on a closed port: an open one is closed first
                            // and then reopened with the settings just assigned. The earlier
                            // reader thread is not stopped or joined here.
                            if (commPort.Opened)//如果串口已经被打开了，先关闭串口，再打开
                            {
                                commPort.Close();
                                commPort.Open();
                            }
                            else
                            {
                                commPort.Open();//打开串口
                            }
                            // Reached only when Open returned without throwing.
                            comStatus = "opend " + commPort.PortName;//修改当前串口状态
                            barButtonItemOpenPort.Glyph = Properties.Resources.stop;//打开后Connect按钮状态变为STOP,然后改变名字
                            // Changing the caption is what sends the next click into the close
                            // branch.
                            barButtonItemOpenPort.Caption = "Disconnect";
                        }
                        catch(Exception ex)
                        {
                            // The return skips the thread start below, so no reader runs after a
                            // failed open. The finally block still puts this message in the status
                            // bar.
                            comStatus = "Can't open " + commPort.PortName + ": " + ex.Message;//打开串口失败，显示失败信息
                            return;
                        }

                        // A fresh thread is started after each successful open. It ends when its
                        // loop sees IsOpen false or when an exception leaves ReceiveMessage.
                        th_read = new Thread(new ThreadStart(ReceiveMessage));//执行ReceiveMessage(),读取数据
                        th_read.IsBackground = true;//设置为后台进程
                        th_read.Start();//启动线程
                    }
                    catch
                    {
                        // Catches the null and parse errors from the settings lines and anything
                        // thrown while the thread is created or started. It replaces them with one
                        // generic message.
                        comStatus = "Can't open communication port, please check your settings!";
                    }
                }
                else//当按钮为STOP时
                {
                    try
                    {
                        // An already closed port is not closed again. In that case the caption
                        // stays "Disconnect", so the next click lands in this branch again.
                        if (commPort.Opened)//如果串口已经打开，则关闭
                        {
                            // The glyph and caption switch back to Connect only when Close returns
                            // normally. If Close throws, the catch below leaves the button in its
                            // "Disconnect" state.
                            commPort.Close();
                            barButtonItemOpenPort.Glyph = Properties.Resources.link;//关闭后按钮状态变为Connect，然后改变名字
                            barButtonItemOpenPort.Caption = "Connect";
                            comStatus = "stopped " + commPort.PortName;//修改当前串口状态，串口已关闭
                        }
                        else
                        {
                            comStatus = commPort.PortName + " has not opend!";
                        }
                    }
                    catch
                    {
                        // Any exception from Close lands here, whatever its cause.
                        comStatus = "Communicating, can't close the port!";
                    }
                }
            }
            finally
            {
                barStaticItemTxtStatus.Caption = comStatus;//在状态栏显示当前串口状态
            }
        }

        /// <summary>
        /// 读取数据线程方法
        /// </summary>
        private void ReceiveMessage()
        {
            // Any exception, including one from Read or from the Invoke inside WriteToRichEdit,
            // ends both the loop and the thread after a message box. The next successful connect
            // starts a new thread.
            try
            {
                // The loop condition is the only exit other than an exception, so the thread keeps
                // polling for as long as the port reports itself open.
                while (commPort.IsOpen)//当前串口处于被打开情况时循环读取串口数据
                {
                    // Each call requests 256 bytes. The bytes are decoded as ASCII, so every byte
                    // above 127 turns into '?' in the text.
                    string str = Encoding.ASCII.GetString(commPort.Read(256));
                    // ASCII decoding yields one character per byte, so an empty string means no
                    // bytes came back. The loop then simply polls again.
                    if ("".Equals(str))
                    {
                        continue;
                    }
                    else
                    {
                        // Blocks this thread until the UI thread has appended the chunk, because
                        // WriteToRichEdit uses Invoke rather than BeginInvoke.
                        WriteToRichEdit(str);//将读取的数据写入RichEdit控件中
                        //每次从新开始，选择文件名置空
                        fileName = "";
                    }

                    
                }
            }
            catch (Exception ex)
            {
                // Runs on the reader thread, not the UI thread.
                MessageBox.Show(ex.Message);
            }
        }


#endregion

#region 文件及工具操作事件方法

        /// <summary>
        /// 将读取的数据显示到RichEdit控件中
        /// </summary>
        /// <param name="msg"></param>
        private void WriteToRichEdit(string msg)
        {
            //由读取线程向界面线程提交写入文本框的请求
            richEditMain.Invoke(new EventHandler(delegate
            {
                // Assigning Text replaces the whole document with the old text plus the chunk, so
                // each append copies everything received so far.
                richEditMain.Text += msg;
                // Keyboard focus returns to the editor after every chunk.
                richEditMain.Focus();

            }));
        }

        /// <summary>
        /// 处理菜单栏点击事件的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolBar_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A single catch covers every action dispatched below, so an exception from any called
            // handler, including the Excel export, ends up in one message box.
            try
            {
                // Dispatch goes by the Tag string set in the designer. A null Tag throws
                // NullReferenceException into the catch. A tag with no case here, such as
                // "format", does nothing.
                switch (e.Item.Tag.ToString())
                {
                    case "add":
                        //新建文件菜单操作
                        barItemForAddNew_ItemClick(sender, e);
                        break;
                    case "open":
                        //打开文件菜单操作
                        barItemForOpen_ItemClick(sender, e);
                        break;
                    case "save":
                        //保存文件菜单操作
                        barItemForSave_ItemClick(sender, e);
                        break;
                    case "saveas":
                        //文件另存为菜单操作
                        barItemForSaveAS_ItemClick(sender, e);
                        break;
                    case "print":
                        //文件打印菜单操作
                        barItemForPrint_ItemClick(sender, e);
                        break;
                    case "excel":
                        //导出Excel操作
                        barItemForExportExcel_ItemClick(sender, e);
                        break;
                    case "exit":
                        //关闭文件菜单操作
                        Close();
                        // After Close, ExitThread and Exit end the message loop of this thread and
                        // of the application.
                        Application.ExitThread();
                        Application.Exit();
                        break;
                    // Each bar's visibility follows its check item's Checked value as read when
                    // the click is handled. bar1 holds the port settings and bar3 is the status
                    // bar.
                    case "tools":
                        //视图->工具菜单操作
                        bar1.Visible = barCheckItemTools.Checked;
                        break;
                    case "status":
                        //视图->状态菜单操作
                        bar3.Visible = barCheckItemStatus.Checked;
                        break;
                    case "about":
                        //帮助->关于菜单操作
                        About frmabout = new About();
                        // Modal: this handler waits until the About window closes.
                        frmabout.ShowDialog();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 导出Excel菜单的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barItemForExportExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // All the work of the Excel menu item, including the DataDeal prompt, happens inside
            // ExportExcelReport.
            ExportExcelReport();//按报表格式导出Excel
        }

        /// <summary>
        ///  打开菜单方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barItemForOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //重新打开文件之前判断当前内容是否修改过，提示用户是否保存
            if (richEditMain.Modified)
                if (
                    MessageBox.Show("Current text has been changed, do you want to save?", "Hint", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    barItemForSave_ItemClick(sender, e);

            //打开文件
            var openFileDialog = new OpenFileDialog();
            // The save prompt above runs before this dialog. Answering Yes without a file name
            // opens Save As, and cancelling that still continues here, so the current text is
            // replaced if a file is picked. Filter index 1 lists *.L files and index 2 lists *.txt
            // files.
            openFileDialog.Filter = "data files(*.L)|*.L|text files(*.txt)|*.txt";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Stored before reading, so a later Save writes back to this same path.
                fileName = openFileDialog.FileName;//文件打开成功则保存文件名
                // StreamReader picks the encoding from a byte-order mark and otherwise reads
                // UTF-8. Both save methods write with Encoding.Default.
                var stream = new StreamReader(fileName);
                richEditMain.Text = stream.ReadToEnd();
                stream.Close();
            }
        }

        /// <summary>
        /// 新建文件菜单方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barItemForAddNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //新建文件之前判断当前内容是否修改过，提示用户是否保存
            if (richEditMain.Modified)
                if (
                    MessageBox.Show("Current text has been changed, do you want to save?", "Hint", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    barItemForSave_ItemClick(sender, e);
            richEditMain.CreateNewDocument();//建立新文本
            // With no path stored, the next Save opens Save As instead of overwriting the
            // previously opened file.
            fileName = "";
        }
        
        /// <summary>
        /// 保存文件菜单方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barItemForSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Because of Trim, a path made only of spaces also counts as no path.
            if (fileName.Trim() == "")
            {
                // Save As asks for a path, stores it in fileName and writes the file, so later
                // Saves write directly.
                barItemForSaveAS_ItemClick(sender, e);
            }
            else
            {
                StreamWriter stream = null;
                try
                {
                    //使用系统默认编码进行保存
                    stream = new StreamWriter(fileName, false, Encoding.Default);
                    // Writes the plain Text of the editor, so rich formatting is not kept in the
                    // file.
                    stream.Write(richEditMain.Text);
                    // Cleared only after Write returns. A failed write therefore leaves the
                    // document marked as changed, and the New and Open prompts still appear.
                    richEditMain.Modified = false;
                    MessageBox.Show("Save success！", "Congratulations!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception exp)
                {
                    // Concatenating exp inserts its ToString, which includes the exception type,
                    // message and stack trace.
                    MessageBox.Show("Save failed!\r\n" + exp, "Hint", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The finally block still closes the stream before this return completes.
                    return;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }

        }

        /// <summary>
        /// 文件另存为菜单方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barItemForSaveAS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            StreamWriter stream = null;
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "data files(*.L)|*.L|text files(*.txt)|*.txt";
            // The dialog's result is ignored. The FileName check below decides whether anything is
            // saved.
            saveFileDialog.ShowDialog();


            // A cancelled dialog returns an empty name, so nothing is written, the stored file
            // name stays and the document stays marked as modified.
            if (saveFileDialog.FileName.Trim() == "") return;
            // fileName changes before the write. If the write then fails, later Saves still target
            // this new path.
            fileName = saveFileDialog.FileName;

            try
            {
                //使用系统默认编码进行保存
                stream = new StreamWriter(fileName, false, Encoding.Default);
                stream.Write(richEditMain.Text);
                // Unlike Save, this method shows no success box, so a Save with no stored path
                // reports only errors.
                richEditMain.Modified = false;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Save failed!\r\n" + exp, "Hint", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// 打印文件菜单方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barItemForPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //打印文本框内文本
            richEditMain.ShowPrintPreview();
        }

        /// <summary>
        /// 文本编辑菜单的撤销方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barItemForUndo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Executes the editor's Undo command. The toolbar item's Ctrl+Z shortcut reaches it
            // through this handler.
            richEditMain.CreateCommand(RichEditCommandId.Undo).Execute();
        }

        /// <summary>
        /// 文本编辑菜单的恢复方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barItemForRedo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Executes the editor's Redo command. The toolbar item's Ctrl+Y shortcut reaches it
            // through this handler.
            richEditMain.CreateCommand(RichEditCommandId.Redo).Execute();
        }

        /// <summary>
        /// 按水准报表格式生成报表方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Non-empty Text guarantees that the first ReadLine below returns a string, even if
            // that string is empty.
            if (null == richEditMain.Text || "" == richEditMain.Text)
            {
                MessageBox.Show("You have not import any data file or the file is empty! Please import data file first!", "Notice", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //每次操作时先将闭合差选项清除，以防之前操作的影响
            closePara[0] = "";

            // The text is scanned twice. This pass only sets way and fills reportHead, and the
            // Create method called later parses the whole text again for values.
            StringReader reader = new StringReader(richEditMain.Text);
            //先读取第一行数据，判断数据文本格式及观测方式
            string firstLine = reader.ReadLine();
            // Starts as "DL-300". A first line under 80 characters switches it to "DL-202", which
            // always uses way 3.
            string barHead = "DL-300";//记录数据文本格式
            int way = 0;
            bool noReturn = true;//往返测数据中是否没有返测数据
            // Example: a 60-character first line gives "DL-202" and way 3. A 100-character line
            // whose character at index 83 is '4' gives "DL-300" and way 4.
            if (firstLine.Length < 80)
            {
                barHead = "DL-202";
                way = 3;
            }
            else
            {
                way = GetWay(firstLine);
            }

            // Used by every branch below as the current line, where null marks the end of the
            // text.
            string endData;
            if (barHead.Equals("DL-202"))
            {
                //统计测站数
                endData = reader.ReadLine();
                int stationCount = 0;
                while (null != endData)
                {
                    if ("I".Equals(endData.Substring(0, 1)))
                        stationCount++;
                    endData = reader.ReadLine();
                }
                // For DL-202 only index 1 carries a value. The return range is blanked so that
                // values from an earlier run do not carry over.
                reportHead[1] = stationCount.ToString();
                reportHead[2] = "";
                reportHead[3] = "";
            }
            else
            {
                string station = "";//最后一个测站序号
                // Way 4 text has a forward part and a return part, separated by a V line that
                // contains both GO and END.
                if (way == 4)
                {
                    //往测部分，读到往测结束行为止
                    endData = reader.ReadLine();
                    while (null != endData)
                    {
                        if ("I".Equals(endData.Substring(0, 1)))
                        {
                            station = endData.Substring(34, 6);
                        }
                        // The line after the separator is read before breaking out, so the return
                        // loop starts on the first return line.
                        if ("V".Equals(endData.Substring(0, 1)) && endData.Contains("GO") && endData.Contains("END"))
                        {
                            endData = reader.ReadLine();
                            break;
                        }
                        endData = reader.ReadLine();
                    }
                    reportHead[1] = station.Trim();

                    //返测部分
                    while (null != endData)
                    {
                        if ("I".Equals(endData.Substring(0, 1)))
                        {
                            station = endData.Substring(34, 6);
                            noReturn = false;
                        }
                        endData = reader.ReadLine();
                    }
                    if (noReturn)
                    {
                        reportHead[2] = "";
                        reportHead[3] = "";
                    }
                    else
                    {
                        // Example: the forward part ends at station 12 and the return part at its
                        // station 10. reportHead[2] becomes "13" and reportHead[3] becomes "22",
                        // which numbers the return stations after the forward ones.
                        reportHead[2] = (int.Parse(reportHead[1]) + 1).ToString();
                        reportHead[3] = (int.Parse(station.Trim()) + int.Parse(reportHead[1])).ToString();
                    }
                }
                else
                {
                    endData = reader.ReadLine();
                    while (null != endData)
                    {
                        if ("I".Equals(endData.Substring(0, 1)))
                        {
                            station = endData.Substring(34, 6);
                        }
                        endData = reader.ReadLine();
                    }
                    reportHead[1] = station.Trim();
                    reportHead[2] = "";
                    reportHead[3] = "";
                }
            }
            reader.Close();

            //绘制报表之前先弹出编辑报表头的对话框
            FileFormat ff = new FileFormat();
            // Modal. The Generate methods called after it read their header values from
            // FileFormat.para.
            ff.ShowDialog();

            //当用户点击OK时，生成格式报表
            if (DialogResult.OK == ff.DialogResult)
            {
                // Ways 1 and 2 share the double-reading table. For a way outside 1 to 4, pressing
                // OK produces no report.
                if (way == 1 || way == 2)
                {
                    ds4result ds = CreateDS4();
                    // A null result means the Create method has already shown a format error, so
                    // nothing more is reported.
                    if (null == ds)
                    {
                        return;
                    }
                    // way is passed on only to choose the observation-order remark printed on the
                    // report.
                    GenerateDS4Report(ds, way);
                }
                else if (way == 3)
                {
                    // barHead tells CreateDSGI which column layout to read.
                    ds4result ds = CreateDSGI(barHead);
                    if (null == ds)
                    {
                        return;
                    }
                    GenerateDSGIReport(ds);
                }
                else if (way == 4)
                {
                    ds4result ds = CreateDSwfc();
                    if (null == ds)
                    {
                        return;
                    }
                    GenerateDSwfcReport(ds);
                }
            }
            else if (DialogResult.Cancel == ff.DialogResult)
            {
                return;
            }
        }

        /// <summary>
        /// 水准测量的闭合差处理与路线报表生成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemDealReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null == richEditMain.Text || "" == richEditMain.Text)
            {
                MessageBox.Show("You have not import any data file or the file is empty! Please import data file first!", "Notice",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //每次操作时先将闭合差选项清除，以防之前操作的影响
            closePara[0] = "";

            // This pass only finds way and whether return data exists. The Create method parses
            // every value again.
            StringReader reader = new StringReader(richEditMain.Text);
            //先读取第一行数据，判断数据文本格式及观测方式
            string firstLine = reader.ReadLine();
            string barHead = "DL-300";//记录数据文本格式
            int way = 0;
            bool noReturn = true;//往返测数据中是否没有返测数据
            if (firstLine.Length < 80)
            {
                barHead = "DL-202";
                way = 3;
            }
            else
            {
                way = GetWay(firstLine);
            }

            //跳过往测部分
            string endData = reader.ReadLine();
            // For text with no GO END line this loop runs to the end, so noReturn stays true. That
            // flag is only consulted for way 4.
            while (null != endData)
            {
                if ("V".Equals(endData.Substring(0, 1)) && endData.Contains("GO") && endData.Contains("END"))
                {
                    endData = reader.ReadLine();
                    break;
                }
                endData = reader.ReadLine();
            }
            //判断是否有返测数据
            while (null != endData)
            {
                if ("I".Equals(endData.Substring(0, 1)))
                {
                    noReturn = false;
                    break;
                }
                endData = reader.ReadLine();
            }
            reader.Close();

            //弹出闭合差调整参数对话框
            DataDeal dataDeal = new DataDeal();
            // Between clearing closePara[0] above and testing it below, only this dialog runs. A
            // "closed" value tested below therefore comes from DataDeal.
            dataDeal.ShowDialog();

            if (DialogResult.OK == dataDeal.DialogResult)
            {
                if (way == 1 || way == 2)
                {
                    ds4result ds = CreateDS4();
                    if (null == ds)
                    {
                        return;
                    }
                    // The Create call above has already filled the adjusted heights when
                    // closePara[0] is "closed". This test only picks which report layout shows the
                    // table.
                    if ("closed".Equals(closePara[0]))
                    {
                        GenerateDS4CloseReport(ds);
                    }
                    else
                    {
                        GenerateDS4ReportWithoutPC(ds);
                    }
                }
                else if (way == 3)
                {
                    ds4result ds = CreateDSGI(barHead);
                    if (null == ds)
                    {
                        return;
                    }
                    if ("closed".Equals(closePara[0]))
                    {
                        GenerateDSGICloseReport(ds);
                    }
                    else
                    {
                        GenerateDSGIReportWithoutPC(ds);
                    }
                }
                else if (way == 4)
                {
                    ds4result ds = CreateDSwfc();
                    if (null == ds)
                    {
                        return;
                    }
                    // Way 4 measures its closure as start height minus final computed height,
                    // which needs both parts of the run. Without return data the plain report is
                    // used instead.
                    if ("closed".Equals(closePara[0]) && !noReturn)
                    {
                        GenerateDSwfcCloseReport(ds);
                    }
                    else
                    {
                        if ("closed".Equals(closePara[0]) && noReturn)
                        {
                            // The message is only informational. CreateDSwfc above has already run
                            // its adjustment, because closePara[0] was "closed" when it ran.
                            MessageBox.Show("The data is incomplete, we will not adjust", "Notice");
                        }
                        GenerateDSwfcReportWithoutPC(ds);
                    }
                }
            }
            else if (DialogResult.Cancel == dataDeal.DialogResult)
            {
                return;
            }
        }

        /// <summary>
        /// 获取数据文本的观测方式
        /// </summary>
        /// <param name="str">数据文本第一行</param>
        /// <returns>观测方式</returns>
        private int GetWay(string str)
        {
            // The mode is the single character at index 83. The line must be at least 84
            // characters long and that character must be a digit, or Substring or int.Parse
            // throws. Callers pass only lines of 80 characters or more.
            return int.Parse(str.Substring(83, 1));
        }

        /// <summary>
        /// 将原始结果文件中的每站数据计算后存入数据集，之后用来填写表格
        /// </summary>
        /// <returns>报表数据集</returns>
        private ds4result CreateDS4()
        {
            // Each station has two back (G) and two fore (I) readings. The first and second
            // reading of each kind are stored separately and averaged when the station completes.
            double backRod1 = 0;//第一次后视读数
            double foreRod1 = 0;//第一次前视读数
            double backRod2 = 0;//第二次后视读数
            double foreRod2 = 0;//第二次前视读数
            double backDis1 = 0;//第一次后视距
            double backDis2 = 0;//第二次后视距
            double foreDis1 = 0;//第一次前视距
            double foreDis2 = 0;//第二次前视距
            double disSum = 0;//视距累积
            // Running totals carried from station to station. After the loop, disSum holds the
            // whole route's cumulative distance, which the distance-based adjustment uses.
            double lastDisDiffSum = 0;
            double lastDisSum = 0;
            // Stays 0 while rows are built, so every row's adjusted column starts as "0.00000".
            // Only the adjustment block below overwrites it.
            double adjustHeight = 0;//调整后的高程
            int sights = 0;
            int foreSights = 0;
            int backSights = 0;
            int icount = 0;//测站数
            string rulerNum = "";

            // Typed dataset whose ds4Table receives one row per completed station.
            ds4result ds = new ds4result();

            StringReader reader = new StringReader(richEditMain.Text);
            // The first line is the header, and its start height sits at characters 10 to 18. That
            // parse has no try around it, so a malformed header throws to the caller instead of
            // showing the format message.
            string endData = reader.ReadLine();
            //第一行读取起始高程
            double curHeight = double.Parse(endData.Substring(10, 9).Trim());

            endData = reader.ReadLine();

            while (null != endData)
            {
                try
                {
                    if (endData.Substring(0, 1) == "I")
                    {
                        sights++;
                        foreSights++;
                        if (foreSights == 1)
                        {
                            foreRod1 = double.Parse(endData.Substring(1, 9).Trim());
                            foreDis1 = double.Parse(endData.Substring(12, 9).Trim());
                            rulerNum = endData.Substring(46, 8).Trim();
                        }
                        else if (foreSights == 2)
                        {
                            foreRod2 = double.Parse(endData.Substring(1, 9).Trim());
                            foreDis2 = double.Parse(endData.Substring(12, 9).Trim());
                        }
                    }
                    if (endData.Substring(0, 1) == "G")
                    {
                        sights++;
                        backSights++;
                        if (backSights == 1)
                        {
                            backRod1 = double.Parse(endData.Substring(1, 9).Trim());
                            backDis1 = double.Parse(endData.Substring(12, 9).Trim());
                        }
                        else if (backSights == 2)
                        {
                            backRod2 = double.Parse(endData.Substring(1, 9).Trim());
                            backDis2 = double.Parse(endData.Substring(12, 9).Trim());
                        }
                    }

                    // Another B line, the header record type, inside the data is rejected as a
                    // format error.
                    if (endData.Substring(0, 1) == "B")
                    {
                        MessageBox.Show("Please check whether the data format is correct", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
                catch
                {
                    // Catches Substring and Parse failures on short or non-numeric lines.
                    // Returning null tells the caller to stop without a report.
                    MessageBox.Show("Please check whether the data format is correct", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (sights == 4)
                {
                    sights = 0;
                    backSights = 0;
                    foreSights = 0;
                    icount++;

                    // Example: back readings 1.5000 and 1.5002 with fore readings 1.2000 and
                    // 1.2004 give backDiff -0.0002, foreDiff -0.0004, heightDiff1 0.3000,
                    // heightDiff2 0.2998, a delta of 0.0002 and a mean height difference of
                    // 0.2999.
                    double backDiff = backRod1 - backRod2;//两次后视读数差
                    double foreDiff = foreRod1 - foreRod2;//两次前视读数差
                    double heightDiff1 = backRod1 - foreRod1;//第一次高差
                    double heightDiff2 = backRod2 - foreRod2;//第二次高差
                    double heightDiffDelta = heightDiff1 - heightDiff2;//两次高差之差
                    double heightDiffAve = (heightDiff1 + heightDiff2) / 2.0;//平均高差
                    // Example: back distances 30.0 and 30.2 average to 30.1, and fore distances
                    // 29.8 and 29.8 average to 29.8. That gives disDiff 0.3 and stationDis 59.9.
                    double backDis = (backDis1 + backDis2) / 2.0;//后视距
                    double foreDis = (foreDis1 + foreDis2) / 2.0;//前视距
                    double disDiff = backDis - foreDis;//前后视距差
                    double disDiffSum = lastDisDiffSum + disDiff;//视距差累积
                    lastDisDiffSum = disDiffSum;
                    double stationDis = backDis + foreDis;//测站视距
                    // disSum and lastDisSum are equal after every station, so after the loop
                    // disSum is the total distance of the route.
                    disSum = lastDisSum + stationDis;
                    lastDisSum = disSum;
                    // curHeight starts at the header's start height and, after the loop, holds the
                    // computed height of the last station.
                    curHeight += heightDiffAve;

                    // Every value is stored as formatted text. The adjustment below parses column
                    // 15 (disSum) and column 16 (curHeight) back. double.Parse accepts the group
                    // separators that "n" formatting adds, so the round trip works within one
                    // culture but keeps only the shown decimals.
                    ds.ds4Table.Addds4TableRow(
                        backRod1.ToString("n4"),
                        backRod2.ToString("n4"),
                        foreRod1.ToString("n4"),
                        foreRod2.ToString("n4"),
                        backDiff.ToString("n4"),
                        foreDiff.ToString("n4"),
                        heightDiff1.ToString("n4"),
                        heightDiff2.ToString("n4"),
                        heightDiffDelta.ToString("n4"),
                        heightDiffAve.ToString("n5"),
                        backDis.ToString("n4"),
                        foreDis.ToString("n4"),
                        disDiff.ToString("n4"),
                        disDiffSum.ToString("n4"),
                        stationDis.ToString("n4"),
                        disSum.ToString("n4"),
                        curHeight.ToString("n5"),
                        rulerNum, 
                        adjustHeight.ToString("n5"));

                }
                endData = reader.ReadLine();
            }
            reader.Close();

            #region 调合闭合差操作

            // Mode 0 spreads the closure by station count and mode 1 by cumulative distance. Any
            // other mode leaves the adjusted column at zero.
            if ("closed".Equals(closePara[0]))
            {
                // With a blank known height, the table is returned with its adjusted column still
                // at zero.
                if ("".Equals(closePara[1].Trim()))
                {
                    MessageBox.Show("Real height is not input, error adjustment will not go on in the closing procedure!", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return ds;
                }
                // The parses here sit outside any try, so non-numeric dialog values throw to the
                // caller.
                double trueheight = double.Parse(closePara[1].Trim());
                // The closure is the known height minus the computed end height. For example, a
                // known 100.006 and a computed 100.000 give a closure of 0.006.
                double closure = trueheight - curHeight;//闭合差
                int modeFlag = int.Parse(closePara[2].Trim());//选择平均调和还是按视距比例调和

                // The reader walks the rows in the order they were added, so stationIndex matches
                // each row's position in ds4Table.
                DataTableReader reader2 = ds.ds4Table.CreateDataReader();
                int stationIndex = 0;
                if (modeFlag == 0)
                {
                    while (reader2.Read())
                    {
                        try
                        {
                            // Station k (counting from 1) gets the closure times k divided by the
                            // station count. With a closure of 0.006 and 3 stations the
                            // corrections are 0.002, 0.004 and 0.006, so the last station lands
                            // exactly on the known height.
                            adjustHeight = double.Parse(reader2.GetString(16)) + closure * (stationIndex + 1) / icount;
                            ds.ds4Table[stationIndex][18] = adjustHeight.ToString("n5");
                            stationIndex++;

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                else if (modeFlag == 1)
                {
                    while (reader2.Read())
                    {
                        try
                        {
                            // Each station gets the share of the closure that its cumulative
                            // distance (column 15) bears to the total. For example, 59.9 out of
                            // 179.7 takes one third of the closure.
                            adjustHeight = double.Parse(reader2.GetString(16)) + closure * double.Parse(reader2.GetString(15)) / disSum;
                            ds.ds4Table[stationIndex][18] = adjustHeight.ToString("n5");
                            stationIndex++;

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                reader2.Close();
            }
            #endregion
            return ds;
        }

        /// <summary>
        /// 将原始结果文件中的每站数据计算后存入数据集，之后用来填写表格（中丝法）
        /// </summary>
        /// <returns>报表数据集</returns>
        private ds4result CreateDSGI(String type)
        {
            // One back and one fore reading per station, used as read, with no averaging.
            double backRod = 0;//后视读数
            double foreRod = 0;//前视读数
            double backDis = 0;//后视距
            double foreDis = 0;//前视距
            double disSum = 0;//视距累积
            double curHeight = 0;//当前高程
            // Sum of the station height differences. The adjustment uses startHeight plus this
            // sum, which equals the final computed height.
            double heightDiffSum = 0;//高差累积
            double lastDisDiffSum = 0;
            double lastDisSum = 0;
            double adjustHeight = 0;//调整后的高程
            double lastHeightDiffSum = 0;
            string rulerNum = "";
            // Counts sights in the current station, which is complete at 2.
            int sights = 0;
            int icount = 0;//测站数

            ds4result result = new ds4result();

            StringReader reader = new StringReader(richEditMain.Text);
            //第一行读取起始高程数据
            string endData = reader.ReadLine();
            try
            {
                // type selects the header layout. A DL-202 header line carries the start height
                // (29–37) and also the first back reading (rod 7–15, distance 18–26). A DL-300
                // header carries only the start height (10–18).
                if ("DL-202".Equals(type))
                {
                    curHeight = double.Parse(endData.Substring(29, 9).Trim());//高程
                    sights++;
                    //读取第一个后视点的数据
                    backRod = double.Parse(endData.Substring(7, 9).Trim());
                    backDis = double.Parse(endData.Substring(18, 9).Trim());

                }
                else if ("DL-300".Equals(type))
                {
                    curHeight = double.Parse(endData.Substring(10, 9).Trim());
                }
                   
            }
            catch
            {
                // Unlike in CreateDS4, header parse errors here are caught and reported.
                MessageBox.Show("Please check whether the data format is correct", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            double startHeight = curHeight;//起始高程
            endData = reader.ReadLine();
            // The last sight counted: DL-202's first G was counted with the header line, while
            // DL-300's header is the B line, so its first G must still count.
            string lastSight = "DL-300".Equals(type) ? "I" : "G";

            while (null != endData)
            {
                try
                {
                    if (endData.Substring(0, 1) == "I")
                    {
                        sights++;
                        lastSight = "I";
                        if ("DL-300".Equals(type))
                        {
                            foreRod = double.Parse(endData.Substring(1, 9).Trim());
                            foreDis = double.Parse(endData.Substring(12, 9).Trim());
                            rulerNum = endData.Substring(46, 8).Trim();
                        }
                        else if ("DL-202".Equals(type))
                        {
                            foreRod = double.Parse(endData.Substring(7, 9).Trim());
                            foreDis = double.Parse(endData.Substring(18, 9).Trim());
                            rulerNum = endData.Substring(1, 6).Trim();
                        }

                    }
                    if (endData.Substring(0, 1) == "G")
                    {

                        if ("I".Equals(lastSight))
                        {
                            sights++;
                        }
                        lastSight = "G";
                        if ("DL-300".Equals(type))
                        {
                            backRod = double.Parse(endData.Substring(1, 9).Trim());
                            backDis = double.Parse(endData.Substring(12, 9).Trim());
                        }
                        else if ("DL-202".Equals(type))
                        {
                            backRod = double.Parse(endData.Substring(7, 9).Trim());
                            backDis = double.Parse(endData.Substring(18, 9).Trim());
                        }

                    }

                    // B lines are rejected for both layouts.
                    if (endData.Substring(0, 1) == "B")
                    {
                        MessageBox.Show("Please check whether the data format is correct", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
                catch
                {
                    MessageBox.Show("Please check whether the data format is correct", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                if (sights == 2)
                {
                    sights = 0;
                    icount++;

                    double heightDiff = backRod - foreRod;//高差
                    double disDiff = backDis - foreDis;//前后视距差
                    double disDiffSum = lastDisDiffSum + disDiff;//视距差累积
                    lastDisDiffSum = disDiffSum;
                    double stationDis = backDis + foreDis;//测站视距
                    disSum = lastDisSum + stationDis;
                    lastDisSum = disSum;
                    curHeight += heightDiff;//累计高程
                    heightDiffSum = lastHeightDiffSum + heightDiff;//高差累积
                    lastHeightDiffSum = heightDiffSum;

                    // Column order: 0 back, 1 fore, 2 height difference, 3 and 4 distances, 5
                    // distance difference, 6 its running sum, 7 station distance, 8 cumulative
                    // distance, 9 height, 10 rulerNum, 11 adjusted height. The adjustment reads
                    // columns 8 and 9 and writes column 11.
                    result.giTable.AddgiTableRow(backRod.ToString("n4"),
                                              foreRod.ToString("n4"),
                                              heightDiff.ToString("n4"),
                                              backDis.ToString("n4"),
                                              foreDis.ToString("n4"),
                                              disDiff.ToString("n4"),
                                              disDiffSum.ToString("n4"),
                                              stationDis.ToString("n4"),
                                              disSum.ToString("n4"),
                                              curHeight.ToString("n5"),
                                              rulerNum, 
                                              adjustHeight.ToString("n5"));

                }
                endData = reader.ReadLine();
            }
            reader.Close();

            #region 调合闭合差操作

            if ("closed".Equals(closePara[0]))
            {
                if ("".Equals(closePara[1].Trim()))
                {
                    MessageBox.Show("Real height is not input, error adjustment will not go on in the closing procedure!", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return result;
                }
                double trueheight = double.Parse(closePara[1].Trim());
                // Equal to trueheight minus the final curHeight, because curHeight is startHeight
                // plus the same height differences.
                double closure = trueheight - startHeight - heightDiffSum;//闭合差
                int modeFlag = int.Parse(closePara[2].Trim());//选择平均调和还是按视距比例调和
                DataTableReader reader2 = result.giTable.CreateDataReader();
                int stationIndex = 0;
                if (modeFlag == 0)
                {
                    while (reader2.Read())
                    {
                        try
                        {
                            // Same station-count share as in CreateDS4, but the result is stored
                            // with four decimals ("n4") instead of five.
                            adjustHeight = double.Parse(reader2.GetString(9)) + closure * (stationIndex + 1) / icount;
                            result.giTable[stationIndex][11] = adjustHeight.ToString("n4");
                            stationIndex++;

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                else if (modeFlag == 1)
                {
                    while (reader2.Read())
                    {
                        try
                        {
                            // Distance share as in CreateDS4, taking the cumulative distance from
                            // column 8.
                            adjustHeight = double.Parse(reader2.GetString(9)) + closure * double.Parse(reader2.GetString(8)) / disSum;
                            result.giTable[stationIndex][11] = adjustHeight.ToString("n4");
                            stationIndex++;

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                reader2.Close();
            }
            #endregion
            return result;
        }

        /// <summary>
        /// 将往返测原始结果文件中的每站数据计算后存入数据集，之后用来填写表格
        /// </summary>
        /// <returns>报表数据集</returns>
        private ds4result CreateDSwfc()
        {
            double backRod1 = 0;//第一次后视读数
            double foreRod1 = 0;//第一次前视读数
            double backRod2 = 0;//第二次后视读数
            double foreRod2 = 0;//第二次前视读数
            double backDis1 = 0;//第一次后视距
            double backDis2 = 0;//第二次后视距
            double foreDis1 = 0;//第一次前视距
            double foreDis2 = 0;//第二次前视距
            double disSum = 0;//视距累积
            // Half of the loop closure. The forward part absorbs the first half and the return
            // part the second.
            double halfError = 0;//闭合差的一半
            // Cumulative distance at the last forward station, which is where the distance-based
            // adjustment splits.
            double forwardDisSum = 0;//往测视距累积
            double lastDisDiffSum = 0;
            double lastDisSum = 0;
            double adjustHeight = 0;//调整后的高程
            int sights = 0;
            int foreSights = 0;
            int backSights = 0;
            int stationCount = 0;//测站数
            // Station count at the last forward station. Rows whose index is below it are forward
            // rows.
            int forwardCount = 0;//往测测站数
            string rulerNum = "";
            string tag = "";
            // Becomes "return" at the GO END line. Each row stores the part its station belongs
            // to.
            string forward = "forward";

            ds4result result = new ds4result();

            StringReader reader = new StringReader(richEditMain.Text);
            string endData = reader.ReadLine();
            // The header is parsed outside any try, so a malformed first line throws to the
            // caller.
            double curHeight = double.Parse(endData.Substring(10, 9).Trim());//高程
            // The closure below is this start height minus the final computed height, so no known
            // end height is needed.
            double startHeight = curHeight;
            endData = reader.ReadLine();

            while (null != endData)
            {
                #region 判断读入的数据串对应的I和G
                try
                {
                    if (endData.Substring(0, 1) == "I")
                    {
                        sights++;
                        foreSights++;
                        tag += "I";
                        if (foreSights == 1)
                        {
                            foreRod1 = double.Parse(endData.Substring(1, 9).Trim());
                            foreDis1 = double.Parse(endData.Substring(12, 9).Trim());
                            rulerNum = endData.Substring(46, 8).Trim();
                        }
                        else if (foreSights == 2)
                        {
                            foreRod2 = double.Parse(endData.Substring(1, 9).Trim());
                            foreDis2 = double.Parse(endData.Substring(12, 9).Trim());
                        }
                    }
                    if (endData.Substring(0, 1) == "G")
                    {
                        sights++;
                        backSights++;
                        tag += "G";
                        if (backSights == 1)
                        {
                            backRod1 = double.Parse(endData.Substring(1, 9).Trim());
                            backDis1 = double.Parse(endData.Substring(12, 9).Trim());
                        }
                        else if (backSights == 2)
                        {
                            backRod2 = double.Parse(endData.Substring(1, 9).Trim());
                            backDis2 = double.Parse(endData.Substring(12, 9).Trim());
                        }
                    }

                    if (endData.Substring(0, 1) == "B")
                    {
                        MessageBox.Show("Please check whether the data format is correct", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
                catch
                {
                    MessageBox.Show("Please check whether the data format is correct", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                #endregion

                // A V line never changes the sight counters, so switching the part here cannot
                // split a station.
                if (endData.Substring(0, 1) == "V")
                {
                    if (endData.Contains("GO") && endData.Contains("END"))//往测结束，进入返测阶段
                    {
                        // Stations completed after this line are tagged "return", and forwardCount
                        // and forwardDisSum stop updating.
                        forward = "return";
                    }
                }

                if (sights == 4)
                {
                    sights = 0;
                    backSights = 0;
                    foreSights = 0;
                    stationCount++;

                    double backDiff = backRod1 - backRod2;//两次后视读数差
                    double foreDiff = foreRod1 - foreRod2;//两次前视读数差
                    double heightDiff1 = backRod1 - foreRod1;//第一次高差
                    double heightDiff2 = backRod2 - foreRod2;//第二次高差
                    double heightDiffDelta = heightDiff1 - heightDiff2;//两次高差之差
                    double heightDiffAve = (heightDiff1 + heightDiff2) / 2.0;//平均高差
                    double backDis = (backDis1 + backDis2) / 2.0;//后视距
                    double foreDis = (foreDis1 + foreDis2) / 2.0;//前视距
                    double disDiff = backDis - foreDis;//前后视距差
                    double disDiffSum = lastDisDiffSum + disDiff;//视距差累积
                    lastDisDiffSum = disDiffSum;
                    double stationDis = backDis + foreDis;//测站视距
                    disSum = lastDisSum + stationDis;
                    lastDisSum = disSum;
                    // curHeight keeps accumulating through the return part, so at the end it holds
                    // the height computed after going out and back.
                    curHeight += heightDiffAve;

                    // After the loop, these two values hold the totals at the last forward
                    // station.
                    if ("forward".Equals(forward))
                    {
                        forwardCount = stationCount;
                        forwardDisSum = disSum;
                    }
                    result.wfcTable.AddwfcTableRow(backRod1.ToString("n4"),
                                                   backRod2.ToString("n4"),
                                                   foreRod1.ToString("n4"),
                                                   foreRod2.ToString("n4"),
                                                   backDiff.ToString("n4"),
                                                   foreDiff.ToString("n4"),
                                                   heightDiff1.ToString("n4"),
                                                   heightDiff2.ToString("n4"),
                                                   heightDiffDelta.ToString("n4"),
                                                   heightDiffAve.ToString("n5"),
                                                   backDis.ToString("n4"),
                                                   foreDis.ToString("n4"),
                                                   disDiff.ToString("n4"),
                                                   disDiffSum.ToString("n4"),
                                                   stationDis.ToString("n4"),
                                                   disSum.ToString("n4"),
                                                   curHeight.ToString("n5"),
                                                   rulerNum, 
                                                   adjustHeight.ToString("n5"),
                                                   forward, 
                                                   tag);

                    tag = "";
                }
                endData = reader.ReadLine();
            }
            reader.Close();

            #region 调合闭合差操作

            // No known height is read here: closePara[1] is ignored and only the mode in
            // closePara[2] is used.
            if ("closed".Equals(closePara[0]))
            {
                // Example: a start of 100.000 and a computed end of 100.008 give a closure of
                // -0.008 and a halfError of -0.004.
                double closure = startHeight - curHeight;//往返测闭合差
                halfError = closure / 2.0;
                int modeFlag = int.Parse(closePara[2].Trim());//选择平均调和还是按视距比例调和
                DataTableReader reader2 = result.wfcTable.CreateDataReader();
                int stationIndex = 0;
                if (modeFlag == 0)
                {
                    while (reader2.Read())
                    {
                        try
                        {
                            if (stationIndex < forwardCount)
                            {
                                // Forward station k gets halfError times k over forwardCount. With
                                // a halfError of -0.004 and 2 forward stations, that is -0.002 and
                                // then -0.004.
                                adjustHeight = double.Parse(reader2.GetString(16)) + halfError * (stationIndex + 1) / forwardCount;
                            }
                            else
                            {
                                // Return stations start from the full halfError and add the other
                                // half in equal steps. With 2 return stations after 2 forward
                                // ones, they get -0.006 and then -0.008, so the last station takes
                                // the whole closure.
                                adjustHeight = double.Parse(reader2.GetString(16)) + halfError + halfError * (stationIndex + 1 - forwardCount) / (stationCount - forwardCount);
                            }

                            result.wfcTable[stationIndex][18] = adjustHeight.ToString("n5");
                            stationIndex++;

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                else if (modeFlag == 1)
                {
                    while (reader2.Read())
                    {
                        try
                        {
                            if (stationIndex < forwardCount)
                            {
                                // Forward rows get halfError times their cumulative distance over
                                // forwardDisSum, which reaches halfError at the last forward
                                // station.
                                adjustHeight = double.Parse(reader2.GetString(16)) + halfError * double.Parse(reader2.GetString(15)) / forwardDisSum;
                            }
                            else
                            {
                                // Return rows add halfError times the distance covered since the
                                // split over the return distance, which reaches the full closure
                                // at the last station.
                                adjustHeight = double.Parse(reader2.GetString(16)) + halfError + halfError * (double.Parse(reader2.GetString(15)) - forwardDisSum) / (disSum - forwardDisSum);
                            }
                            result.wfcTable[stationIndex][18] = adjustHeight.ToString("n5");
                            stationIndex++;

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                reader2.Close();
            }
            #endregion
            return result;
        }

        /// <summary>
        /// 判断数据文本的单位类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetUnit(string str)
        {
            // Returns the two characters at index 16 for lines under 80 characters and at index 19
            // for longer lines. ExportExcelReport calls this with the header line.
            if (str.Length < 80)
            {
                return str.Substring(16, 2);
            }
            else
            {
                return str.Substring(19, 2);
            }
        }

        /// <summary>
        /// 读取报表数据
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string[] GetTxtData(string str)
        {
            // Splits one record into fixed-width fields chosen by line length and, for long lines,
            // by the first letter. The array length is 7, 8, 11 or 12 depending on the layout.
            string[] txtData;
            if (str.Length < 80)
            {
                // Short layout: the letter, a field at 1–6, 9-wide fields at 7, 18, 29 and 40, and
                // the character at 52. The line needs at least 53 characters.
                txtData = new string[7];
                txtData[0] = str.Substring(0, 1);
                txtData[1] = str.Substring(1, 6);
                txtData[2] = str.Substring(7, 9).Trim();
                txtData[3] = str.Substring(18, 9).Trim();
                txtData[4] = str.Substring(29, 9).Trim();
                txtData[5] = str.Substring(40, 9).Trim();
                txtData[6] = str.Substring(52, 1);
                return txtData;
            }
            else
            {
                // I, G and S lines need at least 98 characters, because the last field spans
                // 84–97.
                if (str.Substring(0, 1) == "I" || str.Substring(0, 1) == "G" || str.Substring(0, 1) == "S")
                {
                    txtData = new string[12];
                    txtData[0] = str.Substring(0, 1);
                    txtData[1] = str.Substring(1, 9).Trim();
                    txtData[2] = str.Substring(12, 9).Trim();
                    txtData[3] = str.Substring(23, 9).Trim();
                    txtData[4] = str.Substring(34, 6);
                    txtData[5] = str.Substring(40, 4).Trim();
                    txtData[6] = str.Substring(46, 8);
                    txtData[7] = str.Substring(54, 8);
                    txtData[8] = str.Substring(62, 2);
                    txtData[9] = str.Substring(64, 2);
                    txtData[10] = str.Substring(83, 1);
                    txtData[11] = str.Substring(84, 14).Trim();
                    return txtData;
                }
                else if (str.Substring(0, 1) == "B")
                {
                    // B lines also need 98 characters, for the field at 84–97.
                    txtData = new string[8];
                    txtData[0] = str.Substring(0, 1);
                    txtData[1] = str.Substring(1, 8);
                    txtData[2] = str.Substring(10, 9);
                    txtData[3] = str.Substring(21, 4);
                    txtData[4] = str.Substring(27, 48).Trim();
                    txtData[5] = str.Substring(75, 8);
                    txtData[6] = str.Substring(83, 1);
                    txtData[7] = str.Substring(84, 14).Trim();
                    return txtData;
                }
                else if (str.Substring(0, 1) == "K" || str.Substring(0, 1) == "L")
                {
                    // K and L lines read up to index 125, so they need at least 126 characters.
                    txtData = new string[11];
                    txtData[0] = str.Substring(0, 1);
                    txtData[1] = str.Substring(1, 9);
                    txtData[2] = str.Substring(12, 9);
                    txtData[3] = str.Substring(23, 9);
                    txtData[4] = str.Substring(34, 6);
                    txtData[5] = str.Substring(40, 4);
                    txtData[6] = str.Substring(46, 8);
                    txtData[7] = str.Substring(54, 8);
                    txtData[8] = str.Substring(62, 2);
                    txtData[9] = str.Substring(64, 48).Trim();
                    txtData[10] = str.Substring(112, 14).Trim();
                    return txtData;
                }
                else if (str.Substring(0, 1) == "V" || str.Substring(0, 1) == "W")
                {
                    // V and W lines likewise need 126 characters, for the field at 112–125.
                    txtData = new string[12];
                    txtData[0] = str.Substring(0, 1);
                    txtData[1] = str.Substring(1, 9);
                    txtData[2] = str.Substring(12, 9);
                    txtData[3] = str.Substring(23, 9);
                    txtData[4] = str.Substring(34, 9);
                    txtData[5] = str.Substring(45, 1);
                    txtData[6] = str.Substring(46, 8);
                    txtData[7] = str.Substring(54, 8);
                    txtData[8] = str.Substring(62, 9);
                    txtData[9] = str.Substring(73, 32).Trim();
                    txtData[10] = str.Substring(105, 7);
                    txtData[11] = str.Substring(112, 14).Trim();
                    return txtData;
                }
                else
                {
                    // Any other first letter returns null.
                    return null;
                }
            }
        }

        /// <summary>
        /// 导出Excel报表
        /// </summary>
        private void ExportExcelReport()
        {
            // The dialog is shown and disposed before any parsing starts. closePara is read after
            // it closes, and any result other than OK stops the export.
            using (DataDeal dataDeal = new DataDeal()) //确认闭合差调整参数
            {
                if (dataDeal.ShowDialog() != DialogResult.OK)
                    return;
            }

            double backRod = 0;//后视读数
            double foreRod = 0;//前视读数
            double backDis = 0;//后视距
            double foreDis = 0;//前视距
            double backHeight = 0;//后视点高程
            double foreHeight = 0;//前视点高程
            double disSum = 0;//视距累积
            double curHeight = 0;//当前高程
            double heightDiffSum = 0;//高差累积
            double lastDisDiffSum = 0;
            double lastDisSum = 0;
            double adjustHeight = 0;
            double lastHeightDiffSum = 0;
            string rulerNum = "";
            // Fixed to "DL-202", so every line below is read with the DL-202 columns: point 1–6,
            // reading 7–15, distance 18–26, height 29–37.
            string barHead = "DL-202";
            int sights = 0;
            int stationCount = 0;//测站数
            // One giAllData per station, in route order. The adjustment updates these entries in
            // place before the Excel rows are built.
            List<giAllData> datas = new List<giAllData>();

            StringReader reader = new StringReader(richEditMain.Text);
            //第一行读取起始高程和第一个后视点数据
            string endData = reader.ReadLine();
            try
            {
                if ("DL-202".Equals(barHead))
                {
                    curHeight = double.Parse(endData.Substring(29, 9).Trim());
                    sights++;
                    backRod = double.Parse(endData.Substring(7, 9).Trim());
                    backDis = double.Parse(endData.Substring(18, 9).Trim());
                    // The header's height is used both as the start height and as the first back
                    // point's height.
                    backHeight = double.Parse(endData.Substring(29, 9).Trim());
                }
                else if ("DL-300".Equals(barHead))
                {
                    curHeight = double.Parse(endData.Substring(10, 9).Trim());
                }
            }
            catch
            {
                MessageBox.Show("Format of the data file is not correct!", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            double startHeight = curHeight;//起始高程
            endData = reader.ReadLine();
            // Starts as "G" because the header line has already counted the first back sight.
            string lastSight = "G";//上一数据行起始字符
            while (null != endData)
            {
                try
                {
                    if (endData.Substring(0, 1) == "I")
                    {
                        sights++;
                        lastSight = "I";
                        if ("DL-300".Equals(barHead))
                        {
                            foreRod = double.Parse(endData.Substring(1, 9).Trim());
                            foreDis = double.Parse(endData.Substring(12, 9).Trim());
                            rulerNum = endData.Substring(46, 8).Trim();
                        }
                        else if ("DL-202".Equals(barHead))
                        {
                            foreRod = double.Parse(endData.Substring(7, 9).Trim());
                            foreDis = double.Parse(endData.Substring(18, 9).Trim());
                            foreHeight = double.Parse(endData.Substring(29, 9).Trim());
                            rulerNum = endData.Substring(1, 6).Trim();
                        }
                    }
                    if (endData.Substring(0, 1) == "G")
                    {
                        if ("I".Equals(lastSight))
                        {
                            sights++;
                        }
                        lastSight = "G";
                        if ("DL-300".Equals(barHead))
                        {
                            backRod = double.Parse(endData.Substring(1, 9).Trim());
                            backDis = double.Parse(endData.Substring(12, 9).Trim());
                        }
                        else if ("DL-202".Equals(barHead))
                        {
                            backRod = double.Parse(endData.Substring(7, 9).Trim());
                            backDis = double.Parse(endData.Substring(18, 9).Trim());
                            backHeight = double.Parse(endData.Substring(29, 9).Trim());
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("Format of the data file is not correct!", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (sights == 2)
                {
                    sights = 0;
                    stationCount++;
                    double heightDiff = backRod - foreRod;//高差
                    double disDiff = backDis - foreDis;//前后视距差
                    double disDiffSum = lastDisDiffSum + disDiff;//视距差累积
                    lastDisDiffSum = disDiffSum;
                    double stationDis = backDis + foreDis;//测站视距
                    disSum = lastDisSum + stationDis;
                    lastDisSum = disSum;
                    curHeight += heightDiff;
                    heightDiffSum = lastHeightDiffSum + heightDiff;//高差累积
                    lastHeightDiffSum = heightDiffSum;
                    // adjustHeight is still 0 at this point. The closure block below sets Pcgc
                    // afterwards.
                    datas.Add(new giAllData(backRod, foreRod, heightDiff, backDis, foreDis, disDiff, disDiffSum, stationDis, disSum,
                                            curHeight, rulerNum, adjustHeight, backHeight, foreHeight));
                }
                endData = reader.ReadLine();
            }
            reader.Close();

            #region 调合闭合差操作
            // Same closure formula and the same two modes as in CreateDSGI, applied to the list
            // entries instead of table rows.
            if ("closed".Equals(closePara[0]))
            {
                double trueheight = double.Parse(closePara[1].Trim());
                double closure = trueheight - startHeight - heightDiffSum;//闭合差
                int modeFlag = int.Parse(closePara[2].Trim());//选择平均调和还是按视距比例调和
                int stationIndex = 0;
                if (modeFlag == 0)
                {
                    foreach (giAllData data in datas)
                    {
                        try
                        {
                            // Example: a closure of 0.006 over 3 stations adds 0.002, 0.004 and
                            // 0.006 to Scgc to give Pcgc.
                            data.Pcgc = data.Scgc + closure * (stationIndex + 1) / stationCount;
                            stationIndex++;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                else if (modeFlag == 1)
                {
                    foreach (giAllData data in datas)
                    {
                        try
                        {
                            // Distance-based share: Sigmasj over the total disSum, added to Scgc.
                            data.Pcgc = data.Scgc + closure * data.Sigmasj / disSum;
                            stationIndex++;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
            #endregion

            //组装Excel报表行数据
            string[] messages = richEditMain.Text.Replace("\r\n", "|").Split('|');
            // messages[0] is the header line. Before any K rows are inserted, rows gets
            // datas.Count + 1 entries: one opening row, one per pair of neighbouring stations, and
            // one closing row.
            List<ExcelReport202> rows = new List<ExcelReport202>();
            // The header gives the first back point's rod, distance and height, and the row's
            // fifth value is rod plus height.
            double rod = double.Parse(messages[0].Substring(7, 9).Trim());
            double dis = double.Parse(messages[0].Substring(18, 9).Trim());
            double height = double.Parse(messages[0].Substring(29, 9).Trim());
            rows.Add(new ExcelReport202("G", messages[0].Substring(1, 6).Trim(), rod, dis, rod + height, 0, 0, 0, 0, height, height));
            // Each middle row pairs station i's point, I, Id and Pcgc values with station i + 1's
            // G, Gd and Gh values. For 3 stations the rows are G, GI, GI, I.
            for (int i = 0; i < datas.Count - 1; i++)
            {
                rod = datas[i + 1].G;
                dis = datas[i + 1].Gd;
                height = datas[i + 1].Gh;
                rows.Add(new ExcelReport202("GI", datas[i].PointNum, rod, dis, rod + height, datas[i].I, datas[i].Id, 0, 0, height, datas[i].Pcgc));
            }
            // The route's last fore point closes the list. datas must hold at least one station,
            // or index -1 throws.
            giAllData last = datas[datas.Count - 1];
            rows.Add(new ExcelReport202("I", last.PointNum, 0, 0, 0, last.I, last.Id, 0, 0, last.Ih, last.Pcgc));

            //将K行数据插入到其所属测站之后
            int rowIndex = 0;
            // Scans the lines in order and stops at the first blank one.
            for (int j = 0; j < messages.Length; j++)
            {
                if (messages[j].Trim().Equals(""))
                {
                    break;
                }
                if (messages[j].Substring(0, 1).Equals("K"))
                {
                    // Walks back to the nearest G line, the back sight of the station this K line
                    // belongs to.
                    int gIndex = j - 1;
                    while (!messages[gIndex].Substring(0, 1).Equals("G"))
                    {
                        gIndex--;
                    }
                    // rowIndex only moves forward, so K lines must appear in the same station
                    // order as the rows.
                    while (!rows[rowIndex].Station.Equals(messages[gIndex].Substring(1, 6).Trim()))
                    {
                        rowIndex++;
                    }
                    double kRod = double.Parse(messages[j].Substring(7, 9).Trim());
                    double kDis = double.Parse(messages[j].Substring(18, 9).Trim());
                    double kHeight = double.Parse(messages[j].Substring(29, 9).Trim());
                    // A K point's adjusted height is the station's adjusted height shifted by the
                    // ground height difference. For example, 50.000 + (49.800 - 50.100) gives
                    // 49.700. It goes after the station's earlier K rows, in the record's order.
                    rows.Insert(rowIndex + 1 + rows.Skip(rowIndex + 1).TakeWhile(row => "K".Equals(row.RulerDirection)).Count(), new ExcelReport202("K", messages[j].Substring(1, 6).Trim(), 0, 0, 0, 0, 0, kRod, kDis, kHeight,
                                                                 rows[rowIndex].AjustHeight + kHeight - rows[rowIndex].GroundHeight));
                }
            }
            // The unit passed to ExcelEditor is taken from the header line by GetUnit.
            ExcelEditor.ExportTOExcelReport(rows, GetUnit(messages[0]), "closed".Equals(closePara[0]));
        }

        /// <summary>
        /// 导出Excel表格
        /// </summary>
        private void ExportExcel()
        {
            if (richEditMain.Text == "")
            {
                MessageBox.Show("You didn't import data file, please import data file first!", "Notice",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ExcelEditor excel = new ExcelEditor();//实例化导出Excel类

            string[] messages = richEditMain.Text.Replace("\r\n", "|").Split('|');
            // Line i is written to row i + 1, so row 0 stays empty. 12 columns fit the widest
            // GetTxtData result.
            string[,] tableValue = new string[messages.Length, 12];

            try
            {
                for (int i = 0; i < messages.Length; i++)
                {
                    string txtLine = messages[i];
                    // Stops at the first blank line. Text ending in CRLF produces a final empty
                    // element, which ends the loop.
                    if (txtLine.Trim().Length == 0)
                        break;
                    int datalen = 0;
                    // GetTxtData is called again for each field. A null result for an unknown
                    // record letter throws here and lands in the catch.
                    while (datalen < GetTxtData(txtLine).Length)
                    {
                        tableValue[i + 1, datalen] = GetTxtData(txtLine)[datalen];
                        datalen++;
                    }
                }
            }
            catch
            {
                MessageBox.Show("The data is incomplete or has incorrect format,please import again!", "Notice",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 生成等级水准报表
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="way"></param>
        private void GenerateDS4Report(ds4result ds, int way)
        {
            try
            {
                LineDataReport report = new LineDataReport();//实例化报表

                // The header fields come from FileFormat.para by fixed index, and the indexes are
                // not in parameter order (weather is 15, imaging 11). Each mapping must stay as
                // written. A null entry makes ToString throw.
                report.Parameters["p_wcz_begin"].Value = FileFormat.para[0].ToString();
                report.Parameters["p_wcz_end"].Value = FileFormat.para[1].ToString();
                report.Parameters["p_fcz_begin"].Value = FileFormat.para[5].ToString();
                report.Parameters["p_fcz_end"].Value = FileFormat.para[6].ToString();
                report.Parameters["p_year"].Value = FileFormat.para[2].ToString();
                report.Parameters["p_month"].Value = FileFormat.para[3].ToString();
                report.Parameters["p_day"].Value = FileFormat.para[4].ToString();
                report.Parameters["p_hour_begin"].Value = FileFormat.para[7].ToString();
                report.Parameters["p_minute_begin"].Value = FileFormat.para[8].ToString();
                report.Parameters["p_hour_end"].Value = FileFormat.para[9].ToString();
                report.Parameters["p_minute_end"].Value = FileFormat.para[10].ToString();
                report.Parameters["p_weather"].Value = FileFormat.para[15].ToString();
                report.Parameters["p_imaging"].Value = FileFormat.para[11].ToString();
                report.Parameters["p_cloudage"].Value = FileFormat.para[13].ToString();
                report.Parameters["p_road"].Value = FileFormat.para[16].ToString();
                report.Parameters["p_sun"].Value = FileFormat.para[17].ToString();
                report.Parameters["p_temper"].Value = FileFormat.para[12].ToString();
                report.Parameters["p_wind"].Value = FileFormat.para[14].ToString();

                //根据观测方式设置观测顺序备注
                switch (way)
                {
                    // Way 1 is labelled "BFFB" and way 2 "BBFF". Any other way leaves p_remarks at
                    // the report's own default.
                    case 1:
                        report.Parameters["p_remarks"].Value = "BFFB";
                        break;
                    case 2:
                        report.Parameters["p_remarks"].Value = "BBFF";
                        break;
                }
                // DataMember must name the table that the Create method filled.
                report.DataSource = ds;
                report.DataMember = "ds4Table";//设置报表引用的数据表名

                //不弹出选项卡，直接预览
                report.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
                // The preview is modal, so this method returns only after the user closes it.
                report.ShowPreviewDialog();


            }
            catch (Exception ex)
            {
                // Rethrown with the original exception kept as InnerException. The click handlers
                // that call this method do not catch it.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// 生成等级水准（中丝法）报表
        /// </summary>
        /// <param name="ds"></param>
        private void GenerateDSGIReport(ds4result ds)
        {
            try
            {
                // Same header mapping as GenerateDS4Report, with the remark fixed to "BF".
                GIReport report = new GIReport();

                report.Parameters["p_wcz_begin"].Value = FileFormat.para[0].ToString();
                report.Parameters["p_wcz_end"].Value = FileFormat.para[1].ToString();
                report.Parameters["p_fcz_begin"].Value = FileFormat.para[5].ToString();
                report.Parameters["p_fcz_end"].Value = FileFormat.para[6].ToString();
                report.Parameters["p_year"].Value = FileFormat.para[2].ToString();
                report.Parameters["p_month"].Value = FileFormat.para[3].ToString();
                report.Parameters["p_day"].Value = FileFormat.para[4].ToString();
                report.Parameters["p_hour_begin"].Value = FileFormat.para[7].ToString();
                report.Parameters["p_minute_begin"].Value = FileFormat.para[8].ToString();
                report.Parameters["p_hour_end"].Value = FileFormat.para[9].ToString();
                report.Parameters["p_minute_end"].Value = FileFormat.para[10].ToString();
                report.Parameters["p_weather"].Value = FileFormat.para[15].ToString();
                report.Parameters["p_imaging"].Value = FileFormat.para[11].ToString();
                report.Parameters["p_cloudage"].Value = FileFormat.para[13].ToString();
                report.Parameters["p_road"].Value = FileFormat.para[16].ToString();
                report.Parameters["p_sun"].Value = FileFormat.para[17].ToString();
                report.Parameters["p_temper"].Value = FileFormat.para[12].ToString();
                report.Parameters["p_wind"].Value = FileFormat.para[14].ToString();

                //观测顺序备注
                report.Parameters["p_remarks"].Value = "BF";
                // Bound to giTable, which CreateDSGI fills.
                report.DataSource = ds;
                report.DataMember = "giTable";//设置报表引用的数据表名

                //不弹出选项卡，直接预览
                report.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
                report.ShowPreviewDialog();


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        /// <summary>
        /// 生成往返测水准报表
        /// </summary>
        /// <param name="ds"></param>
        private void GenerateDSwfcReport(ds4result ds)
        {
            try
            {
                // Same header mapping, bound to wfcTable, and no order remark is set.
                wfcReport report = new wfcReport();

                report.Parameters["p_wcz_begin"].Value = FileFormat.para[0].ToString();
                report.Parameters["p_wcz_end"].Value = FileFormat.para[1].ToString();
                report.Parameters["p_fcz_begin"].Value = FileFormat.para[5].ToString();
                report.Parameters["p_fcz_end"].Value = FileFormat.para[6].ToString();
                report.Parameters["p_year"].Value = FileFormat.para[2].ToString();
                report.Parameters["p_month"].Value = FileFormat.para[3].ToString();
                report.Parameters["p_day"].Value = FileFormat.para[4].ToString();
                report.Parameters["p_hour_begin"].Value = FileFormat.para[7].ToString();
                report.Parameters["p_minute_begin"].Value = FileFormat.para[8].ToString();
                report.Parameters["p_hour_end"].Value = FileFormat.para[9].ToString();
                report.Parameters["p_minute_end"].Value = FileFormat.para[10].ToString();
                report.Parameters["p_weather"].Value = FileFormat.para[15].ToString();
                report.Parameters["p_imaging"].Value = FileFormat.para[11].ToString();
                report.Parameters["p_cloudage"].Value = FileFormat.para[13].ToString();
                report.Parameters["p_road"].Value = FileFormat.para[16].ToString();
                report.Parameters["p_sun"].Value = FileFormat.para[17].ToString();
                report.Parameters["p_temper"].Value = FileFormat.para[12].ToString();
                report.Parameters["p_wind"].Value = FileFormat.para[14].ToString();

                report.DataSource = ds;
                report.DataMember = "wfcTable";//设置报表引用的数据表名

                //不弹出选项卡，直接预览
                report.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
                report.ShowPreviewDialog();


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// 生成中丝法水准路线的闭合差调整报表
        /// </summary>
        /// <param name="ds"></param>
        private void GenerateDSGICloseReport(ds4result ds)
        {
            try
            {
                GICloseReport report = new GICloseReport();
                // Only the first line is needed, for the route's start point and start height.
                StringReader reader = new StringReader(richEditMain.Text);
                string endData = reader.ReadLine();
                reader.Close();

                //路线起始点名和起始高程
                if (endData.Length > 80)
                {
                    // Lines longer than 80 characters read the point at 1–8 and the height at
                    // 10–18. Shorter lines read the point at 1–6 and the height at 29–39. A line
                    // of exactly 80 characters uses the short layout here.
                    report.Parameters["startPointNum"].Value = endData.Substring(1, 8).Trim();
                    report.Parameters["startHeight"].Value = endData.Substring(10, 9).Trim();
                }
                else
                {
                    report.Parameters["startPointNum"].Value = endData.Substring(1, 6).Trim();
                    report.Parameters["startHeight"].Value = endData.Substring(29, 11).Trim();
                }


                report.DataSource = ds;
                report.DataMember = "giTable";//设置报表引用的数据表名

                //不弹出选项卡，直接预览
                report.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
                report.ShowPreviewDialog();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// 生成中丝法水准路线报表，不进行闭合差调整
        /// </summary>
        /// <param name="ds"></param>
        private void GenerateDSGIReportWithoutPC(ds4result ds)
        {
            try
            {
                // Reads the start point the same way as GenerateDSGICloseReport but uses the
                // report class without adjusted heights.
                GIReportWithoutPC report = new GIReportWithoutPC();
                StringReader reader = new StringReader(richEditMain.Text);
                string endData = reader.ReadLine();
                reader.Close();

                //路线起始点名和起始高程
                if (endData.Length > 80)
                {
                    report.Parameters["startPointNum"].Value = endData.Substring(1, 8).Trim();
                    report.Parameters["startHeight"].Value = endData.Substring(10, 9).Trim();
                }
                else
                {
                    report.Parameters["startPointNum"].Value = endData.Substring(1, 6).Trim();
                    report.Parameters["startHeight"].Value = endData.Substring(29, 11).Trim();
                }


                report.DataSource = ds;
                report.DataMember = "giTable";//设置报表引用的数据表名

                //不弹出选项卡，直接预览
                report.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
                report.ShowPreviewDialog();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// 生成水准路线的闭合差调整报表
        /// </summary>
        /// <param name="ds"></param>
        private void GenerateDS4CloseReport(ds4result ds)
        {
            try
            {
                // Only way 1 and 2 text reaches this method, so the first line is always at least
                // 80 characters and the long layout (point 1–8, height 10–18) is read.
                DS4CloseReport report = new DS4CloseReport();//实例化报表
                StringReader reader = new StringReader(richEditMain.Text);
                string endData = reader.ReadLine();
                reader.Close();

                //路线起始点名和起始高程
                report.Parameters["startPointNum"].Value = endData.Substring(1, 8).Trim();
                report.Parameters["startHeight"].Value = endData.Substring(10, 9).Trim();



                report.DataSource = ds;
                report.DataMember = "ds4Table";//设置报表引用的数据表名

                //不弹出选项卡，直接预览
                report.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
                report.ShowPreviewDialog();


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// 生成水准路线报表，不进行闭合差调整
        /// </summary>
        /// <param name="ds"></param>
        private void GenerateDS4ReportWithoutPC(ds4result ds)
        {
            try
            {
                // As in GenerateDS4CloseReport, only way 1 and 2 text reaches this method, so the
                // long header layout is read.
                DS4ReportWithoutPC report = new DS4ReportWithoutPC();//实例化报表
                StringReader reader = new StringReader(richEditMain.Text);
                string endData = reader.ReadLine();
                reader.Close();

                //路线起始点名和起始高程
                report.Parameters["startPointNum"].Value = endData.Substring(1, 8).Trim();
                report.Parameters["startHeight"].Value = endData.Substring(10, 9).Trim();


                report.DataSource = ds;
                report.DataMember = "ds4Table";//设置报表引用的数据表名

                //不弹出选项卡，直接预览
                report.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
                report.ShowPreviewDialog();


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        /// <summary>
        /// 生成往返测水准路线的闭合差调整报表
        /// </summary>
        /// <param name="ds"></param>
        private void GenerateDSwfcCloseReport(ds4result ds)
        {
            try
            {
                // Only way 4 text reaches this method, so the long header layout is read.
                wfcCloseReport report = new wfcCloseReport();//实例化报表
                StringReader reader = new StringReader(richEditMain.Text);
                string endData = reader.ReadLine();
                reader.Close();

                //路线起始点名和起始高程
                report.Parameters["startPointNum"].Value = endData.Substring(1, 8).Trim();
                report.Parameters["startHeight"].Value = endData.Substring(10, 9).Trim();

                report.DataSource = ds;
                report.DataMember = "wfcTable";//设置报表引用的数据表名

                //不弹出选项卡，直接预览
                report.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
                report.ShowPreviewDialog();


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// 生成往返测水准路线报表，不进行闭合差调整
        /// </summary>
        /// <param name="ds"></param>
        private void GenerateDSwfcReportWithoutPC(ds4result ds)
        {
            try
            {
                // Only way 4 text reaches this method, so the long header layout is read.
                wfcReportWithoutPC report = new wfcReportWithoutPC();//实例化报表
                StringReader reader = new StringReader(richEditMain.Text);
                string endData = reader.ReadLine();
                reader.Close();

                //路线起始点名和起始高程
                report.Parameters["startPointNum"].Value = endData.Substring(1, 8).Trim();
                report.Parameters["startHeight"].Value = endData.Substring(10, 9).Trim();

                report.DataSource = ds;
                report.DataMember = "wfcTable";//设置报表引用的数据表名

                //不弹出选项卡，直接预览
                report.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
                report.ShowPreviewDialog();


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }


        /// <summary>
        /// 生成水准纵断面图方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemZDM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Because of Trim, text made only of whitespace is also rejected.
            if (null == richEditMain.Text || "" == richEditMain.Text.Trim())
            {
                MessageBox.Show("You didn't import data file or the file is empty, please import data file first!", "Notice",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Lines are split on CRLF. messages[0] picks the layout and the way, in the same way
            // as the report handlers.
            string[] messages = richEditMain.Text.Replace("\r\n", "|").Split('|');
            string barHead = "DL-300";
            int way = 0;

            //暂存测站中的K行数据
            Queue<string> queue = new Queue<string>();
            if (messages[0].Length < 80)
            {
                barHead = "DL-202";
                way = 3;
            }
            else
            {
                way = GetWay(messages[0]);
            }

            // The number of the station being collected. Each MeasureStateData gets the number of
            // the station it closes.
            int stationNum = 1;//当前测站序号
            List<Utils.DataDetail> datas = new List<Utils.DataDetail>();
            // One entry per station, passed to ZongduanmianReport at the end.
            List<MeasureStateData> mstate = new List<MeasureStateData>();

            // These five strings are built line by line in step: line n of each belongs to point
            // n, with an empty line wherever a point has no value of that kind.
            string point = "";//测站点点号
            string foreRods = "";//前视读数记录
            string kRods = "";//中视读数记录
            string backRods = "";//后视读数记录
            string height = "";//高程记录

            int backSights = 0;//后视行计数
            int foreSights = 0;//前视行计数
            double firstBackRod = 0, firstBackHeight = 0;//第一次后视读数与高程
            double firstForeRod = 0, firstForeHeight = 0;//第一次前视读数与高程
            int returnOffset = 0;//返测测站序号偏移

            // DL-202 stations are split at G lines. The DL-300 branches split where the station
            // number at 34–39 changes.
            if (barHead.Equals("DL-202"))
            {
                for (int i = 0; i < messages.Length; i++)
                {
                    if (null == messages[i] || "".Equals(messages[i].Trim()))
                    {

                    }
                    else
                    {
                        // A G line that arrives while entries are pending closes the previous
                        // station, unless it repeats the current back point.
                        if (messages[i].Substring(0, 1).Equals("G") && datas.Count != 0)
                        {
                            // The same back point again: the station restarts from this G line,
                            // its queued K lines are dropped, and the switch below is skipped.
                            if (datas[0].PointNum.Equals(messages[i].Substring(1, 6).Trim()))
                            {
                                datas.Clear();
                                queue.Clear();
                                //清理内存后重新开始新的一站
                                point = "";
                                foreRods = "";
                                backRods = "";
                                kRods = "";
                                height = "";
                                datas.Insert(0, new Utils.DataDetail(Utils.DataDetail.GFlag, messages[i].Substring(1, 6).Trim(),
                                    double.Parse(messages[i].Substring(7, 9).Trim()), double.Parse(messages[i].Substring(29, 9).Trim())));
                                continue;
                            }

                            // Example: back A with rod 1.2, K point K1 with 1.5, fore B with 1.1.
                            // point becomes "A\nK1\nB", kRods "\n1.5\n\n" and foreRods "\n\n1.1",
                            // so each value sits on its own point's line.
                            point = point + datas[0].PointNum + "\n";
                            backRods = backRods + datas[0].RulerData.ToString() + "\n";
                            kRods += "\n";
                            foreRods += "\n";

                            height = height + datas[0].Height.ToString("f5") + "\n";

                            // Queued K lines are emitted in the order they were read, between the
                            // back point and the fore point.
                            while (queue.Count > 0)
                            {
                                string log = queue.Dequeue();
                                point = point + log.Substring(1, 6).Trim() + "\n";
                                backRods += "\n";
                                kRods = kRods + log.Substring(7, 9).Trim() + "\n";
                                foreRods += "\n";
                                height = height + double.Parse(log.Substring(29, 9).Trim()).ToString("F5") + "\n";
                            }

                            if (datas.Count >= 2)
                            {
                                point += datas[1].PointNum;
                                backRods += "\n";
                                kRods += "\n";
                                foreRods += datas[1].RulerData.ToString();
                                height += datas[1].Height.ToString("f5");
                            }

                            stationNum++;
                            // The sixth value is the back point's height plus its rod reading.
                            // stationNum has already moved on, so the station just closed gets
                            // stationNum - 1.
                            mstate.Add(new MeasureStateData(stationNum - 1, point, backRods, kRods, foreRods, datas[0].Height + datas[0].RulerData, height));

                            datas.Clear();
                            queue.Clear();
                            //清理内存后重新开始新的一站
                            point = "";
                            foreRods = "";
                            backRods = "";
                            kRods = "";
                            height = "";

                        }




                        // K lines wait in the queue until their station closes.
                        switch (messages[i].Substring(0, 1))
                        {
                            case "K":
                                queue.Enqueue(messages[i]);//加入队列末端
                                break;
                            case "G"://后视点
                                datas.Insert(0, new Utils.DataDetail(Utils.DataDetail.GFlag, messages[i].Substring(1, 6).Trim(),
                                    double.Parse(messages[i].Substring(7, 9).Trim()), double.Parse(messages[i].Substring(29, 9).Trim())));
                                break;
                            case "I"://前视点

                                datas.Add(new Utils.DataDetail(Utils.DataDetail.IFlag, messages[i].Substring(1, 6).Trim(),
                                    double.Parse(messages[i].Substring(7, 9).Trim()), double.Parse(messages[i].Substring(29, 9).Trim())));
                                break;

                        }
                    }
                }
                //处理最后一站数据
                point = point + datas[0].PointNum + "\n";
                // The last station has no G line after it, so it is closed here. datas must not be
                // empty, or datas[0] throws.
                backRods = backRods + datas[0].RulerData.ToString() + "\n";
                kRods += "\n";
                foreRods += "\n";

                height = height + datas[0].Height.ToString("f5") + "\n";

                while (queue.Count > 0)
                {
                    string log = queue.Dequeue();
                    point = point + log.Substring(1, 6).Trim() + "\n";
                    backRods += "\n";
                    kRods = kRods + log.Substring(7, 9).Trim() + "\n";
                    foreRods += "\n";
                    height = height + double.Parse(log.Substring(29, 9).Trim()).ToString("F5") + "\n";
                }
                if (datas.Count >= 2)
                {
                    point += datas[1].PointNum;
                    backRods += "\n";
                    kRods += "\n";
                    foreRods += datas[1].RulerData.ToString();
                    height += datas[1].Height.ToString("F5");
                }

                // The last station keeps the current stationNum.
                mstate.Add(new MeasureStateData(stationNum, point, backRods, kRods, foreRods, datas[0].Height + datas[0].RulerData, height));


            }
            else
            {
                switch (way)//分情况分解不同观测方式的数据文本
                {
                    case 1:
                    case 2:
                        // Starts at 1 to skip the header. B, S, W, V and L lines are ignored.
                        for (int i = 1; i < messages.Length; i++)
                        {
                            if (null == messages[i] || "".Equals(messages[i].Trim()))
                            {

                            }
                            else
                            {
                                if (messages[i].Substring(0, 1).Equals("B")
                                 || messages[i].Substring(0, 1).Equals("S")
                                 || messages[i].Substring(0, 1).Equals("W")
                                 || messages[i].Substring(0, 1).Equals("V")
                                 || messages[i].Substring(0, 1).Equals("L"))
                                    continue;
                                // stationNum steps by one per change, so the station numbers in
                                // the text must run 1, 2, 3 and so on without gaps.
                                if (!(int.Parse(messages[i].Substring(34, 6).Trim()) == stationNum))//测站序号变化时结束上一站
                                {
                                    stationNum++;

                                    point = point + datas[0].PointNum + "\n";
                                    backRods = backRods + datas[0].RulerData.ToString() + "\n";
                                    kRods += "\n";
                                    foreRods += "\n";
                                    height = height + datas[0].Height.ToString("F5") + "\n";
                                    //加入K行数据
                                    while (queue.Count > 0)
                                    {
                                        string log = queue.Dequeue();

                                        // DL-300 K lines hold the point at 46–53, the reading at
                                        // 1–9 and the height at 23–31.
                                        point = point + log.Substring(46, 8).Trim() + "\n";
                                        backRods += "\n";
                                        kRods = kRods + log.Substring(1, 9).Trim() + "\n";
                                        foreRods += "\n";
                                        height = height + double.Parse(log.Substring(23, 9).Trim()).ToString("F5") + "\n";
                                    }

                                    point += datas[1].PointNum;
                                    backRods += "\n";
                                    kRods += "\n";
                                    foreRods += datas[1].RulerData.ToString();
                                    height += datas[1].Height.ToString("F5");


                                    mstate.Add(new MeasureStateData(stationNum - 1, point, backRods, kRods, foreRods, datas[0].Height + datas[0].RulerData, height));

                                    datas.Clear();
                                    queue.Clear();
                                    //清理内存后重新开始新的一站
                                    point = "";
                                    foreRods = "";
                                    backRods = "";
                                    kRods = "";
                                    height = "";
                                }


                                switch (messages[i].Substring(0, 1))//分解测段数据文本
                                {
                                    case "K":

                                        queue.Enqueue(messages[i]);
                                        break;
                                    case "G":
                                        // Readings come in pairs. The first reading is kept until
                                        // the second one arrives.
                                        backSights++;
                                        if (backSights == 1)
                                        {
                                            firstBackRod = double.Parse(messages[i].Substring(1, 9).Trim());
                                            firstBackHeight = double.Parse(messages[i].Substring(23, 9).Trim());
                                        }
                                        break;
                                    case "I":
                                        foreSights++;
                                        if (foreSights == 1)
                                        {
                                            firstForeRod = double.Parse(messages[i].Substring(1, 9).Trim());
                                            firstForeHeight = double.Parse(messages[i].Substring(23, 9).Trim());
                                        }
                                        break;


                                }


                                // Example: back readings 1.5000 and 1.5002 become one entry with
                                // rod 1.5001, and the two heights are averaged the same way.
                                if (backSights == 2)//两次后视读数取平均
                                {
                                    backSights = 0;
                                    // The entry takes its point number from the second reading's
                                    // line.
                                    datas.Insert(0, new Utils.DataDetail(Utils.DataDetail.GFlag, messages[i].Substring(46, 8).Trim(),
                                        (double.Parse(messages[i].Substring(1, 9).Trim()) + firstBackRod) / 2,
                                        (double.Parse(messages[i].Substring(23, 9).Trim()) + firstBackHeight) / 2));
                                }
                                if (foreSights == 2)//两次前视读数取平均
                                {
                                    foreSights = 0;
                                    datas.Add(new Utils.DataDetail(Utils.DataDetail.IFlag, messages[i].Substring(46, 8).Trim(),
                                        (double.Parse(messages[i].Substring(1, 9).Trim()) + firstForeRod) / 2,
                                        (double.Parse(messages[i].Substring(23, 9).Trim()) + firstForeHeight) / 2));


                                }
                            }
                        }
                        // Unlike in the DL-202 branch, the final station here is guarded against
                        // an empty list. An empty list adds an entry with 0 in place of the height
                        // sum.
                        if (datas.Count >= 1)
                        {
                            point = point + datas[0].PointNum + "\n";
                            backRods = backRods + datas[0].RulerData.ToString() + "\n";
                            kRods += "\n";
                            foreRods += "\n";
                            height = height + datas[0].Height.ToString("F5") + "\n";
                        }

                        while (queue.Count > 0)
                        {
                            string log = queue.Dequeue();
                            point = point + log.Substring(46, 8).Trim() + "\n";
                            backRods += "\n";
                            kRods = kRods + log.Substring(1, 9).Trim() + "\n";
                            foreRods += "\n";
                            height = height + double.Parse(log.Substring(23, 9).Trim()).ToString("F5") + "\n";

                        }
                        if (datas.Count >= 2)
                        {
                            point += datas[1].PointNum;
                            backRods += "\n";
                            kRods += "\n";
                            foreRods += datas[1].RulerData.ToString();
                            height += datas[1].Height.ToString("F5");
                        }

                        if (datas.Count >= 1)
                            mstate.Add(new MeasureStateData(stationNum, point, backRods, kRods, foreRods, datas[0].Height + datas[0].RulerData, height));
                        else
                            mstate.Add(new MeasureStateData(stationNum, point, backRods, kRods, foreRods, 0, height));

                        break;
                    case 3:
                         // Starts at 0. The header is a B line, and the letter test below skips
                         // it.
                         for (int i = 0; i < messages.Length; i++)
                         {
                             if (null == messages[i] || "".Equals(messages[i].Trim()))
                             {

                             }
                             else
                             {
                                 if (messages[i].Substring(0, 1).Equals("B")
                                  || messages[i].Substring(0, 1).Equals("S")
                                  || messages[i].Substring(0, 1).Equals("W")
                                  || messages[i].Substring(0, 1).Equals("V")
                                  || messages[i].Substring(0, 1).Equals("L"))
                                     continue;
                                 // int.Parse accepts the spaces padding the station number, so no
                                 // Trim is needed here.
                                 if (!(int.Parse(messages[i].Substring(34, 6)) == stationNum))//测站序号变化时结束上一站
                                 {
                                     stationNum++;

                                     point = point + datas[0].PointNum + "\n";
                                     backRods = backRods + datas[0].RulerData.ToString() + "\n";
                                     kRods += "\n";
                                     foreRods += "\n";
                                     height = height + datas[0].Height.ToString("F5") + "\n";

                                     while (queue.Count > 0)
                                     {
                                         string log = queue.Dequeue();

                                         point = point + log.Substring(46, 8).Trim() + "\n";
                                         backRods += "\n";
                                         kRods = kRods + log.Substring(1, 9).Trim() + "\n";
                                         foreRods += "\n";
                                         height = height + double.Parse(log.Substring(23, 9).Trim()).ToString("F5") + "\n";
                                     }
                                     point += datas[1].PointNum;
                                     backRods += "\n";
                                     kRods += "\n";
                                     foreRods += datas[1].RulerData.ToString();
                                     height += datas[1].Height.ToString("F5");


                                     mstate.Add(new MeasureStateData(stationNum - 1, point, backRods, kRods, foreRods, datas[0].Height + datas[0].RulerData, height));

                                     datas.Clear();
                                     queue.Clear();
                                     //清理内存后重新开始新的一站
                                     point = "";
                                     foreRods = "";
                                     backRods = "";
                                     kRods = "";
                                     height = "";
                                 }
                                 switch (messages[i].Substring(0, 1))//分解测段数据文本
                                 {
                                     case "K":

                                         queue.Enqueue(messages[i]);
                                         break;
                                     case "G":

                                         datas.Insert(0, new Utils.DataDetail(Utils.DataDetail.GFlag, messages[i].Substring(46, 8).Trim(),
                                             double.Parse(messages[i].Substring(1, 9).Trim()), double.Parse(messages[i].Substring(23, 9).Trim())));
                                         break;
                                     case "I":
                                         datas.Add(new Utils.DataDetail(Utils.DataDetail.IFlag, messages[i].Substring(46, 8).Trim(),
                                             double.Parse(messages[i].Substring(1, 9).Trim()), double.Parse(messages[i].Substring(23, 9).Trim())));
                                         break;



                                 }


                             }
                         }
                         if (datas.Count >= 1)
                         {
                             point = point + datas[0].PointNum + "\n";
                             backRods = backRods + datas[0].RulerData.ToString() + "\n";
                             kRods += "\n";
                             foreRods += "\n";
                             height = height + datas[0].Height.ToString("F5") + "\n";
                         }

                         while (queue.Count > 0)
                         {
                             string log = queue.Dequeue();
                             point = point + log.Substring(46, 8).Trim() + "\n";
                             backRods += "\n";
                             kRods = kRods + log.Substring(1, 9).Trim() + "\n";
                             foreRods += "\n";
                             height = height + double.Parse(log.Substring(23, 9).Trim()).ToString("F5") + "\n";

                         }
                         if (datas.Count >= 2)
                         {
                             point += datas[1].PointNum;
                             backRods += "\n";
                             kRods += "\n";
                             foreRods += datas[1].RulerData.ToString();
                             height += datas[1].Height.ToString("F5");
                         }

                         // If no station was read, nothing is added for way 3.
                         if (datas.Count >= 1)
                         {
                             mstate.Add(new MeasureStateData(stationNum, point, backRods, kRods, foreRods, datas[0].Height + datas[0].RulerData, height));


                         }
                         break;
                    // Way 4 repeats the paired-reading logic of ways 1 and 2 and also numbers the
                    // return part after the forward part.
                    case 4:
                        backSights = 0;
                        foreSights = 0;
                        returnOffset = 0;
                        for (int i = 0; i < messages.Length; i++)
                        {
                            if (null == messages[i] || "".Equals(messages[i].Trim()))
                            {

                            }
                            else
                            {
                                // V lines are not skipped like the other non-reading lines,
                                // because the GO END line must set returnOffset.
                                if (messages[i].Substring(0, 1).Equals("B")
                                 || messages[i].Substring(0, 1).Equals("S")
                                 || messages[i].Substring(0, 1).Equals("W")
                                 || messages[i].Substring(0, 1).Equals("L"))
                                    continue;
                                else if (messages[i].Substring(0, 1).Equals("V"))
                                {
                                    if (messages[i].Contains("GO") && messages[i].Contains("END"))//往测结束，返测测站序号接续往测
                                    {
                                        // Return stations restart their numbering. Adding the
                                        // forward count keeps stationNum increasing across the GO END
                                        // line.
                                        returnOffset = stationNum;
                                    }
                                   
                                }
                                else
                                {
                                    // Example: the forward part ends at station 12, so
                                    // returnOffset becomes 12. Return station 1 then compares as
                                    // 13, which closes station 12 and moves stationNum to 13.
                                    if (!((int.Parse(messages[i].Substring(34, 6).Trim()) + returnOffset) == stationNum))//测站序号变化时结束上一站
                                    {
                                        stationNum++;

                                        point = point + datas[0].PointNum + "\n";
                                        backRods = backRods + datas[0].RulerData.ToString() + "\n";
                                        kRods += "\n";
                                        foreRods += "\n";
                                        height = height + datas[0].Height.ToString("F5") + "\n";

                                        while (queue.Count > 0)
                                        {
                                            string log = queue.Dequeue();

                                            point = point + log.Substring(46, 8).Trim() + "\n";
                                            backRods += "\n";
                                            kRods = kRods + log.Substring(1, 9).Trim() + "\n";
                                            foreRods += "\n";
                                            height = height + double.Parse(log.Substring(23, 9).Trim()).ToString("F5") + "\n";
                                        }
                                        point += datas[1].PointNum;
                                        backRods += "\n";
                                        kRods += "\n";
                                        foreRods += datas[1].RulerData.ToString();
                                        height += datas[1].Height.ToString("F5");


                                        mstate.Add(new MeasureStateData(stationNum - 1, point, backRods, kRods, foreRods, datas[0].Height + datas[0].RulerData, height));

                                        datas.Clear();
                                        queue.Clear();
                                        //清理内存后重新开始新的一站
                                        point = "";
                                        foreRods = "";
                                        backRods = "";
                                        kRods = "";
                                        height = "";
                                    }


                                    switch (messages[i].Substring(0, 1))//分解测段数据文本
                                    {
                                        case "K":

                                            queue.Enqueue(messages[i]);
                                            break;
                                        case "G":
                                            backSights++;
                                            if (backSights == 1)
                                            {
                                                firstBackRod = double.Parse(messages[i].Substring(1, 9).Trim());
                                                firstBackHeight = double.Parse(messages[i].Substring(23, 9).Trim());

                                            }
                                            break;
                                        case "I":
                                            foreSights++;
                                            if (foreSights == 1)
                                            {
                                                firstForeRod = double.Parse(messages[i].Substring(1, 9).Trim());
                                                firstForeHeight = double.Parse(messages[i].Substring(23, 9).Trim());
                                            }
                                            break;
                                    }


                                    if (backSights == 2)//两次后视读数取平均
                                    {
                                        backSights = 0;
                                        datas.Insert(0, new Utils.DataDetail(Utils.DataDetail.GFlag, messages[i].Substring(46, 8).Trim(),
                                            (double.Parse(messages[i].Substring(1, 9).Trim()) + firstBackRod) / 2,
                                            (double.Parse(messages[i].Substring(23, 9).Trim()) + firstBackHeight) / 2));
                                    }
                                    if (foreSights == 2)//两次前视读数取平均
                                    {
                                        foreSights = 0;
                                        datas.Add(new Utils.DataDetail(Utils.DataDetail.IFlag, messages[i].Substring(46, 8).Trim(),
                                            (double.Parse(messages[i].Substring(1, 9).Trim()) + firstForeRod) / 2,
                                            (double.Parse(messages[i].Substring(23, 9).Trim()) + firstForeHeight) / 2));
                                    }
                                }


                            }
                        }
                        if (datas.Count >= 1)
                        {
                            point = point + datas[0].PointNum + "\n";
                            backRods = backRods + datas[0].RulerData.ToString() + "\n";
                            kRods += "\n";
                            foreRods += "\n";
                            height = height + datas[0].Height.ToString("F5") + "\n";
                        }
                        while (queue.Count > 0)
                        {
                            string log = queue.Dequeue();
                            point = point + log.Substring(46, 8).Trim() + "\n";
                            backRods += "\n";
                            kRods = kRods + log.Substring(1, 9).Trim() + "\n";
                            foreRods += "\n";
                            height = height + double.Parse(log.Substring(23, 9).Trim()).ToString("F5") + "\n";
                        }
                        if (datas.Count >= 2)
                        {
                            point += datas[1].PointNum;
                            backRods += "\n";
                            kRods += "\n";
                            foreRods += datas[1].RulerData.ToString();
                            height += datas[1].Height.ToString("F5");
                        }

                        if (datas.Count >= 1)
                        {
                            mstate.Add(new MeasureStateData(stationNum, point, backRods, kRods, foreRods, datas[0].Height + datas[0].RulerData, height));
                        }
                        break;
                }

            }

            // The report receives every station's MeasureStateData and is disposed once its modal
            // preview closes.
            using (ZongduanmianReport zongduanmianReport = new ZongduanmianReport(mstate))
            {
                zongduanmianReport.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
                zongduanmianReport.ShowPreviewDialog();
            }



        }
#endregion
    }
}
