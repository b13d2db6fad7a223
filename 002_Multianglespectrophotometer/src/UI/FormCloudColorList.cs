/*
 * Shows a paged list of cloud color records in a DevExpress grid, with name and date filters,
 * deletion, and actions that hand the selected record to callbacks supplied by the caller. Control
 * events go to a ViewModelCloudColorList. InitData subscribes to the view model's UiState
 * notifications, which push the data table, focused row, record count and page labels back into
 * the controls, and then calls LoadData. Cell merging and row styling read the "Id" column of the
 * shared DataTable, so rows of one record merge their Name cell and highlight together. A
 * double-click opens a detail form whose actions use the same callbacks.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Globalization;
using Popups;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Multi_angle_spectrophotometer.Data.Entity;
using System.Data;
using System.Drawing;

namespace Multi_angle_spectrophotometer.UI
{
	public class FormCloudColorList : BaseForm
	{
		private readonly ViewModelCloudColorList _viewModel;
		/// <summary>
		/// Optional callbacks. A null callback makes its button do nothing. A true result means the
		/// action succeeded, and in the detail path that also closes this list.
		/// </summary>
		private readonly Func<CloudColor, bool> _callOutAsTarget;
		private readonly Func<CloudColor, bool> _callOutAsSample;
		private readonly Func<CloudColor, bool> _downloadToDevice;
		private CloudColorLib _cloudColorLib;

		/// <summary>
		/// When true, the delete button is disabled in InitView.
		/// </summary>
		private bool _isPublic;

		private IContainer components;
		private StackPanel stackPanel2;
		private LabelControl labelControlColorNameTitle;
		private TextEdit textEditQueryName;
		private LabelControl labelControlStartDateTitle;
		private DateEdit dateEditQueryStartTime;
		private LabelControl labelControlEndDateTitle;
		private DateEdit dateEditQueryEndTime;
		private SimpleButton simpleButtonQuery;
		private SimpleButton simpleButtonDownloadToDevice;
		private SimpleButton simpleButtonCallOutAsTarget;
		private SimpleButton simpleButtonCallOutAsSample;
		private GridControl gridControl;
		private GridView gridView;
		private StackPanel stackPanel3;
		private SimpleButton simpleButtonJumpPage;
		private LabelControl labelControlJumpPage2;
		private SpinEdit spinEditJumpPage;
		private LabelControl labelControlJumpPage;
		private SimpleButton simpleButtonNextPage;
		private LabelControl labelControlPage;
		private SimpleButton simpleButtonPrevPage;
		private LabelControl labelControlRecordCount;
		private SimpleButton simpleButtonDelete;

		/// <summary>
		/// InitializeComponent runs first so the controls exist before any view setup. The color
		/// library is handed only to the view model.
		/// </summary>
		public FormCloudColorList(CloudColorLib cloudColorLib, bool isPublic, Func<CloudColor, bool> callOutAsTarget = null, Func<CloudColor, bool> callOutAsSample = null, Func<CloudColor, bool> downloadToDevice = null)
		{
			InitializeComponent();
			_viewModel = new ViewModelCloudColorList(cloudColorLib);
			_isPublic = isPublic;
			_callOutAsTarget = callOutAsTarget;
			_callOutAsSample = callOutAsSample;
			_downloadToDevice = downloadToDevice;
		}

		protected override void InitView()
		{
			base.InitView();
			Text = MultiLanguage.ToMultiLanguage("色彩列表");
			labelControlColorNameTitle.Text = MultiLanguage.ToMultiLanguage("色彩名称");
			labelControlStartDateTitle.Text = MultiLanguage.ToMultiLanguage("开始日期");
			labelControlEndDateTitle.Text = MultiLanguage.ToMultiLanguage("截止日期");
			simpleButtonQuery.Text = MultiLanguage.ToMultiLanguage("查询");
			simpleButtonDownloadToDevice.Text = MultiLanguage.ToMultiLanguage("下载至仪器");
			simpleButtonCallOutAsTarget.Text = MultiLanguage.ToMultiLanguage("调出为标样");
			simpleButtonCallOutAsSample.Text = MultiLanguage.ToMultiLanguage("调出为试样");
			simpleButtonPrevPage.Text = MultiLanguage.ToMultiLanguage("上一页");
			simpleButtonNextPage.Text = MultiLanguage.ToMultiLanguage("下一页");
			labelControlJumpPage.Text = MultiLanguage.ToMultiLanguage("跳转到第");
			labelControlJumpPage2.Text = MultiLanguage.ToMultiLanguage("页");
			simpleButtonJumpPage.Text = MultiLanguage.ToMultiLanguage("确定跳转");
			simpleButtonDelete.Text = MultiLanguage.ToMultiLanguage("删除");
			simpleButtonDelete.Enabled = !_isPublic;
			labelControlRecordCount.Text = string.Format(MultiLanguage.ToMultiLanguage("共{0}条记录"), _viewModel.UiState.RecordCount);
			labelControlPage.Text = string.Format(MultiLanguage.ToMultiLanguage("第{0}/{1}页"), _viewModel.UiState.CurrentPage, _viewModel.UiState.PageCount);
			spinEditJumpPage.Value = _viewModel.UiState.JumpPage;
			InitGridView();
		}

		protected override void InitData()
		{
			base.InitData();
			// Invoke runs the message box on the UI thread, so the view model can raise it from a
			// worker thread; the caller waits until it finishes.
			_viewModel.MessageAction = (string content, string title, DialogResult[] buttons, int delay) =>
			{
				Invoke(new Action(() => FormShowHelper.ShowMessage(content, title, buttons, delay, this)));
			};
			// Item1 shows or hides the loading overlay, and the other tuple items are passed to
			// ShowLoading in the order Item2, Item4, Item3.
			_viewModel.UiState.Loading.OnChanged += (loading) =>
			{
				Invoke(new Action(() =>
				{
					if (loading.Item1)
					{
						LoadingHelper.ShowLoading(this, "", loading.Item2, loading.Item4, loading.Item3);
					}
					else
					{
						LoadingHelper.CloseLoading();
					}
				}));
			};
			// Unlike the two handlers above, this one updates controls directly on whichever
			// thread raises the notification.
			_viewModel.UiState.OnPropertyChanged += (string propertyName) =>
			{
				switch (propertyName)
				{
					case nameof(_viewModel.UiState.DataTable):
						gridControl.DataSource = _viewModel.UiState.DataTable;
						gridControl.Refresh();
						break;
					case nameof(_viewModel.UiState.RowSelectedIndex):
						gridView.FocusedRowHandle = _viewModel.UiState.RowSelectedIndex;
						break;
					case nameof(_viewModel.UiState.RecordCount):
						labelControlRecordCount.Text = string.Format(MultiLanguage.ToMultiLanguage("共{0}条记录"), _viewModel.UiState.RecordCount);
						break;
					case nameof(_viewModel.UiState.PageCount):
					case nameof(_viewModel.UiState.CurrentPage):
						labelControlPage.Text = string.Format(MultiLanguage.ToMultiLanguage("第{0}/{1}页"), _viewModel.UiState.CurrentPage, _viewModel.UiState.PageCount);
						// For example, on page 1 of 3 Previous is disabled and Next is enabled,
						// while on page 3 of 3 Next is disabled.
						simpleButtonPrevPage.Enabled = _viewModel.UiState.CurrentPage > 1;
						simpleButtonNextPage.Enabled = _viewModel.UiState.CurrentPage < _viewModel.UiState.PageCount;
						break;
					case nameof(_viewModel.UiState.JumpPage):
						spinEditJumpPage.Value = _viewModel.UiState.JumpPage;
						break;
				}
			};
			// Loading starts only after all subscriptions exist, so the first results reach the
			// grid and labels.
			_viewModel.LoadData();
		}

		private void InitGridView()
		{
			// Builds one column per display parameter: its Key is the DataTable field it binds to,
			// and its list position sets the column order.
			var columns = _viewModel.UiState.DisplayParams.Select((v, i) => new GridColumn
			{
				Caption = v.Name,
				FieldName = v.Key,
				Visible = true,
				VisibleIndex = i,
				MinWidth = 120
			}).ToArray();
			// Columns are cleared first so that building them again does not duplicate them.
			gridView.Columns.Clear();
			gridView.Columns.AddRange(columns);
		}

		/// <summary>
		/// Handled = true replaces the grid's default merging. Only Name cells merge, and only when
		/// the adjacent rows share an Id and the same name. Row handles index DataTable rows
		/// directly, which works because sorting and filtering are turned off in
		/// InitializeComponent.
		/// </summary>
		private void GridView_CellMerge(object sender, CellMergeEventArgs e)
		{
			if (e.Column.FieldName == "Name")
			{
				var id1 = _viewModel.UiState.DataTable.Rows[e.RowHandle1].Field<string>("Id");
				var id2 = _viewModel.UiState.DataTable.Rows[e.RowHandle2].Field<string>("Id");
				e.Merge = id1 == id2 && object.Equals(e.CellValue1, e.CellValue2);
				e.Handled = true;
			}
			else
			{
				e.Merge = false;
				e.Handled = true;
			}
		}

		private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			if (!(sender is GridView view))
				return;

			// The RGB cell is filled with the record's own color; each channel string is parsed as
			// a double and truncated, so "128.7" becomes 128.
			if (e.Column.FieldName == "RGB")
			{
				var row = _viewModel.UiState.DataTable.Rows[e.RowHandle];
				var r = (int)double.Parse(row.Field<string>("R"));
				var g = (int)double.Parse(row.Field<string>("G"));
				var b = (int)double.Parse(row.Field<string>("B"));
				e.Appearance.BackColor = Color.FromArgb(r, g, b);
			}
			else
			{
				// On the focused row, the Name cell is light blue and the other cells are cadet
				// blue.
				if (view.FocusedRowHandle == e.RowHandle)
				{
					e.Appearance.BackColor = e.Column.FieldName == "Name" ? Color.LightBlue : Color.CadetBlue;
					return;
				}

				// Every other row sharing the focused row's Id turns light blue and the rest turn
				// white, so all rows of one record stand out. Negative handles, including the
				// no-focus case, are skipped.
				if (view.FocusedRowHandle > -1 && e.RowHandle > -1)
				{
					var rowHandleId = view.GetRowCellValue(e.RowHandle, "Id");
					var traverseRowHandleId = view.GetRowCellValue(view.FocusedRowHandle, "Id");
					e.Appearance.BackColor = object.Equals(rowHandleId, traverseRowHandleId) ? Color.LightBlue : Color.White;
				}
			}
		}

		private void GridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			var view = sender as GridView;
			if (view == null)
				return;

			// RefreshData makes RowCellStyle run again for every row, so the highlighted group
			// follows the new focus.
			_viewModel.ChangeRowIndex(e.FocusedRowHandle);
			view.RefreshData();
		}

		private void GridControl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only a left double-click on a non-empty grid opens the detail form, and
			// NavigateToDetail still returns when nothing is selected.
			if (e.Button == MouseButtons.Left && gridView.RowCount > 0)
			{
				NavigateToDetail();
			}
		}

		private void TextEditQueryName_EditValueChanged(object sender, EventArgs e)
		{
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
			// The spin edit allows only integers from 1 to 999999, so the cast keeps the value
			// exactly.
			_viewModel.JumpPage((int)spinEditJumpPage.Value);
		}

		private void SimpleButtonQuery_Click(object sender, EventArgs e)
		{
			_viewModel.Query();
		}

		private void SimpleButtonDownloadToDevice_Click(object sender, EventArgs e)
		{
			// The connection check comes before the callback. SelectedColor is passed as it is,
			// even when null.
			if (!_viewModel.IsDeviceConnected)
			{
				FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("请先连接仪器"));
				return;
			}

			_downloadToDevice?.Invoke(_viewModel.SelectedColor);
		}

		private void SimpleButtonCallOutAsTarget_Click(object sender, EventArgs e)
		{
			_callOutAsTarget?.Invoke(_viewModel.SelectedColor);
		}

		private void SimpleButtonCallOutAsSample_Click(object sender, EventArgs e)
		{
			_callOutAsSample?.Invoke(_viewModel.SelectedColor);
		}

		private void SimpleButtonDelete_Click(object sender, EventArgs e)
		{
			var color = _viewModel.SelectedColor;
			if (color == null)
			{
				return;
			}

			// Deletes only when the user answers Yes.
			if (FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("确定要删除选中数据?"), MultiLanguage.ToMultiLanguage("提示"), new[] { DialogResult.Yes, DialogResult.No }) == DialogResult.Yes)
				_viewModel.Delete(color);
		}

		private void NavigateToDetail()
		{
			var selectedColor = _viewModel.SelectedColor;
			if (selectedColor == null)
			{
				return;
			}

			// Wraps the target, sample and download callbacks, in that order. Each wrapper reads
			// its field when it is called, returns false when there is no callback or the callback
			// fails, and on success closes this list as well.
			var form = new FormCloudColorDetail(selectedColor, color =>
			{
				var method = _callOutAsTarget;
				if (method == null)
				{
					return false;
				}

				if (method(color))
				{
					Close();
					return true;
				}

				return false;
			}, color =>
			{
				var method = _callOutAsSample;
				if (method == null)
				{
					return false;
				}

				if (method(color))
				{
					Close();
					return true;
				}

				return false;
			}, color =>
			{
				var method = _downloadToDevice;
				if (method == null)
				{
					return false;
				}

				if (method(color))
				{
					Close();
					return true;
				}

				return false;
			});
			// Opens the detail form modally, so this list waits until it closes.
			FormShowHelper.ShowDialog(form);
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components container before the base form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the events. The grid is read-only with filtering and sorting
		/// off, which keeps its row handles equal to DataTable row indexes. The bottom panel lays
		/// out right to left, so controls added first appear furthest right.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(FormCloudColorList));
			stackPanel2 = new StackPanel();
			labelControlColorNameTitle = new LabelControl();
			textEditQueryName = new TextEdit();
			labelControlStartDateTitle = new LabelControl();
			dateEditQueryStartTime = new DateEdit();
			labelControlEndDateTitle = new LabelControl();
			dateEditQueryEndTime = new DateEdit();
			simpleButtonQuery = new SimpleButton();
			simpleButtonDownloadToDevice = new SimpleButton();
			simpleButtonCallOutAsTarget = new SimpleButton();
			simpleButtonCallOutAsSample = new SimpleButton();
			simpleButtonDelete = new SimpleButton();
			gridControl = new GridControl();
			gridView = new GridView();
			stackPanel3 = new StackPanel();
			simpleButtonJumpPage = new SimpleButton();
			labelControlJumpPage2 = new LabelControl();
			spinEditJumpPage = new SpinEdit();
			labelControlJumpPage = new LabelControl();
			simpleButtonNextPage = new SimpleButton();
			labelControlPage = new LabelControl();
			simpleButtonPrevPage = new SimpleButton();
			labelControlRecordCount = new LabelControl();
			((ISupportInitialize)stackPanel2).BeginInit();
			stackPanel2.SuspendLayout();
			((ISupportInitialize)textEditQueryName.Properties).BeginInit();
			((ISupportInitialize)dateEditQueryStartTime.Properties).BeginInit();
			((ISupportInitialize)dateEditQueryStartTime.Properties.CalendarTimeProperties).BeginInit();
			((ISupportInitialize)dateEditQueryEndTime.Properties).BeginInit();
			((ISupportInitialize)dateEditQueryEndTime.Properties.CalendarTimeProperties).BeginInit();
			((ISupportInitialize)gridControl).BeginInit();
			((ISupportInitialize)gridView).BeginInit();
			((ISupportInitialize)stackPanel3).BeginInit();
			stackPanel3.SuspendLayout();
			((ISupportInitialize)spinEditJumpPage.Properties).BeginInit();
			SuspendLayout();
			// 
			// stackPanel2
			// 
			stackPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			stackPanel2.Controls.Add(labelControlColorNameTitle);
			stackPanel2.Controls.Add(textEditQueryName);
			stackPanel2.Controls.Add(labelControlStartDateTitle);
			stackPanel2.Controls.Add(dateEditQueryStartTime);
			stackPanel2.Controls.Add(labelControlEndDateTitle);
			stackPanel2.Controls.Add(dateEditQueryEndTime);
			stackPanel2.Controls.Add(simpleButtonQuery);
			stackPanel2.Controls.Add(simpleButtonDownloadToDevice);
			stackPanel2.Controls.Add(simpleButtonCallOutAsTarget);
			stackPanel2.Controls.Add(simpleButtonCallOutAsSample);
			stackPanel2.Controls.Add(simpleButtonDelete);
			stackPanel2.Location = new Point(12, 12);
			stackPanel2.Name = "stackPanel2";
			stackPanel2.Size = new Size(1183, 50);
			stackPanel2.TabIndex = 2;
			stackPanel2.UseSkinIndents = true;
			// 
			// labelControlColorNameTitle
			// 
			labelControlColorNameTitle.Appearance.Font = new Font("Tahoma", 12F);
			labelControlColorNameTitle.Appearance.Options.UseFont = true;
			labelControlColorNameTitle.AutoSizeMode = LabelAutoSizeMode.Horizontal;
			labelControlColorNameTitle.Location = new Point(23, 15);
			labelControlColorNameTitle.Margin = new Padding(12, 3, 12, 3);
			labelControlColorNameTitle.Name = "labelControlColorNameTitle";
			labelControlColorNameTitle.Size = new Size(64, 19);
			labelControlColorNameTitle.TabIndex = 0;
			labelControlColorNameTitle.Text = "色彩名称";
			// 
			// textEditQueryName
			// 
			textEditQueryName.Location = new Point(101, 14);
			textEditQueryName.Name = "textEditQueryName";
			textEditQueryName.Size = new Size(100, 20);
			textEditQueryName.TabIndex = 1;
			textEditQueryName.EditValueChanged += TextEditQueryName_EditValueChanged;
			// 
			// labelControlStartDateTitle
			// 
			labelControlStartDateTitle.Appearance.Font = new Font("Tahoma", 12F);
			labelControlStartDateTitle.Appearance.Options.UseFont = true;
			labelControlStartDateTitle.AutoSizeMode = LabelAutoSizeMode.Horizontal;
			labelControlStartDateTitle.Location = new Point(215, 15);
			labelControlStartDateTitle.Margin = new Padding(12, 3, 12, 3);
			labelControlStartDateTitle.Name = "labelControlStartDateTitle";
			labelControlStartDateTitle.Size = new Size(64, 19);
			labelControlStartDateTitle.TabIndex = 2;
			labelControlStartDateTitle.Text = "开始日期";
			// 
			// dateEditQueryStartTime
			// 
			dateEditQueryStartTime.EditValue = null;
			dateEditQueryStartTime.Location = new Point(293, 14);
			dateEditQueryStartTime.Name = "dateEditQueryStartTime";
			dateEditQueryStartTime.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			dateEditQueryStartTime.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			dateEditQueryStartTime.Size = new Size(100, 20);
			dateEditQueryStartTime.TabIndex = 3;
			dateEditQueryStartTime.DateTimeChanged += DateEditQueryStartTime_DateTimeChanged;
			// 
			// labelControlEndDateTitle
			// 
			labelControlEndDateTitle.Appearance.Font = new Font("Tahoma", 12F);
			labelControlEndDateTitle.Appearance.Options.UseFont = true;
			labelControlEndDateTitle.AutoSizeMode = LabelAutoSizeMode.Horizontal;
			labelControlEndDateTitle.Location = new Point(407, 15);
			labelControlEndDateTitle.Margin = new Padding(12, 3, 12, 3);
			labelControlEndDateTitle.Name = "labelControlEndDateTitle";
			labelControlEndDateTitle.Size = new Size(64, 19);
			labelControlEndDateTitle.TabIndex = 4;
			labelControlEndDateTitle.Text = "截止日期";
			// 
			// dateEditQueryEndTime
			// 
			dateEditQueryEndTime.EditValue = null;
			dateEditQueryEndTime.Location = new Point(485, 14);
			dateEditQueryEndTime.Name = "dateEditQueryEndTime";
			dateEditQueryEndTime.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			dateEditQueryEndTime.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			dateEditQueryEndTime.Size = new Size(100, 20);
			dateEditQueryEndTime.TabIndex = 5;
			dateEditQueryEndTime.DateTimeChanged += DateEditQueryEndTime_DateTimeChanged;
			// 
			// simpleButtonQuery
			// 
			simpleButtonQuery.Location = new Point(589, 13);
			simpleButtonQuery.Name = "simpleButtonQuery";
			simpleButtonQuery.Size = new Size(75, 23);
			simpleButtonQuery.TabIndex = 6;
			simpleButtonQuery.Text = "查询";
			simpleButtonQuery.Click += SimpleButtonQuery_Click;
			// 
			// simpleButtonDownloadToDevice
			// 
			simpleButtonDownloadToDevice.AutoSize = true;
			simpleButtonDownloadToDevice.Location = new Point(668, 13);
			simpleButtonDownloadToDevice.Name = "simpleButtonDownloadToDevice";
			simpleButtonDownloadToDevice.Padding = new Padding(6, 0, 6, 0);
			simpleButtonDownloadToDevice.Size = new Size(79, 22);
			simpleButtonDownloadToDevice.TabIndex = 9;
			simpleButtonDownloadToDevice.Text = "下载至仪器";
			simpleButtonDownloadToDevice.Click += SimpleButtonDownloadToDevice_Click;
			// 
			// simpleButtonCallOutAsTarget
			// 
			simpleButtonCallOutAsTarget.AutoSize = true;
			simpleButtonCallOutAsTarget.Location = new Point(751, 13);
			simpleButtonCallOutAsTarget.Name = "simpleButtonCallOutAsTarget";
			simpleButtonCallOutAsTarget.Padding = new Padding(6, 0, 6, 0);
			simpleButtonCallOutAsTarget.Size = new Size(91, 22);
			simpleButtonCallOutAsTarget.TabIndex = 7;
			simpleButtonCallOutAsTarget.Text = "调出作为标样";
			simpleButtonCallOutAsTarget.Click += SimpleButtonCallOutAsTarget_Click;
			// 
			// simpleButtonCallOutAsSample
			// 
			simpleButtonCallOutAsSample.AutoSize = true;
			simpleButtonCallOutAsSample.Location = new Point(846, 13);
			simpleButtonCallOutAsSample.Name = "simpleButtonCallOutAsSample";
			simpleButtonCallOutAsSample.Padding = new Padding(6, 0, 6, 0);
			simpleButtonCallOutAsSample.Size = new Size(91, 22);
			simpleButtonCallOutAsSample.TabIndex = 8;
			simpleButtonCallOutAsSample.Text = "调出作为试样";
			simpleButtonCallOutAsSample.Click += SimpleButtonCallOutAsSample_Click;
			// 
			// simpleButtonDelete
			// 
			simpleButtonDelete.AutoSize = true;
			simpleButtonDelete.Location = new Point(941, 13);
			simpleButtonDelete.Name = "simpleButtonDelete";
			simpleButtonDelete.Padding = new Padding(6, 0, 6, 0);
			simpleButtonDelete.Size = new Size(43, 22);
			simpleButtonDelete.TabIndex = 10;
			simpleButtonDelete.Text = "删除";
			simpleButtonDelete.Click += SimpleButtonDelete_Click;
			// 
			// gridControl
			// 
			gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			gridControl.Location = new Point(12, 68);
			gridControl.MainView = gridView;
			gridControl.Name = "gridControl";
			gridControl.Size = new Size(1183, 425);
			gridControl.TabIndex = 3;
			gridControl.ViewCollection.AddRange(new BaseView[] { gridView });
			gridControl.MouseDoubleClick += GridControl_MouseDoubleClick;
			// 
			// gridView
			// 
			gridView.GridControl = gridControl;
			gridView.Name = "gridView";
			gridView.OptionsBehavior.Editable = false;
			gridView.OptionsCustomization.AllowFilter = false;
			gridView.OptionsCustomization.AllowSort = false;
			gridView.OptionsView.AllowCellMerge = true;
			gridView.OptionsView.ShowGroupPanel = false;
			gridView.CellMerge += GridView_CellMerge;
			gridView.RowCellStyle += GridView_RowCellStyle;
			gridView.FocusedRowChanged += GridView_FocusedRowChanged;
			// 
			// stackPanel3
			// 
			stackPanel3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			stackPanel3.Controls.Add(simpleButtonJumpPage);
			stackPanel3.Controls.Add(labelControlJumpPage2);
			stackPanel3.Controls.Add(spinEditJumpPage);
			stackPanel3.Controls.Add(labelControlJumpPage);
			stackPanel3.Controls.Add(simpleButtonNextPage);
			stackPanel3.Controls.Add(labelControlPage);
			stackPanel3.Controls.Add(simpleButtonPrevPage);
			stackPanel3.Controls.Add(labelControlRecordCount);
			stackPanel3.LayoutDirection = StackPanelLayoutDirection.RightToLeft;
			stackPanel3.Location = new Point(14, 499);
			stackPanel3.Name = "stackPanel3";
			stackPanel3.Size = new Size(1181, 41);
			stackPanel3.TabIndex = 4;
			stackPanel3.UseSkinIndents = true;
			// 
			// simpleButtonJumpPage
			// 
			simpleButtonJumpPage.AutoSize = true;
			simpleButtonJumpPage.Location = new Point(1068, 9);
			simpleButtonJumpPage.MaximumSize = new Size(200, 0);
			simpleButtonJumpPage.MinimumSize = new Size(100, 0);
			simpleButtonJumpPage.Name = "simpleButtonJumpPage";
			simpleButtonJumpPage.Padding = new Padding(12, 0, 12, 0);
			simpleButtonJumpPage.Size = new Size(100, 22);
			simpleButtonJumpPage.TabIndex = 0;
			simpleButtonJumpPage.Text = "确定跳转";
			simpleButtonJumpPage.Click += SimpleButtonJumpPage_Click;
			// 
			// labelControlJumpPage2
			// 
			labelControlJumpPage2.Location = new Point(1052, 13);
			labelControlJumpPage2.Name = "labelControlJumpPage2";
			labelControlJumpPage2.Size = new Size(12, 14);
			labelControlJumpPage2.TabIndex = 1;
			labelControlJumpPage2.Text = "页";
			// 
			// spinEditJumpPage
			// 
			spinEditJumpPage.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
			spinEditJumpPage.Location = new Point(990, 10);
			spinEditJumpPage.Name = "spinEditJumpPage";
			spinEditJumpPage.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			spinEditJumpPage.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
			spinEditJumpPage.Properties.IsFloatValue = false;
			spinEditJumpPage.Properties.MaskSettings.Set("mask", "N00");
			spinEditJumpPage.Properties.MaxValue = new decimal(new int[] { 999999, 0, 0, 0 });
			spinEditJumpPage.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			spinEditJumpPage.Size = new Size(58, 20);
			spinEditJumpPage.TabIndex = 2;
			// 
			// labelControlJumpPage
			// 
			labelControlJumpPage.Location = new Point(938, 13);
			labelControlJumpPage.Name = "labelControlJumpPage";
			labelControlJumpPage.Size = new Size(48, 14);
			labelControlJumpPage.TabIndex = 3;
			labelControlJumpPage.Text = "跳转到第";
			// 
			// simpleButtonNextPage
			// 
			simpleButtonNextPage.AutoSize = true;
			simpleButtonNextPage.Location = new Point(859, 9);
			simpleButtonNextPage.MaximumSize = new Size(200, 0);
			simpleButtonNextPage.MinimumSize = new Size(75, 0);
			simpleButtonNextPage.Name = "simpleButtonNextPage";
			simpleButtonNextPage.Padding = new Padding(12, 0, 12, 0);
			simpleButtonNextPage.Size = new Size(75, 22);
			simpleButtonNextPage.TabIndex = 4;
			simpleButtonNextPage.Text = " 下一页";
			simpleButtonNextPage.Click += SimpleButtonNextPage_Click;
			// 
			// labelControlPage
			// 
			labelControlPage.Location = new Point(812, 13);
			labelControlPage.Name = "labelControlPage";
			labelControlPage.Size = new Size(43, 14);
			labelControlPage.TabIndex = 5;
			labelControlPage.Text = "第1/1页";
			// 
			// simpleButtonPrevPage
			// 
			simpleButtonPrevPage.AutoSize = true;
			simpleButtonPrevPage.Location = new Point(733, 9);
			simpleButtonPrevPage.MaximumSize = new Size(200, 0);
			simpleButtonPrevPage.MinimumSize = new Size(75, 0);
			simpleButtonPrevPage.Name = "simpleButtonPrevPage";
			simpleButtonPrevPage.Padding = new Padding(12, 0, 12, 0);
			simpleButtonPrevPage.Size = new Size(75, 22);
			simpleButtonPrevPage.TabIndex = 6;
			simpleButtonPrevPage.Text = "上一页";
			simpleButtonPrevPage.Click += SimpleButtonPrevPage_Click;
			// 
			// labelControlRecordCount
			// 
			labelControlRecordCount.Location = new Point(674, 13);
			labelControlRecordCount.Name = "labelControlRecordCount";
			labelControlRecordCount.Size = new Size(55, 14);
			labelControlRecordCount.TabIndex = 7;
			labelControlRecordCount.Text = "共n条记录";
			// 
			// FormCloudColorList
			// 
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1207, 545);
			Controls.Add(stackPanel3);
			Controls.Add(gridControl);
			Controls.Add(stackPanel2);
			IconOptions.Image = (Image)resources.GetObject("FormCloudColorList.IconOptions.Image");
			Margin = new Padding(4);
			Name = "FormCloudColorList";
			Text = "色彩列表";
			((ISupportInitialize)stackPanel2).EndInit();
			stackPanel2.ResumeLayout(false);
			stackPanel2.PerformLayout();
			((ISupportInitialize)textEditQueryName.Properties).EndInit();
			((ISupportInitialize)dateEditQueryStartTime.Properties.CalendarTimeProperties).EndInit();
			((ISupportInitialize)dateEditQueryStartTime.Properties).EndInit();
			((ISupportInitialize)dateEditQueryEndTime.Properties.CalendarTimeProperties).EndInit();
			((ISupportInitialize)dateEditQueryEndTime.Properties).EndInit();
			((ISupportInitialize)gridControl).EndInit();
			((ISupportInitialize)gridView).EndInit();
			((ISupportInitialize)stackPanel3).EndInit();
			stackPanel3.ResumeLayout(false);
			stackPanel3.PerformLayout();
			((ISupportInitialize)spinEditJumpPage.Properties).EndInit();
			ResumeLayout(false);
		}
	}
}
