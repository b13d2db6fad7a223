/*
 * Main form command handlers that turn toolbar clicks, button clicks and dialog results into calls
 * on the shared _viewModel, reading selection, project and device state from _viewModel.UiState.
 * Settings, rename, remark, device data and calibration all go through FormShowHelper dialogs
 * whose callbacks hand the user's input back to the view model. Delete, open and create actions
 * confirm first; open and create also check whether the current project has unsaved changes before
 * doing anything. The Init methods rebuild grid columns, the formula combo box and chart series
 * from UiState. Both device connection paths end by checking black calibration and then white
 * calibration, and the two calibration prompts share the _viewModel.IsHandle flag.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ColorCalculation;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;

using Globalization;
using Multi_angle_spectrophotometer.Data.Entity;

using Multi_angle_spectrophotometer.Tool;

#endregion

namespace Multi_angle_spectrophotometer.UI
{
    public partial class FormMain : BaseForm
    {

        /// <summary>
        /// Each of the six settings handlers opens the same FormDeviceSetting dialog; the enum
        /// value passed in only picks which page it opens on.
        /// </summary>
        private void BarLargeButtonItemDeviceSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormShowHelper.ShowDialog(new FormDeviceSetting(EnumDeviceSettingPage.DeviceSetting));
        }

        private void barLargeButtonItemLightSourceAngle_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormShowHelper.ShowDialog(new FormDeviceSetting(EnumDeviceSettingPage.LightSourceAngle));
        }

        private void BarLargeButtonItemMeasureParams_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormShowHelper.ShowDialog(new FormDeviceSetting(EnumDeviceSettingPage.MeasureParams));
        }

        private void BarLargeButtonItemToleranceSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormShowHelper.ShowDialog(new FormDeviceSetting(EnumDeviceSettingPage.ToleranceSetting));
        }

        private void BarLargeButtonItemMeasureSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormShowHelper.ShowDialog(new FormDeviceSetting(EnumDeviceSettingPage.MeasureSetting));
        }

        private void BarLargeButtonItemPrintSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormShowHelper.ShowDialog(new FormDeviceSetting(EnumDeviceSettingPage.PrintSetting));
        }

        /// <summary>
        /// Record navigation is handled entirely by the view model; the form only forwards the
        /// click.
        /// </summary>
        private void SimpleButtonForward_Click(object sender, EventArgs e)
        {
            _viewModel.Forward();
        }

        private void SimpleButtonBackward_Click(object sender, EventArgs e)
        {
            _viewModel.Backward();
        }

        /// <summary>
        /// The input form opens with Summary set to the selected tree item's caption, and the text
        /// the user confirms is passed to RenameTreeItem through the callback.
        /// </summary>
        private void BarButtonItemRenameItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var formInput = new FormInput(v =>
            {
                _viewModel.RenameTreeItem(v);
            })
            {
                Title = MultiLanguage.ToMultiLanguage("重命名"),
                Summary = _viewModel.UiState.SelectTreeItem.Caption,
            };
            FormShowHelper.ShowDialog(formInput);
        }

        /// <summary>
        /// The confirmation text and the delete call depend on the tree depth: level 0 is a project
        /// item and deletes its targets and samples too, level 1 is a target and deletes its
        /// samples, level 2 is a single sample. A null selection or any other level does nothing.
        /// </summary>
        private void BarButtonItemDeleteItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = _viewModel.UiState.SelectTreeItem;
            if (item == null) return;
            if (item.Level == 0)
            {
                var result = FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("确定删除选中的项目及其下属标样和试样?"),
                    "",
                    new[] { DialogResult.OK, DialogResult.Cancel },
                    0,
                    this);
                // Only an OK answer deletes; Cancel or closing the message leaves the data
                // unchanged.
                if (result == DialogResult.OK)
                {
                    _viewModel.DeleteItem();
                }
            }
            else if (item.Level == 1)
            {
                var result = FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("确定删除选中的标样及其下属试样?"),
                    "",
                    new[] { DialogResult.OK, DialogResult.Cancel },
                    0,
                    this);
                if (result == DialogResult.OK)
                {
                    _viewModel.DeleteTarget();
                }
            }
            else if (item.Level == 2)
            {
                var result = FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("确定要删除选中的试样?"),
                    "",
                    new[] { DialogResult.OK, DialogResult.Cancel },
                    0,
                    this);
                if (result == DialogResult.OK)
                {
                    _viewModel.DeleteSample();
                }
            }

        }

        /// <summary>
        /// The isTargetSelect flag decides whether the target grid or the sample grid is being
        /// acted on.
        /// </summary>
        private void BarButtonItemRename_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (isTargetSelect)
            {
                var formInput = new FormInput(name =>
                {
                    _viewModel.RenameTarget(name);
                })
                {
                    Title = MultiLanguage.ToMultiLanguage("重命名"),
                    Summary = _viewModel.TargetSelect.Name,
                };
                FormShowHelper.ShowDialog(formInput);
            }
            else
            {
                // With no sample selected the prefilled text falls back to the target's name, but
                // the callback still goes to RenameSample, so the view model decides what happens
                // when there is no sample.
                var sample = _viewModel.SampleSelect;
                var formInput = new FormInput(name =>
                {
                    _viewModel.RenameSample(name);
                })
                {
                    Title = MultiLanguage.ToMultiLanguage("重命名"),
                    Summary = sample == null ? _viewModel.TargetSelect.Name : sample.Name,
                };
                FormShowHelper.ShowDialog(formInput);
            }
           
        }

        /// <summary>
        /// Same branching as rename, but it edits the Remark text of the target or sample instead
        /// of its name.
        /// </summary>
        private void BarButtonItemModifyRemark_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (isTargetSelect)
            {
                var formInput = new FormInput(name =>
                {
                    _viewModel.ModifyTargetRemark(name);
                })
                {
                    Title = MultiLanguage.ToMultiLanguage("修改备注"),
                    Summary = _viewModel.TargetSelect.Remark,
                };
                FormShowHelper.ShowDialog(formInput);
            }
            else
            {
                var sample = _viewModel.SampleSelect;
                // As in rename, a missing sample only changes the prefilled remark; the entered
                // text always goes to ModifySampleRemark.
                var formInput = new FormInput(name =>
                {
                    _viewModel.ModifySampleRemark(name);
                })
                {
                    Title = MultiLanguage.ToMultiLanguage("修改备注"),
                    Summary = sample == null ? _viewModel.TargetSelect.Remark : sample.Remark,
                };
                FormShowHelper.ShowDialog(formInput);
            }
        }

        private void BarLargeButtonItemAsTarget_ItemClick(object sender, ItemClickEventArgs e)
        {
            _viewModel.AsSampleToTarget();
        }

        /// <summary>
        /// The target branch is taken when the target grid is active or when no sample is selected.
        /// That way the delete button still does something when the sample grid is empty, and it
        /// removes the target together with its samples.
        /// </summary>
        private void BarButtonItemDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (isTargetSelect || _viewModel.SampleSelect == null)
            {
                var result = FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("确定删除选中的标样及其下属试样?"),
                    "",
                    new[] { DialogResult.OK, DialogResult.Cancel },
                    0,
                    this);
                if (result == DialogResult.OK)
                {
                    _viewModel.DeleteTarget();
                }
            }
            else
            {
                var result = FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("确定要删除选中的试样?"),
                    "",
                    new[] { DialogResult.OK, DialogResult.Cancel },
                    0,
                    this);
                if (result == DialogResult.OK)
                {
                    _viewModel.DeleteSample();
                }
            }
        }

        /// <summary>
        /// One column is built per entry in TargetParams. Key becomes the bound field name, Name is
        /// the header, and the index sets the left-to-right order. For example, the third parameter
        /// gets VisibleIndex 2.
        /// </summary>
        private void InitGridControlTarget()
        {
            var columns = _viewModel.UiState.TargetParams.Select((v, i) => new GridColumn
            {
                Caption = v.Name,
                FieldName = v.Key,
                Visible = true,
                VisibleIndex = i,
                MinWidth = 120,
            }).ToArray();
            // The existing columns are cleared first, so calling this again after the parameter
            // list changes replaces the columns instead of adding duplicates.
            gridViewTarget.Columns.Clear();
            gridViewTarget.Columns.AddRange(columns);
        }
        private void InitGridControlSample()
        {
            // Mirrors the target grid setup, using SampleParams for the sample grid.
            var columns = _viewModel.UiState.SampleParams.Select((v, i) => new GridColumn
            {
                Caption = v.Name,
                FieldName = v.Key,
                Visible = true,
                VisibleIndex = i,
                MinWidth = 120,
            }).ToArray();
            gridViewSample.Columns.Clear();
            gridViewSample.Columns.AddRange(columns);
        }

        private void InitGridControlDataDetail()
        {
            // The six headers are parameter, target, sample, difference, tolerance and result,
            // each passed through the current language translation.
            var heads = new[]
            {
                MultiLanguage.ToMultiLanguage("参数"),
                MultiLanguage.ToMultiLanguage("标样"),
                MultiLanguage.ToMultiLanguage("试样"),
                MultiLanguage.ToMultiLanguage("差值"),
                MultiLanguage.ToMultiLanguage("容差"),
                MultiLanguage.ToMultiLanguage("结果"),
            };
            // The translated caption is also used as FieldName. The detail rows must therefore
            // supply values under the same translated names, and those names differ between
            // languages.
            var columns = heads.Select((v, i) => new GridColumn
            {
                Caption = v,
                FieldName = v,
                Visible = true,
                VisibleIndex = i,
            }).ToArray();
            gridViewDataDetails.Columns.Clear();
            gridViewDataDetails.Columns.AddRange(columns);
        }

        private void InitComboBoxEditColorDiffFormula()
        {
            // Each supported formula is shown by its description text and carries its enum value,
            // which is read back when the selection changes.
            var items = _viewModel.UiState.ColorDifferenceFormulaSupport.Select(v => new ComboBoxItem<EnumColorDifference>(v.GetDescription(), v)).ToList();
            comboBoxEditColorDiffFormula.Properties.Items.AddRange(items);
            // The current formula is selected before the handler is attached, so this initial
            // selection does not call ChangeColorDifferenceFormula. Items are appended without
            // clearing, unlike the grid setups.
            comboBoxEditColorDiffFormula.SelectedItem = items.Find(v => v.Value == _viewModel.UiState.ColorDifferenceFormula);
            comboBoxEditColorDiffFormula.SelectedValueChanged += (s, e) =>
            {
                // The enum value is taken from the selected wrapper, not from the displayed text,
                // so translating the descriptions does not affect which formula is applied.
                var formula = ((ComboBoxItem<EnumColorDifference>)comboBoxEditColorDiffFormula.SelectedItem).Value;
                _viewModel.ChangeColorDifferenceFormula(formula);
            };
        }

        /// <summary>
        /// Each chart's series collection is replaced by the series objects held in UiState, so the
        /// view model can change chart data by updating those series.
        /// </summary>
        private void InitChart()
        {
            chartControlSpectrum.Series.Clear();
            chartControlSpectrum.Series.AddRange(_viewModel.UiState.ChartSpectrumItems);
            chartControlKS.Series.Clear();
            chartControlKS.Series.AddRange(_viewModel.UiState.ChartKSItems);
            chartControlAbsorbance.Series.Clear();
            chartControlAbsorbance.Series.AddRange(_viewModel.UiState.ChartAbsorbanceItems);
            chartControlColorDiff.Series.Clear();
            chartControlColorDiff.Series.AddRange(_viewModel.UiState.ChartColorDiffItems);
        }

        /// <summary>
        /// The update check runs on a thread-pool task so the form stays responsive. The task
        /// returns an empty string on success or the exception message on failure. When an update
        /// is found, FormUpdate is shown with the returned versions.
        /// </summary>
        private async void AutoCheckUpdate()
        {
            // CheckVersionUpdate
#pragma warning disable CS8604 // Possible null reference argument.
            var error = await Task.Run(() =>
            {
                try
                {
                    if (_viewModel.CheckVersionUpdate(out var versions, true))
                    {
                        FormShowHelper.ShowDialog(new FormUpdate(versions));
                    }

                    return string.Empty;
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            });
#pragma warning restore CS8604 // Possible null reference argument.
            // After the await, execution is back on the form's context, and any non-empty error is
            // shown as a message box owned by this form.
            if (!string.IsNullOrEmpty(error))
            {
                // fail
                FormShowHelper.ShowMessage($"CheckVersionUpdate fail: {error}", "", new[] { DialogResult.OK }, 0, this);
            }
        }

        /// <summary>
        /// The connect dialog gets a callback. Once the device reports as connected, the callback
        /// prompts for black calibration if needed and then for white calibration if needed, in
        /// that order.
        /// </summary>
        private void ShowDeviceConnect()
        {
            FormShowHelper.ShowDialog(new FormDeviceConnect(async () =>
            {
                // 设备已经连接
                if (_viewModel.UiState.DeviceConnected)
                {
                    if(!_viewModel.CheckBlackCalibration())
                    {
                        BlackCalibration();
                    }
                    if (!_viewModel.CheckWhiteCalibration())
                    {
                        WhiteCalibration();
                    }
                }
            }));
        }
        private void OpenProject()
        {
            // The dialog is created up front because both the no-changes path and the do-not-save
            // path use it.
            var open = new OpenFileDialog
            {
                Filter = "Project(*.project)|*.project"
            };
            // When nothing needs saving, the open dialog is shown directly without any prompt.
            if (!_viewModel.UiState.Project.IsNeedSave)
            {
                if (open.ShowDialog() == DialogResult.OK)
                {
                    _viewModel.OpenProject(open.FileName);
                }
                return;
            }
            var message = FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("是否保存当前数据？"),
                    MultiLanguage.ToMultiLanguage("提示"),
                    new[] {
                                DialogResult.Yes,
                                DialogResult.No,
                                DialogResult.Cancel
                    })
;
            // Answering No discards the unsaved changes and opens the chosen file.
            if (message == DialogResult.No)
            {
                if (open.ShowDialog() == DialogResult.OK)
                {
                    _viewModel.OpenProject(open.FileName);
                }
                return;
            }
            // Answering Yes saves to a newly chosen path and then returns without opening
            // anything, so the user has to choose open again. Cancel falls through all the
            // branches and does nothing.
            if (message == DialogResult.Yes)
            {
                var save = new SaveFileDialog()
                {
                    Title = MultiLanguage.ToMultiLanguage("保存"),
                    Filter = "Project(*.project)|*.project"
                };
                if (save.ShowDialog() == DialogResult.OK)
                {
                    _viewModel.SaveProject(save.FileName);
                }
                return;
            }
        }
        /// <summary>
        /// A project that already has a SavePath is saved there silently; otherwise the user picks
        /// a file, and cancelling that dialog saves nothing.
        /// </summary>
        private void SaveProject()
        {
            // not new, save at project path
            if (!string.IsNullOrEmpty(_viewModel.UiState.Project.SavePath))
            {
                _viewModel.SaveProject(_viewModel.UiState.Project.SavePath);
            }
            else
            {
                var save = new SaveFileDialog()
                {
                    Filter = "Project(*.project)|*.project"
                };
                if (save.ShowDialog() == DialogResult.OK)
                {
                    _viewModel.SaveProject(save.FileName);
                }
            }
        }
        /// <summary>
        /// With no unsaved changes, a new project is created immediately.
        /// </summary>
        private void CreateProject()
        {
            if (!_viewModel.UiState.Project.IsNeedSave)
            {
                _viewModel.CreateProject();
                return;
            }
            var message = FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("是否保存当前数据？"),
                    MultiLanguage.ToMultiLanguage("提示"),
                    new[] {
                                DialogResult.Yes,
                                DialogResult.No,
                                DialogResult.Cancel
                    })
;
            // cancel
            if (message == DialogResult.Cancel)
            {
                return;
            }
            // Yes only saves, through SaveProject, so it reuses an existing SavePath. No new
            // project is created on this path; creation happens only on No.
            if (message == DialogResult.Yes)
            {
                SaveProject();
            }
            if (message == DialogResult.No)
            {
                _viewModel.CreateProject();
            }
        }


        /// <summary>
        /// The view model returns a four-part tuple. If any part is null, nothing is printed and no
        /// message is shown.
        /// </summary>
        private void BarLargeButtonItemPrintSingle_ItemClick(object sender, ItemClickEventArgs e)
        {
            var (titles, valueTuples, reportInfo, drawn) = _viewModel.PrintSingleReport();
            if (titles == null || valueTuples == null || reportInfo == null || drawn == null)
            {
                return;
            }
            // The report is built from the tuple and shown in a preview dialog rather than sent
            // straight to a printer.
            var report = new XtraReportSingle(titles, valueTuples, reportInfo, drawn);
            report.ShowPreviewDialog();
        }

        private void BarLargeButtonItemPrintImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the titles and values are checked for null; when either is missing, nothing is
            // printed.
            var (imageTitles, imageValues, reportInfo) = _viewModel.PrintImageReport();
            if(imageTitles == null || imageValues == null)
            {
                return;
            }
            using var memory = new MemoryStream();
            // 导出图片时需要顶部颜色标识框，所以先将其打开再导出，导出后再关闭
            chartControlSpectrum.Series.ForEach(s => ((Series)s).ShowInLegend = true);
            chartControlSpectrum.ExportToImage(memory, DevExpress.Drawing.DXImageFormat.Bmp);
            chartControlSpectrum.Series.ForEach(s => ((Series)s).ShowInLegend = false);

            // Exporting leaves the stream position at its end, so it is rewound to the start
            // before the bitmap is read back.
            memory.Seek(0, System.IO.SeekOrigin.Begin);
            var image = Image.FromStream(memory);
            // The report combines two images held in UiState, the freshly exported spectrum image
            // and the title/value pairs.
            var report = new XtraReportImage(_viewModel.UiState.XYImage, _viewModel.UiState.LabColorDiffImage, image, reportInfo, imageTitles, imageValues);
            report.ShowPreviewDialog();
        }

        private void BarLargeButtonItemPrintAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // If either the ts or xs part is null, the report is skipped without any message.
            var (ts, xs, reportInfo) = _viewModel.PrintAllReport();
            if (ts == null || xs == null)
            {
                return;
            }
            var report = new XtraReportAll(ts, xs, reportInfo);
            report.ShowPreviewDialog();
        }

        /// <summary>
        /// The device data dialog passes back lists of targets and samples. Each one is added
        /// individually, and Update runs once after all of them rather than once per item.
        /// </summary>
        private void BarLargeButtonItemGetDeviceData_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormShowHelper.ShowDialog(new FormDeviceData(
               (targets, samples) =>
               {
                   targets.ForEach((target) => { _viewModel.AddTarget(target); });
                   samples.ForEach(sample => { _viewModel.AddSample(sample); });
                   _viewModel.Update();
               }));
        }

        /// <summary>
        /// IsHandle stops a second calibration dialog from opening while one is active. If it is
        /// already set, the call returns without showing anything, and white calibration is skipped
        /// the same way when black calibration still holds the flag.
        /// </summary>
        private void BlackCalibration()
        {
            if (_viewModel.IsHandle)
            {
                return;
            }
            _viewModel.IsHandle = true;
            var calibrationForm = new FormCalibration()
            {
                Title = MultiLanguage.ToMultiLanguage("黑校准"),
                Content = MultiLanguage.ToMultiLanguage("请将仪器放入黑校准盒内，是否开始校准？"),
                Image = Properties.Resources.black,
                ButtonFirstText = MultiLanguage.ToMultiLanguage("否"),
                ButtonSecondText = MultiLanguage.ToMultiLanguage("是"),
            };
            // The first button (No) does nothing. The second (Yes) runs black calibration with
            // false as its argument.
            calibrationForm.ButtonFirstClick = () => { };
            calibrationForm.ButtonSecondClick = async () => { await _viewModel.BlackCalibration(false); };
            // The flag is cleared in OnClose rather than in the button handlers, so it is released
            // however the dialog is dismissed.
            calibrationForm.OnClose = () => { _viewModel.IsHandle = false; };
            FormShowHelper.ShowDialog(calibrationForm, FormBorderStyle.FixedDialog, null, this);
        }

        /// <summary>
        /// Same flow as black calibration, using the white calibration image, text and view model
        /// call, and the same shared IsHandle flag.
        /// </summary>
        private void WhiteCalibration()
        {
            if (_viewModel.IsHandle)
            {
                return;
            }
            _viewModel.IsHandle = true;
            var calibrationForm = new FormCalibration()
            {
                Title = MultiLanguage.ToMultiLanguage("白校准"),
                Content = MultiLanguage.ToMultiLanguage("请将仪器放入白校准盒内，是否开始校准？"),
                Image = Properties.Resources.white,
                ButtonFirstText = MultiLanguage.ToMultiLanguage("否"),
                ButtonSecondText = MultiLanguage.ToMultiLanguage("是"),
            };
            calibrationForm.ButtonFirstClick = () => { };
            calibrationForm.ButtonSecondClick = async () => { await _viewModel.WhiteCalibration(false); };
            calibrationForm.OnClose = () => { _viewModel.IsHandle = false; };
            FormShowHelper.ShowDialog(calibrationForm, FormBorderStyle.FixedDialog, null, this);
        }

        /// <summary>
        /// Runs the scan and connect step, then applies the same calibration checks as the connect
        /// dialog callback, black calibration first.
        /// </summary>
        private async void ScanAndConnect()
        {
            await _viewModel.ScanAndConnect();
            // 设备连接成功
            if (_viewModel.UiState.DeviceConnected)
            {
                if (!_viewModel.CheckBlackCalibration())
                {
                    BlackCalibration();
                }
                if (!_viewModel.CheckWhiteCalibration())
                {
                    WhiteCalibration();
                }
            }
        }

        private void UpdateTreeList()
        {
            // The selection handler is detached while the data source is rebound, refreshed and
            // expanded, so these changes do not run it as if the user had picked a node. Detaching
            // before attaching also keeps it from being subscribed twice.
            treeListItem.SelectionChanged -= TreeListItem_SelectionChanged;
            treeListItem.DataSource = _viewModel.UiState.TreeItems;
            treeListItem.Refresh();
            treeListItem.ExpandAll();
            treeListItem.SelectionChanged += TreeListItem_SelectionChanged;
        }

        /// <summary>
        /// The two language items behave like radio buttons: exactly one of them stays checked.
        /// </summary>
        private void BarCheckItemChangeLan_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(e.Item is not BarCheckItem selected)
            {
                return;
            }

            // Clicking an already checked item unchecks it, so it is checked again here to keep
            // one language always selected.
            if (!selected.Checked)
            {
                selected.Checked = true;
            }
            List<BarCheckItem> languages = [barCheckItemChangeLanZh, barCheckItemChangeLanEn];
            // Every other language item is unchecked. The clicked item then decides whether
            // Chinese or English is passed to ChangeLanguage.
            foreach (var lan in languages)
            {
                if (lan != selected && lan.Checked)
                {
                    lan.Checked = false;
                }
            }
            if (e.Item == barCheckItemChangeLanZh)
            {
                _viewModel.ChangeLanguage(EnumLanguage.Chinese);
                return;
            }
            if (e.Item == barCheckItemChangeLanEn)
            {
                _viewModel.ChangeLanguage(EnumLanguage.English);
                return;
            }
        }
    }
}
