/*
 * Fills the main view's detail grid, line charts and plot images from the selected target and
 * sample rows. Each method reads UiState's target and sample DataTables and the selected row
 * indexes, derives its values, and assigns the result to a UiState property. The selected indexes
 * and tables must therefore be set before these methods are called. UpdateDataDetailDataTable
 * turns a sample row's stored differences and pass/fail strings into a six-column grid, adding
 * totals that pool every row of the same measurement. UpdateColorDiffChartItems and
 * UpdateForwardBackwardEnable share MAX_COLOR_DIFF_COUNT and _colorDiffOffset to page through a
 * target's samples, and the image methods pass Lab or xy points to Tool.PictureCollect.
 */
using ColorCalculation;
using DevExpress.Utils.Extensions;
using DevExpress.XtraCharts;
using Multi_angle_spectrophotometer.Properties;
using Multi_angle_spectrophotometer.Tool;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Multi_angle_spectrophotometer.UI
{
    public partial class ViewModelMain
    {
        /// <summary>
        /// 更新选中目标的差异数据详情表格
        /// </summary>
        private void UpdateDataDetailDataTable()
        {
            // The grid is rebuilt from scratch on every call. If no target or sample is selected,
            // or no target row matches, a table with only the six headers is still published at
            // the end. Rows.Add fills cells by position, so every row added below must list its
            // values in this column order.
            var data_table = new DataTable();
            data_table.Columns.Add(Globalization.MultiLanguage.ToMultiLanguage("参数"), typeof(String));
            data_table.Columns.Add(Globalization.MultiLanguage.ToMultiLanguage("标样"), typeof(String));
            data_table.Columns.Add(Globalization.MultiLanguage.ToMultiLanguage("试样"), typeof(String));
            data_table.Columns.Add(Globalization.MultiLanguage.ToMultiLanguage("差值"), typeof(String));
            data_table.Columns.Add(Globalization.MultiLanguage.ToMultiLanguage("容差"), typeof(String));
            data_table.Columns.Add(Globalization.MultiLanguage.ToMultiLanguage("结果"), typeof(String));

            // Both selections are required; if either is null, no rows are added.
            var currentTarget = GetSelectedTarget();
            var currentSample = GetSelectedSample();

            if (currentTarget != null && currentSample != null)
            {
                var tolerance = _appConfig.Tolerance.Value;
                var colorDifferenceFormula = _appConfig.ColorDifference.Value;

                var target_data_table = UiState.TargetDataTable;
                var sample_data_table = UiState.SampleDataTable;

                // The selected index addresses Rows directly, so it must lie inside the sample
                // table.
                var sample_row_selected_index = UiState.SampleRowSelectedIndex;

                var sample_data_row = sample_data_table.Rows[sample_row_selected_index];

                // The sample row's MeasureMode decides which target row is compared.
                var view_angle = sample_data_row.Field<String>("MeasureMode");

                // The target row is not the target grid's selection. It is the row whose Id is the
                // current target's and whose MeasureMode equals the sample's, so both sides are
                // compared at the same geometry.
                var target_data_row_selected = target_data_table.AsEnumerable()
                    .Where(row => row.Field<String>("Id") == currentTarget.MeasureResult.Id)
                    .Where(row => row.Field<String>("MeasureMode") == view_angle);

                // If the target has no row for this mode, the grid stays empty. When several rows
                // match, the first is used.
                if (target_data_row_selected.ToList().Count > 0)
                {
                    var target_data_row = target_data_row_selected.First();

                    var target_L = target_data_row.Field<String>("L*");
                    var target_a = target_data_row.Field<String>("a*");
                    var target_b = target_data_row.Field<String>("b*");

                    var sample_L = sample_data_row.Field<String>("L*");
                    var sample_a = sample_data_row.Field<String>("a*");
                    var sample_b = sample_data_row.Field<String>("b*");

                    // The difference and pass/fail cells are read only when the sample table has a
                    // TargetId column; otherwise no rows are added at all.
                    if (sample_data_table.Columns.Contains("TargetId"))
                    {
                        var sample_dL = sample_data_row.Field<String>("dL*");
                        var sample_da = sample_data_row.Field<String>("da*");
                        var sample_db = sample_data_row.Field<String>("db*");
                        var sample_d_E = sample_data_row.Field<String>("dE*ab");

                        var sample_pf_dL = sample_data_row.Field<String>("P/F dL*");
                        var sample_pf_da = sample_data_row.Field<String>("P/F da*");
                        var sample_pf_db = sample_data_row.Field<String>("P/F db*");

                        // Tolerance cells for dL*, da* and db* are written as "lower,upper", from the
                        // chosen formula's set that judged them (Tool/DataHandle.cs). The
                        // total-difference rows show only the upper limit.
                        var components = colorDifferenceFormula == EnumColorDifference.dEch ? tolerance.dech
                            : colorDifferenceFormula == EnumColorDifference.dE94 ? tolerance.de94
                            : colorDifferenceFormula == EnumColorDifference.dE00 ? tolerance.de00
                            : colorDifferenceFormula == EnumColorDifference.dEcmc ? tolerance.decmc : tolerance.deab;
                        // The first cell is the mode plus the component, e.g. a mode M gives
                        // "M-dL*". The reference and sample columns hold the raw L*, a* and b*
                        // strings from the two rows.
                        data_table.Rows.Add(view_angle + "-dL*", target_L, sample_L, sample_dL, $"{components.L.Lower},{components.L.Upper}", sample_pf_dL);
                        data_table.Rows.Add(view_angle + "-da*", target_a, sample_a, sample_da, $"{components.a.Lower},{components.a.Upper}", sample_pf_da);
                        data_table.Rows.Add(view_angle + "-db*", target_b, sample_b, sample_db, $"{components.b.Lower},{components.b.Upper}", sample_pf_db);

                        // Only the formula chosen in the configuration gets a row: its value, its
                        // tolerance and its pass/fail, each from the column named after it.
                        switch (colorDifferenceFormula)
                        {
                            // Each case shows its tolerance as Upper with two decimals. A formula
                            // value not covered by these five cases adds no total-difference row.
                            case EnumColorDifference.dEab:
                                {
                                    var sample_pf_dEab = sample_data_row.Field<String>("P/F dE*ab");
                                    data_table.Rows.Add(view_angle + "-dE*ab", "--", "--", sample_d_E, tolerance.deab.ColorDiff.Upper.ToString("F2"), sample_pf_dEab);
                                    break;
                                }
                            case EnumColorDifference.dEch:
                                {
                                    var sample_pf_dEch = sample_data_row.Field<String>("P/F dE*ch");
                                    data_table.Rows.Add(view_angle + "-dE*ch", "--", "--", sample_d_E, tolerance.dech.ColorDiff.Upper.ToString("F2"), sample_pf_dEch);
                                    break;
                                }
                            case EnumColorDifference.dEcmc:
                                {
                                    var sample_pf_dECMC = sample_data_row.Field<String>("P/F dEcmc");
                                    data_table.Rows.Add(view_angle + "-dEcmc", "--", "--", sample_data_row.Field<String>("dEcmc"), tolerance.decmc.ColorDiff.Upper.ToString("F2"), sample_pf_dECMC);
                                    break;
                                }
                            case EnumColorDifference.dE00:
                                {
                                    var sample_pf_dE00 = sample_data_row.Field<String>("P/F dE*00");
                                    data_table.Rows.Add(view_angle + "-dE*00", "--", "--", sample_data_row.Field<String>("dE*00"), tolerance.de00.ColorDiff.Upper.ToString("F2"), sample_pf_dE00);
                                    break;
                                }
                            case EnumColorDifference.dE94:
                                {
                                    var sample_pf_dE00 = sample_data_row.Field<String>("P/F dE*94");
                                    data_table.Rows.Add(view_angle + "-dE*94", "--", "--", sample_data_row.Field<String>("dE*94"), tolerance.de94.ColorDiff.Upper.ToString("F2"), sample_pf_dE00);
                                    break;
                                }
                        }

                        // Id and LightSourceAngle identify the sibling rows of this same
                        // measurement, which are pooled for the totals below.
                        var lightSourceAngle = sample_data_row.Field<String>("LightSourceAngle");
                        var id = sample_data_row.Field<String>("Id");

                        // "45as" is tested before "15as", so a mode containing both takes this
                        // branch. The query collects dE*P from every sample row with the same Id
                        // and light source whose mode contains "45as", the current row included.
                        // double.Parse throws on an empty or non-numeric cell and uses the current
                        // culture.
                        if (view_angle.Contains("45as"))
                        {
                            var dEP45 = sample_data_table.AsEnumerable()
                            .Where(row => row.Field<String>("Id") == id && row.Field<String>("LightSourceAngle") == lightSourceAngle && row.Field<String>("MeasureMode").Contains("45as"))
                            .Select(row => double.Parse(row.Field<String>("dE*P"))).ToArray();

                            // Both aggregates come from the same array. With a single matching
                            // row, the array has one element.
                            var dEtotal = TotalColorDifferenceFormula.GetDeTotal(dEP45);
                            var dEmean = TotalColorDifferenceFormula.GetDeMean(dEP45);

                            // These labels are fixed strings, not built from view_angle, so every
                            // 45as mode shows the same names. Judge supplies the pass/fail cell,
                            // and the tolerance cell is the upper limit only.
                            data_table.Rows.Add("r45-dEtotal", "--", "--", dEtotal.ToString("F2"), tolerance.deTotal.ColorDiff.Upper.ToString("F2"), tolerance.deTotal.ColorDiff.Judge(dEtotal));
                            data_table.Rows.Add("r45-dEmean", "--", "--", dEmean.ToString("F2"), tolerance.deMean.ColorDiff.Upper.ToString("F2"), tolerance.deMean.ColorDiff.Judge(dEmean));

                            // The gloss rows need a Sg result and a Co value that is not NaN on
                            // both target and sample. Otherwise the grid ends after the dEtotal
                            // and dEmean rows.
                            if (currentTarget.MeasureResult.MeasureSgResult != null && !float.IsNaN(currentTarget.MeasureResult.MeasureCoResult) && currentSample.MeasureResult.MeasureSgResult != null && !float.IsNaN(currentSample.MeasureResult.MeasureCoResult))
                            {
                                // Six gloss differences, each computed as sample minus target, are
                                // read from the Sg(15as…) columns in this fixed order. That order
                                // is the order GetDsTotal receives them in.
                                var dSps45 = new double[] {
                                double.Parse(sample_data_row.Field<String>("Sg(15as-45°)")) - double.Parse(target_data_row.Field<String>("Sg(15as-45°)")),
                                double.Parse(sample_data_row.Field<String>("Sg(15as-30°)")) - double.Parse(target_data_row.Field<String>("Sg(15as-30°)")),
                                double.Parse(sample_data_row.Field<String>("Sg(15as-15°)")) - double.Parse(target_data_row.Field<String>("Sg(15as-15°)")),
                                double.Parse(sample_data_row.Field<String>("Sg(15as15°)")) - double.Parse(target_data_row.Field<String>("Sg(15as15°)")),
                                double.Parse(sample_data_row.Field<String>("Sg(15as45°)")) - double.Parse(target_data_row.Field<String>("Sg(15as45°)")),
                                double.Parse(sample_data_row.Field<String>("Sg(15as80°)")) - double.Parse(target_data_row.Field<String>("Sg(15as80°)")),
                                };

                                // Co enters GetDsTotal the same way, as sample minus target.
                                var dstotal = TotalColorDifferenceFormula.GetDsTotal(double.Parse(sample_data_row.Field<String>("Co")) - double.Parse(target_data_row.Field<String>("Co")), dSps45);
                                // dSE combines this branch's dEtotal with dStotal, so it depends
                                // on the pooled dE*P values above.
                                var dse = TotalColorDifferenceFormula.GetDse(dEtotal, dstotal);

                                data_table.Rows.Add("r15-dStotal", "--", "--", dstotal.ToString("F2"), tolerance.dsTotal.ColorDiff.Upper.ToString("F2"), tolerance.dsTotal.ColorDiff.Judge(dstotal));
                                data_table.Rows.Add("r45-dSE", "--", "--", dse.ToString("F2"), tolerance.dse.ColorDiff.Upper.ToString("F2"), tolerance.dse.ColorDiff.Judge(dse));
                            }
                        }
                        else if (view_angle.Contains("15as"))
                        {
                            // This mirrors the 45as branch, pooling the rows whose mode contains
                            // "15as" instead.
                            var dEP15 = sample_data_table.AsEnumerable()
                            .Where(row => row.Field<String>("Id") == id && row.Field<String>("LightSourceAngle") == lightSourceAngle && row.Field<String>("MeasureMode").Contains("15as"))
                            .Select(row => double.Parse(row.Field<String>("dE*P"))).ToArray();

                            // The totals use the same tolerance sets (deTotal, deMean) as the 45as
                            // branch.
                            var dEtotal = TotalColorDifferenceFormula.GetDeTotal(dEP15);
                            var dEmean = TotalColorDifferenceFormula.GetDeMean(dEP15);

                            data_table.Rows.Add("r15-dEtotal", "--", "--", dEtotal.ToString("F2"), tolerance.deTotal.ColorDiff.Upper.ToString("F2"), tolerance.deTotal.ColorDiff.Judge(dEtotal));
                            data_table.Rows.Add("r15-dEmean", "--", "--", dEmean.ToString("F2"), tolerance.deMean.ColorDiff.Upper.ToString("F2"), tolerance.deMean.ColorDiff.Judge(dEmean));

                            // The same four conditions as in the 45as branch gate the gloss rows.
                            if (currentTarget.MeasureResult.MeasureSgResult != null && !float.IsNaN(currentTarget.MeasureResult.MeasureCoResult) && currentSample.MeasureResult.MeasureSgResult != null && !float.IsNaN(currentSample.MeasureResult.MeasureCoResult))
                            {
                                // The same six Sg columns are read as in the 45as branch.
                                var dSps15 = new double[] {
                                    double.Parse(sample_data_row.Field<String>("Sg(15as-45°)")) - double.Parse(target_data_row.Field<String>("Sg(15as-45°)")),
                                    double.Parse(sample_data_row.Field<String>("Sg(15as-30°)")) - double.Parse(target_data_row.Field<String>("Sg(15as-30°)")),
                                    double.Parse(sample_data_row.Field<String>("Sg(15as-15°)")) - double.Parse(target_data_row.Field<String>("Sg(15as-15°)")),
                                    double.Parse(sample_data_row.Field<String>("Sg(15as15°)")) - double.Parse(target_data_row.Field<String>("Sg(15as15°)")),
                                    double.Parse(sample_data_row.Field<String>("Sg(15as45°)")) - double.Parse(target_data_row.Field<String>("Sg(15as45°)")),
                                    double.Parse(sample_data_row.Field<String>("Sg(15as80°)")) - double.Parse(target_data_row.Field<String>("Sg(15as80°)")),
                                };

                                // As in the 45as branch, GetDsTotal receives the Co difference
                                // together with the six gloss differences.
                                var dstotal = TotalColorDifferenceFormula.GetDsTotal(double.Parse(sample_data_row.Field<String>("Co")) - double.Parse(target_data_row.Field<String>("Co")), dSps15);
                                var dse = TotalColorDifferenceFormula.GetDse(dEtotal, dstotal);

                                // These labels carry the "15as-" prefix.
                                data_table.Rows.Add("15as-dStotal", "--", "--", dstotal.ToString("F2"), tolerance.dsTotal.ColorDiff.Upper.ToString("F2"), tolerance.dsTotal.ColorDiff.Judge(dstotal));
                                data_table.Rows.Add("15as-dSE", "--", "--", dse.ToString("F2"), tolerance.dse.ColorDiff.Upper.ToString("F2"), tolerance.dse.ColorDiff.Judge(dse));
                            }
                        }
                    }
                }
            }

            // The whole table is replaced rather than modified, so anything bound to
            // DataDetailDataTable sees a new object on each call.
            UiState.DataDetailDataTable = data_table;
        }

        /// <summary>
        /// 更新图表项
        /// </summary>
        private void UpdateChartItems()
        {
            // Each of the three lists ends with zero, one or two series, the target's first and
            // then the sample's.
            var target_data_table = UiState.TargetDataTable;
            var sample_data_table = UiState.SampleDataTable;

            var series_list_spectrum = new List<Series>();
            var series_list_ks = new List<Series>();
            var series_list_absorbance = new List<Series>();

            // The target index is checked against both bounds before indexing Rows.
            if (target_data_table.Rows.Count > UiState.TargetRowSelectedIndex && UiState.TargetRowSelectedIndex >= 0)
            {
                var target_data_row = target_data_table.Rows[UiState.TargetRowSelectedIndex];
                var target_name = target_data_row.Field<String>("Name");
                var view_angle = target_data_row.Field<String>("MeasureMode");

                // All three series share the caption "(mode)name". Only the spectrum series is
                // hidden from the legend.
                var seriesSpectrum = new Series("(" + view_angle + ")" + target_name, ViewType.Spline) { ShowInLegend = false };
                var seriesKS = new Series("(" + view_angle + ")" + target_name, ViewType.Spline);
                var seriesAbsorbance = new Series("(" + view_angle + ")" + target_name, ViewType.Spline);

                // Thirty-one wavelengths run from 400 to 700 nm in 10 nm steps: v = 0 gives 400
                // and v = 30 gives 700. Field throws if a column such as "K/S(400nm)" is missing.
                // The values stay strings and are passed unparsed to SeriesPoint.
                Enumerable.Range(0, 31)
                    .Select(v => 400 + v * 10)
                    .Select(k =>
                    {
                        var spectrum = target_data_row.Field<String>(string.Format("{0}nm", k));
                        var ks = target_data_row.Field<String>(string.Format("K/S({0}nm)", k));
                        var absorbance = target_data_row.Field<String>(string.Format("Absorbance({0}nm)", k));

                        return (k, spectrum, ks, absorbance);
                    })
                    .Select(item =>
                    {
                        // Each chart gets its own argument label for the same wavelength: "400nm",
                        // "KS400nm" and "Absorbance400nm".
                        var spectrumPoint = new SeriesPoint(string.Format("{0}nm", item.k), item.spectrum);
                        var kSPoint = new SeriesPoint(string.Format("KS{0}nm", item.k), item.ks);
                        var absorbancePoint = new SeriesPoint(string.Format("Absorbance{0}nm", item.k), item.absorbance);

                        return (spectrum: spectrumPoint, kS: kSPoint, absorbance: absorbancePoint);
                    })
                    .ForEach(item =>
                    {
                        seriesSpectrum.Points.Add(item.spectrum);
                        seriesKS.Points.Add(item.kS);
                        seriesAbsorbance.Points.Add(item.absorbance);
                    });

                series_list_spectrum.Add(seriesSpectrum);
                series_list_ks.Add(seriesKS);
                series_list_absorbance.Add(seriesAbsorbance);
            }

            // The sample row is used only when the index is below the row count and
            // GetSelectedSample returns a sample for that index.
            if (sample_data_table.Rows.Count > UiState.SampleRowSelectedIndex && GetSelectedSample(UiState.SampleRowSelectedIndex) != null)
            {
                var sample_data_row = sample_data_table.Rows[UiState.SampleRowSelectedIndex];
                var sample_name = sample_data_row.Field<String>("Name");
                var view_angle = sample_data_row.Field<String>("MeasureMode");

                var seriesSpectrum = new Series("(" + view_angle + ")" + sample_name, ViewType.Spline) { ShowInLegend = false };
                var seriesKS = new Series("(" + view_angle + ")" + sample_name, ViewType.Spline);
                var seriesAbsorbance = new Series("(" + view_angle + ")" + sample_name, ViewType.Spline);

                // The same 31-wavelength walk as for the target builds the sample's three series.
                Enumerable.Range(0, 31)
                   .Select(v => 400 + v * 10)
                   .Select(k =>
                   {
                       var spectrum = sample_data_row.Field<String>(string.Format("{0}nm", k));
                       var ks = sample_data_row.Field<String>(string.Format("K/S({0}nm)", k));
                       var absorbance = sample_data_row.Field<String>(string.Format("Absorbance({0}nm)", k));

                       return (k, spectrum, ks, absorbance);
                   })
                   .Select(item =>
                   {
                       var spectrumPoint = new SeriesPoint(string.Format("{0}nm", item.k), item.spectrum);
                       var kSPoint = new SeriesPoint(string.Format("KS{0}nm", item.k), item.ks);
                       var absorbancePoint = new SeriesPoint(string.Format("Absorbance{0}nm", item.k), item.absorbance);

                       return (spectrum: spectrumPoint, kS: kSPoint, absorbance: absorbancePoint);
                   })
                   .ForEach(item =>
                   {
                       seriesSpectrum.Points.Add(item.spectrum);
                       seriesKS.Points.Add(item.kS);
                       seriesAbsorbance.Points.Add(item.absorbance);
                   });

                series_list_spectrum.Add(seriesSpectrum);
                series_list_ks.Add(seriesKS);
                series_list_absorbance.Add(seriesAbsorbance);
            }

            // All three charts are replaced at once. When nothing is selected, each receives an
            // empty array.
            UiState.ChartSpectrumItems = series_list_spectrum.ToArray();
            UiState.ChartKSItems = series_list_ks.ToArray();
            UiState.ChartAbsorbanceItems = series_list_absorbance.ToArray();
        }

        /// <summary>
        /// 更新颜色图表项
        /// </summary>
        private void UpdateColorDiffChartItems()
        {
            // Without a target, the chart is cleared and nothing else is computed.
            var currentTarget = GetSelectedTarget();

            if (currentTarget is null)
            {
                UiState.ChartColorDiffItems = Array.Empty<Series>();
                return;
            }

            // No samples for the target also clears the chart.
            var samples = GetSamplesForTarget(currentTarget);

            if (samples.Count == 0)
            {
                UiState.ChartColorDiffItems = Array.Empty<Series>();
                return;
            }

            // Paging applies only above MAX_COLOR_DIFF_COUNT; otherwise every sample is plotted
            // and _colorDiffOffset is ignored. Example with 25 samples and a maximum of 10: excess
            // is 15. An offset of 0 skips 15 and shows samples 16–25, -5 shows 11–20, and -15
            // shows 1–10.
            if (samples.Count > MAX_COLOR_DIFF_COUNT)
            {
                var excessCount = samples.Count - MAX_COLOR_DIFF_COUNT;
                samples = samples.Skip(excessCount + _colorDiffOffset).Take(MAX_COLOR_DIFF_COUNT).ToList();
            }

            // Only the first light-source/angle pair from the settings is plotted: one series per
            // configured geometry, one point per sample of the window.
            var lightSource = _appConfig.LightSourceAngleSetting.Value.LightSourceM1;
            var angle = _appConfig.LightSourceAngleSetting.Value.AngleM1;
            var colorDifference = UiState.ColorDifferenceFormula;
            // The chosen formula's value is read from each sample's calculated results, under the
            // column named by the formula's description (e.g. "dE*ab").
            var key = colorDifference.GetDescription();

            // Configured geometries are sorted by their enum value, so the series order stays the
            // same between calls. Each series is named by its geometry's description.
            var seriesList = _appConfig.ColorAngles.Value.OrderBy(v => (int)v).Select(colorAngle =>
            {
                var series = new Series(colorAngle.GetDescription(), ViewType.Spline);
                samples.ForEach(sample =>
                {
                    // The first result with the matching light source and angle is taken. A null
                    // CalculateResults or no match leaves Result null.
                    var result = sample.CalculateResults?.Find(v => v.LightSource == lightSource && v.Angle == angle)?.Result;
                    // A sample adds no point to this series when its result is missing, has no
                    // entry for this geometry or formula key, or holds a value that does not
                    // parse. A series can therefore have fewer points than there are samples.
                    if (result != null && result.TryGetValue(colorAngle, out var dict) && dict.TryGetValue(key, out var value) && double.TryParse(value, out var d))
                    {
                        // Samples are spaced evenly along the axis, one point each, named by sample.
                        series.Points.Add(new SeriesPoint(sample.Name, d.ToString("F2")));
                    }
                });
                return series;
            }).ToList();
            // One series is published per configured geometry, even when a series ended up with no
            // points.
            UiState.ChartColorDiffItems = seriesList.ToArray();
        }

        /// <summary>
        /// 更新前后可用状态
        /// </summary>
        private void UpdateForwardBackwardEnable()
        {
            // Repeats the paging arithmetic of UpdateColorDiffChartItems to decide which paging
            // buttons are enabled.
            var target = GetSelectedTarget();

            if (target != null)
            {
                var samples = GetSamplesForTarget(target);
                if (samples.Count > MAX_COLOR_DIFF_COUNT)
                {
                    var excessCount = samples.Count - MAX_COLOR_DIFF_COUNT;
                    // Forward stays enabled while excessCount + offset is still above zero, which
                    // means the Skip would still pass over earlier samples. Backward is enabled
                    // only while the offset is negative. Example: excess 15 and offset -15
                    // disables Forward; offset 0 disables Backward.
                    UiState.ForwardEnable = excessCount + _colorDiffOffset > 0;
                    UiState.BackwardEnable = _colorDiffOffset < 0;
                    return;
                }
            }

            // No target, or samples that fit in one window, disables both buttons.
            UiState.ForwardEnable = false;
            UiState.BackwardEnable = false;
        }

        /// <summary>
        /// Plots at most one point, the selected sample's (dL*, da*, db*), against the Tolerance
        /// property. With no sample selected, an empty list is still drawn.
        /// </summary>
        private void UpdateLabColorDiffImage()
        {
            var list_plot_data = new List<(double x, double y, double z)>();

            var sample_data_table = UiState.SampleDataTable;
            if (GetSelectedSample(UiState.SampleRowSelectedIndex) != null)
            {
                // The difference columns are parsed with double.Parse, which throws on empty or
                // non-numeric cells.
                var sample_data_row = sample_data_table.Rows[UiState.SampleRowSelectedIndex];

                var dL = double.Parse(sample_data_row.Field<String>("dL*"));
                var da = double.Parse(sample_data_row.Field<String>("da*"));
                var db = double.Parse(sample_data_row.Field<String>("db*"));

                list_plot_data.Add((dL, da, db));
            }

            // The image size comes from UiState, and the method redraws on every call regardless
            // of that size.
            UiState.LabColorDiffImage = Tool.PictureCollect.ShowColorDiffer(UiState.LabColorDiffImageSize.Width, UiState.LabColorDiffImageSize.Height, Tolerance, list_plot_data);
        }

        /// <summary>
        /// Collects up to two Lab points for the L/C/h plot: the target's first, then the sample's.
        /// </summary>
        private void UpdateLabChImage()
        {
            var list_plot_data = new List<(double x, double y, double z)>();

            var target_data_table = UiState.TargetDataTable;
            if (GetSelectedTarget() != null)
            {
                // Here the target row is the target grid's selected index, not the Id and mode
                // match used by the detail grid.
                var tag_data_row = target_data_table.Rows[UiState.TargetRowSelectedIndex];

                var tag_L = double.Parse(tag_data_row.Field<String>("L*"));
                var tag_a = double.Parse(tag_data_row.Field<String>("a*"));
                var tag_b = double.Parse(tag_data_row.Field<String>("b*"));

                list_plot_data.Add((tag_L, tag_a, tag_b));
            }

            var sample_data_table = UiState.SampleDataTable;
            if (GetSelectedSample(UiState.SampleRowSelectedIndex) != null)
            {
                var sample_data_row = sample_data_table.Rows[UiState.SampleRowSelectedIndex];

                var smp_L = double.Parse(sample_data_row.Field<String>("L*"));
                var smp_a = double.Parse(sample_data_row.Field<String>("a*"));
                var smp_b = double.Parse(sample_data_row.Field<String>("b*"));

                list_plot_data.Add((smp_L, smp_a, smp_b));
            }

            // Resources.ab and Resources.L are passed to Graph_LabCh together with the points, in
            // that order.
            UiState.LabChImage = Tool.PictureCollect.Graph_LabCh(UiState.LabChImageSize.Width, UiState.LabChImageSize.Height, Resources.ab, Resources.L, list_plot_data);
        }

        /// <summary>
        /// Collects the target's and the sample's lowX/lowY pairs, target first, for the xy chart.
        /// </summary>
        private void UpdateXYImage()
        {
            var list_plot_data = new List<(double x, double y)>();

            var target_data_table = UiState.TargetDataTable;
            if (GetSelectedTarget() != null)
            {
                var tag_data_row = target_data_table.Rows[UiState.TargetRowSelectedIndex];

                var tag_x = double.Parse(tag_data_row.Field<String>("lowX"));
                var tag_y = double.Parse(tag_data_row.Field<String>("lowY"));

                list_plot_data.Add((tag_x, tag_y));
            }

            var sample_data_table = UiState.SampleDataTable;
            if (GetSelectedSample(UiState.SampleRowSelectedIndex) != null)
            {
                var sample_data_row = sample_data_table.Rows[UiState.SampleRowSelectedIndex];

                var smp_x = double.Parse(sample_data_row.Field<String>("lowX"));
                var smp_y = double.Parse(sample_data_row.Field<String>("lowY"));

                list_plot_data.Add((smp_x, smp_y));
            }

            // The image is redrawn only when both dimensions are positive. Otherwise XYImage keeps
            // its previous value.
            if (UiState.XYImageSize.Width > 0)
            {
                if (UiState.XYImageSize.Height > 0)
                {
                    UiState.XYImage = Tool.PictureCollect.Graph_xy(UiState.XYImageSize.Width, UiState.XYImageSize.Height, _xyBackground, list_plot_data);
                }
            }
        }
    }
}
