/*
 * Fetches two cloud color-library lists one after the other, the private list first and then the
 * collected list, keeps each as backing data, and turns each into a string DataTable whose columns
 * follow DisplayColumns. LoadData drives the flow: it shows a locked Loading state, runs each
 * fetch on a worker thread, and stops at the first error, reporting it through MessageAction. Only
 * when both fetches succeed does it replace both tables and clear Loading.
 * SelectedPrivateColorLibs maps selected row indices back to the stored lists, so those indices
 * must come from the tables built by the latest load.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Globalization;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Net;
using Multi_angle_spectrophotometer.Tool;

namespace Multi_angle_spectrophotometer.UI
{
    /// <summary>
    /// 选择私有或收藏的云端色彩库视图模型
    /// </summary>
    public class ViewModelSelectFindColorColorLib
    {
        public MessageAction MessageAction { get; set; }
        /// <summary>
        /// 私有色彩库，不对外暴露
        /// </summary>
        private List<CloudColorLib> _privateLibs = new List<CloudColorLib>();
        /// <summary>
        /// Backs DataTableCollection; row i of that table is element i of this list.
        /// </summary>
        private List<CloudColorLib> _publicLibs  = new List<CloudColorLib>();

        public readonly UIState UiState = new UIState();
        /// <summary>
        /// 视图模型状态
        /// </summary>
        public class UIState : ObservableState
        {
            private DataTable _dataTableMy;
            public DataTable DataTableMy { get => _dataTableMy; set => SetField(ref _dataTableMy, value); }

            private DataTable _dataTableCollection;
            public DataTable DataTableCollection { get => _dataTableCollection; set => SetField(ref _dataTableCollection, value); }

            /// <summary>
            /// 显示哪几列，Key为列名，Value为列标题
            /// </summary>
            private List<KeyValuePair<string, string>> _displayColumns;
            public List<KeyValuePair<string, string>> DisplayColumns { get => _displayColumns; set => SetField(ref _displayColumns, value); }

            /// <summary>
            /// The tuple holds whether the overlay is shown, its message, whether input is locked,
            /// and a timeout; it starts hidden with a timeout of 20.
            /// </summary>
            public readonly ObservableField<(bool visable, string msg, bool locked, int timeout)> Loading =
                new ObservableField<(bool visable, string msg, bool locked, int timeout)>((false, null, false, 20));
        }

        public ViewModelSelectFindColorColorLib()
        {
            // Rows are added by position, so this column order must match the value order in
            // Rows.Add in both Update methods.
            UiState.DisplayColumns = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("name", "色彩库名称".ToMultiLanguage()),
                new KeyValuePair<string, string>("category", "仪器类别".ToMultiLanguage()),
                new KeyValuePair<string, string>("colorCount", "颜色数量".ToMultiLanguage()),
                new KeyValuePair<string, string>("createTime", "创建时间".ToMultiLanguage()),
                new KeyValuePair<string, string>("updateTime", "修改时间".ToMultiLanguage()),
                new KeyValuePair<string, string>("remark", "备注".ToMultiLanguage()),
            };
         
        }

        /// <summary>
        /// Returns nothing awaitable, so callers learn the outcome only through UiState and
        /// MessageAction.
        /// </summary>
        public async void LoadData()
        {
            ShowLoading("", true);
            // An out variable cannot cross an await, so the blocking fetch runs inside Task.Run
            // and the anonymous object carries both the error string and the list.
            var taskMy = Task.Run(() => new {
                error = CloudColorApi.GetCloudColorLibList(out var libs, true),
                libs
            });
          
            var result = await taskMy;
            var (error, privateLibs) = (result.error, result.libs);

            // A non-empty error string means failure; the second fetch is then skipped, and
            // neither table nor stored list is changed.
            if (!string.IsNullOrEmpty(error))
            {
                MessageAction?.Invoke(error);
                CloseLoading();
                return;
            }

            var taskCollection = Task.Run(() => new
            {
                error = CloudColorApi.GetCloudColorLibList(out var libs,false),
                libs
            });
            // The same variable can be reused because both anonymous objects have the same
            // property names and types, so they are one type.
            result = await taskCollection;
            var (collectionError, colorLibs) = (result.error, result.libs);

            if (!string.IsNullOrEmpty(collectionError))
            {
                MessageAction?.Invoke(collectionError);
                CloseLoading();
                return;
            }

            // Both tables are replaced together, after both fetches succeed, so the two views stay
            // in step.
            UpdateMyColorLib(privateLibs);
            UpdateCollectionColorLib(colorLibs);
            CloseLoading();
        }


        /// <summary>
        /// 根据选择数据的下标获取已选择的列表
        /// </summary>
        public List<CloudColorLib> SelectedPrivateColorLibs(int[] privateLibSelectedIndexs,int[] publicLibSelectedIndexs)
        {
            var selected = new List<CloudColorLib>();
            // Indices are used directly; private [0, 2] with public [1] yields private 0, private
            // 2, then public 1, in that order.
            selected.AddRange(privateLibSelectedIndexs.Select(index => _privateLibs[index]));
            selected.AddRange(publicLibSelectedIndexs.Select(index => _publicLibs[index]));
            return selected;
        }

        private void UpdateMyColorLib(List<CloudColorLib> libs)
        {
            // The list is kept so that selected row indices can be mapped back to the libraries.
            _privateLibs = libs;
            var dataTable = new DataTable();
            // Every column is typed string, so ColorCount is converted to text when the row is
            // added.
            dataTable.Columns.AddRange(UiState.DisplayColumns.Select(kv => new DataColumn(kv.Key, typeof(string))).ToArray());
            libs.ForEach(item =>
            {
                dataTable.Rows.Add(
                    item.Name,
                    item.Category,
                    item.ColorCount,
                    item.CreateTime.ToStrTime(),
                    item.UpdateTime.ToStrTime(),
                    item.Remark);
             
            });
            UiState.DataTableMy = dataTable;
        }

        private void UpdateCollectionColorLib(List<CloudColorLib> libs)
        {
            _publicLibs = libs;
            var dataTable = new DataTable();
            dataTable.Columns.AddRange(UiState.DisplayColumns.Select(kv => new DataColumn(kv.Key, typeof(string))).ToArray());
            libs.ForEach(item =>
            {
                dataTable.Rows.Add(
                    item.Name,
                    item.Category,
                    item.ColorCount,
                    item.CreateTime.ToStrTime(),
                    item.UpdateTime.ToStrTime(),
                    item.Remark);

            });
            UiState.DataTableCollection = dataTable;
        }


        private void ShowLoading(string msg = null, bool locked = false, int timeout = 20)
        {
            UiState.Loading.Value = (true, msg, locked, timeout);
        }

        private void CloseLoading()
        {
            // Resets to the same hidden state that Loading starts with.
            UiState.Loading.Value = (false, "", false, 20);
        }
    }
}
