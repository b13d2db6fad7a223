/*
 * Drives instrument work from the main view model: it measures a sample against the selected
 * standard, turns results into standard and sample records, saves or reads the selected row as a
 * local color, downloads records to the instrument, runs black and white calibration, and gathers
 * single-report print data. Device calls go through _repositoryDevice, with
 * ShowLoading/CloseLoading around long waits and MessageAction reporting outcomes. New records are
 * appended to _targets or _samples and computed by the calculate-results use cases. After that,
 * the tree, data tables, selected row indices and charts are refreshed in a fixed order. Several
 * methods index UiState tables by the stored selected-row index, so that index must point at the
 * selected record's row.
 */
using ColorCalculation;
using Globalization;
using Multi_angle_spectrophotometer.App;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Domain;
using Multi_angle_spectrophotometer.Tool;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class ViewModelMain
    {
        /// <summary>
        /// 测量
        /// </summary>
        /// <returns></returns>
        public async Task MeasureSample()
        {
            // IsHandle is the busy flag for measuring: a second call while a measurement is
            // running returns at once with no message.
            if (IsHandle) return;
            // A sample can only be measured against a standard, because the standard decides which
            // color angles the device measures.
            var target = GetSelectedTarget();
            if (target == null)
            {
                MessageAction.Invoke("请先测量标样".ToMultiLanguage());
                return;
            }
            // Both support lists depend on the connected device type. They are checked before the
            // loading overlay and IsHandle are set, so a rejected request leaves no state behind.
            var supportColorAngles = UseCaseGetSupportColorAngles.Invoke(_repositoryDevice.DeviceType);
            var supportEffects = UseCaseGetSupportEffects.Invoke(_repositoryDevice.DeviceType);
            // The keys of the standard's Spectrums are its color angles, and exactly this list is
            // passed to Measure.
            var targetColorAngles = target.MeasureResult.Spectrums.Select((v) => v.Key).ToList();
            // The effects come from the application configuration, not from the standard.
            var selectedEffects = _appConfig.Effects.Value;
            // One unsupported angle aborts the whole measurement. For example, a standard with
            // three angles where the device lacks one shows the message and measures nothing.
            foreach (var angle in targetColorAngles)
            {
                if (!supportColorAngles.Contains(angle))
                {
                    MessageAction.Invoke("当前设备不支持标样中的颜色角度".ToMultiLanguage());
                    return;
                }
            }
            foreach (var effect in selectedEffects)
            {
                if (!supportEffects.Contains(effect))
                {
                    MessageAction.Invoke("当前设备不支持标样中的效果".ToMultiLanguage());
                    return;
                }
            }

            ShowLoading("测量中...".ToMultiLanguage());
            IsHandle = true;
            // The device returns a success flag, a message and a result, and the result is used
            // only on success.
            var (isSuccess, message, measureResult) = await _repositoryDevice.Measure(targetColorAngles, selectedEffects);
            CloseLoading();
            // On failure only the message is shown (there is no result to add).
            if (!isSuccess)
            {
                MessageAction.Invoke(message);
            }
            else
            {
                // The standard captured before the await is passed in, so changing the selection
                // during the measurement does not move the new sample to another standard.
                AddSampleMeasureResult(measureResult, target);
            }
            // The busy flag is cleared on both the success and the failure path.
            IsHandle = false;
        }

        /// <summary>
        /// Stores the selected record as a local color in _repositoryLocalColorLib. With isTarget
        /// true only the selected standard is used; otherwise the selected sample is preferred and
        /// the standard is the fallback. With nothing selected it returns without any message.
        /// Every exception from parsing or adding is caught and reported as a save failure. The
        /// body runs inside Task.Run, so MessageAction is raised from a worker thread.
        /// </summary>
        public async void SaveToLocalData(bool isTarget)
        {
            await Task.Run(() =>
            {
                try
                {
                   
                    if (isTarget)
                    {
                        var target = TargetSelect;
                        if (target == null)
                        {
                            return;
                        }
                        // The selected row's "LightSourceAngle" text has the form "<light
                        // source description>/<angle description>" (as the rows write it, e.g.
                        // "LED-B1/10°"). An unknown light source throws and the catch below reports
                        // a save failure. The part after '/' is matched against EnumAngle
                        // descriptions.
                        DataRow targetRow = UiState.TargetDataTable.Rows[UiState.TargetRowSelectedIndex];
                        var lightSourceAngle = targetRow["LightSourceAngle"].ToString();
                        // ParseDescription maps the description text before '/' back to an
                        // EnumLightSource value.
                        var lightSource = (EnumLightSource)typeof(EnumLightSource).ParseDescription(lightSourceAngle.Split('/')[0]);
                        // List.Find returns the zero value of EnumAngle when no description
                        // matches. Text with no '/' makes Split('/')[1] throw, which ends in the
                        // failure message.
                        var angles =
                            Enum.GetValues(typeof(EnumAngle))
                                .Cast<EnumAngle>()
                                .ToList()
                                .Find(v => v.GetDescription() == lightSourceAngle.Split('/')[1]);
                        // ExFun.ToLocalColor receives the record together with the parsed light
                        // source and angle.
                        _repositoryLocalColorLib.Add(Tool.ExFun.ToLocalColor(target, lightSource, angles));
                    }
                    else
                    {
                        var sample = SampleSelect;
                        if (sample != null)
                        {
                            // The sample row comes from SampleRowSelectedIndex, so that index has
                            // to refer to the selected sample's row.
                            DataRow sampleRow = UiState.SampleDataTable.Rows[UiState.SampleRowSelectedIndex];
                            var lightSourceAngle = sampleRow["LightSourceAngle"].ToString();
                            var lightSource = (EnumLightSource)typeof(EnumLightSource).ParseDescription(lightSourceAngle.Split('/')[0]);
                            var angles =
                                Enum.GetValues(typeof(EnumAngle))
                                    .Cast<EnumAngle>()
                                    .ToList()
                                    .Find(v => v.GetDescription() == lightSourceAngle.Split('/')[1]);
                            _repositoryLocalColorLib.Add(Tool.ExFun.ToLocalColor(sample, lightSource, angles));
                        }
                        else
                        {
                            // With no sample selected, the standard is saved instead.
                            var target = TargetSelect;
                            if (target == null)
                            {
                                return;
                            }
                            DataRow targetRow = UiState.TargetDataTable.Rows[UiState.TargetRowSelectedIndex];
                            var lightSourceAngle = targetRow["LightSourceAngle"].ToString();
                            var lightSource = (EnumLightSource)typeof(EnumLightSource).ParseDescription(lightSourceAngle.Split('/')[0]);
                            var angles =
                                Enum.GetValues(typeof(EnumAngle))
                                    .Cast<EnumAngle>()
                                    .ToList()
                                    .Find(v => v.GetDescription() == lightSourceAngle.Split('/')[1]);
                            _repositoryLocalColorLib.Add(Tool.ExFun.ToLocalColor(target, lightSource, angles));
                        }
                    }
                    // Reached only after an entry was added; the early returns skip both the
                    // success and the failure message.
                    MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("保存成功"));
                }
                catch (Exception e)
                {
                    MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("保存失败"));
                }
            });
        }
        /// <summary>
        /// 获取选中的本地数据
        /// </summary>
        /// <param name="isTarget"></param>
        /// <returns></returns>
        public LocalColor GetSelectLocalColor(bool isTarget)
        {
            // Builds the same LocalColor as SaveToLocalData without storing it, with the same
            // sample-first fallback. It returns null when nothing is selected or when any step
            // throws. Here the light source is parsed with Enum.Parse, which matches enum member
            // names rather than descriptions, so the text before '/' must be a member name or the
            // catch returns null.
            try
            {
                if (isTarget)
                {
                    var target = TargetSelect;
                    if (target == null)
                    {
                        return null;
                    }
                    DataRow targetRow = UiState.TargetDataTable.Rows[UiState.TargetRowSelectedIndex];
                    var lightSourceAngle = targetRow["LightSourceAngle"].ToString();
                    var lightSource = (EnumLightSource)Enum.Parse(typeof(EnumLightSource), lightSourceAngle.Split('/')[0]);
                    var angles =
                        Enum.GetValues(typeof(EnumAngle))
                            .Cast<EnumAngle>()
                            .ToList()
                            .Find(v => v.GetDescription() == lightSourceAngle.Split('/')[1]);
                    return Tool.ExFun.ToLocalColor(target, lightSource, angles);
                }
                else
                {
                    // Sample first, then the standard, as in SaveToLocalData.
                    var sample = SampleSelect;
                    if (sample != null)
                    {
                        DataRow sampleRow = UiState.SampleDataTable.Rows[UiState.SampleRowSelectedIndex];
                        var lightSourceAngle = sampleRow["LightSourceAngle"].ToString();
                        var lightSource = (EnumLightSource)Enum.Parse(typeof(EnumLightSource), lightSourceAngle.Split('/')[0]);
                        var angles =
                            Enum.GetValues(typeof(EnumAngle))
                                .Cast<EnumAngle>()
                                .ToList()
                                .Find(v => v.GetDescription() == lightSourceAngle.Split('/')[1]);
                        return Tool.ExFun.ToLocalColor(sample, lightSource, angles);
                    }
                    else
                    {
                        var target = TargetSelect;
                        if (target == null)
                        {
                            return null;
                        }
                        DataRow targetRow = UiState.TargetDataTable.Rows[UiState.TargetRowSelectedIndex];
                        var lightSourceAngle = targetRow["LightSourceAngle"].ToString();
                        var lightSource = (EnumLightSource)Enum.Parse(typeof(EnumLightSource), lightSourceAngle.Split('/')[0]);
                        var angles =
                            Enum.GetValues(typeof(EnumAngle))
                                .Cast<EnumAngle>()
                                .ToList()
                                .Find(v => v.GetDescription() == lightSourceAngle.Split('/')[1]);
                        return Tool.ExFun.ToLocalColor(target, lightSource, angles);
                    }
                }
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 下载数据到仪器
        /// </summary>
        /// <param name="isTargetSelect"></param>
        public async void DownloadToDevice(bool isTargetSelect)
        {
            // Without a connection nothing is sent and the user is asked to connect first.
            if (!_repositoryDevice.IsConnected)
            {
                MessageAction?.Invoke("请先连接仪器".ToMultiLanguage());
                return;
            }
            // isTargetSelect forces the standard; otherwise the selected sample wins and the
            // standard is the fallback, in the same order as SaveToLocalData.
            if (isTargetSelect)
            {
                var (isSuccess, msg) = await _repositoryDevice.DownloadData(TargetSelect);
                // Success shows fixed text, while failure shows the device's own message
                // unchanged.
                MessageAction?.Invoke(isSuccess ? "下载成功".ToMultiLanguage() : msg);
            }
            else if (SampleSelect != null)
            {
                var (isSuccess, msg) = await _repositoryDevice.DownloadData(SampleSelect);
                MessageAction?.Invoke(isSuccess ? "下载成功".ToMultiLanguage() : msg);
            }
            else
            {
                var (isSuccess, msg) = await _repositoryDevice.DownloadData(TargetSelect);
                MessageAction?.Invoke(isSuccess ? "下载成功".ToMultiLanguage() : msg);
            }
        }

        /// <summary>
        /// Converts a local color to a Target and calculates results only for the single light
        /// source and angle stored in the color before downloading it.
        /// </summary>
        public async void DownloadToDevice(LocalColor color)
        {
            if (!_repositoryDevice.IsConnected)
            {
                MessageAction?.Invoke("请先连接仪器".ToMultiLanguage());
                return;
            }

            var target = ExFun.ToTarget(color);
            // The calculation runs on a worker thread, and it is awaited so that it finishes
            // before DownloadData reads the target.
            await Task.Run(() => { UseCaseCalcTargetCalculateResults.Invoke(target, new List<(EnumLightSource, EnumAngle)> { (color.LightSource, color.Angle) }); });
            var (isSuccess, msg) = await _repositoryDevice.DownloadData(target);
            MessageAction?.Invoke(isSuccess ? "下载成功".ToMultiLanguage() : msg);
        }

        /// <summary>
        /// Same flow as the LocalColor overload, for a cloud color.
        /// </summary>
        public async void DownloadToDevice(CloudColor color)
        {
            if (!_repositoryDevice.IsConnected)
            {
                MessageAction?.Invoke("请先连接仪器".ToMultiLanguage());
                return;
            }

            var target = ExFun.ToTarget(color);
            await Task.Run(() => { UseCaseCalcTargetCalculateResults.Invoke(target, new List<(EnumLightSource, EnumAngle)> { (color.LightSource, color.Angle) }); });
            var (isSuccess, msg) = await _repositoryDevice.DownloadData(target);
            MessageAction?.Invoke(isSuccess ? "下载成功".ToMultiLanguage() : msg);
        }
        /// <summary>
        /// 目标数据添加测量结果
        /// </summary>
        /// <param name="measureResult"></param>
        public void AddTargetMeasureResult(MultiangleMeasureResult measureResult)
        {
            // One timestamp feeds both the generated name and CreateTime, so the two agree.
            var dateTimeOffset = DateTimeOffset.Now;
            // The counter is incremented before GetTargetNumber is read, so the name uses the new
            // number. Counters are keyed by the selected tree item's Id.
            _numberGenerator.TargetIncrease(UiState.SelectItem.Id);
            var target = new Target()
            {
                Name = UseCaseGenerateName.Invoke(_appConfig.MeasureSetting.Value.NamingConvention, true,
                    _numberGenerator.GetTargetNumber(UiState.SelectItem.Id), dateTimeOffset),
                Remark = "",
                CreateTime = TimeFormat.ToStrTime(dateTimeOffset),
                MeasureResult = measureResult,
            };
            // Device info is attached before the results are calculated for every configured light
            // source and angle pair.
            target.SetDeviceInfo(_repositoryDevice.DeviceInfo);
            UseCaseCalcTargetCalculateResults.Invoke(target, LightSourceAngles);
            _targets.Add(target);
            UiState.Project.IsNeedSave = true;
            // The tree is rebuilt, and the selected tree item is found again by Id in the rebuilt
            // list.
            UpdateTreeItemList();
            UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == UiState.SelectItem.Id);
            UpdateAllDataTable(_targets, target, null);
            // The new row is found by its Id column. First throws if UpdateAllDataTable did not
            // add the row, so the table update must come before this.
            var rows = UiState.TargetDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == target.MeasureResult.Id);
            UiState.TargetRowSelectedIndex = UiState.TargetDataTable.Rows.IndexOf(rows.First());
            // The detail table and charts are refreshed only after the row index is set, since
            // they follow the selected row.
            UpdateDataDetailDataTable();
            UpdateChartItems();
            UpdateColorDiffChartItems();
            UpdateLabColorDiffImage();
            UpdateLabChImage();
            UpdateXYImage();
            UpdateColorSimulationImage();
        }
        /// <summary>
        /// 样品数据添加测量结果
        /// </summary>
        /// <param name="measureResult"></param>
        /// <param name="target"></param>
        public void AddSampleMeasureResult(MultiangleMeasureResult measureResult, Target target = null)
        {
            // When no standard is passed in, the currently selected one is used.
            target = target ?? TargetSelect;

            var dateTimeOffset = DateTimeOffset.Now;
            // Sample numbering is keyed by the standard's measurement Id, so each standard numbers
            // its own samples.
            _numberGenerator.SampleIncrease(target.MeasureResult.Id);
            var sample = new Sample()
            {
                Name = UseCaseGenerateName.Invoke(_appConfig.MeasureSetting.Value.NamingConvention, false, _numberGenerator.GetSampleNumber(target.MeasureResult.Id), dateTimeOffset),
                Remark = "",
                CreateTime = TimeFormat.ToStrTime(dateTimeOffset),
                TargetId = target.MeasureResult.Id,
                MeasureResult = measureResult,
            };
            sample.SetDeviceInfo(_repositoryDevice.DeviceInfo);
            // The sample's results, including color differences, are calculated against the
            // standard with the current light source and angle pairs, the MI pairs, the tolerance
            // and the default color difference setting.
            UseCaseCalcSampleCalculateResults.Invoke(target, sample, LightSourceAngles, LightSourceAngleMI,
                Tolerance,
                DefaultColorDifference);
           
            _samples.Add(sample);
            UiState.Project.IsNeedSave = true;
            UpdateTreeItemList();
            UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == UiState.SelectItem.Id);
            // Only this standard's samples are loaded into the sample table, and the new sample's
            // row is then selected by Id.
            var samples = GetSamplesForTarget(target);
            UpdateSampleDataTable(target, samples);
            UiState.SampleRowSelectedIndex =  - 1;
            var rows = UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == sample.MeasureResult.Id);
            UiState.SampleRowSelectedIndex = UiState.SampleDataTable.Rows.IndexOf(rows.First());
            UpdateDataDetailDataTable();
            UpdateChartItems();
            UpdateColorDiffChartItems();
            // Unlike the standard path, adding a sample also updates the forward and backward
            // enable state.
            UpdateForwardBackwardEnable();
            UpdateLabColorDiffImage();
            UpdateLabChImage();
            UpdateXYImage();
            UpdateColorSimulationImage();
        }

        /// <summary>
        /// 数据添加为目标数据
        /// </summary>
        /// <param name="target"></param>
        public void AddTarget(Target target)
        {
            // Adds the record and increments the counter without calculating or refreshing the UI;
            // CallOutAsTarget does both around this call.
            _targets.Add(target);
            _numberGenerator.TargetIncrease(UiState.SelectItem.Id);
        }

        /// <summary>
        /// 数据添加为样品数据
        /// </summary>
        /// <param name="sample"></param>
        public void AddSample(Sample sample)
        {
            // Samples added here do not touch the number generator, unlike AddTarget.
            _samples.Add(sample);
        }

        /// <summary>
        /// 标准论文数据添加为目标数据
        /// </summary>
        /// <param name="target"></param>
        public async void CallOutAsTarget(Target target)
        {
            // The calculation runs on a worker thread. Adding the record and calling Update happen
            // after the await.
            await Task.Run(() => { UseCaseCalcTargetCalculateResults.Invoke(target, LightSourceAngles); });
            AddTarget(target);
            Update();
        }

        /// <summary>
        /// 标准论文数据添加为样品数据
        /// </summary>
        /// <param name="sample"></param>
        public async void CallOutAsSample(Sample sample)
        {
            await Task.Run(() =>
            {
                // TargetSelect is read on the worker thread when the task runs, not when the
                // method is called.
                UseCaseCalcSampleCalculateResults.Invoke(
                    TargetSelect,
                    sample, LightSourceAngles,
                    LightSourceAngleMI,
                    Tolerance,
                    DefaultColorDifference);
            });
            AddSample(sample);
            Update();
        }
        /// <summary>
        /// 检查黑校准是否可用
        /// </summary>
        public bool CheckBlackCalibration()
        {
            // The calibration record is looked up by the connected device's serial number. A
            // device with no record counts as not calibrated.
            var index =
                _appConfig.BlackInstrumentCalibrations.Value.FindIndex(v =>
                    v.SerialNumber == UiState.SerialNumber);
            if (index < 0)
            {
                return false;
            }

            // IsValid checks the stored record against the configured interval in seconds.
            return _appConfig.BlackInstrumentCalibrations.Value[index]
                .IsValid(_appConfig.BlackCalibrationIntervalSecond.Value);
        }

        /// <summary>
        /// 黑板校准
        /// </summary>
        /// <returns></returns>
        public async Task BlackCalibration(bool isSkip = false)
        {
            // isSkip only calls UpdateBlackCalibrationTime, without contacting the device or
            // showing any message.
            if (isSkip)
            {
                UpdateBlackCalibrationTime();
                return;
            }

            ShowLoading("校准中...".ToMultiLanguage());
            var (isSuccess, msg) = await _repositoryDevice.BlackCalibration();
            CloseLoading();
            if (isSuccess)
            {
                // The calibration time is recorded only on success, and the success message
                // appears one second after the loading overlay closes.
                UpdateBlackCalibrationTime();
                await Task.Delay(1000);
                MessageAction.Invoke("校准成功".ToMultiLanguage() ?? "");
            }
            else
            {
                // On failure the translated prefix is joined with the device's message.
                MessageAction.Invoke("校准失败".ToMultiLanguage() + "：" + msg);
            }
        }


        /// <summary>
        /// 检查白校准是否可用
        /// </summary>
        public bool CheckWhiteCalibration()
        {
            // Same lookup as CheckBlackCalibration, using the white calibration records and
            // interval.
            var index = _appConfig.WhiteInstrumentCalibrations.Value.FindIndex(v => v.SerialNumber == UiState.SerialNumber);
            if (index < 0)
            {
                return false;
            }
            return _appConfig.WhiteInstrumentCalibrations.Value[index].IsValid(_appConfig.WhiteCalibrationIntervalSecond.Value);
        }

        /// <summary>
        /// 白板校准
        /// </summary>
        /// <returns></returns>
        public async Task WhiteCalibration(bool isSkip = false)
        {
            // As in BlackCalibration, skipping only updates the white calibration time.
            if (isSkip)
            {
                UpdateWhiteCalibrationTime();
                return;
            }
            ShowLoading("校准中...".ToMultiLanguage());
            var (isSuccess, msg) = await _repositoryDevice.WhiteCalibration();
            CloseLoading();
            if (isSuccess)
            {
                // Time is recorded only on success, followed by a one-second pause before the
                // message.
                UpdateWhiteCalibrationTime();
                await Task.Delay(1000);
                MessageAction.Invoke("校准成功".ToMultiLanguage() ?? "");
            }
            else
            {
                MessageAction.Invoke("校准失败".ToMultiLanguage() + "：" + msg);
            }

        }
        /// <summary>
        /// 搜索并连接
        /// </summary>
        /// <returns></returns>
        public Task ScanAndConnect()
        {
            // The repository task is returned directly without awaiting, so its errors surface to
            // the caller.
            return _repositoryDevice.ScanAndConnect();
        }

        /// <summary>
        /// Returns the print data for the selected standard and sample: grouped standard and sample
        /// values, the report settings and the current Lab color-difference image. When no standard
        /// is selected, all four parts are null after a message is shown.
        /// </summary>
        public (List<KeyValuePair<string, List<KeyValuePair<string, string>>>> targetInfo, List<KeyValuePair<string, List<KeyValuePair<string, string>>>> sampleInfo, ReportInfo reportInfo, System.Drawing.Bitmap bitmap) PrintSingleReport()
        {
            var target = GetSelectedTarget();
            var sample = GetSelectedSample();
            if (target == null)
            {
                MessageAction.Invoke("请选择要打印的数据".ToMultiLanguage());
                return (null, null, null, null);
            }
            var param = AppConfig.Instance.PrintParams.Value;
            DataRow targetRow = UiState.TargetDataTable.Rows[UiState.TargetRowSelectedIndex];
            var measureMode = targetRow.Field<string>("MeasureMode");
            var targetInfo = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
            var sampleInfo = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
            // The standard's group is keyed by its row's MeasureMode. For each print parameter,
            // the value is read from the column named by its Key, or is empty when the table has
            // no such column.
            targetInfo.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(measureMode, param.Select((p) => new KeyValuePair<string, string>(p.Name, UiState.TargetDataTable.Columns.Contains(p.Key) ? targetRow.Field<string>(p.Key) : "")).ToList()));
            if (sample != null)
            {
                DataRow sampleRow = UiState.SampleDataTable.Rows[UiState.SampleRowSelectedIndex];
                // The sample group reuses the standard's MeasureMode, and each parameter Key is
                // read directly from the sample row, so every Key must be a sample table column.
                sampleInfo.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(measureMode, param.Select((p) => new KeyValuePair<string, string>(p.Name, sampleRow.Field<string>(p.Key))).ToList()));
            }

            var reportInfo = _appConfig.ReportInfo.Value;
            // The bitmap is whatever Lab color-difference image is currently held in UiState.
            var bmp = UiState.LabColorDiffImage;
            return (targetInfo, sampleInfo, reportInfo, bmp);
        }
    }
}
