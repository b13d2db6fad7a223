/*
 * A dialog that gathers a name, a percentage ratio, a density and a color for a new color paste,
 * checks them, and hands a built ColorPaste to the callback given in the constructor. InitView
 * localizes the captions. The Sure handler validates the fields in order and stops at the first
 * failure with a message, leaving the dialog open for correction. Only when every check passes
 * does it invoke the callback and close. Cancel closes without calling the callback.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Multi_angle_spectrophotometer.Data.Entity;

namespace Multi_angle_spectrophotometer.UI
{
    public class FormCreateColorPaste : BaseForm
    {
        /// <summary>
        /// Receives the finished ColorPaste only after every check in SimpleButtonSure_Click
        /// passes.
        /// </summary>
        private readonly Action<ColorPaste> _action;

        private System.ComponentModel.IContainer components;
        private LabelControl labelControlName;
        private TextEdit textEditName;
        private LabelControl labelControlRatio;
        private SpinEdit spinEditRatio;
        private SpinEdit spinEditDensity;
        private LabelControl labelControlDensity;
        private ColorPickEdit colorPickEdit;
        private SimpleButton simpleButtonSure;
        private SimpleButton simpleButtonCancel;
        private LabelControl labelControlColor;

        public FormCreateColorPaste(Action<ColorPaste> action)
        {
            InitializeComponent();
            _action = action;
        }

        protected override void InitView()
        {
            base.InitView();

            Text = Globalization.MultiLanguage.ToMultiLanguage("新增色浆");
            labelControlName.Text = Globalization.MultiLanguage.ToMultiLanguage("名称");
            // The "(%)" suffix is appended outside the translation call, so it stays the same in
            // every language.
            labelControlRatio.Text = Globalization.MultiLanguage.ToMultiLanguage("比例") + "(%)";
            labelControlDensity.Text = Globalization.MultiLanguage.ToMultiLanguage("密度");
            labelControlColor.Text = Globalization.MultiLanguage.ToMultiLanguage("颜色");

            simpleButtonSure.Text = Globalization.MultiLanguage.ToMultiLanguage("确定");
            simpleButtonCancel.Text = Globalization.MultiLanguage.ToMultiLanguage("取消");
        }

        protected override void InitData()
        {
            base.InitData();
        }

        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SimpleButtonSure_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textEditName.Text))
            {
                FormShowHelper.ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("请输入名称"),
                    Globalization.MultiLanguage.ToMultiLanguage("提示"), new[] { DialogResult.OK }, 0, this);
                return;
            }

            // Both bounds are exclusive, so 0 and 100 are rejected while 0.5 and 99.9 pass. The
            // editor starts at 0, so the user must change it before confirming.
            if (spinEditRatio.Value <= decimal.Zero || spinEditRatio.Value >= 100)
            {
                FormShowHelper.ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("请输入正确的色浆比例"),
                    Globalization.MultiLanguage.ToMultiLanguage("提示"), new[] { DialogResult.OK }, 0, this);
                return;
            }
            
            // Density must be strictly positive. The editor starts at 1, which passes this check.
            if (spinEditDensity.Value <= decimal.Zero)
            {
                FormShowHelper.ShowMessage(Globalization.MultiLanguage.ToMultiLanguage("请输入正确的密度"),
                    Globalization.MultiLanguage.ToMultiLanguage("提示"), new[] { DialogResult.OK }, 0, this);
                return;
            }

            // Ratio is stored as a fraction: the decimal is cast to float and divided by 100, so
            // an entry of 25 becomes 0.25f. The picked color is packed into a 32-bit ARGB int.
            _action.Invoke(new ColorPaste
            {
                Name = textEditName.Text,
                Ratio = (float)spinEditRatio.Value / 100,
                Density = (float)spinEditDensity.Value,
                Color = colorPickEdit.Color.ToArgb()
            });
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelControlName = new LabelControl();
            labelControlRatio = new LabelControl();
            spinEditRatio = new SpinEdit();
            textEditName = new TextEdit();
            spinEditDensity = new SpinEdit();
            labelControlDensity = new LabelControl();
            colorPickEdit = new ColorPickEdit();
            simpleButtonSure = new SimpleButton();
            simpleButtonCancel = new SimpleButton();
            labelControlColor = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)spinEditRatio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDensity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEdit.Properties).BeginInit();
            SuspendLayout();
            // labelControlName
            labelControlName.Appearance.Font = new Font("Tahoma", 12F);
            labelControlName.Appearance.Options.UseFont = true;
            labelControlName.Location = new Point(47, 26);
            labelControlName.Name = "labelControlName";
            labelControlName.Size = new Size(32, 19);
            labelControlName.TabIndex = 0;
            labelControlName.Text = "名称";
            // labelControlRatio
            labelControlRatio.Appearance.Font = new Font("Tahoma", 12F);
            labelControlRatio.Appearance.Options.UseFont = true;
            labelControlRatio.Location = new Point(47, 93);
            labelControlRatio.Name = "labelControlRatio";
            labelControlRatio.Size = new Size(60, 19);
            labelControlRatio.TabIndex = 2;
            labelControlRatio.Text = "比例(%)";
            // spinEditRatio
            spinEditRatio.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditRatio.Location = new Point(47, 119);
            spinEditRatio.Name = "spinEditRatio";
            spinEditRatio.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            spinEditRatio.Size = new Size(234, 20);
            spinEditRatio.TabIndex = 3;
            // textEditName
            textEditName.Location = new Point(47, 52);
            textEditName.Name = "textEditName";
            textEditName.Size = new Size(234, 20);
            textEditName.TabIndex = 1;
            // spinEditDensity
            spinEditDensity.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            spinEditDensity.Location = new Point(47, 185);
            spinEditDensity.Name = "spinEditDensity";
            spinEditDensity.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            spinEditDensity.Size = new Size(234, 20);
            spinEditDensity.TabIndex = 5;
            // labelControlDensity
            labelControlDensity.Appearance.Font = new Font("Tahoma", 12F);
            labelControlDensity.Appearance.Options.UseFont = true;
            labelControlDensity.Location = new Point(47, 159);
            labelControlDensity.Name = "labelControlDensity";
            labelControlDensity.Size = new Size(32, 19);
            labelControlDensity.TabIndex = 4;
            labelControlDensity.Text = "密度";
            // colorPickEdit
            colorPickEdit.EditValue = Color.Empty;
            colorPickEdit.Location = new Point(47, 246);
            colorPickEdit.Name = "colorPickEdit";
            colorPickEdit.Properties.AutomaticColor = Color.Black;
            colorPickEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            colorPickEdit.Properties.NullColor = Color.Empty;
            colorPickEdit.Size = new Size(234, 20);
            colorPickEdit.TabIndex = 7;
            // simpleButtonSure
            simpleButtonSure.Location = new Point(181, 304);
            simpleButtonSure.Name = "simpleButtonSure";
            simpleButtonSure.Size = new Size(75, 23);
            simpleButtonSure.TabIndex = 8;
            simpleButtonSure.Text = "确定";
            simpleButtonSure.Click += SimpleButtonSure_Click;
            // simpleButtonCancel
            simpleButtonCancel.Location = new Point(62, 304);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new Size(75, 23);
            simpleButtonCancel.TabIndex = 9;
            simpleButtonCancel.Text = "取消";
            simpleButtonCancel.Click += SimpleButtonCancel_Click;
            // labelControlColor
            labelControlColor.Appearance.Font = new Font("Tahoma", 12F);
            labelControlColor.Appearance.Options.UseFont = true;
            labelControlColor.Location = new Point(47, 221);
            labelControlColor.Name = "labelControlColor";
            labelControlColor.Size = new Size(32, 19);
            labelControlColor.TabIndex = 10;
            labelControlColor.Text = "颜色";
            // FormCreateColorPaste
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(330, 359);
            Controls.Add(labelControlColor);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonSure);
            Controls.Add(colorPickEdit);
            Controls.Add(spinEditDensity);
            Controls.Add(labelControlDensity);
            Controls.Add(spinEditRatio);
            Controls.Add(labelControlRatio);
            Controls.Add(textEditName);
            Controls.Add(labelControlName);
            Margin = new Padding(4);
            Name = "FormCreateColorPaste";
            Text = "新增色浆";
            ((System.ComponentModel.ISupportInitialize)spinEditRatio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDensity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
