/*
 * Shows a dialog with editable multi-line text prefilled from Summary and titled by Title, both
 * read on load, so set them before showing. Confirming hands the edited text to the constructor's
 * callback and closes; cancelling only closes.
 */
using System;
using Globalization;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class FormInput : BaseForm
    {
        private Action<string> _onChange;

        public string Title { get; set; }

        public string Summary { get; set; }

        public FormInput(Action<string> onChange)
        {
            InitializeComponent();
            _onChange = onChange;
        }

        private void FormInput_Load(object sender, EventArgs e)
        {
            this.Text = Title;
            memoEditSummary.Text = Summary;

            simpleButtonCancel.Text = MultiLanguage.ToMultiLanguage("取消");
            simpleButtonSure.Text = MultiLanguage.ToMultiLanguage("确定");
        }

        private void SimpleButtonSure_Click(object sender, EventArgs e)
        {
            // A null callback throws here, before the dialog closes.
            _onChange.Invoke(memoEditSummary.Text);
            this.Close();
        }

        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
