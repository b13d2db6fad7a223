/*
 * Builds text tables keyed by colour angle: each row is a column-name-to-text dictionary for one
 * measured angle. The public methods start from a target, from a sample compared with its target,
 * or from a pair of stored local or cloud colours. Each one orders the spectra by the angle enum,
 * adds header columns, and merges in cells from ToTargetDisplay, ToSampleDisplay or
 * ToFindColorDisplay. Those helpers compute the values through the ColorCalculation classes and
 * render each computed number through Format. Several methods then parse their own formatted L*
 * and dE*P cells back into numbers to add cross-angle columns (Flop-index, group totals and means,
 * dStotal, dSE) to every row, so those steps can only run after all rows exist.
 */
using ColorCalculation;
using DevExpress.Utils.Extensions;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Domain;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Multi_angle_spectrophotometer.Tool
{
    /// <summary>
    /// No static state is kept: every method builds new dictionaries from its arguments, so calls
    /// do not depend on each other or on their order.
    /// </summary>
    public static class DataHandle
    {
        /// <summary>
        /// Returns one row per colour angle in the target's measurement, keyed by that angle. Each
        /// row holds the header columns, every cell from ToTargetDisplay and a Flop-index column.
        /// The light source and angle drive the calculation, and their two enum descriptions joined
        /// by "/" form the LightSourceAngle text.
        /// </summary>
        public static Dictionary<EnumColorAngle, Dictionary<string, string>> GetTargetDisplayItems(Target target, EnumLightSource lightSource,EnumAngle angle)
        {
            var result = new Dictionary<EnumColorAngle, Dictionary<string, string>>();

            // Rows are built in ascending numeric order of the angle enum, so the result is filled
            // in that order whatever order the spectrum dictionary enumerates in.
            target.MeasureResult.Spectrums.OrderBy(v => (int)v.Key).ToList().ForEach(v =>
            {
                // nameof yields only the last identifier, so these keys are Name, Date, Remark,
                // LightSourceAngle, Temperature, Humidity, MeasureMode, Id and DeviceModel, the
                // same names the sample rows use. Temperature and humidity use the current
                // culture's default number text, not the fixed two decimals of computed values.
                Dictionary<string, string> item = new Dictionary<string, string>()
               {
                   {nameof(target.Name), target.Name },
                   {"Date", target.CreateTime },
                   { nameof(target.Remark), target.Remark },
                   { "LightSourceAngle", $"{lightSource.GetDescription()}/{angle.GetDescription()}"},
                   { "Temperature", target.MeasureResult.Temperature.ToString(CultureInfo.CurrentCulture) },
                   { "Humidity", target.MeasureResult.Humidity.ToString(CultureInfo.CurrentCulture) },
                   { "MeasureMode", v.Key.GetDescription() },
                   { nameof(target.MeasureResult.Id), target.MeasureResult.Id },
                   { "DeviceModel", target.DisplayModel }
               };

                // The same Sg, Cv and Co results are passed for every angle, so those cells repeat
                // unchanged in each row.
                var sgResult = target.MeasureResult.MeasureSgResult;
                var cvResult = target.MeasureResult.MeasureCvResult;
                var coResult = target.MeasureResult.MeasureCoResult;
                // Dictionary.Add throws on a repeated key, so no key produced by ToTargetDisplay
                // may equal a header key such as Id or Name.
                ToTargetDisplay(lightSource, angle, v.Value, sgResult, cvResult, coResult).ForEach(v1 =>
                {
                    item.Add(v1.Key, v1.Value);
                });

                result.Add(v.Key, item);
            });
            
            // Flop-index needs the L* of the Angle_45_45, Angle_45_15 and Angle_45_25 rows. If any
            // of them is missing, every row gets an empty Flop-index instead, so all rows keep the
            // same columns.
            if (result.ContainsKey(EnumColorAngle.Angle_45_45)&& result.ContainsKey(EnumColorAngle.Angle_45_15) && result.ContainsKey(EnumColorAngle.Angle_45_25))
            {
                // L* is read back from the formatted cell, so the flop calculation sees the
                // two-decimal value: a computed 52.368 is written as "52.37" and used as 52.37.
                // Parsing uses the current culture, the same one ToString used to write the cell.
                double v45asL = double.Parse(result[EnumColorAngle.Angle_45_45]["L*"]);
                double v15asL = double.Parse(result[EnumColorAngle.Angle_45_15]["L*"]);
                double v25asL = double.Parse(result[EnumColorAngle.Angle_45_25]["L*"]);

                // The three L* values are passed as Angle_45_45, Angle_45_15, Angle_45_25, in that
                // order; the result is shown with two decimals.
                double flopIndex = UseCaseCalcFlopIndex.Invoke(v45asL, v15asL, v25asL);
                // One index is written into every row. Adding to the inner dictionaries leaves the
                // outer dictionary's keys unchanged, so enumerating those keys while adding is
                // allowed.
                result.Keys.ForEach(colorAngle =>
                {
                    result[colorAngle].Add("Flop-index", flopIndex.ToString("F2"));
                });
            }
            else
            {
                // With an empty table this loop, like the one above, does nothing and an empty
                // dictionary is returned.
                result.Keys.ForEach(colorAngle =>
                {
                    result[colorAngle].Add("Flop-index", "");
                });
            }

            return result;
        }
        /// <summary>
        /// Builds comparison rows for each angle measured in both sample and target, then adds
        /// cross-angle columns: Flop-index from the sample's own L*, r45 and r15 group totals and
        /// means with verdicts, and dStotal and dSE with verdicts. lightSourceMI and angleMI reach
        /// only the metamerism index. colorDifference picks which tolerance set judges the dL*,
        /// da*, db*, dC* and dH* components.
        /// </summary>
        public static Dictionary<EnumColorAngle, Dictionary<string, string>> GetSampleDisplayItems(Target target,Sample sample, EnumLightSource lightSource, EnumAngle angle, EnumLightSource lightSourceMI, EnumAngle angleMI, Tolerance tolerance, EnumColorDifference colorDifference)
        {
            var result = new Dictionary<EnumColorAngle, Dictionary<string, string>>();

            sample.MeasureResult.Spectrums.OrderBy(v => (int)v.Key).ToList().ForEach(v =>
            {
                // Angles the target lacks are skipped silently, unlike ToFindColorDisplayItems,
                // which throws. If the two share no angle, the table is empty and every later step
                // adds nothing.
                if (!target.MeasureResult.Spectrums.ContainsKey(v.Key)) return;

                // TargetId is the one header column that target rows do not have; the other keys
                // match them.
                Dictionary<string, string> item = new Dictionary<string, string>()
               {
                   {nameof(sample.Name), sample.Name },
                   {"Date", sample.CreateTime },
                   { nameof(sample.Remark), sample.Remark },
                   {"LightSourceAngle", $"{lightSource.GetDescription()}/{angle.GetDescription()}"},
                   { nameof(sample.MeasureResult.Temperature), sample.MeasureResult.Temperature.ToString(CultureInfo.CurrentCulture) },
                   { nameof(sample.MeasureResult.Humidity), sample.MeasureResult.Humidity.ToString(CultureInfo.CurrentCulture) },
                   { "MeasureMode", v.Key.GetDescription() },
                   { nameof(sample.MeasureResult.Id), sample.MeasureResult.Id },
                   { nameof(sample.TargetId), sample.TargetId },
                   { "DeviceModel", sample.DisplayModel}
               };

                var sgResult = sample.MeasureResult.MeasureSgResult;
                var cvResult = sample.MeasureResult.MeasureCvResult;
                var coResult = sample.MeasureResult.MeasureCoResult;
                // The target spectrum for the same angle is the reference. The Sg, Cv and Co cells
                // shown are the sample's own.
                ToSampleDisplay(v.Key, lightSource, angle, lightSourceMI, angleMI, target.MeasureResult.Spectrums[v.Key], v.Value, tolerance, colorDifference, sgResult,cvResult,coResult).ForEach(v1 =>
                {
                    item.Add(v1.Key, v1.Value);
                });

                result.Add(v.Key, item);
            });

            // Same flop rule as in GetTargetDisplayItems, applied to the sample's formatted L*
            // cells.
            if (result.ContainsKey(EnumColorAngle.Angle_45_45) &&result.ContainsKey(EnumColorAngle.Angle_45_15)  && result.ContainsKey(EnumColorAngle.Angle_45_25))
            {
                double v45asL = double.Parse(result[EnumColorAngle.Angle_45_45]["L*"]);
                double v15asL = double.Parse(result[EnumColorAngle.Angle_45_15]["L*"]);
                double v25asL = double.Parse(result[EnumColorAngle.Angle_45_25]["L*"]);

                double flopIndex = UseCaseCalcFlopIndex.Invoke(v45asL, v15asL, v25asL);
                result.Keys.ForEach(colorAngle =>
                {
                    result[colorAngle].Add("Flop-index", flopIndex.ToString("F2"));
                });
            }
            else
            {
                result.Keys.ForEach(colorAngle =>
                {
                    result[colorAngle].Add("Flop-index", "");
                });
            }

            // Group members are chosen by the prefix of the angle's description, 45as or 15as, and
            // their dE*P cells are parsed back. Totals and means therefore work on two-decimal
            // values: a dE*P of 0.456 counts as 0.46. The per-row P/F verdicts in ToSampleDisplay
            // instead judge the unrounded value.
            var as45Values = result.AsEnumerable().Where(v => v.Key.GetDescription().StartsWith("45as")).Select(keyValuePair => double.Parse(keyValuePair.Value["dE*P"])).ToArray();
            var as15Values = result.AsEnumerable().Where(v => v.Key.GetDescription().StartsWith("15as")).Select(keyValuePair => double.Parse(keyValuePair.Value["dE*P"])).ToArray();
            // With no 45as row the r45 totals and their verdicts stay empty, as the r15 ones below.
            var r45dEtotal = as45Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDeTotal(as45Values);
            var r45dEmean = as45Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDeMean(as45Values);
            var r45dEtotalJudge = as45Values.Length == 0 ? "" : tolerance.deTotal.ColorDiff.Judge(r45dEtotal);
            var r45dEmeanJudge = as45Values.Length == 0 ? "" : tolerance.deMean.ColorDiff.Judge(r45dEmean);
            // Each row carries the same group figures, so any single row shows the whole-sample
            // result.
            result.Keys.ForEach(k =>
            {
                var kv = result[k];
                kv.Add("r45-dEtotal", as45Values.Length == 0 ? "" : r45dEtotal.ToString("F2"));
                kv.Add("r45-dEmean", as45Values.Length == 0 ? "" : r45dEmean.ToString("F2"));
                kv.Add("P/F r45-dEtotal", r45dEtotalJudge);
                kv.Add("P/F r45-dEmean", r45dEmeanJudge);
            });


            //r15 dEtotal
            if (as15Values.Length != 0)
            {
                // These r15 values live only inside this branch, which is why the dStotal block
                // below computes the same total again as dEtotal.
                var r15dEtotal = TotalColorDifferenceFormula.GetDeTotal(as15Values);
                var r15dEmean = TotalColorDifferenceFormula.GetDeMean(as15Values);
                var r15dEtotalJudge = tolerance.deTotal.ColorDiff .Judge(r15dEtotal);
                var r15dEmeanJudge = tolerance.deMean.ColorDiff .Judge(r15dEmean);
                result.Keys.ForEach(k =>
                {
                    var kv = result[k];
                    kv.Add("r15-dEtotal", r15dEtotal.ToString("F2"));
                    kv.Add("r15-dEmean", r15dEmean.ToString("F2"));
                    kv.Add("P/F r15-dEtotal", r15dEtotalJudge);
                    kv.Add("P/F r15-dEmean", r15dEmeanJudge);
                });
            }
            else
            {
                result.Keys.ForEach(k =>
                {
                    var kv = result[k];
                    kv.Add("r15-dEtotal", "");
                    kv.Add("r15-dEmean", "");
                    kv.Add("P/F r15-dEtotal", "");
                    kv.Add("P/F r15-dEmean", "");
                });
            }


            //dstotal dse
            if (target.MeasureResult.MeasureSgResult != null
                && !float.IsNaN( target.MeasureResult.MeasureCoResult)
                && sample.MeasureResult.MeasureSgResult != null 
                && !float.IsNaN( sample.MeasureResult.MeasureCoResult)
            )
            {
                //dStotal
                var s15as45sg = Math.Round(sample.MeasureResult.MeasureSgResult.Result15AsN45,2) - Math.Round(target.MeasureResult.MeasureSgResult.Result15AsN45,2);
                // The block runs only when both sides have Sg results and a non-NaN Co. Each Sg
                // reading is rounded to two decimals per side before subtracting, so the
                // difference matches the displayed cells: sample 12.347 and target 12.342 give
                // 12.35 − 12.34 = 0.01, within floating-point error.
                var s15as30sg = Math.Round(sample.MeasureResult.MeasureSgResult.Result15AsN30,2) - Math.Round(target.MeasureResult.MeasureSgResult.Result15AsN30,2);
                var s15as15sg = Math.Round(sample.MeasureResult.MeasureSgResult.Result15AsN15,2) - Math.Round(target.MeasureResult.MeasureSgResult.Result15AsN15,2);
                var s15asnsg = Math.Round(sample.MeasureResult.MeasureSgResult.Result15As15,2) - Math.Round(target.MeasureResult.MeasureSgResult.Result15As15,2);
                var s15as45Sg = Math.Round(sample.MeasureResult.MeasureSgResult.Result15As45,2) - Math.Round(target.MeasureResult.MeasureSgResult.Result15As45,2);
                var s15as80Sg = Math.Round(sample.MeasureResult.MeasureSgResult.Result15As80,2) - Math.Round(target.MeasureResult.MeasureSgResult.Result15As80,2);
                // The six Sg differences go to GetDsTotal in this order together with the Co
                // difference; Cv results take no part in dStotal.
                var s15asSg = new double[] { s15as45sg, s15as30sg, s15as15sg, s15asnsg, s15as45Sg, s15as80Sg };
                var s15asco = Math.Round(sample.MeasureResult.MeasureCoResult,2) - Math.Round(target.MeasureResult.MeasureCoResult,2);
                var dStotal = TotalColorDifferenceFormula.GetDsTotal(s15asco, s15asSg);
                var dStotalJudge = tolerance.dsTotal.ColorDiff.Judge(dStotal);
                // dEtotal repeats the r15 total from the branch above, and dse45 reuses
                // r45dEtotal. Both dSE values combine a group total with the same dStotal.
                var dEtotal = as15Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDeTotal(as15Values);
                var dse45 = as45Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDse(r45dEtotal, dStotal);
                var dse15 = as15Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDse(dEtotal, dStotal);
                // NaN marks an empty angle group: its value and verdict columns stay empty.
                var dse15Judge = double.IsNaN(dse15) ? "" : tolerance.dse.ColorDiff.Judge(dse15);
                var dse45Judge = double.IsNaN(dse45) ? "" : tolerance.dse.ColorDiff.Judge(dse45);
                // All six columns are added to every row even when one dSE is empty, so the rows
                // stay uniform.
                result.Values.ForEach(dic =>
                {
                    dic.Add("r15-dStotal", dStotal.ToString("F2"));
                    dic.Add("P/F r15-dStotal", dStotalJudge);
                    dic.Add("r15-dSE", double.IsNaN(dse15) ? "" : dse15.ToString("F2"));
                    dic.Add("r45-dSE", double.IsNaN(dse45) ? "" : dse45.ToString("F2"));
                    dic.Add("P/F r15-dSE", dse15Judge);
                    dic.Add("P/F r45-dSE", dse45Judge);
                });
            }
            else
            {
                // Same six keys, all empty, so the column set never depends on which measurements
                // exist.
                result.Values.ForEach(dic =>
                {
                    dic.Add("r15-dStotal", "");
                    dic.Add("P/F r15-dStotal", "");
                    dic.Add("r15-dSE", "");
                    dic.Add("r45-dSE", "");
                    dic.Add("P/F r15-dSE", "");
                    dic.Add("P/F r45-dSE", "");
                });
            }

            return result;
        }

        /// <summary>
        /// Builds per-angle rows for a stored LocalColor, which carries its own spectra and Sg, Cv
        /// and Co results. Unlike the target table it has no temperature, humidity, device model or
        /// Flop-index columns. Date is the stored CreateTime string as it is.
        /// </summary>
        public static Dictionary<EnumColorAngle, Dictionary<string, string>> ToTargetLocalColorDisplayItems(LocalColor localColor, EnumLightSource lightSource, EnumAngle angle)
        {
            var result = new Dictionary<EnumColorAngle, Dictionary<string, string>>();

            localColor.Spectrums.OrderBy(v => (int)v.Key).ToList().ForEach(v =>
            {
                Dictionary<string, string> value = new Dictionary<string, string>()
                {
                    { "Id", localColor.Id },
                    { nameof(localColor.Name), localColor.Name },
                    { "Date", localColor.CreateTime },
                    { nameof(localColor.Remark), localColor.Remark },
                    { "LightSourceAngle", $"{lightSource.GetDescription()}/{angle.GetDescription()}" },
                    { "MeasureMode", v.Key.GetDescription() }
                };


                // Each row gets the same cell set as a target row, computed from this angle's
                // spectrum.
                ToTargetDisplay(lightSource, angle, v.Value, localColor.MeasureSgResult, localColor.MeasureCvResult, localColor.MeasureCoResult).ForEach(v1 =>
                {
                    value.Add(v1.Key, v1.Value);
                });


                result.Add(v.Key, value);
            });

            return result;
        }

        /// <summary>
        /// Same columns as the LocalColor version, in ascending angle-enum order, built from the
        /// cloud record's spectra and Sg, Cv and Co results.
        /// </summary>
        public static Dictionary<EnumColorAngle, Dictionary<string, string>> ToTargetCloudColorDisplayItems(CloudColor cloudColor, EnumLightSource lightSource, EnumAngle angle)
        {
            var result = new Dictionary<EnumColorAngle, Dictionary<string, string>>();

            cloudColor.Spectrums.OrderBy(v => (int)v.Key).ToList().ForEach(v =>
            {
                // Here CreateTime goes through TimeFormat.ToStrTime to become the Date text; the
                // local version uses its string directly.
                Dictionary<string, string> value = new Dictionary<string, string>()
                {
                    { "Id", cloudColor.Id },
                    { nameof(cloudColor.Name), cloudColor.Name },
                    { nameof(cloudColor.Remark), cloudColor.Remark },
                    { "Date", TimeFormat.ToStrTime(cloudColor.CreateTime)  },
                    { "LightSourceAngle", $"{lightSource.GetDescription()}/{angle.GetDescription()}" },
                    { "MeasureMode", v.Key.GetDescription() }
                };


                // A cloud record with no Sg or Cv result gets empty cells for those columns, and a
                // NaN Co gets an empty Co cell.
                ToTargetDisplay(lightSource, angle, v.Value, cloudColor.MeasureSgResult, cloudColor.MeasureCvResult, cloudColor.MeasureCoResult).ForEach(v1 =>
                {
                    value.Add(v1.Key, v1.Value);
                });


                result.Add(v.Key, value);
            });

            return result;
        }
        /// <summary>
        /// Compares two stored LocalColor records on the angles listed in colorAngles, then adds
        /// the same r45, r15, dStotal and dSE columns as GetSampleDisplayItems. There is no
        /// Flop-index, and no metamerism, 555 shade or per-row P/F column, because
        /// ToFindColorDisplay computes values only. An empty colorAngles list gives an empty table.
        /// </summary>
        public static Dictionary<EnumColorAngle, Dictionary<string, string>> ToFindColorDisplayItems(LocalColor targetColor, LocalColor sampleColor, List<EnumColorAngle> colorAngles, EnumLightSource lightSource, EnumAngle angle, Tolerance tolerance)
        {
            var result = new Dictionary<EnumColorAngle, Dictionary<string, string>>();

            // Only angles that are both listed and present in the sample are kept; listed angles
            // the sample lacks are ignored.
            sampleColor.Spectrums.Where(v => colorAngles.Contains(v.Key)).OrderBy(v => (int)v.Key).ToList().ForEach(v =>
            {
                // An angle that the sample has but the target lacks aborts the whole call with an
                // exception, so no partial table is returned.
                if (!targetColor.Spectrums.ContainsKey(v.Key)) throw new Exception("Not support color angle");

                Dictionary<string, string> item = new Dictionary<string, string>()
               {
                   {nameof(sampleColor.Id), sampleColor.Id },
                   {nameof(sampleColor.Name), sampleColor.Name },
                   {"Date", sampleColor.CreateTime },
                   { nameof(sampleColor.Remark), sampleColor.Remark },
                   {"LightSourceAngle", $"{lightSource.GetDescription()}/{angle.GetDescription()}"},
                   { "MeasureMode", v.Key.GetDescription() }
               };

                // Sg, Cv and Co come from the sample colour and are the same for every angle.
                var sgResult = sampleColor.MeasureSgResult;
                var cvResult = sampleColor.MeasureCvResult;
                var coResult = sampleColor.MeasureCoResult;
                ToFindColorDisplay(v.Key, lightSource, angle, targetColor.Spectrums[v.Key], v.Value, tolerance, sgResult, cvResult, coResult).ForEach(v1 =>
                {
                    item.Add(v1.Key, v1.Value);
                });

                result.Add(v.Key, item);
            });

            // As in the sample table, group values are parsed from two-decimal dE*P cells, and a
            // group with no rows leaves its value and verdict cells empty.
            var as45Values = result.AsEnumerable().Where(v => v.Key.GetDescription().StartsWith("45as")).Select(keyValuePair => double.Parse(keyValuePair.Value["dE*P"])).ToArray();
            var as15Values = result.AsEnumerable().Where(v => v.Key.GetDescription().StartsWith("15as")).Select(keyValuePair => double.Parse(keyValuePair.Value["dE*P"])).ToArray();
            var r45dEtotal = as45Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDeTotal(as45Values);
            var r45dEmean = as45Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDeMean(as45Values);
            var r45dEtotalJudge = as45Values.Length == 0 ? "" : tolerance.deTotal.ColorDiff.Judge(r45dEtotal);
            var r45dEmeanJudge = as45Values.Length == 0 ? "" : tolerance.deMean.ColorDiff.Judge(r45dEmean);
            result.Keys.ForEach(k =>
            {
                var kv = result[k];
                kv.Add("r45-dEtotal", as45Values.Length == 0 ? "" : r45dEtotal.ToString("F2"));
                kv.Add("r45-dEmean", as45Values.Length == 0 ? "" : r45dEmean.ToString("F2"));
                kv.Add("P/F r45-dEtotal", r45dEtotalJudge);
                kv.Add("P/F r45-dEmean", r45dEmeanJudge);
            });


            //r15 dEtotal
            if (as15Values.Length != 0)
            {
                // The r15 total, mean and verdicts follow the same rules as in
                // GetSampleDisplayItems.
                var r15dEtotal = TotalColorDifferenceFormula.GetDeTotal(as15Values);
                var r15dEmean = TotalColorDifferenceFormula.GetDeMean(as15Values);
                var r15dEtotalJudge = tolerance.deTotal.ColorDiff.Judge(r15dEtotal);
                var r15dEmeanJudge = tolerance.deMean.ColorDiff.Judge(r15dEmean);
                result.Keys.ForEach(k =>
                {
                    var kv = result[k];
                    kv.Add("r15-dEtotal", r15dEtotal.ToString("F2"));
                    kv.Add("r15-dEmean", r15dEmean.ToString("F2"));
                    kv.Add("P/F r15-dEtotal", r15dEtotalJudge);
                    kv.Add("P/F r15-dEmean", r15dEmeanJudge);
                });
            }
            else
            {
                result.Keys.ForEach(k =>
                {
                    var kv = result[k];
                    kv.Add("r15-dEtotal", "");
                    kv.Add("r15-dEmean", "");
                    kv.Add("P/F r15-dEtotal", "");
                    kv.Add("P/F r15-dEmean", "");
                });
            }


            //dstotal dse
            if (
                targetColor.MeasureSgResult != null
                && !float.IsNaN(targetColor.MeasureCoResult)
                && sampleColor.MeasureSgResult != null
                && !float.IsNaN(sampleColor.MeasureCoResult)
            )
            {
                //dStotal
                var s15as45sg = Math.Round(sampleColor.MeasureSgResult.Result15AsN45, 2) - Math.Round(targetColor.MeasureSgResult.Result15AsN45, 2);
                // Sg and Co are rounded to two decimals on each side before differencing. A
                // missing Sg result or a NaN Co on either colour leaves all six dStotal and dSE
                // columns empty.
                var s15as30sg = Math.Round(sampleColor.MeasureSgResult.Result15AsN30, 2) - Math.Round(targetColor.MeasureSgResult.Result15AsN30, 2);
                var s15as15sg = Math.Round(sampleColor.MeasureSgResult.Result15AsN15, 2) - Math.Round(targetColor.MeasureSgResult.Result15AsN15, 2);
                var s15asnsg = Math.Round(sampleColor.MeasureSgResult.Result15As15, 2) - Math.Round(targetColor.MeasureSgResult.Result15As15, 2);
                var s15as45Sg = Math.Round(sampleColor.MeasureSgResult.Result15As45, 2) - Math.Round(targetColor.MeasureSgResult.Result15As45, 2);
                var s15as80Sg = Math.Round(sampleColor.MeasureSgResult.Result15As80, 2) - Math.Round(targetColor.MeasureSgResult.Result15As80, 2);
                var s15asSg = new double[] { s15as45sg, s15as30sg, s15as15sg, s15asnsg, s15as45Sg, s15as80Sg };
                var s15asco = Math.Round(sampleColor.MeasureCoResult, 2) - Math.Round(targetColor.MeasureCoResult, 2);
                // dStotal uses only the Sg and Co differences; the Cv results of both colours are
                // not involved.
                var dStotal = TotalColorDifferenceFormula.GetDsTotal(s15asco, s15asSg);
                var dStotalJudge = tolerance.dsTotal.ColorDiff.Judge(dStotal);
                // NaN from an empty group carries through to empty dSE cells and verdicts.
                var dEtotal = as15Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDeTotal(as15Values);
                var dse45 = as45Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDse(r45dEtotal, dStotal);
                var dse15 = as15Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDse(dEtotal, dStotal);
                var dse15Judge = double.IsNaN(dse15) ? "" : tolerance.dse.ColorDiff.Judge(dse15);
                var dse45Judge = double.IsNaN(dse45) ? "" : tolerance.dse.ColorDiff.Judge(dse45);
                result.Values.ForEach(dic =>
                {
                    dic.Add("r15-dStotal", dStotal.ToString("F2"));
                    dic.Add("P/F r15-dStotal", dStotalJudge);
                    dic.Add("r15-dSE", double.IsNaN(dse15) ? "" : dse15.ToString("F2"));
                    dic.Add("r45-dSE", double.IsNaN(dse45) ? "" : dse45.ToString("F2"));
                    dic.Add("P/F r15-dSE", dse15Judge);
                    dic.Add("P/F r45-dSE", dse45Judge);
                });
            }
            else
            {
                // Empty values keep the same six keys in every row.
                result.Values.ForEach(dic =>
                {
                    dic.Add("r15-dStotal", "");
                    dic.Add("P/F r15-dStotal", "");
                    dic.Add("r15-dSE", "");
                    dic.Add("r45-dSE", "");
                    dic.Add("P/F r15-dSE", "");
                    dic.Add("P/F r45-dSE", "");
                });
            }

            return result;
        }

        /// <summary>
        /// CloudColor overload with the same logic; only the Date header differs, formatted by
        /// TimeFormat.ToStrTime. A change to the aggregate steps here needs the same change in the
        /// LocalColor overload and in GetSampleDisplayItems to keep the tables alike.
        /// </summary>
        public static Dictionary<EnumColorAngle, Dictionary<string, string>> ToFindColorDisplayItems(CloudColor targetColor, CloudColor sampleColor, List<EnumColorAngle> colorAngles, EnumLightSource lightSource, EnumAngle angle, Tolerance tolerance)
        {
            var result = new Dictionary<EnumColorAngle, Dictionary<string, string>>();

            sampleColor.Spectrums.Where(v => colorAngles.Contains(v.Key)).OrderBy(v => (int)v.Key).ToList().ForEach(v =>
            {
                // Throws rather than skipping, as in the LocalColor overload.
                if (!targetColor.Spectrums.ContainsKey(v.Key)) throw new Exception("Not support color angle");

                Dictionary<string, string> item = new Dictionary<string, string>()
                {
                    {nameof(sampleColor.Id), sampleColor.Id },
                    {nameof(sampleColor.Name), sampleColor.Name },
                    { "Date", TimeFormat.ToStrTime(sampleColor.CreateTime) },
                    { nameof(sampleColor.Remark), sampleColor.Remark },
                    { "LightSourceAngle", $"{lightSource.GetDescription()}/{angle.GetDescription()}"},
                    { "MeasureMode", v.Key.GetDescription() }
                };

                // The sample record supplies the Sg, Cv and Co cells of every row.
                var sgResult = sampleColor.MeasureSgResult;
                var cvResult = sampleColor.MeasureCvResult;
                var coResult = sampleColor.MeasureCoResult;
                ToFindColorDisplay(v.Key, lightSource, angle, targetColor.Spectrums[v.Key], v.Value, tolerance, sgResult, cvResult, coResult).ForEach(v1 =>
                {
                    item.Add(v1.Key, v1.Value);
                });

                result.Add(v.Key, item);
            });

            // Group membership depends on the description prefix of each angle enum value, so the
            // tables depend on those descriptions.
            var as45Values = result.AsEnumerable().Where(v => v.Key.GetDescription().StartsWith("45as")).Select(keyValuePair => double.Parse(keyValuePair.Value["dE*P"])).ToArray();
            var as15Values = result.AsEnumerable().Where(v => v.Key.GetDescription().StartsWith("15as")).Select(keyValuePair => double.Parse(keyValuePair.Value["dE*P"])).ToArray();
            var r45dEtotal = as45Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDeTotal(as45Values);
            var r45dEmean = as45Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDeMean(as45Values);
            var r45dEtotalJudge = as45Values.Length == 0 ? "" : tolerance.deTotal.ColorDiff.Judge(r45dEtotal);
            var r45dEmeanJudge = as45Values.Length == 0 ? "" : tolerance.deMean.ColorDiff.Judge(r45dEmean);
            result.Keys.ForEach(k =>
            {
                var kv = result[k];
                kv.Add("r45-dEtotal", as45Values.Length == 0 ? "" : r45dEtotal.ToString("F2"));
                kv.Add("r45-dEmean", as45Values.Length == 0 ? "" : r45dEmean.ToString("F2"));
                kv.Add("P/F r45-dEtotal", r45dEtotalJudge);
                kv.Add("P/F r45-dEmean", r45dEmeanJudge);
            });


            //r15 dEtotal
            if (as15Values.Length != 0)
            {
                // The r15 aggregate is filled only when at least one 15as row exists; otherwise
                // the else branch writes empty cells.
                var r15dEtotal = TotalColorDifferenceFormula.GetDeTotal(as15Values);
                var r15dEmean = TotalColorDifferenceFormula.GetDeMean(as15Values);
                var r15dEtotalJudge = tolerance.deTotal.ColorDiff.Judge(r15dEtotal);
                var r15dEmeanJudge = tolerance.deMean.ColorDiff.Judge(r15dEmean);
                result.Keys.ForEach(k =>
                {
                    var kv = result[k];
                    kv.Add("r15-dEtotal", r15dEtotal.ToString("F2"));
                    kv.Add("r15-dEmean", r15dEmean.ToString("F2"));
                    kv.Add("P/F r15-dEtotal", r15dEtotalJudge);
                    kv.Add("P/F r15-dEmean", r15dEmeanJudge);
                });
            }
            else
            {
                result.Keys.ForEach(k =>
                {
                    var kv = result[k];
                    kv.Add("r15-dEtotal", "");
                    kv.Add("r15-dEmean", "");
                    kv.Add("P/F r15-dEtotal", "");
                    kv.Add("P/F r15-dEmean", "");
                });
            }


            //dstotal dse
            if (
                targetColor.MeasureSgResult != null
                && !float.IsNaN(targetColor.MeasureCoResult)
                && sampleColor.MeasureSgResult != null
                && !float.IsNaN(sampleColor.MeasureCoResult)
            )
            {
                //dStotal
                var s15as45sg = Math.Round(sampleColor.MeasureSgResult.Result15AsN45, 2) - Math.Round(targetColor.MeasureSgResult.Result15AsN45, 2);
                // The Sg differences are rounded per side as in the other overloads, e.g. 5.126
                // and 5.121 give 5.13 − 5.12 = 0.01.
                var s15as30sg = Math.Round(sampleColor.MeasureSgResult.Result15AsN30, 2) - Math.Round(targetColor.MeasureSgResult.Result15AsN30, 2);
                var s15as15sg = Math.Round(sampleColor.MeasureSgResult.Result15AsN15, 2) - Math.Round(targetColor.MeasureSgResult.Result15AsN15, 2);
                var s15asnsg = Math.Round(sampleColor.MeasureSgResult.Result15As15, 2) - Math.Round(targetColor.MeasureSgResult.Result15As15, 2);
                var s15as45Sg = Math.Round(sampleColor.MeasureSgResult.Result15As45, 2) - Math.Round(targetColor.MeasureSgResult.Result15As45, 2);
                var s15as80Sg = Math.Round(sampleColor.MeasureSgResult.Result15As80, 2) - Math.Round(targetColor.MeasureSgResult.Result15As80, 2);
                var s15asSg = new double[] { s15as45sg, s15as30sg, s15as15sg, s15asnsg, s15as45Sg, s15as80Sg };
                var s15asco = Math.Round(sampleColor.MeasureCoResult, 2) - Math.Round(targetColor.MeasureCoResult, 2);
                var dStotal = TotalColorDifferenceFormula.GetDsTotal(s15asco, s15asSg);
                var dStotalJudge = tolerance.dsTotal.ColorDiff.Judge(dStotal);
                // dse15 and dse45 each become NaN when their group is empty, and the empty-cell
                // checks below rely on that.
                var dEtotal = as15Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDeTotal(as15Values);
                var dse45 = as45Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDse(r45dEtotal, dStotal);
                var dse15 = as15Values.Length == 0 ? double.NaN : TotalColorDifferenceFormula.GetDse(dEtotal, dStotal);
                var dse15Judge = double.IsNaN(dse15) ? "" : tolerance.dse.ColorDiff.Judge(dse15);
                var dse45Judge = double.IsNaN(dse45) ? "" : tolerance.dse.ColorDiff.Judge(dse45);
                result.Values.ForEach(dic =>
                {
                    dic.Add("r15-dStotal", dStotal.ToString("F2"));
                    dic.Add("P/F r15-dStotal", dStotalJudge);
                    dic.Add("r15-dSE", double.IsNaN(dse15) ? "" : dse15.ToString("F2"));
                    dic.Add("r45-dSE", double.IsNaN(dse45) ? "" : dse45.ToString("F2"));
                    dic.Add("P/F r15-dSE", dse15Judge);
                    dic.Add("P/F r45-dSE", dse45Judge);
                });
            }
            else
            {
                // The column set stays fixed when the dStotal inputs are incomplete.
                result.Values.ForEach(dic =>
                {
                    dic.Add("r15-dStotal", "");
                    dic.Add("P/F r15-dStotal", "");
                    dic.Add("r15-dSE", "");
                    dic.Add("r45-dSE", "");
                    dic.Add("P/F r15-dSE", "");
                    dic.Add("P/F r45-dSE", "");
                });
            }

            return result;
        }

        #region 转换成显示值
        /// <summary>
        /// 转换为目标值显示的数据
        /// </summary>
        /// <param name="lightSource">光源</param>
        /// <param name="angle">角度</param>
        /// <param name="data">光谱数据</param>
        /// <returns>目标值显示数据</returns>
        private static Dictionary<string,string> ToTargetDisplay(EnumLightSource lightSource, EnumAngle angle, SpectrumData data,MeasureSgResult sgResult,MeasureCvResult cvResult, float coResult)
        {
            // Cells are added in a fixed order: calculated values first, then the six Sg, the six
            // Cv and the Co cells.
            var result = new Dictionary<string, string>();

            // Calculate is built from the light source, angle and spectrum; its ToDictionary gives
            // the name-to-number pairs that Format turns into text.
            var cal = new Calculate(lightSource, angle, data);
            var dict = cal.ToDictionary();

            // Format receives the whole dictionary because the H(孟塞尔) cell needs the HS(孟塞尔) entry
            // next to it.
            dict.ForEach(v =>
            {
                var keyValuePair = Format(dict,v.Key, v.Value, lightSource, angle);
                result.Add(keyValuePair.Key, keyValuePair.Value);
            });

            // A missing Sg or Cv result gives empty cells. Present values fall to Format's default
            // case and get two decimals.
            result.Add("Sg(15as-45°)", sgResult == null ?"" : Format(dict, "Sg(15as-45°)",sgResult.Result15AsN45,lightSource, angle).Value);
            result.Add("Sg(15as-30°)", sgResult == null ? "" : Format(dict,"Sg(15as-30°)", sgResult.Result15AsN30,lightSource, angle).Value);
            result.Add("Sg(15as-15°)", sgResult == null ? "" : Format(dict,"Sg(15as-15°)", sgResult.Result15AsN15,lightSource, angle).Value);
            result.Add("Sg(15as15°)", sgResult == null ? "" : Format(dict,"Sg(15as15°)", sgResult.Result15As15,lightSource, angle).Value);
            result.Add("Sg(15as45°)", sgResult == null ? "" : Format(dict,"Sg(15as45°)", sgResult.Result15As45,lightSource, angle).Value);
            result.Add("Sg(15as80°)", sgResult == null ? "" : Format(dict,"Sg(15as80°)", sgResult.Result15As80, lightSource, angle).Value);
            result.Add("Cv(15as-45°)", cvResult == null ?"" : Format(dict, "Cv(15as-45°)", cvResult.Result15AsN45, lightSource, angle).Value);
            result.Add("Cv(15as-30°)", cvResult == null ? "" : Format(dict,"Cv(15as-30°)", cvResult.Result15AsN30,lightSource, angle).Value);
            result.Add("Cv(15as-15°)", cvResult == null ? "" : Format(dict,"Cv(15as-15°)", cvResult.Result15AsN15,lightSource, angle).Value);
            result.Add("Cv(15as15°)", cvResult == null ? "" : Format(dict,"Cv(15as15°)", cvResult.Result15As15,lightSource, angle).Value);
            result.Add("Cv(15as45°)", cvResult == null ? "" : Format(dict,"Cv(15as45°)", cvResult.Result15As45,lightSource, angle).Value);
            result.Add("Cv(15as80°)", cvResult == null ? "" : Format(dict,"Cv(15as80°)", cvResult.Result15As80,lightSource, angle).Value);
            // Co is always added. Format's case for keys containing Co turns NaN into an empty
            // cell, e.g. NaN gives "" and 3.456 gives "3.46".
            result.Add("Co", Format(dict, "Co", coResult,lightSource, angle).Value);
            return result;
        }
        /// <summary>
        /// 转换为样品值显示的数据
        /// </summary>
        /// <param name="colorAngle">颜色角度</param>
        /// <param name="lightSource">光源</param>
        /// <param name="angle">角度</param>
        /// <param name="target">目标值</param>
        /// <param name="sample">样品值</param>
        /// <param name="tolerance">容差值</param>
        /// <returns>样品值显示数据</returns>
        private static Dictionary<string, string> ToSampleDisplay(EnumColorAngle colorAngle, EnumLightSource lightSource, EnumAngle angle,EnumLightSource lightSourceMI,EnumAngle angleMI, SpectrumData target, SpectrumData sample, Tolerance tolerance, EnumColorDifference colorDifference,MeasureSgResult sgResult, MeasureCvResult cvResult, float coResult)
        {
            var result = new Dictionary<string, string>();

            // CalculateDiff pairs the target and sample spectra for this angle; SampleDict holds
            // the sample's own values and ToDictionary the differences.
            var cal = new CalculateDiff(colorAngle, lightSource, angle, target, sample, tolerance);

            var dict = cal.SampleDict;
            // Sample values are written first, then differences. The two sets must not share a
            // key, or Add throws.
            dict.ForEach(v =>
            {
                var keyValuePair = Format(dict,v.Key, v.Value, lightSource, angle);
                result.Add(keyValuePair.Key, keyValuePair.Value);
            });

            var diffDict = cal.ToDictionary();
            // The 555 shade class uses the upper L, a and b limits of the dE*ab tolerance whatever
            // colorDifference is; Format later shows it as an integer.
            diffDict.Add("555色调分类", cal.ColorDifferenceFormula.ShadeSort_555(tolerance.deab.L.Upper, tolerance.deab.a.Upper, tolerance.deab.b.Upper));
            // The metamerism index compares the Spectrum43 arrays of target and sample under the
            // main light source and angle and under the MI pair.
            diffDict.Add("同色异谱MI",ColorDifferenceFormula.GetMI(lightSource,angle,lightSourceMI,angleMI, cal.TargetCalc.Spectrum43.ToArray(), cal.SampleCalc.Spectrum43.ToArray()));
            
            // The added shade and MI entries go through Format with the other differences, so
            // their display rules are applied in the same pass.
            diffDict.ForEach(v =>
            {
                var keyValuePair = Format(diffDict,v.Key, v.Value, lightSource, angle);
                result.Add(keyValuePair.Key, keyValuePair.Value);
            });

            // These are the raw doubles, not the formatted cells, so verdicts judge unrounded
            // values: 1.004 is shown as 1.00 but judged as 1.004. Each key must exist in the
            // difference dictionary, or the indexer throws.
            var deL = diffDict["dL*"];
            var dea = diffDict["da*"];
            var deb = diffDict["db*"];
            var deC = diffDict["dC*"];
            var deH = diffDict["dH*"];
            var dEab = diffDict["dE*ab"];
            var dEch = diffDict["dE*ch"];
            var dE94 = diffDict["dE*94"];
            var dE00 = diffDict["dE*00"];
            var dEcmc = diffDict["dEcmc"];
            var deP = diffDict["dE*P"];
            var deCirgoss = diffDict["dE*C"];

            // The overall verdicts always use each formula's own tolerance set, whatever
            // colorDifference is.
            result.Add("P/F dE*ab", tolerance.deab.ColorDiff.Judge(dEab));
            result.Add("P/F dE*ch", tolerance.dech.ColorDiff.Judge(dEch));
            result.Add("P/F dEcmc", tolerance.decmc.ColorDiff.Judge(dEcmc));
            result.Add("P/F dE*00", tolerance.de00.ColorDiff.Judge(dE00));
            result.Add("P/F dE*94", tolerance.de94.ColorDiff.Judge(dE94));
            result.Add("P/F dE*P", tolerance.dep.ColorDiff.Judge(deP));
            result.Add("P/F dE*C", tolerance.dec.ColorDiff.Judge(deCirgoss));

            // Component verdicts use the L, a, b, C and H limits of the tolerance set that matches
            // colorDifference.
            switch (colorDifference)
            {
                case EnumColorDifference.dEab:
                    result.Add("P/F dL*", tolerance.deab.L.Judge(deL));
                    result.Add("P/F da*", tolerance.deab.a.Judge(dea));
                    result.Add("P/F db*", tolerance.deab.b.Judge(deb));
                    result.Add("P/F dC*", tolerance.deab.C.Judge(deC));
                    result.Add("P/F dH*", tolerance.deab.H.Judge(deH));
                    break;
                case EnumColorDifference.dEch:
                    result.Add("P/F dL*", tolerance.dech.L.Judge(deL));
                    result.Add("P/F da*", tolerance.dech.a.Judge(dea));
                    result.Add("P/F db*", tolerance.dech.b.Judge(deb));
                    result.Add("P/F dC*", tolerance.dech.C.Judge(deC));
                    result.Add("P/F dH*", tolerance.dech.H.Judge(deH));
                    break;
                case EnumColorDifference.dE94:
                    result.Add("P/F dL*", tolerance.de94.L.Judge(deL));
                    result.Add("P/F da*", tolerance.de94.a.Judge(dea));
                    result.Add("P/F db*", tolerance.de94.b.Judge(deb));
                    result.Add("P/F dC*", tolerance.de94.C.Judge(deC));
                    result.Add("P/F dH*", tolerance.de94.H.Judge(deH));
                    break;
                case EnumColorDifference.dE00:
                    result.Add("P/F dL*", tolerance.de00.L.Judge(deL));
                    result.Add("P/F da*", tolerance.de00.a.Judge(dea));
                    result.Add("P/F db*", tolerance.de00.b.Judge(deb));
                    result.Add("P/F dC*", tolerance.de00.C.Judge(deC));
                    result.Add("P/F dH*", tolerance.de00.H.Judge(deH));
                    break;
                case EnumColorDifference.dEcmc:
                    result.Add("P/F dL*", tolerance.decmc.L.Judge(deL));
                    result.Add("P/F da*", tolerance.decmc.a.Judge(dea));
                    result.Add("P/F db*", tolerance.decmc.b.Judge(deb));
                    result.Add("P/F dC*", tolerance.decmc.C.Judge(deC));
                    result.Add("P/F dH*", tolerance.decmc.H.Judge(deH));
                    break;
                // Any other colorDifference value throws NotImplementedException, so the whole
                // sample table fails.
                default:
                    throw new NotImplementedException();
            }

            // Staining fastness is graded from dE*ab and colour fastness from dH*, both through
            // the CalculateDiff formula object.
            result.Add("沾色牢度", cal.ColorDifferenceFormula.GetStainingFastness(dEab));
            result.Add("变色牢度", cal.ColorDifferenceFormula.GetColorFastness(deH));

            // Sg, Cv and Co follow the same null and NaN rules as in ToTargetDisplay. The dict
            // argument matters only for the H(孟塞尔) key, so it has no effect on these cells.
            result.Add("Sg(15as-45°)", sgResult == null ? "" : Format(dict, "Sg(15as-45°)", sgResult.Result15AsN45,lightSource, angle).Value);
            result.Add("Sg(15as-30°)", sgResult == null ? "" : Format(dict,"Sg(15as-30°)", sgResult.Result15AsN30,lightSource, angle).Value);
            result.Add("Sg(15as-15°)", sgResult == null ? "" : Format(dict,"Sg(15as-15°)", sgResult.Result15AsN15,lightSource, angle).Value);
            result.Add("Sg(15as15°)", sgResult == null ? "" : Format(dict,"Sg(15as15°)", sgResult.Result15As15,lightSource, angle).Value);
            result.Add("Sg(15as45°)", sgResult == null ? "" : Format(dict,"Sg(15as45°)", sgResult.Result15As45,lightSource, angle).Value);
            result.Add("Sg(15as80°)", sgResult == null ? "" : Format(dict,"Sg(15as80°)", sgResult.Result15As80,lightSource, angle).Value);

            result.Add("Cv(15as-45°)", cvResult == null ? "" : Format(dict,"Cv(15as-45°)", cvResult.Result15AsN45,lightSource, angle).Value);
            result.Add("Cv(15as-30°)", cvResult == null ?"" : Format(dict,"Cv(15as-30°)", cvResult.Result15AsN30,lightSource, angle).Value);
            result.Add("Cv(15as-15°)", cvResult == null ? "" : Format(dict,"Cv(15as-15°)", cvResult.Result15AsN15,lightSource, angle).Value);
            result.Add("Cv(15as15°)", cvResult == null ? "" : Format(dict,"Cv(15as15°)", cvResult.Result15As15,lightSource, angle).Value);
            result.Add("Cv(15as45°)", cvResult == null ? "" : Format(dict,"Cv(15as45°)", cvResult.Result15As45,lightSource, angle).Value);
            result.Add("Cv(15as80°)", cvResult == null ? "" : Format(dict,"Cv(15as80°)", cvResult.Result15As80,lightSource, angle).Value);
            // Co comes last, so a NaN Co still yields an empty cell under the Co key.
            result.Add("Co", Format(dict,"Co", coResult,lightSource, angle).Value);

            return result;
        }
        /// <summary>
        /// 转换为搜索匹配的数据
        /// </summary>
        /// <param name="colorAngle">颜色角度</param>
        /// <param name="lightSource">光源</param>
        /// <param name="angle">角度</param>
        /// <param name="target">目标值</param>
        /// <param name="sample">样品值</param>
        /// <param name="tolerance">容差值</param>
        /// <returns></returns>
        private static Dictionary<string, string> ToFindColorDisplay(EnumColorAngle colorAngle, EnumLightSource lightSource, EnumAngle angle, SpectrumData target, SpectrumData sample, Tolerance tolerance, MeasureSgResult sgResult, MeasureCvResult cvResult, float coResult)
        {
            var result = new Dictionary<string, string>();

            // Same calculation as ToSampleDisplay but without the shade, metamerism, P/F and
            // fastness entries, so rows hold only sample values, differences and Sg, Cv and Co.
            var cal = new CalculateDiff(colorAngle, lightSource, angle, target, sample, tolerance);

            var dict = cal.SampleDict;
            dict.ForEach(v =>
            {
                var keyValuePair = Format(dict,v.Key, v.Value, lightSource, angle);
                result.Add(keyValuePair.Key, keyValuePair.Value);
            });

            // The differences include dE*P, which ToFindColorDisplayItems parses back for its
            // group totals after Format has rounded it.
            var diffDict = cal.ToDictionary();
            diffDict.ForEach(v =>
            {
                var keyValuePair = Format(diffDict,v.Key, v.Value, lightSource, angle);
                result.Add(keyValuePair.Key, keyValuePair.Value);
            });


            // Sg and Cv cells are empty when their result object is null, as in the other two
            // helpers.
            result.Add("Sg(15as-45°)", sgResult == null ? "" : Format(dict, "Sg(15as-45°)", sgResult.Result15AsN45, lightSource, angle).Value);
            result.Add("Sg(15as-30°)", sgResult == null ? "" : Format(dict,"Sg(15as-30°)", sgResult.Result15AsN30,lightSource, angle).Value);
            result.Add("Sg(15as-15°)", sgResult == null ? "" : Format(dict,"Sg(15as-15°)", sgResult.Result15AsN15,lightSource, angle).Value);
            result.Add("Sg(15as15°)", sgResult == null ? "" : Format(dict,"Sg(15as15°)", sgResult.Result15As15,lightSource, angle).Value);
            result.Add("Sg(15as45°)", sgResult == null ? "" : Format(dict,"Sg(15as45°)", sgResult.Result15As45,lightSource, angle).Value);
            result.Add("Sg(15as80°)", sgResult == null ? "" : Format(dict,"Sg(15as80°)", sgResult.Result15As80,lightSource, angle).Value);
            result.Add("Cv(15as-45°)", cvResult == null ? "" : Format(dict,"Cv(15as-45°)", cvResult.Result15AsN45,lightSource, angle).Value);
            result.Add("Cv(15as-30°)", cvResult == null ? "" : Format(dict,"Cv(15as-30°)", cvResult.Result15AsN30, lightSource, angle).Value);
            result.Add("Cv(15as-15°)", cvResult == null ? "" : Format(dict, "Cv(15as-15°)",cvResult.Result15AsN15, lightSource, angle).Value);
            result.Add("Cv(15as15°)", cvResult == null ? "" : Format(dict,"Cv(15as15°)", cvResult.Result15As15, lightSource, angle).Value);
            result.Add("Cv(15as45°)", cvResult == null ? "" : Format(dict,"Cv(15as45°)", cvResult.Result15As45, lightSource, angle).Value);
            result.Add("Cv(15as80°)", cvResult == null ? "" : Format(dict,"Cv(15as80°)",cvResult.Result15As80, lightSource, angle).Value);
            // A NaN Co gives an empty cell through Format's Co case.
            result.Add("Co", Format(dict,"Co", coResult, lightSource, angle).Value);

            return result;
        }

        /// <summary>
        /// Turns one named number into its display text. The first matching case wins, so guarded
        /// cases must stay above the general ones, and keys that match no case get two decimals.
        /// </summary>
        private static KeyValuePair<string, string> Format(Dictionary<string,double> dict,string key, double value, EnumLightSource lightSource,EnumAngle angle)
        {
            switch (key)
            {
                // Whiteness and tint values are replaced by a note listing the allowed light
                // sources when the current one is not allowed. When it is allowed the guard fails
                // and the key falls to the default, e.g. WI(AATCC) under D65 with 85.123 gives
                // "85.12".
                case "WI(AATCC)" when lightSource != EnumLightSource.C && lightSource != EnumLightSource.D65:
                    return new KeyValuePair<string, string>(key, "显示条件:C|D65");
                case "WI(ASTM E313-10)" when lightSource != EnumLightSource.D50 && lightSource != EnumLightSource.C && lightSource != EnumLightSource.D65:
                    return new KeyValuePair<string, string>(key, "显示条件:C|D50|D65");
                case "Tint(E313)" when lightSource != EnumLightSource.D50 && lightSource != EnumLightSource.C && lightSource != EnumLightSource.D65:
                    return new KeyValuePair<string, string>(key, "显示条件:C|D50|D65");
                case "Tint(ASTM E313-10)" when lightSource != EnumLightSource.D50 && lightSource != EnumLightSource.C && lightSource != EnumLightSource.D65:
                    return new KeyValuePair<string, string>(key, "显示条件:C|D50|D65");
                // The guard covers all three keys: unless the light source is C and the angle is
                // TwoDegree, each of them shows the C/2° note.
                case "H(孟塞尔)" or "V(孟塞尔)" or "C(孟塞尔)" when lightSource != EnumLightSource.C || angle != EnumAngle.TwoDegree:
                    return new KeyValuePair<string, string>(key, "显示条件:C/2°");
                // Under C/2° the H key gets a hue name chosen by truncating dict["HS(孟塞尔)"] to an
                // integer from 1 to 10: value 7.46 with HS 4.0 gives "7.5GY". An HS outside 1–10,
                // or a dict without HS(孟塞尔), throws.
                case "H(孟塞尔)" or "V(孟塞尔)" or "C(孟塞尔)" when key == "H(孟塞尔)":
                    var hue = new Dictionary<int, string>()
                    {
                        {1, nameof(MensellColor.R) },
                        {2, nameof(MensellColor.YR) },
                        {3, nameof(MensellColor.Y) },
                        {4, nameof(MensellColor.GY) },
                        {5, nameof(MensellColor.G) },
                        {6, nameof(MensellColor.BG) },
                        {7, nameof(MensellColor.B) },
                        {8, nameof(MensellColor.PB) },
                        {9, nameof(MensellColor.P) },
                        {10, nameof(MensellColor.RP ) },
                    }[(int)dict["HS(孟塞尔)"]];
                    return new KeyValuePair<string, string>(key, value.ToString("F1") + hue);
                // The V and C keys under C/2° get one decimal and no suffix.
                case "H(孟塞尔)" or "V(孟塞尔)" or "C(孟塞尔)":
                    return new KeyValuePair<string, string>(key, value.ToString("F1"));
                // These four keys get four decimals, e.g. 0.31271 gives "0.3127".
                case "dLowX" or "dLowY" or "lowX" or "lowY":
                    return new KeyValuePair<string, string>(key, value.ToString("F4"));
                // Contains is case-sensitive, so only keys with DENSITY in capitals get three
                // decimals.
                case string when key.Contains("DENSITY"):
                    return new KeyValuePair<string, string>(key, value.ToString("F3"));
                // Keys containing 力份 become two-decimal percentages, e.g. 98.456 gives "98.46%";
                // the value is not multiplied by 100.
                case string when key.Contains("力份"):
                    return new KeyValuePair<string, string>(key, value.ToString("F2")+"%");
                // Any key containing Co, not only Co itself, shows NaN as an empty cell. Keys
                // caught by earlier cases never reach this one.
                case string when key.Contains("Co"):
                    return new KeyValuePair<string, string>(key, double.IsNaN(value) ?"":value.ToString("F2"));
                // The shade class is cast to int, which truncates toward zero, so 3.9 would show
                // as "3".
                case "555色调分类":
                    return new KeyValuePair<string, string>(key, ((int)value).ToString());
                // Everything else, including all the L*, dE values and Sg and Cv readings, shows
                // two decimals, and NaN is not blanked here.
                default:
                    return new KeyValuePair<string, string>(key, value.ToString("F2"));
            }
        }
        #endregion

    }
}
