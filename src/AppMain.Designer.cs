namespace Veldadex.Main
{
    partial class AppMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppMain));
            this.repositoryItemCmbStopBits = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barMain = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemSearchPort = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemPorts = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCmbPorts = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemBaudrates = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCmbBaudrates = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemDatabits = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTxtDatabits = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemParitys = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCmbParitys = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemStopBits = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItemOpenPort = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barItemForOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExit = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemReport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDealReport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemZDM = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItemTools = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemStatus = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemAbout = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItem6 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemTxtStatus = new DevExpress.XtraBars.BarStaticItem();
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.barItemForAddNew = new DevExpress.XtraBars.BarButtonItem();
            this.barItemForSave = new DevExpress.XtraBars.BarButtonItem();
            this.barItemForSaveAS = new DevExpress.XtraBars.BarButtonItem();
            this.barItemForPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barItemForUndo = new DevExpress.XtraBars.BarButtonItem();
            this.barItemForRedo = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemFormat = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.SkinsMain = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.richEditMain = new DevExpress.XtraRichEdit.RichEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCmbStopBits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCmbPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCmbBaudrates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTxtDatabits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCmbParitys)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemCmbStopBits
            // 
            resources.ApplyResources(this.repositoryItemCmbStopBits, "repositoryItemCmbStopBits");
            this.repositoryItemCmbStopBits.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemCmbStopBits.Buttons"))))});
            this.repositoryItemCmbStopBits.Name = "repositoryItemCmbStopBits";
            // 
            // barMain
            // 
            this.barMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3,
            this.bar4});
            this.barMain.DockControls.Add(this.barDockControlTop);
            this.barMain.DockControls.Add(this.barDockControlBottom);
            this.barMain.DockControls.Add(this.barDockControlLeft);
            this.barMain.DockControls.Add(this.barDockControlRight);
            this.barMain.Form = this;
            this.barMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1,
            this.barEditItemPorts,
            this.barStaticItem2,
            this.barEditItemBaudrates,
            this.barStaticItem3,
            this.barStaticItem4,
            this.barStaticItem5,
            this.barEditItemDatabits,
            this.barEditItemParitys,
            this.barEditItemStopBits,
            this.barButtonItemOpenPort,
            this.barStaticItem6,
            this.barStaticItemTxtStatus,
            this.barButtonItem1,
            this.barSubItem1,
            this.barButtonItemExit,
            this.barSubItem2,
            this.barSubItem,
            this.barSubItem4,
            this.barSubItem5,
            this.barButtonItemAbout,
            this.barCheckItemTools,
            this.barCheckItemStatus,
            this.barButtonItemExcel,
            this.barButtonItemFormat,
            this.barButtonItemAdd,
            this.barButtonItemSave,
            this.barButtonItemOpen,
            this.barButtonItemPrint,
            this.barItemForSave,
            this.barItemForSaveAS,
            this.barItemForAddNew,
            this.barItemForPrint,
            this.barItemForUndo,
            this.barItemForRedo,
            this.barButtonItem2,
            this.barButtonItemReport,
            this.barButtonItemSearchPort,
            this.barButtonItemDealReport,
            this.barItemForOpen,
            this.barButtonItemZDM});
            this.barMain.MainMenu = this.bar2;
            this.barMain.MaxItemId = 107;
            this.barMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCmbPorts,
            this.repositoryItemCmbBaudrates,
            this.repositoryItemTxtDatabits,
            this.repositoryItemCmbParitys});
            this.barMain.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSearchPort),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditItemPorts, "", false, true, true, 65),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditItemBaudrates, "", false, true, true, 72),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditItemDatabits, "", false, true, true, 55),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditItemParitys, "", false, true, true, 57),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditItemStopBits, "", false, true, true, 60),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemOpenPort, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barButtonItemSearchPort
            // 
            this.barButtonItemSearchPort.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.barButtonItemSearchPort.Appearance.Options.UseBorderColor = true;
            this.barButtonItemSearchPort.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources(this.barButtonItemSearchPort, "barButtonItemSearchPort");
            this.barButtonItemSearchPort.Id = 103;
            this.barButtonItemSearchPort.Name = "barButtonItemSearchPort";
            this.barButtonItemSearchPort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSearchPort_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 0;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItemPorts
            // 
            resources.ApplyResources(this.barEditItemPorts, "barEditItemPorts");
            this.barEditItemPorts.Edit = this.repositoryItemCmbPorts;
            this.barEditItemPorts.Id = 1;
            this.barEditItemPorts.Name = "barEditItemPorts";
            // 
            // repositoryItemCmbPorts
            // 
            resources.ApplyResources(this.repositoryItemCmbPorts, "repositoryItemCmbPorts");
            this.repositoryItemCmbPorts.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemCmbPorts.Buttons"))))});
            this.repositoryItemCmbPorts.Name = "repositoryItemCmbPorts";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.barStaticItem2, "barStaticItem2");
            this.barStaticItem2.Id = 2;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItemBaudrates
            // 
            resources.ApplyResources(this.barEditItemBaudrates, "barEditItemBaudrates");
            this.barEditItemBaudrates.Edit = this.repositoryItemCmbBaudrates;
            this.barEditItemBaudrates.Id = 3;
            this.barEditItemBaudrates.Name = "barEditItemBaudrates";
            // 
            // repositoryItemCmbBaudrates
            // 
            resources.ApplyResources(this.repositoryItemCmbBaudrates, "repositoryItemCmbBaudrates");
            this.repositoryItemCmbBaudrates.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemCmbBaudrates.Buttons"))))});
            this.repositoryItemCmbBaudrates.Name = "repositoryItemCmbBaudrates";
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.barStaticItem4, "barStaticItem4");
            this.barStaticItem4.Id = 5;
            this.barStaticItem4.Name = "barStaticItem4";
            this.barStaticItem4.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItemDatabits
            // 
            resources.ApplyResources(this.barEditItemDatabits, "barEditItemDatabits");
            this.barEditItemDatabits.Edit = this.repositoryItemTxtDatabits;
            this.barEditItemDatabits.Id = 7;
            this.barEditItemDatabits.Name = "barEditItemDatabits";
            // 
            // repositoryItemTxtDatabits
            // 
            resources.ApplyResources(this.repositoryItemTxtDatabits, "repositoryItemTxtDatabits");
            this.repositoryItemTxtDatabits.Name = "repositoryItemTxtDatabits";
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.barStaticItem3, "barStaticItem3");
            this.barStaticItem3.Id = 4;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItemParitys
            // 
            resources.ApplyResources(this.barEditItemParitys, "barEditItemParitys");
            this.barEditItemParitys.Edit = this.repositoryItemCmbParitys;
            this.barEditItemParitys.Id = 8;
            this.barEditItemParitys.Name = "barEditItemParitys";
            // 
            // repositoryItemCmbParitys
            // 
            resources.ApplyResources(this.repositoryItemCmbParitys, "repositoryItemCmbParitys");
            this.repositoryItemCmbParitys.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemCmbParitys.Buttons"))))});
            this.repositoryItemCmbParitys.Name = "repositoryItemCmbParitys";
            // 
            // barStaticItem5
            // 
            this.barStaticItem5.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.barStaticItem5, "barStaticItem5");
            this.barStaticItem5.Id = 6;
            this.barStaticItem5.Name = "barStaticItem5";
            this.barStaticItem5.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItemStopBits
            // 
            resources.ApplyResources(this.barEditItemStopBits, "barEditItemStopBits");
            this.barEditItemStopBits.Edit = this.repositoryItemCmbStopBits;
            this.barEditItemStopBits.Id = 9;
            this.barEditItemStopBits.Name = "barEditItemStopBits";
            // 
            // barButtonItemOpenPort
            // 
            resources.ApplyResources(this.barButtonItemOpenPort, "barButtonItemOpenPort");
            this.barButtonItemOpenPort.Glyph = global::Veldadex.Main.Properties.Resources.link;
            this.barButtonItemOpenPort.Id = 10;
            this.barButtonItemOpenPort.Name = "barButtonItemOpenPort";
            this.barButtonItemOpenPort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenPort_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 20;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemForOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExit, true)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItemAdd
            // 
            resources.ApplyResources(this.barButtonItemAdd, "barButtonItemAdd");
            this.barButtonItemAdd.Id = 34;
            this.barButtonItemAdd.Name = "barButtonItemAdd";
            this.barButtonItemAdd.Tag = "add";
            this.barButtonItemAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolBar_Click);
            // 
            // barItemForOpen
            // 
            resources.ApplyResources(this.barItemForOpen, "barItemForOpen");
            this.barItemForOpen.Id = 105;
            this.barItemForOpen.Name = "barItemForOpen";
            this.barItemForOpen.Tag = "open";
            this.barItemForOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemForOpen_ItemClick);
            // 
            // barButtonItemSave
            // 
            resources.ApplyResources(this.barButtonItemSave, "barButtonItemSave");
            this.barButtonItemSave.Id = 35;
            this.barButtonItemSave.Name = "barButtonItemSave";
            this.barButtonItemSave.Tag = "save";
            this.barButtonItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolBar_Click);
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 95;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.Tag = "saveas";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolBar_Click);
            // 
            // barButtonItemPrint
            // 
            resources.ApplyResources(this.barButtonItemPrint, "barButtonItemPrint");
            this.barButtonItemPrint.Id = 37;
            this.barButtonItemPrint.Name = "barButtonItemPrint";
            this.barButtonItemPrint.Tag = "print";
            this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolBar_Click);
            // 
            // barButtonItemExit
            // 
            resources.ApplyResources(this.barButtonItemExit, "barButtonItemExit");
            this.barButtonItemExit.Id = 21;
            this.barButtonItemExit.Name = "barButtonItemExit";
            this.barButtonItemExit.Tag = "exit";
            this.barButtonItemExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolBar_Click);
            // 
            // barSubItem
            // 
            resources.ApplyResources(this.barSubItem, "barSubItem");
            this.barSubItem.Id = 23;
            this.barSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExcel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDealReport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemZDM)});
            this.barSubItem.Name = "barSubItem";
            // 
            // barButtonItemExcel
            // 
            resources.ApplyResources(this.barButtonItemExcel, "barButtonItemExcel");
            this.barButtonItemExcel.Id = 32;
            this.barButtonItemExcel.Name = "barButtonItemExcel";
            this.barButtonItemExcel.Tag = "excel";
            this.barButtonItemExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolBar_Click);
            // 
            // barButtonItemReport
            // 
            resources.ApplyResources(this.barButtonItemReport, "barButtonItemReport");
            this.barButtonItemReport.Id = 97;
            this.barButtonItemReport.Name = "barButtonItemReport";
            this.barButtonItemReport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReport_ItemClick);
            // 
            // barButtonItemDealReport
            // 
            resources.ApplyResources(this.barButtonItemDealReport, "barButtonItemDealReport");
            this.barButtonItemDealReport.Id = 104;
            this.barButtonItemDealReport.Name = "barButtonItemDealReport";
            this.barButtonItemDealReport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemDealReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDealReport_ItemClick);
            // 
            // barButtonItemZDM
            // 
            resources.ApplyResources(this.barButtonItemZDM, "barButtonItemZDM");
            this.barButtonItemZDM.Id = 106;
            this.barButtonItemZDM.Name = "barButtonItemZDM";
            this.barButtonItemZDM.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemZDM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZDM_ItemClick);
            // 
            // barSubItem4
            // 
            resources.ApplyResources(this.barSubItem4, "barSubItem4");
            this.barSubItem4.Id = 24;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemTools),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemStatus)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barCheckItemTools
            // 
            resources.ApplyResources(this.barCheckItemTools, "barCheckItemTools");
            this.barCheckItemTools.Checked = true;
            this.barCheckItemTools.Id = 30;
            this.barCheckItemTools.Name = "barCheckItemTools";
            this.barCheckItemTools.Tag = "tools";
            this.barCheckItemTools.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolBar_Click);
            // 
            // barCheckItemStatus
            // 
            resources.ApplyResources(this.barCheckItemStatus, "barCheckItemStatus");
            this.barCheckItemStatus.Checked = true;
            this.barCheckItemStatus.Id = 31;
            this.barCheckItemStatus.Name = "barCheckItemStatus";
            this.barCheckItemStatus.Tag = "status";
            this.barCheckItemStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolBar_Click);
            // 
            // barSubItem5
            // 
            resources.ApplyResources(this.barSubItem5, "barSubItem5");
            this.barSubItem5.Id = 25;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAbout)});
            this.barSubItem5.Name = "barSubItem5";
            // 
            // barButtonItemAbout
            // 
            resources.ApplyResources(this.barButtonItemAbout, "barButtonItemAbout");
            this.barButtonItemAbout.Id = 29;
            this.barButtonItemAbout.Name = "barButtonItemAbout";
            this.barButtonItemAbout.Tag = "about";
            this.barButtonItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolBar_Click);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemTxtStatus)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // barStaticItem6
            // 
            this.barStaticItem6.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.barStaticItem6, "barStaticItem6");
            this.barStaticItem6.Id = 11;
            this.barStaticItem6.Name = "barStaticItem6";
            this.barStaticItem6.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItemTxtStatus
            // 
            this.barStaticItemTxtStatus.Id = 12;
            this.barStaticItemTxtStatus.Name = "barStaticItemTxtStatus";
            this.barStaticItemTxtStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bar4
            // 
            this.bar4.BarName = "CmdTools";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 0;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
            this.bar4.FloatLocation = new System.Drawing.Point(-11, 339);
            this.bar4.FloatSize = new System.Drawing.Size(172, 26);
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemForAddNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemForSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemForSaveAS),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemForPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemForUndo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemForRedo)});
            this.bar4.OptionsBar.AllowQuickCustomization = false;
            this.bar4.OptionsBar.AllowRename = true;
            this.bar4.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar4, "bar4");
            // 
            // barItemForAddNew
            // 
            resources.ApplyResources(this.barItemForAddNew, "barItemForAddNew");
            this.barItemForAddNew.Glyph = global::Veldadex.Main.Properties.Resources._new;
            this.barItemForAddNew.Id = 91;
            this.barItemForAddNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.barItemForAddNew.Name = "barItemForAddNew";
            this.barItemForAddNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemForAddNew_ItemClick);
            // 
            // barItemForSave
            // 
            resources.ApplyResources(this.barItemForSave, "barItemForSave");
            this.barItemForSave.Glyph = global::Veldadex.Main.Properties.Resources.save;
            this.barItemForSave.Id = 89;
            this.barItemForSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.barItemForSave.Name = "barItemForSave";
            this.barItemForSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemForSave_ItemClick);
            // 
            // barItemForSaveAS
            // 
            resources.ApplyResources(this.barItemForSaveAS, "barItemForSaveAS");
            this.barItemForSaveAS.Glyph = global::Veldadex.Main.Properties.Resources.saveas;
            this.barItemForSaveAS.Id = 90;
            this.barItemForSaveAS.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F12);
            this.barItemForSaveAS.Name = "barItemForSaveAS";
            this.barItemForSaveAS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemForSaveAS_ItemClick);
            // 
            // barItemForPrint
            // 
            resources.ApplyResources(this.barItemForPrint, "barItemForPrint");
            this.barItemForPrint.Glyph = global::Veldadex.Main.Properties.Resources.print;
            this.barItemForPrint.Id = 92;
            this.barItemForPrint.Name = "barItemForPrint";
            this.barItemForPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemForPrint_ItemClick);
            // 
            // barItemForUndo
            // 
            resources.ApplyResources(this.barItemForUndo, "barItemForUndo");
            this.barItemForUndo.Glyph = global::Veldadex.Main.Properties.Resources.undo;
            this.barItemForUndo.Id = 93;
            this.barItemForUndo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
            this.barItemForUndo.Name = "barItemForUndo";
            this.barItemForUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemForUndo_ItemClick);
            // 
            // barItemForRedo
            // 
            resources.ApplyResources(this.barItemForRedo, "barItemForRedo");
            this.barItemForRedo.Glyph = global::Veldadex.Main.Properties.Resources.redo;
            this.barItemForRedo.Id = 94;
            this.barItemForRedo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y));
            this.barItemForRedo.Name = "barItemForRedo";
            this.barItemForRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemForRedo_ItemClick);
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 13;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barSubItem2
            // 
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 22;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFormat)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barButtonItemFormat
            // 
            resources.ApplyResources(this.barButtonItemFormat, "barButtonItemFormat");
            this.barButtonItemFormat.Id = 33;
            this.barButtonItemFormat.Name = "barButtonItemFormat";
            this.barButtonItemFormat.Tag = "format";
            this.barButtonItemFormat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolBar_Click);
            // 
            // barButtonItemOpen
            // 
            resources.ApplyResources(this.barButtonItemOpen, "barButtonItemOpen");
            this.barButtonItemOpen.Id = 36;
            this.barButtonItemOpen.Name = "barButtonItemOpen";
            this.barButtonItemOpen.Tag = "open";
            this.barButtonItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolBar_Click);
            // 
            // SkinsMain
            // 
            this.SkinsMain.LookAndFeel.SkinName = "Blue";
            // 
            // richEditMain
            // 
            this.richEditMain.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditMain.Appearance.Text.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richEditMain.Appearance.Text.Options.UseFont = true;
            resources.ApplyResources(this.richEditMain, "richEditMain");
            this.richEditMain.MenuManager = this.barMain;
            this.richEditMain.Name = "richEditMain";
            // 
            // AppMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richEditMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AppMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AppMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCmbStopBits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCmbPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCmbBaudrates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTxtDatabits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCmbParitys)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemCmbStopBits;
        private DevExpress.XtraBars.BarManager barMain;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem barEditItemPorts;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemCmbPorts;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarEditItem barEditItemBaudrates;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemCmbBaudrates;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarEditItem barEditItemDatabits;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTxtDatabits;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarEditItem barEditItemParitys;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemCmbParitys;
        private DevExpress.XtraBars.BarEditItem barEditItemStopBits;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenPort;
        private DevExpress.LookAndFeel.DefaultLookAndFeel SkinsMain;
        private DevExpress.XtraBars.BarStaticItem barStaticItem6;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTxtStatus;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExit;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarSubItem barSubItem;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarCheckItem barCheckItemTools;
        private DevExpress.XtraBars.BarCheckItem barCheckItemStatus;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAbout;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExcel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemFormat;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAdd;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
        private DevExpress.XtraRichEdit.RichEditControl richEditMain;
        private DevExpress.XtraBars.Bar bar4;
        private DevExpress.XtraBars.BarButtonItem barItemForAddNew;
        private DevExpress.XtraBars.BarButtonItem barItemForSave;
        private DevExpress.XtraBars.BarButtonItem barItemForSaveAS;
        private DevExpress.XtraBars.BarButtonItem barItemForPrint;
        private DevExpress.XtraBars.BarButtonItem barItemForUndo;
        private DevExpress.XtraBars.BarButtonItem barItemForRedo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemReport;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSearchPort;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDealReport;
        private DevExpress.XtraBars.BarButtonItem barItemForOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemZDM;




    }
}
