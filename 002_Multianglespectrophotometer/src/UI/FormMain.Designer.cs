namespace Multi_angle_spectrophotometer.UI
{
    public partial class FormMain : BaseForm
    {
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            DevExpress.XtraCharts.XYDiagram xyDiagramColorDiff = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagramSpectrum = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagramAbsorbance = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView3 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagramKS = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView4 = new DevExpress.XtraCharts.LineSeriesView();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar7 = new DevExpress.XtraBars.Bar();
            this.barSubItemFile = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemCreate = new DevExpress.XtraBars.BarSubItem();
            this.barLargeButtonItemCreateProject = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemCreateItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemOpen = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemSave = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemSaveAs = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItemPrint = new DevExpress.XtraBars.BarSubItem();
            this.barLargeButtonItemPrintSingle = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemPrintImage = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemPrintAll = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItemSetting = new DevExpress.XtraBars.BarSubItem();
            this.barLargeButtonItemConnectDevice = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemDeviceSetting = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemLightSourceAngle = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemMeasureParams = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemToleranceSetting = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemMeasureSetting = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemPrintSetting = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItemAction = new DevExpress.XtraBars.BarSubItem();
            this.barLargeButtonItemBlackCalibration = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemWhiteCalibration = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemMeasureTarget = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemMeasureSample = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemGetDeviceData = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItemColorLib = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemLocalColorLib = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLocalColorLibFindColor = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCloudColorLib = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCloudColorLibFindColor = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemWindow = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemList = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItemItemList = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemTargetData = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDataDetails = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItemCurve = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItemChartSpectrum = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemChartAbsorbance = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemChartColorDiff = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemChartKS = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItemChart = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItemImageColorDiff = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemImageColorCoordinateLab = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemImageColorCoordinateXY = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemColorSimulation = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItemAbout = new DevExpress.XtraBars.BarSubItem();
            this.barLargeButtonItemAbout = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItemLanguage = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItemChangeLanZh = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemChangeLanEn = new DevExpress.XtraBars.BarCheckItem();
            this.barLargeButtonItemCheckNewVersion = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar8 = new DevExpress.XtraBars.Bar();
            this.barStaticItemConnectionStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemInstrumentModel = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemSerialNumber = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemFilePath = new DevExpress.XtraBars.BarStaticItem();
            this.bar9 = new DevExpress.XtraBars.Bar();
            this.barLargeButtonItemOpenProject = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemSaveProject = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemLocalData = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemCloudData = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemFindNearColor = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemAsTarget = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelItemList = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.treeListItem = new DevExpress.XtraTreeList.TreeList();
            this.panelContainer2 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelDataDetails = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.gridControlDataDetails = new DevExpress.XtraGrid.GridControl();
            this.gridViewDataDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelContainer4 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelColorSimulation = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel11_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.tablePanel = new DevExpress.Utils.Layout.TablePanel();
            this.dockPanelImageColorDiff = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel9_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.pictureBoxLabColorDiff = new System.Windows.Forms.PictureBox();
            this.dockPanelImageColorCoordinateLab = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel6_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.pictureBoxLabCh = new System.Windows.Forms.PictureBox();
            this.dockPanelImageColorCoordinateXY = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel10_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.pictureBoxXY = new System.Windows.Forms.PictureBox();
            this.dockPanelTargetData = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.gridControlTarget = new DevExpress.XtraGrid.GridControl();
            this.gridViewTarget = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelContainer3 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelChartColorDiff = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel7_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.chartControlColorDiff = new DevExpress.XtraCharts.ChartControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.comboBoxEditColorDiffFormula = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonForward = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBackward = new DevExpress.XtraEditors.SimpleButton();
            this.dockPanelChartSpectrum = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel4_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.chartControlSpectrum = new DevExpress.XtraCharts.ChartControl();
            this.dockPanelChartAbsorbance = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.chartControlAbsorbance = new DevExpress.XtraCharts.ChartControl();
            this.dockPanelChartKS = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel8_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.chartControlKS = new DevExpress.XtraCharts.ChartControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemModifyRemark = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRename = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRenameItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItemSaveToLocal = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemDownloadToDevice = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItemExportCurrentSample = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportCurrentStandard = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveToCloud = new DevExpress.XtraBars.BarButtonItem();
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            this.gridControlSample = new DevExpress.XtraGrid.GridControl();
            this.gridViewSample = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barLargeButtonItem13 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem8 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.bar5 = new DevExpress.XtraBars.Bar();
            this.bar6 = new DevExpress.XtraBars.Bar();
            this.bar10 = new DevExpress.XtraBars.Bar();
            this.popupMenuTargetSample = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuItem = new DevExpress.XtraBars.PopupMenu(this.components);
            this.timerCheckCalibrationTime = new System.Windows.Forms.Timer(this.components);
            this.timerScanSerialPort = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanelItemList.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListItem)).BeginInit();
            this.panelContainer2.SuspendLayout();
            this.dockPanelDataDetails.SuspendLayout();
            this.dockPanel3_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDataDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDataDetails)).BeginInit();
            this.panelContainer4.SuspendLayout();
            this.dockPanelColorSimulation.SuspendLayout();
            this.dockPanel11_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel)).BeginInit();
            this.dockPanelImageColorDiff.SuspendLayout();
            this.dockPanel9_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabColorDiff)).BeginInit();
            this.dockPanelImageColorCoordinateLab.SuspendLayout();
            this.dockPanel6_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabCh)).BeginInit();
            this.dockPanelImageColorCoordinateXY.SuspendLayout();
            this.dockPanel10_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxXY)).BeginInit();
            this.dockPanelTargetData.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTarget)).BeginInit();
            this.panelContainer3.SuspendLayout();
            this.dockPanelChartColorDiff.SuspendLayout();
            this.dockPanel7_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlColorDiff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagramColorDiff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorDiffFormula.Properties)).BeginInit();
            this.dockPanelChartSpectrum.SuspendLayout();
            this.dockPanel4_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlSpectrum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagramSpectrum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            this.dockPanelChartAbsorbance.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlAbsorbance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagramAbsorbance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).BeginInit();
            this.dockPanelChartKS.SuspendLayout();
            this.dockPanel8_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlKS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagramKS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
            this.panelControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTargetSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuItem)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar7,
            this.bar8,
            this.bar9});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barLargeButtonItemAbout,
            this.barSubItemLanguage,
            this.barLargeButtonItemCheckNewVersion,
            this.barCheckItemChangeLanZh,
            this.barCheckItemChangeLanEn,
            this.barLargeButtonItemCreateProject,
            this.barLargeButtonItemCreateItem,
            this.barLargeButtonItemOpenProject,
            this.barLargeButtonItemSaveProject,
            this.barLargeButtonItemSaveAs,
            this.barLargeButtonItemLocalData,
            this.barLargeButtonItemFindNearColor,
            this.barLargeButtonItemAsTarget,
            this.barLargeButtonItemBlackCalibration,
            this.barLargeButtonItemWhiteCalibration,
            this.barLargeButtonItemMeasureTarget,
            this.barLargeButtonItemMeasureSample,
            this.barSubItemFile,
            this.barSubItemSetting,
            this.barSubItemAction,
            this.barSubItemWindow,
            this.barSubItemAbout,
            this.barLargeButtonItemOpen,
            this.barStaticItemConnectionStatus,
            this.barStaticItemInstrumentModel,
            this.barStaticItemSerialNumber,
            this.barSubItemCreate,
            this.barLargeButtonItemSave,
            this.barSubItemPrint,
            this.barButtonItem1,
            this.barLargeButtonItemPrintSingle,
            this.barLargeButtonItemPrintImage,
            this.barLargeButtonItemPrintAll,
            this.barSubItemList,
            this.barCheckItemItemList,
            this.barCheckItemTargetData,
            this.barCheckItemDataDetails,
            this.barSubItemCurve,
            this.barCheckItemChartSpectrum,
            this.barCheckItemChartAbsorbance,
            this.barCheckItemChartColorDiff,
            this.barCheckItemChartKS,
            this.barSubItemChart,
            this.barCheckItemImageColorDiff,
            this.barCheckItemImageColorCoordinateLab,
            this.barCheckItemImageColorCoordinateXY,
            this.barCheckItemColorSimulation,
            this.barLargeButtonItemConnectDevice,
            this.barLargeButtonItemDeviceSetting,
            this.barLargeButtonItemLightSourceAngle,
            this.barLargeButtonItemMeasureParams,
            this.barLargeButtonItemToleranceSetting,
            this.barLargeButtonItemMeasureSetting,
            this.barLargeButtonItemPrintSetting,
            this.barButtonItemDelete,
            this.barButtonItemModifyRemark,
            this.barButtonItemRename,
            this.barButtonItemRenameItem,
            this.barButtonItemDeleteItem,
            this.barStaticItemFilePath,
            this.barLargeButtonItemGetDeviceData,
            this.barLargeButtonItemSaveToLocal,
            this.barLargeButtonItemDownloadToDevice,
            this.barButtonItemExportCurrentSample,
            this.barButtonItemExportCurrentStandard,
            this.barSubItemColorLib,
            this.barButtonItemLocalColorLib,
            this.barButtonItemLocalColorLibFindColor,
            this.barButtonItemCloudColorLib,
            this.barButtonItemCloudColorLibFindColor,
            this.barButtonItemSaveToCloud,
            this.barLargeButtonItemCloudData});
            this.barManager1.MainMenu = this.bar7;
            this.barManager1.MaxItemId = 104;
            this.barManager1.OptionsLayout.AllowAddNewItems = false;
            this.barManager1.StatusBar = this.bar8;
            // 
            // bar7
            // 
            this.bar7.BarName = "Custom 2";
            this.bar7.DockCol = 0;
            this.bar7.DockRow = 0;
            this.bar7.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar7.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemAction),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemColorLib),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemAbout)});
            this.bar7.OptionsBar.AllowQuickCustomization = false;
            this.bar7.OptionsBar.MultiLine = true;
            this.bar7.OptionsBar.UseWholeRow = true;
            this.bar7.Text = "Custom 2";
            // 
            // barSubItemFile
            // 
            this.barSubItemFile.Caption = "文件";
            this.barSubItemFile.Id = 41;
            this.barSubItemFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemCreate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemSave),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemSaveAs, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItemPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
            this.barSubItemFile.Name = "barSubItemFile";
            // 
            // barSubItemCreate
            // 
            this.barSubItemCreate.Caption = "新建";
            this.barSubItemCreate.Id = 52;
            this.barSubItemCreate.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemCreateProject, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemCreateItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
            this.barSubItemCreate.Name = "barSubItemCreate";
            // 
            // barLargeButtonItemCreateProject
            // 
            this.barLargeButtonItemCreateProject.Caption = "新建工程";
            this.barLargeButtonItemCreateProject.Id = 27;
            this.barLargeButtonItemCreateProject.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemCreateProject.ImageOptions.Image")));
            this.barLargeButtonItemCreateProject.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemCreateProject.ImageOptions.LargeImage")));
            this.barLargeButtonItemCreateProject.Name = "barLargeButtonItemCreateProject";
            this.barLargeButtonItemCreateProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemCreateProject_ItemClick);
            // 
            // barLargeButtonItemCreateItem
            // 
            this.barLargeButtonItemCreateItem.Caption = "新建项目";
            this.barLargeButtonItemCreateItem.Id = 28;
            this.barLargeButtonItemCreateItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemCreateItem.ImageOptions.Image")));
            this.barLargeButtonItemCreateItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemCreateItem.ImageOptions.LargeImage")));
            this.barLargeButtonItemCreateItem.Name = "barLargeButtonItemCreateItem";
            this.barLargeButtonItemCreateItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemCreateItem_ItemClick);
            // 
            // barLargeButtonItemOpen
            // 
            this.barLargeButtonItemOpen.Caption = "打开";
            this.barLargeButtonItemOpen.Id = 48;
            this.barLargeButtonItemOpen.Name = "barLargeButtonItemOpen";
            this.barLargeButtonItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemOpen_ItemClick);
            // 
            // barLargeButtonItemSave
            // 
            this.barLargeButtonItemSave.Caption = "保存";
            this.barLargeButtonItemSave.Id = 53;
            this.barLargeButtonItemSave.Name = "barLargeButtonItemSave";
            this.barLargeButtonItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemSave_ItemClick);
            // 
            // barLargeButtonItemSaveAs
            // 
            this.barLargeButtonItemSaveAs.Caption = "另存为";
            this.barLargeButtonItemSaveAs.Id = 31;
            this.barLargeButtonItemSaveAs.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemSaveAs.ImageOptions.Image")));
            this.barLargeButtonItemSaveAs.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemSaveAs.ImageOptions.LargeImage")));
            this.barLargeButtonItemSaveAs.Name = "barLargeButtonItemSaveAs";
            this.barLargeButtonItemSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemSaveAs_ItemClick);
            // 
            // barSubItemPrint
            // 
            this.barSubItemPrint.Caption = "打印";
            this.barSubItemPrint.Id = 56;
            this.barSubItemPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItemPrint.ImageOptions.Image")));
            this.barSubItemPrint.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barSubItemPrint.ImageOptions.LargeImage")));
            this.barSubItemPrint.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemPrintSingle, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemPrintImage, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemPrintAll, DevExpress.XtraBars.BarItemPaintStyle.Standard)});
            this.barSubItemPrint.Name = "barSubItemPrint";
            this.barSubItemPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barSubItemPrint.ShowItemShortcut = DevExpress.Utils.DefaultBoolean.False;
            // 
            // barLargeButtonItemPrintSingle
            // 
            this.barLargeButtonItemPrintSingle.Caption = "打印单条";
            this.barLargeButtonItemPrintSingle.Id = 59;
            this.barLargeButtonItemPrintSingle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemPrintSingle.ImageOptions.Image")));
            this.barLargeButtonItemPrintSingle.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemPrintSingle.ImageOptions.LargeImage")));
            this.barLargeButtonItemPrintSingle.Name = "barLargeButtonItemPrintSingle";
            this.barLargeButtonItemPrintSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemPrintSingle_ItemClick);
            // 
            // barLargeButtonItemPrintImage
            // 
            this.barLargeButtonItemPrintImage.Caption = "打印图文";
            this.barLargeButtonItemPrintImage.Id = 60;
            this.barLargeButtonItemPrintImage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemPrintImage.ImageOptions.Image")));
            this.barLargeButtonItemPrintImage.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemPrintImage.ImageOptions.LargeImage")));
            this.barLargeButtonItemPrintImage.Name = "barLargeButtonItemPrintImage";
            this.barLargeButtonItemPrintImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemPrintImage_ItemClick);
            // 
            // barLargeButtonItemPrintAll
            // 
            this.barLargeButtonItemPrintAll.Caption = "打印所有数据";
            this.barLargeButtonItemPrintAll.Id = 62;
            this.barLargeButtonItemPrintAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemPrintAll.ImageOptions.Image")));
            this.barLargeButtonItemPrintAll.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemPrintAll.ImageOptions.LargeImage")));
            this.barLargeButtonItemPrintAll.Name = "barLargeButtonItemPrintAll";
            this.barLargeButtonItemPrintAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemPrintAll_ItemClick);
            // 
            // barSubItemSetting
            // 
            this.barSubItemSetting.Caption = "设置";
            this.barSubItemSetting.Id = 42;
            this.barSubItemSetting.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemConnectDevice),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemDeviceSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemLightSourceAngle),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemMeasureParams),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemToleranceSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemMeasureSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemPrintSetting)});
            this.barSubItemSetting.Name = "barSubItemSetting";
            // 
            // barLargeButtonItemConnectDevice
            // 
            this.barLargeButtonItemConnectDevice.Caption = "连接仪器";
            this.barLargeButtonItemConnectDevice.Id = 79;
            this.barLargeButtonItemConnectDevice.Name = "barLargeButtonItemConnectDevice";
            this.barLargeButtonItemConnectDevice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemConnectDevice_ItemClick);
            // 
            // barLargeButtonItemDeviceSetting
            // 
            this.barLargeButtonItemDeviceSetting.Caption = "仪器设置";
            this.barLargeButtonItemDeviceSetting.Id = 80;
            this.barLargeButtonItemDeviceSetting.Name = "barLargeButtonItemDeviceSetting";
            this.barLargeButtonItemDeviceSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemDeviceSetting_ItemClick);
            // 
            // barLargeButtonItemLightSourceAngle
            // 
            this.barLargeButtonItemLightSourceAngle.Caption = "光源/角度";
            this.barLargeButtonItemLightSourceAngle.Id = 81;
            this.barLargeButtonItemLightSourceAngle.Name = "barLargeButtonItemLightSourceAngle";
            this.barLargeButtonItemLightSourceAngle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemLightSourceAngle_ItemClick);
            // 
            // barLargeButtonItemMeasureParams
            // 
            this.barLargeButtonItemMeasureParams.Caption = "测量参数";
            this.barLargeButtonItemMeasureParams.Id = 82;
            this.barLargeButtonItemMeasureParams.Name = "barLargeButtonItemMeasureParams";
            this.barLargeButtonItemMeasureParams.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemMeasureParams_ItemClick);
            // 
            // barLargeButtonItemToleranceSetting
            // 
            this.barLargeButtonItemToleranceSetting.Caption = "容差设置";
            this.barLargeButtonItemToleranceSetting.Id = 83;
            this.barLargeButtonItemToleranceSetting.Name = "barLargeButtonItemToleranceSetting";
            this.barLargeButtonItemToleranceSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemToleranceSetting_ItemClick);
            // 
            // barLargeButtonItemMeasureSetting
            // 
            this.barLargeButtonItemMeasureSetting.Caption = "测量设置";
            this.barLargeButtonItemMeasureSetting.Id = 84;
            this.barLargeButtonItemMeasureSetting.Name = "barLargeButtonItemMeasureSetting";
            this.barLargeButtonItemMeasureSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemMeasureSetting_ItemClick);
            // 
            // barLargeButtonItemPrintSetting
            // 
            this.barLargeButtonItemPrintSetting.Caption = "打印设置";
            this.barLargeButtonItemPrintSetting.Id = 85;
            this.barLargeButtonItemPrintSetting.Name = "barLargeButtonItemPrintSetting";
            this.barLargeButtonItemPrintSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemPrintSetting_ItemClick);
            // 
            // barSubItemAction
            // 
            this.barSubItemAction.Caption = "操作";
            this.barSubItemAction.Id = 43;
            this.barSubItemAction.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemBlackCalibration, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemWhiteCalibration, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemMeasureTarget, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLargeButtonItemMeasureSample, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemGetDeviceData)});
            this.barSubItemAction.Name = "barSubItemAction";
            // 
            // barLargeButtonItemBlackCalibration
            // 
            this.barLargeButtonItemBlackCalibration.Caption = "黑校准";
            this.barLargeButtonItemBlackCalibration.Id = 37;
            this.barLargeButtonItemBlackCalibration.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemBlackCalibration.ImageOptions.Image")));
            this.barLargeButtonItemBlackCalibration.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemBlackCalibration.ImageOptions.LargeImage")));
            this.barLargeButtonItemBlackCalibration.Name = "barLargeButtonItemBlackCalibration";
            this.barLargeButtonItemBlackCalibration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemBlackCalibration_ItemClick);
            // 
            // barLargeButtonItemWhiteCalibration
            // 
            this.barLargeButtonItemWhiteCalibration.Caption = "白校准";
            this.barLargeButtonItemWhiteCalibration.Id = 38;
            this.barLargeButtonItemWhiteCalibration.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemWhiteCalibration.ImageOptions.Image")));
            this.barLargeButtonItemWhiteCalibration.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemWhiteCalibration.ImageOptions.LargeImage")));
            this.barLargeButtonItemWhiteCalibration.Name = "barLargeButtonItemWhiteCalibration";
            this.barLargeButtonItemWhiteCalibration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemWhiteCalibration_ItemClick);
            // 
            // barLargeButtonItemMeasureTarget
            // 
            this.barLargeButtonItemMeasureTarget.Caption = "测标样";
            this.barLargeButtonItemMeasureTarget.Id = 39;
            this.barLargeButtonItemMeasureTarget.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemMeasureTarget.ImageOptions.Image")));
            this.barLargeButtonItemMeasureTarget.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemMeasureTarget.ImageOptions.LargeImage")));
            this.barLargeButtonItemMeasureTarget.Name = "barLargeButtonItemMeasureTarget";
            this.barLargeButtonItemMeasureTarget.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemMeasureTarget_ItemClick);
            // 
            // barLargeButtonItemMeasureSample
            // 
            this.barLargeButtonItemMeasureSample.Caption = "测试样";
            this.barLargeButtonItemMeasureSample.Id = 40;
            this.barLargeButtonItemMeasureSample.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemMeasureSample.ImageOptions.Image")));
            this.barLargeButtonItemMeasureSample.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemMeasureSample.ImageOptions.LargeImage")));
            this.barLargeButtonItemMeasureSample.Name = "barLargeButtonItemMeasureSample";
            this.barLargeButtonItemMeasureSample.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemMeasureSample_ItemClick);
            // 
            // barLargeButtonItemGetDeviceData
            // 
            this.barLargeButtonItemGetDeviceData.Caption = "获取仪器数据";
            this.barLargeButtonItemGetDeviceData.Id = 92;
            this.barLargeButtonItemGetDeviceData.Name = "barLargeButtonItemGetDeviceData";
            this.barLargeButtonItemGetDeviceData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemGetDeviceData_ItemClick);
            // 
            // barSubItemColorLib
            // 
            this.barSubItemColorLib.Caption = "色彩库";
            this.barSubItemColorLib.Id = 97;
            this.barSubItemColorLib.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLocalColorLib),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLocalColorLibFindColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloudColorLib),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloudColorLibFindColor)});
            this.barSubItemColorLib.Name = "barSubItemColorLib";
            // 
            // barButtonItemLocalColorLib
            // 
            this.barButtonItemLocalColorLib.Caption = "本地色彩库";
            this.barButtonItemLocalColorLib.Id = 98;
            this.barButtonItemLocalColorLib.Name = "barButtonItemLocalColorLib";
            this.barButtonItemLocalColorLib.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemLocalColorLib_ItemClick);
            // 
            // barButtonItemLocalColorLibFindColor
            // 
            this.barButtonItemLocalColorLibFindColor.Caption = "本地色彩库中查找接近色";
            this.barButtonItemLocalColorLibFindColor.Id = 99;
            this.barButtonItemLocalColorLibFindColor.Name = "barButtonItemLocalColorLibFindColor";
            this.barButtonItemLocalColorLibFindColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemLocalColorLibFindColor_ItemClick);
            // 
            // barButtonItemCloudColorLib
            // 
            this.barButtonItemCloudColorLib.Caption = "云端色彩库";
            this.barButtonItemCloudColorLib.Id = 100;
            this.barButtonItemCloudColorLib.Name = "barButtonItemCloudColorLib";
            this.barButtonItemCloudColorLib.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCloudColorLib_ItemClick);
            // 
            // barButtonItemCloudColorLibFindColor
            // 
            this.barButtonItemCloudColorLibFindColor.Caption = "云端色彩库查找接近色";
            this.barButtonItemCloudColorLibFindColor.Id = 101;
            this.barButtonItemCloudColorLibFindColor.Name = "barButtonItemCloudColorLibFindColor";
            this.barButtonItemCloudColorLibFindColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCloudColorLibFindColor_ItemClick);
            // 
            // barSubItemWindow
            // 
            this.barSubItemWindow.Caption = "窗口";
            this.barSubItemWindow.Id = 44;
            this.barSubItemWindow.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemList),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemCurve),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemChart)});
            this.barSubItemWindow.Name = "barSubItemWindow";
            // 
            // barSubItemList
            // 
            this.barSubItemList.Caption = "列表";
            this.barSubItemList.Id = 64;
            this.barSubItemList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemItemList),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemTargetData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemDataDetails)});
            this.barSubItemList.Name = "barSubItemList";
            // 
            // barCheckItemItemList
            // 
            this.barCheckItemItemList.Caption = "项目列表";
            this.barCheckItemItemList.Id = 66;
            this.barCheckItemItemList.Name = "barCheckItemItemList";
            this.barCheckItemItemList.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemWindow_CheckedChanged);
            // 
            // barCheckItemTargetData
            // 
            this.barCheckItemTargetData.Caption = "标样数据";
            this.barCheckItemTargetData.Id = 67;
            this.barCheckItemTargetData.Name = "barCheckItemTargetData";
            this.barCheckItemTargetData.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemWindow_CheckedChanged);
            // 
            // barCheckItemDataDetails
            // 
            this.barCheckItemDataDetails.Caption = "数据详情";
            this.barCheckItemDataDetails.Id = 68;
            this.barCheckItemDataDetails.Name = "barCheckItemDataDetails";
            this.barCheckItemDataDetails.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemWindow_CheckedChanged);
            // 
            // barSubItemCurve
            // 
            this.barSubItemCurve.Caption = "曲线";
            this.barSubItemCurve.Id = 69;
            this.barSubItemCurve.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemChartSpectrum),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemChartAbsorbance),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemChartColorDiff),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemChartKS)});
            this.barSubItemCurve.Name = "barSubItemCurve";
            // 
            // barCheckItemChartSpectrum
            // 
            this.barCheckItemChartSpectrum.Caption = "光谱曲线";
            this.barCheckItemChartSpectrum.Id = 70;
            this.barCheckItemChartSpectrum.Name = "barCheckItemChartSpectrum";
            this.barCheckItemChartSpectrum.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemWindow_CheckedChanged);
            // 
            // barCheckItemChartAbsorbance
            // 
            this.barCheckItemChartAbsorbance.Caption = "吸光度曲线";
            this.barCheckItemChartAbsorbance.Id = 71;
            this.barCheckItemChartAbsorbance.Name = "barCheckItemChartAbsorbance";
            this.barCheckItemChartAbsorbance.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemWindow_CheckedChanged);
            // 
            // barCheckItemChartColorDiff
            // 
            this.barCheckItemChartColorDiff.Caption = "色差趋势曲线";
            this.barCheckItemChartColorDiff.Id = 72;
            this.barCheckItemChartColorDiff.Name = "barCheckItemChartColorDiff";
            this.barCheckItemChartColorDiff.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemWindow_CheckedChanged);
            // 
            // barCheckItemChartKS
            // 
            this.barCheckItemChartKS.Caption = "K/S曲线";
            this.barCheckItemChartKS.Id = 73;
            this.barCheckItemChartKS.Name = "barCheckItemChartKS";
            this.barCheckItemChartKS.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemWindow_CheckedChanged);
            // 
            // barSubItemChart
            // 
            this.barSubItemChart.Caption = "图谱";
            this.barSubItemChart.Id = 74;
            this.barSubItemChart.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemImageColorDiff),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemImageColorCoordinateLab),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemImageColorCoordinateXY),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemColorSimulation)});
            this.barSubItemChart.Name = "barSubItemChart";
            // 
            // barCheckItemImageColorDiff
            // 
            this.barCheckItemImageColorDiff.Caption = "L*a*b*Ch色差图";
            this.barCheckItemImageColorDiff.Id = 75;
            this.barCheckItemImageColorDiff.Name = "barCheckItemImageColorDiff";
            this.barCheckItemImageColorDiff.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemWindow_CheckedChanged);
            // 
            // barCheckItemImageColorCoordinateLab
            // 
            this.barCheckItemImageColorCoordinateLab.Caption = "L*a*b*Ch色坐标";
            this.barCheckItemImageColorCoordinateLab.Id = 76;
            this.barCheckItemImageColorCoordinateLab.Name = "barCheckItemImageColorCoordinateLab";
            this.barCheckItemImageColorCoordinateLab.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemWindow_CheckedChanged);
            // 
            // barCheckItemImageColorCoordinateXY
            // 
            this.barCheckItemImageColorCoordinateXY.Caption = "xy色坐标";
            this.barCheckItemImageColorCoordinateXY.Id = 77;
            this.barCheckItemImageColorCoordinateXY.Name = "barCheckItemImageColorCoordinateXY";
            this.barCheckItemImageColorCoordinateXY.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemWindow_CheckedChanged);
            // 
            // barCheckItemColorSimulation
            // 
            this.barCheckItemColorSimulation.Caption = "色彩仿真";
            this.barCheckItemColorSimulation.Id = 78;
            this.barCheckItemColorSimulation.Name = "barCheckItemColorSimulation";
            this.barCheckItemColorSimulation.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemWindow_CheckedChanged);
            // 
            // barSubItemAbout
            // 
            this.barSubItemAbout.Caption = "帮助";
            this.barSubItemAbout.Id = 45;
            this.barSubItemAbout.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemAbout),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemLanguage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemCheckNewVersion)});
            this.barSubItemAbout.Name = "barSubItemAbout";
            // 
            // barLargeButtonItemAbout
            // 
            this.barLargeButtonItemAbout.Caption = "关于";
            this.barLargeButtonItemAbout.Id = 1;
            this.barLargeButtonItemAbout.Name = "barLargeButtonItemAbout";
            this.barLargeButtonItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemAbout_ItemClick);
            // 
            // barSubItemLanguage
            // 
            this.barSubItemLanguage.Caption = "语言";
            this.barSubItemLanguage.Id = 2;
            this.barSubItemLanguage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemChangeLanZh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemChangeLanEn)});
            this.barSubItemLanguage.Name = "barSubItemLanguage";
            // 
            // barCheckItemChangeLanZh
            // 
            this.barCheckItemChangeLanZh.Caption = "中文";
            this.barCheckItemChangeLanZh.Id = 4;
            this.barCheckItemChangeLanZh.Name = "barCheckItemChangeLanZh";
            this.barCheckItemChangeLanZh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemChangeLan_ItemClick);
            // 
            // barCheckItemChangeLanEn
            // 
            this.barCheckItemChangeLanEn.Caption = "English";
            this.barCheckItemChangeLanEn.Id = 5;
            this.barCheckItemChangeLanEn.Name = "barCheckItemChangeLanEn";
            this.barCheckItemChangeLanEn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckItemChangeLan_ItemClick);
            // 
            // barLargeButtonItemCheckNewVersion
            // 
            this.barLargeButtonItemCheckNewVersion.Caption = "检测新版本";
            this.barLargeButtonItemCheckNewVersion.Id = 3;
            this.barLargeButtonItemCheckNewVersion.Name = "barLargeButtonItemCheckNewVersion";
            this.barLargeButtonItemCheckNewVersion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemCheckNewVersion_ItemClick);
            // 
            // bar8
            // 
            this.bar8.BarName = "Custom 3";
            this.bar8.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar8.DockCol = 0;
            this.bar8.DockRow = 0;
            this.bar8.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar8.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemConnectionStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemInstrumentModel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemSerialNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemFilePath)});
            this.bar8.OptionsBar.AllowQuickCustomization = false;
            this.bar8.OptionsBar.DisableClose = true;
            this.bar8.OptionsBar.DrawDragBorder = false;
            this.bar8.OptionsBar.UseWholeRow = true;
            this.bar8.Text = "Custom 3";
            // 
            // barStaticItemConnectionStatus
            // 
            this.barStaticItemConnectionStatus.Caption = "设备已连接";
            this.barStaticItemConnectionStatus.Id = 49;
            this.barStaticItemConnectionStatus.Name = "barStaticItemConnectionStatus";
            this.barStaticItemConnectionStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarStaticItemConnectionStatus_ItemClick);
            // 
            // barStaticItemInstrumentModel
            // 
            this.barStaticItemInstrumentModel.Caption = "仪器型号：--";
            this.barStaticItemInstrumentModel.Id = 50;
            this.barStaticItemInstrumentModel.Name = "barStaticItemInstrumentModel";
            // 
            // barStaticItemSerialNumber
            // 
            this.barStaticItemSerialNumber.Caption = "SN：--";
            this.barStaticItemSerialNumber.Id = 51;
            this.barStaticItemSerialNumber.Name = "barStaticItemSerialNumber";
            // 
            // barStaticItemFilePath
            // 
            this.barStaticItemFilePath.Caption = "路径：未保存";
            this.barStaticItemFilePath.Id = 91;
            this.barStaticItemFilePath.Name = "barStaticItemFilePath";
            // 
            // bar9
            // 
            this.bar9.BarName = "Custom 4";
            this.bar9.DockCol = 0;
            this.bar9.DockRow = 1;
            this.bar9.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar9.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemCreateProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemCreateItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemOpenProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemSaveProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemLocalData, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemCloudData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemFindNearColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemAsTarget),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemBlackCalibration, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemWhiteCalibration),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemMeasureTarget),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemMeasureSample)});
            this.bar9.OptionsBar.AllowQuickCustomization = false;
            this.bar9.OptionsBar.DisableClose = true;
            this.bar9.OptionsBar.UseWholeRow = true;
            this.bar9.Text = "Custom 4";
            // 
            // barLargeButtonItemOpenProject
            // 
            this.barLargeButtonItemOpenProject.Caption = "打开工程";
            this.barLargeButtonItemOpenProject.Id = 29;
            this.barLargeButtonItemOpenProject.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemOpenProject.ImageOptions.Image")));
            this.barLargeButtonItemOpenProject.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemOpenProject.ImageOptions.LargeImage")));
            this.barLargeButtonItemOpenProject.Name = "barLargeButtonItemOpenProject";
            this.barLargeButtonItemOpenProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemOpenProject_ItemClick);
            // 
            // barLargeButtonItemSaveProject
            // 
            this.barLargeButtonItemSaveProject.Caption = "保存工程";
            this.barLargeButtonItemSaveProject.Id = 30;
            this.barLargeButtonItemSaveProject.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemSaveProject.ImageOptions.Image")));
            this.barLargeButtonItemSaveProject.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemSaveProject.ImageOptions.LargeImage")));
            this.barLargeButtonItemSaveProject.Name = "barLargeButtonItemSaveProject";
            this.barLargeButtonItemSaveProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemSaveProject_ItemClick);
            // 
            // barLargeButtonItemLocalData
            // 
            this.barLargeButtonItemLocalData.Caption = "本地数据";
            this.barLargeButtonItemLocalData.Id = 33;
            this.barLargeButtonItemLocalData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemLocalData.ImageOptions.Image")));
            this.barLargeButtonItemLocalData.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemLocalData.ImageOptions.LargeImage")));
            this.barLargeButtonItemLocalData.Name = "barLargeButtonItemLocalData";
            this.barLargeButtonItemLocalData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemLocalData_ItemClick);
            // 
            // barLargeButtonItemCloudData
            // 
            this.barLargeButtonItemCloudData.Caption = "云端数据";
            this.barLargeButtonItemCloudData.Id = 103;
            this.barLargeButtonItemCloudData.ImageOptions.Image = global::Multi_angle_spectrophotometer.Properties.Resources.loadtheme_32x32;
            this.barLargeButtonItemCloudData.ImageOptions.LargeImage = global::Multi_angle_spectrophotometer.Properties.Resources.loadtheme_32x32;
            this.barLargeButtonItemCloudData.Name = "barLargeButtonItemCloudData";
            this.barLargeButtonItemCloudData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemCloudData_ItemClick);
            // 
            // barLargeButtonItemFindNearColor
            // 
            this.barLargeButtonItemFindNearColor.Caption = "查找接近色";
            this.barLargeButtonItemFindNearColor.Id = 34;
            this.barLargeButtonItemFindNearColor.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemFindNearColor.ImageOptions.Image")));
            this.barLargeButtonItemFindNearColor.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemFindNearColor.ImageOptions.LargeImage")));
            this.barLargeButtonItemFindNearColor.Name = "barLargeButtonItemFindNearColor";
            this.barLargeButtonItemFindNearColor.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barLargeButtonItemAsTarget
            // 
            this.barLargeButtonItemAsTarget.Caption = "设为标样";
            this.barLargeButtonItemAsTarget.Id = 35;
            this.barLargeButtonItemAsTarget.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemAsTarget.ImageOptions.Image")));
            this.barLargeButtonItemAsTarget.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemAsTarget.ImageOptions.LargeImage")));
            this.barLargeButtonItemAsTarget.Name = "barLargeButtonItemAsTarget";
            this.barLargeButtonItemAsTarget.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemAsTarget_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1415, 79);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 718);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1415, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 79);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 639);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1415, 79);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 639);
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.MenuManager = this.barManager1;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelItemList,
            this.panelContainer2,
            this.dockPanelTargetData,
            this.panelContainer3});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl",
            "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
            "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
            // 
            // dockPanelItemList
            // 
            this.dockPanelItemList.Controls.Add(this.dockPanel1_Container);
            this.dockPanelItemList.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelItemList.ID = new System.Guid("e23fc3e9-3832-47bf-bdfb-3a0b08e56dda");
            this.dockPanelItemList.Location = new System.Drawing.Point(0, 79);
            this.dockPanelItemList.Name = "dockPanelItemList";
            this.dockPanelItemList.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanelItemList.Size = new System.Drawing.Size(200, 639);
            this.dockPanelItemList.Text = "项目列表";
            this.dockPanelItemList.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.DockPanel_VisibilityChanged);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.treeListItem);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(193, 610);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // treeListItem
            // 
            this.treeListItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListItem.Location = new System.Drawing.Point(0, 0);
            this.treeListItem.MenuManager = this.barManager1;
            this.treeListItem.Name = "treeListItem";
            this.treeListItem.OptionsMenu.ShowExpandCollapseItems = false;
            this.treeListItem.OptionsSelection.SelectNodesOnRightClick = true;
            this.treeListItem.Size = new System.Drawing.Size(193, 610);
            this.treeListItem.TabIndex = 0;
            this.treeListItem.SelectionChanged += new System.EventHandler(this.TreeListItem_SelectionChanged);
            this.treeListItem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TreeListItem_MouseClick);
            // 
            // panelContainer2
            // 
            this.panelContainer2.Controls.Add(this.dockPanelDataDetails);
            this.panelContainer2.Controls.Add(this.panelContainer4);
            this.panelContainer2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelContainer2.ID = new System.Guid("aa27a3f1-f393-4a9b-a2d0-4b041a4e0a5a");
            this.panelContainer2.Location = new System.Drawing.Point(872, 79);
            this.panelContainer2.Name = "panelContainer2";
            this.panelContainer2.OriginalSize = new System.Drawing.Size(543, 200);
            this.panelContainer2.Size = new System.Drawing.Size(543, 639);
            this.panelContainer2.Text = "panelContainer2";
            // 
            // dockPanelDataDetails
            // 
            this.dockPanelDataDetails.Controls.Add(this.dockPanel3_Container);
            this.dockPanelDataDetails.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelDataDetails.ID = new System.Guid("33fc98ff-27ae-4623-8f42-cda0ce2e3335");
            this.dockPanelDataDetails.Location = new System.Drawing.Point(0, 0);
            this.dockPanelDataDetails.Name = "dockPanelDataDetails";
            this.dockPanelDataDetails.OriginalSize = new System.Drawing.Size(543, 248);
            this.dockPanelDataDetails.Size = new System.Drawing.Size(543, 252);
            this.dockPanelDataDetails.Text = "数据详情";
            this.dockPanelDataDetails.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.DockPanel_VisibilityChanged);
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Controls.Add(this.gridControlDataDetails);
            this.dockPanel3_Container.Location = new System.Drawing.Point(4, 26);
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            this.dockPanel3_Container.Size = new System.Drawing.Size(536, 222);
            this.dockPanel3_Container.TabIndex = 0;
            // 
            // gridControlDataDetails
            // 
            this.gridControlDataDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDataDetails.Location = new System.Drawing.Point(0, 0);
            this.gridControlDataDetails.MainView = this.gridViewDataDetails;
            this.gridControlDataDetails.MenuManager = this.barManager1;
            this.gridControlDataDetails.Name = "gridControlDataDetails";
            this.gridControlDataDetails.Size = new System.Drawing.Size(536, 222);
            this.gridControlDataDetails.TabIndex = 0;
            this.gridControlDataDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDataDetails});
            // 
            // gridViewDataDetails
            // 
            this.gridViewDataDetails.GridControl = this.gridControlDataDetails;
            this.gridViewDataDetails.Name = "gridViewDataDetails";
            this.gridViewDataDetails.OptionsBehavior.Editable = false;
            this.gridViewDataDetails.OptionsCustomization.AllowFilter = false;
            this.gridViewDataDetails.OptionsCustomization.AllowSort = false;
            this.gridViewDataDetails.OptionsView.ShowGroupPanel = false;
            // 
            // panelContainer4
            // 
            this.panelContainer4.ActiveChild = this.dockPanelColorSimulation;
            this.panelContainer4.Controls.Add(this.dockPanelImageColorDiff);
            this.panelContainer4.Controls.Add(this.dockPanelImageColorCoordinateLab);
            this.panelContainer4.Controls.Add(this.dockPanelImageColorCoordinateXY);
            this.panelContainer4.Controls.Add(this.dockPanelColorSimulation);
            this.panelContainer4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelContainer4.FloatVertical = true;
            this.panelContainer4.ID = new System.Guid("9323a9a4-1af0-4850-9dc4-0255ac937b37");
            this.panelContainer4.Location = new System.Drawing.Point(0, 252);
            this.panelContainer4.Name = "panelContainer4";
            this.panelContainer4.OriginalSize = new System.Drawing.Size(543, 382);
            this.panelContainer4.Size = new System.Drawing.Size(543, 387);
            this.panelContainer4.Tabbed = true;
            this.panelContainer4.Text = "panelContainer4";
            // 
            // dockPanelColorSimulation
            // 
            this.dockPanelColorSimulation.Controls.Add(this.dockPanel11_Container);
            this.dockPanelColorSimulation.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelColorSimulation.ID = new System.Guid("35a7e636-5886-4444-b3b2-6b18a2b1b3e4");
            this.dockPanelColorSimulation.Location = new System.Drawing.Point(4, 26);
            this.dockPanelColorSimulation.Name = "dockPanelColorSimulation";
            this.dockPanelColorSimulation.OriginalSize = new System.Drawing.Size(536, 326);
            this.dockPanelColorSimulation.Size = new System.Drawing.Size(536, 331);
            this.dockPanelColorSimulation.Text = "色彩仿真";
            this.dockPanelColorSimulation.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.DockPanel_VisibilityChanged);
            // 
            // dockPanel11_Container
            // 
            this.dockPanel11_Container.Controls.Add(this.tablePanel);
            this.dockPanel11_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel11_Container.Name = "dockPanel11_Container";
            this.dockPanel11_Container.Size = new System.Drawing.Size(536, 331);
            this.dockPanel11_Container.TabIndex = 0;
            // 
            // tablePanel
            // 
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel.Location = new System.Drawing.Point(0, 0);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Size = new System.Drawing.Size(536, 331);
            this.tablePanel.TabIndex = 0;
            this.tablePanel.UseSkinIndents = true;
            // 
            // dockPanelImageColorDiff
            // 
            this.dockPanelImageColorDiff.Controls.Add(this.dockPanel9_Container);
            this.dockPanelImageColorDiff.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelImageColorDiff.FloatVertical = true;
            this.dockPanelImageColorDiff.ID = new System.Guid("1092f568-7e95-4550-8ee6-75e61245ffc0");
            this.dockPanelImageColorDiff.Location = new System.Drawing.Point(4, 26);
            this.dockPanelImageColorDiff.Name = "dockPanelImageColorDiff";
            this.dockPanelImageColorDiff.OriginalSize = new System.Drawing.Size(536, 326);
            this.dockPanelImageColorDiff.Size = new System.Drawing.Size(536, 331);
            this.dockPanelImageColorDiff.Text = "L*a*b*Ch色差图";
            this.dockPanelImageColorDiff.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.DockPanel_VisibilityChanged);
            // 
            // dockPanel9_Container
            // 
            this.dockPanel9_Container.Controls.Add(this.pictureBoxLabColorDiff);
            this.dockPanel9_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel9_Container.Name = "dockPanel9_Container";
            this.dockPanel9_Container.Size = new System.Drawing.Size(536, 331);
            this.dockPanel9_Container.TabIndex = 0;
            // 
            // pictureBoxLabColorDiff
            // 
            this.pictureBoxLabColorDiff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxLabColorDiff.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLabColorDiff.Name = "pictureBoxLabColorDiff";
            this.pictureBoxLabColorDiff.Size = new System.Drawing.Size(536, 331);
            this.pictureBoxLabColorDiff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLabColorDiff.TabIndex = 0;
            this.pictureBoxLabColorDiff.TabStop = false;
            this.pictureBoxLabColorDiff.Resize += new System.EventHandler(this.PictureBoxLabColorDiff_Resize);
            // 
            // dockPanelImageColorCoordinateLab
            // 
            this.dockPanelImageColorCoordinateLab.Controls.Add(this.dockPanel6_Container);
            this.dockPanelImageColorCoordinateLab.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelImageColorCoordinateLab.ID = new System.Guid("cd647fa9-03b8-4ee0-96b6-1d9e377cfd12");
            this.dockPanelImageColorCoordinateLab.Location = new System.Drawing.Point(4, 26);
            this.dockPanelImageColorCoordinateLab.Name = "dockPanelImageColorCoordinateLab";
            this.dockPanelImageColorCoordinateLab.OriginalSize = new System.Drawing.Size(536, 326);
            this.dockPanelImageColorCoordinateLab.Size = new System.Drawing.Size(536, 331);
            this.dockPanelImageColorCoordinateLab.Text = "L*a*b*Ch色坐标";
            this.dockPanelImageColorCoordinateLab.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.DockPanel_VisibilityChanged);
            // 
            // dockPanel6_Container
            // 
            this.dockPanel6_Container.Controls.Add(this.pictureBoxLabCh);
            this.dockPanel6_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel6_Container.Name = "dockPanel6_Container";
            this.dockPanel6_Container.Size = new System.Drawing.Size(536, 331);
            this.dockPanel6_Container.TabIndex = 0;
            // 
            // pictureBoxLabCh
            // 
            this.pictureBoxLabCh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxLabCh.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLabCh.Name = "pictureBoxLabCh";
            this.pictureBoxLabCh.Size = new System.Drawing.Size(536, 331);
            this.pictureBoxLabCh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLabCh.TabIndex = 0;
            this.pictureBoxLabCh.TabStop = false;
            this.pictureBoxLabCh.Resize += new System.EventHandler(this.PictureBoxLabCh_Resize);
            // 
            // dockPanelImageColorCoordinateXY
            // 
            this.dockPanelImageColorCoordinateXY.Controls.Add(this.dockPanel10_Container);
            this.dockPanelImageColorCoordinateXY.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelImageColorCoordinateXY.ID = new System.Guid("4696366d-c258-4eb8-8673-b543f286a9ae");
            this.dockPanelImageColorCoordinateXY.Location = new System.Drawing.Point(4, 26);
            this.dockPanelImageColorCoordinateXY.Name = "dockPanelImageColorCoordinateXY";
            this.dockPanelImageColorCoordinateXY.OriginalSize = new System.Drawing.Size(536, 326);
            this.dockPanelImageColorCoordinateXY.Size = new System.Drawing.Size(536, 331);
            this.dockPanelImageColorCoordinateXY.Text = "xy色坐标";
            this.dockPanelImageColorCoordinateXY.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.DockPanel_VisibilityChanged);
            // 
            // dockPanel10_Container
            // 
            this.dockPanel10_Container.Controls.Add(this.pictureBoxXY);
            this.dockPanel10_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel10_Container.Name = "dockPanel10_Container";
            this.dockPanel10_Container.Size = new System.Drawing.Size(536, 331);
            this.dockPanel10_Container.TabIndex = 0;
            // 
            // pictureBoxXY
            // 
            this.pictureBoxXY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxXY.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxXY.Name = "pictureBoxXY";
            this.pictureBoxXY.Size = new System.Drawing.Size(536, 331);
            this.pictureBoxXY.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxXY.TabIndex = 0;
            this.pictureBoxXY.TabStop = false;
            this.pictureBoxXY.Resize += new System.EventHandler(this.PictureBoxXY_Resize);
            // 
            // dockPanelTargetData
            // 
            this.dockPanelTargetData.Controls.Add(this.dockPanel2_Container);
            this.dockPanelTargetData.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanelTargetData.FloatVertical = true;
            this.dockPanelTargetData.ID = new System.Guid("7b03617f-ae9b-4c0c-bff6-54c4d9976b7e");
            this.dockPanelTargetData.Location = new System.Drawing.Point(200, 79);
            this.dockPanelTargetData.Name = "dockPanelTargetData";
            this.dockPanelTargetData.OriginalSize = new System.Drawing.Size(200, 210);
            this.dockPanelTargetData.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanelTargetData.SavedIndex = 2;
            this.dockPanelTargetData.Size = new System.Drawing.Size(672, 210);
            this.dockPanelTargetData.Text = "标样数据";
            this.dockPanelTargetData.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.DockPanel_VisibilityChanged);
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.gridControlTarget);
            this.dockPanel2_Container.Location = new System.Drawing.Point(3, 26);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(666, 180);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // gridControlTarget
            // 
            this.gridControlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTarget.Location = new System.Drawing.Point(0, 0);
            this.gridControlTarget.MainView = this.gridViewTarget;
            this.gridControlTarget.MenuManager = this.barManager1;
            this.gridControlTarget.Name = "gridControlTarget";
            this.gridControlTarget.Size = new System.Drawing.Size(666, 180);
            this.gridControlTarget.TabIndex = 0;
            this.gridControlTarget.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTarget});
            this.gridControlTarget.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridControlTarget_MouseClick);
            // 
            // gridViewTarget
            // 
            this.gridViewTarget.GridControl = this.gridControlTarget;
            this.gridViewTarget.Name = "gridViewTarget";
            this.gridViewTarget.OptionsBehavior.Editable = false;
            this.gridViewTarget.OptionsCustomization.AllowFilter = false;
            this.gridViewTarget.OptionsCustomization.AllowSort = false;
            this.gridViewTarget.OptionsView.AllowCellMerge = true;
            this.gridViewTarget.OptionsView.ColumnAutoWidth = false;
            this.gridViewTarget.OptionsView.ShowGroupPanel = false;
            this.gridViewTarget.CellMerge += new DevExpress.XtraGrid.Views.Grid.CellMergeEventHandler(this.GridViewTarget_CellMerge);
            this.gridViewTarget.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridViewTarget_RowCellStyle);
            this.gridViewTarget.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewTarget_FocusedRowChanged);
            // 
            // panelContainer3
            // 
            this.panelContainer3.ActiveChild = this.dockPanelChartColorDiff;
            this.panelContainer3.Controls.Add(this.dockPanelChartSpectrum);
            this.panelContainer3.Controls.Add(this.dockPanelChartAbsorbance);
            this.panelContainer3.Controls.Add(this.dockPanelChartColorDiff);
            this.panelContainer3.Controls.Add(this.dockPanelChartKS);
            this.panelContainer3.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelContainer3.ID = new System.Guid("15c045d5-4210-41b7-a706-8f33557de4eb");
            this.panelContainer3.Location = new System.Drawing.Point(200, 473);
            this.panelContainer3.Name = "panelContainer3";
            this.panelContainer3.OriginalSize = new System.Drawing.Size(876, 245);
            this.panelContainer3.Size = new System.Drawing.Size(672, 245);
            this.panelContainer3.Tabbed = true;
            this.panelContainer3.Text = "panelContainer3";
            // 
            // dockPanelChartColorDiff
            // 
            this.dockPanelChartColorDiff.Controls.Add(this.dockPanel7_Container);
            this.dockPanelChartColorDiff.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelChartColorDiff.FloatVertical = true;
            this.dockPanelChartColorDiff.ID = new System.Guid("a42f6d43-2781-4dc4-bdb2-e586627e7ae7");
            this.dockPanelChartColorDiff.Location = new System.Drawing.Point(3, 27);
            this.dockPanelChartColorDiff.Name = "dockPanelChartColorDiff";
            this.dockPanelChartColorDiff.OriginalSize = new System.Drawing.Size(695, 188);
            this.dockPanelChartColorDiff.Size = new System.Drawing.Size(666, 188);
            this.dockPanelChartColorDiff.Text = "色差趋势曲线";
            this.dockPanelChartColorDiff.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.DockPanel_VisibilityChanged);
            // 
            // dockPanel7_Container
            // 
            this.dockPanel7_Container.Controls.Add(this.chartControlColorDiff);
            this.dockPanel7_Container.Controls.Add(this.flowLayoutPanel1);
            this.dockPanel7_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel7_Container.Name = "dockPanel7_Container";
            this.dockPanel7_Container.Size = new System.Drawing.Size(666, 188);
            this.dockPanel7_Container.TabIndex = 0;
            // 
            // chartControlColorDiff
            // 
            xyDiagramColorDiff.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagramColorDiff.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagramColorDiff.EnableAxisXScrolling = true;
            xyDiagramColorDiff.EnableAxisXZooming = true;
            xyDiagramColorDiff.EnableAxisYScrolling = true;
            xyDiagramColorDiff.EnableAxisYZooming = true;
            this.chartControlColorDiff.Diagram = xyDiagramColorDiff;
            this.chartControlColorDiff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlColorDiff.Legend.LegendID = -1;
            this.chartControlColorDiff.Location = new System.Drawing.Point(0, 31);
            this.chartControlColorDiff.Name = "chartControlColorDiff";
            series1.Name = "Series 1";
            series1.SeriesID = 0;
            series1.View = lineSeriesView1;
            this.chartControlColorDiff.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this.chartControlColorDiff.Size = new System.Drawing.Size(666, 157);
            this.chartControlColorDiff.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.comboBoxEditColorDiffFormula);
            this.flowLayoutPanel1.Controls.Add(this.simpleButtonForward);
            this.flowLayoutPanel1.Controls.Add(this.simpleButtonBackward);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(666, 31);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // comboBoxEditColorDiffFormula
            // 
            this.comboBoxEditColorDiffFormula.Location = new System.Drawing.Point(3, 3);
            this.comboBoxEditColorDiffFormula.MenuManager = this.barManager1;
            this.comboBoxEditColorDiffFormula.Name = "comboBoxEditColorDiffFormula";
            this.comboBoxEditColorDiffFormula.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColorDiffFormula.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditColorDiffFormula.TabIndex = 0;
            // 
            // simpleButtonForward
            // 
            this.simpleButtonForward.Location = new System.Drawing.Point(109, 3);
            this.simpleButtonForward.Name = "simpleButtonForward";
            this.simpleButtonForward.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonForward.TabIndex = 1;
            this.simpleButtonForward.Text = "向前";
            this.simpleButtonForward.Click += new System.EventHandler(this.SimpleButtonForward_Click);
            // 
            // simpleButtonBackward
            // 
            this.simpleButtonBackward.Location = new System.Drawing.Point(190, 3);
            this.simpleButtonBackward.Name = "simpleButtonBackward";
            this.simpleButtonBackward.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonBackward.TabIndex = 2;
            this.simpleButtonBackward.Text = "向后";
            this.simpleButtonBackward.Click += new System.EventHandler(this.SimpleButtonBackward_Click);
            // 
            // dockPanelChartSpectrum
            // 
            this.dockPanelChartSpectrum.Controls.Add(this.dockPanel4_Container);
            this.dockPanelChartSpectrum.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelChartSpectrum.ID = new System.Guid("9a497f5c-fc00-4574-902e-1baff7af0670");
            this.dockPanelChartSpectrum.Location = new System.Drawing.Point(3, 27);
            this.dockPanelChartSpectrum.Name = "dockPanelChartSpectrum";
            this.dockPanelChartSpectrum.OriginalSize = new System.Drawing.Size(695, 188);
            this.dockPanelChartSpectrum.Size = new System.Drawing.Size(666, 188);
            this.dockPanelChartSpectrum.Text = "光谱曲线";
            this.dockPanelChartSpectrum.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.DockPanel_VisibilityChanged);
            // 
            // dockPanel4_Container
            // 
            this.dockPanel4_Container.Controls.Add(this.chartControlSpectrum);
            this.dockPanel4_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel4_Container.Name = "dockPanel4_Container";
            this.dockPanel4_Container.Size = new System.Drawing.Size(666, 188);
            this.dockPanel4_Container.TabIndex = 0;
            // 
            // chartControlSpectrum
            // 
            xyDiagramSpectrum.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagramSpectrum.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagramSpectrum.EnableAxisXScrolling = true;
            xyDiagramSpectrum.EnableAxisXZooming = true;
            xyDiagramSpectrum.EnableAxisYScrolling = true;
            xyDiagramSpectrum.EnableAxisYZooming = true;
            this.chartControlSpectrum.Diagram = xyDiagramSpectrum;
            this.chartControlSpectrum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlSpectrum.Legend.LegendID = -1;
            this.chartControlSpectrum.Location = new System.Drawing.Point(0, 0);
            this.chartControlSpectrum.Name = "chartControlSpectrum";
            series2.Name = "Series 1";
            series2.SeriesID = 0;
            series2.View = lineSeriesView2;
            this.chartControlSpectrum.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            this.chartControlSpectrum.Size = new System.Drawing.Size(666, 188);
            this.chartControlSpectrum.TabIndex = 0;
            // 
            // dockPanelChartAbsorbance
            // 
            this.dockPanelChartAbsorbance.Controls.Add(this.controlContainer1);
            this.dockPanelChartAbsorbance.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelChartAbsorbance.ID = new System.Guid("547d8dc9-9869-4f76-ae2e-eefb084d9afd");
            this.dockPanelChartAbsorbance.Location = new System.Drawing.Point(3, 27);
            this.dockPanelChartAbsorbance.Name = "dockPanelChartAbsorbance";
            this.dockPanelChartAbsorbance.OriginalSize = new System.Drawing.Size(695, 188);
            this.dockPanelChartAbsorbance.Size = new System.Drawing.Size(666, 188);
            this.dockPanelChartAbsorbance.Text = "吸光度曲线";
            this.dockPanelChartAbsorbance.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.DockPanel_VisibilityChanged);
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.chartControlAbsorbance);
            this.controlContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(666, 188);
            this.controlContainer1.TabIndex = 0;
            // 
            // chartControlAbsorbance
            // 
            xyDiagramAbsorbance.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagramAbsorbance.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagramAbsorbance.EnableAxisXScrolling = true;
            xyDiagramAbsorbance.EnableAxisXZooming = true;
            xyDiagramAbsorbance.EnableAxisYScrolling = true;
            xyDiagramAbsorbance.EnableAxisYZooming = true;
            this.chartControlAbsorbance.Diagram = xyDiagramAbsorbance;
            this.chartControlAbsorbance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlAbsorbance.Legend.LegendID = -1;
            this.chartControlAbsorbance.Location = new System.Drawing.Point(0, 0);
            this.chartControlAbsorbance.Name = "chartControlAbsorbance";
            series3.Name = "Series 1";
            series3.SeriesID = 0;
            series3.View = lineSeriesView3;
            this.chartControlAbsorbance.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series3};
            this.chartControlAbsorbance.Size = new System.Drawing.Size(666, 188);
            this.chartControlAbsorbance.TabIndex = 0;
            // 
            // dockPanelChartKS
            // 
            this.dockPanelChartKS.Controls.Add(this.dockPanel8_Container);
            this.dockPanelChartKS.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelChartKS.ID = new System.Guid("16fc3a1d-e773-42b2-93c6-5e52732acd91");
            this.dockPanelChartKS.Location = new System.Drawing.Point(3, 27);
            this.dockPanelChartKS.Name = "dockPanelChartKS";
            this.dockPanelChartKS.OriginalSize = new System.Drawing.Size(695, 188);
            this.dockPanelChartKS.Size = new System.Drawing.Size(666, 188);
            this.dockPanelChartKS.Text = "K/S曲线";
            this.dockPanelChartKS.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.DockPanel_VisibilityChanged);
            // 
            // dockPanel8_Container
            // 
            this.dockPanel8_Container.Controls.Add(this.chartControlKS);
            this.dockPanel8_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel8_Container.Name = "dockPanel8_Container";
            this.dockPanel8_Container.Size = new System.Drawing.Size(666, 188);
            this.dockPanel8_Container.TabIndex = 0;
            // 
            // chartControlKS
            // 
            xyDiagramKS.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagramKS.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagramKS.EnableAxisXScrolling = true;
            xyDiagramKS.EnableAxisXZooming = true;
            xyDiagramKS.EnableAxisYScrolling = true;
            xyDiagramKS.EnableAxisYZooming = true;
            this.chartControlKS.Diagram = xyDiagramKS;
            this.chartControlKS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlKS.Legend.LegendID = -1;
            this.chartControlKS.Location = new System.Drawing.Point(0, 0);
            this.chartControlKS.Name = "chartControlKS";
            series4.Name = "Series 1";
            series4.SeriesID = 0;
            series4.View = lineSeriesView4;
            this.chartControlKS.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series4};
            this.chartControlKS.Size = new System.Drawing.Size(666, 188);
            this.chartControlKS.TabIndex = 0;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 57;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "删除";
            this.barButtonItemDelete.Id = 86;
            this.barButtonItemDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemDelete.ImageOptions.Image")));
            this.barButtonItemDelete.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemDelete.ImageOptions.LargeImage")));
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDelete_ItemClick);
            // 
            // barButtonItemModifyRemark
            // 
            this.barButtonItemModifyRemark.Caption = "修改备注";
            this.barButtonItemModifyRemark.Id = 87;
            this.barButtonItemModifyRemark.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemModifyRemark.ImageOptions.Image")));
            this.barButtonItemModifyRemark.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemModifyRemark.ImageOptions.LargeImage")));
            this.barButtonItemModifyRemark.Name = "barButtonItemModifyRemark";
            this.barButtonItemModifyRemark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemModifyRemark_ItemClick);
            // 
            // barButtonItemRename
            // 
            this.barButtonItemRename.Caption = "重命名";
            this.barButtonItemRename.Id = 88;
            this.barButtonItemRename.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemRename.ImageOptions.Image")));
            this.barButtonItemRename.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemRename.ImageOptions.LargeImage")));
            this.barButtonItemRename.Name = "barButtonItemRename";
            this.barButtonItemRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRename_ItemClick);
            // 
            // barButtonItemRenameItem
            // 
            this.barButtonItemRenameItem.Caption = "重命名";
            this.barButtonItemRenameItem.Id = 89;
            this.barButtonItemRenameItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemRenameItem.ImageOptions.Image")));
            this.barButtonItemRenameItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemRenameItem.ImageOptions.LargeImage")));
            this.barButtonItemRenameItem.Name = "barButtonItemRenameItem";
            this.barButtonItemRenameItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRenameItem_ItemClick);
            // 
            // barButtonItemDeleteItem
            // 
            this.barButtonItemDeleteItem.Caption = "删除";
            this.barButtonItemDeleteItem.Id = 90;
            this.barButtonItemDeleteItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemDeleteItem.ImageOptions.Image")));
            this.barButtonItemDeleteItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemDeleteItem.ImageOptions.LargeImage")));
            this.barButtonItemDeleteItem.Name = "barButtonItemDeleteItem";
            this.barButtonItemDeleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDeleteItem_ItemClick);
            // 
            // barLargeButtonItemSaveToLocal
            // 
            this.barLargeButtonItemSaveToLocal.Caption = "数据保存至本地";
            this.barLargeButtonItemSaveToLocal.Id = 93;
            this.barLargeButtonItemSaveToLocal.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemSaveToLocal.ImageOptions.Image")));
            this.barLargeButtonItemSaveToLocal.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemSaveToLocal.ImageOptions.LargeImage")));
            this.barLargeButtonItemSaveToLocal.Name = "barLargeButtonItemSaveToLocal";
            this.barLargeButtonItemSaveToLocal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemSaveToLocal_ItemClick);
            // 
            // barLargeButtonItemDownloadToDevice
            // 
            this.barLargeButtonItemDownloadToDevice.Caption = "下载至仪器";
            this.barLargeButtonItemDownloadToDevice.Id = 94;
            this.barLargeButtonItemDownloadToDevice.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemDownloadToDevice.ImageOptions.Image")));
            this.barLargeButtonItemDownloadToDevice.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemDownloadToDevice.ImageOptions.LargeImage")));
            this.barLargeButtonItemDownloadToDevice.Name = "barLargeButtonItemDownloadToDevice";
            this.barLargeButtonItemDownloadToDevice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLargeButtonItemDownloadToDevice_ItemClick);
            // 
            // barButtonItemExportCurrentSample
            // 
            this.barButtonItemExportCurrentSample.Caption = "导出当前试样";
            this.barButtonItemExportCurrentSample.Id = 95;
            this.barButtonItemExportCurrentSample.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemExportCurrentSample.ImageOptions.Image")));
            this.barButtonItemExportCurrentSample.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemExportCurrentSample.ImageOptions.LargeImage")));
            this.barButtonItemExportCurrentSample.Name = "barButtonItemExportCurrentSample";
            this.barButtonItemExportCurrentSample.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemExportCurrentSample_ItemClick);
            // 
            // barButtonItemExportCurrentStandard
            // 
            this.barButtonItemExportCurrentStandard.Caption = "导出当前标样";
            this.barButtonItemExportCurrentStandard.Id = 96;
            this.barButtonItemExportCurrentStandard.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemExportCurrentStandard.ImageOptions.Image")));
            this.barButtonItemExportCurrentStandard.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemExportCurrentStandard.ImageOptions.LargeImage")));
            this.barButtonItemExportCurrentStandard.Name = "barButtonItemExportCurrentStandard";
            this.barButtonItemExportCurrentStandard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemExportCurrentStandard_ItemClick);
            // 
            // barButtonItemSaveToCloud
            // 
            this.barButtonItemSaveToCloud.Caption = "数据保存至云端";
            this.barButtonItemSaveToCloud.Id = 102;
            this.barButtonItemSaveToCloud.ImageOptions.Image = global::Multi_angle_spectrophotometer.Properties.Resources.loadtheme_16x16;
            this.barButtonItemSaveToCloud.ImageOptions.LargeImage = global::Multi_angle_spectrophotometer.Properties.Resources.loadtheme_16x16;
            this.barButtonItemSaveToCloud.Name = "barButtonItemSaveToCloud";
            this.barButtonItemSaveToCloud.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSaveToCloud_ItemClick);
            // 
            // panelContainer1
            // 
            this.panelContainer1.ChildPanelOrientation = DevExpress.XtraBars.Docking.LayoutOrientation.Vertical;
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelContainer1.ID = new System.Guid("a28e764f-6cfc-477b-b19e-7b8557cb681b");
            this.panelContainer1.Location = new System.Drawing.Point(0, 0);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(200, 200);
            this.panelContainer1.Size = new System.Drawing.Size(644, 382);
            this.panelContainer1.Text = "panelContainer1";
            // 
            // panelControlMain
            // 
            this.panelControlMain.Controls.Add(this.gridControlSample);
            this.panelControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlMain.Location = new System.Drawing.Point(200, 289);
            this.panelControlMain.Name = "panelControlMain";
            this.panelControlMain.Size = new System.Drawing.Size(672, 184);
            this.panelControlMain.TabIndex = 9;
            // 
            // gridControlSample
            // 
            this.gridControlSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSample.Location = new System.Drawing.Point(2, 2);
            this.gridControlSample.MainView = this.gridViewSample;
            this.gridControlSample.MenuManager = this.barManager1;
            this.gridControlSample.Name = "gridControlSample";
            this.gridControlSample.Size = new System.Drawing.Size(668, 180);
            this.gridControlSample.TabIndex = 0;
            this.gridControlSample.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSample});
            this.gridControlSample.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridControlSample_MouseClick);
            // 
            // gridViewSample
            // 
            this.gridViewSample.GridControl = this.gridControlSample;
            this.gridViewSample.Name = "gridViewSample";
            this.gridViewSample.OptionsBehavior.Editable = false;
            this.gridViewSample.OptionsCustomization.AllowFilter = false;
            this.gridViewSample.OptionsCustomization.AllowSort = false;
            this.gridViewSample.OptionsView.AllowCellMerge = true;
            this.gridViewSample.OptionsView.ColumnAutoWidth = false;
            this.gridViewSample.OptionsView.ShowGroupPanel = false;
            this.gridViewSample.CellMerge += new DevExpress.XtraGrid.Views.Grid.CellMergeEventHandler(this.GridViewSample_CellMerge);
            this.gridViewSample.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridViewSample_RowCellStyle);
            this.gridViewSample.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewSample_FocusedRowChanged);
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Custom 2";
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 3";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Custom 3";
            // 
            // bar3
            // 
            this.bar3.BarName = "Custom 4";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 1;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.OptionsBar.MultiLine = true;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Custom 4";
            // 
            // barLargeButtonItem13
            // 
            this.barLargeButtonItem13.Caption = "新建项目";
            this.barLargeButtonItem13.Id = 26;
            this.barLargeButtonItem13.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItem13.ImageOptions.LargeImage")));
            this.barLargeButtonItem13.Name = "barLargeButtonItem13";
            // 
            // barLargeButtonItem8
            // 
            this.barLargeButtonItem8.Caption = "设为标样";
            this.barLargeButtonItem8.Id = 21;
            this.barLargeButtonItem8.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItem8.ImageOptions.LargeImage")));
            this.barLargeButtonItem8.Name = "barLargeButtonItem8";
            // 
            // bar4
            // 
            this.bar4.BarName = "Custom 5";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 2;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar4.Text = "Custom 5";
            // 
            // bar5
            // 
            this.bar5.BarName = "Custom 6";
            this.bar5.DockCol = 0;
            this.bar5.DockRow = 3;
            this.bar5.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar5.Text = "Custom 6";
            // 
            // bar6
            // 
            this.bar6.BarName = "Custom 7";
            this.bar6.DockCol = 0;
            this.bar6.DockRow = 4;
            this.bar6.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar6.Text = "Custom 7";
            // 
            // bar10
            // 
            this.bar10.BarName = "Custom 5";
            this.bar10.DockCol = 0;
            this.bar10.DockRow = 2;
            this.bar10.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar10.Text = "Custom 5";
            // 
            // popupMenuTargetSample
            // 
            this.popupMenuTargetSample.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemSaveToLocal),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveToCloud),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemModifyRemark),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemAsTarget),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemDownloadToDevice),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExportCurrentSample),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExportCurrentStandard)});
            this.popupMenuTargetSample.Manager = this.barManager1;
            this.popupMenuTargetSample.Name = "popupMenuTargetSample";
            // 
            // popupMenuItem
            // 
            this.popupMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRenameItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteItem)});
            this.popupMenuItem.Manager = this.barManager1;
            this.popupMenuItem.Name = "popupMenuItem";
            // 
            // timerCheckCalibrationTime
            // 
            this.timerCheckCalibrationTime.Interval = 10000;
            this.timerCheckCalibrationTime.Tick += new System.EventHandler(this.TimerCheckCalibrationTime_Tick);
            // 
            // timerScanSerialPort
            // 
            this.timerScanSerialPort.Enabled = true;
            this.timerScanSerialPort.Interval = 5000;
            this.timerScanSerialPort.Tick += new System.EventHandler(this.TimerScanSerialPort_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1415, 741);
            this.Controls.Add(this.panelControlMain);
            this.Controls.Add(this.panelContainer3);
            this.Controls.Add(this.dockPanelTargetData);
            this.Controls.Add(this.panelContainer2);
            this.Controls.Add(this.dockPanelItemList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("FormMain.IconOptions.Image")));
            this.Name = "FormMain";
            this.Text = "CYNOVIA QC";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanelItemList.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListItem)).EndInit();
            this.panelContainer2.ResumeLayout(false);
            this.dockPanelDataDetails.ResumeLayout(false);
            this.dockPanel3_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDataDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDataDetails)).EndInit();
            this.panelContainer4.ResumeLayout(false);
            this.dockPanelColorSimulation.ResumeLayout(false);
            this.dockPanel11_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel)).EndInit();
            this.dockPanelImageColorDiff.ResumeLayout(false);
            this.dockPanel9_Container.ResumeLayout(false);
            this.dockPanel9_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabColorDiff)).EndInit();
            this.dockPanelImageColorCoordinateLab.ResumeLayout(false);
            this.dockPanel6_Container.ResumeLayout(false);
            this.dockPanel6_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabCh)).EndInit();
            this.dockPanelImageColorCoordinateXY.ResumeLayout(false);
            this.dockPanel10_Container.ResumeLayout(false);
            this.dockPanel10_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxXY)).EndInit();
            this.dockPanelTargetData.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTarget)).EndInit();
            this.panelContainer3.ResumeLayout(false);
            this.dockPanelChartColorDiff.ResumeLayout(false);
            this.dockPanel7_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagramColorDiff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlColorDiff)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorDiffFormula.Properties)).EndInit();
            this.dockPanelChartSpectrum.ResumeLayout(false);
            this.dockPanel4_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagramSpectrum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlSpectrum)).EndInit();
            this.dockPanelChartAbsorbance.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagramAbsorbance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlAbsorbance)).EndInit();
            this.dockPanelChartKS.ResumeLayout(false);
            this.dockPanel8_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagramKS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlKS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
            this.panelControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTargetSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
