namespace Multi_angle_spectrophotometer.UI
{
    partial class FormCreateFormula
    {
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
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.gridControlColorPaste = new DevExpress.XtraGrid.GridControl();
            this.gridViewColorPaste = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnColorPasteColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnColorPasteName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnColorPasteRatio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnColorPasteDensity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.simpleButtonCreate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlColorPaste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewColorPaste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlName
            // 
            this.labelControlName.Location = new System.Drawing.Point(21, 12);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(24, 14);
            this.labelControlName.TabIndex = 0;
            this.labelControlName.Text = "名称";
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(22, 33);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(196, 20);
            this.textEditName.TabIndex = 1;
            this.textEditName.EditValueChanged += new System.EventHandler(this.TextEditName_EditValueChanged);
            // 
            // gridControlColorPaste
            // 
            this.gridControlColorPaste.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlColorPaste.Location = new System.Drawing.Point(22, 77);
            this.gridControlColorPaste.MainView = this.gridViewColorPaste;
            this.gridControlColorPaste.Name = "gridControlColorPaste";
            this.gridControlColorPaste.Size = new System.Drawing.Size(482, 371);
            this.gridControlColorPaste.TabIndex = 2;
            this.gridControlColorPaste.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewColorPaste});
            // 
            // gridViewColorPaste
            // 
            this.gridViewColorPaste.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnColorPasteColor,
            this.gridColumnColorPasteName,
            this.gridColumnColorPasteRatio,
            this.gridColumnColorPasteDensity});
            this.gridViewColorPaste.GridControl = this.gridControlColorPaste;
            this.gridViewColorPaste.Name = "gridViewColorPaste";
            this.gridViewColorPaste.OptionsBehavior.Editable = false;
            this.gridViewColorPaste.OptionsCustomization.AllowFilter = false;
            this.gridViewColorPaste.OptionsCustomization.AllowSort = false;
            this.gridViewColorPaste.OptionsView.ShowGroupPanel = false;
            this.gridViewColorPaste.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridViewColorPaste_RowCellStyle);
            this.gridViewColorPaste.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewColorPaste_FocusedRowChanged);
            // 
            // gridColumnColorPasteColor
            // 
            this.gridColumnColorPasteColor.Caption = "颜色";
            this.gridColumnColorPasteColor.FieldName = "Color";
            this.gridColumnColorPasteColor.Name = "gridColumnColorPasteColor";
            this.gridColumnColorPasteColor.Visible = true;
            this.gridColumnColorPasteColor.VisibleIndex = 0;
            // 
            // gridColumnColorPasteName
            // 
            this.gridColumnColorPasteName.Caption = "色浆名称";
            this.gridColumnColorPasteName.FieldName = "Name";
            this.gridColumnColorPasteName.Name = "gridColumnColorPasteName";
            this.gridColumnColorPasteName.Visible = true;
            this.gridColumnColorPasteName.VisibleIndex = 1;
            // 
            // gridColumnColorPasteRatio
            // 
            this.gridColumnColorPasteRatio.Caption = "比例(%)";
            this.gridColumnColorPasteRatio.FieldName = "Ratio";
            this.gridColumnColorPasteRatio.Name = "gridColumnColorPasteRatio";
            this.gridColumnColorPasteRatio.Visible = true;
            this.gridColumnColorPasteRatio.VisibleIndex = 2;
            // 
            // gridColumnColorPasteDensity
            // 
            this.gridColumnColorPasteDensity.Caption = "密度";
            this.gridColumnColorPasteDensity.FieldName = "Density";
            this.gridColumnColorPasteDensity.Name = "gridColumnColorPasteDensity";
            this.gridColumnColorPasteDensity.Visible = true;
            this.gridColumnColorPasteDensity.VisibleIndex = 3;
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(175, 469);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(135, 35);
            this.simpleButtonSave.TabIndex = 3;
            this.simpleButtonSave.Text = "保存";
            this.simpleButtonSave.Click += new System.EventHandler(this.SimpleButtonSave_Click);
            // 
            // simpleButtonDelete
            // 
            this.simpleButtonDelete.AutoSize = true;
            this.simpleButtonDelete.Location = new System.Drawing.Point(185, 6);
            this.simpleButtonDelete.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.simpleButtonDelete.Size = new System.Drawing.Size(55, 22);
            this.simpleButtonDelete.TabIndex = 4;
            this.simpleButtonDelete.Text = "删除";
            this.simpleButtonDelete.Click += new System.EventHandler(this.SimpleButtonDelete_Click);
            // 
            // stackPanel1
            // 
            this.stackPanel1.Controls.Add(this.simpleButtonDelete);
            this.stackPanel1.Controls.Add(this.simpleButtonCreate);
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            this.stackPanel1.Location = new System.Drawing.Point(250, 27);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(254, 35);
            this.stackPanel1.TabIndex = 5;
            this.stackPanel1.UseSkinIndents = true;
            // 
            // simpleButtonCreate
            // 
            this.simpleButtonCreate.AutoSize = true;
            this.simpleButtonCreate.Location = new System.Drawing.Point(92, 6);
            this.simpleButtonCreate.Name = "simpleButtonCreate";
            this.simpleButtonCreate.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.simpleButtonCreate.Size = new System.Drawing.Size(79, 22);
            this.simpleButtonCreate.TabIndex = 5;
            this.simpleButtonCreate.Text = "新增色浆";
            this.simpleButtonCreate.Click += new System.EventHandler(this.SimpleButtonCreate_Click);
            // 
            // FormCreateFormula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 525);
            this.Controls.Add(this.stackPanel1);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.gridControlColorPaste);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.labelControlName);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormCreateFormula";
            this.Text = "新增配方";
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlColorPaste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewColorPaste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.stackPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraGrid.GridControl gridControlColorPaste;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewColorPaste;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnColorPasteColor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnColorPasteName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnColorPasteRatio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnColorPasteDensity;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreate;
    }
}
