/*
 * Holds the starting values for the main window's UI state: the loading indicator, the display
 * language, the visibility flags of the docked panels, and the current project and item tree. It
 * also holds the device labels, the target, sample and detail tables, the chart series, the
 * color-difference formula options, the image sizes and the color simulations. All eleven panel
 * flags start true, the device labels start as "--", and collections start empty rather than null.
 * The color-difference formula starts as dEab, one of the five supported formulas, and all three
 * image sizes start at zero.
 */
using DevExpress.XtraCharts;
using Multi_angle_spectrophotometer.Data.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Globalization;

namespace Multi_angle_spectrophotometer.UI
{
    /// <summary>
    ///     FormMain.cs 的视图模型
    /// </summary>
    public partial class ViewModelMain
    {
        public partial class MainUiState : ObservableState
        {
            /// <summary>
            ///     是否显示加载界面
            /// </summary>
            public readonly ObservableField<(bool isLoading, string text, bool isCancel, int percent)> Loading = new((false, null, false, 20));

            #region - Language -

            /// <summary>
            /// The interface starts in Chinese until another language is assigned.
            /// </summary>
            private EnumLanguage _language = EnumLanguage.Chinese;

            #endregion

            #region - Window IsShow -

            /// <summary>
            /// This flag and the ten that follow it all start true, so the item list, data panels,
            /// images and charts are all shown on first display.
            /// </summary>
            private bool _isShowWindowItemList = true;

            private bool _isShowWindowTargetData = true;

            private bool _isShowWindowDataDetails = true;

            private bool _isShowWindowColorSimulation = true;

            private bool _isShowWindowImageColorCoordinateXY = true;

            private bool _isShowWindowImageColorCoordinateLab = true;

            private bool _isShowWindowImageColorDiff = true;

            /// <summary>
            /// The K/S chart panel follows the same rule as the other panels: it is visible until
            /// its flag is cleared.
            /// </summary>
            private bool _isShowWindowChartKS = true;

            private bool _isShowWindowChartColorDiff = true;

            private bool _isShowWindowChartAbsorbance = true;

            private bool _isShowWindowChartSpectrum = true;

            #endregion

            #region - Project -

            /// <summary>
            /// The project starts as a default-constructed object rather than null, so reading it
            /// before a project is opened gives an empty project.
            /// </summary>
            private Project _project = new();

            /// <summary>
            /// The items start as an empty list, matching the empty project above.
            /// </summary>
            private List<Item> _items = new();

            #endregion

            #region - Item -

            /// <summary>
            /// The tree nodes start empty, so the item tree shows nothing until nodes are assigned.
            /// </summary>
            private List<TreeItem> _treeItems = new();
            /// <summary>
            /// The device model and serial number both show the placeholder "--" until real values
            /// are assigned.
            /// </summary>
            private string _deviceModel = "--";
            private string _serialNumber = "--";

            #endregion

            #region - Data -

            /// <summary>
            ///     目标面板参数
            /// </summary>
            private List<Param> _targetParams = new();

            /// <summary>
            ///     样本面板参数
            /// </summary>
            private List<Param> _sampleParams = new();

            /// <summary>
            ///     目标面板数据
            /// </summary>
            private DataTable _targetDataTable = new();

            /// <summary>
            ///     样本面板数据
            /// </summary>
            private DataTable _sampleDataTable = new();

            /// <summary>
            ///     测试详情面板数据
            /// </summary>
            private DataTable _dataDetailDataTable = new();

            #endregion

            #region - Chart -

            /// <summary>
            ///     光谱曲线
            /// </summary>
            private Series[] _chartSpectrumItems = Array.Empty<Series>();

            /// <summary>
            ///     KS曲线
            /// </summary>
            private Series[] _chartKSItems = Array.Empty<Series>();

            /// <summary>
            ///     吸光值曲线
            /// </summary>
            private Series[] _chartAbsorbanceItems = Array.Empty<Series>();

            /// <summary>
            ///     色差值曲线
            /// </summary>
            private Series[] _chartColorDiffItems = Array.Empty<Series>();

            /// <summary>
            ///     色差算法
            /// </summary>
            private List<ColorCalculation.EnumColorDifference> _colorDifferenceFormulaSupport = new() { ColorCalculation.EnumColorDifference.dEab, ColorCalculation.EnumColorDifference.dE94, ColorCalculation.EnumColorDifference.dE00, ColorCalculation.EnumColorDifference.dEcmc, ColorCalculation.EnumColorDifference.dEHunter };

            /// <summary>
            ///     色差算法
            /// </summary>
            private ColorCalculation.EnumColorDifference _colorDifferenceFormula = ColorCalculation.EnumColorDifference.dEab;

            /// <summary>
            ///     色差图-分辨率
            /// </summary>
            private Size _labColorDiffImageSize = new Size(0, 0);

            /// <summary>
            ///     色标图-分辨率
            /// </summary>
            private Size _labChImageSize = new Size(0, 0);

            /// <summary>
            ///     xy图-分辨率
            /// </summary>
            private Size _xyImageSize = new Size(0, 0);

            /// <summary>
            ///     色彩模拟
            /// </summary>
            private List<KeyValuePair<ColorCalculation.EnumColorAngle, (Color destColor, Color destContrastColor)>> _colorSimulations = new();

            #endregion
        }
    }
}
