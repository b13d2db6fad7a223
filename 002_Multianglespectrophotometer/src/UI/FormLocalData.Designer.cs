namespace Multi_angle_spectrophotometer.UI
{
    partial class FormLocalData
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLocalData));
			this.groupControlDatabaseInfo = new DevExpress.XtraEditors.GroupControl();
			this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
			this.simpleButtonCreate = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlCurrentOpenDatabaseTitle = new DevExpress.XtraEditors.LabelControl();
			this.labelControlColorLibName = new DevExpress.XtraEditors.LabelControl();
			this.stackPanel2 = new DevExpress.Utils.Layout.StackPanel();
			this.labelControlColorNameTitle = new DevExpress.XtraEditors.LabelControl();
			this.textEditQueryName = new DevExpress.XtraEditors.TextEdit();
			this.labelControlStartDateTitle = new DevExpress.XtraEditors.LabelControl();
			this.dateEditQueryStartTime = new DevExpress.XtraEditors.DateEdit();
			this.labelControlEndDateTitle = new DevExpress.XtraEditors.LabelControl();
			this.dateEditQueryEndTime = new DevExpress.XtraEditors.DateEdit();
			this.simpleButtonQuery = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDownloadToDevice = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCallOutAsTarget = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCallOutAsSample = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.stackPanel3 = new DevExpress.Utils.Layout.StackPanel();
			this.simpleButtonJumpPage = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlJumpPage2 = new DevExpress.XtraEditors.LabelControl();
			this.spinEditJumpPage = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlJumpPage = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonNextPage = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlPage = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonPrevPage = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlRecordCount = new DevExpress.XtraEditors.LabelControl();
			this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.barButtonItemDetail = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControlDatabaseInfo)).BeginInit();
			this.groupControlDatabaseInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
			this.stackPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).BeginInit();
			this.stackPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditQueryName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditQueryStartTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditQueryStartTime.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditQueryEndTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditQueryEndTime.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stackPanel3)).BeginInit();
			this.stackPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditJumpPage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControlDatabaseInfo
			// 
			this.groupControlDatabaseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupControlDatabaseInfo.Controls.Add(this.stackPanel1);
			this.groupControlDatabaseInfo.GroupStyle = DevExpress.Utils.GroupStyle.Card;
			this.groupControlDatabaseInfo.Location = new System.Drawing.Point(12, 12);
			this.groupControlDatabaseInfo.Name = "groupControlDatabaseInfo";
			this.groupControlDatabaseInfo.Size = new System.Drawing.Size(1119, 74);
			this.groupControlDatabaseInfo.TabIndex = 0;
			this.groupControlDatabaseInfo.Text = "数据库信息";
			// 
			// stackPanel1
			// 
			this.stackPanel1.Controls.Add(this.simpleButtonCreate);
			this.stackPanel1.Controls.Add(this.simpleButtonOpen);
			this.stackPanel1.Controls.Add(this.labelControlCurrentOpenDatabaseTitle);
			this.stackPanel1.Controls.Add(this.labelControlColorLibName);
			this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stackPanel1.Location = new System.Drawing.Point(2, 23);
			this.stackPanel1.Name = "stackPanel1";
			this.stackPanel1.Size = new System.Drawing.Size(1115, 49);
			this.stackPanel1.TabIndex = 0;
			this.stackPanel1.UseSkinIndents = true;
			// 
			// simpleButtonCreate
			// 
			this.simpleButtonCreate.Location = new System.Drawing.Point(13, 12);
			this.simpleButtonCreate.Name = "simpleButtonCreate";
			this.simpleButtonCreate.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCreate.TabIndex = 0;
			this.simpleButtonCreate.Text = "新建";
			this.simpleButtonCreate.Click += new System.EventHandler(this.SimpleButtonCreate_Click);
			// 
			// simpleButtonOpen
			// 
			this.simpleButtonOpen.Location = new System.Drawing.Point(92, 12);
			this.simpleButtonOpen.Name = "simpleButtonOpen";
			this.simpleButtonOpen.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOpen.TabIndex = 1;
			this.simpleButtonOpen.Text = "打开";
			this.simpleButtonOpen.Click += new System.EventHandler(this.SimpleButtonOpen_Click);
			// 
			// labelControlCurrentOpenDatabaseTitle
			// 
			this.labelControlCurrentOpenDatabaseTitle.Location = new System.Drawing.Point(171, 17);
			this.labelControlCurrentOpenDatabaseTitle.Name = "labelControlCurrentOpenDatabaseTitle";
			this.labelControlCurrentOpenDatabaseTitle.Size = new System.Drawing.Size(108, 14);
			this.labelControlCurrentOpenDatabaseTitle.TabIndex = 2;
			this.labelControlCurrentOpenDatabaseTitle.Text = "当前打开的数据库：";
			// 
			// labelControlColorLibName
			// 
			this.labelControlColorLibName.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
			this.labelControlColorLibName.Appearance.Options.UseForeColor = true;
			this.labelControlColorLibName.Location = new System.Drawing.Point(283, 17);
			this.labelControlColorLibName.Name = "labelControlColorLibName";
			this.labelControlColorLibName.Size = new System.Drawing.Size(68, 14);
			this.labelControlColorLibName.TabIndex = 3;
			this.labelControlColorLibName.Text = "Color-Bak.db";
			// 
			// stackPanel2
			// 
			this.stackPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.stackPanel2.Controls.Add(this.labelControlColorNameTitle);
			this.stackPanel2.Controls.Add(this.textEditQueryName);
			this.stackPanel2.Controls.Add(this.labelControlStartDateTitle);
			this.stackPanel2.Controls.Add(this.dateEditQueryStartTime);
			this.stackPanel2.Controls.Add(this.labelControlEndDateTitle);
			this.stackPanel2.Controls.Add(this.dateEditQueryEndTime);
			this.stackPanel2.Controls.Add(this.simpleButtonQuery);
			this.stackPanel2.Controls.Add(this.simpleButtonDownloadToDevice);
			this.stackPanel2.Controls.Add(this.simpleButtonCallOutAsTarget);
			this.stackPanel2.Controls.Add(this.simpleButtonCallOutAsSample);
			this.stackPanel2.Location = new System.Drawing.Point(12, 92);
			this.stackPanel2.Name = "stackPanel2";
			this.stackPanel2.Size = new System.Drawing.Size(1119, 50);
			this.stackPanel2.TabIndex = 1;
			this.stackPanel2.UseSkinIndents = true;
			// 
			// labelControlColorNameTitle
			// 
			this.labelControlColorNameTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.labelControlColorNameTitle.Appearance.Options.UseFont = true;
			this.labelControlColorNameTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlColorNameTitle.Location = new System.Drawing.Point(23, 15);
			this.labelControlColorNameTitle.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
			this.labelControlColorNameTitle.Name = "labelControlColorNameTitle";
			this.labelControlColorNameTitle.Size = new System.Drawing.Size(64, 19);
			this.labelControlColorNameTitle.TabIndex = 0;
			this.labelControlColorNameTitle.Text = "色彩名称";
			// 
			// textEditQueryName
			// 
			this.textEditQueryName.Location = new System.Drawing.Point(101, 14);
			this.textEditQueryName.Name = "textEditQueryName";
			this.textEditQueryName.Properties.EditValueChanged += new System.EventHandler(this.TextEditQueryName_EditValueChanged);
			this.textEditQueryName.Size = new System.Drawing.Size(100, 20);
			this.textEditQueryName.TabIndex = 1;
			// 
			// labelControlStartDateTitle
			// 
			this.labelControlStartDateTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.labelControlStartDateTitle.Appearance.Options.UseFont = true;
			this.labelControlStartDateTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlStartDateTitle.Location = new System.Drawing.Point(215, 15);
			this.labelControlStartDateTitle.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
			this.labelControlStartDateTitle.Name = "labelControlStartDateTitle";
			this.labelControlStartDateTitle.Size = new System.Drawing.Size(64, 19);
			this.labelControlStartDateTitle.TabIndex = 2;
			this.labelControlStartDateTitle.Text = "开始日期";
			// 
			// dateEditQueryStartTime
			// 
			this.dateEditQueryStartTime.EditValue = null;
			this.dateEditQueryStartTime.Location = new System.Drawing.Point(293, 14);
			this.dateEditQueryStartTime.Name = "dateEditQueryStartTime";
			this.dateEditQueryStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditQueryStartTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditQueryStartTime.Properties.DateTimeChanged += new System.EventHandler(this.DateEditQueryStartTime_DateTimeChanged);
			this.dateEditQueryStartTime.Size = new System.Drawing.Size(100, 20);
			this.dateEditQueryStartTime.TabIndex = 3;
			// 
			// labelControlEndDateTitle
			// 
			this.labelControlEndDateTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.labelControlEndDateTitle.Appearance.Options.UseFont = true;
			this.labelControlEndDateTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlEndDateTitle.Location = new System.Drawing.Point(407, 15);
			this.labelControlEndDateTitle.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
			this.labelControlEndDateTitle.Name = "labelControlEndDateTitle";
			this.labelControlEndDateTitle.Size = new System.Drawing.Size(64, 19);
			this.labelControlEndDateTitle.TabIndex = 4;
			this.labelControlEndDateTitle.Text = "截止日期";
			// 
			// dateEditQueryEndTime
			// 
			this.dateEditQueryEndTime.EditValue = null;
			this.dateEditQueryEndTime.Location = new System.Drawing.Point(485, 14);
			this.dateEditQueryEndTime.Name = "dateEditQueryEndTime";
			this.dateEditQueryEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditQueryEndTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditQueryEndTime.Properties.DateTimeChanged += new System.EventHandler(this.DateEditQueryEndTime_DateTimeChanged);
			this.dateEditQueryEndTime.Size = new System.Drawing.Size(100, 20);
			this.dateEditQueryEndTime.TabIndex = 5;
			// 
			// simpleButtonQuery
			// 
			this.simpleButtonQuery.Location = new System.Drawing.Point(589, 13);
			this.simpleButtonQuery.Name = "simpleButtonQuery";
			this.simpleButtonQuery.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonQuery.TabIndex = 6;
			this.simpleButtonQuery.Text = "查询";
			this.simpleButtonQuery.Click += new System.EventHandler(this.SimpleButtonQuery_Click);
			// 
			// simpleButtonDownloadToDevice
			// 
			this.simpleButtonDownloadToDevice.AutoSize = true;
			this.simpleButtonDownloadToDevice.Location = new System.Drawing.Point(668, 13);
			this.simpleButtonDownloadToDevice.Name = "simpleButtonDownloadToDevice";
			this.simpleButtonDownloadToDevice.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.simpleButtonDownloadToDevice.Size = new System.Drawing.Size(79, 22);
			this.simpleButtonDownloadToDevice.TabIndex = 9;
			this.simpleButtonDownloadToDevice.Text = "下载至仪器";
			this.simpleButtonDownloadToDevice.Click += new System.EventHandler(this.SimpleButtonDownloadToDevice_Click);
			// 
			// simpleButtonCallOutAsTarget
			// 
			this.simpleButtonCallOutAsTarget.AutoSize = true;
			this.simpleButtonCallOutAsTarget.Location = new System.Drawing.Point(751, 13);
			this.simpleButtonCallOutAsTarget.Name = "simpleButtonCallOutAsTarget";
			this.simpleButtonCallOutAsTarget.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.simpleButtonCallOutAsTarget.Size = new System.Drawing.Size(91, 22);
			this.simpleButtonCallOutAsTarget.TabIndex = 7;
			this.simpleButtonCallOutAsTarget.Text = "调出作为标样";
			this.simpleButtonCallOutAsTarget.Click += new System.EventHandler(this.SimpleButtonCallOutAsTarget_Click);
			// 
			// simpleButtonCallOutAsSample
			// 
			this.simpleButtonCallOutAsSample.AutoSize = true;
			this.simpleButtonCallOutAsSample.Location = new System.Drawing.Point(846, 13);
			this.simpleButtonCallOutAsSample.Name = "simpleButtonCallOutAsSample";
			this.simpleButtonCallOutAsSample.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.simpleButtonCallOutAsSample.Size = new System.Drawing.Size(91, 22);
			this.simpleButtonCallOutAsSample.TabIndex = 8;
			this.simpleButtonCallOutAsSample.Text = "调出作为试样";
			this.simpleButtonCallOutAsSample.Click += new System.EventHandler(this.SimpleButtonCallOutAsSample_Click);
			// 
			// gridControl
			// 
			this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl.Location = new System.Drawing.Point(12, 148);
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.Size = new System.Drawing.Size(1119, 347);
			this.gridControl.TabIndex = 2;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
			this.gridControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridControl_MouseClick);
			this.gridControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridControl_MouseDoubleClick);
			// 
			// gridView
			// 
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowSort = false;
			this.gridView.OptionsView.AllowCellMerge = true;
			this.gridView.OptionsView.ColumnAutoWidth = false;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.CellMerge += new DevExpress.XtraGrid.Views.Grid.CellMergeEventHandler(this.GridView_CellMerge);
			this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridView_RowCellStyle);
			this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_FocusedRowChanged);
			// 
			// stackPanel3
			// 
			this.stackPanel3.Controls.Add(this.simpleButtonJumpPage);
			this.stackPanel3.Controls.Add(this.labelControlJumpPage2);
			this.stackPanel3.Controls.Add(this.spinEditJumpPage);
			this.stackPanel3.Controls.Add(this.labelControlJumpPage);
			this.stackPanel3.Controls.Add(this.simpleButtonNextPage);
			this.stackPanel3.Controls.Add(this.labelControlPage);
			this.stackPanel3.Controls.Add(this.simpleButtonPrevPage);
			this.stackPanel3.Controls.Add(this.labelControlRecordCount);
			this.stackPanel3.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
			this.stackPanel3.Location = new System.Drawing.Point(12, 507);
			this.stackPanel3.Name = "stackPanel3";
			this.stackPanel3.Size = new System.Drawing.Size(1117, 41);
			this.stackPanel3.TabIndex = 3;
			this.stackPanel3.UseSkinIndents = true;
			// 
			// simpleButtonJumpPage
			// 
			this.simpleButtonJumpPage.AutoSize = true;
			this.simpleButtonJumpPage.Location = new System.Drawing.Point(1004, 9);
			this.simpleButtonJumpPage.MaximumSize = new System.Drawing.Size(200, 0);
			this.simpleButtonJumpPage.MinimumSize = new System.Drawing.Size(100, 0);
			this.simpleButtonJumpPage.Name = "simpleButtonJumpPage";
			this.simpleButtonJumpPage.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
			this.simpleButtonJumpPage.Size = new System.Drawing.Size(100, 22);
			this.simpleButtonJumpPage.TabIndex = 0;
			this.simpleButtonJumpPage.Text = "确定跳转";
			this.simpleButtonJumpPage.Click += new System.EventHandler(this.SimpleButtonJumpPage_Click);
			// 
			// labelControlJumpPage2
			// 
			this.labelControlJumpPage2.Location = new System.Drawing.Point(988, 13);
			this.labelControlJumpPage2.Name = "labelControlJumpPage2";
			this.labelControlJumpPage2.Size = new System.Drawing.Size(12, 14);
			this.labelControlJumpPage2.TabIndex = 1;
			this.labelControlJumpPage2.Text = "页";
			// 
			// spinEditJumpPage
			// 
			this.spinEditJumpPage.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinEditJumpPage.Location = new System.Drawing.Point(926, 10);
			this.spinEditJumpPage.Name = "spinEditJumpPage";
			this.spinEditJumpPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditJumpPage.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.spinEditJumpPage.Properties.IsFloatValue = false;
			this.spinEditJumpPage.Properties.MaskSettings.Set("mask", "N00");
			this.spinEditJumpPage.Properties.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this.spinEditJumpPage.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spinEditJumpPage.Size = new System.Drawing.Size(58, 20);
			this.spinEditJumpPage.TabIndex = 2;
			// 
			// labelControlJumpPage
			// 
			this.labelControlJumpPage.Location = new System.Drawing.Point(874, 13);
			this.labelControlJumpPage.Name = "labelControlJumpPage";
			this.labelControlJumpPage.Size = new System.Drawing.Size(48, 14);
			this.labelControlJumpPage.TabIndex = 3;
			this.labelControlJumpPage.Text = "跳转到第";
			// 
			// simpleButtonNextPage
			// 
			this.simpleButtonNextPage.AutoSize = true;
			this.simpleButtonNextPage.Location = new System.Drawing.Point(795, 9);
			this.simpleButtonNextPage.MaximumSize = new System.Drawing.Size(200, 0);
			this.simpleButtonNextPage.MinimumSize = new System.Drawing.Size(75, 0);
			this.simpleButtonNextPage.Name = "simpleButtonNextPage";
			this.simpleButtonNextPage.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
			this.simpleButtonNextPage.Size = new System.Drawing.Size(75, 22);
			this.simpleButtonNextPage.TabIndex = 4;
			this.simpleButtonNextPage.Text = " 下一页";
			this.simpleButtonNextPage.Click += new System.EventHandler(this.SimpleButtonNextPage_Click);
			// 
			// labelControlPage
			// 
			this.labelControlPage.Location = new System.Drawing.Point(748, 13);
			this.labelControlPage.Name = "labelControlPage";
			this.labelControlPage.Size = new System.Drawing.Size(43, 14);
			this.labelControlPage.TabIndex = 5;
			this.labelControlPage.Text = "第1/1页";
			// 
			// simpleButtonPrevPage
			// 
			this.simpleButtonPrevPage.AutoSize = true;
			this.simpleButtonPrevPage.Location = new System.Drawing.Point(669, 9);
			this.simpleButtonPrevPage.MaximumSize = new System.Drawing.Size(200, 0);
			this.simpleButtonPrevPage.MinimumSize = new System.Drawing.Size(75, 0);
			this.simpleButtonPrevPage.Name = "simpleButtonPrevPage";
			this.simpleButtonPrevPage.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
			this.simpleButtonPrevPage.Size = new System.Drawing.Size(75, 22);
			this.simpleButtonPrevPage.TabIndex = 6;
			this.simpleButtonPrevPage.Text = "上一页";
			this.simpleButtonPrevPage.Click += new System.EventHandler(this.SimpleButtonPrevPage_Click);
			// 
			// labelControlRecordCount
			// 
			this.labelControlRecordCount.Location = new System.Drawing.Point(610, 13);
			this.labelControlRecordCount.Name = "labelControlRecordCount";
			this.labelControlRecordCount.Size = new System.Drawing.Size(55, 14);
			this.labelControlRecordCount.TabIndex = 7;
			this.labelControlRecordCount.Text = "共n条记录";
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDetail),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete)});
			this.popupMenu.Manager = this.barManager1;
			this.popupMenu.Name = "popupMenu";
			// 
			// barButtonItemDetail
			// 
			this.barButtonItemDetail.Caption = "查看详情";
			this.barButtonItemDetail.Id = 1;
			this.barButtonItemDetail.Name = "barButtonItemDetail";
			this.barButtonItemDetail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDetail_ItemClick);
			// 
			// barButtonItemDelete
			// 
			this.barButtonItemDelete.Caption = "删除";
			this.barButtonItemDelete.Id = 0;
			this.barButtonItemDelete.Name = "barButtonItemDelete";
			this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDelete_ItemClick);
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemDelete,
            this.barButtonItemDetail});
			this.barManager1.MaxItemId = 2;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(1143, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 560);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(1143, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 560);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(1143, 0);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 560);
			// 
			// FormLocalData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1143, 560);
			this.Controls.Add(this.stackPanel3);
			this.Controls.Add(this.gridControl);
			this.Controls.Add(this.stackPanel2);
			this.Controls.Add(this.groupControlDatabaseInfo);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("FormLocalData.IconOptions.Image")));
			this.Name = "FormLocalData";
			this.Text = "本地数据";
			((System.ComponentModel.ISupportInitialize)(this.groupControlDatabaseInfo)).EndInit();
			this.groupControlDatabaseInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
			this.stackPanel1.ResumeLayout(false);
			this.stackPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).EndInit();
			this.stackPanel2.ResumeLayout(false);
			this.stackPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditQueryName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditQueryStartTime.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditQueryStartTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditQueryEndTime.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditQueryEndTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stackPanel3)).EndInit();
			this.stackPanel3.ResumeLayout(false);
			this.stackPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditJumpPage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonDownloadToDevice;
        private DevExpress.XtraEditors.SpinEdit spinEditJumpPage;
        private DevExpress.XtraEditors.GroupControl groupControlDatabaseInfo;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
        private DevExpress.XtraEditors.LabelControl labelControlCurrentOpenDatabaseTitle;
        private DevExpress.XtraEditors.LabelControl labelControlColorLibName;
        private DevExpress.Utils.Layout.StackPanel stackPanel2;
        private DevExpress.XtraEditors.LabelControl labelControlColorNameTitle;
        private DevExpress.XtraEditors.TextEdit textEditQueryName;
        private DevExpress.XtraEditors.LabelControl labelControlStartDateTitle;
        private DevExpress.XtraEditors.DateEdit dateEditQueryStartTime;
        private DevExpress.XtraEditors.LabelControl labelControlEndDateTitle;
        private DevExpress.XtraEditors.DateEdit dateEditQueryEndTime;
        private DevExpress.XtraEditors.SimpleButton simpleButtonQuery;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCallOutAsTarget;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCallOutAsSample;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.Utils.Layout.StackPanel stackPanel3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonJumpPage;
        private DevExpress.XtraEditors.LabelControl labelControlJumpPage2;
        private DevExpress.XtraEditors.LabelControl labelControlJumpPage;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNextPage;
        private DevExpress.XtraEditors.LabelControl labelControlPage;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPrevPage;
        private DevExpress.XtraEditors.LabelControl labelControlRecordCount;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDetail;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
