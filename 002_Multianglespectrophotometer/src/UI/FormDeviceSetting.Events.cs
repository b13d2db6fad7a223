/*
 * Runs the settings dialog with six tabs, each backed by a page object that the constructor builds
 * and hands this form. InitView translates the caption, buttons and tab titles, then selects the
 * tab chosen by the constructor argument. The Apply and Save-and-Close handlers first ask the
 * device-setting page for an error tip, and a non-empty tip stops the save. Otherwise both show a
 * loading overlay on the parent form, call Apply on each page in fixed tab order, and close the
 * overlay. Save-and-Close then also closes the form.
 */
using System;
using Globalization;
using Multi_angle_spectrophotometer.Data.Entity;
using Popups;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class FormDeviceSetting : BaseForm
    {
        /// <summary>
        /// 构造函数-初始化窗体组件
        /// </summary>
        /// <param name="deviceSettingPage">指定仪器设置打开页面</param>
        public FormDeviceSetting(EnumDeviceSettingPage deviceSettingPage)
        {
            // Creates the designer controls, including the tabs and buttons that InitView later
            // fills in.
            InitializeComponent();
            // Kept so that InitView can pick the tab to show first.
            _deviceSettingPage = deviceSettingPage;
            // Every page object gets this form and lives as long as the dialog, so both save
            // handlers can call Apply on the same six instances.
            _pageDeviceSetting = new PageDeviceSetting(this);
            _pageLightSourceAngle = new PageLightSourceAngle(this);
            _pageMeasureParams = new PageMeasureParams(this);
            _pageToleranceSetting = new PageToleranceSetting(this);
            _pageMeasureSetting = new PageMeasureSetting(this);
            _pagePrintSetting = new PagePrintSetting(this);
        }

        /// <summary>
        /// 初始化窗体页面
        /// </summary>
        protected override void InitView()
        {
            // The base setup runs before the texts are translated.
            base.InitView();
            this.Text = MultiLanguage.ToMultiLanguage("仪器设置");

            //按钮
            simpleButtonCancel.Text = MultiLanguage.ToMultiLanguage("取消");
            simpleButtonApplay.Text = MultiLanguage.ToMultiLanguage("应用");
            simpleButtonSaveAndClose.Text = MultiLanguage.ToMultiLanguage("保存并关闭");

            //TAB页面
            xtraTabPageDeviceSetting.Text = MultiLanguage.ToMultiLanguage("仪器设置");
            xtraTabPageLightSourceAngle.Text = MultiLanguage.ToMultiLanguage("光源/角度");
            xtraTabPageMeasureParams.Text = MultiLanguage.ToMultiLanguage("测量参数");
            xtraTabPageToleranceSetting.Text = MultiLanguage.ToMultiLanguage("容差设置");
            xtraTabPageMeasureSetting.Text = MultiLanguage.ToMultiLanguage("测量设置");
            xtraTabPagePrintSetting.Text = MultiLanguage.ToMultiLanguage("打印设置");

            //指定显示的TAB页面
            switch (_deviceSettingPage)
            {
                // Each enum value maps to one tab, so EnumDeviceSettingPage.MeasureParams, for
                // example, opens xtraTabPageMeasureParams.
                case EnumDeviceSettingPage.DeviceSetting:
                    xtraTabControl.SelectedTabPage = xtraTabPageDeviceSetting;
                    break;
                case EnumDeviceSettingPage.LightSourceAngle:
                    xtraTabControl.SelectedTabPage = xtraTabPageLightSourceAngle;
                    break;
                case EnumDeviceSettingPage.MeasureParams:
                    xtraTabControl.SelectedTabPage = xtraTabPageMeasureParams;
                    break;
                case EnumDeviceSettingPage.ToleranceSetting:
                    xtraTabControl.SelectedTabPage = xtraTabPageToleranceSetting;
                    break;
                case EnumDeviceSettingPage.MeasureSetting:
                    xtraTabControl.SelectedTabPage = xtraTabPageMeasureSetting;
                    break;
                case EnumDeviceSettingPage.PrintSetting:
                    xtraTabControl.SelectedTabPage = xtraTabPagePrintSetting;
                    break;
                default:
                    // A value outside the six listed cases, such as an integer cast to the enum,
                    // throws here instead of falling back to a default tab.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 初始化窗体数据
        /// </summary>
        protected override void InitData()
        {
            // Only the base data setup runs here.
            base.InitData();
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes the form without calling Apply on any page.
            this.Close();
        }

        /// <summary>
        /// 应用按钮事件
        /// </summary>
        private void SimpleButtonApply_Click(object sender, EventArgs e)
        {
            //处理提示信息
            var applyErrorTip = _pageDeviceSetting.ApplyErrorTip();
            // Only the device-setting page is checked, and a null or empty tip counts as valid.
            if (!string.IsNullOrEmpty(applyErrorTip))
            {
                FormShowHelper.ShowMessage(applyErrorTip);
                // Returns before the overlay is shown, so no page applies anything when the check
                // fails.
                return;
            }

            //保存
            LoadingHelper.ShowLoading(this.ParentForm, MultiLanguage.ToMultiLanguage("保存中..."));
            // Pages are applied in tab order while the overlay covers the parent form, and the
            // overlay is closed after the last page.
            _pageDeviceSetting.Apply();
            _pageLightSourceAngle.Apply();
            _pageMeasureParams.Apply();
            _pageToleranceSetting.Apply();
            _pageMeasureSetting.Apply();
            _pagePrintSetting.Apply();
            LoadingHelper.CloseLoading();
        }

        /// <summary>
        /// 保存并关闭按钮事件
        /// </summary>
        private void SimpleButtonSaveAndClose_Click(object sender, EventArgs e)
        {
            //处理提示信息
            var applyErrorTip = _pageDeviceSetting.ApplyErrorTip();
            // Uses the same check as Apply, so a failed check also keeps the dialog open.
            if (!string.IsNullOrEmpty(applyErrorTip))
            {
                FormShowHelper.ShowMessage(applyErrorTip);
                return;
            }

            //保存
            LoadingHelper.ShowLoading(this.ParentForm, MultiLanguage.ToMultiLanguage("保存中..."));
            _pageDeviceSetting.Apply();
            _pageLightSourceAngle.Apply();
            _pageMeasureParams.Apply();
            _pageToleranceSetting.Apply();
            _pageMeasureSetting.Apply();
            _pagePrintSetting.Apply();
            LoadingHelper.CloseLoading();
            // The form closes only after all six Apply calls have returned.
            this.Close();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源（True：释放托管和非托管资源/False：释放非托管资源）</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on the disposing path, but the base Dispose
            // always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
