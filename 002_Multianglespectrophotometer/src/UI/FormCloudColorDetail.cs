/*
 * Shows one cloud color in detail: its name, remark, simulated color image, measurement
 * parameters, spectrum chart and formulas, all driven by a ViewModelCloudColorDetail. Control
 * events are forwarded to the view model's Change and Add methods. The view model reports back
 * through MessageAction, the Loading event and UiState.OnPropertyChanged, whose property name
 * selects which control to refresh. InitData wires these callbacks before calling Init with the
 * form's own copy of the color, so the first state pushes reach the controls. The three action
 * buttons hand that copy to caller-supplied delegates and close the form when a delegate returns
 * true.
 */
using ColorCalculation;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Globalization;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Tool;
using Popups;
using System;
using System.Data;
using System.Drawing;
using System.Linq;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class FormCloudColorDetail : BaseForm
    {
        /// <summary>
        /// Copy taken in the constructor; every action callback receives this object, not the
        /// instance the caller passed in.
        /// </summary>
        private readonly CloudColor _color;

        /// <summary>
        /// Caller-supplied actions. Each returns true to ask the form to close, and each may be
        /// null, in which case its button does nothing; the download button still checks the
        /// connection first.
        /// </summary>
        private readonly Func<CloudColor, bool> _callOutAsTarget;
        private readonly Func<CloudColor, bool> _callOutAsSample;
        private readonly Func<CloudColor, bool> _downloadToDevice;

        /// <summary>
        /// Holds all display state; the form reads UiState and calls the view model's methods but
        /// keeps no display state of its own.
        /// </summary>
        private readonly ViewModelCloudColorDetail _viewModel = new ViewModelCloudColorDetail();

        public FormCloudColorDetail(CloudColor color, Func<CloudColor, bool> callOutAsTarget, Func<CloudColor, bool> callOutAsSample, Func<CloudColor, bool> downloadToDevice)
        {
            InitializeComponent();

            // A null color throws here because Clone is called on it.
            _color = color.Clone();
            _callOutAsTarget = callOutAsTarget;
            _callOutAsSample = callOutAsSample;
            _downloadToDevice = downloadToDevice;
        }

        protected override void InitView()
        {
            base.InitView();

            // Replaces the designer's fixed Chinese captions with translations for the current
            // language, so the designer texts act only as defaults.
            Text = MultiLanguage.ToMultiLanguage("色彩详情");
            groupControlColorInfo.Text = MultiLanguage.ToMultiLanguage("颜色信息");
            groupControlColorParam.Text = MultiLanguage.ToMultiLanguage("颜色参数");

            labelControlNameTitle.Text = MultiLanguage.ToMultiLanguage("名称");
            labelControlRemarkTitle.Text = MultiLanguage.ToMultiLanguage("备注");

            labelControlDeviceModelTitle.Text = MultiLanguage.ToMultiLanguage("型号");
            labelControlSerialNumberTitle.Text = MultiLanguage.ToMultiLanguage("序列号");
            labelControlDisplayTypeTitle.Text = MultiLanguage.ToMultiLanguage("显示类型");            
            labelControlColorSpaceTitle.Text = MultiLanguage.ToMultiLanguage("色彩空间");
            labelControlLightSourceTitle.Text = MultiLanguage.ToMultiLanguage("光源");
            labelControlAngleTitle.Text = MultiLanguage.ToMultiLanguage("角度");
                                               
            simpleButtonDownToDevice.Text = MultiLanguage.ToMultiLanguage("下载至仪器");
            simpleButtonCallOutAsTarget.Text = MultiLanguage.ToMultiLanguage("调出为标样");
            simpleButtonCallOutAsSample.Text = MultiLanguage.ToMultiLanguage("调出为试样");

            groupControlFormulaInfo.Text = MultiLanguage.ToMultiLanguage("配方信息");
            gridColumnFormulaName.Caption = MultiLanguage.ToMultiLanguage("配方名称");
            gridColumnColorPasteColor.Caption = MultiLanguage.ToMultiLanguage("颜色");
            gridColumnColorPasteName.Caption = MultiLanguage.ToMultiLanguage("名称");
            // Only the word is translated; the percent suffix here and the colon after the total
            // label are appended unchanged.
            gridColumnColorPasteRatio.Caption = MultiLanguage.ToMultiLanguage("比例") + "(%)";
            gridColumnColorPasteAdd.Caption = MultiLanguage.ToMultiLanguage("添加量");

            labelControlTotalAdd.Text = MultiLanguage.ToMultiLanguage("添加总量") + ":";
            simpleButtonCreateFormula.Text = MultiLanguage.ToMultiLanguage("新增配方");

            // Each helper reads the current UiState lists and selection, so the combos show
            // whatever the view model holds at this point. Later, only the display type combo is
            // rebuilt (on SupportDisplayTypes); the others just have their selection moved by the
            // property-change handler.
            InitComboBoxEditDisplayType();
            InitComboBoxEditLightSource();
            InitComboBoxEditAngle();
            InitComboBoxEditColorSpace();
            InitComboBoxEditFurmulaUnit();
            InitGridControlTarget();
            InitGridControlFormula();
            InitGridControlColorPaste();

            // AddTotal is a float in UiState while the spin edit holds a decimal, hence the cast;
            // the AddTotal notification below does the same.
            spinEditAddTotal.Value = (decimal)_viewModel.UiState.AddTotal;

            // Crosshair labels follow only the series nearest the cursor, which keeps them
            // readable once several spectrum series are loaded.
            chartControlSpectrum.CrosshairOptions.ContentShowMode = DevExpress.XtraCharts.CrosshairContentShowMode.Default;
            chartControlSpectrum.CrosshairOptions.CrosshairLabelMode = DevExpress.XtraCharts.CrosshairLabelMode.ShowForNearestSeries;
        }

        protected override void InitData()
        {
            base.InitData();

            // Invoke runs the dialog on the thread that owns the form, so the view model can raise
            // messages from any thread; the raising thread waits until ShowMessage returns.
            _viewModel.MessageAction = new MessageAction((content, title, buttons, delay) =>
            {
                Invoke(new Action(() =>
                {
                    FormShowHelper.ShowMessage(content, title, buttons, delay, this);
                }));
            });

            // Marshalled the same way. State true opens the overlay with the supplied message,
            // delay and cancel flag; false closes it.
            _viewModel.UiState.Loading.OnChanged += (loading) =>
            {
                Invoke(new Action(() =>
                {
                    if (loading.State)
                    {
                        LoadingHelper.ShowLoading(this, "", loading.Message, loading.Delay, loading.CanCancel);
                    }
                    else
                    {
                        LoadingHelper.CloseLoading();
                    }
                }));
            };

            // Dispatches on the property name string, so each case must match the name UiState
            // raises exactly; an unmatched name is silently ignored.
            _viewModel.UiState.OnPropertyChanged += (propertyName) =>
            {
                switch (propertyName)
                {
                    case "Name":
                        {
                            labelControlName.Text = _viewModel.UiState.Name;
                            break;
                        }
                    case "Remark":
                        {
                            labelControlRemark.Text = _viewModel.UiState.Remark;
                            break;
                        }
                    case "DeviceModel":
                        {
                            labelControlDeviceModel.Text = _viewModel.UiState.DeviceModel;
                            break;
                        }
                    case "SerialNumber":
                        {
                            labelControlSerialNumber.Text = _viewModel.UiState.SerialNumber;
                            break;
                        }
                    case "DisplayType":
                        {
                            // Rebuilds the same item list the combo was filled with, to find the
                            // position of the current display type. FindIndex returns -1 when the
                            // value is not in the supported list, which clears the selection.
                            var index = _viewModel.UiState.SupportDisplayTypes
                                .Select(v => new ComboBoxItem<EnumDisplayType>(MultiLanguage.ToMultiLanguage(v.GetDescription()), v))
                                .ToList()
                                .FindIndex(v => v.Value == _viewModel.UiState.DisplayType);
                            comboBoxEditDisplayType.SelectedIndex = index;

                            // Color space applies only to the color display, so the combo is
                            // disabled for every other display type.
                            comboBoxEditColorSpace.Enabled = _viewModel.UiState.DisplayType == EnumDisplayType.Color;
                            break;
                        }
                    case "ColorSpace":
                        {
                            var index = _viewModel.UiState.SupportColorSpaces
                                .Select(v => new ComboBoxItem<EnumColorSpace>(v.GetDescription(), v))
                                .ToList()
                                .FindIndex(v => v.Value == _viewModel.UiState.ColorSpace);
                            comboBoxEditColorSpace.SelectedIndex = index;

                            break;
                        }
                    case "LightSource":
                        {
                            var index = _viewModel.UiState.SupportLightSources
                                .Select(v => new ComboBoxItem<EnumLightSource>(v.GetDescription(), v))
                                .ToList()
                                .FindIndex(v => v.Value == _viewModel.UiState.LightSource);
                            comboBoxEditLightSource.SelectedIndex = index;
                            break;
                        }
                    case "Angle":
                        {
                            var index = _viewModel.UiState.SupportAngles
                                .Select(v => new ComboBoxItem<EnumAngle>(v.GetDescription(), v))
                                .ToList()
                                .FindIndex(v => v.Value == _viewModel.UiState.Angle);
                            comboBoxEditAngle.SelectedIndex = index;
                            break;
                        }
                    case "IsShowSimulateColorAngle45":
                        {
                            // Picks the bitmap for the chosen angle. A null bitmap leaves the
                            // previous image on screen rather than blanking it.
                            var bitmap = _viewModel.UiState.IsShowSimulateColorAngle45 ? _viewModel.UiState.SimulateColorAngle45 : _viewModel.UiState.SimulateColorAngle15;

                            if (bitmap != null)
                            {
                                pictureEditSimulationColor.Image = bitmap;
                            }
                            break;
                        }
                    case "DisplayParams":
                        {
                            // The displayed parameter set can change, so its columns are rebuilt
                            // here; the row data arrives separately through DataTableParams.
                            InitGridControlTarget();
                            break;
                        }
                    case "DataTableParams":
                        {
                            gridControlParams.DataSource = _viewModel.UiState.DataTableParams;
                            break;
                        }
                    case "ChartSpectrumItems":
                        {
                            // Series are replaced wholesale, so the chart never keeps curves from
                            // an earlier state.
                            chartControlSpectrum.Series.Clear();
                            chartControlSpectrum.Series.AddRange(_viewModel.UiState.ChartSpectrumItems);
                            break;
                        }
                    case "SupportDisplayTypes":
                        {
                            InitComboBoxEditDisplayType();
                            break;
                        }
                    case "AddTotal":
                        {
                            spinEditAddTotal.Value = (decimal)_viewModel.UiState.AddTotal;
                            break;
                        }
                    case "CloudColorFormulas":
                        {
                            InitGridControlFormula();
                            break;
                        }
                    case "DataTablePaste":
                        {
                            InitGridControlColorPaste();
                            break;
                        }
                    case "SelectedFormulaIndex":
                        {
                            // Moving the focused row can raise FocusedRowChanged, which sends this
                            // index back through ChangeSelectedFormulaIndex.
                            gridViewFormula.FocusedRowHandle = _viewModel.UiState.SelectedFormulaIndex;
                            break;
                        }
                    case "UpdateSimulateColor":
                        {
                            // A radio button is enabled only when its angle has a bitmap. Unlike
                            // the case above, the image is assigned even when null, which clears
                            // the picture.
                            radioButtonAngle45.Enabled = _viewModel.UiState.SimulateColorAngle45 != null;
                            radioButtonAngle15.Enabled = _viewModel.UiState.SimulateColorAngle15 != null;
                            radioButtonAngle45.Checked = _viewModel.UiState.IsShowSimulateColorAngle45;
                            pictureEditSimulationColor.Image = _viewModel.UiState.IsShowSimulateColorAngle45 ? _viewModel.UiState.SimulateColorAngle45 : _viewModel.UiState.SimulateColorAngle15;
                            break;
                        }
                }
            };

            // Called last so every subscription above is in place before the view model starts
            // pushing state.
            _viewModel.Init(_color);
        }

        /// <summary>
        /// Builds one column per display parameter, bound by Key to the DataTableParams column of
        /// that name. MinWidth 120, together with column auto-width being off in the designer,
        /// makes wide parameter sets scroll horizontally instead of squeezing.
        /// </summary>
        private void InitGridControlTarget()
        {
            var columns = _viewModel.UiState.DisplayParams.Select((v, i) => new GridColumn
            {
                Caption = v.Name,
                FieldName = v.Key,
                Visible = true,
                VisibleIndex = i,
                MinWidth = 120
            }).ToArray();

            // Old columns are cleared first so a smaller parameter set leaves no stale columns
            // behind.
            gridViewParams.Columns.Clear();
            gridViewParams.Columns.AddRange(columns);
        }

        private void InitGridControlFormula()
        {
            // Rebinds the grid to whatever list UiState now holds; Refresh then forces a redraw.
            gridControlFormula.DataSource = _viewModel.UiState.CloudColorFormulas;
            gridControlFormula.Refresh();
        }

        private void InitGridControlColorPaste()
        {
            gridControlColorPaste.DataSource = _viewModel.UiState.DataTablePaste;
            gridControlColorPaste.Refresh();
        }

        /// <summary>
        /// Detaches the change handler while items are rebuilt, so clearing and reselecting do not
        /// call back into the view model; it is reattached at the end. A current value missing from
        /// the supported list gives index -1 and an empty selection.
        /// </summary>
        private void InitComboBoxEditDisplayType()
        {
            comboBoxEditDisplayType.SelectedValueChanged -= ComboBoxEditDisplayType_SelectedValueChanged;

            // Display type descriptions pass through translation. Light source, angle and color
            // space descriptions are shown as they are.
            var items = _viewModel.UiState.SupportDisplayTypes.Select(v => new ComboBoxItem<EnumDisplayType>(MultiLanguage.ToMultiLanguage(v.GetDescription()), v)).ToList();

            var currentIndex = items.FindIndex(v => v.Value == _viewModel.UiState.DisplayType);

            comboBoxEditDisplayType.Properties.Items.Clear();
            comboBoxEditDisplayType.Properties.Items.AddRange(items);

            comboBoxEditDisplayType.SelectedIndex = currentIndex;

            comboBoxEditDisplayType.SelectedValueChanged += ComboBoxEditDisplayType_SelectedValueChanged;
        }

        /// <summary>
        /// Same pattern as the display type combo: detach, refill, reselect, reattach.
        /// </summary>
        private void InitComboBoxEditLightSource()
        {
            comboBoxEditLightSource.SelectedValueChanged -= ComboBoxEditLightSource_SelectedValueChanged;

            var items = _viewModel.UiState.SupportLightSources.Select(v => new ComboBoxItem<EnumLightSource>(v.GetDescription(), v)).ToList();

            var currentIndex = items.FindIndex(v => v.Value == _viewModel.UiState.LightSource);

            comboBoxEditLightSource.Properties.Items.Clear();
            comboBoxEditLightSource.Properties.Items.AddRange(items);

            comboBoxEditLightSource.SelectedIndex = currentIndex;

            comboBoxEditLightSource.SelectedValueChanged += ComboBoxEditLightSource_SelectedValueChanged;
        }

        /// <summary>
        /// Same detach, refill, reselect, reattach pattern, keyed on UiState.Angle.
        /// </summary>
        private void InitComboBoxEditAngle()
        {
            comboBoxEditAngle.SelectedValueChanged -= ComboBoxEditAngle_SelectedValueChanged;

            var items = _viewModel.UiState.SupportAngles.Select(v => new ComboBoxItem<EnumAngle>(v.GetDescription(), v)).ToList();

            var currentIndex = items.FindIndex(v => v.Value == _viewModel.UiState.Angle);

            comboBoxEditAngle.Properties.Items.Clear();
            comboBoxEditAngle.Properties.Items.AddRange(items);

            comboBoxEditAngle.SelectedIndex = currentIndex;

            comboBoxEditAngle.SelectedValueChanged += ComboBoxEditAngle_SelectedValueChanged;
        }

        /// <summary>
        /// Same pattern again, keyed on UiState.ColorSpace.
        /// </summary>
        private void InitComboBoxEditColorSpace()
        {
            comboBoxEditColorSpace.SelectedValueChanged -= ComboBoxEditColorSpace_SelectedValueChanged;

            var items = _viewModel.UiState.SupportColorSpaces.Select(v => new ComboBoxItem<EnumColorSpace>(v.GetDescription(), v)).ToList();

            var currentIndex = items.FindIndex(v => v.Value == _viewModel.UiState.ColorSpace);

            comboBoxEditColorSpace.Properties.Items.Clear();
            comboBoxEditColorSpace.Properties.Items.AddRange(items);

            comboBoxEditColorSpace.SelectedIndex = currentIndex;

            comboBoxEditColorSpace.SelectedValueChanged += ComboBoxEditColorSpace_SelectedValueChanged;
        }

        /// <summary>
        /// Fills the unit combo from SupportFormulaUnits, replacing the single blank placeholder
        /// item the designer adds.
        /// </summary>
        private void InitComboBoxEditFurmulaUnit()
        {
            comboBoxEditUnit.Properties.SelectedValueChanged -= ComboBoxEditUnit_SelectedValueChanged;

            var items = _viewModel.UiState.SupportFormulaUnits.Select(v => new ComboBoxItem<EnumFormulaUnit>(v.GetDescription(), v)).ToList();
            var currentIndex = items.FindIndex(v => v.Value == _viewModel.UiState.FormulaUnit);

            comboBoxEditUnit.Properties.Items.Clear();
            comboBoxEditUnit.Properties.Items.AddRange(items);

            comboBoxEditUnit.SelectedIndex = currentIndex;

            comboBoxEditUnit.Properties.SelectedValueChanged += ComboBoxEditUnit_SelectedValueChanged;
        }

        /// <summary>
        /// Only the 45° button is wired. Both radio buttons sit in the same container, so toggling
        /// either one flips radioButtonAngle45.Checked. This single handler therefore sees every
        /// switch, passing true for 45° and false for 15°.
        /// </summary>
        private void RadioButtonAngle_CheckedChanged(object sender, EventArgs e)
        {
            _viewModel.ChangeShowSimulateColorAngle(radioButtonAngle45.Checked);
        }

        private void SpinEditAddTotal_EditValueChanged(object sender, EventArgs e)
        {
            // The decimal-to-float conversion can lose precision beyond about seven significant
            // digits.
            _viewModel.ChangeAddTotal((float)spinEditAddTotal.Value);
        }

        private void ComboBoxEditUnit_SelectedValueChanged(object sender, EventArgs e)
        {
            // The pattern test skips the event when nothing is selected, for example after the
            // index was set to -1.
            if (comboBoxEditUnit.SelectedItem is ComboBoxItem<EnumFormulaUnit> item)
            {
                _viewModel.ChangeFormulaUnit(item.Value);
            }
        }

        private void ComboBoxEditColorSpace_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same guard: an empty selection never reaches ChangeColorSpace.
            if (comboBoxEditColorSpace.SelectedItem is ComboBoxItem<EnumColorSpace> item)
            {
                _viewModel.ChangeColorSpace(item.Value);
            }
        }

        private void ComboBoxEditAngle_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same guard for the angle combo.
            if (comboBoxEditAngle.SelectedItem is ComboBoxItem<EnumAngle> item)
            {
                _viewModel.ChangeAngle(item.Value);
            }
        }

        private void ComboBoxEditLightSource_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same guard for the light source combo.
            if (comboBoxEditLightSource.SelectedItem is ComboBoxItem<EnumLightSource> item)
            {
                _viewModel.ChangeLightSource(item.Value);
            }
        }

        private void ComboBoxEditDisplayType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same guard for the display type combo.
            if (comboBoxEditDisplayType.SelectedItem is ComboBoxItem<EnumDisplayType> item)
            {
                _viewModel.ChangeDisplayType(item.Value);
            }
        }

        private void GridViewFormula_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The row handle is used as the list index. This holds because sorting and filtering
            // are turned off in the designer; a negative handle, meaning no focused row, is passed
            // on unchanged.
            _viewModel.ChangeSelectedFormulaIndex(e.FocusedRowHandle);
        }

        private void GridViewColorPaste_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Only the Color column is painted; its background shows the paste's stored color.
            if (e.Column.FieldName != "Color")
            {
                return;
            }

            // The row handle maps straight to the table row because the grid cannot be sorted or
            // filtered.
            var rowData = _viewModel.UiState.DataTablePaste.Rows[e.RowHandle];

            // FromArgb(int) reads the packed value as 0xAARRGGBB, so the stored int must carry an
            // alpha byte: 0xFFFF0000 gives opaque red, while 0x00FF0000 would be fully
            // transparent. A DBNull in RGB makes Field<int> throw.
            e.Appearance.BackColor = Color.FromArgb(rowData.Field<int>("RGB"));
        }

        private void SimpleButtonCallOutAsTarget_Click(object sender, EventArgs e)
        {
            // The form closes only when a callback exists and reports success; false keeps it open
            // so the user can try another action.
            if (_callOutAsTarget != null && _callOutAsTarget(_color))
            {
                Close();
            }
        }

        private void SimpleButtonCallOutAsSample_Click(object sender, EventArgs e)
        {
            if (_callOutAsSample != null && _callOutAsSample(_color))
            {
                Close();
            }
        }

        private void SimpleButtonDownToDevice_Click(object sender, EventArgs e)
        {
            // Connection is checked before the delegate, so the download callback is never invoked
            // while no device is connected.
            if (!_viewModel.IsDeviceConnected)
            {
                FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("请先连接仪器"));
                return;
            }

            if (_downloadToDevice != null && _downloadToDevice(_color))
            {
                Close();
            }
        }

        private void SimpleButtonCreateFormula_Click(object sender, EventArgs e)
        {
            // Opens the formula dialog modally; the new formula's name and pastes go to
            // AddCloudColorFormula. The formula grid updates only when the view model announces
            // CloudColorFormulas.
            FormShowHelper.ShowDialog(new FormCreateFormula((name, colorPastes) => 
            { 
                _viewModel.AddCloudColorFormula(name, colorPastes);
            }));
        }
    }
}
