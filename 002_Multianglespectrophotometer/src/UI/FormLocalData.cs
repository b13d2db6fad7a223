/*
 * Shows the color records of a local database file in a paged, read-only grid, where the user can
 * filter by name and date range, open or create a database file, and pass the focused record back
 * to the caller. All query, paging and selection state lives in a ViewModelLocalData. Control
 * events forward user input to it, and the callback registered in InitData copies changed UiState
 * properties back into the controls by property name. The caller supplies callbacks to call out a
 * record as target or sample, or to download it to the device, and each returns whether this
 * window should close. In picker mode (isSelectTarget) those buttons and the context-menu items
 * are hidden, and a double-click hands the focused record to onSelectTarget instead.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Tool;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Globalization;

namespace Multi_angle_spectrophotometer.UI
{
    /// <summary>
    /// 本地数据
    /// </summary>
    public partial class FormLocalData : BaseForm
    {
        /// <summary>
        /// Caller callbacks that receive the focused record. The detail-dialog wrappers read a true
        /// result as "close this window too"; a null callback makes its action do nothing.
        /// </summary>
        private readonly Func<LocalColor, bool> _callOutAsTarget;
        private readonly Func<LocalColor, bool> _callOutAsSample;
        private readonly Func<LocalColor, bool> _downloadToDevice;
        /// <summary>
        /// Selects picker mode in InitView, which hides the action buttons and both context-menu
        /// items.
        /// </summary>
        private readonly bool _isSelectTarget;
        /// <summary>
        /// When set, a left double-click on a data row passes the focused record here and closes
        /// the window, in place of opening the detail dialog.
        /// </summary>
        private readonly Action<LocalColor> _onSelectTarget;
        private readonly ViewModelLocalData _viewModel = new ViewModelLocalData();
        
        /// <summary>
        ///  本地数据
        /// </summary>
        /// <param name="isSelectTarget">是否为选择开样/标样</param>
        /// <param name="onSelectTarget">标样/试样控件调起选择样数据</param>
        public FormLocalData(Func<LocalColor, bool> callOutAsTarget = null, Func<LocalColor, bool> callOutAsSample = null,
            Func<LocalColor, bool> downloadToDevice = null, bool isSelectTarget = false, Action<LocalColor> onSelectTarget = null)
        {
            // Controls are created and the designer event handlers attached before the callbacks
            // are stored. This is safe because handlers read the fields only when events fire.
            InitializeComponent();
            _callOutAsTarget = callOutAsTarget;
            _callOutAsSample = callOutAsSample;
            _downloadToDevice = downloadToDevice;
            _isSelectTarget = isSelectTarget;
            _onSelectTarget = onSelectTarget;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        protected override void InitView()
        {
            base.InitView();

            // Every designer-set caption is replaced by the translated text from ToMultiLanguage,
            // so the designer strings only matter at design time.
            Text = "本地数据".ToMultiLanguage();
            groupControlDatabaseInfo.Text = "数据库信息".ToMultiLanguage();
            simpleButtonCreate.Text = "新建".ToMultiLanguage();
            simpleButtonOpen.Text = "打开".ToMultiLanguage();
            labelControlCurrentOpenDatabaseTitle.Text = "当前打开的数据库：".ToMultiLanguage();
            labelControlColorNameTitle.Text = "色彩名称".ToMultiLanguage();
            labelControlStartDateTitle.Text = "开始日期".ToMultiLanguage();
            labelControlEndDateTitle.Text = "截止日期".ToMultiLanguage();
            simpleButtonQuery.Text = "查询".ToMultiLanguage();
            simpleButtonDownloadToDevice.Text = "下载至仪器".ToMultiLanguage();
            simpleButtonCallOutAsTarget.Text = "调出为标样".ToMultiLanguage();
            simpleButtonCallOutAsSample.Text = "调出为试样".ToMultiLanguage();
            simpleButtonPrevPage.Text = "上一页".ToMultiLanguage();
            simpleButtonNextPage.Text = "下一页".ToMultiLanguage();
            labelControlJumpPage.Text = "跳转到第".ToMultiLanguage();
            labelControlJumpPage2.Text = "页".ToMultiLanguage();
            simpleButtonJumpPage.Text = "确定跳转".ToMultiLanguage();
            barButtonItemDetail.Caption = "查看详情".ToMultiLanguage();
            barButtonItemDelete.Caption = "删除".ToMultiLanguage();
            // These two values are copied once here. Later changes to them reach the controls
            // through the property-changed callback set up in InitData.
            labelControlColorLibName.Text = _viewModel.UiState.ColorLibFileName;
            spinEditJumpPage.Value = _viewModel.UiState.JumpPage;

            // Both branches set visibility explicitly, so each mode's layout is fixed whatever the
            // designer defaults are.
            if (_isSelectTarget)
            {
                simpleButtonDownloadToDevice.Visible = false;
                simpleButtonCallOutAsTarget.Visible = false;
                simpleButtonCallOutAsSample.Visible = false;
                barButtonItemDelete.Visibility = BarItemVisibility.Never;
                barButtonItemDetail.Visibility = BarItemVisibility.Never;
            }
            else
            {
                simpleButtonDownloadToDevice.Visible = true;
                simpleButtonCallOutAsTarget.Visible = true;
                simpleButtonCallOutAsSample.Visible = true;
                barButtonItemDelete.Visibility = BarItemVisibility.Always;
                barButtonItemDetail.Visibility = BarItemVisibility.Always;
            }
            
            InitGridView();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        protected override void InitData()
        {
            base.InitData();

            // Control.Invoke runs the message box on the UI thread and blocks the caller until it
            // returns, so the view model may raise messages from a worker thread.
            _viewModel.MessageAction = (content, title, buttons, delay) =>
            {
                Invoke(new Action(() => { FormShowHelper.ShowMessage(content, title, buttons, delay, this); }));
            };

            // Dispatch is by property-name string, so these case labels must match the names
            // UiState raises exactly; any other name is ignored.
            _viewModel.UiState.OnPropertyChanged += propertyName =>
            {
                switch (propertyName)
                {
                    case "DataTable":
                        // Assigning DataSource rebinds the grid to the new table, and Refresh
                        // repaints it.
                        gridControl.DataSource = _viewModel.UiState.DataTable;
                        gridControl.Refresh();
                        break;
                    case "RowSelectedIndex":
                        gridView.FocusedRowHandle = _viewModel.UiState.RowSelectedIndex;
                        break;
                    case "ColorLibFileName":
                        labelControlColorLibName.Text = _viewModel.UiState.ColorLibFileName;
                        break;
                    case "RecordCount":
                        // The count is formatted into the translated pattern; for example, a
                        // RecordCount of 42 gives "共42条记录" before translation.
                        labelControlRecordCount.Text = string.Format("共{0}条记录".ToMultiLanguage(), _viewModel.UiState.RecordCount);
                        break;
                    case "PageCount":
                    // PageCount and CurrentPage share one branch, so the label and both buttons
                    // stay consistent whichever of them changed. For example, page 1 of 3 shows
                    // "第1/3页" with Prev disabled and Next enabled, and page 3 of 3 disables Next.
                    case "CurrentPage":
                        labelControlPage.Text = string.Format("第{0}/{1}页".ToMultiLanguage(), _viewModel.UiState.CurrentPage, _viewModel.UiState.PageCount);
                        simpleButtonPrevPage.Enabled = _viewModel.UiState.CurrentPage > 1;
                        simpleButtonNextPage.Enabled = _viewModel.UiState.CurrentPage < _viewModel.UiState.PageCount;
                        break;
                    case "JumpPage":
                        spinEditJumpPage.Value = _viewModel.UiState.JumpPage;
                        break;
                }
            };

            // A loading overlay covers the blocking InitLoadColorLib call, which fills UiState and
            // so triggers the callback above.
            Popups.LoadingHelper.ShowLoading(this, "加载中...".ToMultiLanguage(), "");
            _viewModel.InitLoadColorLib();
            Popups.LoadingHelper.CloseLoading();
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitGridView()
        {
            // Each DisplayParams entry becomes one visible column: Name is the caption and Key is
            // the field name, which must match a DataTable column. The column position comes from
            // the entry's index, and the minimum width is 120. Clearing first keeps repeated calls
            // from doubling the columns.
            var columns = _viewModel.UiState.DisplayParams.Select((v, i) => new DevExpress.XtraGrid.Columns.GridColumn
            {
                Caption = v.Name,
                FieldName = v.Key,
                Visible = true,
                VisibleIndex = i,
                MinWidth = 120,
            }).ToArray();
            gridView.Columns.Clear();
            gridView.Columns.AddRange(columns);
        }

        #region 表格事件

        /// <summary>
        /// 表格右键菜单
        /// </summary>
        private void GridControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right-click opens the Detail/Delete menu, and never on an empty table, so
            // those items always have a record to act on. The click point is converted to screen
            // coordinates for ShowPopup.
            if (e.Button == MouseButtons.Right)
            {
                if (_viewModel.UiState.DataTable.Rows.Count == 0)
                {
                    return;
                }
                var point = gridControl.PointToScreen(e.Location);
                popupMenu.ShowPopup(point);
            }
        }

        /// <summary>
        /// 双击选中行数据
        /// </summary>
        private void GridControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double-click is ignored on an empty table. Otherwise the branch depends on
            // whether onSelectTarget was supplied, not on _isSelectTarget.
            if (e.Button == MouseButtons.Left)
            {
                if (_viewModel.UiState.DataTable.Rows.Count == 0)
                {
                    return;
                }
                if (_onSelectTarget != null)
                {
                    _onSelectTarget(_viewModel.SelectLocalColor);
                    Close();
                }
                else
                {
                    // Each wrapper calls the matching caller callback, treating a null callback as
                    // false. If the callback returns true, this window closes as well, and the
                    // result goes back to the detail dialog.
                    FormShowHelper.ShowDialog(new FormLocalColorDetail(_viewModel.SelectLocalColor, color =>
                    {
                        bool isClose = _callOutAsTarget?.Invoke(color) ?? false;
                        if (isClose)
                        {
                            Close();
                        }
                        return isClose;
                    }, color =>
                    {
                        bool isClose = _callOutAsSample?.Invoke(color) ?? false;
                        if (isClose)
                        {
                            Close();
                        }
                        return isClose;
                    }, color =>
                    {
                        bool isClose = _downloadToDevice?.Invoke(color) ?? false;
                        if (isClose)
                        {
                            Close();
                        }
                        return isClose;
                    }));
                }
            }
        }

        /// <summary>
        /// 合并单元格
        /// </summary>
        private void GridView_CellMerge(object sender, CellMergeEventArgs e)
        {
            // Only the Name column merges adjacent cells, and only when their values are equal
            // (Equals also compares boxed values and nulls). Setting Handled replaces the grid's
            // default merge test for every column.
            if (e.Column.FieldName == "Name")
            {
                e.Merge = Equals(e.CellValue1, e.CellValue2);
            }
            else
            {
                e.Merge = false;
            }
            e.Handled = true;
        }

        /// <summary>
        /// 设置选中行背景颜色
        /// </summary>
        private void GridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The new handle goes to the view model, and the grid is then refreshed so that
            // RowCellStyle repaints each row against the new focus.
            _viewModel.ChangeRowSelectedIndex(e.FocusedRowHandle);
            (sender as GridView)?.RefreshData();
        }

        /// <summary>
        /// 控制单元格样式
        /// </summary>
        private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (!(sender is GridView view))
            {
                return;
            }

            // Cells in the RGB column are painted with the record's own color. The row's
            // MeasureMode text is matched by its Description to an EnumColorAngle, and the R, G
            // and B strings for that angle are parsed and truncated, so "127.8" becomes 127. Each
            // value must lie between 0 and 255, or Color.FromArgb throws.
            if (e.Column.FieldName == "RGB")
            {
                var color = _viewModel.GetSelectLocalColor(e.RowHandle);
                if (color != null)
                {
                    var measureMode = _viewModel.UiState.DataTable.Rows[e.RowHandle].Field<string>("MeasureMode");
                    ColorCalculation.EnumColorAngle angle = (ColorCalculation.EnumColorAngle)EnumEx.ParseDescription(typeof(ColorCalculation.EnumColorAngle), measureMode);
                    int r = (int)double.Parse(color.CalculateResults[angle]["R"]);
                    int g = (int)double.Parse(color.CalculateResults[angle]["G"]);
                    int b = (int)double.Parse(color.CalculateResults[angle]["B"]);
                    e.Appearance.BackColor = Color.FromArgb(r, g, b);
                }
            }
            else
            {
                // In other columns, the focused row is CadetBlue except for its Name cell, which
                // is LightBlue. Other rows with the same Name as the focused row turn LightBlue
                // and the rest turn White; for example, if the focused row's Name is "A", every
                // other "A" row is LightBlue. The > -1 checks skip this when no row is focused and
                // for negative special row handles.
                if (gridView.FocusedRowHandle == e.RowHandle)
                {
                    e.Appearance.BackColor = e.Column.FieldName != "Name" ? Color.CadetBlue : Color.LightBlue;
                }
                else if(gridView.FocusedRowHandle > -1 && e.RowHandle > -1)
                {
                    var currentName = gridView.GetRowCellValue(e.RowHandle, "Name");
                    var focusName = gridView.GetRowCellValue(gridView.FocusedRowHandle, "Name");
                    e.Appearance.BackColor = Equals(currentName, focusName) ? Color.LightBlue : Color.White;
                }
            }
        }

        #endregion

        #region 按钮事件

        private void SimpleButtonCreate_Click(object sender, EventArgs e)
        {
            // The dialog lists *.db files and starts in the current library folder. Cancelling
            // leaves everything as it was; otherwise the full chosen path goes to
            // CreateLocalColorLib.
            var saveFileDialog = new SaveFileDialog
            {
                Filter = "本地色彩库".ToMultiLanguage() + @"|*.db",
                Title = "新建色彩库".ToMultiLanguage(),
                InitialDirectory = _viewModel.UiState.ColorLibFilePath
            };
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var fileName = saveFileDialog.FileName;
            _viewModel.CreateLocalColorLib(fileName);
        }

        private void SimpleButtonOpen_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter = "本地色彩库".ToMultiLanguage() + @"|*.db",
                Title = "打开色彩库".ToMultiLanguage(),
                InitialDirectory = _viewModel.UiState.ColorLibFilePath
            };
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var fileName = openFileDialog.FileName;
            // This loading overlay is attached to ParentForm, while the one in InitData is
            // attached to this form.
            Popups.LoadingHelper.ShowLoading(ParentForm, "加载中...".ToMultiLanguage(), "");
            _viewModel.OpenLocalColorLib(fileName);
            Popups.LoadingHelper.CloseLoading();
        }

        private void SimpleButtonQuery_Click(object sender, EventArgs e)
        {
            // In this form, a query runs only from this button; the filter fields just store their
            // values.
            _viewModel.Query();
        }

        private void SimpleButtonPrevPage_Click(object sender, EventArgs e)
        {
            _viewModel.PrevPage();
        }

        private void SimpleButtonNextPage_Click(object sender, EventArgs e)
        {
            _viewModel.NextPage();
        }

        private void SimpleButtonJumpPage_Click(object sender, EventArgs e)
        {
            // The spin editor keeps the value as a whole number from 1 to 999999, so the cast to
            // int loses nothing.
            _viewModel.JumpPage((int)spinEditJumpPage.Value);
        }
        #endregion

        #region UI操作
        private void TextEditQueryName_EditValueChanged(object sender, EventArgs e)
        {
            // Each edit sends the current text to the view model as the name filter.
            _viewModel.ChangeQueryName(textEditQueryName.Text);
        }

        private void DateEditQueryStartTime_DateTimeChanged(object sender, EventArgs e)
        {
            _viewModel.ChangeQueryStartTime(dateEditQueryStartTime.DateTime);
        }

        private void DateEditQueryEndTime_DateTimeChanged(object sender, EventArgs e)
        {
            _viewModel.ChangeQueryEndTime(dateEditQueryEndTime.DateTime);
        }
        #endregion

        private void SimpleButtonDownloadToDevice_Click(object sender, EventArgs e)
        {
            // Nothing is sent while no device is connected. The callback's result is discarded
            // here, so this window stays open whatever it returns.
            if (!_viewModel.IsDeviceConnected)
            {
                FormShowHelper.ShowMessage("请先连接仪器".ToMultiLanguage());
                return;
            }
            _downloadToDevice?.Invoke(_viewModel.SelectLocalColor);
        }

        private void SimpleButtonCallOutAsTarget_Click(object sender, EventArgs e)
        {
            // As with download, the result is ignored and the window stays open. Picker mode hides
            // this button and the sample one.
            _callOutAsTarget?.Invoke(_viewModel.SelectLocalColor);
        }

        private void SimpleButtonCallOutAsSample_Click(object sender, EventArgs e)
        {
            _callOutAsSample?.Invoke(_viewModel.SelectLocalColor);
        }

        private void BarButtonItemDetail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This is the same detail dialog as a double-click opens outside picker mode. A null
            // callback returns false, and a true result closes this window.
            FormShowHelper.ShowDialog(new FormLocalColorDetail(_viewModel.SelectLocalColor, colorInfo =>
            {
                if(_callOutAsTarget == null)
                {
                    return false;
                }
                var isClose = _callOutAsTarget(colorInfo);
                if (isClose)
                {
                    Close();
                    return true;
                }
                return false;
            }, colorInfo =>
            {
                if(_callOutAsSample == null)
                {
                    return false;
                }
                var isClose = _callOutAsSample(colorInfo);
                if (isClose)
                {
                    Close();
                    return true;
                }
                return false;
            }, color =>
            {
                if (_downloadToDevice == null)
                {
                    return false;
                }
                bool isClose = _downloadToDevice(color);
                if (isClose)
                {
                    Close();
                    return true;
                }
                return false;
            }));
        }

        private void BarButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The confirmation has OK and Cancel buttons with a delay of 0; only OK deletes the
            // focused record.
            if (FormShowHelper.ShowMessage("确定要删除选中数据?".ToMultiLanguage(), "提示".ToMultiLanguage(), new DialogResult[] { DialogResult.OK, DialogResult.Cancel }, 0, this) == DialogResult.OK)
            {
                _viewModel.DeleteSelectLocalColor();
            }
        }
    }
}
