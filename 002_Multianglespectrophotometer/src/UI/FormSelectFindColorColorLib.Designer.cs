namespace Multi_angle_spectrophotometer.UI
{
    partial class FormSelectFindColorColorLib
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageMy = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlMy = new DevExpress.XtraGrid.GridControl();
            this.gridViewMy = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPageCollection = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlCollection = new DevExpress.XtraGrid.GridControl();
            this.gridViewCollection = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.stackPanel2 = new DevExpress.Utils.Layout.StackPanel();
            this.simpleButtonSure = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageMy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMy)).BeginInit();
            this.xtraTabPageCollection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).BeginInit();
            this.stackPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageMy;
            this.xtraTabControl.Size = new System.Drawing.Size(888, 392);
            this.xtraTabControl.TabIndex = 1;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageMy,
            this.xtraTabPageCollection});
            // 
            // xtraTabPageMy
            // 
            this.xtraTabPageMy.Controls.Add(this.gridControlMy);
            this.xtraTabPageMy.Name = "xtraTabPageMy";
            this.xtraTabPageMy.Size = new System.Drawing.Size(886, 366);
            this.xtraTabPageMy.Text = "我的色彩库";
            // 
            // gridControlMy
            // 
            this.gridControlMy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlMy.Location = new System.Drawing.Point(0, 0);
            this.gridControlMy.MainView = this.gridViewMy;
            this.gridControlMy.Name = "gridControlMy";
            this.gridControlMy.Size = new System.Drawing.Size(886, 366);
            this.gridControlMy.TabIndex = 0;
            this.gridControlMy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMy});
            // 
            // gridViewMy
            // 
            this.gridViewMy.GridControl = this.gridControlMy;
            this.gridViewMy.Name = "gridViewMy";
            this.gridViewMy.OptionsBehavior.Editable = false;
            this.gridViewMy.OptionsCustomization.AllowFilter = false;
            this.gridViewMy.OptionsCustomization.AllowSort = false;
            this.gridViewMy.OptionsSelection.MultiSelect = true;
            this.gridViewMy.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridViewMy.OptionsView.ShowGroupPanel = false;
            // 
            // xtraTabPageCollection
            // 
            this.xtraTabPageCollection.Controls.Add(this.gridControlCollection);
            this.xtraTabPageCollection.Name = "xtraTabPageCollection";
            this.xtraTabPageCollection.Size = new System.Drawing.Size(886, 366);
            this.xtraTabPageCollection.Text = "我的收藏";
            // 
            // gridControlCollection
            // 
            this.gridControlCollection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlCollection.Location = new System.Drawing.Point(0, 0);
            this.gridControlCollection.MainView = this.gridViewCollection;
            this.gridControlCollection.Name = "gridControlCollection";
            this.gridControlCollection.Size = new System.Drawing.Size(886, 366);
            this.gridControlCollection.TabIndex = 1;
            this.gridControlCollection.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCollection});
            // 
            // gridViewCollection
            // 
            this.gridViewCollection.GridControl = this.gridControlCollection;
            this.gridViewCollection.Name = "gridViewCollection";
            this.gridViewCollection.OptionsBehavior.Editable = false;
            this.gridViewCollection.OptionsCustomization.AllowFilter = false;
            this.gridViewCollection.OptionsCustomization.AllowSort = false;
            this.gridViewCollection.OptionsSelection.MultiSelect = true;
            this.gridViewCollection.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridViewCollection.OptionsView.ShowGroupPanel = false;
            // 
            // stackPanel2
            // 
            this.stackPanel2.Controls.Add(this.simpleButtonSure);
            this.stackPanel2.Controls.Add(this.simpleButtonCancel);
            this.stackPanel2.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            this.stackPanel2.Location = new System.Drawing.Point(12, 410);
            this.stackPanel2.Name = "stackPanel2";
            this.stackPanel2.Size = new System.Drawing.Size(888, 38);
            this.stackPanel2.TabIndex = 5;
            this.stackPanel2.UseSkinIndents = true;
            // 
            // simpleButtonSure
            // 
            this.simpleButtonSure.Location = new System.Drawing.Point(800, 7);
            this.simpleButtonSure.Name = "simpleButtonSure";
            this.simpleButtonSure.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSure.TabIndex = 0;
            this.simpleButtonSure.Text = "确定";
            this.simpleButtonSure.Click += new System.EventHandler(this.SimpleButtonSure_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(711, 7);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "取消";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // FormSelectFindColorColorLib
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 450);
            this.Controls.Add(this.stackPanel2);
            this.Controls.Add(this.xtraTabControl);
            this.Name = "FormSelectFindColorColorLib";
            this.Text = "选择用于查找接近色的色彩库";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageMy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMy)).EndInit();
            this.xtraTabPageCollection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).EndInit();
            this.stackPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMy;
        private DevExpress.XtraGrid.GridControl gridControlMy;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMy;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCollection;
        private DevExpress.XtraGrid.GridControl gridControlCollection;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCollection;
        private DevExpress.Utils.Layout.StackPanel stackPanel2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSure;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
