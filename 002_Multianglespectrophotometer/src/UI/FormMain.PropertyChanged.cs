/*
 * Maps each property-name notification from the view model's UiState onto the form's controls:
 * dock panel visibility, status-bar captions, ribbon button states, grids, charts and picture
 * boxes. Every branch reads the current value back from _viewModel.UiState instead of taking it as
 * an argument, so the state must already hold the new value when the name arrives. Any of the
 * window flags runs one shared branch that re-applies all eleven panel visibilities and then syncs
 * the menu check items through UpdateWindowCheckItems. The target and sample grid branches detach
 * their event handlers while rebinding and reattach them afterwards. Names not listed reach
 * default and change nothing.
 */
using Globalization;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class FormMain : BaseForm
    {
        #region Init

        /// <summary>
        /// Declaring part of the partial method; the language drops calls to a partial method with
        /// no implementing part, so the body below is what lets notifications reach the controls.
        /// </summary>
        partial void SubclassPropertyChanged(string propertyName);

        /// <summary>
        /// Dispatches on the exact property name string, so a name spelled differently from these
        /// case labels falls through to default and leaves the controls unchanged.
        /// </summary>
        partial void SubclassPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                // These names are matched but change no control in this branch.
                case "FilterList":
                    break;
                case "Language":
                    // Copies the UI state's language onto the form's own Language property.
                    Language = _viewModel.UiState.Language;
                    break;
                // All window flags share one branch, so a change to any single flag re-applies
                // every panel from its own flag. For example, turning off IsShowWindowChartKS
                // hides dockPanelChartKS and rewrites the other ten panels with their unchanged
                // values.
                case "IsShowWindowItemList":
                case "IsShowWindowTargetData":
                case "IsShowWindowDataDetails":
                case "IsShowWindowColorSimulation":
                case "IsShowWindowImageColorCoordinateXY":
                case "IsShowWindowImageColorCoordinateLab":
                case "IsShowWindowImageColorDiff":
                case "IsShowWindowChartSpectrum":
                case "IsShowWindowChartKS":
                case "IsShowWindowChartAbsorbance":
                case "IsShowWindowChartColorDiff":
                    // A true flag maps to DockVisibility.Visible and a false one to Hidden, so a
                    // panel is hidden, not removed, and can be shown again by setting its flag.
                    dockPanelItemList.Visibility = _viewModel.UiState.IsShowWindowItemList ? DevExpress.XtraBars.Docking.DockVisibility.Visible : DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dockPanelTargetData.Visibility = _viewModel.UiState.IsShowWindowTargetData ? DevExpress.XtraBars.Docking.DockVisibility.Visible : DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dockPanelDataDetails.Visibility = _viewModel.UiState.IsShowWindowDataDetails ? DevExpress.XtraBars.Docking.DockVisibility.Visible : DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dockPanelColorSimulation.Visibility = _viewModel.UiState.IsShowWindowColorSimulation ? DevExpress.XtraBars.Docking.DockVisibility.Visible : DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dockPanelImageColorCoordinateXY.Visibility = _viewModel.UiState.IsShowWindowImageColorCoordinateXY ? DevExpress.XtraBars.Docking.DockVisibility.Visible : DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dockPanelImageColorCoordinateLab.Visibility = _viewModel.UiState.IsShowWindowImageColorCoordinateLab ? DevExpress.XtraBars.Docking.DockVisibility.Visible : DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dockPanelImageColorDiff.Visibility = _viewModel.UiState.IsShowWindowImageColorDiff ? DevExpress.XtraBars.Docking.DockVisibility.Visible : DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dockPanelChartSpectrum.Visibility = _viewModel.UiState.IsShowWindowChartSpectrum ? DevExpress.XtraBars.Docking.DockVisibility.Visible : DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dockPanelChartKS.Visibility = _viewModel.UiState.IsShowWindowChartKS ? DevExpress.XtraBars.Docking.DockVisibility.Visible : DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dockPanelChartAbsorbance.Visibility = _viewModel.UiState.IsShowWindowChartAbsorbance ? DevExpress.XtraBars.Docking.DockVisibility.Visible : DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dockPanelChartColorDiff.Visibility = _viewModel.UiState.IsShowWindowChartColorDiff ? DevExpress.XtraBars.Docking.DockVisibility.Visible : DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    // Runs after the panels are set, so the 窗口 menu checks match the flags that
                    // were just applied.
                    UpdateWindowCheckItems();
                    break;
                case "Project":
                    // The caption is the translated path label followed by SavePath, or by the
                    // translated "未保存" when SavePath is null or empty. For example, a project with
                    // SavePath "" shows the label plus that text instead of a blank path.
                    barStaticItemFilePath.Caption = MultiLanguage.ToMultiLanguage("路径：") + (string.IsNullOrEmpty(_viewModel.UiState.Project.SavePath) ? MultiLanguage.ToMultiLanguage("未保存") : _viewModel.UiState.Project.SavePath);
                    break;
                case "Items":
                    break;
                case "TreeItems":
                    UpdateTreeList();
                    break;
                case "SelectTreeItem":
                    // When SelectTreeItem is null, the tree's current focus is left as it is.
                    if (_viewModel.UiState.SelectTreeItem != null)
                    {
                        // Looks up the tree node whose "Id" column equals the selected item's Id,
                        // so tree nodes must carry that field for focus to follow the selection.
                        var node = treeListItem.FindNodeByFieldValue("Id", _viewModel.UiState.SelectTreeItem.Id);
                        treeListItem.FocusedNode = node;
                    }
                    break;
                case "SelectItem":
                    break;
                case "DeviceConnected":
                    barStaticItemConnectionStatus.Caption = _viewModel.UiState.DeviceConnected ? MultiLanguage.ToMultiLanguage("设备已连接") : MultiLanguage.ToMultiLanguage("设备未连接");
                    // The calibration and measurement buttons are enabled only while a device is
                    // connected.
                    barLargeButtonItemBlackCalibration.Enabled = _viewModel.UiState.DeviceConnected;
                    barLargeButtonItemWhiteCalibration.Enabled = _viewModel.UiState.DeviceConnected;
                    barLargeButtonItemMeasureTarget.Enabled = _viewModel.UiState.DeviceConnected;
                    barLargeButtonItemMeasureSample.Enabled = _viewModel.UiState.DeviceConnected;
                    barLargeButtonItemGetDeviceData.Enabled = _viewModel.UiState.DeviceConnected;
                    // The two timers are set to opposite states: the calibration-time check runs
                    // only while connected and the serial-port scan runs only while disconnected,
                    // so exactly one of them is enabled after this branch.
                    timerCheckCalibrationTime.Enabled = _viewModel.UiState.DeviceConnected;
                    timerScanSerialPort.Enabled = _viewModel.UiState.DeviceConnected == false;
                    break;
                case "DeviceModel":
                    barStaticItemInstrumentModel.Caption = MultiLanguage.ToMultiLanguage("仪器型号：") + _viewModel.UiState.DeviceModel;
                    break;
                case "SerialNumber":
                    // The "SN：" prefix is used as written and is not passed through MultiLanguage.
                    barStaticItemSerialNumber.Caption = "SN：" + _viewModel.UiState.SerialNumber;
                    break;
                case "IsMeasuring":
                    // The sample-measure button doubles as a stop button, so its caption switches
                    // to 停止测量 while IsMeasuring is true and back to 测试样 when it is false.
                    barLargeButtonItemMeasureSample.Caption = _viewModel.UiState.IsMeasuring ? MultiLanguage.ToMultiLanguage("停止测量") : MultiLanguage.ToMultiLanguage("测试样");
                    break;
                case "TargetParams":
                    // The focus handler is detached while InitGridControlTarget rebuilds the grid,
                    // so row focus moves made during the rebuild do not reach
                    // GridViewTarget_FocusedRowChanged.
                    gridViewTarget.FocusedRowChanged -= GridViewTarget_FocusedRowChanged;
                    InitGridControlTarget();
                    gridViewTarget.FocusedRowChanged += GridViewTarget_FocusedRowChanged;
                    break;
                case "SampleParams":
                    // Same detach, rebuild and reattach order as the target grid, applied to the
                    // sample grid.
                    gridViewSample.FocusedRowChanged -= GridViewSample_FocusedRowChanged;
                    InitGridControlSample();
                    gridViewSample.FocusedRowChanged += GridViewSample_FocusedRowChanged;
                    break;
                case "TargetDataTable":
                    // Both handlers stay detached while the data source is swapped, so neither
                    // focus changes nor cell styling run against a half-bound grid.
                    gridViewTarget.FocusedRowChanged -= GridViewTarget_FocusedRowChanged;
                    gridViewTarget.RowCellStyle -= GridViewTarget_RowCellStyle;
                    gridControlTarget.DataSource = _viewModel.UiState.TargetDataTable;
                    gridControlTarget.Refresh();
                    gridViewTarget.FocusedRowChanged += GridViewTarget_FocusedRowChanged;
                    gridViewTarget.RowCellStyle += GridViewTarget_RowCellStyle;
                    // RefreshData runs after RowCellStyle is attached again, so the redrawn rows
                    // are styled by GridViewTarget_RowCellStyle.
                    gridViewTarget.RefreshData();
                    break;
                case "SampleDataTable":
                    gridViewSample.FocusedRowChanged -= GridViewSample_FocusedRowChanged;
                    gridViewSample.RowCellStyle -= GridViewSample_RowCellStyle;
                    gridControlSample.DataSource = _viewModel.UiState.SampleDataTable;
                    gridControlSample.Refresh();
                    gridViewSample.FocusedRowChanged += GridViewSample_FocusedRowChanged;
                    gridViewSample.RowCellStyle += GridViewSample_RowCellStyle;
                    // Same as the target grid: refreshing after reattaching lets
                    // GridViewSample_RowCellStyle style the rebound rows.
                    gridViewSample.RefreshData();
                    break;
                case "DataDetailDataTable":
                    // The details grid has no handlers attached here, so it is rebound directly
                    // with nothing to detach.
                    gridControlDataDetails.DataSource = _viewModel.UiState.DataDetailDataTable;
                    gridControlDataDetails.Refresh();
                    break;
                case "TargetRowSelectedIndex":
                    // The stored index is used as the grid's row handle, and the FocusedRowChanged
                    // handler is attached at this point, so moving focus here can run it.
                    gridViewTarget.FocusedRowHandle = _viewModel.UiState.TargetRowSelectedIndex;
                    break;
                case "SampleRowSelectedIndex":
                    gridViewSample.FocusedRowHandle = _viewModel.UiState.SampleRowSelectedIndex;
                    break;
                case "ChartSpectrumItems":
                    // Clearing before AddRange replaces the series wholesale, so the chart shows
                    // only the series in the state's collection and none from earlier updates.
                    chartControlSpectrum.Series.Clear();
                    chartControlSpectrum.Series.AddRange(_viewModel.UiState.ChartSpectrumItems);
                    break;
                case "ChartKSItems":
                    chartControlKS.Series.Clear();
                    chartControlKS.Series.AddRange(_viewModel.UiState.ChartKSItems);
                    break;
                case "ChartAbsorbanceItems":
                    chartControlAbsorbance.Series.Clear();
                    chartControlAbsorbance.Series.AddRange(_viewModel.UiState.ChartAbsorbanceItems);
                    break;
                case "ChartColorDiffItems":
                    chartControlColorDiff.Series.Clear();
                    chartControlColorDiff.Series.AddRange(_viewModel.UiState.ChartColorDiffItems);
                    break;
                case "ForwardEnable":
                    // The forward and backward buttons each follow their own flag independently.
                    simpleButtonForward.Enabled = _viewModel.UiState.ForwardEnable;
                    break;
                case "BackwardEnable":
                    simpleButtonBackward.Enabled = _viewModel.UiState.BackwardEnable;
                    break;
                case "LabColorDiffImage":
                    // Each picture box simply shows whichever image the state holds for it.
                    pictureBoxLabColorDiff.Image = _viewModel.UiState.LabColorDiffImage;
                    break;
                case "LabChImage":
                    pictureBoxLabCh.Image = _viewModel.UiState.LabChImage;
                    break;
                case "XYImage":
                    pictureBoxXY.Image = _viewModel.UiState.XYImage;
                    break;
                case "ColorSimulations":
                    // A change to the colour simulations rebuilds that view through
                    // InitColorSimulation.
                    InitColorSimulation();
                    break;
                // Any other property name is ignored.
                default:
                    break;
            }
        }

        /// <summary>
        /// The 窗口 menu check items follow the window flags (at start and whenever a flag changes,
        /// so a panel closed with its own button is also unchecked there).
        /// </summary>
        private void UpdateWindowCheckItems()
        {
            // Each check item reads the same flag that sets its dock panel above, so the menu and
            // panels agree after every window-flag change; the assignments are independent, so
            // their order has no effect.
            barCheckItemItemList.Checked = _viewModel.UiState.IsShowWindowItemList;
            barCheckItemTargetData.Checked = _viewModel.UiState.IsShowWindowTargetData;
            barCheckItemDataDetails.Checked = _viewModel.UiState.IsShowWindowDataDetails;
            barCheckItemColorSimulation.Checked = _viewModel.UiState.IsShowWindowColorSimulation;
            barCheckItemImageColorCoordinateXY.Checked = _viewModel.UiState.IsShowWindowImageColorCoordinateXY;
            barCheckItemImageColorCoordinateLab.Checked = _viewModel.UiState.IsShowWindowImageColorCoordinateLab;
            barCheckItemImageColorDiff.Checked = _viewModel.UiState.IsShowWindowImageColorDiff;
            barCheckItemChartSpectrum.Checked = _viewModel.UiState.IsShowWindowChartSpectrum;
            barCheckItemChartKS.Checked = _viewModel.UiState.IsShowWindowChartKS;
            barCheckItemChartColorDiff.Checked = _viewModel.UiState.IsShowWindowChartColorDiff;
            barCheckItemChartAbsorbance.Checked = _viewModel.UiState.IsShowWindowChartAbsorbance;
        }
        
        #endregion
        
    }
}
