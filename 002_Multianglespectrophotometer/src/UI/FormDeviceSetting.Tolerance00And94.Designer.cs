namespace Multi_angle_spectrophotometer.UI
{
    partial class FormDeviceSetting
    {
        /// <summary>
        /// Lays out dE*cmc, dE*00 and dE*94 tabs; controls must already exist.
        /// </summary>
        private void InitializeTolerance00And94Tabs()
        {
            this.spinEditDecmc_a_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDecmc_a_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDecmc_a_lower.TabIndex = 126;
            // 
            // textEditDecmc_l_greater
            // 
            this.textEditDecmc_l_greater.Location = new System.Drawing.Point(663, 85);
            this.textEditDecmc_l_greater.Name = "textEditDecmc_l_greater";
            this.textEditDecmc_l_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDecmc_l_greater.TabIndex = 125;
            // 
            // textEditDecmc_l_between
            // 
            this.textEditDecmc_l_between.Location = new System.Drawing.Point(541, 85);
            this.textEditDecmc_l_between.Name = "textEditDecmc_l_between";
            this.textEditDecmc_l_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDecmc_l_between.TabIndex = 124;
            // 
            // textEditDecmc_l_less
            // 
            this.textEditDecmc_l_less.Location = new System.Drawing.Point(423, 85);
            this.textEditDecmc_l_less.Name = "textEditDecmc_l_less";
            this.textEditDecmc_l_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDecmc_l_less.TabIndex = 123;
            // 
            // spinEditDecmc_l_upper
            // 
            this.spinEditDecmc_l_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDecmc_l_upper.Location = new System.Drawing.Point(307, 85);
            this.spinEditDecmc_l_upper.Name = "spinEditDecmc_l_upper";
            this.spinEditDecmc_l_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDecmc_l_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDecmc_l_upper.TabIndex = 122;
            // 
            // spinEditDecmc_l_lower
            // 
            this.spinEditDecmc_l_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDecmc_l_lower.Location = new System.Drawing.Point(186, 85);
            this.spinEditDecmc_l_lower.Name = "spinEditDecmc_l_lower";
            this.spinEditDecmc_l_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDecmc_l_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDecmc_l_lower.TabIndex = 121;
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(128, 220);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(43, 14);
            this.labelControl34.TabIndex = 120;
            this.labelControl34.Text = "dE*cmc";
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(150, 140);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(21, 14);
            this.labelControl35.TabIndex = 119;
            this.labelControl35.Text = "db*";
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(151, 114);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(20, 14);
            this.labelControl36.TabIndex = 118;
            this.labelControl36.Text = "da*";
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(151, 88);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(20, 14);
            this.labelControl37.TabIndex = 117;
            this.labelControl37.Text = "dL*";
            // 
            // labelControl38
            // 
            this.labelControl38.Appearance.Options.UseTextOptions = true;
            this.labelControl38.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl38.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl38.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl38.Location = new System.Drawing.Point(663, 45);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(100, 14);
            this.labelControl38.TabIndex = 116;
            this.labelControl38.Text = "高于上限";
            // 
            // labelControl39
            // 
            this.labelControl39.Appearance.Options.UseTextOptions = true;
            this.labelControl39.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl39.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl39.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl39.Location = new System.Drawing.Point(541, 45);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(100, 14);
            this.labelControl39.TabIndex = 115;
            this.labelControl39.Text = "上下限之间";
            // 
            // labelControl40
            // 
            this.labelControl40.Appearance.Options.UseTextOptions = true;
            this.labelControl40.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl40.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl40.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl40.Location = new System.Drawing.Point(423, 45);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(100, 14);
            this.labelControl40.TabIndex = 114;
            this.labelControl40.Text = "小于下限";
            // 
            // labelControl41
            // 
            this.labelControl41.Appearance.Options.UseTextOptions = true;
            this.labelControl41.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl41.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl41.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl41.Location = new System.Drawing.Point(307, 45);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(100, 14);
            this.labelControl41.TabIndex = 113;
            this.labelControl41.Text = "上限";
            // 
            // labelControl84
            // 
            this.labelControl84.Appearance.Options.UseTextOptions = true;
            this.labelControl84.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl84.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl84.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl84.Location = new System.Drawing.Point(186, 45);
            this.labelControl84.Name = "labelControl84";
            this.labelControl84.Size = new System.Drawing.Size(100, 14);
            this.labelControl84.TabIndex = 112;
            this.labelControl84.Text = "下限";
            // 
            // labelControl85
            // 
            this.labelControl85.Appearance.Options.UseTextOptions = true;
            this.labelControl85.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl85.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl85.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl85.Location = new System.Drawing.Point(59, 45);
            this.labelControl85.Name = "labelControl85";
            this.labelControl85.Size = new System.Drawing.Size(111, 14);
            this.labelControl85.TabIndex = 111;
            this.labelControl85.Text = "色差";
            // 
            // tabPageDe00
            // 
            this.tabPageDe00.Controls.Add(this.textEditDe00_h_greater);
            this.tabPageDe00.Controls.Add(this.textEditDe00_h_between);
            this.tabPageDe00.Controls.Add(this.textEditDe00_h_less);
            this.tabPageDe00.Controls.Add(this.spinEditDe00_h_upper);
            this.tabPageDe00.Controls.Add(this.spinEditDe00_h_lower);
            this.tabPageDe00.Controls.Add(this.labelControl33);
            this.tabPageDe00.Controls.Add(this.textEditDe00_c_greater);
            this.tabPageDe00.Controls.Add(this.textEditDe00_c_between);
            this.tabPageDe00.Controls.Add(this.textEditDe00_c_less);
            this.tabPageDe00.Controls.Add(this.spinEditDe00_c_upper);
            this.tabPageDe00.Controls.Add(this.spinEditDe00_c_lower);
            this.tabPageDe00.Controls.Add(this.labelControl42);
            this.tabPageDe00.Controls.Add(this.textEditDe00_greater);
            this.tabPageDe00.Controls.Add(this.textEditDe00_between);
            this.tabPageDe00.Controls.Add(this.textEditDe00_less);
            this.tabPageDe00.Controls.Add(this.spinEditDe00_upper);
            this.tabPageDe00.Controls.Add(this.textEditDe00_b_greater);
            this.tabPageDe00.Controls.Add(this.textEditDe00_b_between);
            this.tabPageDe00.Controls.Add(this.textEditDe00_b_less);
            this.tabPageDe00.Controls.Add(this.spinEditDe00_b_upper);
            this.tabPageDe00.Controls.Add(this.spinEditDe00_b_lower);
            this.tabPageDe00.Controls.Add(this.textEditDe00_a_greater);
            this.tabPageDe00.Controls.Add(this.textEditDe00_a_between);
            this.tabPageDe00.Controls.Add(this.textEditDe00_a_less);
            this.tabPageDe00.Controls.Add(this.spinEditDe00_a_upper);
            this.tabPageDe00.Controls.Add(this.spinEditDe00_a_lower);
            this.tabPageDe00.Controls.Add(this.textEditDe00_l_greater);
            this.tabPageDe00.Controls.Add(this.textEditDe00_l_between);
            this.tabPageDe00.Controls.Add(this.textEditDe00_l_less);
            this.tabPageDe00.Controls.Add(this.spinEditDe00_l_upper);
            this.tabPageDe00.Controls.Add(this.spinEditDe00_l_lower);
            this.tabPageDe00.Controls.Add(this.labelControl43);
            this.tabPageDe00.Controls.Add(this.labelControl44);
            this.tabPageDe00.Controls.Add(this.labelControl45);
            this.tabPageDe00.Controls.Add(this.labelControl46);
            this.tabPageDe00.Controls.Add(this.labelControl47);
            this.tabPageDe00.Controls.Add(this.labelControl48);
            this.tabPageDe00.Controls.Add(this.labelControl49);
            this.tabPageDe00.Controls.Add(this.labelControl50);
            this.tabPageDe00.Controls.Add(this.labelControl86);
            this.tabPageDe00.Controls.Add(this.labelControl87);
            this.tabPageDe00.Location = new System.Drawing.Point(4, 23);
            this.tabPageDe00.Name = "tabPageDe00";
            this.tabPageDe00.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDe00.Size = new System.Drawing.Size(967, 278);
            this.tabPageDe00.TabIndex = 3;
            this.tabPageDe00.Text = "dE*00";
            this.tabPageDe00.UseVisualStyleBackColor = true;
            // 
            // textEditDe00_h_greater
            // 
            this.textEditDe00_h_greater.Location = new System.Drawing.Point(663, 189);
            this.textEditDe00_h_greater.Name = "textEditDe00_h_greater";
            this.textEditDe00_h_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_h_greater.TabIndex = 192;
            // 
            // textEditDe00_h_between
            // 
            this.textEditDe00_h_between.Location = new System.Drawing.Point(541, 189);
            this.textEditDe00_h_between.Name = "textEditDe00_h_between";
            this.textEditDe00_h_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_h_between.TabIndex = 191;
            // 
            // textEditDe00_h_less
            // 
            this.textEditDe00_h_less.Location = new System.Drawing.Point(423, 189);
            this.textEditDe00_h_less.Name = "textEditDe00_h_less";
            this.textEditDe00_h_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_h_less.TabIndex = 190;
            // 
            // spinEditDe00_h_upper
            // 
            this.spinEditDe00_h_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe00_h_upper.Location = new System.Drawing.Point(307, 189);
            this.spinEditDe00_h_upper.Name = "spinEditDe00_h_upper";
            this.spinEditDe00_h_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe00_h_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe00_h_upper.TabIndex = 189;
            // 
            // spinEditDe00_h_lower
            // 
            this.spinEditDe00_h_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe00_h_lower.Location = new System.Drawing.Point(186, 189);
            this.spinEditDe00_h_lower.Name = "spinEditDe00_h_lower";
            this.spinEditDe00_h_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe00_h_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe00_h_lower.TabIndex = 188;
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(149, 192);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(22, 14);
            this.labelControl33.TabIndex = 187;
            this.labelControl33.Text = "dH*";
            // 
            // textEditDe00_c_greater
            // 
            this.textEditDe00_c_greater.Location = new System.Drawing.Point(663, 163);
            this.textEditDe00_c_greater.Name = "textEditDe00_c_greater";
            this.textEditDe00_c_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_c_greater.TabIndex = 186;
            // 
            // textEditDe00_c_between
            // 
            this.textEditDe00_c_between.Location = new System.Drawing.Point(541, 163);
            this.textEditDe00_c_between.Name = "textEditDe00_c_between";
            this.textEditDe00_c_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_c_between.TabIndex = 185;
            // 
            // textEditDe00_c_less
            // 
            this.textEditDe00_c_less.Location = new System.Drawing.Point(423, 163);
            this.textEditDe00_c_less.Name = "textEditDe00_c_less";
            this.textEditDe00_c_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_c_less.TabIndex = 184;
            // 
            // spinEditDe00_c_upper
            // 
            this.spinEditDe00_c_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe00_c_upper.Location = new System.Drawing.Point(307, 163);
            this.spinEditDe00_c_upper.Name = "spinEditDe00_c_upper";
            this.spinEditDe00_c_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe00_c_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe00_c_upper.TabIndex = 183;
            // 
            // spinEditDe00_c_lower
            // 
            this.spinEditDe00_c_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe00_c_lower.Location = new System.Drawing.Point(186, 163);
            this.spinEditDe00_c_lower.Name = "spinEditDe00_c_lower";
            this.spinEditDe00_c_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe00_c_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe00_c_lower.TabIndex = 182;
            // 
            // labelControl42
            // 
            this.labelControl42.Location = new System.Drawing.Point(150, 166);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(21, 14);
            this.labelControl42.TabIndex = 181;
            this.labelControl42.Text = "dC*";
            // 
            // textEditDe00_greater
            // 
            this.textEditDe00_greater.Location = new System.Drawing.Point(663, 217);
            this.textEditDe00_greater.Name = "textEditDe00_greater";
            this.textEditDe00_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_greater.TabIndex = 180;
            // 
            // textEditDe00_between
            // 
            this.textEditDe00_between.Location = new System.Drawing.Point(541, 217);
            this.textEditDe00_between.Name = "textEditDe00_between";
            this.textEditDe00_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_between.TabIndex = 179;
            // 
            // textEditDe00_less
            // 
            this.textEditDe00_less.Location = new System.Drawing.Point(423, 217);
            this.textEditDe00_less.Name = "textEditDe00_less";
            this.textEditDe00_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_less.TabIndex = 178;
            // 
            // spinEditDe00_upper
            // 
            this.spinEditDe00_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe00_upper.Location = new System.Drawing.Point(307, 217);
            this.spinEditDe00_upper.Name = "spinEditDe00_upper";
            this.spinEditDe00_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe00_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe00_upper.TabIndex = 177;
            // 
            // textEditDe00_b_greater
            // 
            this.textEditDe00_b_greater.Location = new System.Drawing.Point(663, 137);
            this.textEditDe00_b_greater.Name = "textEditDe00_b_greater";
            this.textEditDe00_b_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_b_greater.TabIndex = 176;
            // 
            // textEditDe00_b_between
            // 
            this.textEditDe00_b_between.Location = new System.Drawing.Point(541, 137);
            this.textEditDe00_b_between.Name = "textEditDe00_b_between";
            this.textEditDe00_b_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_b_between.TabIndex = 175;
            // 
            // textEditDe00_b_less
            // 
            this.textEditDe00_b_less.Location = new System.Drawing.Point(423, 137);
            this.textEditDe00_b_less.Name = "textEditDe00_b_less";
            this.textEditDe00_b_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_b_less.TabIndex = 174;
            // 
            // spinEditDe00_b_upper
            // 
            this.spinEditDe00_b_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe00_b_upper.Location = new System.Drawing.Point(307, 137);
            this.spinEditDe00_b_upper.Name = "spinEditDe00_b_upper";
            this.spinEditDe00_b_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe00_b_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe00_b_upper.TabIndex = 173;
            // 
            // spinEditDe00_b_lower
            // 
            this.spinEditDe00_b_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe00_b_lower.Location = new System.Drawing.Point(186, 137);
            this.spinEditDe00_b_lower.Name = "spinEditDe00_b_lower";
            this.spinEditDe00_b_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe00_b_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe00_b_lower.TabIndex = 172;
            // 
            // textEditDe00_a_greater
            // 
            this.textEditDe00_a_greater.Location = new System.Drawing.Point(663, 111);
            this.textEditDe00_a_greater.Name = "textEditDe00_a_greater";
            this.textEditDe00_a_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_a_greater.TabIndex = 171;
            // 
            // textEditDe00_a_between
            // 
            this.textEditDe00_a_between.Location = new System.Drawing.Point(541, 111);
            this.textEditDe00_a_between.Name = "textEditDe00_a_between";
            this.textEditDe00_a_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_a_between.TabIndex = 170;
            // 
            // textEditDe00_a_less
            // 
            this.textEditDe00_a_less.Location = new System.Drawing.Point(423, 111);
            this.textEditDe00_a_less.Name = "textEditDe00_a_less";
            this.textEditDe00_a_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_a_less.TabIndex = 169;
            // 
            // spinEditDe00_a_upper
            // 
            this.spinEditDe00_a_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe00_a_upper.Location = new System.Drawing.Point(307, 111);
            this.spinEditDe00_a_upper.Name = "spinEditDe00_a_upper";
            this.spinEditDe00_a_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe00_a_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe00_a_upper.TabIndex = 168;
            // 
            // spinEditDe00_a_lower
            // 
            this.spinEditDe00_a_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe00_a_lower.Location = new System.Drawing.Point(186, 111);
            this.spinEditDe00_a_lower.Name = "spinEditDe00_a_lower";
            this.spinEditDe00_a_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe00_a_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe00_a_lower.TabIndex = 167;
            // 
            // textEditDe00_l_greater
            // 
            this.textEditDe00_l_greater.Location = new System.Drawing.Point(663, 85);
            this.textEditDe00_l_greater.Name = "textEditDe00_l_greater";
            this.textEditDe00_l_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_l_greater.TabIndex = 166;
            // 
            // textEditDe00_l_between
            // 
            this.textEditDe00_l_between.Location = new System.Drawing.Point(541, 85);
            this.textEditDe00_l_between.Name = "textEditDe00_l_between";
            this.textEditDe00_l_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_l_between.TabIndex = 165;
            // 
            // textEditDe00_l_less
            // 
            this.textEditDe00_l_less.Location = new System.Drawing.Point(423, 85);
            this.textEditDe00_l_less.Name = "textEditDe00_l_less";
            this.textEditDe00_l_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDe00_l_less.TabIndex = 164;
            // 
            // spinEditDe00_l_upper
            // 
            this.spinEditDe00_l_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe00_l_upper.Location = new System.Drawing.Point(307, 85);
            this.spinEditDe00_l_upper.Name = "spinEditDe00_l_upper";
            this.spinEditDe00_l_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe00_l_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe00_l_upper.TabIndex = 163;
            // 
            // spinEditDe00_l_lower
            // 
            this.spinEditDe00_l_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe00_l_lower.Location = new System.Drawing.Point(186, 85);
            this.spinEditDe00_l_lower.Name = "spinEditDe00_l_lower";
            this.spinEditDe00_l_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe00_l_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe00_l_lower.TabIndex = 162;
            // 
            // labelControl43
            // 
            this.labelControl43.Location = new System.Drawing.Point(136, 220);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(35, 14);
            this.labelControl43.TabIndex = 161;
            this.labelControl43.Text = "dE*00";
            // 
            // labelControl44
            // 
            this.labelControl44.Location = new System.Drawing.Point(150, 140);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(21, 14);
            this.labelControl44.TabIndex = 160;
            this.labelControl44.Text = "db*";
            // 
            // labelControl45
            // 
            this.labelControl45.Location = new System.Drawing.Point(151, 114);
            this.labelControl45.Name = "labelControl45";
            this.labelControl45.Size = new System.Drawing.Size(20, 14);
            this.labelControl45.TabIndex = 159;
            this.labelControl45.Text = "da*";
            // 
            // labelControl46
            // 
            this.labelControl46.Location = new System.Drawing.Point(151, 88);
            this.labelControl46.Name = "labelControl46";
            this.labelControl46.Size = new System.Drawing.Size(20, 14);
            this.labelControl46.TabIndex = 158;
            this.labelControl46.Text = "dL*";
            // 
            // labelControl47
            // 
            this.labelControl47.Appearance.Options.UseTextOptions = true;
            this.labelControl47.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl47.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl47.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl47.Location = new System.Drawing.Point(663, 45);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(100, 22);
            this.labelControl47.TabIndex = 157;
            this.labelControl47.Text = "高于上限";
            // 
            // labelControl48
            // 
            this.labelControl48.Appearance.Options.UseTextOptions = true;
            this.labelControl48.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl48.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl48.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl48.Location = new System.Drawing.Point(541, 45);
            this.labelControl48.Name = "labelControl48";
            this.labelControl48.Size = new System.Drawing.Size(100, 22);
            this.labelControl48.TabIndex = 156;
            this.labelControl48.Text = "上下限之间";
            // 
            // labelControl49
            // 
            this.labelControl49.Appearance.Options.UseTextOptions = true;
            this.labelControl49.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl49.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl49.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl49.Location = new System.Drawing.Point(423, 45);
            this.labelControl49.Name = "labelControl49";
            this.labelControl49.Size = new System.Drawing.Size(100, 22);
            this.labelControl49.TabIndex = 155;
            this.labelControl49.Text = "小于下限";
            // 
            // labelControl50
            // 
            this.labelControl50.Appearance.Options.UseTextOptions = true;
            this.labelControl50.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl50.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl50.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl50.Location = new System.Drawing.Point(307, 45);
            this.labelControl50.Name = "labelControl50";
            this.labelControl50.Size = new System.Drawing.Size(100, 22);
            this.labelControl50.TabIndex = 154;
            this.labelControl50.Text = "上限";
            // 
            // labelControl86
            // 
            this.labelControl86.Appearance.Options.UseTextOptions = true;
            this.labelControl86.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl86.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl86.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl86.Location = new System.Drawing.Point(186, 45);
            this.labelControl86.Name = "labelControl86";
            this.labelControl86.Size = new System.Drawing.Size(100, 22);
            this.labelControl86.TabIndex = 153;
            this.labelControl86.Text = "下限";
            // 
            // labelControl87
            // 
            this.labelControl87.Appearance.Options.UseTextOptions = true;
            this.labelControl87.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl87.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl87.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl87.Location = new System.Drawing.Point(61, 45);
            this.labelControl87.Name = "labelControl87";
            this.labelControl87.Size = new System.Drawing.Size(109, 22);
            this.labelControl87.TabIndex = 152;
            this.labelControl87.Text = "色差";
            // 
            // tabPageDe94
            // 
            this.tabPageDe94.Controls.Add(this.textEditDe94_h_greater);
            this.tabPageDe94.Controls.Add(this.textEditDe94_h_between);
            this.tabPageDe94.Controls.Add(this.textEditDe94_h_less);
            this.tabPageDe94.Controls.Add(this.spinEditDe94_h_upper);
            this.tabPageDe94.Controls.Add(this.spinEditDe94_h_lower);
            this.tabPageDe94.Controls.Add(this.labelControl51);
            this.tabPageDe94.Controls.Add(this.textEditDe94_c_greater);
            this.tabPageDe94.Controls.Add(this.textEditDe94_c_between);
            this.tabPageDe94.Controls.Add(this.textEditDe94_c_less);
            this.tabPageDe94.Controls.Add(this.spinEditDe94_c_upper);
            this.tabPageDe94.Controls.Add(this.spinEditDe94_c_lower);
            this.tabPageDe94.Controls.Add(this.labelControl52);
            this.tabPageDe94.Controls.Add(this.textEditDe94_greater);
            this.tabPageDe94.Controls.Add(this.textEditDe94_between);
            this.tabPageDe94.Controls.Add(this.textEditDe94_less);
            this.tabPageDe94.Controls.Add(this.spinEditDe94_upper);
            this.tabPageDe94.Controls.Add(this.textEditDe94_b_greater);
            this.tabPageDe94.Controls.Add(this.textEditDe94_b_between);
            this.tabPageDe94.Controls.Add(this.textEditDe94_b_less);
            this.tabPageDe94.Controls.Add(this.spinEditDe94_b_upper);
            this.tabPageDe94.Controls.Add(this.spinEditDe94_b_lower);
            this.tabPageDe94.Controls.Add(this.textEditDe94_a_greater);
            this.tabPageDe94.Controls.Add(this.textEditDe94_a_between);
            this.tabPageDe94.Controls.Add(this.textEditDe94_a_less);
            this.tabPageDe94.Controls.Add(this.spinEditDe94_a_upper);
            this.tabPageDe94.Controls.Add(this.spinEditDe94_a_lower);
            this.tabPageDe94.Controls.Add(this.textEditDe94_l_greater);
            this.tabPageDe94.Controls.Add(this.textEditDe94_l_between);
            this.tabPageDe94.Controls.Add(this.textEditDe94_l_less);
            this.tabPageDe94.Controls.Add(this.spinEditDe94_l_upper);
            this.tabPageDe94.Controls.Add(this.spinEditDe94_l_lower);
            this.tabPageDe94.Controls.Add(this.labelControl53);
            this.tabPageDe94.Controls.Add(this.labelControl54);
            this.tabPageDe94.Controls.Add(this.labelControl55);
            this.tabPageDe94.Controls.Add(this.labelControl56);
            this.tabPageDe94.Controls.Add(this.labelControl57);
            this.tabPageDe94.Controls.Add(this.labelControl58);
            this.tabPageDe94.Controls.Add(this.labelControl59);
            this.tabPageDe94.Controls.Add(this.labelControl60);
            this.tabPageDe94.Controls.Add(this.labelControl88);
            this.tabPageDe94.Controls.Add(this.labelControl89);
            this.tabPageDe94.Location = new System.Drawing.Point(4, 23);
            this.tabPageDe94.Name = "tabPageDe94";
            this.tabPageDe94.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDe94.Size = new System.Drawing.Size(967, 278);
            this.tabPageDe94.TabIndex = 4;
            this.tabPageDe94.Text = "dE*94";
            this.tabPageDe94.UseVisualStyleBackColor = true;
            // 
            // textEditDe94_h_greater
            // 
            this.textEditDe94_h_greater.Location = new System.Drawing.Point(663, 189);
            this.textEditDe94_h_greater.Name = "textEditDe94_h_greater";
            this.textEditDe94_h_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_h_greater.TabIndex = 233;
            // 
            // textEditDe94_h_between
            // 
            this.textEditDe94_h_between.Location = new System.Drawing.Point(541, 189);
            this.textEditDe94_h_between.Name = "textEditDe94_h_between";
            this.textEditDe94_h_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_h_between.TabIndex = 232;
            // 
            // textEditDe94_h_less
            // 
            this.textEditDe94_h_less.Location = new System.Drawing.Point(423, 189);
            this.textEditDe94_h_less.Name = "textEditDe94_h_less";
            this.textEditDe94_h_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_h_less.TabIndex = 231;
            // 
            // spinEditDe94_h_upper
            // 
            this.spinEditDe94_h_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe94_h_upper.Location = new System.Drawing.Point(307, 189);
            this.spinEditDe94_h_upper.Name = "spinEditDe94_h_upper";
            this.spinEditDe94_h_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe94_h_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe94_h_upper.TabIndex = 230;
            // 
            // spinEditDe94_h_lower
            // 
            this.spinEditDe94_h_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe94_h_lower.Location = new System.Drawing.Point(186, 189);
            this.spinEditDe94_h_lower.Name = "spinEditDe94_h_lower";
            this.spinEditDe94_h_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe94_h_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe94_h_lower.TabIndex = 229;
            // 
            // labelControl51
            // 
            this.labelControl51.Location = new System.Drawing.Point(149, 192);
            this.labelControl51.Name = "labelControl51";
            this.labelControl51.Size = new System.Drawing.Size(22, 14);
            this.labelControl51.TabIndex = 228;
            this.labelControl51.Text = "dH*";
            // 
            // textEditDe94_c_greater
            // 
            this.textEditDe94_c_greater.Location = new System.Drawing.Point(663, 163);
            this.textEditDe94_c_greater.Name = "textEditDe94_c_greater";
            this.textEditDe94_c_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_c_greater.TabIndex = 227;
            // 
            // textEditDe94_c_between
            // 
            this.textEditDe94_c_between.Location = new System.Drawing.Point(541, 163);
            this.textEditDe94_c_between.Name = "textEditDe94_c_between";
            this.textEditDe94_c_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_c_between.TabIndex = 226;
            // 
            // textEditDe94_c_less
            // 
            this.textEditDe94_c_less.Location = new System.Drawing.Point(423, 163);
            this.textEditDe94_c_less.Name = "textEditDe94_c_less";
            this.textEditDe94_c_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_c_less.TabIndex = 225;
            // 
            // spinEditDe94_c_upper
            // 
            this.spinEditDe94_c_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe94_c_upper.Location = new System.Drawing.Point(307, 163);
            this.spinEditDe94_c_upper.Name = "spinEditDe94_c_upper";
            this.spinEditDe94_c_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe94_c_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe94_c_upper.TabIndex = 224;
            // 
            // spinEditDe94_c_lower
            // 
            this.spinEditDe94_c_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe94_c_lower.Location = new System.Drawing.Point(186, 163);
            this.spinEditDe94_c_lower.Name = "spinEditDe94_c_lower";
            this.spinEditDe94_c_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe94_c_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe94_c_lower.TabIndex = 223;
            // 
            // labelControl52
            // 
            this.labelControl52.Location = new System.Drawing.Point(150, 166);
            this.labelControl52.Name = "labelControl52";
            this.labelControl52.Size = new System.Drawing.Size(21, 14);
            this.labelControl52.TabIndex = 222;
            this.labelControl52.Text = "dC*";
            // 
            // textEditDe94_greater
            // 
            this.textEditDe94_greater.Location = new System.Drawing.Point(663, 217);
            this.textEditDe94_greater.Name = "textEditDe94_greater";
            this.textEditDe94_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_greater.TabIndex = 221;
            // 
            // textEditDe94_between
            // 
            this.textEditDe94_between.Location = new System.Drawing.Point(541, 217);
            this.textEditDe94_between.Name = "textEditDe94_between";
            this.textEditDe94_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_between.TabIndex = 220;
            // 
            // textEditDe94_less
            // 
            this.textEditDe94_less.Location = new System.Drawing.Point(423, 217);
            this.textEditDe94_less.Name = "textEditDe94_less";
            this.textEditDe94_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_less.TabIndex = 219;
            // 
            // spinEditDe94_upper
            // 
            this.spinEditDe94_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe94_upper.Location = new System.Drawing.Point(307, 217);
            this.spinEditDe94_upper.Name = "spinEditDe94_upper";
            this.spinEditDe94_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe94_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe94_upper.TabIndex = 218;
            // 
            // textEditDe94_b_greater
            // 
            this.textEditDe94_b_greater.Location = new System.Drawing.Point(663, 137);
            this.textEditDe94_b_greater.Name = "textEditDe94_b_greater";
            this.textEditDe94_b_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_b_greater.TabIndex = 217;
            // 
            // textEditDe94_b_between
            // 
            this.textEditDe94_b_between.Location = new System.Drawing.Point(541, 137);
            this.textEditDe94_b_between.Name = "textEditDe94_b_between";
            this.textEditDe94_b_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_b_between.TabIndex = 216;
            // 
            // textEditDe94_b_less
            // 
            this.textEditDe94_b_less.Location = new System.Drawing.Point(423, 137);
            this.textEditDe94_b_less.Name = "textEditDe94_b_less";
            this.textEditDe94_b_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_b_less.TabIndex = 215;
            // 
            // spinEditDe94_b_upper
            // 
            this.spinEditDe94_b_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe94_b_upper.Location = new System.Drawing.Point(307, 137);
            this.spinEditDe94_b_upper.Name = "spinEditDe94_b_upper";
            this.spinEditDe94_b_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe94_b_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe94_b_upper.TabIndex = 214;
            // 
            // spinEditDe94_b_lower
            // 
            this.spinEditDe94_b_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe94_b_lower.Location = new System.Drawing.Point(186, 137);
            this.spinEditDe94_b_lower.Name = "spinEditDe94_b_lower";
            this.spinEditDe94_b_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe94_b_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe94_b_lower.TabIndex = 213;
            // 
            // textEditDe94_a_greater
            // 
            this.textEditDe94_a_greater.Location = new System.Drawing.Point(663, 111);
            this.textEditDe94_a_greater.Name = "textEditDe94_a_greater";
            this.textEditDe94_a_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_a_greater.TabIndex = 212;
            // 
            // textEditDe94_a_between
            // 
            this.textEditDe94_a_between.Location = new System.Drawing.Point(541, 111);
            this.textEditDe94_a_between.Name = "textEditDe94_a_between";
            this.textEditDe94_a_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_a_between.TabIndex = 211;
            // 
            // textEditDe94_a_less
            // 
            this.textEditDe94_a_less.Location = new System.Drawing.Point(423, 111);
            this.textEditDe94_a_less.Name = "textEditDe94_a_less";
            this.textEditDe94_a_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_a_less.TabIndex = 210;
            // 
            // spinEditDe94_a_upper
            // 
            this.spinEditDe94_a_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe94_a_upper.Location = new System.Drawing.Point(307, 111);
            this.spinEditDe94_a_upper.Name = "spinEditDe94_a_upper";
            this.spinEditDe94_a_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe94_a_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe94_a_upper.TabIndex = 209;
            // 
            // spinEditDe94_a_lower
            // 
            this.spinEditDe94_a_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe94_a_lower.Location = new System.Drawing.Point(186, 111);
            this.spinEditDe94_a_lower.Name = "spinEditDe94_a_lower";
            this.spinEditDe94_a_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe94_a_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe94_a_lower.TabIndex = 208;
            // 
            // textEditDe94_l_greater
            // 
            this.textEditDe94_l_greater.Location = new System.Drawing.Point(663, 85);
            this.textEditDe94_l_greater.Name = "textEditDe94_l_greater";
            this.textEditDe94_l_greater.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_l_greater.TabIndex = 207;
            // 
            // textEditDe94_l_between
            // 
            this.textEditDe94_l_between.Location = new System.Drawing.Point(541, 85);
            this.textEditDe94_l_between.Name = "textEditDe94_l_between";
            this.textEditDe94_l_between.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_l_between.TabIndex = 206;
            // 
            // textEditDe94_l_less
            // 
            this.textEditDe94_l_less.Location = new System.Drawing.Point(423, 85);
            this.textEditDe94_l_less.Name = "textEditDe94_l_less";
            this.textEditDe94_l_less.Size = new System.Drawing.Size(100, 20);
            this.textEditDe94_l_less.TabIndex = 205;
            // 
            // spinEditDe94_l_upper
            // 
            this.spinEditDe94_l_upper.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe94_l_upper.Location = new System.Drawing.Point(307, 85);
            this.spinEditDe94_l_upper.Name = "spinEditDe94_l_upper";
            this.spinEditDe94_l_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe94_l_upper.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe94_l_upper.TabIndex = 204;
            // 
            // spinEditDe94_l_lower
            // 
            this.spinEditDe94_l_lower.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDe94_l_lower.Location = new System.Drawing.Point(186, 85);
            this.spinEditDe94_l_lower.Name = "spinEditDe94_l_lower";
            this.spinEditDe94_l_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDe94_l_lower.Size = new System.Drawing.Size(100, 20);
            this.spinEditDe94_l_lower.TabIndex = 203;
            // 
            // labelControl53
            // 
            this.labelControl53.Location = new System.Drawing.Point(136, 220);
            this.labelControl53.Name = "labelControl53";
            this.labelControl53.Size = new System.Drawing.Size(35, 14);
            this.labelControl53.TabIndex = 202;
            this.labelControl53.Text = "dE*94";
            // 
            // labelControl54
            // 
            this.labelControl54.Location = new System.Drawing.Point(150, 140);
            this.labelControl54.Name = "labelControl54";
            this.labelControl54.Size = new System.Drawing.Size(21, 14);
            this.labelControl54.TabIndex = 201;
            this.labelControl54.Text = "db*";
            // 
            // labelControl55
            // 
            this.labelControl55.Location = new System.Drawing.Point(151, 114);
            this.labelControl55.Name = "labelControl55";
            this.labelControl55.Size = new System.Drawing.Size(20, 14);
            this.labelControl55.TabIndex = 200;
            this.labelControl55.Text = "da*";
            // 
            // labelControl56
            // 
            this.labelControl56.Location = new System.Drawing.Point(151, 88);
            this.labelControl56.Name = "labelControl56";
            this.labelControl56.Size = new System.Drawing.Size(20, 14);
            this.labelControl56.TabIndex = 199;
            this.labelControl56.Text = "dL*";
            // 
            // labelControl57
            // 
            this.labelControl57.Appearance.Options.UseTextOptions = true;
            this.labelControl57.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl57.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl57.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl57.Location = new System.Drawing.Point(663, 45);
            this.labelControl57.Name = "labelControl57";
            this.labelControl57.Size = new System.Drawing.Size(100, 22);
            this.labelControl57.TabIndex = 198;
            this.labelControl57.Text = "高于上限";
            // 
            // labelControl58
            // 
            this.labelControl58.Appearance.Options.UseTextOptions = true;
            this.labelControl58.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl58.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        }
    }
}
