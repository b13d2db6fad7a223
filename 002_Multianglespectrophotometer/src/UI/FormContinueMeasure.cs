/*
 * Collects a measure count, a no-limit flag and an interval in milliseconds for repeated
 * measuring, and passes each edit to a view model as it happens. InitView localizes the captions,
 * fills the editors from the view model's UiState and only then attaches the change handlers, so
 * filling them does not go through those handlers. The start button runs the caller's callback,
 * which takes no arguments, so the chosen values reach the caller only through the view model. The
 * form then closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Multi_angle_spectrophotometer.UI
{
    public class FormContinueMeasure : BaseForm
    {
        /// <summary>
        /// Supplied by the opener and invoked each time the start button is clicked, just before
        /// the form closes.
        /// </summary>
        private readonly Action _onStartMeasure;
        private readonly ViewModelContinueMeasure _viewModel = new ViewModelContinueMeasure();

        private System.ComponentModel.IContainer components;
        private LabelControl labelControlMeasureTimes;
        private SpinEdit spinEditMeasureTimes;
        private CheckEdit checkEditNoLimit;
        private LabelControl labelControlMeasureInterval;
        private SpinEdit spinEditMeasureInterval;
        private SimpleButton simpleButtonStartMeasure;

        public FormContinueMeasure(Action onStartMeasure)
        {
            InitializeComponent();
            _onStartMeasure = onStartMeasure;
        }

        protected override void InitView()
        {
            base.InitView();

            Text = Globalization.MultiLanguage.ToMultiLanguage("连续测量");
            
            labelControlMeasureTimes.Text = Globalization.MultiLanguage.ToMultiLanguage("测量次数");

            labelControlMeasureInterval.Text = Globalization.MultiLanguage.ToMultiLanguage("测量间隔(毫秒)");

            checkEditNoLimit.Text = Globalization.MultiLanguage.ToMultiLanguage("不限次数");

            simpleButtonStartMeasure.Text = Globalization.MultiLanguage.ToMultiLanguage("开始测量");

            spinEditMeasureTimes.Text = _viewModel.UiState.MeasureCount.ToString();
            // The decimal Value is cast to int, which drops any fractional part: 3.7 becomes 3.
            // The designer sets MinValue to 1 for this editor.
            spinEditMeasureTimes.ValueChanged += (sender, args) =>
            {
                _viewModel.ChangeMeasureCount((int)spinEditMeasureTimes.Value);
            };
            checkEditNoLimit.Checked = _viewModel.UiState.IsNotLimitMeasureCount;
            checkEditNoLimit.CheckedChanged += (sender, args) =>
            {
                _viewModel.ChangeIsNotLimitMeasureCount(checkEditNoLimit.Checked);
            };
            spinEditMeasureInterval.Text = _viewModel.UiState.MeasureInterval.ToString();
            spinEditMeasureInterval.ValueChanged += (sender, args) =>
            {
                _viewModel.ChangeMeasureInterval((int)spinEditMeasureInterval.Value);
            };
        }

        protected override void InitData()
        {
            base.InitData();
        }

        /// <summary>
        /// Invoke runs before Close, so the callback executes while this form is still open.
        /// </summary>
        private void SimpleButtonStartMeasure_Click(object sender, EventArgs e)
        {
            _onStartMeasure.Invoke();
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
            labelControlMeasureTimes = new LabelControl();
            spinEditMeasureTimes = new SpinEdit();
            checkEditNoLimit = new CheckEdit();
            labelControlMeasureInterval = new LabelControl();
            spinEditMeasureInterval = new SpinEdit();
            simpleButtonStartMeasure = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)spinEditMeasureTimes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditNoLimit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditMeasureInterval.Properties).BeginInit();
            SuspendLayout();
            // labelControlMeasureTimes
            labelControlMeasureTimes.Location = new Point(68, 53);
            labelControlMeasureTimes.Name = "labelControlMeasureTimes";
            labelControlMeasureTimes.Size = new Size(48, 14);
            labelControlMeasureTimes.TabIndex = 0;
            labelControlMeasureTimes.Text = "测量次数";
            // spinEditMeasureTimes
            spinEditMeasureTimes.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            spinEditMeasureTimes.Location = new Point(68, 73);
            spinEditMeasureTimes.Name = "spinEditMeasureTimes";
            spinEditMeasureTimes.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            spinEditMeasureTimes.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            spinEditMeasureTimes.Properties.MaxValue = new decimal(new int[] { -1486618625, 232830643, 0, 0 });
            spinEditMeasureTimes.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            spinEditMeasureTimes.Size = new Size(110, 20);
            spinEditMeasureTimes.TabIndex = 1;
            // checkEditNoLimit
            checkEditNoLimit.Location = new Point(184, 73);
            checkEditNoLimit.Name = "checkEditNoLimit";
            checkEditNoLimit.Properties.Caption = "不限次数";
            checkEditNoLimit.Size = new Size(75, 20);
            checkEditNoLimit.TabIndex = 2;
            // labelControlMeasureInterval
            labelControlMeasureInterval.Location = new Point(68, 115);
            labelControlMeasureInterval.Name = "labelControlMeasureInterval";
            labelControlMeasureInterval.Size = new Size(82, 14);
            labelControlMeasureInterval.TabIndex = 3;
            labelControlMeasureInterval.Text = "测量间隔(毫秒)";
            // spinEditMeasureInterval
            spinEditMeasureInterval.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditMeasureInterval.Location = new Point(68, 136);
            spinEditMeasureInterval.Name = "spinEditMeasureInterval";
            spinEditMeasureInterval.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            spinEditMeasureInterval.Size = new Size(110, 20);
            spinEditMeasureInterval.TabIndex = 4;
            // simpleButtonStartMeasure
            simpleButtonStartMeasure.Location = new Point(116, 183);
            simpleButtonStartMeasure.Name = "simpleButtonStartMeasure";
            simpleButtonStartMeasure.Size = new Size(88, 23);
            simpleButtonStartMeasure.TabIndex = 5;
            simpleButtonStartMeasure.Text = "开始测量";
            simpleButtonStartMeasure.Click += SimpleButtonStartMeasure_Click;
            // FormContinueMeasure
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(363, 262);
            Controls.Add(simpleButtonStartMeasure);
            Controls.Add(spinEditMeasureInterval);
            Controls.Add(labelControlMeasureInterval);
            Controls.Add(checkEditNoLimit);
            Controls.Add(labelControlMeasureTimes);
            Controls.Add(spinEditMeasureTimes);
            IconOptions.Image = Multi_angle_spectrophotometer.Properties.Resources.icon;
            Name = "FormContinueMeasure";
            Text = "连续测量";
            ((System.ComponentModel.ISupportInitialize)spinEditMeasureTimes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditNoLimit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditMeasureInterval.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
