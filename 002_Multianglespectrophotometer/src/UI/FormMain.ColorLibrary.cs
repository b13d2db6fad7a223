/*
 * Ribbon click handlers on the main form that connect the measurement view model to the local and
 * cloud colour libraries, saving, device download and Excel export. Each library handler opens a
 * modal browser and passes it three callbacks: load a chosen colour as the target, load it as a
 * sample built against the currently selected target, or send it to the device. Cloud actions
 * first check _viewModel.IsNeedLogin and show a login dialog, stopping unless it returns OK. Save
 * and download pass the form's isTargetSelect flag to the view model, and Dispose releases the
 * designer components.
 */
using System.Windows.Forms;
using Globalization;
using Multi_angle_spectrophotometer.Tool;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class FormMain : BaseForm
    {
        #region 本地数据

        /// <summary>
        /// Opens the local data browser modally, wiring up the three callbacks it can invoke on a
        /// chosen colour; each callback reports success through its bool result.
        /// </summary>
        private
            void
            BarLargeButtonItemLocalData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormShowHelper.ShowDialog(
                new FormLocalData(localColor =>
                    {
                        // Loading as target has no precondition, so this callback always returns
                        // true.
                        _viewModel.CallOutAsTarget(localColor.ToTarget());
                        return true;
                    },
                    localColor =>
                    {
                        // ToSample needs the current target, so with no target selected the user
                        // is prompted to measure a standard first, and false is returned without
                        // calling out anything.
                        var target = _viewModel.TargetSelect;
                        if (target == null)
                        {
                            FormShowHelper.ShowMessage("请先测量标样".ToMultiLanguage(), owner: this);
                            return false;
                        }

                        _viewModel.CallOutAsSample(localColor.ToSample(target));
                        return true;
                    },
                    localColor =>
                    {
                        // This overload takes the picked colour itself, unlike the isTargetSelect
                        // overload used by the download button below.
                        _viewModel.DownloadToDevice(localColor);
                        return true;
                    }));
        }

        /// <summary>
        /// Same three callbacks as the large local data button, reached from the colour library
        /// menu entry.
        /// </summary>
        private void BarButtonItemLocalColorLib_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The callbacks follow the same order as above: target, sample, device download.
            FormShowHelper.ShowDialog(new FormLocalData(localColor =>
                        {
                            _viewModel.CallOutAsTarget(localColor.ToTarget());
                            return true;
                        },
                        localColor =>
                        {
                            // Same guard: no selected target means no sample can be built, so the
                            // prompt is shown and false returned.
                            var target = _viewModel.TargetSelect;
                            if (target == null)
                            {
                                FormShowHelper.ShowMessage("请先测量标样".ToMultiLanguage(), owner: this);
                                return false;
                            }

                            _viewModel.CallOutAsSample(localColor.ToSample(target));
                            return true;
                        },
                        localColor =>
                        {
                            _viewModel.DownloadToDevice(localColor);
                            return true;
                        }
                    )
            );
        }

        /// <summary>
        /// Opens the find-colour view over local data with the same three callbacks, so matches
        /// found there are loaded or downloaded exactly like entries picked from the plain list.
        /// </summary>
        private void BarButtonItemLocalColorLibFindColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormShowHelper.ShowDialog(new FormLocalDataFindColor(localColor =>
                        {
                            _viewModel.CallOutAsTarget(localColor.ToTarget());
                            return true;
                        },
                        localColor =>
                        {
                            // The sample call-out still depends on an existing target, with the
                            // same prompt and false result when none is selected.
                            var target = _viewModel.TargetSelect;
                            if (target == null)
                            {
                                FormShowHelper.ShowMessage("请先测量标样".ToMultiLanguage(), owner: this);
                                return false;
                            }

                            _viewModel.CallOutAsSample(localColor.ToSample(target));
                            return true;
                        },
                        localColor =>
                        {
                            _viewModel.DownloadToDevice(localColor);
                            return true;
                        }
                    )
            );
        }

        #endregion

        #region 云端数据

        /// <summary>
        /// Opens the cloud colour library browser after making sure the user is logged in.
        /// </summary>
        private void BarLargeButtonItemCloudData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Login is only requested when the view model says it is needed; an already logged-in
            // session goes straight to the browser.
            if (_viewModel.IsNeedLogin)
            {
                // Any result other than OK, such as the dialog being cancelled, leaves the handler
                // before the cloud browser is created.
                if (FormShowHelper.ShowDialog(new FormLogin()) != DialogResult.OK)
                {
                    return;
                }
            }

            // Cloud colours expose the same ToTarget/ToSample conversions as local ones, so the
            // callbacks mirror the local handlers.
            FormShowHelper.ShowDialog(new FormCloudColorLibList(cloudColor =>
                    {
                        _viewModel.CallOutAsTarget(cloudColor.ToTarget());
                        return true;
                    },
                    cloudColor =>
                    {
                        // With no target, the sample cannot be built, so the prompt is shown and
                        // false returned.
                        var target = _viewModel.TargetSelect;
                        if (target == null)
                        {
                            FormShowHelper.ShowMessage("请先测量标样".ToMultiLanguage(), owner: this);
                            return false;
                        }

                        _viewModel.CallOutAsSample(cloudColor.ToSample(target));
                        return true;
                    },
                    cloudColor =>
                    {
                        _viewModel.DownloadToDevice(cloudColor);
                        return true;
                    }
                )
            );
        }

        /// <summary>
        /// Menu entry for the cloud colour library; same login gate and callbacks as the large
        /// cloud data button.
        /// </summary>
        private void BarButtonItemCloudColorLib_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_viewModel.IsNeedLogin)
            {
                if (FormShowHelper.ShowDialog(new FormLogin()) != DialogResult.OK)
                {
                    return;
                }
            }

            FormShowHelper.ShowDialog(new FormCloudColorLibList(cloudColor =>
                        {
                            _viewModel.CallOutAsTarget(cloudColor.ToTarget());
                            return true;
                        },
                        cloudColor =>
                        {
                            var target = _viewModel.TargetSelect;
                            if (target == null)
                            {
                                FormShowHelper.ShowMessage("请先测量标样".ToMultiLanguage(), owner: this);
                                return false;
                            }

                            _viewModel.CallOutAsSample(cloudColor.ToSample(target));
                            return true;
                        },
                        cloudColor =>
                        {
                            _viewModel.DownloadToDevice(cloudColor);
                            return true;
                        }
                    )
            );
        }

        /// <summary>
        /// Cloud find-colour view, guarded by the same login check before the dialog opens.
        /// </summary>
        private void BarButtonItemCloudColorLibFindColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_viewModel.IsNeedLogin)
            {
                if (FormShowHelper.ShowDialog(new FormLogin()) != DialogResult.OK)
                {
                    return;
                }
            }
            FormShowHelper.ShowDialog(new FormCloudDataFindColor(cloudColor =>
                        {
                            _viewModel.CallOutAsTarget(cloudColor.ToTarget());
                            return true;
                        },
                        cloudColor =>
                        {
                            // The sample callback again refuses to run without a selected target.
                            var target = _viewModel.TargetSelect;
                            if (target == null)
                            {
                                FormShowHelper.ShowMessage("请先测量标样".ToMultiLanguage(), owner: this);
                                return false;
                            }

                            _viewModel.CallOutAsSample(cloudColor.ToSample(target));
                            return true;
                        },
                        cloudColor =>
                        {
                            _viewModel.DownloadToDevice(cloudColor);
                            return true;
                        }
                    )
            );
        }

        #endregion

        #region 存储与下载

        /// <summary>
        /// Saves locally whichever measurement the isTargetSelect flag selects; the view model
        /// decides what that means.
        /// </summary>
        private void BarLargeButtonItemSaveToLocal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _viewModel.SaveToLocalData(isTargetSelect);
        }

        /// <summary>
        /// Saving to the cloud requires login, then lets the user pick a destination library.
        /// </summary>
        private void BarButtonItemSaveToCloud_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_viewModel.IsNeedLogin)
            {
                if (FormShowHelper.ShowDialog(new FormLogin()) != DialogResult.OK)
                {
                    return;
                }
            }

            // The current selection is fetched as a local colour record before the dialog opens
            // and is handed to it to be saved into the chosen cloud library.
            FormShowHelper.ShowDialog(new FormSelectSaveColorLib(_viewModel.GetSelectLocalColor(isTargetSelect)));
        }

        private void BarLargeButtonItemDownloadToDevice_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Sends the current target or sample to the device, chosen by isTargetSelect rather
            // than by a picked library entry.
            _viewModel.DownloadToDevice(isTargetSelect);
        }

        #endregion

        #region 导出Excel

        private void BarButtonItemExportCurrentSample_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The filter limits the dialog to .xlsx files; export runs only when the user confirms
            // with OK.
            SaveFileDialog dialog = new SaveFileDialog() { Filter = "Excel(*.xlsx)|*.xlsx" };
            if (dialog.ShowDialog() == DialogResult.OK)
                _viewModel.ExportSampleToExcel(dialog.FileName);

        }
        /// <summary>
        /// Exports the current standard, which the view model handles as the target, to the chosen
        /// .xlsx file.
        /// </summary>
        private void BarButtonItemExportCurrentStandard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog() { Filter = "Excel(*.xlsx)|*.xlsx" };
            if (dialog.ShowDialog() == DialogResult.OK)
                _viewModel.ExportTargetToExcel(dialog.FileName);

        }
        #endregion



        /// <summary>
        /// Standard WinForms disposal: designer components are released only on explicit disposal
        /// (disposing true) and when they were created, then the base form cleans up in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }


}
