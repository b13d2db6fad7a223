using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.Utils.Layout;
using Globalization;
using Multi_angle_spectrophotometer.Data.Entity;
using System;
using System.Linq;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class FormCloudColorLibList : BaseForm
    {
        #region 代码


        #region 变量

        private readonly ViewModelCloudColorLibList _viewModel = new ViewModelCloudColorLibList();
        private readonly Func<CloudColor, bool> _callOutAsTarget;
        private readonly Func<CloudColor, bool> _callOutAsSample;
        private readonly Func<CloudColor, bool> _downloadToDevice;

        #endregion 变量





        #region 初始化


        /// <summary>
        /// 构造函数
        /// </summary> 
        public FormCloudColorLibList(Func<CloudColor, bool> callOutAsTarget = null, Func<CloudColor, bool> callOutAsSample = null, Func<CloudColor, bool> downloadToDevice = null)
        {
            InitializeComponent();

            _callOutAsTarget = callOutAsTarget;
            _callOutAsSample = callOutAsSample;
            _downloadToDevice = downloadToDevice;
        }


        protected override void InitView()
        {
            base.InitView();

            Text = "云端数据".ToMultiLanguage();
            labelControlColorLibName.Text = "色彩库名称".ToMultiLanguage();
            labelControlRemark.Text = "备注".ToMultiLanguage();
            simpleButtonSearch.Text = "搜索".ToMultiLanguage();
            simpleButtonCreate.Text = "新增".ToMultiLanguage();
            simpleButtonEdit.Text = "编辑".ToMultiLanguage();
            simpleButtonDelecte.Text = "删除".ToMultiLanguage();
            xtraTabPageMy.Text = "我的色彩库".ToMultiLanguage();
            xtraTabPageCollection.Text = "我的收藏".ToMultiLanguage();

            InitGridViewMy();
            InitGridViewCollection();

        }
        protected override void InitData()
        {
            base.InitData();

            _viewModel.MessageAction = new MessageAction((string content, string title, DialogResult[] buttons, int delay) =>
            {
                Invoke(new Action(() =>
                {
                    FormShowHelper.ShowMessage(content: content, title: title, buttons: buttons, delay: delay, owner: this);
                }));
            });

            _viewModel.UiState.Loading.OnChanged += loading =>
            {
                Invoke(new Action(() =>
                {
                    if (loading.Item1)
                    {
                        Popups.LoadingHelper.ShowLoading(this, "", loading.Item2, loading.Item4, loading.Item3, null, true, true);
                    }
                    else
                    {
                        Popups.LoadingHelper.CloseLoading();
                    }
                }));
            };

            _viewModel.UiState.OnPropertyChanged += (propertyName) =>
            {
                switch (propertyName)
                {
                    case nameof(_viewModel.UiState.DataTableMy):
                        gridControlMy.DataSource = _viewModel.UiState.DataTableMy;
                        gridControlMy.Refresh();
                        break;
                    case nameof(_viewModel.UiState.DataTableCollection):
                        gridControlCollection.DataSource = _viewModel.UiState.DataTableCollection;
                        gridControlCollection.Refresh();
                        break;
                }
            };

            _viewModel.LoadData();
        }

        #endregion 初始化


        #region 加载显示


        private void InitGridViewMy()
        {
            gridViewMy.Columns.Clear();
            gridViewMy.Columns.AddRange(_viewModel.UiState.DisplayColumns.Select((kv, i) => new GridColumn
            {
                Caption = kv.Value,
                FieldName = kv.Key,
                Visible = true,
                VisibleIndex = i,
                MinWidth=120
            }).ToArray());
        }

        private void InitGridViewCollection()
        {
            gridViewCollection.Columns.Clear();
            gridViewCollection.Columns.AddRange(_viewModel.UiState.DisplayColumns.Select((kv, i) => new GridColumn
            {
                Caption = kv.Value,
                FieldName = kv.Key,
                Visible = true,
                VisibleIndex = i,
                MinWidth = 120
            }).ToArray());
        }

        #endregion 加载显示

        #endregion 代码


        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageMy = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlMy = new DevExpress.XtraGrid.GridControl();
            this.gridViewMy = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPageCollection = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlCollection = new DevExpress.XtraGrid.GridControl();
            this.gridViewCollection = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.labelControlColorLibName = new DevExpress.XtraEditors.LabelControl();
            this.textEditColorLibName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlRemark = new DevExpress.XtraEditors.LabelControl();
            this.textEditRemark = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCreate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDelecte = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageMy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMy)).BeginInit();
            this.xtraTabPageCollection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditColorLibName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRemark.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl.Location = new System.Drawing.Point(5, 12);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageMy;
            this.xtraTabControl.Size = new System.Drawing.Size(821, 392);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageMy,
            this.xtraTabPageCollection});
            this.xtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.XtraTabControl_SelectedPageChanged);
            // 
            // xtraTabPageMy
            // 
            this.xtraTabPageMy.Controls.Add(this.gridControlMy);
            this.xtraTabPageMy.Name = "xtraTabPageMy";
            this.xtraTabPageMy.Size = new System.Drawing.Size(819, 366);
            this.xtraTabPageMy.Text = "我的色彩库";
            // 
            // gridControlMy
            // 
            this.gridControlMy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlMy.Location = new System.Drawing.Point(0, 0);
            this.gridControlMy.MainView = this.gridViewMy;
            this.gridControlMy.Name = "gridControlMy";
            this.gridControlMy.Size = new System.Drawing.Size(819, 366);
            this.gridControlMy.TabIndex = 0;
            this.gridControlMy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMy});
            this.gridControlMy.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridControlMy_MouseDoubleClick);
            // 
            // gridViewMy
            // 
            this.gridViewMy.GridControl = this.gridControlMy;
            this.gridViewMy.Name = "gridViewMy";
            this.gridViewMy.OptionsBehavior.Editable = false;
            this.gridViewMy.OptionsCustomization.AllowFilter = false;
            this.gridViewMy.OptionsCustomization.AllowSort = false;
            this.gridViewMy.OptionsView.ShowGroupPanel = false;
            this.gridViewMy.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewMy_FocusedRowChanged);
            // 
            // xtraTabPageCollection
            // 
            this.xtraTabPageCollection.Controls.Add(this.gridControlCollection);
            this.xtraTabPageCollection.Name = "xtraTabPageCollection";
            this.xtraTabPageCollection.Size = new System.Drawing.Size(819, 366);
            this.xtraTabPageCollection.Text = "我的收藏";
            // 
            // gridControlCollection
            // 
            this.gridControlCollection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlCollection.Location = new System.Drawing.Point(0, 0);
            this.gridControlCollection.MainView = this.gridViewCollection;
            this.gridControlCollection.Name = "gridControlCollection";
            this.gridControlCollection.Size = new System.Drawing.Size(819, 366);
            this.gridControlCollection.TabIndex = 1;
            this.gridControlCollection.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCollection});
            this.gridControlCollection.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridControlCollection_MouseDoubleClick);
            // 
            // gridViewCollection
            // 
            this.gridViewCollection.GridControl = this.gridControlCollection;
            this.gridViewCollection.Name = "gridViewCollection";
            this.gridViewCollection.OptionsBehavior.Editable = false;
            this.gridViewCollection.OptionsCustomization.AllowFilter = false;
            this.gridViewCollection.OptionsCustomization.AllowSort = false;
            this.gridViewCollection.OptionsView.ShowGroupPanel = false;
            this.gridViewCollection.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewCollection_FocusedRowChanged);
            // 
            // stackPanel1
            // 
            this.stackPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stackPanel1.Controls.Add(this.labelControlColorLibName);
            this.stackPanel1.Controls.Add(this.textEditColorLibName);
            this.stackPanel1.Controls.Add(this.labelControlRemark);
            this.stackPanel1.Controls.Add(this.textEditRemark);
            this.stackPanel1.Controls.Add(this.simpleButtonSearch);
            this.stackPanel1.Controls.Add(this.simpleButtonCreate);
            this.stackPanel1.Controls.Add(this.simpleButtonEdit);
            this.stackPanel1.Controls.Add(this.simpleButtonDelecte);
            this.stackPanel1.Location = new System.Drawing.Point(6, 409);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(819, 37);
            this.stackPanel1.TabIndex = 1;
            this.stackPanel1.UseSkinIndents = true;
            // 
            // labelControlColorLibName
            // 
            this.labelControlColorLibName.Location = new System.Drawing.Point(13, 11);
            this.labelControlColorLibName.Name = "labelControlColorLibName";
            this.labelControlColorLibName.Size = new System.Drawing.Size(60, 14);
            this.labelControlColorLibName.TabIndex = 0;
            this.labelControlColorLibName.Text = "色彩库名称";
            // 
            // textEditColorLibName
            // 
            this.textEditColorLibName.Location = new System.Drawing.Point(87, 8);
            this.textEditColorLibName.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.textEditColorLibName.Name = "textEditColorLibName";
            this.textEditColorLibName.Size = new System.Drawing.Size(100, 20);
            this.textEditColorLibName.TabIndex = 1;
            // 
            // labelControlRemark
            // 
            this.labelControlRemark.Location = new System.Drawing.Point(202, 11);
            this.labelControlRemark.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.labelControlRemark.Name = "labelControlRemark";
            this.labelControlRemark.Size = new System.Drawing.Size(24, 14);
            this.labelControlRemark.TabIndex = 2;
            this.labelControlRemark.Text = "备注";
            // 
            // textEditRemark
            // 
            this.textEditRemark.Location = new System.Drawing.Point(241, 8);
            this.textEditRemark.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.textEditRemark.Name = "textEditRemark";
            this.textEditRemark.Size = new System.Drawing.Size(100, 20);
            this.textEditRemark.TabIndex = 3;
            // 
            // simpleButtonSearch
            // 
            this.simpleButtonSearch.Location = new System.Drawing.Point(356, 7);
            this.simpleButtonSearch.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSearch.TabIndex = 4;
            this.simpleButtonSearch.Text = "搜索";
            this.simpleButtonSearch.Click += new System.EventHandler(this.SimpleButtonSearch_Click);
            // 
            // simpleButtonCreate
            // 
            this.simpleButtonCreate.Location = new System.Drawing.Point(446, 7);
            this.simpleButtonCreate.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.simpleButtonCreate.Name = "simpleButtonCreate";
            this.simpleButtonCreate.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCreate.TabIndex = 8;
            this.simpleButtonCreate.Text = "新增";
            this.simpleButtonCreate.Click += new System.EventHandler(this.SimpleButtonCreate_Click);
            // 
            // simpleButtonEdit
            // 
            this.simpleButtonEdit.Location = new System.Drawing.Point(536, 7);
            this.simpleButtonEdit.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.simpleButtonEdit.Name = "simpleButtonEdit";
            this.simpleButtonEdit.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonEdit.TabIndex = 9;
            this.simpleButtonEdit.Text = "编辑";
            this.simpleButtonEdit.Click += new System.EventHandler(this.SimpleButtonEdit_Click);
            // 
            // simpleButtonDelecte
            // 
            this.simpleButtonDelecte.Location = new System.Drawing.Point(626, 7);
            this.simpleButtonDelecte.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.simpleButtonDelecte.Name = "simpleButtonDelect";
            this.simpleButtonDelecte.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDelecte.TabIndex = 10;
            this.simpleButtonDelecte.Text = "删除";
            this.simpleButtonDelecte.Click += new System.EventHandler(this.SimpleButtonDelecte_Click);
            // 
            // FormCloudColorLibList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 450);
            this.Controls.Add(this.stackPanel1);
            this.Controls.Add(this.xtraTabControl);
            this.Name = "FormCloudColorLibList";
            this.Text = "云端数据";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageMy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMy)).EndInit();
            this.xtraTabPageCollection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.stackPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditColorLibName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRemark.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonCreate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelecte;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMy;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCollection;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.LabelControl labelControlColorLibName;
        private DevExpress.XtraEditors.TextEdit textEditColorLibName;
        private DevExpress.XtraEditors.LabelControl labelControlRemark;
        private DevExpress.XtraEditors.TextEdit textEditRemark;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraGrid.GridControl gridControlMy;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMy;
        private DevExpress.XtraGrid.GridControl gridControlCollection;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCollection;

        #endregion 窗体设计器生成的代码
    }
}
