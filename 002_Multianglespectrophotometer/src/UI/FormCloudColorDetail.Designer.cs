namespace Multi_angle_spectrophotometer.UI
{
    partial class FormCloudColorDetail
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            this.simpleButtonDownToDevice = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCallOutAsTarget = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.spinEditAddTotal = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlTotalAdd = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonCallOutAsSample = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditDisplayType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlDisplayTypeTitle = new DevExpress.XtraEditors.LabelControl();
            this.groupControlFormulaInfo = new DevExpress.XtraEditors.GroupControl();
            this.gridControlColorPaste = new DevExpress.XtraGrid.GridControl();
            this.gridViewColorPaste = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnColorPasteColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnColorPasteName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnColorPasteRatio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnColorPasteAdd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlFormula = new DevExpress.XtraGrid.GridControl();
            this.gridViewFormula = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnFormulaName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboBoxEditColorSpace = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditAngle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlLightSourceTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAngleTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDeviceModel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorSpaceTitle = new DevExpress.XtraEditors.LabelControl();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.labelControlSerialNumberTitle = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditLightSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridViewParams = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlParams = new DevExpress.XtraGrid.GridControl();
            this.labelControlDeviceModelTitle = new DevExpress.XtraEditors.LabelControl();
            this.groupControlColorParam = new DevExpress.XtraEditors.GroupControl();
            this.chartControlSpectrum = new DevExpress.XtraCharts.ChartControl();
            this.radioButtonAngle15 = new System.Windows.Forms.RadioButton();
            this.radioButtonAngle45 = new System.Windows.Forms.RadioButton();
            this.pictureEditSimulationColor = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlRemark = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRemarkTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNameTitle = new DevExpress.XtraEditors.LabelControl();
            this.groupControlColorInfo = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonCreateFormula = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAddTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDisplayType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFormulaInfo)).BeginInit();
            this.groupControlFormulaInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlColorPaste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewColorPaste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFormula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFormula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLightSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlColorParam)).BeginInit();
            this.groupControlColorParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlSpectrum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditSimulationColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlColorInfo)).BeginInit();
            this.groupControlColorInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButtonDownToDevice
            // 
            this.simpleButtonDownToDevice.AutoSize = true;
            this.simpleButtonDownToDevice.Location = new System.Drawing.Point(637, 5);
            this.simpleButtonDownToDevice.MinimumSize = new System.Drawing.Size(112, 0);
            this.simpleButtonDownToDevice.Name = "simpleButtonDownToDevice";
            this.simpleButtonDownToDevice.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.simpleButtonDownToDevice.Size = new System.Drawing.Size(112, 22);
            this.simpleButtonDownToDevice.TabIndex = 4;
            this.simpleButtonDownToDevice.Text = "下载至仪器";
            this.simpleButtonDownToDevice.Click += new System.EventHandler(this.SimpleButtonDownToDevice_Click);
            // 
            // simpleButtonCallOutAsTarget
            // 
            this.simpleButtonCallOutAsTarget.Location = new System.Drawing.Point(521, 4);
            this.simpleButtonCallOutAsTarget.Name = "simpleButtonCallOutAsTarget";
            this.simpleButtonCallOutAsTarget.Size = new System.Drawing.Size(112, 23);
            this.simpleButtonCallOutAsTarget.TabIndex = 2;
            this.simpleButtonCallOutAsTarget.Text = "调出作为标样";
            this.simpleButtonCallOutAsTarget.Click += new System.EventHandler(this.SimpleButtonCallOutAsTarget_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.simpleButtonCreateFormula);
            this.panelControl1.Controls.Add(this.spinEditAddTotal);
            this.panelControl1.Controls.Add(this.labelControlTotalAdd);
            this.panelControl1.Controls.Add(this.comboBoxEditUnit);
            this.panelControl1.Location = new System.Drawing.Point(467, 41);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(762, 43);
            this.panelControl1.TabIndex = 104;
            // 
            // spinEditAddTotal
            // 
            this.spinEditAddTotal.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditAddTotal.Location = new System.Drawing.Point(610, 14);
            this.spinEditAddTotal.Name = "spinEditAddTotal";
            this.spinEditAddTotal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditAddTotal.Size = new System.Drawing.Size(86, 20);
            this.spinEditAddTotal.TabIndex = 4;
            this.spinEditAddTotal.EditValueChanged += new System.EventHandler(this.SpinEditAddTotal_EditValueChanged);
            // 
            // labelControlTotalAdd
            // 
            this.labelControlTotalAdd.Location = new System.Drawing.Point(544, 17);
            this.labelControlTotalAdd.Name = "labelControlTotalAdd";
            this.labelControlTotalAdd.Size = new System.Drawing.Size(60, 14);
            this.labelControlTotalAdd.TabIndex = 3;
            this.labelControlTotalAdd.Text = "添加总量：";
            // 
            // comboBoxEditUnit
            // 
            this.comboBoxEditUnit.Location = new System.Drawing.Point(703, 14);
            this.comboBoxEditUnit.Name = "comboBoxEditUnit";
            this.comboBoxEditUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditUnit.Properties.Items.AddRange(new object[] {
            ""});
            this.comboBoxEditUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditUnit.Size = new System.Drawing.Size(46, 20);
            this.comboBoxEditUnit.TabIndex = 1;
            this.comboBoxEditUnit.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditUnit_SelectedValueChanged);
            // 
            // simpleButtonCallOutAsSample
            // 
            this.simpleButtonCallOutAsSample.Location = new System.Drawing.Point(405, 4);
            this.simpleButtonCallOutAsSample.Name = "simpleButtonCallOutAsSample";
            this.simpleButtonCallOutAsSample.Size = new System.Drawing.Size(112, 23);
            this.simpleButtonCallOutAsSample.TabIndex = 3;
            this.simpleButtonCallOutAsSample.Text = "调出作为试样";
            this.simpleButtonCallOutAsSample.Click += new System.EventHandler(this.SimpleButtonCallOutAsSample_Click);
            // 
            // comboBoxEditDisplayType
            // 
            this.comboBoxEditDisplayType.Location = new System.Drawing.Point(322, 61);
            this.comboBoxEditDisplayType.Name = "comboBoxEditDisplayType";
            this.comboBoxEditDisplayType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDisplayType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditDisplayType.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditDisplayType.TabIndex = 13;
            this.comboBoxEditDisplayType.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditDisplayType_SelectedValueChanged);
            // 
            // labelControlDisplayTypeTitle
            // 
            this.labelControlDisplayTypeTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDisplayTypeTitle.Location = new System.Drawing.Point(322, 41);
            this.labelControlDisplayTypeTitle.Name = "labelControlDisplayTypeTitle";
            this.labelControlDisplayTypeTitle.Size = new System.Drawing.Size(101, 14);
            this.labelControlDisplayTypeTitle.TabIndex = 12;
            this.labelControlDisplayTypeTitle.Text = "显示类型";
            // 
            // groupControlFormulaInfo
            // 
            this.groupControlFormulaInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlFormulaInfo.Controls.Add(this.gridControlColorPaste);
            this.groupControlFormulaInfo.Controls.Add(this.gridControlFormula);
            this.groupControlFormulaInfo.Location = new System.Drawing.Point(467, 90);
            this.groupControlFormulaInfo.Name = "groupControlFormulaInfo";
            this.groupControlFormulaInfo.Size = new System.Drawing.Size(762, 622);
            this.groupControlFormulaInfo.TabIndex = 102;
            this.groupControlFormulaInfo.Text = "配方信息";
            // 
            // gridControlColorPaste
            // 
            this.gridControlColorPaste.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlColorPaste.Location = new System.Drawing.Point(279, 26);
            this.gridControlColorPaste.MainView = this.gridViewColorPaste;
            this.gridControlColorPaste.Name = "gridControlColorPaste";
            this.gridControlColorPaste.Size = new System.Drawing.Size(478, 591);
            this.gridControlColorPaste.TabIndex = 1;
            this.gridControlColorPaste.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewColorPaste});
            // 
            // gridViewColorPaste
            // 
            this.gridViewColorPaste.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnColorPasteColor,
            this.gridColumnColorPasteName,
            this.gridColumnColorPasteRatio,
            this.gridColumnColorPasteAdd});
            this.gridViewColorPaste.GridControl = this.gridControlColorPaste;
            this.gridViewColorPaste.Name = "gridViewColorPaste";
            this.gridViewColorPaste.OptionsBehavior.Editable = false;
            this.gridViewColorPaste.OptionsCustomization.AllowFilter = false;
            this.gridViewColorPaste.OptionsCustomization.AllowSort = false;
            this.gridViewColorPaste.OptionsView.ShowGroupPanel = false;
            this.gridViewColorPaste.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridViewColorPaste_RowCellStyle);
            // 
            // gridColumnColorPasteColor
            // 
            this.gridColumnColorPasteColor.Caption = "颜色";
            this.gridColumnColorPasteColor.FieldName = "Color";
            this.gridColumnColorPasteColor.Name = "gridColumnColorPasteColor";
            this.gridColumnColorPasteColor.Visible = true;
            this.gridColumnColorPasteColor.VisibleIndex = 0;
            // 
            // gridColumnColorPasteName
            // 
            this.gridColumnColorPasteName.Caption = "名称";
            this.gridColumnColorPasteName.FieldName = "Name";
            this.gridColumnColorPasteName.Name = "gridColumnColorPasteName";
            this.gridColumnColorPasteName.Visible = true;
            this.gridColumnColorPasteName.VisibleIndex = 1;
            // 
            // gridColumnColorPasteRatio
            // 
            this.gridColumnColorPasteRatio.Caption = "比例(%)";
            this.gridColumnColorPasteRatio.FieldName = "Ratio";
            this.gridColumnColorPasteRatio.Name = "gridColumnColorPasteRatio";
            this.gridColumnColorPasteRatio.Visible = true;
            this.gridColumnColorPasteRatio.VisibleIndex = 2;
            // 
            // gridColumnColorPasteAdd
            // 
            this.gridColumnColorPasteAdd.Caption = "添加量";
            this.gridColumnColorPasteAdd.FieldName = "Add";
            this.gridColumnColorPasteAdd.Name = "gridColumnColorPasteAdd";
            this.gridColumnColorPasteAdd.Visible = true;
            this.gridColumnColorPasteAdd.VisibleIndex = 3;
            // 
            // gridControlFormula
            // 
            this.gridControlFormula.Location = new System.Drawing.Point(5, 26);
            this.gridControlFormula.MainView = this.gridViewFormula;
            this.gridControlFormula.Name = "gridControlFormula";
            this.gridControlFormula.Size = new System.Drawing.Size(268, 591);
            this.gridControlFormula.TabIndex = 0;
            this.gridControlFormula.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFormula});
            // 
            // gridViewFormula
            // 
            this.gridViewFormula.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnFormulaName});
            this.gridViewFormula.GridControl = this.gridControlFormula;
            this.gridViewFormula.Name = "gridViewFormula";
            this.gridViewFormula.OptionsBehavior.Editable = false;
            this.gridViewFormula.OptionsCustomization.AllowFilter = false;
            this.gridViewFormula.OptionsCustomization.AllowSort = false;
            this.gridViewFormula.OptionsView.ShowGroupPanel = false;
            this.gridViewFormula.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewFormula_FocusedRowChanged);
            // 
            // gridColumnFormulaName
            // 
            this.gridColumnFormulaName.Caption = "配方名称";
            this.gridColumnFormulaName.FieldName = "Name";
            this.gridColumnFormulaName.Name = "gridColumnFormulaName";
            this.gridColumnFormulaName.Visible = true;
            this.gridColumnFormulaName.VisibleIndex = 0;
            // 
            // comboBoxEditColorSpace
            // 
            this.comboBoxEditColorSpace.Location = new System.Drawing.Point(323, 106);
            this.comboBoxEditColorSpace.Name = "comboBoxEditColorSpace";
            this.comboBoxEditColorSpace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColorSpace.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditColorSpace.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditColorSpace.TabIndex = 11;
            this.comboBoxEditColorSpace.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditColorSpace_SelectedValueChanged);
            // 
            // comboBoxEditAngle
            // 
            this.comboBoxEditAngle.Location = new System.Drawing.Point(170, 106);
            this.comboBoxEditAngle.Name = "comboBoxEditAngle";
            this.comboBoxEditAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAngle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditAngle.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditAngle.TabIndex = 10;
            this.comboBoxEditAngle.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditAngle_SelectedValueChanged);
            // 
            // labelControlLightSourceTitle
            // 
            this.labelControlLightSourceTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLightSourceTitle.Location = new System.Drawing.Point(17, 86);
            this.labelControlLightSourceTitle.Name = "labelControlLightSourceTitle";
            this.labelControlLightSourceTitle.Size = new System.Drawing.Size(100, 14);
            this.labelControlLightSourceTitle.TabIndex = 8;
            this.labelControlLightSourceTitle.Text = "光源";
            // 
            // labelControlAngleTitle
            // 
            this.labelControlAngleTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAngleTitle.Location = new System.Drawing.Point(170, 86);
            this.labelControlAngleTitle.Name = "labelControlAngleTitle";
            this.labelControlAngleTitle.Size = new System.Drawing.Size(100, 14);
            this.labelControlAngleTitle.TabIndex = 7;
            this.labelControlAngleTitle.Text = "角度";
            // 
            // labelControlSerialNumber
            // 
            this.labelControlSerialNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSerialNumber.Location = new System.Drawing.Point(170, 61);
            this.labelControlSerialNumber.Name = "labelControlSerialNumber";
            this.labelControlSerialNumber.Size = new System.Drawing.Size(92, 14);
            this.labelControlSerialNumber.TabIndex = 6;
            // 
            // labelControlDeviceModel
            // 
            this.labelControlDeviceModel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControlDeviceModel.Appearance.Options.UseBackColor = true;
            this.labelControlDeviceModel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDeviceModel.Location = new System.Drawing.Point(17, 61);
            this.labelControlDeviceModel.Name = "labelControlDeviceModel";
            this.labelControlDeviceModel.Size = new System.Drawing.Size(92, 14);
            this.labelControlDeviceModel.TabIndex = 5;
            // 
            // labelControlColorSpaceTitle
            // 
            this.labelControlColorSpaceTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorSpaceTitle.Location = new System.Drawing.Point(323, 86);
            this.labelControlColorSpaceTitle.Name = "labelControlColorSpaceTitle";
            this.labelControlColorSpaceTitle.Size = new System.Drawing.Size(101, 14);
            this.labelControlColorSpaceTitle.TabIndex = 4;
            this.labelControlColorSpaceTitle.Text = "颜色空间";
            // 
            // stackPanel1
            // 
            this.stackPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stackPanel1.Controls.Add(this.simpleButtonDownToDevice);
            this.stackPanel1.Controls.Add(this.simpleButtonCallOutAsTarget);
            this.stackPanel1.Controls.Add(this.simpleButtonCallOutAsSample);
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            this.stackPanel1.Location = new System.Drawing.Point(467, 8);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(762, 32);
            this.stackPanel1.TabIndex = 103;
            this.stackPanel1.UseSkinIndents = true;
            // 
            // labelControlSerialNumberTitle
            // 
            this.labelControlSerialNumberTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSerialNumberTitle.Location = new System.Drawing.Point(170, 41);
            this.labelControlSerialNumberTitle.Name = "labelControlSerialNumberTitle";
            this.labelControlSerialNumberTitle.Size = new System.Drawing.Size(92, 14);
            this.labelControlSerialNumberTitle.TabIndex = 3;
            this.labelControlSerialNumberTitle.Text = "序列号";
            // 
            // comboBoxEditLightSource
            // 
            this.comboBoxEditLightSource.Location = new System.Drawing.Point(17, 106);
            this.comboBoxEditLightSource.Name = "comboBoxEditLightSource";
            this.comboBoxEditLightSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLightSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditLightSource.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditLightSource.TabIndex = 9;
            this.comboBoxEditLightSource.SelectedValueChanged += new System.EventHandler(this.ComboBoxEditLightSource_SelectedValueChanged);
            // 
            // gridViewParams
            // 
            this.gridViewParams.GridControl = this.gridControlParams;
            this.gridViewParams.Name = "gridViewParams";
            this.gridViewParams.OptionsBehavior.Editable = false;
            this.gridViewParams.OptionsCustomization.AllowFilter = false;
            this.gridViewParams.OptionsCustomization.AllowSort = false;
            this.gridViewParams.OptionsView.ColumnAutoWidth = false;
            this.gridViewParams.OptionsView.ShowGroupPanel = false;
            // 
            // gridControlParams
            // 
            this.gridControlParams.Location = new System.Drawing.Point(17, 132);
            this.gridControlParams.MainView = this.gridViewParams;
            this.gridControlParams.Name = "gridControlParams";
            this.gridControlParams.Size = new System.Drawing.Size(407, 138);
            this.gridControlParams.TabIndex = 1;
            this.gridControlParams.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewParams});
            // 
            // labelControlDeviceModelTitle
            // 
            this.labelControlDeviceModelTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDeviceModelTitle.Location = new System.Drawing.Point(17, 41);
            this.labelControlDeviceModelTitle.Name = "labelControlDeviceModelTitle";
            this.labelControlDeviceModelTitle.Size = new System.Drawing.Size(92, 14);
            this.labelControlDeviceModelTitle.TabIndex = 2;
            this.labelControlDeviceModelTitle.Text = "型号";
            // 
            // groupControlColorParam
            // 
            this.groupControlColorParam.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControlColorParam.Controls.Add(this.comboBoxEditDisplayType);
            this.groupControlColorParam.Controls.Add(this.labelControlDisplayTypeTitle);
            this.groupControlColorParam.Controls.Add(this.comboBoxEditColorSpace);
            this.groupControlColorParam.Controls.Add(this.comboBoxEditAngle);
            this.groupControlColorParam.Controls.Add(this.labelControlLightSourceTitle);
            this.groupControlColorParam.Controls.Add(this.labelControlAngleTitle);
            this.groupControlColorParam.Controls.Add(this.labelControlSerialNumber);
            this.groupControlColorParam.Controls.Add(this.labelControlDeviceModel);
            this.groupControlColorParam.Controls.Add(this.labelControlColorSpaceTitle);
            this.groupControlColorParam.Controls.Add(this.labelControlSerialNumberTitle);
            this.groupControlColorParam.Controls.Add(this.labelControlDeviceModelTitle);
            this.groupControlColorParam.Controls.Add(this.gridControlParams);
            this.groupControlColorParam.Controls.Add(this.chartControlSpectrum);
            this.groupControlColorParam.Controls.Add(this.comboBoxEditLightSource);
            this.groupControlColorParam.Location = new System.Drawing.Point(12, 227);
            this.groupControlColorParam.Name = "groupControlColorParam";
            this.groupControlColorParam.Size = new System.Drawing.Size(441, 485);
            this.groupControlColorParam.TabIndex = 101;
            this.groupControlColorParam.Text = "颜色参数";
            // 
            // chartControlSpectrum
            // 
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.EnableAxisYScrolling = true;
            xyDiagram1.EnableAxisYZooming = true;
            this.chartControlSpectrum.Diagram = xyDiagram1;
            this.chartControlSpectrum.Legend.LegendID = -1;
            this.chartControlSpectrum.Location = new System.Drawing.Point(18, 276);
            this.chartControlSpectrum.Name = "chartControlSpectrum";
            series1.Name = "Series 1";
            series1.SeriesID = 0;
            series1.View = lineSeriesView1;
            this.chartControlSpectrum.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            this.chartControlSpectrum.Size = new System.Drawing.Size(407, 204);
            this.chartControlSpectrum.TabIndex = 0;
            // 
            // radioButtonAngle15
            // 
            this.radioButtonAngle15.AutoSize = true;
            this.radioButtonAngle15.Location = new System.Drawing.Point(270, 36);
            this.radioButtonAngle15.Name = "radioButtonAngle15";
            this.radioButtonAngle15.Size = new System.Drawing.Size(45, 18);
            this.radioButtonAngle15.TabIndex = 6;
            this.radioButtonAngle15.TabStop = true;
            this.radioButtonAngle15.Text = "15°";
            this.radioButtonAngle15.UseVisualStyleBackColor = true;
            // 
            // radioButtonAngle45
            // 
            this.radioButtonAngle45.AutoSize = true;
            this.radioButtonAngle45.Location = new System.Drawing.Point(219, 36);
            this.radioButtonAngle45.Name = "radioButtonAngle45";
            this.radioButtonAngle45.Size = new System.Drawing.Size(45, 18);
            this.radioButtonAngle45.TabIndex = 5;
            this.radioButtonAngle45.TabStop = true;
            this.radioButtonAngle45.Text = "45°";
            this.radioButtonAngle45.UseVisualStyleBackColor = true;
            this.radioButtonAngle45.CheckedChanged += new System.EventHandler(this.RadioButtonAngle_CheckedChanged);
            // 
            // pictureEditSimulationColor
            // 
            this.pictureEditSimulationColor.Location = new System.Drawing.Point(219, 58);
            this.pictureEditSimulationColor.Name = "pictureEditSimulationColor";
            this.pictureEditSimulationColor.Properties.ReadOnly = true;
            this.pictureEditSimulationColor.Properties.ShowEditMenuItem = DevExpress.Utils.DefaultBoolean.False;
            this.pictureEditSimulationColor.Properties.ShowMenu = false;
            this.pictureEditSimulationColor.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEditSimulationColor.Size = new System.Drawing.Size(203, 120);
            this.pictureEditSimulationColor.TabIndex = 4;
            // 
            // labelControlRemark
            // 
            this.labelControlRemark.Appearance.Options.UseTextOptions = true;
            this.labelControlRemark.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControlRemark.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlRemark.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlRemark.AutoEllipsis = true;
            this.labelControlRemark.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRemark.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControlRemark.Location = new System.Drawing.Point(17, 123);
            this.labelControlRemark.Name = "labelControlRemark";
            this.labelControlRemark.Size = new System.Drawing.Size(178, 55);
            this.labelControlRemark.TabIndex = 3;
            // 
            // labelControlRemarkTitle
            // 
            this.labelControlRemarkTitle.Location = new System.Drawing.Point(17, 103);
            this.labelControlRemarkTitle.Name = "labelControlRemarkTitle";
            this.labelControlRemarkTitle.Size = new System.Drawing.Size(24, 14);
            this.labelControlRemarkTitle.TabIndex = 2;
            this.labelControlRemarkTitle.Text = "备注";
            // 
            // labelControlName
            // 
            this.labelControlName.Appearance.Options.UseTextOptions = true;
            this.labelControlName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControlName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlName.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlName.Location = new System.Drawing.Point(17, 58);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(178, 39);
            this.labelControlName.TabIndex = 1;
            this.labelControlName.Text = "NP OW 2146P";
            // 
            // labelControlNameTitle
            // 
            this.labelControlNameTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlNameTitle.Location = new System.Drawing.Point(17, 38);
            this.labelControlNameTitle.Name = "labelControlNameTitle";
            this.labelControlNameTitle.Size = new System.Drawing.Size(142, 14);
            this.labelControlNameTitle.TabIndex = 0;
            this.labelControlNameTitle.Text = "名称";
            // 
            // groupControlColorInfo
            // 
            this.groupControlColorInfo.Controls.Add(this.radioButtonAngle15);
            this.groupControlColorInfo.Controls.Add(this.radioButtonAngle45);
            this.groupControlColorInfo.Controls.Add(this.pictureEditSimulationColor);
            this.groupControlColorInfo.Controls.Add(this.labelControlRemark);
            this.groupControlColorInfo.Controls.Add(this.labelControlRemarkTitle);
            this.groupControlColorInfo.Controls.Add(this.labelControlName);
            this.groupControlColorInfo.Controls.Add(this.labelControlNameTitle);
            this.groupControlColorInfo.Location = new System.Drawing.Point(12, 12);
            this.groupControlColorInfo.Name = "groupControlColorInfo";
            this.groupControlColorInfo.Padding = new System.Windows.Forms.Padding(12);
            this.groupControlColorInfo.Size = new System.Drawing.Size(441, 195);
            this.groupControlColorInfo.TabIndex = 100;
            this.groupControlColorInfo.Text = "颜色信息";
            // 
            // simpleButtonCreateFormula
            // 
            this.simpleButtonCreateFormula.Location = new System.Drawing.Point(17, 13);
            this.simpleButtonCreateFormula.Name = "simpleButtonCreateFormula";
            this.simpleButtonCreateFormula.Size = new System.Drawing.Size(104, 23);
            this.simpleButtonCreateFormula.TabIndex = 5;
            this.simpleButtonCreateFormula.Text = "新增配方";
            this.simpleButtonCreateFormula.Click += new System.EventHandler(this.SimpleButtonCreateFormula_Click);
            // 
            // FormCloudColorDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1240, 720);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.groupControlFormulaInfo);
            this.Controls.Add(this.stackPanel1);
            this.Controls.Add(this.groupControlColorParam);
            this.Controls.Add(this.groupControlColorInfo);
            this.Name = "FormCloudColorDetail";
            this.Text = "色彩详情";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAddTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDisplayType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFormulaInfo)).EndInit();
            this.groupControlFormulaInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlColorPaste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewColorPaste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFormula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFormula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.stackPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLightSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlColorParam)).EndInit();
            this.groupControlColorParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlSpectrum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditSimulationColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlColorInfo)).EndInit();
            this.groupControlColorInfo.ResumeLayout(false);
            this.groupControlColorInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonDownToDevice;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCallOutAsTarget;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControlTotalAdd;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditUnit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCallOutAsSample;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDisplayType;
        private DevExpress.XtraEditors.LabelControl labelControlDisplayTypeTitle;
        private DevExpress.XtraEditors.GroupControl groupControlFormulaInfo;
        private DevExpress.XtraGrid.GridControl gridControlColorPaste;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewColorPaste;
        private DevExpress.XtraGrid.GridControl gridControlFormula;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFormula;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorSpace;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAngle;
        private DevExpress.XtraEditors.LabelControl labelControlLightSourceTitle;
        private DevExpress.XtraEditors.LabelControl labelControlAngleTitle;
        private DevExpress.XtraEditors.LabelControl labelControlSerialNumber;
        private DevExpress.XtraEditors.LabelControl labelControlDeviceModel;
        private DevExpress.XtraEditors.LabelControl labelControlColorSpaceTitle;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.LabelControl labelControlSerialNumberTitle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLightSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewParams;
        private DevExpress.XtraGrid.GridControl gridControlParams;
        private DevExpress.XtraEditors.LabelControl labelControlDeviceModelTitle;
        private DevExpress.XtraEditors.GroupControl groupControlColorParam;
        private DevExpress.XtraCharts.ChartControl chartControlSpectrum;
        private System.Windows.Forms.RadioButton radioButtonAngle15;
        private System.Windows.Forms.RadioButton radioButtonAngle45;
        private DevExpress.XtraEditors.PictureEdit pictureEditSimulationColor;
        private DevExpress.XtraEditors.LabelControl labelControlRemark;
        private DevExpress.XtraEditors.LabelControl labelControlRemarkTitle;
        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.LabelControl labelControlNameTitle;
        private DevExpress.XtraEditors.GroupControl groupControlColorInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnColorPasteName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnColorPasteRatio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnColorPasteAdd;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFormulaName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnColorPasteColor;
        private DevExpress.XtraEditors.SpinEdit spinEditAddTotal;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateFormula;
    }
}
