/*
 * A dialog form that gathers eighteen text values and hands them to its caller through the static
 * para list. On load it fills today's date and copies four values from AppMain.reportHead into
 * locked editors. OK rebuilds para in a fixed order and closes with DialogResult.OK; Cancel closes
 * with DialogResult.Cancel and leaves para alone. Because para is static, it outlives each form
 * instance, so a caller reads it after the dialog returns OK and relies on the order of its items.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Veldadex.Main
{
    /// <summary>
    /// FileFormat 的摘要说明。
    /// </summary>
    public class FileFormat : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Editors and their labels are created in InitializeComponent, and their position, size
        /// and caption come from the form's resource file rather than from code.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditDirectRunBegin;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdithourbegin;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEditTemper;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEditDirectRunEnd;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEditYear;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEditminutebegin;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEditWind;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEditcloudage;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEditimaging;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textEditfczbegin;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEditfczend;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEditMonth;
        private DevExpress.XtraEditors.TextEdit textEditDay;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit textEdithourend;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit textEditminuteend;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit textEditweather;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textEditSun;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit textEditRoad;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancle;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        /// <summary>
        /// 保存参数
        /// </summary>
        public static ArrayList para = new ArrayList();
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, since the Load handler and both button handlers use
        /// the controls it creates.
        /// </summary>
        public FileFormat()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only a managed dispose releases the component container, which owns
            // defaultLookAndFeel1; a finalizer-driven call skips it and goes straight to the base
            // form.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileFormat));
            this.textEditDirectRunBegin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdithourbegin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEditTemper = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEditDirectRunEnd = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEditYear = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEditminutebegin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEditWind = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEditcloudage = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEditimaging = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textEditfczbegin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEditfczend = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.textEditMonth = new DevExpress.XtraEditors.TextEdit();
            this.textEditDay = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.textEdithourend = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.textEditminuteend = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.textEditweather = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.textEditSun = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.textEditRoad = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancle = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDirectRunBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdithourbegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTemper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDirectRunEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditminutebegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditcloudage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditimaging.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditfczbegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditfczend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdithourend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditminuteend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditweather.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // textEditDirectRunBegin
            // 
            resources.ApplyResources(this.textEditDirectRunBegin, "textEditDirectRunBegin");
            this.textEditDirectRunBegin.Name = "textEditDirectRunBegin";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEdithourbegin
            // 
            resources.ApplyResources(this.textEdithourbegin, "textEdithourbegin");
            this.textEdithourbegin.Name = "textEdithourbegin";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // textEditTemper
            // 
            resources.ApplyResources(this.textEditTemper, "textEditTemper");
            this.textEditTemper.Name = "textEditTemper";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // textEditDirectRunEnd
            // 
            resources.ApplyResources(this.textEditDirectRunEnd, "textEditDirectRunEnd");
            this.textEditDirectRunEnd.Name = "textEditDirectRunEnd";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // textEditYear
            // 
            resources.ApplyResources(this.textEditYear, "textEditYear");
            this.textEditYear.Name = "textEditYear";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // textEditminutebegin
            // 
            resources.ApplyResources(this.textEditminutebegin, "textEditminutebegin");
            this.textEditminutebegin.Name = "textEditminutebegin";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // textEditWind
            // 
            resources.ApplyResources(this.textEditWind, "textEditWind");
            this.textEditWind.Name = "textEditWind";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // textEditcloudage
            // 
            resources.ApplyResources(this.textEditcloudage, "textEditcloudage");
            this.textEditcloudage.Name = "textEditcloudage";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // textEditimaging
            // 
            resources.ApplyResources(this.textEditimaging, "textEditimaging");
            this.textEditimaging.Name = "textEditimaging";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // textEditfczbegin
            // 
            resources.ApplyResources(this.textEditfczbegin, "textEditfczbegin");
            this.textEditfczbegin.Name = "textEditfczbegin";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // textEditfczend
            // 
            resources.ApplyResources(this.textEditfczend, "textEditfczend");
            this.textEditfczend.Name = "textEditfczend";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // textEditMonth
            // 
            resources.ApplyResources(this.textEditMonth, "textEditMonth");
            this.textEditMonth.Name = "textEditMonth";
            // 
            // textEditDay
            // 
            resources.ApplyResources(this.textEditDay, "textEditDay");
            this.textEditDay.Name = "textEditDay";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // textEdithourend
            // 
            resources.ApplyResources(this.textEdithourend, "textEdithourend");
            this.textEdithourend.Name = "textEdithourend";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // textEditminuteend
            // 
            resources.ApplyResources(this.textEditminuteend, "textEditminuteend");
            this.textEditminuteend.Name = "textEditminuteend";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // textEditweather
            // 
            resources.ApplyResources(this.textEditweather, "textEditweather");
            this.textEditweather.Name = "textEditweather";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // textEditSun
            // 
            resources.ApplyResources(this.textEditSun, "textEditSun");
            this.textEditSun.Name = "textEditSun";
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // textEditRoad
            // 
            resources.ApplyResources(this.textEditRoad, "textEditRoad");
            this.textEditRoad.Name = "textEditRoad";
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.labelControl20);
            this.groupControl3.Controls.Add(this.labelControl19);
            this.groupControl3.Controls.Add(this.labelControl10);
            this.groupControl3.Controls.Add(this.textEditDirectRunBegin);
            this.groupControl3.Controls.Add(this.labelControl1);
            this.groupControl3.Controls.Add(this.labelControl9);
            this.groupControl3.Controls.Add(this.textEditfczbegin);
            this.groupControl3.Controls.Add(this.textEditimaging);
            this.groupControl3.Controls.Add(this.textEdithourbegin);
            this.groupControl3.Controls.Add(this.labelControl18);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Controls.Add(this.labelControl8);
            this.groupControl3.Controls.Add(this.textEdithourend);
            this.groupControl3.Controls.Add(this.textEditRoad);
            this.groupControl3.Controls.Add(this.labelControl14);
            this.groupControl3.Controls.Add(this.textEditcloudage);
            this.groupControl3.Controls.Add(this.textEditTemper);
            this.groupControl3.Controls.Add(this.labelControl17);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.textEditweather);
            this.groupControl3.Controls.Add(this.textEditSun);
            this.groupControl3.Controls.Add(this.labelControl16);
            this.groupControl3.Controls.Add(this.textEditWind);
            this.groupControl3.Controls.Add(this.textEditDirectRunEnd);
            this.groupControl3.Controls.Add(this.labelControl15);
            this.groupControl3.Controls.Add(this.textEditfczend);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Controls.Add(this.labelControl4);
            this.groupControl3.Controls.Add(this.textEditminuteend);
            this.groupControl3.Controls.Add(this.labelControl11);
            this.groupControl3.Controls.Add(this.textEditminutebegin);
            this.groupControl3.Controls.Add(this.textEditYear);
            this.groupControl3.Controls.Add(this.labelControl13);
            this.groupControl3.Controls.Add(this.textEditMonth);
            this.groupControl3.Controls.Add(this.labelControl12);
            this.groupControl3.Controls.Add(this.textEditDay);
            this.groupControl3.Controls.Add(this.labelControl5);
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Name = "groupControl3";
            // 
            // labelControl20
            // 
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancle
            // 
            resources.ApplyResources(this.simpleButtonCancle, "simpleButtonCancle");
            this.simpleButtonCancle.Name = "simpleButtonCancle";
            this.simpleButtonCancle.Click += new System.EventHandler(this.simpleButtonCancle_Click);
            // 
            // FileFormat
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonCancle);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.groupControl3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileFormat";
            this.Load += new System.EventHandler(this.FileFormat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEditDirectRunBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdithourbegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTemper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDirectRunEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditminutebegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditcloudage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditimaging.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditfczbegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditfczend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdithourend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditminuteend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditweather.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void FileFormat_Load(object sender, EventArgs e)
        {
            // Parts are written without padding, so on 7 March the fields show "7"-style values
            // such as Month "3" and Day "7", not "03" or "07".
            textEditYear.Text = DateTime.Now.Year.ToString();
            textEditMonth.Text = DateTime.Now.Month.ToString();
            textEditDay.Text = DateTime.Now.Day.ToString();

            // AppMain.reportHead must hold at least four entries, indices 0 to 3. The four editors
            // are disabled so the user sees these values but cannot change them.
            textEditDirectRunBegin.Text = AppMain.reportHead[0];
            textEditDirectRunBegin.Enabled = false;
            textEditDirectRunEnd.Text = AppMain.reportHead[1];
            textEditDirectRunEnd.Enabled = false;
            textEditfczbegin.Text = AppMain.reportHead[2];
            textEditfczbegin.Enabled = false;
            textEditfczend.Text = AppMain.reportHead[3];
            textEditfczend.Enabled = false;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Clearing first keeps para at exactly eighteen items even if OK is pressed on a later
            // showing of the dialog.
            para.Clear();
            // Order differs from reportHead: reportHead[2] and [3] land at para[5] and [6], after
            // Year, Month and Day at indices 2 to 4. Text is stored unchecked, so an empty editor
            // adds an empty string.
            para.Add(textEditDirectRunBegin.Text);
            para.Add(textEditDirectRunEnd.Text);
            para.Add(textEditYear.Text);
            para.Add(textEditMonth.Text);
            para.Add(textEditDay.Text);
            para.Add(textEditfczbegin.Text);
            para.Add(textEditfczend.Text);
            // Indices 7 to 10 hold start hour, start minute, end hour and end minute; the
            // remaining editors follow at 11 to 17, ending with textEditSun.
            para.Add(textEdithourbegin.Text);
            para.Add(textEditminutebegin.Text);
            para.Add(textEdithourend.Text);
            para.Add(textEditminuteend.Text);
            para.Add(textEditimaging.Text);
            para.Add(textEditTemper.Text);
            para.Add(textEditcloudage.Text);
            para.Add(textEditWind.Text);
            para.Add(textEditweather.Text);
            para.Add(textEditRoad.Text);
            para.Add(textEditSun.Text);
            // Setting DialogResult before Close lets the caller tell OK from Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonCancle_Click(object sender, EventArgs e)
        {
            // para is not touched here, so it still holds whatever the last OK stored, or nothing
            // if OK was never pressed.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
