/*
 * Holds the main window's bindable UI state and the helpers that read it. MainUiState exposes
 * panel visibility flags, the current project and item selection, and device status. It also holds
 * the target and sample DataTables with their selected row indices, chart series,
 * colour-difference settings and rendered images, with each setter going through SetField. The
 * helper methods map a selected DataTable row back to its Target or Sample through the row's "Id"
 * column. They also turn stored RGB calculation results into per-angle colour pairs for the colour
 * simulation panel, stamp black and white calibration times per device serial number, and set the
 * Loading tuple.
 */
using ColorCalculation;
using Multi_angle_spectrophotometer.App;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Tool;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraCharts;
using System.Drawing;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class ViewModelMain
    {
        #region model class

        public partial class MainUiState : ObservableState
        {
            private Item _selectItem;
            private TreeItem _selectTreeItem;
            private bool _deviceConnected;
            private bool _isMeasuring;
            /// <summary>
            /// Row index into TargetDataTable.Rows. GetSelectedTarget() and
            /// UpdateColorSimulationImage both read their target row through it, so they resolve
            /// the same row. It starts at 0, which points at the first row once the table has one.
            /// </summary>
            private int _targetRowSelectedIndex;
            /// <summary>
            /// Row index into SampleDataTable.Rows. UpdateColorSimulationImage passes it explicitly
            /// to GetSelectedSample, and the parameterless GetSelectedSample reads it directly.
            /// </summary>
            private int _sampleRowSelectedIndex;


            #region window big view

            /// <summary>
            /// Like every property here, its setter stores the value through SetField from
            /// ObservableState instead of assigning the field directly.
            /// </summary>
            public Globalization.EnumLanguage Language { get => _language; set => this.SetField(ref _language, value); }

            /// <summary>
            /// Each IsShowWindow flag toggles the visibility of one panel: item list, target data,
            /// data details, colour simulation, the xy, Lab and colour-difference images, and the
            /// K/S, colour-difference, absorbance and spectrum charts.
            /// </summary>
            public bool IsShowWindowItemList
            {
                get => _isShowWindowItemList; set => this.SetField(ref _isShowWindowItemList, value);
            }

            public bool IsShowWindowTargetData
            {
                get => _isShowWindowTargetData; set => this.SetField(ref _isShowWindowTargetData, value);
            }

            public bool IsShowWindowDataDetails
            {
                get => _isShowWindowDataDetails; set => this.SetField(ref _isShowWindowDataDetails, value);
            }

            public bool IsShowWindowColorSimulation
            {
                get => _isShowWindowColorSimulation; set => this.SetField(ref _isShowWindowColorSimulation, value);
            }

            public bool IsShowWindowImageColorCoordinateXY
            {
                get => _isShowWindowImageColorCoordinateXY; set => this.SetField(ref _isShowWindowImageColorCoordinateXY, value);
            }

            public bool IsShowWindowImageColorCoordinateLab
            {
                get => _isShowWindowImageColorCoordinateLab; set => this.SetField(ref _isShowWindowImageColorCoordinateLab, value);
            }

            public bool IsShowWindowImageColorDiff
            {
                get => _isShowWindowImageColorDiff; set => this.SetField(ref _isShowWindowImageColorDiff, value);
            }


            public bool IsShowWindowChartKS
            {
                get => _isShowWindowChartKS; set => this.SetField(ref _isShowWindowChartKS, value);
            }

            public bool IsShowWindowChartColorDiff
            {
                get => _isShowWindowChartColorDiff; set => this.SetField(ref _isShowWindowChartColorDiff, value);
            }

            public bool IsShowWindowChartAbsorbance
            {
                get => _isShowWindowChartAbsorbance; set => this.SetField(ref _isShowWindowChartAbsorbance, value);
            }

            public bool IsShowWindowChartSpectrum
            {
                get => _isShowWindowChartSpectrum; set => this.SetField(ref _isShowWindowChartSpectrum, value);
            }


            #endregion



            public Project Project
            {
                get => _project;
                set => this.SetField(ref _project, value);
            }

            public List<Item> Items
            {
                get => _items;
                set => this.SetField(ref _items, value);
            }

            public List<TreeItem> TreeItems
            {
                get => _treeItems;
                set => this.SetField(ref _treeItems, value);
            }

            /// <summary>
            /// The selected entries from Items and TreeItems. The setters hold whatever is passed,
            /// and no check ties them to those lists.
            /// </summary>
            public Item SelectItem
            {
                get => _selectItem;
                set => this.SetField(ref _selectItem, value);
            }

            public TreeItem SelectTreeItem
            {
                get => _selectTreeItem;
                set => this.SetField(ref _selectTreeItem, value);
            }

            /// <summary>
            /// Describes the attached instrument for display. The calibration methods below read
            /// the serial number from _repositoryDevice.DeviceInfo, not from SerialNumber here.
            /// </summary>
            public bool DeviceConnected
            {
                get => _deviceConnected;
                set => this.SetField(ref _deviceConnected, value);
            }

            public string DeviceModel
            {
                get => _deviceModel;
                set => this.SetField(ref _deviceModel, value);
            }

            public string SerialNumber
            {
                get => _serialNumber;
                set => this.SetField(ref _serialNumber, value);
            }

            public bool IsMeasuring
            {
                get => _isMeasuring;
                set => this.SetField(ref _isMeasuring, value);
            }

            /// <summary>
            /// Parameter lists for the target and sample sides, each replaced as a whole list
            /// through its setter.
            /// </summary>
            public List<Param> TargetParams
            {
                get => _targetParams;
                set => this.SetField(ref _targetParams, value);
            }

            public List<Param> SampleParams
            {
                get => _sampleParams;
                set => this.SetField(ref _sampleParams, value);
            }


            /// <summary>
            /// Rows are expected to carry an "Id" column matching a MeasureResult.Id in the target
            /// or sample list, and a "LightSourceAngle" column of the form light source, '/',
            /// angle. The methods below read both columns.
            /// </summary>
            public DataTable TargetDataTable
            {
                get => _targetDataTable;
                set => this.SetField(ref _targetDataTable, value);
            }

            public DataTable SampleDataTable
            {
                get => _sampleDataTable;
                set => this.SetField(ref _sampleDataTable, value);
            }

            public DataTable DataDetailDataTable
            {
                get => _dataDetailDataTable;
                set => this.SetField(ref _dataDetailDataTable, value);
            }

            public int TargetRowSelectedIndex
            {
                get => _targetRowSelectedIndex;
                set => this.SetField(ref _targetRowSelectedIndex, value);
            }

            public int SampleRowSelectedIndex
            {
                get => _sampleRowSelectedIndex;
                set => this.SetField(ref _sampleRowSelectedIndex, value);
            }

            /// <summary>
            /// DevExpress chart series per chart. Only assigning a new array goes through SetField;
            /// changing elements of the current array does not call the setter.
            /// </summary>
            public Series[] ChartSpectrumItems
            {
                get => _chartSpectrumItems;
                set => this.SetField(ref _chartSpectrumItems, value);
            }

            public Series[] ChartKSItems
            {
                get => _chartKSItems;
                set => this.SetField(ref _chartKSItems, value);
            }

            public Series[] ChartAbsorbanceItems
            {
                get => _chartAbsorbanceItems;
                set => this.SetField(ref _chartAbsorbanceItems, value);
            }

            public Series[] ChartColorDiffItems
            {
                get => _chartColorDiffItems;
                set => this.SetField(ref _chartColorDiffItems, value);
            }

            /// <summary>
            /// Formulas offered for selection, next to the formula currently chosen.
            /// </summary>
            public List<EnumColorDifference> ColorDifferenceFormulaSupport
            {
                get => _colorDifferenceFormulaSupport;
                set => SetField(ref _colorDifferenceFormulaSupport, value);
            }

            public EnumColorDifference ColorDifferenceFormula
            {
                get => _colorDifferenceFormula;
                set => SetField(ref _colorDifferenceFormula, value);
            }

            /// <summary>
            /// Enable flags for a forward and a backward action, each with its own backing field
            /// declared beside it.
            /// </summary>
            private bool _forwardEnable;
            public bool ForwardEnable
            {
                get => _forwardEnable;
                set => SetField(ref _forwardEnable, value);
            }

            private bool _backwardEnable;
            public bool BackwardEnable
            {
                get => _backwardEnable;
                set => SetField(ref _backwardEnable, value);
            }

            /// <summary>
            /// Each rendered Bitmap has a separate Size property. Setting one does not change the
            /// other, so callers set both.
            /// </summary>
            private Bitmap _labColorDiffImage;
            public Bitmap LabColorDiffImage
            {
                get => _labColorDiffImage;
                set => SetField(ref _labColorDiffImage, value);
            }

            public Size LabColorDiffImageSize
            {
                get => _labColorDiffImageSize;
                set => SetField(ref _labColorDiffImageSize, value);
            }

            private Bitmap _labChImage;
            public Bitmap LabChImage
            {
                get => _labChImage;
                set => SetField(ref _labChImage, value);
            }

            public Size LabChImageSize
            {
                get => _labChImageSize;
                set => SetField(ref _labChImageSize, value);
            }

            private Bitmap _xyImage;
            public Bitmap XYImage
            {
                get => _xyImage;
                set => SetField(ref _xyImage, value);
            }

            public Size XYImageSize
            {
                get => _xyImageSize;
                set => SetField(ref _xyImageSize, value);
            }

            /// <summary>
            /// One entry per colour angle: color1 is the target colour, color2 the sample colour,
            /// and Color.Transparent marks a side with nothing selected. UpdateColorSimulationImage
            /// replaces the whole list, sorted by the angle's integer value.
            /// </summary>
            public List<KeyValuePair<EnumColorAngle, (Color color1, Color color2)>> ColorSimulations
            {
                get => _colorSimulations;
                set => SetField(ref _colorSimulations, value);
            }

        }
        #endregion



        /// <summary>
        /// Rebuilds ColorSimulations in one of three cases. No target gives transparent pairs for
        /// every configured angle, a target without a sample fills only color1, and a target with a
        /// sample fills both. Either lookup yields null when its row or Id match fails.
        /// </summary>
        private void UpdateColorSimulationImage()
        {
            var targetSelectd = GetSelectedTarget();
            // Passing SampleRowSelectedIndex explicitly resolves the same row as the parameterless
            // overload would.
            var sampleSelected = GetSelectedSample(UiState.SampleRowSelectedIndex);

            // No target: one entry per angle in _appConfig.ColorAngles, both colours transparent,
            // so the panel shows empty swatches rather than stale colours.
            if (targetSelectd == null)
            {
                // 無目標
                UiState.ColorSimulations = _appConfig.ColorAngles.Value.Select(colorAngle => new KeyValuePair<EnumColorAngle, (Color, Color)>(colorAngle, (Color.Transparent, Color.Transparent)))
                    .OrderBy(v => (int)v.Key).ToList();
            }
            else if (sampleSelected == null)
            {
                // 目標 vs 標準
                string targetLightSourceAngle = UiState.TargetDataTable.Rows[UiState.TargetRowSelectedIndex].Field<string>("LightSourceAngle");
                // The LightSourceAngle cell holds two descriptions joined by '/'. Part 0 is parsed
                // into the light source and part 1 into the angle, and together they pick the
                // matching CalculateResults entry. A cell without '/' makes index 1 throw.
                EnumLightSource targetLightSource = (EnumLightSource)typeof(EnumLightSource).ParseDescription(targetLightSourceAngle.Split('/')[0]);
                EnumAngle targetAngle = (EnumAngle)typeof(EnumAngle).ParseDescription(targetLightSourceAngle.Split('/')[1]);
                // Result is indexed first by colour angle and then by channel name "R", "G" or
                // "B", each value held as a string.
                var targetDict = targetSelectd.CalculateResults.Find(v => v.LightSource == targetLightSource && v.Angle == targetAngle).Result;

                // Iterates the target's measured spectrum keys, so the list covers the angles that
                // were measured rather than the configured ColorAngles.
                UiState.ColorSimulations = targetSelectd.MeasureResult.Spectrums.Select(v =>
                {
                    // Each channel is parsed as double and truncated toward zero, so "200.9"
                    // becomes 200. Color.FromArgb throws if any channel ends up outside 0 to 255.
                    int r = (int)double.Parse(targetDict[v.Key]["R"]);
                    int g = (int)double.Parse(targetDict[v.Key]["G"]);
                    int b = (int)double.Parse(targetDict[v.Key]["B"]);
                    var color1 = Color.FromArgb(255, r, g, b);
                    var color2 = Color.Transparent;
                    return new KeyValuePair<EnumColorAngle, (Color, Color)>(v.Key, (color1, color2));
                }).OrderBy(v => (int)v.Key).ToList();
            }
            else
            {
                // 目標 vs 判定結果
                string targetLightSourceAngle = UiState.TargetDataTable.Rows[UiState.TargetRowSelectedIndex].Field<string>("LightSourceAngle");
                EnumLightSource targetLightSource = (EnumLightSource)typeof(EnumLightSource).ParseDescription(targetLightSourceAngle.Split('/')[0]);
                EnumAngle targetAngle = (EnumAngle)typeof(EnumAngle).ParseDescription(targetLightSourceAngle.Split('/')[1]);
                // The sample row carries its own light source and angle, which can differ from the
                // target row's, so each side picks its own calculation entry.
                string sampleLightSourceAngle = UiState.SampleDataTable.Rows[UiState.SampleRowSelectedIndex].Field<string>("LightSourceAngle");
                EnumLightSource sampleLightSource = (EnumLightSource)typeof(EnumLightSource).ParseDescription(sampleLightSourceAngle.Split('/')[0]);
                EnumAngle sampleAngle = (EnumAngle)typeof(EnumAngle).ParseDescription(sampleLightSourceAngle.Split('/')[1]);
                var targetDict = targetSelectd.CalculateResults.Find(v => v.LightSource == targetLightSource && v.Angle == targetAngle).Result;
                var sampleDict = sampleSelected.CalculateResults.Find(v => v.LightSource == sampleLightSource && v.Angle == sampleAngle).Result;

                // Keys come from the sample's spectrums, and each key is looked up in both the
                // target and the sample results.
                UiState.ColorSimulations = sampleSelected.MeasureResult.Spectrums.Select(v =>
                {
                    int tr = (int)double.Parse(targetDict[v.Key]["R"]);
                    int tg = (int)double.Parse(targetDict[v.Key]["G"]);
                    int tb = (int)double.Parse(targetDict[v.Key]["B"]);
                    int sr = (int)double.Parse(sampleDict[v.Key]["R"]);
                    int sg = (int)double.Parse(sampleDict[v.Key]["G"]);
                    int sb = (int)double.Parse(sampleDict[v.Key]["B"]);
                    var color1 = Color.FromArgb(255, tr, tg, tb);
                    var color2 = Color.FromArgb(255, sr, sg, sb);
                    return new KeyValuePair<EnumColorAngle, (Color, Color)>(v.Key, (color1, color2));
                }).OrderBy(v => (int)v.Key).ToList();
            }
        }

        /// <summary>
        /// Records the current time as the black calibration time for the connected device's serial
        /// number. An existing entry is updated in place; otherwise a new entry is appended, so
        /// this method never adds a second entry for a serial it already finds.
        /// </summary>
        private void UpdateBlackCalibrationTime()
        {
            int index = _appConfig.BlackInstrumentCalibrations.Value.FindIndex(v => v.SerialNumber == _repositoryDevice.DeviceInfo.SerialNumber);
            if (index >= 0)
            {
                _appConfig.BlackInstrumentCalibrations.Value[index].LastCalibrationTime = DateTime.Now;
            }
            else
            {
                _appConfig.BlackInstrumentCalibrations.Value.Add(new InstrumentCalibration()
                {
                    SerialNumber = _repositoryDevice.DeviceInfo.SerialNumber,
                    LastCalibrationTime = DateTime.Now
                });
            }
            // Writes back a new List holding the same InstrumentCalibration objects through
            // AppConfig.Instance. The Value setter therefore receives a different list reference
            // rather than the one just mutated.
            AppConfig.Instance.BlackInstrumentCalibrations.Value = new List<InstrumentCalibration>(_appConfig.BlackInstrumentCalibrations.Value);
        }

        /// <summary>
        /// Same steps as UpdateBlackCalibrationTime, applied to the white calibration list.
        /// </summary>
        private void UpdateWhiteCalibrationTime()
        {
            int index = _appConfig.WhiteInstrumentCalibrations.Value.FindIndex(v => v.SerialNumber == _repositoryDevice.DeviceInfo.SerialNumber);
            if (index >= 0)
            {
                _appConfig.WhiteInstrumentCalibrations.Value[index].LastCalibrationTime = DateTime.Now;
            }
            else
            {
                _appConfig.WhiteInstrumentCalibrations.Value.Add(new InstrumentCalibration()
                {
                    SerialNumber = _repositoryDevice.DeviceInfo.SerialNumber,
                    LastCalibrationTime = DateTime.Now
                });
            }
            AppConfig.Instance.WhiteInstrumentCalibrations.Value = new List<InstrumentCalibration>(_appConfig.WhiteInstrumentCalibrations.Value);
        }

        /// <summary>
        /// Maps the selected target row to its Target by matching the row's "Id" with
        /// MeasureResult.Id. Any failure returns null: an out-of-range row index, a missing table,
        /// or no match, since FindIndex gives -1 and indexing _targets with -1 throws.
        /// </summary>
        private Target GetSelectedTarget()
        {
            try
            {
                DataRow dr = UiState.TargetDataTable.Rows[UiState.TargetRowSelectedIndex];
                var id = dr.Field<string>("Id");
                int index = _targets.FindIndex(v => v.MeasureResult.Id == id);
                return _targets[index];
            }
            catch (Exception ex) { return null; }
        }

        /// <summary>
        /// Same lookup for an explicit row index, letting callers resolve a row other than the
        /// current selection.
        /// </summary>
        private Target GetSelectedTarget(int targetRowSelectedIndex)
        {
            try
            {
                DataRow dr = UiState.TargetDataTable.Rows[targetRowSelectedIndex];
                var id = dr.Field<string>("Id");
                int index = _targets.FindIndex(v => v.MeasureResult.Id == id);
                return _targets[index];
            }
            catch (Exception ex) { return null; }
        }

        /// <summary>
        /// Sample counterpart of GetSelectedTarget, reading SampleDataTable at
        /// SampleRowSelectedIndex and searching _samples. It returns null on any failure in the
        /// same way.
        /// </summary>
        private Sample GetSelectedSample()
        {
            try
            {
                DataRow dr = UiState.SampleDataTable.Rows[UiState.SampleRowSelectedIndex];
                var id = dr.Field<string>("Id");
                int index = _samples.FindIndex(v => v.MeasureResult.Id == id);
                return _samples[index];
            }
            catch (Exception ex) { return null; }
        }

        /// <summary>
        /// Sample lookup for an explicit row index, as used by UpdateColorSimulationImage.
        /// </summary>
        private Sample GetSelectedSample(int sampleRowSelectedIndex)
        {
            try
            {
                DataRow dr = UiState.SampleDataTable.Rows[sampleRowSelectedIndex];
                var id = dr.Field<string>("Id");
                int index = _samples.FindIndex(v => v.MeasureResult.Id == id);
                return _samples[index];
            }
            catch (Exception ex) { return null; }
        }

        /// <summary>
        /// Returns every sample whose TargetId equals the target's MeasureResult.Id, as a new list
        /// that is empty when none match.
        /// </summary>
        private List<Sample> GetSamplesForTarget(Target target)
        {
            return _samples.Where(v => v.TargetId == target.MeasureResult.Id).ToList();
        }

        /// <summary>
        /// Shows the loading indicator by assigning the tuple of visible flag, message, lock flag
        /// and timeout. With no arguments the message is null, the lock is off and the timeout is
        /// 20.
        /// </summary>
        private void ShowLoading(string msg = null, bool locked = false, int timeout = 20)
        {
            this.UiState.Loading.Value = (true, msg, locked, timeout);
        }

        private void CloseLoading()
        {
            // Hides the indicator and resets it to an empty message, unlocked, with timeout 20,
            // matching ShowLoading's default lock and timeout.
            this.UiState.Loading.Value = (false, "", false, 20);
        }
    }
}
