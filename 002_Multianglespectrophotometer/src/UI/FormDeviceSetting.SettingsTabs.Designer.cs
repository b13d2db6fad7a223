namespace Multi_angle_spectrophotometer.UI
{
    partial class FormDeviceSetting
    {
        void InitializeSettingsTabs()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeviceSetting));
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPrintProperty)).BeginInit();
            this.groupControlPrintProperty.SuspendLayout();
            this.flowLayoutPanelPrintProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCorporateName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReportName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReportNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSampleNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDeviceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditInstrumentModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSoftwareVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOperator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl11)).BeginInit();
            this.groupControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPrintDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).BeginInit();
            this.groupControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPrintParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPrintParamGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl.Location = new System.Drawing.Point(1, 2);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageDeviceSetting;
            this.xtraTabControl.Size = new System.Drawing.Size(998, 457);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageDeviceSetting,
            this.xtraTabPageLightSourceAngle,
            this.xtraTabPageMeasureParams,
            this.xtraTabPageToleranceSetting,
            this.xtraTabPageMeasureSetting,
            this.xtraTabPagePrintSetting});
            // 
            // xtraTabPageDeviceSetting
            // 
            this.xtraTabPageDeviceSetting.Controls.Add(this.groupControlMeasureMode);
            this.xtraTabPageDeviceSetting.Controls.Add(this.groupControlOtherSetting);
            this.xtraTabPageDeviceSetting.Controls.Add(this.groupControlDeviceInfo);
            this.xtraTabPageDeviceSetting.Name = "xtraTabPageDeviceSetting";
            this.xtraTabPageDeviceSetting.Size = new System.Drawing.Size(996, 431);
            this.xtraTabPageDeviceSetting.Text = "仪器设置";
            // 
            // groupControlMeasureMode
            // 
            this.groupControlMeasureMode.Controls.Add(this.checkEditColorAngleSelectAll);
            this.groupControlMeasureMode.Controls.Add(this.labelControlEffect);
            this.groupControlMeasureMode.Controls.Add(this.checkEditCo);
            this.groupControlMeasureMode.Controls.Add(this.checkEditCv);
            this.groupControlMeasureMode.Controls.Add(this.checkEditSg);
            this.groupControlMeasureMode.Controls.Add(this.checkEdit15_as_80);
            this.groupControlMeasureMode.Controls.Add(this.checkEdit15_as_45);
            this.groupControlMeasureMode.Controls.Add(this.checkEdit15_as_n30);
            this.groupControlMeasureMode.Controls.Add(this.checkEdit15_as_15);
            this.groupControlMeasureMode.Controls.Add(this.checkEdit15_as_n15);
            this.groupControlMeasureMode.Controls.Add(this.checkEdit15_as_n45);
            this.groupControlMeasureMode.Controls.Add(this.checkEdit45_as_110);
            this.groupControlMeasureMode.Controls.Add(this.checkEdit45_as_75);
            this.groupControlMeasureMode.Controls.Add(this.checkEdit45_as_45);
            this.groupControlMeasureMode.Controls.Add(this.checkEdit45_as_25);
            this.groupControlMeasureMode.Controls.Add(this.checkEdit45_as_15);
            this.groupControlMeasureMode.Controls.Add(this.checkEdit45_as_n15);
            this.groupControlMeasureMode.Controls.Add(this.separatorControl1);
            this.groupControlMeasureMode.Controls.Add(this.labelControlColorAngle);
            this.groupControlMeasureMode.Location = new System.Drawing.Point(274, 16);
            this.groupControlMeasureMode.Name = "groupControlMeasureMode";
            this.groupControlMeasureMode.Size = new System.Drawing.Size(602, 415);
            this.groupControlMeasureMode.TabIndex = 2;
            this.groupControlMeasureMode.Text = "测量模式";
            // 
            // checkEditColorAngleSelectAll
            // 
            this.checkEditColorAngleSelectAll.Location = new System.Drawing.Point(192, 35);
            this.checkEditColorAngleSelectAll.Name = "checkEditColorAngleSelectAll";
            this.checkEditColorAngleSelectAll.Properties.Caption = "全选";
            this.checkEditColorAngleSelectAll.Size = new System.Drawing.Size(79, 20);
            this.checkEditColorAngleSelectAll.TabIndex = 21;
            // 
            // labelControlEffect
            // 
            this.labelControlEffect.Location = new System.Drawing.Point(359, 38);
            this.labelControlEffect.Name = "labelControlEffect";
            this.labelControlEffect.Size = new System.Drawing.Size(24, 14);
            this.labelControlEffect.TabIndex = 20;
            this.labelControlEffect.Text = "效果";
            // 
            // checkEditCo
            // 
            this.checkEditCo.Location = new System.Drawing.Point(359, 178);
            this.checkEditCo.Name = "checkEditCo";
            this.checkEditCo.Properties.Caption = "颗粒度";
            this.checkEditCo.Size = new System.Drawing.Size(79, 20);
            this.checkEditCo.TabIndex = 16;
            // 
            // checkEditCv
            // 
            this.checkEditCv.Location = new System.Drawing.Point(359, 132);
            this.checkEditCv.Name = "checkEditCv";
            this.checkEditCv.Properties.Caption = "彩闪";
            this.checkEditCv.Size = new System.Drawing.Size(79, 20);
            this.checkEditCv.TabIndex = 15;
            // 
            // checkEditSg
            // 
            this.checkEditSg.Location = new System.Drawing.Point(359, 84);
            this.checkEditSg.Name = "checkEditSg";
            this.checkEditSg.Properties.Caption = "闪烁等级";
            this.checkEditSg.Size = new System.Drawing.Size(79, 20);
            this.checkEditSg.TabIndex = 14;
            // 
            // checkEdit15_as_80
            // 
            this.checkEdit15_as_80.Location = new System.Drawing.Point(192, 320);
            this.checkEdit15_as_80.Name = "checkEdit15_as_80";
            this.checkEdit15_as_80.Properties.Caption = "15as80°";
            this.checkEdit15_as_80.Size = new System.Drawing.Size(79, 20);
            this.checkEdit15_as_80.TabIndex = 13;
            // 
            // checkEdit15_as_45
            // 
            this.checkEdit15_as_45.Location = new System.Drawing.Point(50, 320);
            this.checkEdit15_as_45.Name = "checkEdit15_as_45";
            this.checkEdit15_as_45.Properties.Caption = "15as45°";
            this.checkEdit15_as_45.Size = new System.Drawing.Size(79, 20);
            this.checkEdit15_as_45.TabIndex = 12;
            // 
            // checkEdit15_as_n30
            // 
            this.checkEdit15_as_n30.Location = new System.Drawing.Point(192, 274);
            this.checkEdit15_as_n30.Name = "checkEdit15_as_n30";
            this.checkEdit15_as_n30.Properties.Caption = "15as-30°";
            this.checkEdit15_as_n30.Size = new System.Drawing.Size(79, 20);
            this.checkEdit15_as_n30.TabIndex = 11;
            // 
            // checkEdit15_as_15
            // 
            this.checkEdit15_as_15.Location = new System.Drawing.Point(50, 274);
            this.checkEdit15_as_15.Name = "checkEdit15_as_15";
            this.checkEdit15_as_15.Properties.Caption = "15as15°";
            this.checkEdit15_as_15.Size = new System.Drawing.Size(79, 20);
            this.checkEdit15_as_15.TabIndex = 10;
            // 
            // checkEdit15_as_n15
            // 
            this.checkEdit15_as_n15.Location = new System.Drawing.Point(192, 226);
            this.checkEdit15_as_n15.Name = "checkEdit15_as_n15";
            this.checkEdit15_as_n15.Properties.Caption = "15as-15°";
            this.checkEdit15_as_n15.Size = new System.Drawing.Size(79, 20);
            this.checkEdit15_as_n15.TabIndex = 9;
            // 
            // checkEdit15_as_n45
            // 
            this.checkEdit15_as_n45.Location = new System.Drawing.Point(50, 226);
            this.checkEdit15_as_n45.Name = "checkEdit15_as_n45";
            this.checkEdit15_as_n45.Properties.Caption = "15as-45°";
            this.checkEdit15_as_n45.Size = new System.Drawing.Size(79, 20);
            this.checkEdit15_as_n45.TabIndex = 8;
            // 
            // checkEdit45_as_110
            // 
            this.checkEdit45_as_110.Location = new System.Drawing.Point(192, 178);
            this.checkEdit45_as_110.Name = "checkEdit45_as_110";
            this.checkEdit45_as_110.Properties.Caption = "45as110°";
            this.checkEdit45_as_110.Size = new System.Drawing.Size(79, 20);
            this.checkEdit45_as_110.TabIndex = 7;
            // 
            // checkEdit45_as_75
            // 
            this.checkEdit45_as_75.Location = new System.Drawing.Point(50, 178);
            this.checkEdit45_as_75.Name = "checkEdit45_as_75";
            this.checkEdit45_as_75.Properties.Caption = "45as75°";
            this.checkEdit45_as_75.Size = new System.Drawing.Size(79, 20);
            this.checkEdit45_as_75.TabIndex = 6;
            // 
            // checkEdit45_as_45
            // 
            this.checkEdit45_as_45.Location = new System.Drawing.Point(192, 132);
            this.checkEdit45_as_45.Name = "checkEdit45_as_45";
            this.checkEdit45_as_45.Properties.Caption = "45as45°";
            this.checkEdit45_as_45.Size = new System.Drawing.Size(79, 20);
            this.checkEdit45_as_45.TabIndex = 5;
            // 
            // checkEdit45_as_25
            // 
            this.checkEdit45_as_25.Location = new System.Drawing.Point(50, 132);
            this.checkEdit45_as_25.Name = "checkEdit45_as_25";
            this.checkEdit45_as_25.Properties.Caption = "45as25°";
            this.checkEdit45_as_25.Size = new System.Drawing.Size(79, 20);
            this.checkEdit45_as_25.TabIndex = 4;
            // 
            // checkEdit45_as_15
            // 
            this.checkEdit45_as_15.Location = new System.Drawing.Point(192, 84);
            this.checkEdit45_as_15.Name = "checkEdit45_as_15";
            this.checkEdit45_as_15.Properties.Caption = "45as15°";
            this.checkEdit45_as_15.Size = new System.Drawing.Size(79, 20);
            this.checkEdit45_as_15.TabIndex = 3;
            // 
            // checkEdit45_as_n15
            // 
            this.checkEdit45_as_n15.Location = new System.Drawing.Point(50, 84);
            this.checkEdit45_as_n15.Name = "checkEdit45_as_n15";
            this.checkEdit45_as_n15.Properties.Caption = "45as-15°";
            this.checkEdit45_as_n15.Size = new System.Drawing.Size(79, 20);
            this.checkEdit45_as_n15.TabIndex = 2;
            // 
            // separatorControl1
            // 
            this.separatorControl1.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl1.Location = new System.Drawing.Point(261, 26);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(75, 368);
            this.separatorControl1.TabIndex = 1;
            // 
            // labelControlColorAngle
            // 
            this.labelControlColorAngle.Location = new System.Drawing.Point(23, 38);
            this.labelControlColorAngle.Name = "labelControlColorAngle";
            this.labelControlColorAngle.Size = new System.Drawing.Size(48, 14);
            this.labelControlColorAngle.TabIndex = 0;
            this.labelControlColorAngle.Text = "颜色角度";
            // 
            // groupControlOtherSetting
            // 
            this.groupControlOtherSetting.Controls.Add(this.labelControlWhiteCalibrationEffectiveTime);
            this.groupControlOtherSetting.Controls.Add(this.labelControlBlackCalibrationEffectiveTime);
            this.groupControlOtherSetting.Controls.Add(this.timeSpanEditBlack);
            this.groupControlOtherSetting.Controls.Add(this.timeSpanEditWhite);
            this.groupControlOtherSetting.Location = new System.Drawing.Point(10, 185);
            this.groupControlOtherSetting.Name = "groupControlOtherSetting";
            this.groupControlOtherSetting.Size = new System.Drawing.Size(225, 155);
            this.groupControlOtherSetting.TabIndex = 1;
            this.groupControlOtherSetting.Text = "其他设置";
            // 
            // labelControlWhiteCalibrationEffectiveTime
            // 
            this.labelControlWhiteCalibrationEffectiveTime.Location = new System.Drawing.Point(22, 92);
            this.labelControlWhiteCalibrationEffectiveTime.Name = "labelControlWhiteCalibrationEffectiveTime";
            this.labelControlWhiteCalibrationEffectiveTime.Size = new System.Drawing.Size(84, 14);
            this.labelControlWhiteCalibrationEffectiveTime.TabIndex = 1;
            this.labelControlWhiteCalibrationEffectiveTime.Text = "白校准有效时间";
            // 
            // labelControlBlackCalibrationEffectiveTime
            // 
            this.labelControlBlackCalibrationEffectiveTime.Location = new System.Drawing.Point(22, 37);
            this.labelControlBlackCalibrationEffectiveTime.Name = "labelControlBlackCalibrationEffectiveTime";
            this.labelControlBlackCalibrationEffectiveTime.Size = new System.Drawing.Size(84, 14);
            this.labelControlBlackCalibrationEffectiveTime.TabIndex = 0;
            this.labelControlBlackCalibrationEffectiveTime.Text = "黑校准有效时间";
            // 
            // timeSpanEditBlack
            // 
            this.timeSpanEditBlack.EditValue = System.TimeSpan.Parse("01:00:00");
            this.timeSpanEditBlack.Location = new System.Drawing.Point(22, 57);
            this.timeSpanEditBlack.Name = "timeSpanEditBlack";
            this.timeSpanEditBlack.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.timeSpanEditBlack.Properties.MaskSettings.Set("mask", "dd DD hh HH ");
            this.timeSpanEditBlack.Properties.MinValue = new System.TimeSpan(0, 1, 0, 0, 0);
            this.timeSpanEditBlack.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.timeSpanEditBlack.Properties.UseMaskAsDisplayFormat = true;
            this.timeSpanEditBlack.Size = new System.Drawing.Size(171, 20);
            this.timeSpanEditBlack.TabIndex = 2;
            // 
            // timeSpanEditWhite
            // 
            this.timeSpanEditWhite.EditValue = System.TimeSpan.Parse("01:00:00");
            this.timeSpanEditWhite.Location = new System.Drawing.Point(22, 112);
            this.timeSpanEditWhite.Name = "timeSpanEditWhite";
            this.timeSpanEditWhite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.timeSpanEditWhite.Properties.MaskSettings.Set("mask", "dd DD hh HH ");
            this.timeSpanEditWhite.Properties.MinValue = new System.TimeSpan(0, 1, 0, 0, 0);
            this.timeSpanEditWhite.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.timeSpanEditWhite.Properties.UseMaskAsDisplayFormat = true;
            this.timeSpanEditWhite.Size = new System.Drawing.Size(171, 20);
            this.timeSpanEditWhite.TabIndex = 3;
            // 
            // groupControlDeviceInfo
            // 
            this.groupControlDeviceInfo.Controls.Add(this.textEditSN);
            this.groupControlDeviceInfo.Controls.Add(this.labelControl2);
            this.groupControlDeviceInfo.Controls.Add(this.textEditDeviceModel);
            this.groupControlDeviceInfo.Controls.Add(this.labelControl1);
            this.groupControlDeviceInfo.Location = new System.Drawing.Point(10, 16);
            this.groupControlDeviceInfo.Name = "groupControlDeviceInfo";
            this.groupControlDeviceInfo.Size = new System.Drawing.Size(225, 152);
            this.groupControlDeviceInfo.TabIndex = 0;
            this.groupControlDeviceInfo.Text = "仪器信息";
            // 
            // textEditSN
            // 
            this.textEditSN.Enabled = false;
            this.textEditSN.Location = new System.Drawing.Point(22, 111);
            this.textEditSN.Name = "textEditSN";
            this.textEditSN.Size = new System.Drawing.Size(171, 20);
            this.textEditSN.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(22, 90);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "序列号";
            // 
            // textEditDeviceModel
            // 
            this.textEditDeviceModel.Enabled = false;
            this.textEditDeviceModel.Location = new System.Drawing.Point(22, 59);
            this.textEditDeviceModel.Name = "textEditDeviceModel";
            this.textEditDeviceModel.Size = new System.Drawing.Size(171, 20);
            this.textEditDeviceModel.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(22, 38);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "仪器型号";
            // 
            // xtraTabPageLightSourceAngle
            // 
            this.xtraTabPageLightSourceAngle.Controls.Add(this.groupControl4);
            this.xtraTabPageLightSourceAngle.Name = "xtraTabPageLightSourceAngle";
            this.xtraTabPageLightSourceAngle.Size = new System.Drawing.Size(996, 431);
            this.xtraTabPageLightSourceAngle.Text = "光源/角度设置";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.labelControlMI);
            this.groupControl4.Controls.Add(this.comboBoxEditAngleMI);
            this.groupControl4.Controls.Add(this.comboBoxEditLightSourceMI);
            this.groupControl4.Controls.Add(this.checkEditM3);
            this.groupControl4.Controls.Add(this.comboBoxEditAngleM3);
            this.groupControl4.Controls.Add(this.comboBoxEditLightSourceM3);
            this.groupControl4.Controls.Add(this.checkEditM2);
            this.groupControl4.Controls.Add(this.comboBoxEditAngleM2);
            this.groupControl4.Controls.Add(this.comboBoxEditLightSourceM2);
            this.groupControl4.Controls.Add(this.checkEditM1);
            this.groupControl4.Controls.Add(this.labelControlAngle);
            this.groupControl4.Controls.Add(this.comboBoxEditAngleM1);
            this.groupControl4.Controls.Add(this.labelControlLightSourceType);
            this.groupControl4.Controls.Add(this.comboBoxEditLightSourceM1);
            this.groupControl4.Location = new System.Drawing.Point(10, 17);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(479, 266);
            this.groupControl4.TabIndex = 0;
            // 
            // labelControlMI
            // 
            this.labelControlMI.Appearance.Options.UseTextOptions = true;
            this.labelControlMI.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlMI.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMI.Location = new System.Drawing.Point(54, 172);
            this.labelControlMI.Name = "labelControlMI";
            this.labelControlMI.Size = new System.Drawing.Size(101, 14);
            this.labelControlMI.TabIndex = 14;
            this.labelControlMI.Text = "同色异谱MI";
            // 
            // comboBoxEditAngleMI
            // 
            this.comboBoxEditAngleMI.Location = new System.Drawing.Point(301, 169);
            this.comboBoxEditAngleMI.Name = "comboBoxEditAngleMI";
            this.comboBoxEditAngleMI.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAngleMI.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAngleMI.Size = new System.Drawing.Size(95, 20);
            this.comboBoxEditAngleMI.TabIndex = 13;
            // 
            // comboBoxEditLightSourceMI
            // 
            this.comboBoxEditLightSourceMI.Location = new System.Drawing.Point(182, 169);
            this.comboBoxEditLightSourceMI.Name = "comboBoxEditLightSourceMI";
            this.comboBoxEditLightSourceMI.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLightSourceMI.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLightSourceMI.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditLightSourceMI.TabIndex = 12;
            // 
            // checkEditM3
            // 
            this.checkEditM3.Location = new System.Drawing.Point(54, 143);
            this.checkEditM3.Name = "checkEditM3";
            this.checkEditM3.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditM3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditM3.Properties.Caption = "模式三";
            this.checkEditM3.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditM3.Size = new System.Drawing.Size(101, 20);
            this.checkEditM3.TabIndex = 8;
            // 
            // comboBoxEditAngleM3
            // 
            this.comboBoxEditAngleM3.Location = new System.Drawing.Point(301, 143);
            this.comboBoxEditAngleM3.Name = "comboBoxEditAngleM3";
            this.comboBoxEditAngleM3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAngleM3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAngleM3.Size = new System.Drawing.Size(95, 20);
            this.comboBoxEditAngleM3.TabIndex = 10;
            // 
            // comboBoxEditLightSourceM3
            // 
            this.comboBoxEditLightSourceM3.Location = new System.Drawing.Point(182, 143);
            this.comboBoxEditLightSourceM3.Name = "comboBoxEditLightSourceM3";
            this.comboBoxEditLightSourceM3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLightSourceM3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLightSourceM3.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditLightSourceM3.TabIndex = 9;
            // 
            // checkEditM2
            // 
            this.checkEditM2.Location = new System.Drawing.Point(54, 117);
            this.checkEditM2.Name = "checkEditM2";
            this.checkEditM2.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditM2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditM2.Properties.Caption = "模式二";
            this.checkEditM2.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditM2.Size = new System.Drawing.Size(101, 20);
            this.checkEditM2.TabIndex = 5;
            // 
            // comboBoxEditAngleM2
            // 
            this.comboBoxEditAngleM2.Location = new System.Drawing.Point(301, 117);
            this.comboBoxEditAngleM2.Name = "comboBoxEditAngleM2";
            this.comboBoxEditAngleM2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAngleM2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAngleM2.Size = new System.Drawing.Size(95, 20);
            this.comboBoxEditAngleM2.TabIndex = 7;
            // 
            // comboBoxEditLightSourceM2
            // 
            this.comboBoxEditLightSourceM2.Location = new System.Drawing.Point(182, 117);
            this.comboBoxEditLightSourceM2.Name = "comboBoxEditLightSourceM2";
            this.comboBoxEditLightSourceM2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLightSourceM2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLightSourceM2.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditLightSourceM2.TabIndex = 6;
            // 
            // checkEditM1
            // 
            this.checkEditM1.EditValue = true;
            this.checkEditM1.Enabled = false;
            this.checkEditM1.Location = new System.Drawing.Point(54, 91);
            this.checkEditM1.Name = "checkEditM1";
            this.checkEditM1.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditM1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditM1.Properties.Caption = "模式一";
            this.checkEditM1.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditM1.Size = new System.Drawing.Size(101, 20);
            this.checkEditM1.TabIndex = 2;
            // 
            // labelControlAngle
            // 
            this.labelControlAngle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlAngle.Location = new System.Drawing.Point(301, 62);
            this.labelControlAngle.Name = "labelControlAngle";
            this.labelControlAngle.Size = new System.Drawing.Size(24, 14);
            this.labelControlAngle.TabIndex = 1;
            this.labelControlAngle.Text = "角度";
            // 
            // comboBoxEditAngleM1
            // 
            this.comboBoxEditAngleM1.Location = new System.Drawing.Point(301, 91);
            this.comboBoxEditAngleM1.Name = "comboBoxEditAngleM1";
            this.comboBoxEditAngleM1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAngleM1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAngleM1.Size = new System.Drawing.Size(95, 20);
            this.comboBoxEditAngleM1.TabIndex = 4;
            // 
            // labelControlLightSourceType
            // 
            this.labelControlLightSourceType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlLightSourceType.Location = new System.Drawing.Point(182, 62);
            this.labelControlLightSourceType.Name = "labelControlLightSourceType";
            this.labelControlLightSourceType.Size = new System.Drawing.Size(48, 14);
            this.labelControlLightSourceType.TabIndex = 0;
            this.labelControlLightSourceType.Text = "光源类型";
            // 
            // comboBoxEditLightSourceM1
            // 
            this.comboBoxEditLightSourceM1.Location = new System.Drawing.Point(182, 91);
            this.comboBoxEditLightSourceM1.Name = "comboBoxEditLightSourceM1";
            this.comboBoxEditLightSourceM1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLightSourceM1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLightSourceM1.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditLightSourceM1.TabIndex = 3;
            // 
            // xtraTabPageMeasureParams
            // 
            this.xtraTabPageMeasureParams.Controls.Add(this.simpleButtonBottomUp);
            this.xtraTabPageMeasureParams.Controls.Add(this.simpleButtonTopUp);
            this.xtraTabPageMeasureParams.Controls.Add(this.simpleButtonMoveDown);
            this.xtraTabPageMeasureParams.Controls.Add(this.simpleButtonMoveUp);
            this.xtraTabPageMeasureParams.Controls.Add(this.simpleButtonRestParams);
            this.xtraTabPageMeasureParams.Controls.Add(this.simpleButtonRemoveParams);
            this.xtraTabPageMeasureParams.Controls.Add(this.simpleButtonAddParams);
            this.xtraTabPageMeasureParams.Controls.Add(this.groupControlProperty);
            this.xtraTabPageMeasureParams.Controls.Add(this.groupControl6);
            this.xtraTabPageMeasureParams.Controls.Add(this.groupControl5);
            this.xtraTabPageMeasureParams.Name = "xtraTabPageMeasureParams";
            this.xtraTabPageMeasureParams.Size = new System.Drawing.Size(996, 431);
            this.xtraTabPageMeasureParams.Text = "测量参数";
            // 
            // simpleButtonBottomUp
            // 
            this.simpleButtonBottomUp.AutoSize = true;
            this.simpleButtonBottomUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonBottomUp.ImageOptions.Image")));
            this.simpleButtonBottomUp.Location = new System.Drawing.Point(711, 277);
            this.simpleButtonBottomUp.Name = "simpleButtonBottomUp";
            this.simpleButtonBottomUp.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButtonBottomUp.Size = new System.Drawing.Size(38, 36);
            this.simpleButtonBottomUp.TabIndex = 9;
            // 
            // simpleButtonTopUp
            // 
            this.simpleButtonTopUp.AutoSize = true;
            this.simpleButtonTopUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonTopUp.ImageOptions.Image")));
            this.simpleButtonTopUp.Location = new System.Drawing.Point(711, 64);
            this.simpleButtonTopUp.Name = "simpleButtonTopUp";
            this.simpleButtonTopUp.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButtonTopUp.Size = new System.Drawing.Size(38, 36);
            this.simpleButtonTopUp.TabIndex = 8;
            // 
            // simpleButtonMoveDown
            // 
            this.simpleButtonMoveDown.AutoSize = true;
            this.simpleButtonMoveDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonMoveDown.ImageOptions.Image")));
            this.simpleButtonMoveDown.Location = new System.Drawing.Point(711, 188);
            this.simpleButtonMoveDown.Name = "simpleButtonMoveDown";
            this.simpleButtonMoveDown.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButtonMoveDown.Size = new System.Drawing.Size(38, 36);
            this.simpleButtonMoveDown.TabIndex = 7;
            // 
            // simpleButtonMoveUp
            // 
            this.simpleButtonMoveUp.AutoSize = true;
            this.simpleButtonMoveUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonMoveUp.ImageOptions.Image")));
            this.simpleButtonMoveUp.Location = new System.Drawing.Point(711, 129);
            this.simpleButtonMoveUp.Name = "simpleButtonMoveUp";
            this.simpleButtonMoveUp.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButtonMoveUp.Size = new System.Drawing.Size(38, 36);
            this.simpleButtonMoveUp.TabIndex = 6;
            // 
            // simpleButtonRestParams
            // 
            this.simpleButtonRestParams.AutoSize = true;
            this.simpleButtonRestParams.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonRestParams.ImageOptions.Image")));
            this.simpleButtonRestParams.Location = new System.Drawing.Point(433, 277);
            this.simpleButtonRestParams.Name = "simpleButtonRestParams";
            this.simpleButtonRestParams.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButtonRestParams.Size = new System.Drawing.Size(38, 36);
            this.simpleButtonRestParams.TabIndex = 5;
            // 
            // simpleButtonRemoveParams
            // 
            this.simpleButtonRemoveParams.AutoSize = true;
            this.simpleButtonRemoveParams.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonRemoveParams.ImageOptions.Image")));
            this.simpleButtonRemoveParams.Location = new System.Drawing.Point(433, 188);
            this.simpleButtonRemoveParams.Name = "simpleButtonRemoveParams";
            this.simpleButtonRemoveParams.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButtonRemoveParams.Size = new System.Drawing.Size(38, 36);
            this.simpleButtonRemoveParams.TabIndex = 4;
            // 
            // simpleButtonAddParams
            // 
            this.simpleButtonAddParams.AutoSize = true;
            this.simpleButtonAddParams.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAddParams.ImageOptions.Image")));
            this.simpleButtonAddParams.Location = new System.Drawing.Point(433, 129);
            this.simpleButtonAddParams.Name = "simpleButtonAddParams";
            this.simpleButtonAddParams.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButtonAddParams.Size = new System.Drawing.Size(38, 36);
            this.simpleButtonAddParams.TabIndex = 3;
            // 
            // groupControlProperty
            // 
            this.groupControlProperty.Controls.Add(this.flowLayoutPanelProperty);
            this.groupControlProperty.Location = new System.Drawing.Point(765, 13);
            this.groupControlProperty.Name = "groupControlProperty";
            this.groupControlProperty.Size = new System.Drawing.Size(200, 401);
            this.groupControlProperty.TabIndex = 2;
            this.groupControlProperty.Text = "参数属性";
            // 
            // flowLayoutPanelProperty
            // 
            this.flowLayoutPanelProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelProperty.Location = new System.Drawing.Point(2, 23);
            this.flowLayoutPanelProperty.Name = "flowLayoutPanelProperty";
            this.flowLayoutPanelProperty.Size = new System.Drawing.Size(196, 376);
            this.flowLayoutPanelProperty.TabIndex = 0;
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.listBoxControlDisplay);
            this.groupControl6.Location = new System.Drawing.Point(486, 13);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(200, 401);
            this.groupControl6.TabIndex = 1;
            this.groupControl6.Text = "显示的数据项";
            // 
            // listBoxControlDisplay
            // 
            this.listBoxControlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControlDisplay.Location = new System.Drawing.Point(2, 23);
            this.listBoxControlDisplay.Name = "listBoxControlDisplay";
            this.listBoxControlDisplay.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxControlDisplay.Size = new System.Drawing.Size(196, 376);
            this.listBoxControlDisplay.TabIndex = 0;
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.listBoxControlParams);
            this.groupControl5.Controls.Add(this.listBoxControlParamGroup);
            this.groupControl5.Location = new System.Drawing.Point(10, 13);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(408, 403);
            this.groupControl5.TabIndex = 0;
            this.groupControl5.Text = "数据项";
            // 
            // listBoxControlParams
            // 
            this.listBoxControlParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControlParams.HorizontalScrollbar = true;
            this.listBoxControlParams.Location = new System.Drawing.Point(135, 23);
            this.listBoxControlParams.Name = "listBoxControlParams";
            this.listBoxControlParams.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxControlParams.Size = new System.Drawing.Size(271, 378);
            this.listBoxControlParams.TabIndex = 1;
            // 
            // listBoxControlParamGroup
            // 
            this.listBoxControlParamGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.listBoxControlParamGroup.Location = new System.Drawing.Point(2, 23);
            this.listBoxControlParamGroup.Name = "listBoxControlParamGroup";
            this.listBoxControlParamGroup.Size = new System.Drawing.Size(133, 378);
            this.listBoxControlParamGroup.TabIndex = 0;
            // 
            // xtraTabPageToleranceSetting
            // 
            this.xtraTabPageToleranceSetting.Controls.Add(this.tabControl);
            this.xtraTabPageToleranceSetting.Controls.Add(this.groupControl8);
            this.xtraTabPageToleranceSetting.Name = "xtraTabPageToleranceSetting";
            this.xtraTabPageToleranceSetting.Size = new System.Drawing.Size(996, 431);
            this.xtraTabPageToleranceSetting.Text = "容差设置";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageDeab);
            this.tabControl.Controls.Add(this.tabPageDech);
            this.tabControl.Controls.Add(this.tabPageDecmc);
            this.tabControl.Controls.Add(this.tabPageDe00);
            this.tabControl.Controls.Add(this.tabPageDe94);
            this.tabControl.Controls.Add(this.tabPageDep);
            this.tabControl.Controls.Add(this.tabPageDec);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Location = new System.Drawing.Point(10, 108);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(975, 305);
            this.tabControl.TabIndex = 1;
            // 
            // tabPageDeab
            // 
            this.tabPageDeab.Controls.Add(this.textEditDeab_h_greater);
            this.tabPageDeab.Controls.Add(this.textEditDeab_h_between);
            this.tabPageDeab.Controls.Add(this.textEditDeab_h_less);
            this.tabPageDeab.Controls.Add(this.spinEditDeab_h_upper);
            this.tabPageDeab.Controls.Add(this.spinEditDeab_h_lower);
            this.tabPageDeab.Controls.Add(this.labelControl82);
            this.tabPageDeab.Controls.Add(this.textEditDeab_c_greater);
            this.tabPageDeab.Controls.Add(this.textEditDeab_c_between);
            this.tabPageDeab.Controls.Add(this.textEditDeab_c_less);
            this.tabPageDeab.Controls.Add(this.spinEditDeab_c_upper);
            this.tabPageDeab.Controls.Add(this.spinEditDeab_c_lower);
            this.tabPageDeab.Controls.Add(this.labelControl81);
            this.tabPageDeab.Controls.Add(this.textEditDeab_greater);
            this.tabPageDeab.Controls.Add(this.textEditDeab_between);
            this.tabPageDeab.Controls.Add(this.textEditDeab_less);
            this.tabPageDeab.Controls.Add(this.spinEditDeab_upper);
            this.tabPageDeab.Controls.Add(this.textEditDeab_b_greater);
            this.tabPageDeab.Controls.Add(this.textEditDeab_b_between);
            this.tabPageDeab.Controls.Add(this.textEditDeab_b_less);
            this.tabPageDeab.Controls.Add(this.spinEditDeab_b_upper);
            this.tabPageDeab.Controls.Add(this.spinEditDeab_b_lower);
            this.tabPageDeab.Controls.Add(this.textEditDeab_a_greater);
            this.tabPageDeab.Controls.Add(this.textEditDeab_a_between);
            this.tabPageDeab.Controls.Add(this.textEditDeab_a_less);
            this.tabPageDeab.Controls.Add(this.spinEditDeab_a_upper);
            this.tabPageDeab.Controls.Add(this.spinEditDeab_a_lower);
            this.tabPageDeab.Controls.Add(this.textEditDeab_l_greater);
            this.tabPageDeab.Controls.Add(this.textEditDeab_l_between);
            this.tabPageDeab.Controls.Add(this.textEditDeab_l_less);
            this.tabPageDeab.Controls.Add(this.spinEditDeab_l_upper);
            this.tabPageDeab.Controls.Add(this.spinEditDeab_l_lower);
            this.tabPageDeab.Controls.Add(this.labelControl19);
            this.tabPageDeab.Controls.Add(this.labelControl18);
            this.tabPageDeab.Controls.Add(this.labelControl17);
            this.tabPageDeab.Controls.Add(this.labelControl16);
            this.tabPageDeab.Controls.Add(this.labelControl15);
            this.tabPageDeab.Controls.Add(this.labelControl14);
            this.tabPageDeab.Controls.Add(this.labelControl13);
            this.tabPageDeab.Controls.Add(this.labelControl12);
            this.tabPageDeab.Controls.Add(this.labelControl11);
            this.tabPageDeab.Controls.Add(this.labelControl10);
            this.tabPageDeab.Location = new System.Drawing.Point(4, 23);
            this.tabPageDeab.Name = "tabPageDeab";
            this.tabPageDeab.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDeab.Size = new System.Drawing.Size(967, 278);
            this.tabPageDeab.TabIndex = 0;
            this.tabPageDeab.Text = "dE*ab";
            this.tabPageDeab.UseVisualStyleBackColor = true;
            // 
            // textEditDeab_h_greater
            // 
            this.textEditDeab_h_greater.Location = new System.Drawing.Point(663, 189);
            this.textEditDeab_h_greater.Name = "textEditDeab_h_greater";
            this.textEditDeab_h_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDeab_h_greater.TabIndex = 69;
            // 
            // textEditDeab_h_between
            // 
            this.textEditDeab_h_between.Location = new System.Drawing.Point(541, 189);
            this.textEditDeab_h_between.Name = "textEditDeab_h_between";
            this.textEditDeab_h_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDeab_h_between.TabIndex = 68;
            // 
            // textEditDeab_h_less
            // 
            this.textEditDeab_h_less.Location = new System.Drawing.Point(423, 189);
            this.textEditDeab_h_less.Name = "textEditDeab_h_less";
            this.textEditDeab_h_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDeab_h_less.TabIndex = 67;
            // 
            // spinEditDeab_h_upper
            // 
            this.spinEditDeab_h_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDeab_h_upper.Location = new System.Drawing.Point(307, 189);
            this.spinEditDeab_h_upper.Name = "spinEditDeab_h_upper";
            this.spinEditDeab_h_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDeab_h_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDeab_h_upper.TabIndex = 66;
            // 
            // spinEditDeab_h_lower
            // 
            this.spinEditDeab_h_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDeab_h_lower.Location = new System.Drawing.Point(186, 189);
            this.spinEditDeab_h_lower.Name = "spinEditDeab_h_lower";
            this.spinEditDeab_h_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDeab_h_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDeab_h_lower.TabIndex = 65;
            // 
            // labelControl82
            // 
            this.labelControl82.Location = new System.Drawing.Point(149, 192);
            this.labelControl82.Name = "labelControl82";
            this.labelControl82.Size = new System.Drawing.Size(22, 14);
            this.labelControl82.TabIndex = 64;
            this.labelControl82.Text = "dH*";
            // 
            // textEditDeab_c_greater
            // 
            this.textEditDeab_c_greater.Location = new System.Drawing.Point(663, 163);
            this.textEditDeab_c_greater.Name = "textEditDeab_c_greater";
            this.textEditDeab_c_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDeab_c_greater.TabIndex = 54;
            // 
            // textEditDeab_c_between
            // 
            this.textEditDeab_c_between.Location = new System.Drawing.Point(541, 163);
            this.textEditDeab_c_between.Name = "textEditDeab_c_between";
            this.textEditDeab_c_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDeab_c_between.TabIndex = 53;
            // 
            // textEditDeab_c_less
            // 
            this.textEditDeab_c_less.Location = new System.Drawing.Point(423, 163);
            this.textEditDeab_c_less.Name = "textEditDeab_c_less";
            this.textEditDeab_c_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDeab_c_less.TabIndex = 52;
            // 
            // spinEditDeab_c_upper
            // 
            this.spinEditDeab_c_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDeab_c_upper.Location = new System.Drawing.Point(307, 163);
            this.spinEditDeab_c_upper.Name = "spinEditDeab_c_upper";
            this.spinEditDeab_c_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDeab_c_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDeab_c_upper.TabIndex = 51;
            // 
            // spinEditDeab_c_lower
            // 
            this.spinEditDeab_c_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDeab_c_lower.Location = new System.Drawing.Point(186, 163);
            this.spinEditDeab_c_lower.Name = "spinEditDeab_c_lower";
            this.spinEditDeab_c_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDeab_c_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDeab_c_lower.TabIndex = 50;
            // 
            // labelControl81
            // 
            this.labelControl81.Location = new System.Drawing.Point(150, 166);
            this.labelControl81.Name = "labelControl81";
            this.labelControl81.Size = new System.Drawing.Size(21, 14);
            this.labelControl81.TabIndex = 49;
            this.labelControl81.Text = "dC*";
            // 
            // textEditDeab_greater
            // 
            this.textEditDeab_greater.Location = new System.Drawing.Point(663, 217);
            this.textEditDeab_greater.Name = "textEditDeab_greater";
            this.textEditDeab_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDeab_greater.TabIndex = 28;
            // 
            // textEditDeab_between
            // 
            this.textEditDeab_between.Location = new System.Drawing.Point(541, 217);
            this.textEditDeab_between.Name = "textEditDeab_between";
            this.textEditDeab_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDeab_between.TabIndex = 27;
            // 
            // textEditDeab_less
            // 
            this.textEditDeab_less.Location = new System.Drawing.Point(423, 217);
            this.textEditDeab_less.Name = "textEditDeab_less";
        }
    }
}
