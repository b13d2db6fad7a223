/*
 * Loads every target and its samples from the device repository, runs colour calculations on them,
 * and flattens the results into two DataTables that the view reads through UiState. Refresh fills
 * the _targets and _samples caches and marks every target as checked. The selection methods then
 * rebuild the target table from the checked targets and take the last checked one as the current
 * target. They also rebuild the sample table from that target's results followed by its samples'
 * results. Current rows are tracked as row indices, and a row is mapped back to a Target by its
 * "Id" column.
 */
using ColorCalculation;
using DevExpress.Utils.Extensions;
using Multi_angle_spectrophotometer.App;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Data.Repository;
using Multi_angle_spectrophotometer.Domain;
using Multi_angle_spectrophotometer.Tool;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Multi_angle_spectrophotometer.UI
{
    public class ViewModelDeviceData
    {
        public MessageAction MessageAction { get; set; }

        /// <summary>
        /// Read from config on every access and passed only to the sample calculations, together
        /// with the fixed pairs below.
        /// </summary>
        private (EnumLightSource, EnumAngle) LightSourceAngleMI =>
            (_appConfig.LightSourceAngleSetting.Value.LightSourceMI,
            _appConfig.LightSourceAngleSetting.Value.AngleMI);

        private readonly RepositoryDevice _repositoryDevice = RepositoryDevice.Instance;
        private readonly List<Target> _targets = new();
        private readonly List<Sample> _samples = new();
        private readonly AppConfig _appConfig = AppConfig.Instance;
        /// <summary>
        /// The light source and angle pairs that every target and sample is calculated for; the
        /// list holds only D65 at TenDegree.
        /// </summary>
        private readonly List<(EnumLightSource, EnumAngle)> LightSourceAngles = new()
        {
            (EnumLightSource.D65, EnumAngle.TenDegree)
        };
        /// <summary>
        /// Read from config on each access, so a changed setting takes effect at the next Refresh.
        /// </summary>
        private EnumColorDifference DefaultColorDifference => _appConfig.ColorDifference.Value;
        private Tolerance Tolerance => _appConfig.Tolerance.Value;
        /// <summary>
        /// The view observes this state; each table and list is replaced by assigning a new object,
        /// so every change goes through a property setter.
        /// </summary>
        public readonly UIState UiState = new();

        public ViewModelDeviceData()
        {
            UiState.TargetDisplayColumns = ParamConst.Instance.DefaultGetDeviceDataTargetParams;
            UiState.SampleDisplayColumns = ParamConst.Instance.DefaultGetDeviceDataSampleParams;
        }

        /// <summary>
        /// Awaits the repository read. On success it replaces the caches, runs the calculations,
        /// checks every target, makes the last target and its first sample current, and rebuilds
        /// both tables. On failure it only reports the message through MessageAction.
        /// </summary>
        public async void Refresh()
        {
            var (valid, message, data) =  await _repositoryDevice.ReadAllTargetAndSample();
            if (valid)
            {
                // The caches are cleared before they are refilled, so repeated refreshes do not
                // duplicate targets or samples.
                _targets.Clear();
                _samples.Clear();
                data.ForEach(v =>
                {
                    _targets.Add(v.Item1);
                    _samples.AddRange(v.Item2);
                });

                // The tables built below read CalculateResults, so these calls must come first.
                // Parallel.ForEach returns only after every target and nested sample iteration has
                // finished.
                Parallel.ForEach(data, value =>
                {
                    var (target, samples) = value;
                    UseCaseCalcTargetCalculateResults.Invoke(target, LightSourceAngles);
                    Parallel.ForEach(samples, sample => UseCaseCalcSampleCalculateResults.Invoke(target, sample,
                        LightSourceAngles, LightSourceAngleMI, Tolerance, DefaultColorDifference));
                });
                
                // Every loaded target starts checked, so the target table shows all of them.
                UiState.SelectTargets = _targets.Select(v => (v, true)).ToList();
                UpdateTargetDataTable();
                // The last loaded target becomes the current one; with no targets it is null and
                // the sample table is built empty.
                var selectedTarget = _targets.Count > 0
                    ? _targets.Last()
                    : null;
                
                if (selectedTarget != null)
                {
                    // A target adds one row per result entry, and IndexOf picks the first row
                    // whose Id matches. First throws if no row carries the target's
                    // MeasureResult.Id.
                    var rows = UiState.TargetDataTable.AsEnumerable()
                        .Where(row => row.Field<string>("Id") == selectedTarget.MeasureResult.Id);
                    UiState.TargetRowSelectedIndex =
                        UiState.TargetDataTable.Rows.IndexOf(rows.First());
                }
                
                // For a null target this returns an empty list, which gives an empty sample table.
                var samplesForTarget = GetSamplesForTarget(selectedTarget);
                UpdateSampleDataTable(selectedTarget, samplesForTarget);
                // The first sample of the current target becomes the selected sample row.
                var selectedSample = samplesForTarget.Count > 0
                    ? samplesForTarget.First()
                    : null;

                if (selectedSample != null)
                {
                    var rows = UiState.SampleDataTable.AsEnumerable()
                        .Where(row => row.Field<string>("Id") == selectedSample.MeasureResult.Id);
                    UiState.SampleRowSelectedIndex =
                        UiState.SampleDataTable.Rows.IndexOf(rows.First());
                }
            }
            else
            {
                // The failure message is prefixed with "Refresh fail,"; the caches and tables keep
                // their previous contents.
                MessageAction?.Invoke($"Refresh fail,{message}", null, null, 0);
            }
        }

        /// <summary>
        /// Hands the checked targets, plus every cached sample whose TargetId matches one of their
        /// MeasureResult.Ids, to the callback. A null action does nothing.
        /// </summary>
        public void CallOut(Action<List<Target>, List<Sample>> action)
        {
            var selectTargets = UiState.SelectTargets.Where(x=>x.Item2).Select(v=>v.Item1).ToList();
            var selectedSample = _samples.Where(x => selectTargets.Exists(target => target.MeasureResult.Id == x.TargetId))
                .ToList();
            action?.Invoke(selectTargets, selectedSample);
        }

        /// <summary>
        /// Copies the check list and flips only the entry at index, then reselects as Refresh does.
        /// Example: with [(A,true),(B,true),(C,true)], ChangeSelected(2,false) gives
        /// [(A,true),(B,true),(C,false)], and B becomes current. An out-of-range index changes no
        /// entry.
        /// </summary>
        public void ChangeSelected(int index, bool isSelected)
        {
            UiState.SelectTargets = Enumerable.Range(0, UiState.SelectTargets.Count)
                .Select(i => (UiState.SelectTargets[i].Item1, i == index ? isSelected : UiState.SelectTargets[i].Item2)).ToList();
            UpdateTargetDataTable();
            
            var selectTargets = UiState.SelectTargets.Where(x=>x.Item2).Select(v=>v.Item1).ToList();
            // The last checked target in list order becomes current, not the one that was just
            // toggled.
            var selectedTarget = selectTargets.Count > 0
                ? selectTargets.Last()
                : null;

            if (selectedTarget != null)
            {
                var rows = UiState.TargetDataTable.AsEnumerable()
                    .Where(row => row.Field<string>("Id") == selectedTarget.MeasureResult.Id);
                UiState.TargetRowSelectedIndex =
                    UiState.TargetDataTable.Rows.IndexOf(rows.First());
            }
                
            var samplesForTarget = GetSamplesForTarget(selectedTarget);
            UpdateSampleDataTable(selectedTarget, samplesForTarget);
            var selectedSample = samplesForTarget.Count > 0
                ? samplesForTarget.First()
                : null;

            if (selectedSample != null)
            {
                var rows = UiState.SampleDataTable.AsEnumerable()
                    .Where(row => row.Field<string>("Id") == selectedSample.MeasureResult.Id);
                UiState.SampleRowSelectedIndex =
                    UiState.SampleDataTable.Rows.IndexOf(rows.First());
            }
        }

        /// <summary>
        /// Rebuilds the check list from _targets with the same flag for all. TargetRowSelectedIndex
        /// is reset to -1 so that no row stays selected when everything is unchecked.
        /// </summary>
        public void ChangeSelectAll(bool isSelected)
        {
            UiState.SelectTargets = _targets.Select(v => (v, isSelected)).ToList();
            UpdateTargetDataTable();
            UiState.TargetRowSelectedIndex = -1;
            var selectTargets = UiState.SelectTargets.Where(x=>x.Item2).Select(v=>v.Item1).ToList();
            var selectedTarget = selectTargets.Count > 0
                ? selectTargets.Last()
                : null;

            if (selectedTarget != null)
            {
                var rows = UiState.TargetDataTable.AsEnumerable()
                    .Where(row => row.Field<string>("Id") == selectedTarget.MeasureResult.Id);
                UiState.TargetRowSelectedIndex =
                    UiState.TargetDataTable.Rows.IndexOf(rows.First());
            }
                
            var samplesForTarget = GetSamplesForTarget(selectedTarget);
            UpdateSampleDataTable(selectedTarget, samplesForTarget);
            var selectedSample = samplesForTarget.Count > 0
                ? samplesForTarget.First()
                : null;

            if (selectedSample != null)
            {
                var rows = UiState.SampleDataTable.AsEnumerable()
                    .Where(row => row.Field<string>("Id") == selectedSample.MeasureResult.Id);
                UiState.SampleRowSelectedIndex =
                    UiState.SampleDataTable.Rows.IndexOf(rows.First());
            }
        }

        /// <summary>
        /// Resolves the target from the given row index. An index that is invalid or has no
        /// matching Id resolves to null, which leaves the sample table empty.
        /// </summary>
        public void ChangeTargetSelectedIndex(int index)
        {
            UiState.TargetRowSelectedIndex = index;
            var selectedTarget = GetSelectedTarget();
            var samplesForTarget = GetSamplesForTarget(selectedTarget);
            UpdateSampleDataTable(selectedTarget, samplesForTarget);
            var selectedSample = samplesForTarget.Count > 0
                ? samplesForTarget.First()
                : null;

            if (selectedSample != null)
            {
                var rows = UiState.SampleDataTable.AsEnumerable()
                    .Where(row => row.Field<string>("Id") == selectedSample.MeasureResult.Id);
                UiState.SampleRowSelectedIndex =
                    UiState.SampleDataTable.Rows.IndexOf(rows.First());
            }
        }

        /// <summary>
        /// Only records the row; neither table is rebuilt.
        /// </summary>
        public void ChangeSampleSelectedIndex(int index)
        {
            UiState.SampleRowSelectedIndex = index;
        }

        /// <summary>
        /// Builds one row per Result entry of every calculation result of each checked target.
        /// Columns are added the first time a key appears, and each row's values are read in the
        /// current column order. Example: an entry with keys Id, L and a makes three columns. A
        /// later entry that adds b makes a fourth, and rows already in the table get DBNull in it.
        /// </summary>
        private void UpdateTargetDataTable()
        {
            var data = new DataTable();
            UiState.SelectTargets.ForEach(v =>
            {
                if (!v.Item2) return;
                v.Item1.CalculateResults.ForEach(calcResult =>
                {
                    calcResult.Result.ForEach(item =>
                    {
                        item.Value.ForEach(keyValue =>
                        {
                            if (!data.Columns.Contains(keyValue.Key))
                            {
                                data.Columns.Add(keyValue.Key, typeof(string));
                            }
                        });
                        var values = new List<string>();
                        foreach (var columnName in data.Columns)
                        {
                            values.Add(item.Value[columnName.ToString()!]);
                        }

                        data.Rows.Add(values.ToArray());
                    });
                });

            });
            UiState.TargetDataTable = data;
        }

        /// <summary>
        /// Puts the target's rows first and then each sample's rows into one table, using the same
        /// column-growing scheme as the target table. The selected sample index is reset to -1, so
        /// callers set the selection only after calling this.
        /// </summary>
        private void UpdateSampleDataTable(Target target, List<Sample> samples)
        {
            var data = new DataTable();
            // A null target or null CalculateResults skips the target rows; the sample rows are
            // still added.
            target?.CalculateResults?.ForEach(calcResult =>
            {
                calcResult.Result.ForEach(item =>
                {
                    item.Value.ForEach(keyValue =>
                    {
                        if (!data.Columns.Contains(keyValue.Key))
                        {
                            data.Columns.Add(keyValue.Key, typeof(string));
                        }
                    });
                    var values = new List<string>();
                    foreach (var columnName in data.Columns)
                    {
                        values.Add(item.Value[columnName.ToString()!]);
                    }

                    data.Rows.Add(values.ToArray());
                });
            });
            samples?.ForEach(sample =>
            {
                sample.CalculateResults.ForEach(calculateResult =>
                {
                    calculateResult.Result.ForEach(item =>
                    {
                        item.Value.ForEach(keyValue =>
                        {
                            if (!data.Columns.Contains(keyValue.Key))
                            {
                                data.Columns.Add(keyValue.Key, typeof(string));
                            }
                        });
                        var values = new List<string>();
                        foreach (var columnName in data.Columns)
                        {
                            values.Add(item.Value[columnName.ToString()!]);
                        }

                        data.Rows.Add(values.ToArray());
                    });
                });
            });
            UiState.SampleDataTable = data;
            UiState.SampleRowSelectedIndex = -1;
        }

        /// <summary>
        /// Matches each sample's TargetId against the target's MeasureResult.Id, keeping cache
        /// order.
        /// </summary>
        private List<Sample> GetSamplesForTarget(Target target)
        {
            return target != null
                ? _samples.Where(v => v.TargetId == target.MeasureResult.Id).ToList()
                : new();
        }

        /// <summary>
        /// Maps the selected row back to a cached target through its Id. An index of -1 or out of
        /// range, a missing Id column, or an Id not found in _targets (FindIndex gives -1, so the
        /// list indexer throws) all end in the catch and return null.
        /// </summary>
        private Target GetSelectedTarget()
        {
            try
            {
                var row = UiState.TargetDataTable.Rows[UiState.TargetRowSelectedIndex];
                var id = row.Field<string>("Id");
                var index = _targets.FindIndex(v => v.MeasureResult.Id == id);
                return _targets[index];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Bindable state for the device data view; every property setter goes through SetField.
        /// </summary>
        public class UIState : ObservableState
        {
            private DataTable targetDataTable = new();

            public DataTable TargetDataTable
            {
                get => targetDataTable;
                set => SetField(ref targetDataTable, value);
            }

            private DataTable sampleDataTable = new();

            public DataTable SampleDataTable
            {
                get => sampleDataTable;
                set => SetField(ref sampleDataTable, value);
            }

            //target,selected
            private List<(Target, bool)> selectTargets = new();

            public List<(Target, bool)> SelectTargets
            {
                get => selectTargets;
                set => SetField(ref selectTargets, value);
            }

            private List<Param> _targetDisplayColumns;

            public List<Param> TargetDisplayColumns
            {
                get => _targetDisplayColumns;
                set => SetField(ref _targetDisplayColumns, value);
            }

            private List<Param> _sampleDisplayColumns;

            public List<Param> SampleDisplayColumns
            {
                get => _sampleDisplayColumns;
                set => SetField(ref _sampleDisplayColumns, value);
            }

            public readonly ObservableField<(bool loading, string message, bool cancel, int delay)> Loading =
                new((false, "", false, 1000));

            /// <summary>
            /// -1 means no target row is selected.
            /// </summary>
            private int _targetRowSelectedIndex = -1;

            public int TargetRowSelectedIndex
            {
                get => _targetRowSelectedIndex;
                set => SetField(ref _targetRowSelectedIndex, value);
            }

            /// <summary>
            /// -1 means no sample row is selected; UpdateSampleDataTable resets it to -1 on every
            /// rebuild.
            /// </summary>
            private int _sampleRowSelectedIndex = -1;

            public int SampleRowSelectedIndex
            {
                get => _sampleRowSelectedIndex;
                set => SetField(ref _sampleRowSelectedIndex, value);
            }
        }
    }
}
