/*
 * Turns measured targets and samples into the string tables, tree list and selections that the
 * main view reads from UiState, and exports parts of the sample table to Excel.
 * RecalculateAndUpdate reruns the target and sample calculations in parallel and then calls
 * Update. UpdateItemData rebuilds the target and sample tables from each result's key/value
 * dictionaries, selects the newest rows and then refreshes the charts and images. The exports run
 * on a worker task, copy the sample-table rows whose Id matches the chosen target or samples, and
 * report success or failure through MessageAction. The tree list and the number generator are
 * rebuilt from scratch out of UiState.Items.
 */
using System.Linq;
using System.Data;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Domain;
using DevExpress.Utils.Extensions;
using Excel;
using Globalization;


namespace Multi_angle_spectrophotometer.UI
{
    public partial class ViewModelMain
    {
        #region 导出Excel

        /// <summary>
        /// Writes the selected target's rows, then the selected sample's rows. Headers come from
        /// each parameter's Name, but values are read from the column named by its Key, so every
        /// exported row lists the SampleParams values in header order.
        /// </summary>
        public async void ExportSampleToExcel(string filePath)
        {
            // The selections are copied to locals before Task.Run, so the worker uses the
            // selection as it was when the export began even if the user changes it meanwhile.
            var targetSelect = TargetSelect;
            var sampleSelect = SampleSelect;
            var dataTable = new DataTable();
            var result = await Task.Run(() =>
            {
                try
                {
                    UiState.SampleParams.ForEach(param => { dataTable.Columns.Add(param.Name); });
                    UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == targetSelect.MeasureResult.Id).ForEach(row =>
                    {
                        dataTable.Rows.Add(UiState.SampleParams.Select(p => row.Field<string>(p.Key)).ToArray());
                    });
                    UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == sampleSelect.MeasureResult.Id)
                        .ForEach(
                            row =>
                            {
                                dataTable.Rows.Add(UiState.SampleParams.Select(p => row.Field<string>(p.Key)).ToArray());
                            });
                    // The string returned by ExportToExcel counts as an error message, and null or
                    // empty means success. Any exception, including one from a null selection, is
                    // turned into its message, so both failure paths end in the same notice.
                    return ExcelHelper.ExportToExcel(dataTable, null, "result", filePath);
                }
                catch (Exception e)
                {
                    return e.Message;
                }               
            });
            // Only whether result is empty decides which message is shown; the error text itself
            // is not passed on.
            MessageAction?.Invoke(!string.IsNullOrEmpty(result) ? "导出失败".ToMultiLanguage() : "导出成功".ToMultiLanguage(), null, null, 0);
        }

        /// <summary>
        /// Works like the sample export, but appends the rows of every sample returned by
        /// GetSamplesForTarget, in that order, after the target's rows. The sample list is fetched
        /// on the calling thread before the task starts. With 5 target rows and two samples of 5
        /// rows each, the table holds 15 rows.
        /// </summary>
        public async void ExportTargetToExcel(string filePath)
        {
            var targetSelect = TargetSelect;
            var samples = GetSamplesForTarget(targetSelect);
            var dataTable = new DataTable();
            var result = await Task.Run(() =>
            {
                try
                {
                    UiState.SampleParams.ForEach(param => { dataTable.Columns.Add(param.Name); });
                    UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == targetSelect.MeasureResult.Id).ForEach(row =>
                    {
                        dataTable.Rows.Add(UiState.SampleParams.Select(p => row.Field<string>(p.Key)).ToArray());
                    });
                    foreach (var sample in samples)
                    {
                        UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == sample.MeasureResult.Id)
                        .ForEach(
                            row =>
                            {
                                dataTable.Rows.Add(UiState.SampleParams.Select(p => row.Field<string>(p.Key)).ToArray());
                            });
                    }
                    return ExcelHelper.ExportToExcel(dataTable, null, "result", filePath);
                }
                catch (Exception e)
                {
                    return e.Message;
                }
            });
            MessageAction?.Invoke(!string.IsNullOrEmpty(result) ? "导出失败".ToMultiLanguage() : "导出成功".ToMultiLanguage(), null, null, 0);
        }

        #endregion


        #region 私有方法
        /// <summary>
        /// Recomputes every target, then each sample whose TargetId equals that target's
        /// MeasureResult.Id, using the current angle, tolerance and colour-difference settings.
        /// Inside one task a sample is computed only after its own target, since the sample
        /// calculation takes the target as input. Items, targets and samples are spread over nested
        /// Parallel.ForEach calls, and Update runs only after all of them have returned.
        /// </summary>
        private void RecalculateAndUpdate()
        {
            Parallel.ForEach(UiState.Items, (item =>
            {
                Parallel.ForEach(item.Targets, (target =>
                {
                    UseCaseCalcTargetCalculateResults.Invoke(target, LightSourceAngles);
                    Parallel.ForEach(item.Samples, (sample =>
                    {
                        if (sample.TargetId == target.MeasureResult.Id)
                        {
                            UseCaseCalcSampleCalculateResults.Invoke(target, sample, LightSourceAngles, LightSourceAngleMI, Tolerance, DefaultColorDifference);
                        }
                    }));
                }));
            }));
            Update();
        }

        /// <summary>
        /// Flattens the items into three levels. Items are level 0 with no parent, targets are
        /// level 1 under the item Id, and samples are level 2 under their TargetId, so a sample
        /// hangs below its target rather than below the item.
        /// </summary>
        private void UpdateTreeItemList()
        {
            var treeItemList = new List<TreeItem>();
            UiState.Items.ForEach(item =>
            {
                treeItemList.Add(new TreeItem() { Id = item.Id, ParentId = null, Caption = item.Name, Level = 0 });
                treeItemList.AddRange(item.Targets.Select(target => new TreeItem() { Id = target.MeasureResult.Id, ParentId = item.Id, Caption = target.Name, Level = 1 }));
                treeItemList.AddRange(item.Samples.Select(sample => new TreeItem() { Id = sample.MeasureResult.Id, ParentId = sample.TargetId, Caption = sample.Name, Level = 2 }));
            });
            UiState.TreeItems = treeItemList;
        }

        /// <summary>
        /// Selects the tree node whose Id equals the target's MeasureResult.Id. A null target, a
        /// null MeasureResult or an Id missing from TreeItems leaves the current selection as it
        /// is, so TreeItems must already include the target.
        /// </summary>
        private void UpdateSelectTreeItem(Target target)
        {
            if (target == null)
            {
                return;
            }
            if (target.MeasureResult == null)
            {
                return;
            }
            var index = UiState.TreeItems.FindIndex(x => x.Id == target.MeasureResult.Id);
            if (index != -1)
            {
                UiState.SelectTreeItem = UiState.TreeItems[index];
            }
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        private void UpdateItemData()
        {

            // The last entry in _targets is taken as the newest target. When there are no targets,
            // both target and samples stay null, and UpdateAllDataTable then produces an empty
            // sample table.
            var target = _targets.Count > 0 ? _targets.Last() : null;
            var samples = target == null ? null : GetSamplesForTarget(target);

            UpdateAllDataTable(_targets, target, samples);

            //选中刚添加的行
            if (target != null)
            {
                var rows = UiState.TargetDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == target.MeasureResult.Id);
                // Rows are matched by the Id column, so the selected index points at the first row
                // that belongs to the target.
                UiState.TargetRowSelectedIndex = UiState.TargetDataTable.Rows.IndexOf(rows.First());
            }

            //选中刚添加的行
            if (samples != null && samples.Count > 0)
            {
                // Selects the first row of the last sample. When there are no samples, the
                // selection falls back to index 0.
                var lastSample = samples.Last();
                var rows = UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == lastSample.MeasureResult.Id);
                UiState.SampleRowSelectedIndex = UiState.SampleDataTable.Rows.IndexOf(rows.First());
            }
            else
            {
                UiState.SampleRowSelectedIndex = 0;
            }

            // These refreshes run only after both tables and both selected indices have been
            // assigned.
            UpdateDataDetailDataTable();
            UpdateChartItems();
            UpdateColorDiffChartItems();
            UpdateLabColorDiffImage();
            UpdateLabChImage();
            UpdateXYImage();
            UpdateColorSimulationImage();
        }

        /// <summary>
        /// Replaces the generator and replays the counts. Each target calls TargetIncrease with its
        /// item Id, and each sample whose TargetId matches calls SampleIncrease with that target's
        /// Id. An item with two targets that have 3 and 1 samples raises the item key twice and the
        /// target keys 3 and 1 times. A sample matching no target is not counted.
        /// </summary>
        private void UpdateNumberGenerator()
        {
            _numberGenerator = new NumberGenerator();
            UiState.Items.ForEach(item =>
            {
                item.Targets.ForEach(target =>
                {
                    _numberGenerator.TargetIncrease(item.Id);
                    item.Samples.Where(sample=>sample.TargetId == target.MeasureResult.Id).ForEach(sample =>
                    {
                        _numberGenerator.SampleIncrease(target.MeasureResult.Id);
                    });
                });
            });
        }

        /// <summary>
        /// Each dictionary in a result becomes one row of string columns, and a column is added the
        /// first time its key appears. For example, {Id, L} followed by {Id, a} gives columns Id,
        /// L, a. The second row is then [id, "", a], and the first row's a cell stays DBNull
        /// because that column was added after the row.
        /// </summary>
        private void UpdateAllDataTable(List<Target> targets, Target selectedTarget, List<Sample> samples)
        {
            //更新标样数据
            var targetDataTable = new DataTable();
            targets.ForEach(target =>
            {
                target.CalculateResults.ForEach((calcResult) =>
                {
                    //角度颜色(小于等于5个角度)
                    calcResult.Result.ForEach((item) =>
                    {
                        item.Value.ForEach(keyValue =>
                        {
                            if (!targetDataTable.Columns.Contains(keyValue.Key))
                            {
                                targetDataTable.Columns.Add(keyValue.Key, typeof(string));
                            }
                        });
                        var rowData = new List<string>();
                        foreach (var col in targetDataTable.Columns)
                        {
                            rowData.Add(item.Value.ContainsKey(col.ToString()) ? item.Value[col.ToString()] : "");
                        }
                        targetDataTable.Rows.Add(rowData.ToArray());
                    });
                });
            });

            //更新样本数据
            var sampleDataTable = new DataTable();
            // The sample table begins with the selected target's own rows, followed by each
            // sample's rows, so a target and its samples share one grid. A null target, null
            // results or a null sample list adds nothing. The indexer here is used without
            // ContainsKey, so every dictionary must hold every column already added.
            selectedTarget?.CalculateResults?.ForEach((calcResult) =>
            {
                //角度颜色(小于等于5个角度)
                calcResult.Result.ForEach((item) =>
                {
                    item.Value.ForEach(keyValue =>
                    {
                        if (!sampleDataTable.Columns.Contains(keyValue.Key))
                        {
                            sampleDataTable.Columns.Add(keyValue.Key, typeof(string));
                        }
                    });
                    var rowData = new List<string>();
                    foreach (var col in sampleDataTable.Columns)
                    {
                        rowData.Add(item.Value[col.ToString()]);
                    }
                    sampleDataTable.Rows.Add(rowData.ToArray());
                });
            });

            samples?.ForEach(sample =>
            {
                sample.CalculateResults.ForEach(calculateResult =>
                {
                    //角度颜色(小于等于5个角度)
                    calculateResult.Result.ForEach((item) =>
                    {
                        item.Value.ForEach(keyValue =>
                        {
                            if (!sampleDataTable.Columns.Contains(keyValue.Key))
                            {
                                sampleDataTable.Columns.Add(keyValue.Key, typeof(string));
                            }
                        });
                        var rowData = new List<string>();
                        foreach (var col in sampleDataTable.Columns)
                        {
                            rowData.Add(item.Value[col.ToString()]);
                        }
                        sampleDataTable.Rows.Add(rowData.ToArray());
                    });
                });
            });

            // Both tables are assigned only after they are fully built, replacing the previous
            // ones whole.
            UiState.SampleDataTable = sampleDataTable;
            UiState.TargetDataTable = targetDataTable;

        }

        /// <summary>
        /// Rebuilds only the sample table, in the same way as the sample half of
        /// UpdateAllDataTable, and leaves the target table alone. Here target is dereferenced
        /// directly, so it must not be null, and each dictionary must contain every existing
        /// column.
        /// </summary>
        private void UpdateSampleDataTable(Target target, List<Sample> samples)
        {
            //更新数据
            var sampleDataTable = new DataTable();
            target.CalculateResults.ForEach(calcResult =>
            {
                //角度颜色(小于等于5个角度)
                calcResult.Result.ForEach((item) =>
                {
                    item.Value.ForEach(keyValue =>
                    {
                        if (!sampleDataTable.Columns.Contains(keyValue.Key))
                        {
                            sampleDataTable.Columns.Add(keyValue.Key, typeof(string));
                        }
                    });
                    var rowData = new List<string>();
                    foreach (var col in sampleDataTable.Columns)
                    {
                        rowData.Add(item.Value[col.ToString()]);
                    }
                    sampleDataTable.Rows.Add(rowData.ToArray());
                });
            });

            samples?.ForEach(sample =>
            {
                sample.CalculateResults.ForEach(calculateResult =>
                {
                    //角度颜色(小于等于5个角度)
                    calculateResult.Result.ForEach((item) =>
                    {
                        item.Value.ForEach(keyValue =>
                        {
                            if (!sampleDataTable.Columns.Contains(keyValue.Key))
                            {
                                sampleDataTable.Columns.Add(keyValue.Key, typeof(string));
                            }
                        });
                        var rowData = new List<string>();
                        foreach (var col in sampleDataTable.Columns)
                        {
                            rowData.Add(item.Value[col.ToString()]);
                        }
                        sampleDataTable.Rows.Add(rowData.ToArray());
                    });
                });
            });


            UiState.SampleDataTable = sampleDataTable;
        }
        #endregion

    }
}
