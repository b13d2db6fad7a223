/*
 * Coordinates the main window's state: it holds one MainUiState that the UI reads, reacts to
 * device and configuration events by refreshing or recalculating results, and manages a
 * three-level tree of items, targets and samples. Selecting a tree node or item sets
 * UiState.SelectItem first, then rebuilds the data tables, then sets the selected row indices, and
 * only then refreshes the charts and images. Projects are written and read with ProtoBuf on a
 * background task. Loading recomputes every target and sample result with the current light
 * source, angle, tolerance and colour difference settings. Target measurement goes through the
 * device repository and is guarded by IsHandle.
 */
using ColorCalculation;
using Globalization;
using Multi_angle_spectrophotometer.App;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Data.Repository;
using Multi_angle_spectrophotometer.Domain;
using Multi_angle_spectrophotometer.Net;
using Multi_angle_spectrophotometer.Tool;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WebAPI.Tables;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class ViewModelMain
    {
        private const int MAX_COLOR_DIFF_COUNT = 10;

        /// <summary>
        /// Set to true while MeasureTarget awaits the device, so a second call made in the meantime
        /// returns at once instead of starting an overlapping measurement.
        /// </summary>
        public bool IsHandle = false;

        public MessageAction MessageAction { get; set; }

        /// <summary>
        /// Read from the configuration on every access rather than cached.
        /// </summary>
        public EnumMeasureType MeasureType => AppConfig.Instance.MeasureSetting.Value.MeasureType;

        public Target TargetSelect => GetSelectedTarget();

        public Sample SampleSelect => GetSelectedSample();

        /// <summary>
        /// A login is needed whenever the stored user token is null or empty.
        /// </summary>
        public bool IsNeedLogin => string.IsNullOrEmpty(GlobalApi.UserToken);

        /// <summary>
        /// Both aliases read through UiState.SelectItem on every access, so they always follow the
        /// item that is selected at that moment; SelectItem must be non-null when they are read.
        /// </summary>
        private List<Target> _targets => UiState.SelectItem.Targets;

        private List<Sample> _samples => UiState.SelectItem.Samples;

        public readonly MainUiState UiState = new MainUiState();

        private readonly AppConfig _appConfig = AppConfig.Instance;

        private readonly RepositoryUpdate _repositoryUpdate = RepositoryUpdate.Instance;

        private readonly RepositoryDevice _repositoryDevice = RepositoryDevice.Instance;

        private readonly RepositoryLocalColorLib _repositoryLocalColorLib = RepositoryLocalColorLib.Instance;

        private CancellationTokenSource _continueMeasureSampleCts;

        private int _colorDiffOffset;
        private readonly Bitmap _xyBackground;

        /// <summary>
        /// Built fresh on each access. M1 is always first, and M2 and M3 are added only when
        /// enabled, giving one to three pairs in M1, M2, M3 order; for example, with M2 off and M3
        /// on the list is [M1, M3].
        /// </summary>
        private List<(EnumLightSource LightSource, EnumAngle ColorAngle)> LightSourceAngles
        {
            get
            {
                var mSetting = _appConfig.LightSourceAngleSetting.Value;
                var list = new List<(EnumLightSource LightSource, EnumAngle ColorAngle)>
                {
                    (mSetting.LightSourceM1, mSetting.AngleM1),
                };
                if (mSetting.EnableM2)
                {
                    list.Add((mSetting.LightSourceM2, mSetting.AngleM2));
                }
                if (mSetting.EnableM3)
                {
                    list.Add((mSetting.LightSourceM3, mSetting.AngleM3));
                }
                return list;
            }
        }

        /// <summary>
        /// The MI pair is kept out of LightSourceAngles and passed separately to the sample
        /// calculations.
        /// </summary>
        private (EnumLightSource LightSource, EnumAngle ColorAngle) LightSourceAngleMI => (_appConfig.LightSourceAngleSetting.Value.LightSourceMI, _appConfig.LightSourceAngleSetting.Value.AngleMI);

        /// <summary>
        /// Tolerance and the default formula are read from configuration on each access, so every
        /// recalculation uses the current values.
        /// </summary>
        private Tolerance Tolerance => _appConfig.Tolerance.Value;

        private EnumColorDifference DefaultColorDifference => _appConfig.ColorDifference.Value;

        /// <summary>
        /// Refreshed through UpdateNumberGenerator whenever a change notification for UiState.Items
        /// arrives.
        /// </summary>
        private NumberGenerator _numberGenerator = new NumberGenerator();

        public ViewModelMain()
        {
            // 连接设备改变
            _repositoryDevice.ConnectionChange += (isConnected) =>
            {
                UiState.DeviceConnected = isConnected;
                UiState.DeviceModel = isConnected ? _repositoryDevice.DeviceInfo.DisplayModel : "--";
                UiState.SerialNumber = isConnected ? _repositoryDevice.DeviceInfo.SerialNumber : "--";
                var supportColorAngles = UseCaseGetSupportColorAngles.Invoke(_repositoryDevice.DeviceType);
                // Drops configured colour angles that the connected device type does not support
                // and keeps the order of the rest; configured [A, B, C] with support for [A, C]
                // becomes [A, C].
                AppConfig.Instance.ColorAngles.Value = AppConfig.Instance.ColorAngles.Value.Where(v => supportColorAngles.Contains(v)).ToList();
            };
            // 测量光设置改变
            AppConfig.Instance.MeasureParams.OnChanged += (items) =>
            {
                // Target parameters are derived from the measure settings, while sample parameters
                // use the settings unchanged.
                UiState.TargetParams = UseCaseGetTargetParams.Invoke(items);
                UiState.SampleParams = items;
            };
            // 灯源、照明角度改变
            AppConfig.Instance.LightSourceAngleSetting.OnChanged += (item) =>
            {
                // Light source and angle, tolerance and colour difference formula changes each
                // trigger a full recalculation, because every target and sample result depends on
                // them.
                RecalculateAndUpdate();
            };
            // 修改容差
            AppConfig.Instance.Tolerance.OnChanged += (item) =>
            {
                RecalculateAndUpdate();
            };
            // 色差公式
            AppConfig.Instance.ColorDifference.OnChanged += (item) =>
            {
                RecalculateAndUpdate();
            };
            // An item selection change reloads that item's data, and a notification for Items
            // refreshes the number generator.
            UiState.OnPropertyChanged += (propertyName) =>
            {
                switch (propertyName)
                {
                    case nameof(UiState.SelectItem):
                        UpdateItemData();
                        break;
                    case nameof(UiState.Items):
                        UpdateNumberGenerator();
                        break;
                }
            };
            // The initial state is taken straight from configuration, because the OnChanged
            // handlers above fire only on later changes.
            UiState.Language = AppConfig.Instance.Language.Value;
            UiState.TargetParams = UseCaseGetTargetParams.Invoke(_appConfig.MeasureParams.Value);
            UiState.SampleParams = _appConfig.MeasureParams.Value;
            // 1般不会变换,加载固定图片降低界面绘制时间
            _xyBackground = PictureCollect.ShowPicture_XY(600, 400);
            // One entry per configured colour angle, sorted by the enum's integer value, with both
            // colours Transparent until results are drawn.
            UiState.ColorSimulations = _appConfig.ColorAngles.Value.Select(colorAngle => new KeyValuePair<EnumColorAngle, (Color c1, Color c2)>(colorAngle, (Color.Transparent, Color.Transparent))).OrderBy(v => (int)v.Key).ToList();
            // Starts with one default item selected; DeleteItem refuses to remove the last
            // remaining item.
            CreateItem(MultiLanguage.ToMultiLanguage("项目xxx"));
        }

        /// <summary>
        /// 检查是否有新的版本更新
        /// </summary>
        /// <param name="version">新版本信息</param>
        /// <param name="isCheckIgnoreBuild">是否检查忽略的build</param>
        /// <returns>true:有  false:没有</returns>
        public bool CheckVersionUpdate(out Versions version, bool isCheckIgnoreBuild = true)
        {
            return _repositoryUpdate.CheckVersionUpdate(out version, isCheckIgnoreBuild);
        }

        /// <summary>
        /// 改变了选中的树节点
        /// </summary>
        /// <param name="treeItem">树节点</param>
        public void ChangeSelectTreeItem(TreeItem treeItem)
        {
            // A null node is ignored. Level 0 is an item, level 1 a target and level 2 a sample,
            // and target and sample nodes use their MeasureResult.Id as the node Id.
            if (treeItem == null) return;
            UiState.SelectTreeItem = treeItem;
            if (treeItem.Level == 0)
            {
                UiState.SelectItem = UiState.Items.Find(v => v.Id == treeItem.Id);
            }
            else if (treeItem.Level == 1)
            {
                // The row indices are cleared first and are set only after the tables have been
                // rebuilt for the new target.
                UiState.TargetRowSelectedIndex = -1;
                UiState.SampleRowSelectedIndex = -1;
                // 先设置当前选中的项目
                UiState.SelectItem = UiState.Items.Find(v => v.Id == treeItem.ParentId);
                // 更新目标数据
                var target = _targets.Find(v => v.MeasureResult.Id == treeItem.Id);
                var samples = GetSamplesForTarget(target);
                UpdateAllDataTable(_targets, target, samples);
                // 更新选中行
                var matchRow = UiState.TargetDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == target.MeasureResult.Id);
                // First requires the target's row to be in the rebuilt table.
                UiState.TargetRowSelectedIndex = UiState.TargetDataTable.Rows.IndexOf(matchRow.First());
                // 更新样品选中行
                if (samples.Count > 0)
                {
                    var lastSample = samples.Last();
                    var sampleMatchRow = UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == lastSample.MeasureResult.Id);
                    UiState.SampleRowSelectedIndex = UiState.SampleDataTable.Rows.IndexOf(sampleMatchRow.First());
                }
                // The charts and images refresh only after both row indices are settled.
                UpdateChartItems();
                UpdateColorDiffChartItems();
                UpdateDataDetailDataTable();
                UpdateForwardBackwardEnable();
                UpdateLabColorDiffImage();
                UpdateLabChImage();
                UpdateXYImage();
                UpdateColorSimulationImage();
            }
            else if (treeItem.Level == 2)
            {
                UiState.TargetRowSelectedIndex = -1;
                UiState.SampleRowSelectedIndex = -1;
                // Walks up the tree twice, from the sample node to its target node and then to its
                // item node; each parent must be present in TreeItems.
                var targetTreeItem = UiState.TreeItems.Find(v => v.Id == treeItem.ParentId);
                var itemTreeItem = UiState.TreeItems.Find(v => v.Id == targetTreeItem.ParentId);
                UiState.SelectItem = UiState.Items.Find(v => v.Id == itemTreeItem.Id);
                var target = _targets.Find(v => v.MeasureResult.Id == targetTreeItem.Id);
                var sample = _samples.Find(v => v.MeasureResult.Id == treeItem.Id);
                UpdateAllDataTable(_targets, target, GetSamplesForTarget(target));
                var matchRow1 = UiState.TargetDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == target.MeasureResult.Id);
                var rowIndex1 = UiState.TargetDataTable.Rows.IndexOf(matchRow1.First());
                var matchRow2 = UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == sample.MeasureResult.Id);
                var rowIndex2 = UiState.SampleDataTable.Rows.IndexOf(matchRow2.First());
                UiState.TargetRowSelectedIndex = rowIndex1;
                UiState.SampleRowSelectedIndex = rowIndex2;
                UpdateChartItems();
                UpdateColorDiffChartItems();
                UpdateDataDetailDataTable();
                UpdateForwardBackwardEnable();
                UpdateLabColorDiffImage();
                UpdateLabChImage();
                UpdateXYImage();
                UpdateColorSimulationImage();
            }
        }

        /// <summary>
        /// Dispatches on the level of the currently selected node and does nothing when no node is
        /// selected.
        /// </summary>
        public void RenameTreeItem(string newName)
        {
            var selectTreeItem = UiState.SelectTreeItem;
            if (selectTreeItem == null) return;
            UiState.SelectTreeItem = selectTreeItem;
            if (selectTreeItem.Level == 0)
            {
                RenameItem(newName);
            }
            else if (selectTreeItem.Level == 1)
            {
                RenameTarget(newName);
            }
            else if (selectTreeItem.Level == 2)
            {
                RenameSample(newName);
            }
        }

        /// <summary>
        /// 保存工程
        /// </summary>
        /// <param name="fileName">保存路径</param>
        public async void SaveProject(string fileName)
        {
            // The file write runs on a thread-pool task that returns an empty string on success or
            // the exception message, and that result picks the success or failure message
            // afterwards.
            var stateCode = await Task.Run(() =>
            {
                try
                {
                    // The current item list is copied into the project first, so the file holds
                    // exactly what the tree shows.
                    UiState.Project.Items = UiState.Items;
                    // FileMode.Create replaces any existing file at this path.
                    using (var fs = new FileStream(fileName, FileMode.Create))
                    {
                        ProtoBuf.Serializer.Serialize(fs, UiState.Project);
                    }
                    // Cleared only after serialising completes. Any exception skips this and
                    // leaves the project marked unsaved. A later save goes to this path, which the
                    // status bar shows.
                    UiState.Project.IsNeedSave = false;
                    UiState.Project.SavePath = fileName;
                    UiState.PropertyChanged(nameof(UiState.Project));
                    return string.Empty;
                }
                catch (Exception exception)
                {
                    return exception.Message;
                }
            });
            if (string.IsNullOrEmpty(stateCode))
            {
                MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("保存成功"));
            }
            else
            {
                MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("保存失败") + "：" + stateCode);
            }
        }

        /// <summary>
        /// 加载工程
        /// </summary>
        /// <param name="fileName">文件路径</param>
        public async void OpenProject(string fileName)
        {
            // Returns an empty string on success or the exception message, and a failure message
            // is shown only in the second case.
            var error = await Task.Run(() =>
            {
                try
                {
                    using (var fs = new FileStream(fileName, FileMode.Open))
                    {
                        // The loading overlay appears only after the file has opened, and the
                        // outer catch closes it on any failure.
                        ShowLoading(MultiLanguage.ToMultiLanguage("加载中..."));
                        var project = ProtoBuf.Serializer.Deserialize<Project>(fs);
                        // 计算数据
                        Parallel.ForEach(project.Items, (item) =>
                        {
                            try
                            {
                                item.Targets.ForEach(target =>
                                {
                                    UseCaseCalcTargetCalculateResults.Invoke(target, LightSourceAngles);
                                    Parallel.ForEach(item.Samples, (sample) =>
                                    {
                                        // A sample belongs to a target when its TargetId equals
                                        // that target's MeasureResult.Id.
                                        if (target.MeasureResult.Id == sample.TargetId)
                                        {
                                            UseCaseCalcSampleCalculateResults.Invoke(target, sample, LightSourceAngles, LightSourceAngleMI, Tolerance, DefaultColorDifference);
                                        }
                                    });
                                });
                            }
                            catch (Exception exception)
                            {
                                // An exception here is only written to the console and skips the
                                // rest of that item's targets, while the other items and the
                                // loading itself continue.
                                Console.WriteLine(exception.Message);
                            }
                        });
                        // The opened project is marked as saved, with the opened file as its save
                        // path.
                        UiState.Project = new Project
                        {
                            SavePath = fileName,
                            IsNeedSave = false,
                            Items = project.Items,
                        };
                        // The row indices are reset before Items and SelectItem are replaced, so
                        // no index refers to a row of the previous project.
                        UiState.TargetRowSelectedIndex = -1;
                        UiState.SampleRowSelectedIndex = -1;
                        UiState.Items = new List<Item>(project.Items);
                        if (UiState.Items.Count > 0)
                        {
                            // The last item in the file becomes the selection.
                            UiState.SelectItem = UiState.Items.Last();
                        }
                        UpdateTreeItemList();
                        UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == UiState.SelectItem.Id);
                        CloseLoading();
                    }
                    return string.Empty;
                }
                catch (Exception exception)
                {
                    CloseLoading();
                    return exception.Message;
                }
            });
            if (!string.IsNullOrEmpty(error))
            {
                MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("打开失败") + ": " + error);
            }
        }

        /// <summary>
        /// 创建工程
        /// </summary>
        public void CreateProject()
        {
            UiState.Project = new Project
            {
                SavePath = string.Empty,
                IsNeedSave = true,
            };
            // The list is copied from the new project's own Items before the default item is added
            // to it.
            UiState.Items = new List<Item>(UiState.Project.Items);
            CreateItem(MultiLanguage.ToMultiLanguage("项目xxx"));
        }

        /// <summary>
        /// The new item is appended, so Last() is that item, and the last tree node is taken as its
        /// node once the tree has been rebuilt.
        /// </summary>
        public void CreateItem(string name)
        {
            var item = new Item
            {
                Name = name,
            };
            UiState.Items.Add(item);
            UiState.Project.IsNeedSave = true;
            // A new list is assigned after the in-place Add, which also marks the project as
            // needing a save.
            UiState.Items = new List<Item>(UiState.Items);
            // 先设置选中
            UiState.SelectItem = UiState.Items.Last();
            // 更新TreeList
            UpdateTreeItemList();
            UiState.SelectTreeItem = UiState.TreeItems.Last();
        }

        public void DeleteItem()
        {
            // At least one item is always kept.
            if (UiState.Items.Count == 1)
            {
                MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("必须保留一个项目"));
                return;
            }
            var findIndex = UiState.Items.FindIndex(item => item.Id == UiState.SelectItem.Id);
            if (findIndex != -1)
            {
                UiState.Items.RemoveAt(findIndex);
                UiState.Project.IsNeedSave = true;
                UiState.Items = new List<Item>(UiState.Items);
                // After removing index i, the item that moved into i is selected, or the new last
                // item if i was the end; deleting C from [A, B, C] selects B, and deleting A
                // selects B (now at index 0).
                if (UiState.Items.Count > findIndex)
                {
                    UiState.SelectItem = UiState.Items[findIndex].Clone();
                }
                else
                {
                    UiState.SelectItem = UiState.Items.Count > 0 ? UiState.Items[UiState.Items.Count - 1].Clone() : null;
                }
                UpdateTreeItemList();
                UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == UiState.SelectItem.Id);
            }
        }

        public void RenameItem(string name)
        {
            // The name is set on both the selected object and the matching entry in Items, because
            // SelectItem can be a clone that is separate from the list (DeleteItem and this method
            // assign clones).
            UiState.SelectItem.Name = name;
            var cachedItem = UiState.SelectItem;
            UiState.Items.Find(v => v.Id == UiState.SelectItem.Id).Name = name;
            UiState.Project.IsNeedSave = true;
            UiState.Items = new List<Item>(UiState.Items);
            UiState.SelectItem = cachedItem.Clone();
            UpdateTreeItemList();
            UiState.SelectTreeItem = UiState.TreeItems.Find(v => v.Id == UiState.SelectItem.Id);
        }

        /// <summary>
        /// 改变了选中的项目
        /// </summary>
        /// <param name="item">项目数据</param>
        public void ChangeSelectItem(Item item)
        {
            // 避免Clone影响到原数据

            UiState.SelectItem = new Item
            {
                Id = item.Id,
                Name = item.Name,
                Targets = item.Targets,
                Samples = item.Samples
            };
            // The last target is selected by default, and samples is null when the item has no
            // targets.
            var target = _targets.Count > 0 ? _targets.Last() : null;
            var samples = target == null ? null : GetSamplesForTarget(target);
            UpdateAllDataTable(_targets, target, samples);
            if (target != null)
            {
                var matchRow = UiState.TargetDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == target.MeasureResult.Id);
                UiState.TargetRowSelectedIndex = UiState.TargetDataTable.Rows.IndexOf(matchRow.First());
            }
            if (samples != null && samples.Count > 0)
            {
                var sample = samples.Last();
                var matchRow = UiState.SampleDataTable.AsEnumerable().Where(row => row.Field<string>("Id") == sample.MeasureResult.Id);
                UiState.SampleRowSelectedIndex = UiState.SampleDataTable.Rows.IndexOf(matchRow.First());
            }
            else
            {
                // With no samples the sample row index becomes 0, whereas tree selection leaves it
                // at -1.
                UiState.SampleRowSelectedIndex = 0;
            }
            UpdateDataDetailDataTable();
            UpdateChartItems();
            UpdateColorDiffChartItems();
            UpdateLabColorDiffImage();
            UpdateLabChImage();
            UpdateXYImage();
            UpdateColorSimulationImage();
        }

        #region 目标物和试样

        public async void MeasureTarget()
        {
            if (IsHandle) return;
            IsHandle = true;
            if (UiState.SelectItem == null)
            {
                MessageAction.Invoke(MultiLanguage.ToMultiLanguage("请先新建项目"));
                return;
            }
            ShowLoading(MultiLanguage.ToMultiLanguage("测量中..."));
            // Colour angles are sent to the device sorted by their enum's integer value.
            var colorAngles = _appConfig.ColorAngles.Value.OrderBy(v => (int)v).ToList();
            var effects = _appConfig.Effects.Value;
            // The device call returns a success flag, an error text and the result; only a
            // successful result is added as a target.
            var (succe, error, result) = await _repositoryDevice.Measure(colorAngles, effects);
            CloseLoading();
            if (!succe)
            {
                MessageAction.Invoke(error);
            }
            else
            {
                AddTargetMeasureResult(result);
            }
            // Cleared after either outcome so the next measurement can start.
            IsHandle = false;
        }

        #endregion
    }
}
