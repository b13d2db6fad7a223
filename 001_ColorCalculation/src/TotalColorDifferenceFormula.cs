/*
 * Folds per-sample and per-wavelength differences into summary figures. Results from GetDeTotal
 * and GetDsTotal are the inputs that GetDse expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ColorCalculation
{
    public static class TotalColorDifferenceFormula
    {
        //全色 (Total Color)：總色差計算公式
        /// <param name="dEpArray">表示計算出在第p組色票上的色差值，簡寫dEp。</param>
        public static double GetDeTotal(params double[] dEpArray)
        {
            double dEtotal = 0;
            // Root-mean-square of the inputs, e.g. 3 and 4 give sqrt((9+16)/2) ≈ 3.54; an empty
            // array makes Average throw.
            dEtotal = Math.Sqrt(dEpArray.Select(dEp => (dEp * dEp)).Average());
            return dEtotal;
        }
        public static double GetDeMean(params double[] dEpArray)
        {
            // Plain mean, so signs can cancel, unlike the root-mean-square above; empty input
            // throws.
            return dEpArray.Average();
        }
        //參考顏色內差 (Delta Spectrum)：顏色不匹配感覺因素計算公式 
        /// <param name="dG">估測出的幾何參數，簡寫dG。</param>
        /// <param name="dSArray">表示計算出每個波長上的內插色差值，簡寫dS。</param>
        public static double GetDsTotal(double dG, params double[] dSArray)
        {
            double dStotal = 0;
            List<double> dSTempList = new List<double>();
            dSTempList.AddRange(dSArray);
            // dG counts as one more term with the same weight as each dS, so with no dS values the
            // result is |dG|.
            dSTempList.Add(dG);
            dStotal = Math.Sqrt(dSTempList.Select(v => v * v).Average());
            return dStotal;
        }

        //平均反射差 (Delta Spectral Reflectance Factor)：顏色不匹配感覺因素計算公式
        /// <param name="dEtotal">全色色差(ΔEtotal)。</param>
        /// <param name="dStotal">參考顏色內差(ΔStotal)。</param>
        public static double GetDse(double dEtotal, double dStotal)
        {
            double dSRFtotal = 0;
            // Euclidean combination, e.g. 3 and 4 give 5.
            dSRFtotal = Math.Sqrt(dEtotal * dEtotal + dStotal * dStotal);
            return dSRFtotal;
        }
    }
}
