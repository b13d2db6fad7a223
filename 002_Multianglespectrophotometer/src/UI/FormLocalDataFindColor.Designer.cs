namespace Multi_angle_spectrophotometer.UI
{
    partial class FormLocalDataFindColor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLocalDataFindColor));
            this.groupControlDatabaseInfo = new DevExpress.XtraEditors.GroupControl();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlCurrentOpenDatabaseTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorLibName = new DevExpress.XtraEditors.LabelControl();
            this.groupControlFindColorResultList = new DevExpress.XtraEditors.GroupControl();
            this.gridControlFindColorResultList = new DevExpress.XtraGrid.GridControl();
            this.gridViewFindColorResultList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControlComparisonResults = new DevExpress.XtraEditors.GroupControl();
            this.gridControlComparisonResults = new DevExpress.XtraGrid.GridControl();
            this.gridViewComparisonResults = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControlFindCount = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonDeviceSetting = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditFindCount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFindCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.radioButtonColorAndEffect = new System.Windows.Forms.RadioButton();
            this.radioButtonColor = new System.Windows.Forms.RadioButton();
            this.labelControlCo = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCv = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSg = new DevExpress.XtraEditors.LabelControl();
            this.labelControlB = new DevExpress.XtraEditors.LabelControl();
            this.labelControlA = new DevExpress.XtraEditors.LabelControl();
            this.labelControlL = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditGeometricConditions = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlGeometricConditions = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditColorDiffFormula = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlColorDiffFormula = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonFindColor = new DevExpress.XtraEditors.SimpleButton();
            this.radioButtonAngle15 = new System.Windows.Forms.RadioButton();
            this.radioButtonAngle45 = new System.Windows.Forms.RadioButton();
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButtonSelectTarget = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMeasureTarget = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemDownloadToDevice = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCallOutAsTarget = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCallOutAsSample = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDatabaseInfo)).BeginInit();
            this.groupControlDatabaseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFindColorResultList)).BeginInit();
            this.groupControlFindColorResultList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFindColorResultList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFindColorResultList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlComparisonResults)).BeginInit();
            this.groupControlComparisonResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlComparisonResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewComparisonResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFindCount)).BeginInit();
            this.panelControlFindCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFindCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeometricConditions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorDiffFormula.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControlDatabaseInfo
            // 
            this.groupControlDatabaseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlDatabaseInfo.Controls.Add(this.stackPanel1);
            this.groupControlDatabaseInfo.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.groupControlDatabaseInfo.Location = new System.Drawing.Point(12, 4);
            this.groupControlDatabaseInfo.Name = "groupControlDatabaseInfo";
            this.groupControlDatabaseInfo.Size = new System.Drawing.Size(856, 82);
            this.groupControlDatabaseInfo.TabIndex = 1;
            this.groupControlDatabaseInfo.Text = "数据库信息";
            // 
            // stackPanel1
            // 
            this.stackPanel1.Controls.Add(this.simpleButtonOpen);
            this.stackPanel1.Controls.Add(this.labelControlCurrentOpenDatabaseTitle);
            this.stackPanel1.Controls.Add(this.labelControlColorLibName);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel1.Location = new System.Drawing.Point(2, 23);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(852, 57);
            this.stackPanel1.TabIndex = 0;
            this.stackPanel1.UseSkinIndents = true;
            // 
            // simpleButtonOpen
            // 
            this.simpleButtonOpen.Location = new System.Drawing.Point(13, 16);
            this.simpleButtonOpen.Name = "simpleButtonOpen";
            this.simpleButtonOpen.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOpen.TabIndex = 1;
            this.simpleButtonOpen.Text = "打开";
            this.simpleButtonOpen.Click += new System.EventHandler(this.SimpleButtonOpen_Click);
            // 
            // labelControlCurrentOpenDatabaseTitle
            // 
            this.labelControlCurrentOpenDatabaseTitle.Location = new System.Drawing.Point(92, 21);
            this.labelControlCurrentOpenDatabaseTitle.Name = "labelControlCurrentOpenDatabaseTitle";
            this.labelControlCurrentOpenDatabaseTitle.Size = new System.Drawing.Size(108, 14);
            this.labelControlCurrentOpenDatabaseTitle.TabIndex = 2;
            this.labelControlCurrentOpenDatabaseTitle.Text = "当前打开的数据库：";
            // 
            // labelControlColorLibName
            // 
            this.labelControlColorLibName.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControlColorLibName.Appearance.Options.UseForeColor = true;
            this.labelControlColorLibName.Location = new System.Drawing.Point(204, 21);
            this.labelControlColorLibName.Name = "labelControlColorLibName";
            this.labelControlColorLibName.Size = new System.Drawing.Size(68, 14);
            this.labelControlColorLibName.TabIndex = 3;
            this.labelControlColorLibName.Text = "Color-Bak.db";
            // 
            // groupControlFindColorResultList
            // 
            this.groupControlFindColorResultList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlFindColorResultList.Controls.Add(this.gridControlFindColorResultList);
            this.groupControlFindColorResultList.Location = new System.Drawing.Point(12, 92);
            this.groupControlFindColorResultList.Name = "groupControlFindColorResultList";
            this.groupControlFindColorResultList.Size = new System.Drawing.Size(856, 177);
            this.groupControlFindColorResultList.TabIndex = 2;
            this.groupControlFindColorResultList.Text = "找色结果列表";
            // 
            // gridControlFindColorResultList
            // 
            this.gridControlFindColorResultList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlFindColorResultList.Location = new System.Drawing.Point(2, 23);
            this.gridControlFindColorResultList.MainView = this.gridViewFindColorResultList;
            this.gridControlFindColorResultList.Name = "gridControlFindColorResultList";
            this.gridControlFindColorResultList.Size = new System.Drawing.Size(852, 152);
            this.gridControlFindColorResultList.TabIndex = 0;
            this.gridControlFindColorResultList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFindColorResultList});
            this.gridControlFindColorResultList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridControlFindColorResultList_MouseClick);
            this.gridControlFindColorResultList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridControlFindColorResultList_MouseDoubleClick);
            // 
            // gridViewFindColorResultList
            // 
            this.gridViewFindColorResultList.GridControl = this.gridControlFindColorResultList;
            this.gridViewFindColorResultList.Name = "gridViewFindColorResultList";
            this.gridViewFindColorResultList.OptionsBehavior.Editable = false;
            this.gridViewFindColorResultList.OptionsCustomization.AllowFilter = false;
            this.gridViewFindColorResultList.OptionsCustomization.AllowSort = false;
            this.gridViewFindColorResultList.OptionsView.ColumnAutoWidth = false;
            this.gridViewFindColorResultList.OptionsView.ShowGroupPanel = false;
            this.gridViewFindColorResultList.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridViewFindColorResultList_RowCellStyle);
            this.gridViewFindColorResultList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewFindColorResultList_FocusedRowChanged);
            // 
            // groupControlComparisonResults
            // 
            this.groupControlComparisonResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlComparisonResults.Controls.Add(this.gridControlComparisonResults);
            this.groupControlComparisonResults.Location = new System.Drawing.Point(12, 275);
            this.groupControlComparisonResults.Name = "groupControlComparisonResults";
            this.groupControlComparisonResults.Size = new System.Drawing.Size(856, 266);
            this.groupControlComparisonResults.TabIndex = 3;
            this.groupControlComparisonResults.Text = "测量数据与选择数据对比结果";
            // 
            // gridControlComparisonResults
            // 
            this.gridControlComparisonResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlComparisonResults.Location = new System.Drawing.Point(2, 23);
            this.gridControlComparisonResults.MainView = this.gridViewComparisonResults;
            this.gridControlComparisonResults.Name = "gridControlComparisonResults";
            this.gridControlComparisonResults.Size = new System.Drawing.Size(852, 241);
            this.gridControlComparisonResults.TabIndex = 1;
            this.gridControlComparisonResults.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewComparisonResults});
            // 
            // gridViewComparisonResults
            // 
            this.gridViewComparisonResults.GridControl = this.gridControlComparisonResults;
            this.gridViewComparisonResults.Name = "gridViewComparisonResults";
            this.gridViewComparisonResults.OptionsBehavior.Editable = false;
            this.gridViewComparisonResults.OptionsCustomization.AllowFilter = false;
            this.gridViewComparisonResults.OptionsCustomization.AllowSort = false;
            this.gridViewComparisonResults.OptionsView.ColumnAutoWidth = false;
            this.gridViewComparisonResults.OptionsView.ShowGroupPanel = false;
            this.gridViewComparisonResults.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridViewComparisonResults_RowCellStyle);
            // 
            // panelControlFindCount
            // 
            this.panelControlFindCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlFindCount.Controls.Add(this.simpleButtonDeviceSetting);
            this.panelControlFindCount.Controls.Add(this.comboBoxEditFindCount);
            this.panelControlFindCount.Controls.Add(this.labelControlFindCount);
            this.panelControlFindCount.Controls.Add(this.panelControl2);
            this.panelControlFindCount.Controls.Add(this.labelControlCo);
            this.panelControlFindCount.Controls.Add(this.labelControlCv);
            this.panelControlFindCount.Controls.Add(this.labelControlSg);
            this.panelControlFindCount.Controls.Add(this.labelControlB);
            this.panelControlFindCount.Controls.Add(this.labelControlA);
            this.panelControlFindCount.Controls.Add(this.labelControlL);
            this.panelControlFindCount.Controls.Add(this.comboBoxEditGeometricConditions);
            this.panelControlFindCount.Controls.Add(this.labelControlGeometricConditions);
            this.panelControlFindCount.Controls.Add(this.comboBoxEditColorDiffFormula);
            this.panelControlFindCount.Controls.Add(this.labelControlColorDiffFormula);
            this.panelControlFindCount.Controls.Add(this.simpleButtonFindColor);
            this.panelControlFindCount.Controls.Add(this.radioButtonAngle15);
            this.panelControlFindCount.Controls.Add(this.radioButtonAngle45);
            this.panelControlFindCount.Controls.Add(this.pictureEdit);
            this.panelControlFindCount.Controls.Add(this.simpleButtonSelectTarget);
            this.panelControlFindCount.Controls.Add(this.simpleButtonMeasureTarget);
            this.panelControlFindCount.Location = new System.Drawing.Point(874, 12);
            this.panelControlFindCount.Name = "panelControlFindCount";
            this.panelControlFindCount.Padding = new System.Windows.Forms.Padding(12);
            this.panelControlFindCount.Size = new System.Drawing.Size(282, 529);
            this.panelControlFindCount.TabIndex = 4;
            // 
            // simpleButtonDeviceSetting
            // 
            this.simpleButtonDeviceSetting.Location = new System.Drawing.Point(153, 203);
            this.simpleButtonDeviceSetting.Name = "simpleButtonDeviceSetting";
            this.simpleButtonDeviceSetting.Size = new System.Drawing.Size(112, 23);
            this.simpleButtonDeviceSetting.TabIndex = 21;
            this.simpleButtonDeviceSetting.Text = "仪器设置";
            this.simpleButtonDeviceSetting.Click += new System.EventHandler(this.SimpleButtonDeviceSetting_Click);
            // 
            // comboBoxEditFindCount
            // 
            this.comboBoxEditFindCount.Location = new System.Drawing.Point(163, 406);
            this.comboBoxEditFindCount.Name = "comboBoxEditFindCount";
            this.comboBoxEditFindCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFindCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFindCount.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditFindCount.TabIndex = 20;
            this.comboBoxEditFindCount.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditFindCount_SelectedValueChanged);
            // 
            // labelControlFindCount
            // 
            this.labelControlFindCount.Location = new System.Drawing.Point(163, 385);
            this.labelControlFindCount.Name = "labelControlFindCount";
            this.labelControlFindCount.Size = new System.Drawing.Size(48, 14);
            this.labelControlFindCount.TabIndex = 19;
            this.labelControlFindCount.Text = "查找数量";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.radioButtonColorAndEffect);
            this.panelControl2.Controls.Add(this.radioButtonColor);
            this.panelControl2.Location = new System.Drawing.Point(15, 432);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(248, 29);
            this.panelControl2.TabIndex = 18;
            // 
            // radioButtonColorAndEffect
            // 
            this.radioButtonColorAndEffect.AutoSize = true;
            this.radioButtonColorAndEffect.Location = new System.Drawing.Point(133, 5);
            this.radioButtonColorAndEffect.Name = "radioButtonColorAndEffect";
            this.radioButtonColorAndEffect.Size = new System.Drawing.Size(81, 18);
            this.radioButtonColorAndEffect.TabIndex = 7;
            this.radioButtonColorAndEffect.TabStop = true;
            this.radioButtonColorAndEffect.Text = "颜色+效果";
            this.radioButtonColorAndEffect.UseVisualStyleBackColor = true;
            this.radioButtonColorAndEffect.CheckedChanged += new System.EventHandler(this.RadioButtonColorAndEffect_CheckedChanged);
            // 
            // radioButtonColor
            // 
            this.radioButtonColor.AutoSize = true;
            this.radioButtonColor.Location = new System.Drawing.Point(29, 5);
            this.radioButtonColor.Name = "radioButtonColor";
            this.radioButtonColor.Size = new System.Drawing.Size(49, 18);
            this.radioButtonColor.TabIndex = 6;
            this.radioButtonColor.TabStop = true;
            this.radioButtonColor.Text = "颜色";
            this.radioButtonColor.UseVisualStyleBackColor = true;
            // 
            // labelControlCo
            // 
            this.labelControlCo.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.labelControlCo.Appearance.Options.UseFont = true;
            this.labelControlCo.Location = new System.Drawing.Point(168, 339);
            this.labelControlCo.Name = "labelControlCo";
            this.labelControlCo.Size = new System.Drawing.Size(81, 25);
            this.labelControlCo.TabIndex = 17;
            this.labelControlCo.Text = "Co 95.02";
            // 
            // labelControlCv
            // 
            this.labelControlCv.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.labelControlCv.Appearance.Options.UseFont = true;
            this.labelControlCv.Location = new System.Drawing.Point(168, 295);
            this.labelControlCv.Name = "labelControlCv";
            this.labelControlCv.Size = new System.Drawing.Size(80, 25);
            this.labelControlCv.TabIndex = 16;
            this.labelControlCv.Text = "Cv 95.02";
            // 
            // labelControlSg
            // 
            this.labelControlSg.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.labelControlSg.Appearance.Options.UseFont = true;
            this.labelControlSg.Location = new System.Drawing.Point(168, 253);
            this.labelControlSg.Name = "labelControlSg";
            this.labelControlSg.Size = new System.Drawing.Size(81, 25);
            this.labelControlSg.TabIndex = 15;
            this.labelControlSg.Text = "Sg 95.02";
            // 
            // labelControlB
            // 
            this.labelControlB.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.labelControlB.Appearance.Options.UseFont = true;
            this.labelControlB.Location = new System.Drawing.Point(36, 339);
            this.labelControlB.Name = "labelControlB";
            this.labelControlB.Size = new System.Drawing.Size(80, 25);
            this.labelControlB.TabIndex = 14;
            this.labelControlB.Text = "b* 95.02";
            // 
            // labelControlA
            // 
            this.labelControlA.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.labelControlA.Appearance.Options.UseFont = true;
            this.labelControlA.Location = new System.Drawing.Point(36, 295);
            this.labelControlA.Name = "labelControlA";
            this.labelControlA.Size = new System.Drawing.Size(79, 25);
            this.labelControlA.TabIndex = 13;
            this.labelControlA.Text = "a* 95.02";
            // 
            // labelControlL
            // 
            this.labelControlL.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.labelControlL.Appearance.Options.UseFont = true;
            this.labelControlL.Location = new System.Drawing.Point(36, 253);
            this.labelControlL.Name = "labelControlL";
            this.labelControlL.Size = new System.Drawing.Size(78, 25);
            this.labelControlL.TabIndex = 12;
            this.labelControlL.Text = "L* 95.02";
            // 
            // comboBoxEditGeometricConditions
            // 
            this.comboBoxEditGeometricConditions.Location = new System.Drawing.Point(14, 206);
            this.comboBoxEditGeometricConditions.Name = "comboBoxEditGeometricConditions";
            this.comboBoxEditGeometricConditions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditGeometricConditions.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditGeometricConditions.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditGeometricConditions.TabIndex = 11;
            // 
            // labelControlGeometricConditions
            // 
            this.labelControlGeometricConditions.Location = new System.Drawing.Point(14, 185);
            this.labelControlGeometricConditions.Name = "labelControlGeometricConditions";
            this.labelControlGeometricConditions.Size = new System.Drawing.Size(48, 14);
            this.labelControlGeometricConditions.TabIndex = 10;
            this.labelControlGeometricConditions.Text = "几何条件";
            // 
            // comboBoxEditColorDiffFormula
            // 
            this.comboBoxEditColorDiffFormula.Location = new System.Drawing.Point(17, 406);
            this.comboBoxEditColorDiffFormula.Name = "comboBoxEditColorDiffFormula";
            this.comboBoxEditColorDiffFormula.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColorDiffFormula.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditColorDiffFormula.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditColorDiffFormula.TabIndex = 9;
            // 
            // labelControlColorDiffFormula
            // 
            this.labelControlColorDiffFormula.Location = new System.Drawing.Point(17, 385);
            this.labelControlColorDiffFormula.Name = "labelControlColorDiffFormula";
            this.labelControlColorDiffFormula.Size = new System.Drawing.Size(48, 14);
            this.labelControlColorDiffFormula.TabIndex = 8;
            this.labelControlColorDiffFormula.Text = "色差公式";
            // 
            // simpleButtonFindColor
            // 
            this.simpleButtonFindColor.Location = new System.Drawing.Point(15, 467);
            this.simpleButtonFindColor.Name = "simpleButtonFindColor";
            this.simpleButtonFindColor.Size = new System.Drawing.Size(250, 41);
            this.simpleButtonFindColor.TabIndex = 5;
            this.simpleButtonFindColor.Text = "查找相近色";
            this.simpleButtonFindColor.Click += new System.EventHandler(this.SimpleButtonFindColor_Click);
            // 
            // radioButtonAngle15
            // 
            this.radioButtonAngle15.AutoSize = true;
            this.radioButtonAngle15.Location = new System.Drawing.Point(168, 44);
            this.radioButtonAngle15.Name = "radioButtonAngle15";
            this.radioButtonAngle15.Size = new System.Drawing.Size(45, 18);
            this.radioButtonAngle15.TabIndex = 4;
            this.radioButtonAngle15.TabStop = true;
            this.radioButtonAngle15.Text = "15°";
            this.radioButtonAngle15.UseVisualStyleBackColor = true;
            // 
            // radioButtonAngle45
            // 
            this.radioButtonAngle45.AutoSize = true;
            this.radioButtonAngle45.Location = new System.Drawing.Point(69, 44);
            this.radioButtonAngle45.Name = "radioButtonAngle45";
            this.radioButtonAngle45.Size = new System.Drawing.Size(45, 18);
            this.radioButtonAngle45.TabIndex = 3;
            this.radioButtonAngle45.TabStop = true;
            this.radioButtonAngle45.Text = "45°";
            this.radioButtonAngle45.UseVisualStyleBackColor = true;
            this.radioButtonAngle45.CheckedChanged += new System.EventHandler(this.RadioButtonAngle45_CheckedChanged);
            // 
            // pictureEdit
            // 
            this.pictureEdit.Location = new System.Drawing.Point(15, 68);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.ReadOnly = true;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.ShowEditMenuItem = DevExpress.Utils.DefaultBoolean.False;
            this.pictureEdit.Properties.ShowMenu = false;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit.Size = new System.Drawing.Size(250, 109);
            this.pictureEdit.TabIndex = 2;
            // 
            // simpleButtonSelectTarget
            // 
            this.simpleButtonSelectTarget.Location = new System.Drawing.Point(153, 14);
            this.simpleButtonSelectTarget.Name = "simpleButtonSelectTarget";
            this.simpleButtonSelectTarget.Size = new System.Drawing.Size(112, 23);
            this.simpleButtonSelectTarget.TabIndex = 1;
            this.simpleButtonSelectTarget.Text = "选择目标";
            this.simpleButtonSelectTarget.Click += new System.EventHandler(this.SimpleButtonSelectTarget_Click);
            // 
            // simpleButtonMeasureTarget
            // 
            this.simpleButtonMeasureTarget.Location = new System.Drawing.Point(15, 14);
            this.simpleButtonMeasureTarget.Name = "simpleButtonMeasureTarget";
            this.simpleButtonMeasureTarget.Size = new System.Drawing.Size(112, 23);
            this.simpleButtonMeasureTarget.TabIndex = 0;
            this.simpleButtonMeasureTarget.Text = "测量目标";
            this.simpleButtonMeasureTarget.Click += new System.EventHandler(this.SimpleButtonMeasureTarget_Click);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDownloadToDevice),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCallOutAsTarget),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCallOutAsSample)});
            this.popupMenu.Manager = this.barManager1;
            this.popupMenu.Name = "popupMenu";
            // 
            // barButtonItemDownloadToDevice
            // 
            this.barButtonItemDownloadToDevice.Caption = "下载至仪器";
            this.barButtonItemDownloadToDevice.Id = 0;
            this.barButtonItemDownloadToDevice.Name = "barButtonItemDownloadToDevice";
            this.barButtonItemDownloadToDevice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDownloadToDevice_ItemClick);
            // 
            // barButtonItemCallOutAsTarget
            // 
            this.barButtonItemCallOutAsTarget.Caption = "调出作为标样";
            this.barButtonItemCallOutAsTarget.Id = 1;
            this.barButtonItemCallOutAsTarget.Name = "barButtonItemCallOutAsTarget";
            this.barButtonItemCallOutAsTarget.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCallOutAsTarget_ItemClick);
            // 
            // barButtonItemCallOutAsSample
            // 
            this.barButtonItemCallOutAsSample.Caption = "调出作为试样";
            this.barButtonItemCallOutAsSample.Id = 2;
            this.barButtonItemCallOutAsSample.Name = "barButtonItemCallOutAsSample";
            this.barButtonItemCallOutAsSample.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemCallOutAsSample_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemDownloadToDevice,
            this.barButtonItemCallOutAsTarget,
            this.barButtonItemCallOutAsSample});
            this.barManager1.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1168, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 553);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1168, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 553);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1168, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 553);
            // 
            // FormLocalDataFindColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1168, 553);
            this.Controls.Add(this.panelControlFindCount);
            this.Controls.Add(this.groupControlComparisonResults);
            this.Controls.Add(this.groupControlFindColorResultList);
            this.Controls.Add(this.groupControlDatabaseInfo);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("FormLocalDataFindColor.IconOptions.Image")));
            this.Name = "FormLocalDataFindColor";
            this.Text = "本地数据查找相近色";
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDatabaseInfo)).EndInit();
            this.groupControlDatabaseInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.stackPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFindColorResultList)).EndInit();
            this.groupControlFindColorResultList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFindColorResultList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFindColorResultList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlComparisonResults)).EndInit();
            this.groupControlComparisonResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlComparisonResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewComparisonResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFindCount)).EndInit();
            this.panelControlFindCount.ResumeLayout(false);
            this.panelControlFindCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFindCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeometricConditions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorDiffFormula.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonDeviceSetting;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFindCount;
        private DevExpress.XtraEditors.LabelControl labelControlFindCount;
        private DevExpress.XtraEditors.GroupControl groupControlDatabaseInfo;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
        private DevExpress.XtraEditors.LabelControl labelControlCurrentOpenDatabaseTitle;
        private DevExpress.XtraEditors.LabelControl labelControlColorLibName;
        private DevExpress.XtraEditors.GroupControl groupControlFindColorResultList;
        private DevExpress.XtraGrid.GridControl gridControlFindColorResultList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFindColorResultList;
        private DevExpress.XtraEditors.GroupControl groupControlComparisonResults;
        private DevExpress.XtraGrid.GridControl gridControlComparisonResults;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewComparisonResults;
        private DevExpress.XtraEditors.PanelControl panelControlFindCount;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectTarget;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMeasureTarget;
        private System.Windows.Forms.RadioButton radioButtonColorAndEffect;
        private System.Windows.Forms.RadioButton radioButtonColor;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFindColor;
        private System.Windows.Forms.RadioButton radioButtonAngle15;
        private System.Windows.Forms.RadioButton radioButtonAngle45;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private DevExpress.XtraEditors.LabelControl labelControlCo;
        private DevExpress.XtraEditors.LabelControl labelControlCv;
        private DevExpress.XtraEditors.LabelControl labelControlSg;
        private DevExpress.XtraEditors.LabelControl labelControlB;
        private DevExpress.XtraEditors.LabelControl labelControlA;
        private DevExpress.XtraEditors.LabelControl labelControlL;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGeometricConditions;
        private DevExpress.XtraEditors.LabelControl labelControlGeometricConditions;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorDiffFormula;
        private DevExpress.XtraEditors.LabelControl labelControlColorDiffFormula;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDownloadToDevice;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCallOutAsTarget;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCallOutAsSample;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        #endregion
    }
}
