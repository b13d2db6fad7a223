using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class FormDeviceSetting : BaseForm
    {
		/// <summary>
		/// Lays out the dE*P, dE*C and dEtotal tabs; every limit spin editor starts at zero.
		/// </summary>
		private void InitializeTolerancePCTotalTabs()
		{
			labelControl58.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl58.Location = new Point(541, 45);
			labelControl58.Name = "labelControl58";
			labelControl58.Size = new Size(100, 22);
			labelControl58.TabIndex = 197;
			labelControl58.Text = "上下限之间";
			labelControl59.Appearance.Options.UseTextOptions = true;
			labelControl59.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl59.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl59.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl59.Location = new Point(423, 45);
			labelControl59.Name = "labelControl59";
			labelControl59.Size = new Size(100, 22);
			labelControl59.TabIndex = 196;
			labelControl59.Text = "小于下限";
			labelControl60.Appearance.Options.UseTextOptions = true;
			labelControl60.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl60.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl60.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl60.Location = new Point(307, 45);
			labelControl60.Name = "labelControl60";
			labelControl60.Size = new Size(100, 22);
			labelControl60.TabIndex = 195;
			labelControl60.Text = "上限";
			labelControl88.Appearance.Options.UseTextOptions = true;
			labelControl88.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl88.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl88.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl88.Location = new Point(186, 45);
			labelControl88.Name = "labelControl88";
			labelControl88.Size = new Size(100, 22);
			labelControl88.TabIndex = 194;
			labelControl88.Text = "下限";
			labelControl89.Appearance.Options.UseTextOptions = true;
			labelControl89.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			labelControl89.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl89.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl89.Location = new Point(63, 45);
			labelControl89.Name = "labelControl89";
			labelControl89.Size = new Size(107, 22);
			labelControl89.TabIndex = 193;
			labelControl89.Text = "色差";
			tabPageDep.Controls.Add(textEditDeP_h_greater);
			tabPageDep.Controls.Add(textEditDeP_h_between);
			tabPageDep.Controls.Add(textEditDeP_h_less);
			tabPageDep.Controls.Add(spinEditDeP_h_upper);
			tabPageDep.Controls.Add(spinEditDeP_h_lower);
			tabPageDep.Controls.Add(labelControl61);
			tabPageDep.Controls.Add(textEditDeP_c_greater);
			tabPageDep.Controls.Add(textEditDeP_c_between);
			tabPageDep.Controls.Add(textEditDeP_c_less);
			tabPageDep.Controls.Add(spinEditDeP_c_upper);
			tabPageDep.Controls.Add(spinEditDeP_c_lower);
			tabPageDep.Controls.Add(labelControl62);
			tabPageDep.Controls.Add(textEditDeP_greater);
			tabPageDep.Controls.Add(textEditDeP_between);
			tabPageDep.Controls.Add(textEditDeP_less);
			tabPageDep.Controls.Add(spinEditDeP_upper);
			tabPageDep.Controls.Add(textEditDeP_b_greater);
			tabPageDep.Controls.Add(textEditDeP_b_between);
			tabPageDep.Controls.Add(textEditDeP_b_less);
			tabPageDep.Controls.Add(spinEditDeP_b_upper);
			tabPageDep.Controls.Add(spinEditDeP_b_lower);
			tabPageDep.Controls.Add(textEditDeP_a_greater);
			tabPageDep.Controls.Add(textEditDeP_a_between);
			tabPageDep.Controls.Add(textEditDeP_a_less);
			tabPageDep.Controls.Add(spinEditDeP_a_upper);
			tabPageDep.Controls.Add(spinEditDeP_a_lower);
			tabPageDep.Controls.Add(textEditDeP_l_greater);
			tabPageDep.Controls.Add(textEditDeP_l_between);
			tabPageDep.Controls.Add(textEditDeP_l_less);
			tabPageDep.Controls.Add(spinEditDeP_l_upper);
			tabPageDep.Controls.Add(spinEditDeP_l_lower);
			tabPageDep.Controls.Add(labelControl63);
			tabPageDep.Controls.Add(labelControl64);
			tabPageDep.Controls.Add(labelControl65);
			tabPageDep.Controls.Add(labelControl66);
			tabPageDep.Controls.Add(labelControl67);
			tabPageDep.Controls.Add(labelControl68);
			tabPageDep.Controls.Add(labelControl69);
			tabPageDep.Controls.Add(labelControl70);
			tabPageDep.Controls.Add(labelControl90);
			tabPageDep.Controls.Add(labelControl91);
			tabPageDep.Location = new Point(4, 23);
			tabPageDep.Name = "tabPageDep";
			tabPageDep.Padding = new Padding(3);
			tabPageDep.Size = new Size(967, 278);
			tabPageDep.TabIndex = 5;
			tabPageDep.Text = "dE*P";
			tabPageDep.UseVisualStyleBackColor = true;
			textEditDeP_h_greater.Location = new Point(663, 189);
			textEditDeP_h_greater.Name = "textEditDeP_h_greater";
			textEditDeP_h_greater.Size = new Size(100, 20);
			textEditDeP_h_greater.TabIndex = 274;
			textEditDeP_h_between.Location = new Point(541, 189);
			textEditDeP_h_between.Name = "textEditDeP_h_between";
			textEditDeP_h_between.Size = new Size(100, 20);
			textEditDeP_h_between.TabIndex = 273;
			textEditDeP_h_less.Location = new Point(423, 189);
			textEditDeP_h_less.Name = "textEditDeP_h_less";
			textEditDeP_h_less.Size = new Size(100, 20);
			textEditDeP_h_less.TabIndex = 272;
			spinEditDeP_h_upper.EditValue = (object)new decimal(new int[4]);
			spinEditDeP_h_upper.Location = new Point(307, 189);
			spinEditDeP_h_upper.Name = "spinEditDeP_h_upper";
			spinEditDeP_h_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeP_h_upper.Size = new Size(100, 20);
			spinEditDeP_h_upper.TabIndex = 271;
			spinEditDeP_h_lower.EditValue = (object)new decimal(new int[4]);
			spinEditDeP_h_lower.Location = new Point(186, 189);
			spinEditDeP_h_lower.Name = "spinEditDeP_h_lower";
			spinEditDeP_h_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeP_h_lower.Size = new Size(100, 20);
			spinEditDeP_h_lower.TabIndex = 270;
			labelControl61.Location = new Point(149, 192);
			labelControl61.Name = "labelControl61";
			labelControl61.Size = new Size(22, 14);
			labelControl61.TabIndex = 269;
			labelControl61.Text = "dH*";
			textEditDeP_c_greater.Location = new Point(663, 163);
			textEditDeP_c_greater.Name = "textEditDeP_c_greater";
			textEditDeP_c_greater.Size = new Size(100, 20);
			textEditDeP_c_greater.TabIndex = 268;
			textEditDeP_c_between.Location = new Point(541, 163);
			textEditDeP_c_between.Name = "textEditDeP_c_between";
			textEditDeP_c_between.Size = new Size(100, 20);
			textEditDeP_c_between.TabIndex = 267;
			textEditDeP_c_less.Location = new Point(423, 163);
			textEditDeP_c_less.Name = "textEditDeP_c_less";
			textEditDeP_c_less.Size = new Size(100, 20);
			textEditDeP_c_less.TabIndex = 266;
			spinEditDeP_c_upper.EditValue = (object)new decimal(new int[4]);
			spinEditDeP_c_upper.Location = new Point(307, 163);
			spinEditDeP_c_upper.Name = "spinEditDeP_c_upper";
			spinEditDeP_c_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeP_c_upper.Size = new Size(100, 20);
			spinEditDeP_c_upper.TabIndex = 265;
			spinEditDeP_c_lower.EditValue = (object)new decimal(new int[4]);
			spinEditDeP_c_lower.Location = new Point(186, 163);
			spinEditDeP_c_lower.Name = "spinEditDeP_c_lower";
			spinEditDeP_c_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeP_c_lower.Size = new Size(100, 20);
			spinEditDeP_c_lower.TabIndex = 264;
			labelControl62.Location = new Point(150, 166);
			labelControl62.Name = "labelControl62";
			labelControl62.Size = new Size(21, 14);
			labelControl62.TabIndex = 263;
			labelControl62.Text = "dC*";
			textEditDeP_greater.Location = new Point(663, 217);
			textEditDeP_greater.Name = "textEditDeP_greater";
			textEditDeP_greater.Size = new Size(100, 20);
			textEditDeP_greater.TabIndex = 262;
			textEditDeP_between.Location = new Point(541, 217);
			textEditDeP_between.Name = "textEditDeP_between";
			textEditDeP_between.Size = new Size(100, 20);
			textEditDeP_between.TabIndex = 261;
			textEditDeP_less.Location = new Point(423, 217);
			textEditDeP_less.Name = "textEditDeP_less";
			textEditDeP_less.Size = new Size(100, 20);
			textEditDeP_less.TabIndex = 260;
			spinEditDeP_upper.EditValue = (object)new decimal(new int[4]);
			spinEditDeP_upper.Location = new Point(307, 217);
			spinEditDeP_upper.Name = "spinEditDeP_upper";
			spinEditDeP_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeP_upper.Size = new Size(100, 20);
			spinEditDeP_upper.TabIndex = 259;
			textEditDeP_b_greater.Location = new Point(663, 137);
			textEditDeP_b_greater.Name = "textEditDeP_b_greater";
			textEditDeP_b_greater.Size = new Size(100, 20);
			textEditDeP_b_greater.TabIndex = 258;
			textEditDeP_b_between.Location = new Point(541, 137);
			textEditDeP_b_between.Name = "textEditDeP_b_between";
			textEditDeP_b_between.Size = new Size(100, 20);
			textEditDeP_b_between.TabIndex = 257;
			textEditDeP_b_less.Location = new Point(423, 137);
			textEditDeP_b_less.Name = "textEditDeP_b_less";
			textEditDeP_b_less.Size = new Size(100, 20);
			textEditDeP_b_less.TabIndex = 256;
			spinEditDeP_b_upper.EditValue = (object)new decimal(new int[4]);
			spinEditDeP_b_upper.Location = new Point(307, 137);
			spinEditDeP_b_upper.Name = "spinEditDeP_b_upper";
			spinEditDeP_b_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeP_b_upper.Size = new Size(100, 20);
			spinEditDeP_b_upper.TabIndex = 255;
			spinEditDeP_b_lower.EditValue = (object)new decimal(new int[4]);
			spinEditDeP_b_lower.Location = new Point(186, 137);
			spinEditDeP_b_lower.Name = "spinEditDeP_b_lower";
			spinEditDeP_b_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeP_b_lower.Size = new Size(100, 20);
			spinEditDeP_b_lower.TabIndex = 254;
			textEditDeP_a_greater.Location = new Point(663, 111);
			textEditDeP_a_greater.Name = "textEditDeP_a_greater";
			textEditDeP_a_greater.Size = new Size(100, 20);
			textEditDeP_a_greater.TabIndex = 253;
			textEditDeP_a_between.Location = new Point(541, 111);
			textEditDeP_a_between.Name = "textEditDeP_a_between";
			textEditDeP_a_between.Size = new Size(100, 20);
			textEditDeP_a_between.TabIndex = 252;
			textEditDeP_a_less.Location = new Point(423, 111);
			textEditDeP_a_less.Name = "textEditDeP_a_less";
			textEditDeP_a_less.Size = new Size(100, 20);
			textEditDeP_a_less.TabIndex = 251;
			spinEditDeP_a_upper.EditValue = (object)new decimal(new int[4]);
			spinEditDeP_a_upper.Location = new Point(307, 111);
			spinEditDeP_a_upper.Name = "spinEditDeP_a_upper";
			spinEditDeP_a_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeP_a_upper.Size = new Size(100, 20);
			spinEditDeP_a_upper.TabIndex = 250;
			spinEditDeP_a_lower.EditValue = (object)new decimal(new int[4]);
			spinEditDeP_a_lower.Location = new Point(186, 111);
			spinEditDeP_a_lower.Name = "spinEditDeP_a_lower";
			spinEditDeP_a_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeP_a_lower.Size = new Size(100, 20);
			spinEditDeP_a_lower.TabIndex = 249;
			textEditDeP_l_greater.Location = new Point(663, 85);
			textEditDeP_l_greater.Name = "textEditDeP_l_greater";
			textEditDeP_l_greater.Size = new Size(100, 20);
			textEditDeP_l_greater.TabIndex = 248;
			textEditDeP_l_between.Location = new Point(541, 85);
			textEditDeP_l_between.Name = "textEditDeP_l_between";
			textEditDeP_l_between.Size = new Size(100, 20);
			textEditDeP_l_between.TabIndex = 247;
			textEditDeP_l_less.Location = new Point(423, 85);
			textEditDeP_l_less.Name = "textEditDeP_l_less";
			textEditDeP_l_less.Size = new Size(100, 20);
			textEditDeP_l_less.TabIndex = 246;
			spinEditDeP_l_upper.EditValue = (object)new decimal(new int[4]);
			spinEditDeP_l_upper.Location = new Point(307, 85);
			spinEditDeP_l_upper.Name = "spinEditDeP_l_upper";
			spinEditDeP_l_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeP_l_upper.Size = new Size(100, 20);
			spinEditDeP_l_upper.TabIndex = 245;
			spinEditDeP_l_lower.EditValue = (object)new decimal(new int[4]);
			spinEditDeP_l_lower.Location = new Point(186, 85);
			spinEditDeP_l_lower.Name = "spinEditDeP_l_lower";
			spinEditDeP_l_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeP_l_lower.Size = new Size(100, 20);
			spinEditDeP_l_lower.TabIndex = 244;
			labelControl63.Location = new Point(136, 220);
			labelControl63.Name = "labelControl63";
			labelControl63.Size = new Size(28, 14);
			labelControl63.TabIndex = 243;
			labelControl63.Text = "dE*P";
			labelControl64.Location = new Point(150, 140);
			labelControl64.Name = "labelControl64";
			labelControl64.Size = new Size(21, 14);
			labelControl64.TabIndex = 242;
			labelControl64.Text = "db*";
			labelControl65.Location = new Point(151, 114);
			labelControl65.Name = "labelControl65";
			labelControl65.Size = new Size(20, 14);
			labelControl65.TabIndex = 241;
			labelControl65.Text = "da*";
			labelControl66.Location = new Point(151, 88);
			labelControl66.Name = "labelControl66";
			labelControl66.Size = new Size(20, 14);
			labelControl66.TabIndex = 240;
			labelControl66.Text = "dL*";
			labelControl67.Appearance.Options.UseTextOptions = true;
			labelControl67.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl67.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl67.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl67.Location = new Point(663, 45);
			labelControl67.Name = "labelControl67";
			labelControl67.Size = new Size(100, 22);
			labelControl67.TabIndex = 239;
			labelControl67.Text = "高于上限";
			labelControl68.Appearance.Options.UseTextOptions = true;
			labelControl68.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl68.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl68.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl68.Location = new Point(541, 45);
			labelControl68.Name = "labelControl68";
			labelControl68.Size = new Size(100, 22);
			labelControl68.TabIndex = 238;
			labelControl68.Text = "上下限之间";
			labelControl69.Appearance.Options.UseTextOptions = true;
			labelControl69.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl69.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl69.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl69.Location = new Point(423, 45);
			labelControl69.Name = "labelControl69";
			labelControl69.Size = new Size(100, 22);
			labelControl69.TabIndex = 237;
			labelControl69.Text = "小于下限";
			labelControl70.Appearance.Options.UseTextOptions = true;
			labelControl70.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl70.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl70.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl70.Location = new Point(307, 45);
			labelControl70.Name = "labelControl70";
			labelControl70.Size = new Size(100, 22);
			labelControl70.TabIndex = 236;
			labelControl70.Text = "上限";
			labelControl90.Appearance.Options.UseTextOptions = true;
			labelControl90.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl90.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl90.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl90.Location = new Point(186, 45);
			labelControl90.Name = "labelControl90";
			labelControl90.Size = new Size(100, 22);
			labelControl90.TabIndex = 235;
			labelControl90.Text = "下限";
			labelControl91.Appearance.Options.UseTextOptions = true;
			labelControl91.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			labelControl91.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl91.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl91.Location = new Point(64, 45);
			labelControl91.Name = "labelControl91";
			labelControl91.Size = new Size(106, 22);
			labelControl91.TabIndex = 234;
			labelControl91.Text = "色差";
			tabPageDec.Controls.Add(textEditDeC_h_greater);
			tabPageDec.Controls.Add(textEditDeC_h_between);
			tabPageDec.Controls.Add(textEditDeC_h_less);
			tabPageDec.Controls.Add(spinEditDeC_h_upper);
			tabPageDec.Controls.Add(spinEditDeC_h_lower);
			tabPageDec.Controls.Add(labelControl71);
			tabPageDec.Controls.Add(textEditDeC_c_greater);
			tabPageDec.Controls.Add(textEditDeC_c_between);
			tabPageDec.Controls.Add(textEditDeC_c_less);
			tabPageDec.Controls.Add(spinEditDeC_c_upper);
			tabPageDec.Controls.Add(spinEditDeC_c_lower);
			tabPageDec.Controls.Add(labelControl72);
			tabPageDec.Controls.Add(textEditDeC_greater);
			tabPageDec.Controls.Add(textEditDeC_between);
			tabPageDec.Controls.Add(textEditDeC_less);
			tabPageDec.Controls.Add(spinEditDeC_upper);
			tabPageDec.Controls.Add(textEditDeC_b_greater);
			tabPageDec.Controls.Add(textEditDeC_b_between);
			tabPageDec.Controls.Add(textEditDeC_b_less);
			tabPageDec.Controls.Add(spinEditDeC_b_upper);
			tabPageDec.Controls.Add(spinEditDeC_b_lower);
			tabPageDec.Controls.Add(textEditDeC_a_greater);
			tabPageDec.Controls.Add(textEditDeC_a_between);
			tabPageDec.Controls.Add(textEditDeC_a_less);
			tabPageDec.Controls.Add(spinEditDeC_a_upper);
			tabPageDec.Controls.Add(spinEditDeC_a_lower);
			tabPageDec.Controls.Add(textEditDeC_l_greater);
			tabPageDec.Controls.Add(textEditDeC_l_between);
			tabPageDec.Controls.Add(textEditDeC_l_less);
			tabPageDec.Controls.Add(spinEditDeC_l_upper);
			tabPageDec.Controls.Add(spinEditDeC_l_lower);
			tabPageDec.Controls.Add(labelControl73);
			tabPageDec.Controls.Add(labelControl74);
			tabPageDec.Controls.Add(labelControl75);
			tabPageDec.Controls.Add(labelControl76);
			tabPageDec.Controls.Add(labelControl77);
			tabPageDec.Controls.Add(labelControl78);
			tabPageDec.Controls.Add(labelControl79);
			tabPageDec.Controls.Add(labelControl80);
			tabPageDec.Controls.Add(labelControl92);
			tabPageDec.Controls.Add(labelControl93);
			tabPageDec.Location = new Point(4, 23);
			tabPageDec.Name = "tabPageDec";
			tabPageDec.Padding = new Padding(3);
			tabPageDec.Size = new Size(967, 278);
			tabPageDec.TabIndex = 6;
			tabPageDec.Text = "dE*C";
			tabPageDec.UseVisualStyleBackColor = true;
			textEditDeC_h_greater.Location = new Point(663, 189);
			textEditDeC_h_greater.Name = "textEditDeC_h_greater";
			textEditDeC_h_greater.Size = new Size(100, 20);
			textEditDeC_h_greater.TabIndex = 315;
			textEditDeC_h_between.Location = new Point(541, 189);
			textEditDeC_h_between.Name = "textEditDeC_h_between";
			textEditDeC_h_between.Size = new Size(100, 20);
			textEditDeC_h_between.TabIndex = 314;
			textEditDeC_h_less.Location = new Point(423, 189);
			textEditDeC_h_less.Name = "textEditDeC_h_less";
			textEditDeC_h_less.Size = new Size(100, 20);
			textEditDeC_h_less.TabIndex = 313;
			spinEditDeC_h_upper.EditValue = (object)new decimal(new int[4]);
			spinEditDeC_h_upper.Location = new Point(307, 189);
			spinEditDeC_h_upper.Name = "spinEditDeC_h_upper";
			spinEditDeC_h_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeC_h_upper.Size = new Size(100, 20);
			spinEditDeC_h_upper.TabIndex = 312;
			spinEditDeC_h_lower.EditValue = (object)new decimal(new int[4]);
			spinEditDeC_h_lower.Location = new Point(186, 189);
			spinEditDeC_h_lower.Name = "spinEditDeC_h_lower";
			spinEditDeC_h_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeC_h_lower.Size = new Size(100, 20);
			spinEditDeC_h_lower.TabIndex = 311;
			labelControl71.Location = new Point(149, 192);
			labelControl71.Name = "labelControl71";
			labelControl71.Size = new Size(22, 14);
			labelControl71.TabIndex = 310;
			labelControl71.Text = "dH*";
			textEditDeC_c_greater.Location = new Point(663, 163);
			textEditDeC_c_greater.Name = "textEditDeC_c_greater";
			textEditDeC_c_greater.Size = new Size(100, 20);
			textEditDeC_c_greater.TabIndex = 309;
			textEditDeC_c_between.Location = new Point(541, 163);
			textEditDeC_c_between.Name = "textEditDeC_c_between";
			textEditDeC_c_between.Size = new Size(100, 20);
			textEditDeC_c_between.TabIndex = 308;
			textEditDeC_c_less.Location = new Point(423, 163);
			textEditDeC_c_less.Name = "textEditDeC_c_less";
			textEditDeC_c_less.Size = new Size(100, 20);
			textEditDeC_c_less.TabIndex = 307;
			spinEditDeC_c_upper.EditValue = (object)new decimal(new int[4]);
			spinEditDeC_c_upper.Location = new Point(307, 163);
			spinEditDeC_c_upper.Name = "spinEditDeC_c_upper";
			spinEditDeC_c_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeC_c_upper.Size = new Size(100, 20);
			spinEditDeC_c_upper.TabIndex = 306;
			spinEditDeC_c_lower.EditValue = (object)new decimal(new int[4]);
			spinEditDeC_c_lower.Location = new Point(186, 163);
			spinEditDeC_c_lower.Name = "spinEditDeC_c_lower";
			spinEditDeC_c_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeC_c_lower.Size = new Size(100, 20);
			spinEditDeC_c_lower.TabIndex = 305;
			labelControl72.Location = new Point(150, 166);
			labelControl72.Name = "labelControl72";
			labelControl72.Size = new Size(21, 14);
			labelControl72.TabIndex = 304;
			labelControl72.Text = "dC*";
			textEditDeC_greater.Location = new Point(663, 217);
			textEditDeC_greater.Name = "textEditDeC_greater";
			textEditDeC_greater.Size = new Size(100, 20);
			textEditDeC_greater.TabIndex = 303;
			textEditDeC_between.Location = new Point(541, 217);
			textEditDeC_between.Name = "textEditDeC_between";
			textEditDeC_between.Size = new Size(100, 20);
			textEditDeC_between.TabIndex = 302;
			textEditDeC_less.Location = new Point(423, 217);
			textEditDeC_less.Name = "textEditDeC_less";
			textEditDeC_less.Size = new Size(100, 20);
			textEditDeC_less.TabIndex = 301;
			spinEditDeC_upper.EditValue = (object)new decimal(new int[4]);
			spinEditDeC_upper.Location = new Point(307, 217);
			spinEditDeC_upper.Name = "spinEditDeC_upper";
			spinEditDeC_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeC_upper.Size = new Size(100, 20);
			spinEditDeC_upper.TabIndex = 300;
			textEditDeC_b_greater.Location = new Point(663, 137);
			textEditDeC_b_greater.Name = "textEditDeC_b_greater";
			textEditDeC_b_greater.Size = new Size(100, 20);
			textEditDeC_b_greater.TabIndex = 299;
			textEditDeC_b_between.Location = new Point(541, 137);
			textEditDeC_b_between.Name = "textEditDeC_b_between";
			textEditDeC_b_between.Size = new Size(100, 20);
			textEditDeC_b_between.TabIndex = 298;
			textEditDeC_b_less.Location = new Point(423, 137);
			textEditDeC_b_less.Name = "textEditDeC_b_less";
			textEditDeC_b_less.Size = new Size(100, 20);
			textEditDeC_b_less.TabIndex = 297;
			spinEditDeC_b_upper.EditValue = (object)new decimal(new int[4]);
			spinEditDeC_b_upper.Location = new Point(307, 137);
			spinEditDeC_b_upper.Name = "spinEditDeC_b_upper";
			spinEditDeC_b_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeC_b_upper.Size = new Size(100, 20);
			spinEditDeC_b_upper.TabIndex = 296;
			spinEditDeC_b_lower.EditValue = (object)new decimal(new int[4]);
			spinEditDeC_b_lower.Location = new Point(186, 137);
			spinEditDeC_b_lower.Name = "spinEditDeC_b_lower";
			spinEditDeC_b_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeC_b_lower.Size = new Size(100, 20);
			spinEditDeC_b_lower.TabIndex = 295;
			textEditDeC_a_greater.Location = new Point(663, 111);
			textEditDeC_a_greater.Name = "textEditDeC_a_greater";
			textEditDeC_a_greater.Size = new Size(100, 20);
			textEditDeC_a_greater.TabIndex = 294;
			textEditDeC_a_between.Location = new Point(541, 111);
			textEditDeC_a_between.Name = "textEditDeC_a_between";
			textEditDeC_a_between.Size = new Size(100, 20);
			textEditDeC_a_between.TabIndex = 293;
			textEditDeC_a_less.Location = new Point(423, 111);
			textEditDeC_a_less.Name = "textEditDeC_a_less";
			textEditDeC_a_less.Size = new Size(100, 20);
			textEditDeC_a_less.TabIndex = 292;
			spinEditDeC_a_upper.EditValue = (object)new decimal(new int[4]);
			spinEditDeC_a_upper.Location = new Point(307, 111);
			spinEditDeC_a_upper.Name = "spinEditDeC_a_upper";
			spinEditDeC_a_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeC_a_upper.Size = new Size(100, 20);
			spinEditDeC_a_upper.TabIndex = 291;
			spinEditDeC_a_lower.EditValue = (object)new decimal(new int[4]);
			spinEditDeC_a_lower.Location = new Point(186, 111);
			spinEditDeC_a_lower.Name = "spinEditDeC_a_lower";
			spinEditDeC_a_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeC_a_lower.Size = new Size(100, 20);
			spinEditDeC_a_lower.TabIndex = 290;
			textEditDeC_l_greater.Location = new Point(663, 85);
			textEditDeC_l_greater.Name = "textEditDeC_l_greater";
			textEditDeC_l_greater.Size = new Size(100, 20);
			textEditDeC_l_greater.TabIndex = 289;
			textEditDeC_l_between.Location = new Point(541, 85);
			textEditDeC_l_between.Name = "textEditDeC_l_between";
			textEditDeC_l_between.Size = new Size(100, 20);
			textEditDeC_l_between.TabIndex = 288;
			textEditDeC_l_less.Location = new Point(423, 85);
			textEditDeC_l_less.Name = "textEditDeC_l_less";
			textEditDeC_l_less.Size = new Size(100, 20);
			textEditDeC_l_less.TabIndex = 287;
			spinEditDeC_l_upper.EditValue = (object)new decimal(new int[4]);
			spinEditDeC_l_upper.Location = new Point(307, 85);
			spinEditDeC_l_upper.Name = "spinEditDeC_l_upper";
			spinEditDeC_l_upper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeC_l_upper.Size = new Size(100, 20);
			spinEditDeC_l_upper.TabIndex = 286;
			spinEditDeC_l_lower.EditValue = (object)new decimal(new int[4]);
			spinEditDeC_l_lower.Location = new Point(186, 85);
			spinEditDeC_l_lower.Name = "spinEditDeC_l_lower";
			spinEditDeC_l_lower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			spinEditDeC_l_lower.Size = new Size(100, 20);
			spinEditDeC_l_lower.TabIndex = 285;
			labelControl73.Location = new Point(136, 220);
			labelControl73.Name = "labelControl73";
			labelControl73.Size = new Size(28, 14);
			labelControl73.TabIndex = 284;
			labelControl73.Text = "dE*C";
			labelControl74.Location = new Point(150, 140);
			labelControl74.Name = "labelControl74";
			labelControl74.Size = new Size(21, 14);
			labelControl74.TabIndex = 283;
			labelControl74.Text = "db*";
			labelControl75.Location = new Point(151, 114);
			labelControl75.Name = "labelControl75";
			labelControl75.Size = new Size(20, 14);
			labelControl75.TabIndex = 282;
			labelControl75.Text = "da*";
			labelControl76.Location = new Point(151, 88);
			labelControl76.Name = "labelControl76";
			labelControl76.Size = new Size(20, 14);
			labelControl76.TabIndex = 281;
			labelControl76.Text = "dL*";
			labelControl77.Appearance.Options.UseTextOptions = true;
			labelControl77.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl77.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl77.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl77.Location = new Point(663, 45);
			labelControl77.Name = "labelControl77";
			labelControl77.Size = new Size(100, 22);
			labelControl77.TabIndex = 280;
			labelControl77.Text = "高于上限";
			labelControl78.Appearance.Options.UseTextOptions = true;
			labelControl78.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl78.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl78.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl78.Location = new Point(541, 45);
			labelControl78.Name = "labelControl78";
			labelControl78.Size = new Size(100, 22);
			labelControl78.TabIndex = 279;
			labelControl78.Text = "上下限之间";
			labelControl79.Appearance.Options.UseTextOptions = true;
			labelControl79.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl79.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl79.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl79.Location = new Point(423, 45);
			labelControl79.Name = "labelControl79";
			labelControl79.Size = new Size(100, 22);
			labelControl79.TabIndex = 278;
			labelControl79.Text = "小于下限";
			labelControl80.Appearance.Options.UseTextOptions = true;
			labelControl80.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl80.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl80.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl80.Location = new Point(307, 45);
			labelControl80.Name = "labelControl80";
			labelControl80.Size = new Size(100, 22);
			labelControl80.TabIndex = 277;
			labelControl80.Text = "上限";
			labelControl92.Appearance.Options.UseTextOptions = true;
			labelControl92.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl92.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl92.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl92.Location = new Point(186, 45);
			labelControl92.Name = "labelControl92";
			labelControl92.Size = new Size(100, 22);
			labelControl92.TabIndex = 276;
			labelControl92.Text = "下限";
			labelControl93.Appearance.Options.UseTextOptions = true;
			labelControl93.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			labelControl93.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl93.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControl93.Location = new Point(69, 45);
			labelControl93.Name = "labelControl93";
			labelControl93.Size = new Size(101, 22);
            labelControl93.TabIndex = 275;
            labelControl93.Text = "色差";
            tabPage1.Controls.Add(labelControl7);
            tabPage1.Controls.Add(labelControl8);
            tabPage1.Controls.Add(labelControl9);
            tabPage1.Controls.Add(labelControl94);
            tabPage1.Controls.Add(textEditDSE_greater);
            tabPage1.Controls.Add(textEditDSE_between);
            tabPage1.Controls.Add(textEditDSE_less);
            tabPage1.Controls.Add(spinEditDSE_upper);
            tabPage1.Controls.Add(labelControl6);
            tabPage1.Controls.Add(textEditDsTotal_greater);
            tabPage1.Controls.Add(textEditDsTotal_between);
            tabPage1.Controls.Add(textEditDsTotal_less);
            tabPage1.Controls.Add(spinEditDsTotal_upper);
            tabPage1.Controls.Add(labelControl5);
            tabPage1.Controls.Add(textEditDeMean_greater);
            tabPage1.Controls.Add(textEditDeMean_between);
            tabPage1.Controls.Add(textEditDeMean_less);
            tabPage1.Controls.Add(spinEditDeMean_upper);
            tabPage1.Controls.Add(labelControl4);
            tabPage1.Controls.Add(textEditDeTotal_greater);
            tabPage1.Controls.Add(textEditDeTotal_between);
            tabPage1.Controls.Add(textEditDeTotal_less);
            tabPage1.Controls.Add(spinEditDeTotal_upper);
            tabPage1.Controls.Add(labelControl3);
            tabPage1.Location = new Point(4, 23);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(967, 278);
            tabPage1.TabIndex = 7;
            tabPage1.Text = "dEtotal";
            tabPage1.UseVisualStyleBackColor = true;
            labelControl7.Appearance.Options.UseTextOptions = true;
            labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        }
    }
}
