/*
 * Handles user actions on standards (targets) and their samples: building report rows, running
 * repeated sample measurements on a background task, deleting, renaming, editing remarks, swapping
 * a sample into the standard's role, and reacting to selection changes. The editing methods change
 * the in-memory _targets and _samples lists, set Project.IsNeedSave, then rebuild the tree and the
 * data tables. Tables are always rebuilt before selected row indexes are looked up, because rows
 * are found by their "Id" column rather than by list position. After each change the charts,
 * detail table and images are regenerated from the new selection.
 */
using ColorCalculation;
using DevExpress.Utils.Extensions;
using Globalization;
using Multi_angle_spectrophotometer.App;
using Multi_angle_spectrophotometer.Data.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class ViewModelMain
    {
        #region Public Methods

        /// <summary>
        /// 打印图片报告
        /// </summary>
        public (string[], List<string[]>, ReportInfo) PrintImageReport()
        {
            // The header array comes from the configured print parameters, and the data holds the
            // selected target's row plus the selected sample's row when a sample is selected.
            Target selectedTarget = GetSelectedTarget();
            Sample selectedSample = GetSelectedSample();
            // With no target selected, a message is shown and a tuple of three nulls is returned,
            // so callers must check for null before printing.
            if (selectedTarget == null)
            {
                MessageAction.Invoke(MultiLanguage.ToMultiLanguage("请选择要打印的数据"));
                return (null, null, null);
            }
            List<Param> printParams = AppConfig.Instance.PrintParams.Value;
            DataRow targetDataRow = UiState.TargetDataTable.Rows[UiState.TargetRowSelectedIndex];
            // One string per print parameter, in configuration order, so each entry lines up with
            // the header name at the same position. A key with no matching column in the target
            // table gives an empty string; for example, keys "L" and "Grade" with no "Grade"
            // column produce [L value, ""].
            var data = new List<string[]>() { printParams.Select(p => UiState.TargetDataTable.Columns.Contains(p.Key) ? targetDataRow.Field<string>(p.Key) : "").ToArray() };
            if (selectedSample != null)
            {
                var sampleDataRow = UiState.SampleDataTable.Rows[UiState.SampleRowSelectedIndex];
                // Sample rows are read by key directly, without the column check used for the
                // target row.
                data.Add(printParams.Select(p => sampleDataRow.Field<string>(p.Key)).ToArray());
            }
            // Headers use each parameter's Name while the data was read by its Key.
            return (printParams.Select(x => x.Name).ToArray(), data, _appConfig.ReportInfo.Value);
        }

        /// <summary>
        /// 打印所有图片报告
        /// </summary>
        public (string[], List<string[]>, ReportInfo) PrintAllReport()
        {
            // The selected target only gates the call; the report is built from every row of the
            // sample table and has no separate target row.
            Target selectedTarget = GetSelectedTarget();
            if (selectedTarget == null)
            {
                MessageAction.Invoke(MultiLanguage.ToMultiLanguage("请选择要打印的数据"));
                return (null, null, null);
            }
            List<Param> printParams = AppConfig.Instance.PrintParams.Value;
            var data = new List<string[]>();
            // With an empty sample table the returned data list is empty but not null.
            for (int i = 0; i < UiState.SampleDataTable.Rows.Count; i++)
            {
                var sampleDataRow = UiState.SampleDataTable.Rows[i];
                data.Add(printParams.Select(p => sampleDataRow.Field<string>(p.Key)).ToArray());
            }
            return (printParams.Select(x => x.Name).ToArray(), data, _appConfig.ReportInfo.Value);
        }

        /// <summary>
        /// 检查是否可以开始测量样品
        /// </summary>
        public bool CheckMeasureSampleEnable()
        {
            // Returns true only when a standard is selected, because sample measurements are
            // compared against it.
            Target target = GetSelectedTarget();
            if (target == null)
            {
                MessageAction.Invoke(MultiLanguage.ToMultiLanguage("请先测量标样"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 开始连续测量样品
        /// </summary>
        public void ContinueMeasureSample()
        {
            // The source is kept in a field so StopContinueMeasureSample can cancel this run; a
            // new source is created on every call.
            _continueMeasureSampleCts = new CancellationTokenSource();
            var token = _continueMeasureSampleCts.Token;
            // The loop runs on the thread pool and this method returns at once; IsMeasuring is set
            // true only after the task has been queued.
            Task.Run(async () =>
            {
                try
                {
                    MeasureSetting measureSetting = AppConfig.Instance.MeasureSetting.Value;
                    bool isLoop = measureSetting.IsNoLimitMeasureCount;
                    int measureCount = measureSetting.ContinueMeasureCount;
                    int measureInterval = measureSetting.ContinueMeasureInterval;
                    // In unlimited mode measurement repeats until cancellation, with
                    // ContinueMeasureInterval milliseconds between runs.
                    if (isLoop)
                    {
                        while (!token.IsCancellationRequested)
                        {
                            await MeasureSample();
                            // Task.Delay with the token throws when cancelled, which exits the
                            // loop through the catch below.
                            await Task.Delay(measureInterval, token);
                        }
                    }
                    else
                    {
                        // In counted mode, measureCount measurements run with a delay only between
                        // them; for example, 3 measurements give 2 delays. A count of zero or less
                        // runs nothing and goes straight to clearing IsMeasuring.
                        for (int count = 0; count < measureCount && !token.IsCancellationRequested; count++)
                        {
                            await MeasureSample();
                            if (count < measureCount - 1)
                            {
                                await Task.Delay(measureInterval, token);
                            }
                        }
                        // Only the counted branch clears IsMeasuring itself; unlimited mode
                        // depends on StopContinueMeasureSample. A cancellation thrown during a
                        // delay jumps past this line.
                        UiState.IsMeasuring = false;
                    }
                }
                catch (Exception ex)
                {
                    // Every exception, including cancellation, is written to the console and goes
                    // no further.
                    Console.WriteLine(ex.Message);
                }
            }, token);
            UiState.IsMeasuring = true;
        }

        /// <summary>
        /// 停止连续测量样品
        /// </summary>
        public void StopContinueMeasureSample()
        {
            // MeasureSample receives no token, so a measurement already running finishes; the loop
            // stops at its next check or delay.
            _continueMeasureSampleCts.Cancel();
            UiState.IsMeasuring = false;
        }

        /// <summary>
        /// 删除标样
        /// </summary>
        public void DeleteTarget()
        {
            // The target's position is saved before removal so that a neighbouring target can be
            // selected afterwards.
            int targetIndex = _targets.IndexOf(TargetSelect);
            var samples = GetSamplesForTarget(TargetSelect);
            // Samples belonging to the target are removed from the shared list first, so no sample
            // is left pointing at a deleted target.
            foreach (var sample in samples)
            {
                _samples.Remove(sample);
            }
            _targets.Remove(TargetSelect);
            UiState.Project.IsNeedSave = true;
            UpdateTreeItemList();
            UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == UiState.SelectItem.Id);
            if (_targets.Count > 0)
            {
                // Clamps to the new last target; for example, deleting index 2 of 3 targets leaves
                // 2, so index 1 is chosen. Otherwise the same index now holds the next target.
                if (targetIndex >= _targets.Count)
                {
                    targetIndex = _targets.Count - 1;
                }
                var newTarget = _targets[targetIndex];
                UpdateAllDataTable(_targets, newTarget, GetSamplesForTarget(newTarget));
                // The row is looked up by Id because the table's row order may differ from the
                // order of _targets.
                UiState.TargetRowSelectedIndex = -1;
                var targetRows = UiState.TargetDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == newTarget.MeasureResult.Id);
                UiState.TargetRowSelectedIndex = UiState.TargetDataTable.Rows.IndexOf(targetRows.First());
            }
            else
            {
                // With no targets left, all tables are rebuilt with no selection.
                UpdateAllDataTable(_targets, null, null);
            }
            UpdateChartItems();
            UpdateColorDiffChartItems();
            UpdateDataDetailDataTable();
            UpdateForwardBackwardEnable();
            UpdateLabColorDiffImage();
            UpdateLabChImage();
            UpdateXYImage();
            UpdateColorSimulationImage();
        }

        /// <summary>
        /// 删除样品
        /// </summary>
        public void DeleteSample()
        {
            // The index is taken in the shared _samples list and then clamped against the count of
            // the target's remaining samples.
            int sampleIndex = _samples.IndexOf(SampleSelect);
            _samples.Remove(SampleSelect);
            var samples = GetSamplesForTarget(TargetSelect);
            UiState.Project.IsNeedSave = true;
            UpdateTreeItemList();
            UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == UiState.SelectItem.Id);
            UpdateSampleDataTable(TargetSelect, samples);
            // If the sample table has no rows, SampleRowSelectedIndex is left as it was.
            if (UiState.SampleDataTable.Rows.Count > 0)
            {
                if (samples.Count > 0)
                {
                    // For example, with 2 samples left and a saved index of 2, the index becomes
                    // 1.
                    if (sampleIndex >= samples.Count)
                    {
                        sampleIndex = samples.Count - 1;
                    }
                    var sampleRows = UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == samples[sampleIndex].MeasureResult.Id);
                    // The selection is cleared to -1 when no row in the table carries the chosen
                    // sample's Id.
                    if (sampleRows.Any())
                    {
                        UiState.SampleRowSelectedIndex = UiState.SampleDataTable.Rows.IndexOf(sampleRows.First());
                    }
                    else
                    {
                        UiState.SampleRowSelectedIndex = -1;
                    }
                }
                else
                {
                    UiState.SampleRowSelectedIndex = -1;
                }
            }
            UpdateChartItems();
            UpdateColorDiffChartItems();
            UpdateDataDetailDataTable();
            UpdateLabColorDiffImage();
            UpdateLabChImage();
            UpdateXYImage();
            UpdateColorSimulationImage();
        }

        /// <summary>
        /// 重命名标样
        /// </summary>
        public void RenameTarget(string name)
        {
            // The name is written both to the entity and to the "Name" entry of every result in
            // CalculateResults, so values shown from the stored results match.
            var target = GetSelectedTarget();
            target.Name = name;
            target.CalculateResults.ForEach(v => v.Result.ForEach(v1 => v1.Value["Name"] = name));
            UiState.Project.IsNeedSave = true;
            UpdateTreeItemList();
            UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == target.MeasureResult.Id).Clone();
            var samples = GetSamplesForTarget(target);
            // All tables are rebuilt because the target's name appears in the target table as well
            // as in the sample rows tied to it.
            UpdateAllDataTable(_targets, target, samples);
        }

        /// <summary>
        /// 重命名样品
        /// </summary>
        public void RenameSample(string name)
        {
            var target = GetSelectedTarget();
            var sample = GetSelectedSample();
            var samples = GetSamplesForTarget(target);
            // The row index is saved because rebuilding the tables resets the grid's focus; the same
            // row position is restored afterwards (cleared first, so that setting it is a change).
            int selectedIndex = UiState.SampleRowSelectedIndex;
            // With a sample selected only that sample and the sample table change; otherwise the
            // target is renamed and every table is rebuilt.
            if (sample != null)
            {
                sample.Name = name;
                sample.CalculateResults.ForEach(v => v.Result.ForEach(v1 => v1.Value["Name"] = name));
                UpdateTreeItemList();
                UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == sample.MeasureResult.Id).Clone();
                UpdateSampleDataTable(target, samples);
                UiState.SampleRowSelectedIndex = -1;
                UiState.SampleRowSelectedIndex = selectedIndex;
            }
            else
            {
                target.Name = name;
                target.CalculateResults.ForEach(v => v.Result.ForEach(v1 => v1.Value["Name"] = name));
                UpdateTreeItemList();
                UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == target.MeasureResult.Id).Clone();
                UpdateAllDataTable(_targets, target, samples);
                UiState.SampleRowSelectedIndex = -1;
                UiState.SampleRowSelectedIndex = selectedIndex;
            }
            UiState.Project.IsNeedSave = true;
        }

        /// <summary>
        /// 修改标样备注
        /// </summary>
        public void ModifyTargetRemark(string remark)
        {
            // Mirrors RenameTarget, writing the "Remark" entry instead of "Name".
            var target = GetSelectedTarget();
            target.Remark = remark;
            target.CalculateResults.ForEach(v => v.Result.ForEach(v1 => v1.Value["Remark"] = remark));
            UiState.Project.IsNeedSave = true;
            UpdateTreeItemList();
            UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == target.MeasureResult.Id).Clone();
            var samples = GetSamplesForTarget(target);
            UpdateAllDataTable(_targets, target, samples);
        }

        /// <summary>
        /// 修改样品备注
        /// </summary>
        public void ModifySampleRemark(string remark)
        {
            var target = GetSelectedTarget();
            var sample = GetSelectedSample();
            var samples = GetSamplesForTarget(target);
            // The sample branch does not refresh the tree; only the target branch does.
            int selectedIndex = UiState.SampleRowSelectedIndex;
            // The saved sample row index is restored in both branches after the tables are
            // rebuilt.
            if (sample != null)
            {
                sample.Remark = remark;
                sample.CalculateResults.ForEach(v => v.Result.ForEach(v1 => v1.Value["Remark"] = remark));
                UiState.Project.IsNeedSave = true;
                UpdateSampleDataTable(target, samples);
                UiState.SampleRowSelectedIndex = -1;
                UiState.SampleRowSelectedIndex = selectedIndex;
            }
            else
            {
                target.Remark = remark;
                target.CalculateResults.ForEach(v => v.Result.ForEach(v1 => v1.Value["Remark"] = remark));
                UiState.Project.IsNeedSave = true;
                UpdateTreeItemList();
                UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == target.MeasureResult.Id).Clone();
                UpdateAllDataTable(_targets, target, samples);
                UiState.SampleRowSelectedIndex = -1;
                UiState.SampleRowSelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// 将样品设置为标样
        /// </summary>
        public void AsSampleToTarget()
        {
            // Swaps roles: the selected sample becomes a standard at the old standard's position,
            // and the old standard becomes a sample at the selected sample's position. Only runs
            // when both a target and a sample are selected.
            Target target = TargetSelect;
            Sample sample = SampleSelect;
            if (target != null && sample != null)
            {
                int targetSelectedIndex = UiState.TargetRowSelectedIndex;
                int sampleSelectedIndex = UiState.SampleRowSelectedIndex;
                int targetIndex = _targets.IndexOf(target);
                int sampleIndex = _samples.IndexOf(sample);
                // The target's sample-number counter is moved to the new standard's Id, so
                // numbering of later samples continues from the same count.
                int targetHasSampleCount = _numberGenerator.GetSampleNumber(target.MeasureResult.Id);
                _numberGenerator.SampleDict.Remove(target.MeasureResult.Id);
                _numberGenerator.SampleDict.Add(sample.MeasureResult.Id, targetHasSampleCount);
                _targets.Remove(target);
                _samples.Remove(sample);
                // The former standard is rebuilt as a Sample that keeps its own measurement and
                // results and is attached to the new standard by its TargetId.
                _samples.Insert(sampleIndex, new Sample()
                {
                    Name = target.Name,
                    Remark = target.Remark,
                    CreateTime = target.CreateTime,
                    MeasureResult = target.MeasureResult,
                    CalculateResults = target.CalculateResults,
                    TargetId = sample.MeasureResult.Id,
                    DeviceCode = target.DeviceCode,
                    SerialNumber = target.SerialNumber,
                    DisplayModel = target.DisplayModel,
                });
                // The other samples of the old standard are moved to the new one. The inserted
                // sample already carries the new Id, and the selected sample was removed earlier.
                _samples.ForEach(v =>
                {
                    if (v.TargetId == target.MeasureResult.Id)
                    {
                        v.TargetId = sample.MeasureResult.Id;
                    }
                });
                // The new Target takes all of its fields from the former sample; it has no
                // TargetId.
                target = new Target()
                {
                    Name = sample.Name,
                    Remark = sample.Remark,
                    CreateTime = sample.CreateTime,
                    MeasureResult = sample.MeasureResult,
                    CalculateResults = sample.CalculateResults,
                    DeviceCode = sample.DeviceCode,
                    SerialNumber = sample.SerialNumber,
                    DisplayModel = sample.DisplayModel,
                };
                // Inserting at the saved index keeps the standard in the old standard's place in
                // the list.
                _targets.Insert(targetIndex, target);
                // The target's results are recalculated first, and then each sample's results
                // against it, because each sample's results are computed against its target.
                Domain.UseCaseCalcTargetCalculateResults.Invoke(target, LightSourceAngles);
                GetSamplesForTarget(target).ForEach(targetSample => Domain.UseCaseCalcSampleCalculateResults.Invoke(target, targetSample, LightSourceAngles, LightSourceAngleMI, Tolerance, DefaultColorDifference));

                UpdateTreeItemList();
                UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == UiState.SelectItem.Id);
                // Both indexes are cleared before the rebuild and then restored to the saved row
                // positions, not to Ids.
                UiState.TargetRowSelectedIndex = -1;
                UiState.SampleRowSelectedIndex = -1;
                UpdateAllDataTable(_targets, target, GetSamplesForTarget(target));
                UiState.TargetRowSelectedIndex = targetSelectedIndex;
                UiState.SampleRowSelectedIndex = sampleSelectedIndex;
                // The ΔE trend shows the new standard's samples (the former standard among them).
                UpdateColorDiffChartItems();
                UiState.Project.IsNeedSave = true;
            }
        }

        /// <summary>
        /// 标样列表行索引发生改变
        /// </summary>
        public void ChangeTargetRowSelectedIndex(int index)
        {
            // A negative index, such as a grid with no focused row, is ignored.
            if (index < 0)
            {
                return;
            }
            // The previous target is read before the index is updated, so the two can be compared
            // by measurement Id.
            var selectTarget1 = GetSelectedTarget(UiState.TargetRowSelectedIndex);
            var selectTarget2 = GetSelectedTarget(index);
            UiState.TargetRowSelectedIndex = index;
            // The sample table is rebuilt only when a different target is chosen; selecting the
            // same row again just refreshes the views.
            if (selectTarget1.MeasureResult.Id != selectTarget2.MeasureResult.Id)
            {
                var samples = GetSamplesForTarget(selectTarget2);
                UpdateSampleDataTable(selectTarget2, samples);
                UiState.SampleRowSelectedIndex = -1;
                if (samples.Count > 0)
                {
                    // The newest sample, the last in the list, is selected.
                    var newSample = UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == samples.Last().MeasureResult.Id);
                    UiState.SampleRowSelectedIndex = UiState.SampleDataTable.Rows.IndexOf(newSample.First());
                }
                else
                {
                    // When the target has no samples, this looks for a row with the target's own
                    // Id in the sample table.
                    var newSample = UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == selectTarget2.MeasureResult.Id);
                    UiState.SampleRowSelectedIndex = UiState.SampleDataTable.Rows.IndexOf(newSample.First());
                }
            }
            // Views are refreshed whether or not the target changed.
            UpdateChartItems();
            UpdateColorDiffChartItems();
            UpdateDataDetailDataTable();
            UpdateForwardBackwardEnable();
            UpdateLabColorDiffImage();
            UpdateLabChImage();
            UpdateXYImage();
            UpdateColorSimulationImage();
        }

        /// <summary>
        /// 样品列表行索引发生改变
        /// </summary>
        public void ChangeSampleRowSelectedIndex(int index)
        {
            // Unlike a target change, this does not redraw the colour difference trend or the
            // forward and backward buttons.
            UiState.SampleRowSelectedIndex = index;
            UpdateChartItems();
            UpdateDataDetailDataTable();
            UpdateLabColorDiffImage();
            UpdateLabChImage();
            UpdateXYImage();
            UpdateColorSimulationImage();
        }

        /// <summary>
        /// 改变色差公式
        /// </summary>
        public void ChangeColorDifferenceFormula(EnumColorDifference formula)
        {
            // The formula is stored and only the colour difference chart is redrawn.
            UiState.ColorDifferenceFormula = formula;
            UpdateColorDiffChartItems();
        }

        /// <summary>
        /// 向前
        /// </summary>
        public void Forward()
        {
            // Forward lowers the chart offset and Backward raises it; button enablement is updated
            // before the chart is redrawn with the new offset.
            _colorDiffOffset--;
            UpdateForwardBackwardEnable();
            UpdateColorDiffChartItems();
        }

        /// <summary>
        /// 向后
        /// </summary>
        public void Backward()
        {
            _colorDiffOffset++;
            UpdateForwardBackwardEnable();
            UpdateColorDiffChartItems();
        }

        /// <summary>
        /// 改变LAB色差图像大小
        /// </summary>
        public void ChangeLabColorDiffImageSize(int width, int height)
        {
            // The size is stored first so the image is rendered at the new size.
            UiState.LabColorDiffImageSize = new Size(width, height);
            UpdateLabColorDiffImage();
        }

        /// <summary>
        /// 改变Lab散射图图像大小
        /// </summary>
        public void ChangeLabChImageSize(int width, int height)
        {
            UiState.LabChImageSize = new Size(width, height);
            UpdateLabChImage();
        }

        /// <summary>
        /// 改变XY散射图大小
        /// </summary>
        public void ChangeXYImageSize(int width, int height)
        {
            UiState.XYImageSize = new Size(width, height);
            UpdateXYImage();
        }

        /// <summary>
        /// 改变语言
        /// </summary>
        public void ChangeLanguage(EnumLanguage language)
        {
            // Only the state value changes; no views are redrawn here.
            UiState.Language = language;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void Update()
        {
            // Rebuilds everything and selects the last target and its last sample.
            UpdateTreeItemList();
            UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == UiState.SelectItem.Id);
            Target selectTarget = _targets.Count > 0 ? _targets.Last() : null;
            var samples = selectTarget == null ? null : GetSamplesForTarget(selectTarget);
            // Both indexes are cleared before the tables are rebuilt, so later assignments are
            // seen as changes.
            UiState.TargetRowSelectedIndex = -1;
            UiState.SampleRowSelectedIndex = -1;
            UpdateAllDataTable(_targets, selectTarget, samples);
            if (selectTarget != null)
            {
                var newTarget = UiState.TargetDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == selectTarget.MeasureResult.Id);
                UiState.TargetRowSelectedIndex = UiState.TargetDataTable.Rows.IndexOf(newTarget.First());
                // If the last target has no samples the sample index stays -1, unlike
                // ChangeTargetRowSelectedIndex, which selects the target's own row.
                if (samples != null && samples.Count > 0)
                {
                    var newSample = UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == samples.Last().MeasureResult.Id);
                    UiState.SampleRowSelectedIndex = UiState.SampleDataTable.Rows.IndexOf(newSample.First());
                }
            }
            // The detail table is refreshed before the charts and images, which follow the
            // restored selection.
            UpdateDataDetailDataTable();
            UpdateChartItems();
            UpdateColorDiffChartItems();
            UpdateLabColorDiffImage();
            UpdateLabChImage();
            UpdateXYImage();
            UpdateColorSimulationImage();
        }
        #endregion
    }
}
