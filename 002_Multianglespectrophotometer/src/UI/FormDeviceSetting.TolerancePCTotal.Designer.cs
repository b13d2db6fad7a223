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
			((Control)labelControl58).Location = new Point(541, 45);
			((Control)labelControl58).Name = "labelControl58";
			((Control)labelControl58).Size = new Size(100, 22);
			((Control)labelControl58).TabIndex = 197;
			((Control)labelControl58).Text = "上下限之间";
			((DevExpress.Utils.AppearanceOptions)labelControl59.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl59.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl59.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl59.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl59).Location = new Point(423, 45);
			((Control)labelControl59).Name = "labelControl59";
			((Control)labelControl59).Size = new Size(100, 22);
			((Control)labelControl59).TabIndex = 196;
			((Control)labelControl59).Text = "小于下限";
			((DevExpress.Utils.AppearanceOptions)labelControl60.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl60.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl60.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl60.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl60).Location = new Point(307, 45);
			((Control)labelControl60).Name = "labelControl60";
			((Control)labelControl60).Size = new Size(100, 22);
			((Control)labelControl60).TabIndex = 195;
			((Control)labelControl60).Text = "上限";
			((DevExpress.Utils.AppearanceOptions)labelControl88.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl88.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl88.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl88.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl88).Location = new Point(186, 45);
			((Control)labelControl88).Name = "labelControl88";
			((Control)labelControl88).Size = new Size(100, 22);
			((Control)labelControl88).TabIndex = 194;
			((Control)labelControl88).Text = "下限";
			((DevExpress.Utils.AppearanceOptions)labelControl89.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl89.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			((DevExpress.Utils.AppearanceObject)labelControl89.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl89.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl89).Location = new Point(63, 45);
			((Control)labelControl89).Name = "labelControl89";
			((Control)labelControl89).Size = new Size(107, 22);
			((Control)labelControl89).TabIndex = 193;
			((Control)labelControl89).Text = "色差";
			tabPageDep.Controls.Add((Control)(object)textEditDeP_h_greater);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_h_between);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_h_less);
			tabPageDep.Controls.Add((Control)(object)spinEditDeP_h_upper);
			tabPageDep.Controls.Add((Control)(object)spinEditDeP_h_lower);
			tabPageDep.Controls.Add((Control)labelControl61);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_c_greater);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_c_between);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_c_less);
			tabPageDep.Controls.Add((Control)(object)spinEditDeP_c_upper);
			tabPageDep.Controls.Add((Control)(object)spinEditDeP_c_lower);
			tabPageDep.Controls.Add((Control)labelControl62);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_greater);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_between);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_less);
			tabPageDep.Controls.Add((Control)(object)spinEditDeP_upper);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_b_greater);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_b_between);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_b_less);
			tabPageDep.Controls.Add((Control)(object)spinEditDeP_b_upper);
			tabPageDep.Controls.Add((Control)(object)spinEditDeP_b_lower);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_a_greater);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_a_between);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_a_less);
			tabPageDep.Controls.Add((Control)(object)spinEditDeP_a_upper);
			tabPageDep.Controls.Add((Control)(object)spinEditDeP_a_lower);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_l_greater);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_l_between);
			tabPageDep.Controls.Add((Control)(object)textEditDeP_l_less);
			tabPageDep.Controls.Add((Control)(object)spinEditDeP_l_upper);
			tabPageDep.Controls.Add((Control)(object)spinEditDeP_l_lower);
			tabPageDep.Controls.Add((Control)labelControl63);
			tabPageDep.Controls.Add((Control)labelControl64);
			tabPageDep.Controls.Add((Control)labelControl65);
			tabPageDep.Controls.Add((Control)labelControl66);
			tabPageDep.Controls.Add((Control)labelControl67);
			tabPageDep.Controls.Add((Control)labelControl68);
			tabPageDep.Controls.Add((Control)labelControl69);
			tabPageDep.Controls.Add((Control)labelControl70);
			tabPageDep.Controls.Add((Control)labelControl90);
			tabPageDep.Controls.Add((Control)labelControl91);
			tabPageDep.Location = new Point(4, 23);
			tabPageDep.Name = "tabPageDep";
			tabPageDep.Padding = new Padding(3);
			tabPageDep.Size = new Size(967, 278);
			tabPageDep.TabIndex = 5;
			tabPageDep.Text = "dE*P";
			tabPageDep.UseVisualStyleBackColor = true;
			((Control)textEditDeP_h_greater).Location = new Point(663, 189);
			((Control)textEditDeP_h_greater).Name = "textEditDeP_h_greater";
			((Control)textEditDeP_h_greater).Size = new Size(100, 20);
			((Control)textEditDeP_h_greater).TabIndex = 274;
			((Control)textEditDeP_h_between).Location = new Point(541, 189);
			((Control)textEditDeP_h_between).Name = "textEditDeP_h_between";
			((Control)textEditDeP_h_between).Size = new Size(100, 20);
			((Control)textEditDeP_h_between).TabIndex = 273;
			((Control)textEditDeP_h_less).Location = new Point(423, 189);
			((Control)textEditDeP_h_less).Name = "textEditDeP_h_less";
			((Control)textEditDeP_h_less).Size = new Size(100, 20);
			((Control)textEditDeP_h_less).TabIndex = 272;
			((BaseEdit)spinEditDeP_h_upper).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeP_h_upper).Location = new Point(307, 189);
			((Control)spinEditDeP_h_upper).Name = "spinEditDeP_h_upper";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeP_h_upper.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeP_h_upper).Size = new Size(100, 20);
			((Control)spinEditDeP_h_upper).TabIndex = 271;
			((BaseEdit)spinEditDeP_h_lower).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeP_h_lower).Location = new Point(186, 189);
			((Control)spinEditDeP_h_lower).Name = "spinEditDeP_h_lower";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeP_h_lower.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeP_h_lower).Size = new Size(100, 20);
			((Control)spinEditDeP_h_lower).TabIndex = 270;
			((Control)labelControl61).Location = new Point(149, 192);
			((Control)labelControl61).Name = "labelControl61";
			((Control)labelControl61).Size = new Size(22, 14);
			((Control)labelControl61).TabIndex = 269;
			((Control)labelControl61).Text = "dH*";
			((Control)textEditDeP_c_greater).Location = new Point(663, 163);
			((Control)textEditDeP_c_greater).Name = "textEditDeP_c_greater";
			((Control)textEditDeP_c_greater).Size = new Size(100, 20);
			((Control)textEditDeP_c_greater).TabIndex = 268;
			((Control)textEditDeP_c_between).Location = new Point(541, 163);
			((Control)textEditDeP_c_between).Name = "textEditDeP_c_between";
			((Control)textEditDeP_c_between).Size = new Size(100, 20);
			((Control)textEditDeP_c_between).TabIndex = 267;
			((Control)textEditDeP_c_less).Location = new Point(423, 163);
			((Control)textEditDeP_c_less).Name = "textEditDeP_c_less";
			((Control)textEditDeP_c_less).Size = new Size(100, 20);
			((Control)textEditDeP_c_less).TabIndex = 266;
			((BaseEdit)spinEditDeP_c_upper).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeP_c_upper).Location = new Point(307, 163);
			((Control)spinEditDeP_c_upper).Name = "spinEditDeP_c_upper";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeP_c_upper.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeP_c_upper).Size = new Size(100, 20);
			((Control)spinEditDeP_c_upper).TabIndex = 265;
			((BaseEdit)spinEditDeP_c_lower).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeP_c_lower).Location = new Point(186, 163);
			((Control)spinEditDeP_c_lower).Name = "spinEditDeP_c_lower";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeP_c_lower.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeP_c_lower).Size = new Size(100, 20);
			((Control)spinEditDeP_c_lower).TabIndex = 264;
			((Control)labelControl62).Location = new Point(150, 166);
			((Control)labelControl62).Name = "labelControl62";
			((Control)labelControl62).Size = new Size(21, 14);
			((Control)labelControl62).TabIndex = 263;
			((Control)labelControl62).Text = "dC*";
			((Control)textEditDeP_greater).Location = new Point(663, 217);
			((Control)textEditDeP_greater).Name = "textEditDeP_greater";
			((Control)textEditDeP_greater).Size = new Size(100, 20);
			((Control)textEditDeP_greater).TabIndex = 262;
			((Control)textEditDeP_between).Location = new Point(541, 217);
			((Control)textEditDeP_between).Name = "textEditDeP_between";
			((Control)textEditDeP_between).Size = new Size(100, 20);
			((Control)textEditDeP_between).TabIndex = 261;
			((Control)textEditDeP_less).Location = new Point(423, 217);
			((Control)textEditDeP_less).Name = "textEditDeP_less";
			((Control)textEditDeP_less).Size = new Size(100, 20);
			((Control)textEditDeP_less).TabIndex = 260;
			((BaseEdit)spinEditDeP_upper).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeP_upper).Location = new Point(307, 217);
			((Control)spinEditDeP_upper).Name = "spinEditDeP_upper";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeP_upper.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeP_upper).Size = new Size(100, 20);
			((Control)spinEditDeP_upper).TabIndex = 259;
			((Control)textEditDeP_b_greater).Location = new Point(663, 137);
			((Control)textEditDeP_b_greater).Name = "textEditDeP_b_greater";
			((Control)textEditDeP_b_greater).Size = new Size(100, 20);
			((Control)textEditDeP_b_greater).TabIndex = 258;
			((Control)textEditDeP_b_between).Location = new Point(541, 137);
			((Control)textEditDeP_b_between).Name = "textEditDeP_b_between";
			((Control)textEditDeP_b_between).Size = new Size(100, 20);
			((Control)textEditDeP_b_between).TabIndex = 257;
			((Control)textEditDeP_b_less).Location = new Point(423, 137);
			((Control)textEditDeP_b_less).Name = "textEditDeP_b_less";
			((Control)textEditDeP_b_less).Size = new Size(100, 20);
			((Control)textEditDeP_b_less).TabIndex = 256;
			((BaseEdit)spinEditDeP_b_upper).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeP_b_upper).Location = new Point(307, 137);
			((Control)spinEditDeP_b_upper).Name = "spinEditDeP_b_upper";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeP_b_upper.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeP_b_upper).Size = new Size(100, 20);
			((Control)spinEditDeP_b_upper).TabIndex = 255;
			((BaseEdit)spinEditDeP_b_lower).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeP_b_lower).Location = new Point(186, 137);
			((Control)spinEditDeP_b_lower).Name = "spinEditDeP_b_lower";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeP_b_lower.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeP_b_lower).Size = new Size(100, 20);
			((Control)spinEditDeP_b_lower).TabIndex = 254;
			((Control)textEditDeP_a_greater).Location = new Point(663, 111);
			((Control)textEditDeP_a_greater).Name = "textEditDeP_a_greater";
			((Control)textEditDeP_a_greater).Size = new Size(100, 20);
			((Control)textEditDeP_a_greater).TabIndex = 253;
			((Control)textEditDeP_a_between).Location = new Point(541, 111);
			((Control)textEditDeP_a_between).Name = "textEditDeP_a_between";
			((Control)textEditDeP_a_between).Size = new Size(100, 20);
			((Control)textEditDeP_a_between).TabIndex = 252;
			((Control)textEditDeP_a_less).Location = new Point(423, 111);
			((Control)textEditDeP_a_less).Name = "textEditDeP_a_less";
			((Control)textEditDeP_a_less).Size = new Size(100, 20);
			((Control)textEditDeP_a_less).TabIndex = 251;
			((BaseEdit)spinEditDeP_a_upper).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeP_a_upper).Location = new Point(307, 111);
			((Control)spinEditDeP_a_upper).Name = "spinEditDeP_a_upper";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeP_a_upper.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeP_a_upper).Size = new Size(100, 20);
			((Control)spinEditDeP_a_upper).TabIndex = 250;
			((BaseEdit)spinEditDeP_a_lower).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeP_a_lower).Location = new Point(186, 111);
			((Control)spinEditDeP_a_lower).Name = "spinEditDeP_a_lower";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeP_a_lower.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeP_a_lower).Size = new Size(100, 20);
			((Control)spinEditDeP_a_lower).TabIndex = 249;
			((Control)textEditDeP_l_greater).Location = new Point(663, 85);
			((Control)textEditDeP_l_greater).Name = "textEditDeP_l_greater";
			((Control)textEditDeP_l_greater).Size = new Size(100, 20);
			((Control)textEditDeP_l_greater).TabIndex = 248;
			((Control)textEditDeP_l_between).Location = new Point(541, 85);
			((Control)textEditDeP_l_between).Name = "textEditDeP_l_between";
			((Control)textEditDeP_l_between).Size = new Size(100, 20);
			((Control)textEditDeP_l_between).TabIndex = 247;
			((Control)textEditDeP_l_less).Location = new Point(423, 85);
			((Control)textEditDeP_l_less).Name = "textEditDeP_l_less";
			((Control)textEditDeP_l_less).Size = new Size(100, 20);
			((Control)textEditDeP_l_less).TabIndex = 246;
			((BaseEdit)spinEditDeP_l_upper).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeP_l_upper).Location = new Point(307, 85);
			((Control)spinEditDeP_l_upper).Name = "spinEditDeP_l_upper";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeP_l_upper.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeP_l_upper).Size = new Size(100, 20);
			((Control)spinEditDeP_l_upper).TabIndex = 245;
			((BaseEdit)spinEditDeP_l_lower).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeP_l_lower).Location = new Point(186, 85);
			((Control)spinEditDeP_l_lower).Name = "spinEditDeP_l_lower";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeP_l_lower.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeP_l_lower).Size = new Size(100, 20);
			((Control)spinEditDeP_l_lower).TabIndex = 244;
			((Control)labelControl63).Location = new Point(136, 220);
			((Control)labelControl63).Name = "labelControl63";
			((Control)labelControl63).Size = new Size(28, 14);
			((Control)labelControl63).TabIndex = 243;
			((Control)labelControl63).Text = "dE*P";
			((Control)labelControl64).Location = new Point(150, 140);
			((Control)labelControl64).Name = "labelControl64";
			((Control)labelControl64).Size = new Size(21, 14);
			((Control)labelControl64).TabIndex = 242;
			((Control)labelControl64).Text = "db*";
			((Control)labelControl65).Location = new Point(151, 114);
			((Control)labelControl65).Name = "labelControl65";
			((Control)labelControl65).Size = new Size(20, 14);
			((Control)labelControl65).TabIndex = 241;
			((Control)labelControl65).Text = "da*";
			((Control)labelControl66).Location = new Point(151, 88);
			((Control)labelControl66).Name = "labelControl66";
			((Control)labelControl66).Size = new Size(20, 14);
			((Control)labelControl66).TabIndex = 240;
			((Control)labelControl66).Text = "dL*";
			((DevExpress.Utils.AppearanceOptions)labelControl67.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl67.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl67.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl67.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl67).Location = new Point(663, 45);
			((Control)labelControl67).Name = "labelControl67";
			((Control)labelControl67).Size = new Size(100, 22);
			((Control)labelControl67).TabIndex = 239;
			((Control)labelControl67).Text = "高于上限";
			((DevExpress.Utils.AppearanceOptions)labelControl68.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl68.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl68.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl68.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl68).Location = new Point(541, 45);
			((Control)labelControl68).Name = "labelControl68";
			((Control)labelControl68).Size = new Size(100, 22);
			((Control)labelControl68).TabIndex = 238;
			((Control)labelControl68).Text = "上下限之间";
			((DevExpress.Utils.AppearanceOptions)labelControl69.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl69.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl69.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl69.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl69).Location = new Point(423, 45);
			((Control)labelControl69).Name = "labelControl69";
			((Control)labelControl69).Size = new Size(100, 22);
			((Control)labelControl69).TabIndex = 237;
			((Control)labelControl69).Text = "小于下限";
			((DevExpress.Utils.AppearanceOptions)labelControl70.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl70.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl70.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl70.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl70).Location = new Point(307, 45);
			((Control)labelControl70).Name = "labelControl70";
			((Control)labelControl70).Size = new Size(100, 22);
			((Control)labelControl70).TabIndex = 236;
			((Control)labelControl70).Text = "上限";
			((DevExpress.Utils.AppearanceOptions)labelControl90.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl90.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl90.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl90.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl90).Location = new Point(186, 45);
			((Control)labelControl90).Name = "labelControl90";
			((Control)labelControl90).Size = new Size(100, 22);
			((Control)labelControl90).TabIndex = 235;
			((Control)labelControl90).Text = "下限";
			((DevExpress.Utils.AppearanceOptions)labelControl91.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl91.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			((DevExpress.Utils.AppearanceObject)labelControl91.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl91.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl91).Location = new Point(64, 45);
			((Control)labelControl91).Name = "labelControl91";
			((Control)labelControl91).Size = new Size(106, 22);
			((Control)labelControl91).TabIndex = 234;
			((Control)labelControl91).Text = "色差";
			tabPageDec.Controls.Add((Control)(object)textEditDeC_h_greater);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_h_between);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_h_less);
			tabPageDec.Controls.Add((Control)(object)spinEditDeC_h_upper);
			tabPageDec.Controls.Add((Control)(object)spinEditDeC_h_lower);
			tabPageDec.Controls.Add((Control)labelControl71);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_c_greater);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_c_between);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_c_less);
			tabPageDec.Controls.Add((Control)(object)spinEditDeC_c_upper);
			tabPageDec.Controls.Add((Control)(object)spinEditDeC_c_lower);
			tabPageDec.Controls.Add((Control)labelControl72);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_greater);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_between);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_less);
			tabPageDec.Controls.Add((Control)(object)spinEditDeC_upper);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_b_greater);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_b_between);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_b_less);
			tabPageDec.Controls.Add((Control)(object)spinEditDeC_b_upper);
			tabPageDec.Controls.Add((Control)(object)spinEditDeC_b_lower);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_a_greater);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_a_between);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_a_less);
			tabPageDec.Controls.Add((Control)(object)spinEditDeC_a_upper);
			tabPageDec.Controls.Add((Control)(object)spinEditDeC_a_lower);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_l_greater);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_l_between);
			tabPageDec.Controls.Add((Control)(object)textEditDeC_l_less);
			tabPageDec.Controls.Add((Control)(object)spinEditDeC_l_upper);
			tabPageDec.Controls.Add((Control)(object)spinEditDeC_l_lower);
			tabPageDec.Controls.Add((Control)labelControl73);
			tabPageDec.Controls.Add((Control)labelControl74);
			tabPageDec.Controls.Add((Control)labelControl75);
			tabPageDec.Controls.Add((Control)labelControl76);
			tabPageDec.Controls.Add((Control)labelControl77);
			tabPageDec.Controls.Add((Control)labelControl78);
			tabPageDec.Controls.Add((Control)labelControl79);
			tabPageDec.Controls.Add((Control)labelControl80);
			tabPageDec.Controls.Add((Control)labelControl92);
			tabPageDec.Controls.Add((Control)labelControl93);
			tabPageDec.Location = new Point(4, 23);
			tabPageDec.Name = "tabPageDec";
			tabPageDec.Padding = new Padding(3);
			tabPageDec.Size = new Size(967, 278);
			tabPageDec.TabIndex = 6;
			tabPageDec.Text = "dE*C";
			tabPageDec.UseVisualStyleBackColor = true;
			((Control)textEditDeC_h_greater).Location = new Point(663, 189);
			((Control)textEditDeC_h_greater).Name = "textEditDeC_h_greater";
			((Control)textEditDeC_h_greater).Size = new Size(100, 20);
			((Control)textEditDeC_h_greater).TabIndex = 315;
			((Control)textEditDeC_h_between).Location = new Point(541, 189);
			((Control)textEditDeC_h_between).Name = "textEditDeC_h_between";
			((Control)textEditDeC_h_between).Size = new Size(100, 20);
			((Control)textEditDeC_h_between).TabIndex = 314;
			((Control)textEditDeC_h_less).Location = new Point(423, 189);
			((Control)textEditDeC_h_less).Name = "textEditDeC_h_less";
			((Control)textEditDeC_h_less).Size = new Size(100, 20);
			((Control)textEditDeC_h_less).TabIndex = 313;
			((BaseEdit)spinEditDeC_h_upper).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeC_h_upper).Location = new Point(307, 189);
			((Control)spinEditDeC_h_upper).Name = "spinEditDeC_h_upper";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeC_h_upper.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeC_h_upper).Size = new Size(100, 20);
			((Control)spinEditDeC_h_upper).TabIndex = 312;
			((BaseEdit)spinEditDeC_h_lower).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeC_h_lower).Location = new Point(186, 189);
			((Control)spinEditDeC_h_lower).Name = "spinEditDeC_h_lower";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeC_h_lower.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeC_h_lower).Size = new Size(100, 20);
			((Control)spinEditDeC_h_lower).TabIndex = 311;
			((Control)labelControl71).Location = new Point(149, 192);
			((Control)labelControl71).Name = "labelControl71";
			((Control)labelControl71).Size = new Size(22, 14);
			((Control)labelControl71).TabIndex = 310;
			((Control)labelControl71).Text = "dH*";
			((Control)textEditDeC_c_greater).Location = new Point(663, 163);
			((Control)textEditDeC_c_greater).Name = "textEditDeC_c_greater";
			((Control)textEditDeC_c_greater).Size = new Size(100, 20);
			((Control)textEditDeC_c_greater).TabIndex = 309;
			((Control)textEditDeC_c_between).Location = new Point(541, 163);
			((Control)textEditDeC_c_between).Name = "textEditDeC_c_between";
			((Control)textEditDeC_c_between).Size = new Size(100, 20);
			((Control)textEditDeC_c_between).TabIndex = 308;
			((Control)textEditDeC_c_less).Location = new Point(423, 163);
			((Control)textEditDeC_c_less).Name = "textEditDeC_c_less";
			((Control)textEditDeC_c_less).Size = new Size(100, 20);
			((Control)textEditDeC_c_less).TabIndex = 307;
			((BaseEdit)spinEditDeC_c_upper).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeC_c_upper).Location = new Point(307, 163);
			((Control)spinEditDeC_c_upper).Name = "spinEditDeC_c_upper";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeC_c_upper.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeC_c_upper).Size = new Size(100, 20);
			((Control)spinEditDeC_c_upper).TabIndex = 306;
			((BaseEdit)spinEditDeC_c_lower).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeC_c_lower).Location = new Point(186, 163);
			((Control)spinEditDeC_c_lower).Name = "spinEditDeC_c_lower";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeC_c_lower.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeC_c_lower).Size = new Size(100, 20);
			((Control)spinEditDeC_c_lower).TabIndex = 305;
			((Control)labelControl72).Location = new Point(150, 166);
			((Control)labelControl72).Name = "labelControl72";
			((Control)labelControl72).Size = new Size(21, 14);
			((Control)labelControl72).TabIndex = 304;
			((Control)labelControl72).Text = "dC*";
			((Control)textEditDeC_greater).Location = new Point(663, 217);
			((Control)textEditDeC_greater).Name = "textEditDeC_greater";
			((Control)textEditDeC_greater).Size = new Size(100, 20);
			((Control)textEditDeC_greater).TabIndex = 303;
			((Control)textEditDeC_between).Location = new Point(541, 217);
			((Control)textEditDeC_between).Name = "textEditDeC_between";
			((Control)textEditDeC_between).Size = new Size(100, 20);
			((Control)textEditDeC_between).TabIndex = 302;
			((Control)textEditDeC_less).Location = new Point(423, 217);
			((Control)textEditDeC_less).Name = "textEditDeC_less";
			((Control)textEditDeC_less).Size = new Size(100, 20);
			((Control)textEditDeC_less).TabIndex = 301;
			((BaseEdit)spinEditDeC_upper).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeC_upper).Location = new Point(307, 217);
			((Control)spinEditDeC_upper).Name = "spinEditDeC_upper";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeC_upper.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeC_upper).Size = new Size(100, 20);
			((Control)spinEditDeC_upper).TabIndex = 300;
			((Control)textEditDeC_b_greater).Location = new Point(663, 137);
			((Control)textEditDeC_b_greater).Name = "textEditDeC_b_greater";
			((Control)textEditDeC_b_greater).Size = new Size(100, 20);
			((Control)textEditDeC_b_greater).TabIndex = 299;
			((Control)textEditDeC_b_between).Location = new Point(541, 137);
			((Control)textEditDeC_b_between).Name = "textEditDeC_b_between";
			((Control)textEditDeC_b_between).Size = new Size(100, 20);
			((Control)textEditDeC_b_between).TabIndex = 298;
			((Control)textEditDeC_b_less).Location = new Point(423, 137);
			((Control)textEditDeC_b_less).Name = "textEditDeC_b_less";
			((Control)textEditDeC_b_less).Size = new Size(100, 20);
			((Control)textEditDeC_b_less).TabIndex = 297;
			((BaseEdit)spinEditDeC_b_upper).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeC_b_upper).Location = new Point(307, 137);
			((Control)spinEditDeC_b_upper).Name = "spinEditDeC_b_upper";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeC_b_upper.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeC_b_upper).Size = new Size(100, 20);
			((Control)spinEditDeC_b_upper).TabIndex = 296;
			((BaseEdit)spinEditDeC_b_lower).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeC_b_lower).Location = new Point(186, 137);
			((Control)spinEditDeC_b_lower).Name = "spinEditDeC_b_lower";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeC_b_lower.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeC_b_lower).Size = new Size(100, 20);
			((Control)spinEditDeC_b_lower).TabIndex = 295;
			((Control)textEditDeC_a_greater).Location = new Point(663, 111);
			((Control)textEditDeC_a_greater).Name = "textEditDeC_a_greater";
			((Control)textEditDeC_a_greater).Size = new Size(100, 20);
			((Control)textEditDeC_a_greater).TabIndex = 294;
			((Control)textEditDeC_a_between).Location = new Point(541, 111);
			((Control)textEditDeC_a_between).Name = "textEditDeC_a_between";
			((Control)textEditDeC_a_between).Size = new Size(100, 20);
			((Control)textEditDeC_a_between).TabIndex = 293;
			((Control)textEditDeC_a_less).Location = new Point(423, 111);
			((Control)textEditDeC_a_less).Name = "textEditDeC_a_less";
			((Control)textEditDeC_a_less).Size = new Size(100, 20);
			((Control)textEditDeC_a_less).TabIndex = 292;
			((BaseEdit)spinEditDeC_a_upper).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeC_a_upper).Location = new Point(307, 111);
			((Control)spinEditDeC_a_upper).Name = "spinEditDeC_a_upper";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeC_a_upper.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeC_a_upper).Size = new Size(100, 20);
			((Control)spinEditDeC_a_upper).TabIndex = 291;
			((BaseEdit)spinEditDeC_a_lower).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeC_a_lower).Location = new Point(186, 111);
			((Control)spinEditDeC_a_lower).Name = "spinEditDeC_a_lower";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeC_a_lower.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeC_a_lower).Size = new Size(100, 20);
			((Control)spinEditDeC_a_lower).TabIndex = 290;
			((Control)textEditDeC_l_greater).Location = new Point(663, 85);
			((Control)textEditDeC_l_greater).Name = "textEditDeC_l_greater";
			((Control)textEditDeC_l_greater).Size = new Size(100, 20);
			((Control)textEditDeC_l_greater).TabIndex = 289;
			((Control)textEditDeC_l_between).Location = new Point(541, 85);
			((Control)textEditDeC_l_between).Name = "textEditDeC_l_between";
			((Control)textEditDeC_l_between).Size = new Size(100, 20);
			((Control)textEditDeC_l_between).TabIndex = 288;
			((Control)textEditDeC_l_less).Location = new Point(423, 85);
			((Control)textEditDeC_l_less).Name = "textEditDeC_l_less";
			((Control)textEditDeC_l_less).Size = new Size(100, 20);
			((Control)textEditDeC_l_less).TabIndex = 287;
			((BaseEdit)spinEditDeC_l_upper).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeC_l_upper).Location = new Point(307, 85);
			((Control)spinEditDeC_l_upper).Name = "spinEditDeC_l_upper";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeC_l_upper.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeC_l_upper).Size = new Size(100, 20);
			((Control)spinEditDeC_l_upper).TabIndex = 286;
			((BaseEdit)spinEditDeC_l_lower).EditValue = (object)new decimal(new int[4]);
			((Control)spinEditDeC_l_lower).Location = new Point(186, 85);
			((Control)spinEditDeC_l_lower).Name = "spinEditDeC_l_lower";
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEditDeC_l_lower.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((Control)spinEditDeC_l_lower).Size = new Size(100, 20);
			((Control)spinEditDeC_l_lower).TabIndex = 285;
			((Control)labelControl73).Location = new Point(136, 220);
			((Control)labelControl73).Name = "labelControl73";
			((Control)labelControl73).Size = new Size(28, 14);
			((Control)labelControl73).TabIndex = 284;
			((Control)labelControl73).Text = "dE*C";
			((Control)labelControl74).Location = new Point(150, 140);
			((Control)labelControl74).Name = "labelControl74";
			((Control)labelControl74).Size = new Size(21, 14);
			((Control)labelControl74).TabIndex = 283;
			((Control)labelControl74).Text = "db*";
			((Control)labelControl75).Location = new Point(151, 114);
			((Control)labelControl75).Name = "labelControl75";
			((Control)labelControl75).Size = new Size(20, 14);
			((Control)labelControl75).TabIndex = 282;
			((Control)labelControl75).Text = "da*";
			((Control)labelControl76).Location = new Point(151, 88);
			((Control)labelControl76).Name = "labelControl76";
			((Control)labelControl76).Size = new Size(20, 14);
			((Control)labelControl76).TabIndex = 281;
			((Control)labelControl76).Text = "dL*";
			((DevExpress.Utils.AppearanceOptions)labelControl77.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl77.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl77.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl77.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl77).Location = new Point(663, 45);
			((Control)labelControl77).Name = "labelControl77";
			((Control)labelControl77).Size = new Size(100, 22);
			((Control)labelControl77).TabIndex = 280;
			((Control)labelControl77).Text = "高于上限";
			((DevExpress.Utils.AppearanceOptions)labelControl78.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl78.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl78.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl78.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl78).Location = new Point(541, 45);
			((Control)labelControl78).Name = "labelControl78";
			((Control)labelControl78).Size = new Size(100, 22);
			((Control)labelControl78).TabIndex = 279;
			((Control)labelControl78).Text = "上下限之间";
			((DevExpress.Utils.AppearanceOptions)labelControl79.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl79.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl79.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl79.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl79).Location = new Point(423, 45);
			((Control)labelControl79).Name = "labelControl79";
			((Control)labelControl79).Size = new Size(100, 22);
			((Control)labelControl79).TabIndex = 278;
			((Control)labelControl79).Text = "小于下限";
			((DevExpress.Utils.AppearanceOptions)labelControl80.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl80.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl80.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl80.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl80).Location = new Point(307, 45);
			((Control)labelControl80).Name = "labelControl80";
			((Control)labelControl80).Size = new Size(100, 22);
			((Control)labelControl80).TabIndex = 277;
			((Control)labelControl80).Text = "上限";
			((DevExpress.Utils.AppearanceOptions)labelControl92.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl92.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			((DevExpress.Utils.AppearanceObject)labelControl92.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl92.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl92).Location = new Point(186, 45);
			((Control)labelControl92).Name = "labelControl92";
			((Control)labelControl92).Size = new Size(100, 22);
			((Control)labelControl92).TabIndex = 276;
			((Control)labelControl92).Text = "下限";
			((DevExpress.Utils.AppearanceOptions)labelControl93.Appearance.Options).UseTextOptions = true;
			((DevExpress.Utils.AppearanceObject)labelControl93.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			((DevExpress.Utils.AppearanceObject)labelControl93.Appearance).TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl93.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((Control)labelControl93).Location = new Point(69, 45);
			((Control)labelControl93).Name = "labelControl93";
			((Control)labelControl93).Size = new Size(101, 22);
            ((Control)labelControl93).TabIndex = 275;
            ((Control)labelControl93).Text = "色差";
            tabPage1.Controls.Add((Control)labelControl7);
            tabPage1.Controls.Add((Control)labelControl8);
            tabPage1.Controls.Add((Control)labelControl9);
            tabPage1.Controls.Add((Control)labelControl94);
            tabPage1.Controls.Add((Control)(object)textEditDSE_greater);
            tabPage1.Controls.Add((Control)(object)textEditDSE_between);
            tabPage1.Controls.Add((Control)(object)textEditDSE_less);
            tabPage1.Controls.Add((Control)(object)spinEditDSE_upper);
            tabPage1.Controls.Add((Control)labelControl6);
            tabPage1.Controls.Add((Control)(object)textEditDsTotal_greater);
            tabPage1.Controls.Add((Control)(object)textEditDsTotal_between);
            tabPage1.Controls.Add((Control)(object)textEditDsTotal_less);
            tabPage1.Controls.Add((Control)(object)spinEditDsTotal_upper);
            tabPage1.Controls.Add((Control)labelControl5);
            tabPage1.Controls.Add((Control)(object)textEditDeMean_greater);
            tabPage1.Controls.Add((Control)(object)textEditDeMean_between);
            tabPage1.Controls.Add((Control)(object)textEditDeMean_less);
            tabPage1.Controls.Add((Control)(object)spinEditDeMean_upper);
            tabPage1.Controls.Add((Control)labelControl4);
            tabPage1.Controls.Add((Control)(object)textEditDeTotal_greater);
            tabPage1.Controls.Add((Control)(object)textEditDeTotal_between);
            tabPage1.Controls.Add((Control)(object)textEditDeTotal_less);
            tabPage1.Controls.Add((Control)(object)spinEditDeTotal_upper);
            tabPage1.Controls.Add((Control)labelControl3);
            tabPage1.Location = new Point(4, 23);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(967, 278);
            tabPage1.TabIndex = 7;
            tabPage1.Text = "dEtotal";
            tabPage1.UseVisualStyleBackColor = true;
            ((DevExpress.Utils.AppearanceOptions)labelControl7.Appearance.Options).UseTextOptions = true;
            ((DevExpress.Utils.AppearanceObject)labelControl7.Appearance).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        }
    }
}
