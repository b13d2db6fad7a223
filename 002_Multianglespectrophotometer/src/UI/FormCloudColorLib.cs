/*
 * A dialog that creates a new cloud color library or edits an existing one, depending on whether
 * an entity is passed to the constructor. InitView sets localized captions and copies the view
 * model's current UiState into the editors. InitData subscribes to view-model callbacks for
 * messages, the loading overlay and property changes, then asks the view model to load the entity
 * when editing, which refills the editors through the property handler. The action button reads
 * the editors, rejects an empty name, and sends the values to the view model's create or update
 * call, whose completion callback closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using Multi_angle_spectrophotometer.Data.Entity;
using Popups;
using Globalization;

namespace Multi_angle_spectrophotometer.UI
{
    public class FormCloudColorLib : BaseForm
    {
        /// <summary>
        /// Null selects create mode; otherwise the dialog edits this entity and later uses its Uid
        /// for the update.
        /// </summary>
        private readonly CloudColorLib _colorLib;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControlLibName;
        private DevExpress.XtraEditors.TextEdit textEditLibName;
        private DevExpress.XtraEditors.TextEdit textEditLibCategory;
        private DevExpress.XtraEditors.LabelControl labelControlLibCategory;
        private DevExpress.XtraEditors.CheckEdit checkEditGlobal;
        private DevExpress.XtraEditors.LabelControl labelControlLibRemark;
        private DevExpress.XtraEditors.CheckEdit checkEditPublic;
        private DevExpress.XtraEditors.CheckEdit checkEditExport;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAction;
        private DevExpress.XtraEditors.MemoEdit memoEditRemark;

        /// <summary>
        /// Holds the editor state in UiState and carries out the create and update requests; the
        /// form only mirrors its values.
        /// </summary>
        private readonly ViewModelCloudColorLib _viewModel = new ViewModelCloudColorLib();

        public FormCloudColorLib(CloudColorLib colorLib = null)
        {
            InitializeComponent();
            _colorLib = colorLib;
        }

        protected override void InitView()
        {
            base.InitView();

            // Both the title and the button caption switch on the same null check, so they always
            // match the mode.
            Text = _colorLib == null ? MultiLanguage.ToMultiLanguage("新建色彩库") : MultiLanguage.ToMultiLanguage("编辑色彩库");
            simpleButtonAction.Text = _colorLib == null ? MultiLanguage.ToMultiLanguage("新建") : MultiLanguage.ToMultiLanguage("保存");

            labelControlLibName.Text = MultiLanguage.ToMultiLanguage("色彩库名称");
            labelControlLibCategory.Text = MultiLanguage.ToMultiLanguage("仪器类别");
            labelControlLibRemark.Text = MultiLanguage.ToMultiLanguage("备注");
            checkEditGlobal.Text = MultiLanguage.ToMultiLanguage("是否发布到共享色彩库");
            checkEditPublic.Text = MultiLanguage.ToMultiLanguage("是否共享给所有子账户");
            checkEditExport.Text = MultiLanguage.ToMultiLanguage("允许导出");

            // Copies whatever UiState holds at this point; in create mode these are the view
            // model's defaults.
            textEditLibName.Text = _viewModel.UiState.Name;
            memoEditRemark.Text = _viewModel.UiState.Remark;
            textEditLibCategory.Text = _viewModel.UiState.Category;
            checkEditPublic.Checked = _viewModel.UiState.IsPublic;
            checkEditExport.Checked = _viewModel.UiState.IsExport;
            checkEditGlobal.Checked = _viewModel.UiState.IsGlobal;
        }

        protected override void InitData()
        {
            base.InitData();

            // Invoke runs the message on the form's thread and waits for it, so the view model may
            // raise this from a worker thread.
            _viewModel.MessageAction = (content, title, buttons, delay) =>
            {
                Invoke(new Action(() => FormShowHelper.ShowMessage(content, title, buttons, delay, this)));
            };
            // Each loading change either shows the overlay with its text and progress or closes
            // it, depending on its isLoading flag.
            _viewModel.UiState.Loading.OnChanged += loading =>
            {
                Invoke(
                    new Action(
                        () =>
                        {
                            if (loading.isLoading)
                            {
                                LoadingHelper.ShowLoading(
                                    this,
                                    "",
                                    loading.loadText,
                                    loading.progress,
                                    loading.showProgress);
                            }
                            else
                            {
                                LoadingHelper.CloseLoading();
                            }
                        }));
            };
            _viewModel.UiState.OnPropertyChanged += propertyName =>
            {
                // Only the Init notification refreshes the editors; other property names are
                // ignored here.
                if (propertyName == nameof(_viewModel.UiState.Init))
                {
                    textEditLibName.Text = _viewModel.UiState.Name;
                    memoEditRemark.Text = _viewModel.UiState.Remark;
                    textEditLibCategory.Text = _viewModel.UiState.Category;
                    checkEditPublic.Checked = _viewModel.UiState.IsPublic;
                    checkEditExport.Checked = _viewModel.UiState.IsExport;
                    checkEditGlobal.Checked = _viewModel.UiState.IsGlobal;
                }
            };

            // In create mode nothing is loaded, so the editors keep their default values.
            if (_colorLib != null)
            {
                _viewModel.Init(_colorLib);
            }
        }

        /// <summary>
        /// 新建或保存
        /// </summary>
        private void SimpleButtonAction_Click(object sender, EventArgs e)
        {
            var name = textEditLibName.Text;
            var remark = memoEditRemark.Text;
            var category = textEditLibCategory.Text;
            var isPublic = checkEditPublic.Checked;
            var isExport = checkEditExport.Checked;
            var isGlobal = checkEditGlobal.Checked;

            // A name of only spaces passes this check; only null or empty text is rejected.
            if (string.IsNullOrEmpty(name))
            {
                FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("请输入名称"), MultiLanguage.ToMultiLanguage("提示"));
                return;
            }

            if (_colorLib == null)
            {
                // The dialog closes only if the view model calls this callback, so it stays open
                // for the user to retry.
                _viewModel.CreateCloudColorLib(name, remark, category, isPublic, isExport, isGlobal, () =>
                {
                    DialogResult = DialogResult.OK;
                    Close();
                });
            }
            else
            {
                // The record is identified by the original entity's Uid, while every other field
                // comes from the editors.
                _viewModel.UpdateCloudColorLib(_colorLib.Uid, name, remark, category, isPublic, isExport, isGlobal, () =>
                {
                    DialogResult = DialogResult.OK;
                    Close();
                });
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }       
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions written here are replaced by the localized text in InitView.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlLibName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLibCategory = new DevExpress.XtraEditors.LabelControl();
            this.checkEditGlobal = new DevExpress.XtraEditors.CheckEdit();
            this.textEditLibCategory = new DevExpress.XtraEditors.TextEdit();
            this.textEditLibName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlLibRemark = new DevExpress.XtraEditors.LabelControl();
            this.checkEditPublic = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExport = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonAction = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditRemark = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGlobal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLibCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLibName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPublic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditRemark.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlLibName
            // 
            this.labelControlLibName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLibName.Location = new System.Drawing.Point(52, 24);
            this.labelControlLibName.Name = "labelControlLibName";
            this.labelControlLibName.Size = new System.Drawing.Size(340, 14);
            this.labelControlLibName.TabIndex = 0;
            this.labelControlLibName.Text = "色彩库名称";
            // 
            // labelControlLibCategory
            // 
            this.labelControlLibCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLibCategory.Location = new System.Drawing.Point(52, 103);
            this.labelControlLibCategory.Name = "labelControlLibCategory";
            this.labelControlLibCategory.Size = new System.Drawing.Size(340, 14);
            this.labelControlLibCategory.TabIndex = 2;
            this.labelControlLibCategory.Text = "仪器类别";
            // 
            // checkEditGlobal
            // 
            this.checkEditGlobal.Location = new System.Drawing.Point(52, 283);
            this.checkEditGlobal.Name = "checkEditGlobal";
            this.checkEditGlobal.Properties.Caption = "是否发布到共享色彩库";
            this.checkEditGlobal.Size = new System.Drawing.Size(340, 20);
            this.checkEditGlobal.TabIndex = 4;
            // 
            // textEditLibCategory
            // 
            this.textEditLibCategory.Location = new System.Drawing.Point(52, 132);
            this.textEditLibCategory.Name = "textEditLibCategory";
            this.textEditLibCategory.Size = new System.Drawing.Size(340, 20);
            this.textEditLibCategory.TabIndex = 3;
            // 
            // textEditLibName
            // 
            this.textEditLibName.Location = new System.Drawing.Point(52, 53);
            this.textEditLibName.Name = "textEditLibName";
            this.textEditLibName.Size = new System.Drawing.Size(340, 20);
            this.textEditLibName.TabIndex = 1;
            // 
            // labelControlLibRemark
            // 
            this.labelControlLibRemark.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLibRemark.Location = new System.Drawing.Point(52, 191);
            this.labelControlLibRemark.Name = "labelControlLibRemark";
            this.labelControlLibRemark.Size = new System.Drawing.Size(340, 14);
            this.labelControlLibRemark.TabIndex = 5;
            this.labelControlLibRemark.Text = "备注";
            // 
            // checkEditPublic
            // 
            this.checkEditPublic.Location = new System.Drawing.Point(52, 318);
            this.checkEditPublic.Name = "checkEditPublic";
            this.checkEditPublic.Properties.Caption = "是否共享给所有子账户";
            this.checkEditPublic.Size = new System.Drawing.Size(340, 20);
            this.checkEditPublic.TabIndex = 7;
            // 
            // checkEditExport
            // 
            this.checkEditExport.Location = new System.Drawing.Point(52, 355);
            this.checkEditExport.Name = "checkEditExport";
            this.checkEditExport.Properties.Caption = "允许导出";
            this.checkEditExport.Size = new System.Drawing.Size(340, 20);
            this.checkEditExport.TabIndex = 8;
            // 
            // simpleButtonAction
            // 
            this.simpleButtonAction.Location = new System.Drawing.Point(290, 381);
            this.simpleButtonAction.Name = "simpleButtonAction";
            this.simpleButtonAction.Size = new System.Drawing.Size(102, 37);
            this.simpleButtonAction.TabIndex = 9;
            this.simpleButtonAction.Text = "创建";
            this.simpleButtonAction.Click += new System.EventHandler(this.SimpleButtonAction_Click);
            // 
            // memoEditRemark
            // 
            this.memoEditRemark.Location = new System.Drawing.Point(52, 216);
            this.memoEditRemark.Name = "memoEditRemark";
            this.memoEditRemark.Size = new System.Drawing.Size(340, 61);
            this.memoEditRemark.TabIndex = 10;
            // 
            // FormCloudColorLib
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 450);
            this.Controls.Add(this.memoEditRemark);
            this.Controls.Add(this.simpleButtonAction);
            this.Controls.Add(this.checkEditExport);
            this.Controls.Add(this.checkEditPublic);
            this.Controls.Add(this.labelControlLibRemark);
            this.Controls.Add(this.checkEditGlobal);
            this.Controls.Add(this.textEditLibCategory);
            this.Controls.Add(this.labelControlLibCategory);
            this.Controls.Add(this.textEditLibName);
            this.Controls.Add(this.labelControlLibName);
            this.Name = "FormCloudColorLib";
            this.Text = "新增色彩库";
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGlobal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLibCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLibName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPublic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditRemark.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
