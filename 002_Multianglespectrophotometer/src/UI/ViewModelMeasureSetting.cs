/*
 * Edits the measurement setting in a local observable copy, loaded from the application
 * configuration when the view model is built. Changes stay local until Apply writes the value back
 * to the configuration.
 */
using Multi_angle_spectrophotometer.App;
using Multi_angle_spectrophotometer.Data.Entity;

namespace Multi_angle_spectrophotometer.UI
{
    /// <summary>
    ///     测量设置视图模型
    /// </summary>
    public class ViewModelMeasureSetting
    {
        public readonly UIState UiState = new UIState();

        public ViewModelMeasureSetting()
        {
            // This overwrites the default new MeasureSetting with the configured value.
            UiState.MeasureSetting.Value = AppConfig.Instance.MeasureSetting.Value;
        }

        public class UIState
        {
            /// <summary>
            ///     测量设置(测量模式、吸光模式...)
            /// </summary>
            public ObservableField<MeasureSetting> MeasureSetting = new ObservableField<MeasureSetting>(new MeasureSetting());

        }

        /// <summary>
        ///     切换测量设置
        /// </summary>
        /// <param name="measureSetting"></param>
        public void ChangeMeasureSetting(MeasureSetting measureSetting)
        {
            // This changes only the local state; the configuration keeps its old value until Apply
            // runs.
            UiState.MeasureSetting.Value = measureSetting;
        }

        /// <summary>
        ///     应用
        /// </summary>
        public void Apply()
        {
            // Apply commits whatever value the local field currently holds.
            AppConfig.Instance.MeasureSetting.Value = UiState.MeasureSetting.Value;
        }
    }
}
