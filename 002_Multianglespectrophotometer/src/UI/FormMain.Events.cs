/*
 * Event handlers of the main window that turn user actions and control events into view-model
 * calls, and route view-model callbacks back onto the UI thread. InitData attaches the message,
 * loading and property-change callbacks, each wrapped in Invoke so that calls made on other
 * threads reach the controls on the thread that owns them. It then checks for updates and scans
 * for a device. Dock panel visibility and the window check items both write the same IsShowWindow
 * flags in UiState. Grid handlers color and merge the target and sample rows by reading UiState's
 * DataTables, and toolbar handlers open dialogs or start measurements according to the view
 * model's measure type.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Tool;
using DevExpress.XtraBars;
using DevExpress.Utils.Layout;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Globalization;
using Popups;
using System.Linq;
using System.Threading.Tasks;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class FormMain : BaseForm
    {
        /// <summary>
        /// Rebuilds the color simulation grid from UiState.ColorSimulations: a header row, then one
        /// row per entry, each holding an angle label and two color swatches.
        /// </summary>
        private void InitColorSimulation()
        {
            // Clearing controls, rows and columns first means each call starts from an empty
            // table, so rows from an earlier list of angles do not remain.
            tablePanel.Controls.Clear();
            tablePanel.Rows.Clear();
            tablePanel.Columns.Clear();

            // The relative widths are 25, 37.5 and 37.5, which sum to 100: the label column takes
            // a quarter and each swatch column three eighths.
            tablePanel.Columns.AddRange(new TablePanelColumn[] {
                new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100f / 4f),
                new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100f / 4f * 1.5f),
                new TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100f / 4f * 1.5f),
            });

            // The header row takes 10 of the 100 relative height units.
            tablePanel.Rows.Add(new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100f / 10f));

            // The remaining 90 units are split evenly between the angle rows. For example, 3
            // entries give 90 / 3 = 30 units each, so the rows fill the panel whatever the count.
            float height = 100f / 10f * 9 / _viewModel.UiState.ColorSimulations.Count;
            tablePanel.Rows.AddRange(_viewModel.UiState.ColorSimulations.Select(v => new TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, height)).ToArray());

            // These are the headers of the two swatch columns, with text passed through
            // ToMultiLanguage for the current language.
            DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl() { Text = "标样".ToMultiLanguage(), Dock = DockStyle.Fill };
            label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            DevExpress.XtraEditors.LabelControl label1 = new DevExpress.XtraEditors.LabelControl() { Text = "试样".ToMultiLanguage(), Dock = DockStyle.Fill };
            label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            label1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            tablePanel.Controls.AddRange(new Control[] { label, label1 });
            // SetCell takes a row and then a column, so the headers sit in row 0, columns 1 and 2,
            // leaving cell (0,0) empty above the angle labels.
            tablePanel.SetCell(label, 0, 1);
            tablePanel.SetCell(label1, 0, 2);
            for (var i = 0; i < _viewModel.UiState.ColorSimulations.Count; i++)
            {
                // Each entry pairs a measure angle (Key) with a tuple whose color1 fills the
                // target column and color2 fills the sample column.
                var measureAngle = _viewModel.UiState.ColorSimulations[i].Key;
                var target = _viewModel.UiState.ColorSimulations[i].Value.color1;
                var sample = _viewModel.UiState.ColorSimulations[i].Value.color2;

                DevExpress.XtraEditors.LabelControl lbl = new DevExpress.XtraEditors.LabelControl() { Text = measureAngle.GetDescription(), Dock = DockStyle.Fill };
                lbl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                lbl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                // The tags join the angle's description with "_target" or "_sample", so the two
                // swatches of one angle carry different tags.
                DevExpress.XtraEditors.PanelControl panel1 = new DevExpress.XtraEditors.PanelControl() { Dock = DockStyle.Fill, Tag = measureAngle.GetDescription() + "_target", BackColor = target, BorderStyle = BorderStyles.NoBorder };
                DevExpress.XtraEditors.PanelControl panel2 = new DevExpress.XtraEditors.PanelControl() { Dock = DockStyle.Fill, Tag = measureAngle.GetDescription() + "_sample", BackColor = sample, BorderStyle = BorderStyles.NoBorder };

                tablePanel.Controls.Add(lbl);
                tablePanel.Controls.Add(panel1);
                tablePanel.Controls.Add(panel2);
                // The row index is 1 + i to skip the header row. Entry 0 lands in row 1, and entry
                // 2 in row 3.
                tablePanel.SetCell(lbl, 1 + i, 0);
                tablePanel.SetCell(panel1, 1 + i, 1);
                tablePanel.SetCell(panel2, 1 + i, 2);
            }
        }
        /// <summary>
        /// Hooks the view model's callbacks onto this form, then starts the update check and the
        /// device scan; the base initialization runs first.
        /// </summary>
        protected override void InitData()
        {
            base.InitData();
            // MessageAction may be raised off the UI thread. Invoke runs the message on the form's
            // thread and blocks the caller until ShowMessage returns.
            _viewModel.MessageAction = (content, title, buttons, delay) =>
            {
                Invoke(new Action(() =>
                {
                    FormShowHelper.ShowMessage(content, title, buttons, delay, this);
                }));
            };
            // A loading state with isLoading set shows the overlay with its text, percent and
            // cancel flag; any state with isLoading cleared closes it.
            _viewModel.UiState.Loading.OnChanged += (loading) =>
            {
                Invoke(new Action(() =>
                {
                    if (loading.isLoading)
                        LoadingHelper.ShowLoading(this, "", loading.text, loading.percent, loading.isCancel);
                    else
                        LoadingHelper.CloseLoading();
                }));
            };
            // A single handler dispatches on the changed property's name (SubclassPropertyChanged,
            // FormMain.PropertyChanged.cs). These strings must match the names the UI state
            // raises, or the change is ignored without any error.
            _viewModel.UiState.OnPropertyChanged += (propertyName) =>
            {
                Invoke(new Action(() => SubclassPropertyChanged(propertyName)));
            };

            // These run after the callbacks above are attached, so any message or loading change
            // they raise goes through those handlers.
            AutoCheckUpdate();
            ScanAndConnect();
        }

        /// <summary>
        /// Maps a dock panel to its UiState flag. Only DockVisibility.Visible sets the flag to
        /// true, so a panel that is hidden or auto-hidden counts as not shown. Panels not listed
        /// leave the state unchanged.
        /// </summary>
        private void DockPanel_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            if (e.Panel == dockPanelItemList)
            {
                _viewModel.UiState.IsShowWindowItemList = e.Visibility == DockVisibility.Visible;
                return;
            }
            if (e.Panel == dockPanelTargetData)
            {
                _viewModel.UiState.IsShowWindowTargetData = e.Visibility == DockVisibility.Visible;
                return;
            }
            if (e.Panel == dockPanelDataDetails)
            {
                _viewModel.UiState.IsShowWindowDataDetails = e.Visibility == DockVisibility.Visible;
                return;
            }
            if (e.Panel == dockPanelColorSimulation)
            {
                _viewModel.UiState.IsShowWindowColorSimulation = e.Visibility == DockVisibility.Visible;
                return;
            }
            if (e.Panel == dockPanelImageColorCoordinateXY)
            {
                _viewModel.UiState.IsShowWindowImageColorCoordinateXY = e.Visibility == DockVisibility.Visible;
                return;
            }
            if (e.Panel == dockPanelImageColorCoordinateLab)
            {
                _viewModel.UiState.IsShowWindowImageColorCoordinateLab = e.Visibility == DockVisibility.Visible;
                return;
            }
            if (e.Panel == dockPanelImageColorDiff)
            {
                _viewModel.UiState.IsShowWindowImageColorDiff = e.Visibility == DockVisibility.Visible;
                return;
            }
            if (e.Panel == dockPanelChartKS)
            {
                _viewModel.UiState.IsShowWindowChartKS = e.Visibility == DockVisibility.Visible;
                return;
            }
            if (e.Panel == dockPanelChartColorDiff)
            {
                _viewModel.UiState.IsShowWindowChartColorDiff = e.Visibility == DockVisibility.Visible;
                return;
            }
            if (e.Panel == dockPanelChartAbsorbance)
            {
                _viewModel.UiState.IsShowWindowChartAbsorbance = e.Visibility == DockVisibility.Visible;
                return;
            }
            if (e.Panel == dockPanelChartSpectrum)
            {
                _viewModel.UiState.IsShowWindowChartSpectrum = e.Visibility == DockVisibility.Visible;
                return;
            }
        }

        /// <summary>
        /// Writes the same UiState flags as DockPanel_VisibilityChanged, taking the value from the
        /// check item's Checked state. Items not listed are ignored.
        /// </summary>
        private void BarCheckItemWindow_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (e.Item == barCheckItemItemList)
            {
                _viewModel.UiState.IsShowWindowItemList = barCheckItemItemList.Checked;
                return;
            }
            if(e.Item == barCheckItemTargetData)
            {
                _viewModel.UiState.IsShowWindowTargetData = barCheckItemTargetData.Checked;
                return;
            }
            if (e.Item == barCheckItemDataDetails)
            {
                _viewModel.UiState.IsShowWindowDataDetails = barCheckItemDataDetails.Checked;
                return;
            }
            if (e.Item == barCheckItemColorSimulation)
            {
                _viewModel.UiState.IsShowWindowColorSimulation = barCheckItemColorSimulation.Checked;
                return;
            }
            if (e.Item == barCheckItemImageColorCoordinateXY)
            {
                _viewModel.UiState.IsShowWindowImageColorCoordinateXY = barCheckItemImageColorCoordinateXY.Checked;
                return;
            }
            if (e.Item == barCheckItemImageColorCoordinateLab)
            {
                _viewModel.UiState.IsShowWindowImageColorCoordinateLab = barCheckItemImageColorCoordinateLab.Checked;
                return;
            }
            if (e.Item == barCheckItemImageColorDiff)
            {
                _viewModel.UiState.IsShowWindowImageColorDiff = barCheckItemImageColorDiff.Checked;
                return;
            }
            if (e.Item == barCheckItemChartSpectrum)
            {
                _viewModel.UiState.IsShowWindowChartSpectrum = barCheckItemChartSpectrum.Checked;
                return;
            }
            if (e.Item == barCheckItemChartKS)
            {
                _viewModel.UiState.IsShowWindowChartKS = barCheckItemChartKS.Checked;
                return;
            }
            if (e.Item == barCheckItemChartColorDiff)
            {
                _viewModel.UiState.IsShowWindowChartColorDiff = barCheckItemChartColorDiff.Checked;
                return;
            }
            if (e.Item == barCheckItemChartAbsorbance)
            {
                _viewModel.UiState.IsShowWindowChartAbsorbance = barCheckItemChartAbsorbance.Checked;
                return;
            }
        }
        #region UI & UIExt

        /// <summary>
        /// When no row is focused, the cast yields null and that null is passed on to
        /// ChangeSelectTreeItem.
        /// </summary>
        private void TreeListItem_SelectionChanged(object sender, EventArgs e)
        {
            var treeItem = (TreeItem)((TreeList)sender).GetFocusedRow();

            _viewModel.ChangeSelectTreeItem(treeItem);
        }

        /// <summary>
        /// Only a right click opens the item menu, and only when there is at least one item. The
        /// click point is converted to screen coordinates for ShowPopup.
        /// </summary>
        private void TreeListItem_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (_viewModel.UiState.Items.Count == 0)
                    return;

                var point = treeListItem.PointToScreen(e.Location);
                popupMenuItem.ShowPopup(point);
            }
        }
        private async void TimerCheckCalibrationTime_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On each tick, runs the same serial port scan and connect that InitData starts at launch.
        /// </summary>
        private void TimerScanSerialPort_Tick(object sender, EventArgs e)
        {
            ScanAndConnect();
        }
        #endregion

        #region 数据检查
        /// <summary>
        /// The focused handle is passed on as the selected index. RefreshData makes RowCellStyle
        /// run again, so the highlight follows the new focus.
        /// </summary>
        private void GridViewTarget_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            _viewModel.ChangeTargetRowSelectedIndex(e.FocusedRowHandle);
            (sender as GridView)!.RefreshData();
        }

        private void GridViewSample_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            _viewModel.ChangeSampleRowSelectedIndex(e.FocusedRowHandle);
            (sender as GridView)!.RefreshData();
        }

        /// <summary>
        /// The target and sample grids share one popup menu. This sets it up for the target grid,
        /// hiding "as target" and export-sample and showing export-standard. The isTargetSelect
        /// flag records which grid opened the menu.
        /// </summary>
        private void GridControlTarget_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (_viewModel.UiState.TargetDataTable.Rows.Count == 0)
                    return;

                var point = gridControlTarget.PointToScreen(e.Location);
                barLargeButtonItemAsTarget.Visibility = BarItemVisibility.Never;
                barButtonItemExportCurrentSample.Visibility = BarItemVisibility.Never;
                barButtonItemExportCurrentStandard.Visibility = BarItemVisibility.Always;
                isTargetSelect = true;
                popupMenuTargetSample.ShowPopup(point);
            }
        }

        /// <summary>
        /// The menu items depend on SampleSelect. With a sample selected, "as target" and
        /// export-sample are shown and export-standard is hidden; with none selected, the reverse.
        /// An empty sample table opens no menu.
        /// </summary>
        private void GridControlSample_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (_viewModel.UiState.SampleDataTable.Rows.Count == 0)
                    return;

                var point = gridControlSample.PointToScreen(e.Location);
                barLargeButtonItemAsTarget.Visibility = _viewModel.SampleSelect == null ? BarItemVisibility.Never : BarItemVisibility.Always;
                barButtonItemExportCurrentSample.Visibility = _viewModel.SampleSelect == null ? BarItemVisibility.Never : BarItemVisibility.Always;
                barButtonItemExportCurrentStandard.Visibility = _viewModel.SampleSelect == null ? BarItemVisibility.Always : BarItemVisibility.Never;
                isTargetSelect = false;
                popupMenuTargetSample.ShowPopup(point);
            }
        }

        /// <summary>
        /// The RGB cell shows the row's own color. R, G and B are stored as strings, parsed as
        /// doubles and truncated, so "128.7" becomes 128. Each must parse and lie in 0..255, or
        /// Parse or FromArgb throws. The row handle is used directly as the DataTable row index, so
        /// view rows must stay in table order.
        /// </summary>
        private void GridViewTarget_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var gridView = sender as GridView;
            if (gridView == null)
                return;

            if (e.Column.FieldName == "RGB")
            {
                var row = _viewModel.UiState.TargetDataTable.Rows[e.RowHandle];
                int r = (int)double.Parse(row.Field<string>("R")!);
                int g = (int)double.Parse(row.Field<string>("G")!);
                int b = (int)double.Parse(row.Field<string>("B")!);
                e.Appearance.BackColor = Color.FromArgb(r, g, b);
            }
            else if (gridViewTarget.FocusedRowHandle == e.RowHandle)
            {
                // In the focused row, the Name cell is LightBlue and every other cell is
                // CadetBlue.
                e.Appearance.BackColor = e.Column.FieldName != "Name"
                    ? Color.CadetBlue
                    : Color.LightBlue;
            }
            else if (gridView.FocusedRowHandle > -1 && e.RowHandle > -1)// 似乎只能通过这样禁用分组标签颜色修改
            {
                // An unfocused row with the same Id as the focused row is painted LightBlue,
                // grouping the rows of one entry; all other rows are White.
                var id = gridView.GetRowCellValue(e.RowHandle, "Id");
                var focusId = gridView.GetRowCellValue(gridView.FocusedRowHandle, "Id");
                e.Appearance.BackColor = Equals(id, focusId) ? Color.LightBlue : Color.White;
            }
        }

        /// <summary>
        /// Applies the same coloring rules as GridViewTarget_RowCellStyle, but reads
        /// SampleDataTable.
        /// </summary>
        private void GridViewSample_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView == null)
                return;

            if (e.Column.FieldName == "RGB")
            {
                var row = _viewModel.UiState.SampleDataTable.Rows[e.RowHandle];
                int r = (int)double.Parse(row.Field<string>("R")!);
                int g = (int)double.Parse(row.Field<string>("G")!);
                int b = (int)double.Parse(row.Field<string>("B")!);
                e.Appearance.BackColor = Color.FromArgb(r, g, b);
            }
            else if (gridView.FocusedRowHandle == e.RowHandle)
            {
                e.Appearance.BackColor = e.Column.FieldName != "Name"
                    ? Color.CadetBlue
                    : Color.LightBlue;
            }
            else if (gridView.FocusedRowHandle > -1 && e.RowHandle > -1)// 似乎只能通过这样禁用分组标签颜色修改
            {
                var id = gridView.GetRowCellValue(e.RowHandle, "Id");
                var focusId = gridView.GetRowCellValue(gridView.FocusedRowHandle, "Id");
                e.Appearance.BackColor = Equals(id, focusId) ? Color.LightBlue : Color.White;
            }
        }

        /// <summary>
        /// Only Name cells merge, and only when both rows share an Id and the same Name value. Two
        /// rows with Id "3" and Name "A" merge, but equal names with different Ids stay apart.
        /// Setting Handled overrides the grid's own merge logic, so no other column ever merges.
        /// </summary>
        private void GridViewTarget_CellMerge(object sender, CellMergeEventArgs e)
        {
            if (e.Column.FieldName == "Name")
            {
                var id1 = _viewModel.UiState.TargetDataTable.Rows[e.RowHandle1].Field<string>("Id");
                var id2 = _viewModel.UiState.TargetDataTable.Rows[e.RowHandle2].Field<string>("Id");
                e.Merge = id1 == id2 && Equals(e.CellValue1, e.CellValue2);
                e.Handled = true;
            }
            else
            {
                e.Merge = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the same merge rule as GridViewTarget_CellMerge, but reads Ids from
        /// SampleDataTable.
        /// </summary>
        private void GridViewSample_CellMerge(object sender, CellMergeEventArgs e)
        {
            if (e.Column.FieldName == "Name")
            {
                var id1 = _viewModel.UiState.SampleDataTable.Rows[e.RowHandle1].Field<string>("Id");
                var id2 = _viewModel.UiState.SampleDataTable.Rows[e.RowHandle2].Field<string>("Id");
                e.Merge = id1 == id2 && Equals(e.CellValue1, e.CellValue2);
                e.Handled = true;
            }
            else
            {
                e.Merge = false;
                e.Handled = true;
            }
        }

        #endregion

        #region 数据可视化界面
        /// <summary>
        /// Passes the picture box's new pixel size to the view model on every resize.
        /// </summary>
        private void PictureBoxLabColorDiff_Resize(object sender, EventArgs e)
        {
            _viewModel.ChangeLabColorDiffImageSize(pictureBoxLabColorDiff.Width, pictureBoxLabColorDiff.Height);
        }

        /// <summary>
        /// Passes the new pixel size of the Lab chroma box to the view model on every resize.
        /// </summary>
        private void PictureBoxLabCh_Resize(object sender, EventArgs e)
        {
            _viewModel.ChangeLabChImageSize(pictureBoxLabCh.Width, pictureBoxLabCh.Height);
        }

        /// <summary>
        /// Passes the new pixel size of the XY box to the view model on every resize.
        /// </summary>
        private void PictureBoxXY_Resize(object sender, EventArgs e)
        {
            _viewModel.ChangeXYImageSize(pictureBoxXY.Width, pictureBoxXY.Height);
        }
        #endregion

        #region Bar
        private void BarLargeButtonItemAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormShowHelper.ShowDialog(new FormAbout(), FormBorderStyle.FixedDialog);
        }

        /// <summary>
        /// The version check runs on a pool thread while this handler waits for its result. The
        /// versions it returns are handed to the update dialog.
        /// </summary>
        private void BarLargeButtonItemCheckNewVersion_ItemClick(object sender, ItemClickEventArgs e)
        {
            var ret = Task.Run(() =>
            {
                var check = _viewModel.CheckVersionUpdate(out var versions, true);
                return (check, versions);
            }).Result;

            if (ret.check)
            {
                try
                {
                    // Errors raised while creating or showing the update dialog are reported in a
                    // message box instead of leaving the handler.
                    FormShowHelper.ShowDialog(new FormUpdate(ret.versions), FormBorderStyle.FixedDialog);

                }
                catch (Exception ex)
                {
                    FormShowHelper.ShowMessage($"CheckVersionUpdate fail: {ex.Message}", "", new DialogResult[] { DialogResult.OK }, 0, this);
                }
            }
            else
            {
                // When the check returns false, only a localized notice is shown.
                FormShowHelper.ShowMessage("已经是最新版本".ToMultiLanguage(), "", new DialogResult[] { DialogResult.OK }, 0, this);
            }
        }

        private void BarStaticItemConnectionStatus_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowDeviceConnect();
        }

        /// <summary>
        /// The Open and Open Project buttons both call OpenProject.
        /// </summary>
        private void BarLargeButtonItemOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenProject();
        }

        /// <summary>
        /// The Save and Save Project buttons both call SaveProject.
        /// </summary>
        private void BarLargeButtonItemSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveProject();
        }

        private void BarLargeButtonItemCreateProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateProject();
        }

        private void BarLargeButtonItemOpenProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenProject();
        }

        private void BarLargeButtonItemSaveProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveProject();
        }

        /// <summary>
        /// Offers .project and .xlsx filters and passes only the chosen path to SaveProject.
        /// Cancelling the dialog saves nothing.
        /// </summary>
        private void BarLargeButtonItemSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            var dialog = new SaveFileDialog { Filter = $"Project(*.project)|*.project|Excel(*.xlsx)|*.xlsx" };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _viewModel.SaveProject(dialog.FileName);
            }
        }

        /// <summary>
        /// The input dialog returns the entered text through its callback. Null or empty text
        /// creates no item.
        /// </summary>
        private void BarLargeButtonItemCreateItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormShowHelper.ShowDialog(new FormInput(v =>
            {
                if (string.IsNullOrEmpty(v))
                    return;

                _viewModel.CreateItem(v);
            })
            { Title = "创建项目".ToMultiLanguage(), Summary = "项目xxx".ToMultiLanguage() }, FormBorderStyle.FixedDialog);

        }

        /// <summary>
        /// Runs the black calibration routine.
        /// </summary>
        private void BarLargeButtonItemBlackCalibration_ItemClick(object sender, ItemClickEventArgs e)
        {
            BlackCalibration();
        }

        /// <summary>
        /// Runs the white calibration routine.
        /// </summary>
        private void BarLargeButtonItemWhiteCalibration_ItemClick(object sender, ItemClickEventArgs e)
        {
            WhiteCalibration();
        }


        #region 除新建项目、校准的其他按钮

        /// <summary>
        /// In Average mode, the averaging dialog collects the readings, and its callback adds the
        /// result as target data. Every other mode measures the target directly.
        /// </summary>
        private async void BarLargeButtonItemMeasureTarget_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_viewModel.MeasureType == EnumMeasureType.Average)
            {
                FormShowHelper.ShowDialog(new FormAverageMeasure(measureResult =>
                {
                    _viewModel.AddTargetMeasureResult(measureResult);
                }), FormBorderStyle.FixedDialog);
            }
            else
            {
                _viewModel.MeasureTarget();
            }
        }

        /// <summary>
        /// Nothing happens unless CheckMeasureSampleEnable allows it. The measure type then decides
        /// the path: a single awaited measurement, an averaging dialog, or continuous measuring.
        /// </summary>
        private async void BarLargeButtonItemMeasureSample_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!_viewModel.CheckMeasureSampleEnable())
                return;
            
            switch (_viewModel.MeasureType)
            {
                case EnumMeasureType.Single:
                    await _viewModel.MeasureSample();
                    break;
                case EnumMeasureType.Average:
                    FormShowHelper.ShowDialog(new FormAverageMeasure(measureResult =>
                    {
                        // Averaged sample results are added with null as the second argument.
                        _viewModel.AddSampleMeasureResult(measureResult, null);
                    }), FormBorderStyle.FixedDialog);
                    break;
                case EnumMeasureType.Continuous:
                    // In Continuous mode the same button toggles: while measuring it stops,
                    // otherwise it opens the dialog whose callback starts continuous measuring.
                    if (_viewModel.UiState.IsMeasuring)
                    {
                        _viewModel.StopContinueMeasureSample();
                    }
                    else
                    {
                        FormShowHelper.ShowDialog(new FormContinueMeasure(() =>
                        {
                            _viewModel.ContinueMeasureSample();
                        }), FormBorderStyle.FixedDialog);
                    }
                    break;
            }

        }

        /// <summary>
        /// Opens the same device connection dialog as clicking the connection status item.
        /// </summary>
        private void BarLargeButtonItemConnectDevice_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowDeviceConnect();
        }

        #endregion

        #endregion
    }
}
