/*
 * Lets the user choose which color angles and effects to measure, limited to what the connected
 * device type supports, and writes the choice back to the application configuration. The
 * constructor asks the two support use cases for the device type's options. It then keeps only the
 * configured selections that appear in those lists, preserving their configured order. For
 * example, configured angles [A, B, C] with supported [A, C] start as [A, C]. The add and remove
 * methods never change a list in place. They copy the current selection, edit the copy and assign
 * it through the property, so every change passes through SetField. Nothing reaches the
 * configuration until Apply is called.
 */
using Multi_angle_spectrophotometer.App;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Data.Repository;
using Multi_angle_spectrophotometer.Domain;
using System.Collections.Generic;
using System.Linq;

namespace Multi_angle_spectrophotometer.UI
{
    /// <summary>
    ///     测量模式设置视图模型
    /// </summary>
    public class ViewModelMeasureModeSetting
    {
        /// <summary>
        /// This is read from the device repository on every access, so it reflects the connection
        /// state at the moment of the call.
        /// </summary>
        public bool IsDeviceConnected => _repositoryDevice.IsConnected;

        public readonly UIState UiState = new UIState();

        /// <summary>
        /// This is the shared repository instance, and its device type decides which angles and
        /// effects are offered.
        /// </summary>
        private readonly RepositoryDevice _repositoryDevice = RepositoryDevice.Instance;

        public ViewModelMeasureModeSetting()
        {
            UiState.SupportColorAngles = UseCaseGetSupportColorAngles.Invoke(_repositoryDevice.DeviceType);
            // The filter drops configured angles that this device type does not support; an empty
            // result means no angle is selected.
            UiState.SelectColorAngles = AppConfig.Instance.ColorAngles.Value.Where(v => UiState.SupportColorAngles.Contains(v)).ToList();
            UiState.SupportEffects = UseCaseGetSupportEffects.Invoke(_repositoryDevice.DeviceType);
            // Effects are filtered against the supported list the same way angles are.
            UiState.SelectEffects = AppConfig.Instance.Effects.Value.Where(v => UiState.SupportEffects.Contains(v)).ToList();
        }

        /// <summary>
        /// Each property setter routes through SetField, and the lists start empty rather than
        /// null.
        /// </summary>
        public class UIState : ObservableState
        {
            /// <summary>
            ///     支持的颜色区域
            /// </summary>
            public List<ColorCalculation.EnumColorAngle> SupportColorAngles { get => _supportColorAngles; set => SetField(ref _supportColorAngles, value); }

            /// <summary>
            ///     选择的颜色区域
            /// </summary>
            public List<ColorCalculation.EnumColorAngle> SelectColorAngles { get => _selectColorAngles; set => SetField(ref _selectColorAngles, value); }

            /// <summary>
            ///     支持的效果
            /// </summary>
            public List<EnumEffect> SupportEffects { get => _supportEffects; set => SetField(ref _supportEffects, value); }

            /// <summary>
            ///     选择的效果
            /// </summary>
            public List<EnumEffect> SelectEffects { get => _selectEffects; set => SetField(ref _selectEffects, value); }

            private List<ColorCalculation.EnumColorAngle> _supportColorAngles = new List<ColorCalculation.EnumColorAngle>();

            private List<ColorCalculation.EnumColorAngle> _selectColorAngles = new List<ColorCalculation.EnumColorAngle>();

            private List<EnumEffect> _supportEffects = new List<EnumEffect>();

            private List<EnumEffect> _selectEffects = new List<EnumEffect>();
        }

        /// <summary>
        ///     选择所有的颜色区域
        /// </summary>
        public void SelectAllColorAngle()
        {
            // Copying keeps the selection a separate list from the supported list, so later edits
            // to the selection cannot alter what is supported.
            UiState.SelectColorAngles = new List<ColorCalculation.EnumColorAngle>(UiState.SupportColorAngles);
        }

        /// <summary>
        ///     取消选择所有的颜色区域
        /// </summary>
        public void UnSelectAllColorAngle()
        {
            UiState.SelectColorAngles = new List<ColorCalculation.EnumColorAngle>();
        }

        /// <summary>
        ///     添加颜色区域
        /// </summary>
        /// <param name="colorAngle"></param>
        public void AddColorAngle(ColorCalculation.EnumColorAngle colorAngle)
        {
            var colorAngles = new List<ColorCalculation.EnumColorAngle>(UiState.SelectColorAngles);
            // The check keeps the selection free of duplicates, so adding an angle that is already
            // selected leaves the contents unchanged but still assigns a new list.
            if (!colorAngles.Contains(colorAngle))
            {
                colorAngles.Add(colorAngle);
            }

            UiState.SelectColorAngles = colorAngles;
        }

        /// <summary>
        ///     移除颜色区域
        /// </summary>
        /// <param name="colorAngle"></param>
        public void RemoveColorAngle(ColorCalculation.EnumColorAngle colorAngle)
        {
            var colorAngles = new List<ColorCalculation.EnumColorAngle>(UiState.SelectColorAngles);
            // List.Remove deletes only the first match and does nothing if the angle is absent.
            colorAngles.Remove(colorAngle);
            UiState.SelectColorAngles = colorAngles;
        }

        /// <summary>
        ///     添加效果
        /// </summary>
        /// <param name="effect"></param>
        public void AddEffect(EnumEffect effect)
        {
            var effects = new List<EnumEffect>(UiState.SelectEffects);
            // The same duplicate guard as for angles applies to effects.
            if (!effects.Contains(effect))
            {
                effects.Add(effect);
            }

            UiState.SelectEffects = effects;
        }

        /// <summary>
        ///     移除效果
        /// </summary>
        /// <param name="effect"></param>
        public void RemoveEffect(EnumEffect effect)
        {
            var effects = new List<EnumEffect>(UiState.SelectEffects);
            // Removing an effect that is not selected leaves an unchanged copy.
            effects.Remove(effect);
            UiState.SelectEffects = effects;
        }

        /// <summary>
        ///     应用
        /// </summary>
        public void Apply()
        {
            // The selection lists are handed to the configuration as they are. Because the methods
            // above always replace the lists rather than mutating them, later edits here do not
            // change what was applied.
            AppConfig.Instance.ColorAngles.Value = UiState.SelectColorAngles;
            AppConfig.Instance.Effects.Value = UiState.SelectEffects;
        }
    }
}
