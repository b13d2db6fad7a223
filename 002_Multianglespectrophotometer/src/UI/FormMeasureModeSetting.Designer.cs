namespace Multi_angle_spectrophotometer.UI
{
    partial class FormMeasureModeSetting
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControlMeasureMode = new DevExpress.XtraEditors.GroupControl();
            this.checkEditColorAngleSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlEffect = new DevExpress.XtraEditors.LabelControl();
            this.checkEditCo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCv = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSg = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit15_as_80 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit15_as_45 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit15_as_n30 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit15_as_15 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit15_as_n15 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit15_as_n45 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit45_as_110 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit45_as_75 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit45_as_45 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit45_as_25 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit45_as_15 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit45_as_n15 = new DevExpress.XtraEditors.CheckEdit();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlColorAngle = new DevExpress.XtraEditors.LabelControl();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.simpleButtonSaveAndClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMeasureMode)).BeginInit();
            this.groupControlMeasureMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditColorAngleSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15_as_80.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15_as_45.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15_as_n30.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15_as_15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15_as_n15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15_as_n45.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit45_as_110.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit45_as_75.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit45_as_45.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit45_as_25.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit45_as_15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit45_as_n15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.groupControlMeasureMode.Location = new System.Drawing.Point(12, 12);
            this.groupControlMeasureMode.Name = "groupControlMeasureMode";
            this.groupControlMeasureMode.Size = new System.Drawing.Size(602, 406);
            this.groupControlMeasureMode.TabIndex = 3;
            this.groupControlMeasureMode.Text = "测量模式";
            // 
            // checkEditColorAngleSelectAll
            // 
            this.checkEditColorAngleSelectAll.Location = new System.Drawing.Point(192, 35);
            this.checkEditColorAngleSelectAll.Name = "checkEditColorAngleSelectAll";
            this.checkEditColorAngleSelectAll.Properties.Caption = "全选";
            this.checkEditColorAngleSelectAll.Size = new System.Drawing.Size(79, 20);
            this.checkEditColorAngleSelectAll.TabIndex = 21;
            this.checkEditColorAngleSelectAll.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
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
            this.checkEditCo.CheckedChanged += new System.EventHandler(this.CheckEditEffect_CheckedChanged);
            // 
            // checkEditCv
            // 
            this.checkEditCv.Location = new System.Drawing.Point(359, 132);
            this.checkEditCv.Name = "checkEditCv";
            this.checkEditCv.Properties.Caption = "彩闪";
            this.checkEditCv.Size = new System.Drawing.Size(79, 20);
            this.checkEditCv.TabIndex = 15;
            this.checkEditCv.CheckedChanged += new System.EventHandler(this.CheckEditEffect_CheckedChanged);
            // 
            // checkEditSg
            // 
            this.checkEditSg.Location = new System.Drawing.Point(359, 84);
            this.checkEditSg.Name = "checkEditSg";
            this.checkEditSg.Properties.Caption = "闪烁等级";
            this.checkEditSg.Size = new System.Drawing.Size(79, 20);
            this.checkEditSg.TabIndex = 14;
            this.checkEditSg.CheckedChanged += new System.EventHandler(this.CheckEditEffect_CheckedChanged);
            // 
            // checkEdit15_as_80
            // 
            this.checkEdit15_as_80.Location = new System.Drawing.Point(192, 320);
            this.checkEdit15_as_80.Name = "checkEdit15_as_80";
            this.checkEdit15_as_80.Properties.Caption = "15as80°";
            this.checkEdit15_as_80.Size = new System.Drawing.Size(79, 20);
            this.checkEdit15_as_80.TabIndex = 13;
            this.checkEdit15_as_80.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
            // 
            // checkEdit15_as_45
            // 
            this.checkEdit15_as_45.Location = new System.Drawing.Point(50, 320);
            this.checkEdit15_as_45.Name = "checkEdit15_as_45";
            this.checkEdit15_as_45.Properties.Caption = "15as45°";
            this.checkEdit15_as_45.Size = new System.Drawing.Size(79, 20);
            this.checkEdit15_as_45.TabIndex = 12;
            this.checkEdit15_as_45.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
            // 
            // checkEdit15_as_n30
            // 
            this.checkEdit15_as_n30.Location = new System.Drawing.Point(192, 274);
            this.checkEdit15_as_n30.Name = "checkEdit15_as_n30";
            this.checkEdit15_as_n30.Properties.Caption = "15as-30°";
            this.checkEdit15_as_n30.Size = new System.Drawing.Size(79, 20);
            this.checkEdit15_as_n30.TabIndex = 11;
            this.checkEdit15_as_n30.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
            // 
            // checkEdit15_as_15
            // 
            this.checkEdit15_as_15.Location = new System.Drawing.Point(50, 274);
            this.checkEdit15_as_15.Name = "checkEdit15_as_15";
            this.checkEdit15_as_15.Properties.Caption = "15as15°";
            this.checkEdit15_as_15.Size = new System.Drawing.Size(79, 20);
            this.checkEdit15_as_15.TabIndex = 10;
            this.checkEdit15_as_15.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
            // 
            // checkEdit15_as_n15
            // 
            this.checkEdit15_as_n15.Location = new System.Drawing.Point(192, 226);
            this.checkEdit15_as_n15.Name = "checkEdit15_as_n15";
            this.checkEdit15_as_n15.Properties.Caption = "15as-15°";
            this.checkEdit15_as_n15.Size = new System.Drawing.Size(79, 20);
            this.checkEdit15_as_n15.TabIndex = 9;
            this.checkEdit15_as_n15.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
            // 
            // checkEdit15_as_n45
            // 
            this.checkEdit15_as_n45.Location = new System.Drawing.Point(50, 226);
            this.checkEdit15_as_n45.Name = "checkEdit15_as_n45";
            this.checkEdit15_as_n45.Properties.Caption = "15as-45°";
            this.checkEdit15_as_n45.Size = new System.Drawing.Size(79, 20);
            this.checkEdit15_as_n45.TabIndex = 8;
            this.checkEdit15_as_n45.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
            // 
            // checkEdit45_as_110
            // 
            this.checkEdit45_as_110.Location = new System.Drawing.Point(192, 178);
            this.checkEdit45_as_110.Name = "checkEdit45_as_110";
            this.checkEdit45_as_110.Properties.Caption = "45as110°";
            this.checkEdit45_as_110.Size = new System.Drawing.Size(79, 20);
            this.checkEdit45_as_110.TabIndex = 7;
            this.checkEdit45_as_110.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
            // 
            // checkEdit45_as_75
            // 
            this.checkEdit45_as_75.Location = new System.Drawing.Point(50, 178);
            this.checkEdit45_as_75.Name = "checkEdit45_as_75";
            this.checkEdit45_as_75.Properties.Caption = "45as75°";
            this.checkEdit45_as_75.Size = new System.Drawing.Size(79, 20);
            this.checkEdit45_as_75.TabIndex = 6;
            this.checkEdit45_as_75.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
            // 
            // checkEdit45_as_45
            // 
            this.checkEdit45_as_45.Location = new System.Drawing.Point(192, 132);
            this.checkEdit45_as_45.Name = "checkEdit45_as_45";
            this.checkEdit45_as_45.Properties.Caption = "45as45°";
            this.checkEdit45_as_45.Size = new System.Drawing.Size(79, 20);
            this.checkEdit45_as_45.TabIndex = 5;
            this.checkEdit45_as_45.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
            // 
            // checkEdit45_as_25
            // 
            this.checkEdit45_as_25.Location = new System.Drawing.Point(50, 132);
            this.checkEdit45_as_25.Name = "checkEdit45_as_25";
            this.checkEdit45_as_25.Properties.Caption = "45as25°";
            this.checkEdit45_as_25.Size = new System.Drawing.Size(79, 20);
            this.checkEdit45_as_25.TabIndex = 4;
            this.checkEdit45_as_25.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
            // 
            // checkEdit45_as_15
            // 
            this.checkEdit45_as_15.Location = new System.Drawing.Point(192, 84);
            this.checkEdit45_as_15.Name = "checkEdit45_as_15";
            this.checkEdit45_as_15.Properties.Caption = "45as15°";
            this.checkEdit45_as_15.Size = new System.Drawing.Size(79, 20);
            this.checkEdit45_as_15.TabIndex = 3;
            this.checkEdit45_as_15.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
            // 
            // checkEdit45_as_n15
            // 
            this.checkEdit45_as_n15.Location = new System.Drawing.Point(50, 84);
            this.checkEdit45_as_n15.Name = "checkEdit45_as_n15";
            this.checkEdit45_as_n15.Properties.Caption = "45as-15°";
            this.checkEdit45_as_n15.Size = new System.Drawing.Size(79, 20);
            this.checkEdit45_as_n15.TabIndex = 2;
            this.checkEdit45_as_n15.CheckedChanged += new System.EventHandler(this.CheckEditColorAngle_CheckedChanged);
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
            // stackPanel1
            // 
            this.stackPanel1.Controls.Add(this.simpleButtonSaveAndClose);
            this.stackPanel1.Controls.Add(this.simpleButtonApply);
            this.stackPanel1.Controls.Add(this.simpleButtonCancel);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            this.stackPanel1.Location = new System.Drawing.Point(0, 424);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(630, 73);
            this.stackPanel1.TabIndex = 5;
            this.stackPanel1.UseSkinIndents = true;
            // 
            // simpleButtonSaveAndClose
            // 
            this.simpleButtonSaveAndClose.AutoSize = true;
            this.simpleButtonSaveAndClose.Location = new System.Drawing.Point(526, 25);
            this.simpleButtonSaveAndClose.Name = "simpleButtonSaveAndClose";
            this.simpleButtonSaveAndClose.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.simpleButtonSaveAndClose.Size = new System.Drawing.Size(91, 22);
            this.simpleButtonSaveAndClose.TabIndex = 3;
            this.simpleButtonSaveAndClose.Text = "保存并关闭";
            this.simpleButtonSaveAndClose.Click += new System.EventHandler(this.SimpleButtonSaveAndClose_Click);
            // 
            // simpleButtonApply
            // 
            this.simpleButtonApply.ImeMode = System.Windows.Forms.ImeMode.On;
            this.simpleButtonApply.Location = new System.Drawing.Point(437, 24);
            this.simpleButtonApply.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.simpleButtonApply.Name = "simpleButtonApply";
            this.simpleButtonApply.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonApply.TabIndex = 2;
            this.simpleButtonApply.Text = "应用";
            this.simpleButtonApply.Click += new System.EventHandler(this.SimpleButtonApply_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(347, 24);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "取消";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // FormMeasureModeSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 497);
            this.Controls.Add(this.stackPanel1);
            this.Controls.Add(this.groupControlMeasureMode);
            this.Name = "FormMeasureModeSetting";
            this.Text = "仪器设置";
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMeasureMode)).EndInit();
            this.groupControlMeasureMode.ResumeLayout(false);
            this.groupControlMeasureMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditColorAngleSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15_as_80.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15_as_45.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15_as_n30.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15_as_15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15_as_n15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15_as_n45.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit45_as_110.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit45_as_75.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit45_as_45.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit45_as_25.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit45_as_15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit45_as_n15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.stackPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public DevExpress.XtraEditors.GroupControl groupControlMeasureMode;
        public DevExpress.XtraEditors.CheckEdit checkEditColorAngleSelectAll;
        public DevExpress.XtraEditors.LabelControl labelControlEffect;
        public DevExpress.XtraEditors.CheckEdit checkEditCo;
        public DevExpress.XtraEditors.CheckEdit checkEditCv;
        public DevExpress.XtraEditors.CheckEdit checkEditSg;
        public DevExpress.XtraEditors.CheckEdit checkEdit15_as_80;
        public DevExpress.XtraEditors.CheckEdit checkEdit15_as_45;
        public DevExpress.XtraEditors.CheckEdit checkEdit15_as_n30;
        public DevExpress.XtraEditors.CheckEdit checkEdit15_as_15;
        public DevExpress.XtraEditors.CheckEdit checkEdit15_as_n15;
        public DevExpress.XtraEditors.CheckEdit checkEdit15_as_n45;
        public DevExpress.XtraEditors.CheckEdit checkEdit45_as_110;
        public DevExpress.XtraEditors.CheckEdit checkEdit45_as_75;
        public DevExpress.XtraEditors.CheckEdit checkEdit45_as_45;
        public DevExpress.XtraEditors.CheckEdit checkEdit45_as_25;
        public DevExpress.XtraEditors.CheckEdit checkEdit45_as_15;
        public DevExpress.XtraEditors.CheckEdit checkEdit45_as_n15;
        public DevExpress.XtraEditors.SeparatorControl separatorControl1;
        public DevExpress.XtraEditors.LabelControl labelControlColorAngle;
        public DevExpress.Utils.Layout.StackPanel stackPanel1;
        public DevExpress.XtraEditors.SimpleButton simpleButtonSaveAndClose;
        public DevExpress.XtraEditors.SimpleButton simpleButtonApply;
        public DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
