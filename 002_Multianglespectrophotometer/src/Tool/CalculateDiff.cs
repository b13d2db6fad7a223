/*
 * Compares a sample spectrum with a target spectrum under one light source and angle, and reports
 * the differences as named values. The constructor runs Calculate on both spectra with the same
 * settings, keeps both full dictionaries, and feeds their colour coordinates into one
 * ColorDifferenceFormula. ToDictionary then combines three kinds of result: the formula's
 * colour-difference values, strength values computed from the two K/S curves, and plain
 * sample-minus-target differences of single keys. Every lookup is by key, so this class depends on
 * the key names that Calculate.ToDictionary produces.
 */
using System.Collections.Generic;
using System.Linq;
using ColorCalculation;
using DevExpress.Utils.Extensions;
using Multi_angle_spectrophotometer.Data.Entity;

namespace Multi_angle_spectrophotometer.Tool
{
    public class CalculateDiff
    {
        public EnumLightSource LightSource { get; }
        public EnumAngle Angle { get; }
        public EnumColorAngle ColorAngle { get; }
        public Tolerance Tolerance { get; }
        public Calculate TargetCalc { get; }
        public Calculate SampleCalc { get; }
        public Dictionary<string, double> TargetDict { get; }
        public Dictionary<string, double> SampleDict { get; }
        /// <summary>
        /// Built from the rounded L*, a*, b*, C* and h of Calculate, so its differences work on
        /// two-decimal coordinates.
        /// </summary>
        public ColorDifferenceFormula ColorDifferenceFormula { get; }

        public CalculateDiff(EnumColorAngle colorAngle, EnumLightSource lightSource, EnumAngle angle
            , SpectrumData target, SpectrumData sample, Tolerance tolerance)
        {
            ColorAngle = colorAngle;
            LightSource = lightSource;
            Angle = angle;
            Tolerance = tolerance;
            TargetCalc = new Calculate(lightSource, angle, target);
            SampleCalc = new Calculate(lightSource, angle, sample);
            TargetDict = TargetCalc.ToDictionary();
            SampleDict = SampleCalc.ToDictionary();
            // The ten target values come first, then the same ten for the sample; a missing key
            // throws KeyNotFoundException during construction.
            ColorDifferenceFormula = new ColorDifferenceFormula(
                TargetDict["L*"], TargetDict["a*"], TargetDict["b*"], TargetDict["C*"], TargetDict["h"],
                TargetDict["u*"], TargetDict["v*"], TargetDict["L(Hunter)"], TargetDict["a(Hunter)"],
                TargetDict["b(Hunter)"],
                SampleDict["L*"], SampleDict["a*"], SampleDict["b*"], SampleDict["C*"], SampleDict["h"],
                SampleDict["u*"], SampleDict["v*"], SampleDict["L(Hunter)"], SampleDict["a(Hunter)"],
                SampleDict["b(Hunter)"]);
        }

        /// <summary>
        /// GetDEAB must run before GetDE94 and GetDECMC, because its dHab output is passed into
        /// both; the weighting factors come from Tolerance.
        /// </summary>
        public Dictionary<string, double> ToDictionary()
        {
            //色差
            ColorDifferenceFormula.GetDEAB(out double dEab, out double dHab);
            ColorDifferenceFormula.GetDE00(out double de00, out double dL, out double dC, out double dH,
                Tolerance.de00_KL, Tolerance.de00_KC, Tolerance.de00_KH);
            ColorDifferenceFormula.GetDEUV(out double deuv);
            ColorDifferenceFormula.GetDE94(dHab, out double de94,
                Tolerance.de94_KL, Tolerance.de94_KC, Tolerance.de94_KH);
            ColorDifferenceFormula.GetDECMC(dHab, out double decmc,
                Tolerance.decmc_L, Tolerance.decmc_C);
            ColorDifferenceFormula.GetDEHunter(out double de_Hunter);

            // ColorAngle is used only for this pair of values.
            var (dEC, dEP) = ExFun.GetDeCAndDePToTuple(ColorDifferenceFormula, ColorAngle);

            // Reassembles each 43-point K/S curve in grid order from the keys "K/S(360nm)" to
            // "K/S(780nm)", narrowed to float.
            float[] staTarget = Enumerable.Range(0, 43).Select(i => 360 + i * 10)
                .Select(wave => (float)TargetDict[$"K/S({wave}nm)"]).ToArray();
            float[] staSample = Enumerable.Range(0, 43).Select(i => 360 + i * 10)
                .Select(wave => (float)SampleDict[$"K/S({wave}nm)"]).ToArray();
            ColorDifferenceFormula.GetStrengh(LightSource, Angle, staTarget, staSample, out float staE, out float staA,
                out float staC);

            // dh is wrapped into the range -180 up to (but not including) 180, so a hue crossing
            // 0° gives a small difference. Example: target 350 and sample 10 give -340; in C#,
            // -340 % 360 is -340, plus 540 is 200, 200 % 360 is 200, and minus 180 is 20. dE*ch
            // repeats the dE*ab value, and a NaN in either dictionary gives a NaN difference.
            Dictionary<string, double> result = new Dictionary<string, double>()
            {
                { "dL*", GetDiffValue("L*") },
                { "da*", GetDiffValue("a*") },
                { "db*", GetDiffValue("b*") },
                { "dC*", GetDiffValue("C*") },
                { "dh", (GetDiffValue("h") % 360 + 540) % 360 - 180 },
                { "dH*", dHab },
                { "dL'", dL },
                { "dC'", dC },
                { "dH'", dH },
                { "dX", GetDiffValue("X") },
                { "dY", GetDiffValue("Y") },
                { "dZ", GetDiffValue("Z") },
                { "dLowX", GetDiffValue("lowX") },
                { "dLowY", GetDiffValue("lowY") },
                { "dR", GetDiffValue("R") },
                { "dG", GetDiffValue("G") },
                { "dB", GetDiffValue("B") },
                { "du*", GetDiffValue("u*") },
                { "dv*", GetDiffValue("v*") },
                { "dL(Hunter)", GetDiffValue("L(Hunter)") },
                { "da(Hunter)", GetDiffValue("a(Hunter)") },
                { "db(Hunter)", GetDiffValue("b(Hunter)") },
                { "dH(孟塞尔)", GetDiffValue("H(孟塞尔)") },
                { "dV(孟塞尔)", GetDiffValue("V(孟塞尔)") },
                { "dC(孟塞尔)", GetDiffValue("C(孟塞尔)") },
                { "亮度因数差值(β)", GetDiffValue("亮度因数(β)") },
                { "dE*ab", dEab },
                { "dE*ch", dEab },
                { "dE*uv", deuv },
                { "dE*94", de94 },
                { "dE*00", de00 },
                { "dEcmc", decmc },
                { "dEab(Hunter)", de_Hunter },
                { "dE*C", dEC },
                { "dE*P", dEP },
                { "dWI(CIE)", GetDiffValue("WI(CIE)") },
                { "dWI(Wtb)", GetDiffValue("WI(Wtb)") },
                { "dWI(Wty)", GetDiffValue("WI(Wty)") },
                { "dWI(Ganz)", GetDiffValue("WI(Ganz)") },
                { "dWI(Hunter)", GetDiffValue("WI(Hunter)") },
                { "dWI(Taube)", GetDiffValue("WI(Taube)") },
                { "dWI(Berger)", GetDiffValue("WI(Berger)") },
                { "dWI(AATCC)", GetDiffValue("WI(AATCC)") },
                { "dWI(ASTM E313-73)", GetDiffValue("WI(ASTM E313-73)") },
                { "dWI(ASTM E313-10)", GetDiffValue("WI(ASTM E313-10)") },
                { "dWI(Hunter,GB/T5950-1996)", GetDiffValue("WI(Hunter,GB/T5950-1996)") },
                { "dWI(Hunter,1960)", GetDiffValue("WI(Hunter,1960)") },
                { "dWI(Hunter,1942)", GetDiffValue("WI(Hunter,1942)") },
                { "dWI(GB/T17644)", GetDiffValue("WI(GB/T17644)") },
                { "dISO 2470", GetDiffValue("ISO 2470") },
                { "dR457", GetDiffValue("R457") },
                { "dTint(E313)", GetDiffValue("Tint(E313)") },
                { "dTint(Ganz)", GetDiffValue("Tint(Ganz)") },
                { "dYI(ASTM E313-73)", GetDiffValue("YI(ASTM E313-73)") },
                { "dYI(ASTM E313-10)", GetDiffValue("YI(ASTM E313-10)") },
                { "dYI(D1925)", GetDiffValue("YI(D1925)") },
                //着色力
                { "色度力份/强度/着色力(最大吸收波长)",staE},
                { "外观力份(K/S总和)",staA},
                { "综合力份(三刺激值)",staC},
                { "dDENSITY(A) C", GetDiffValue("DENSITY(A) C") },
                { "dDENSITY(A) M", GetDiffValue("DENSITY(A) M") },
                { "dDENSITY(A) Y", GetDiffValue("DENSITY(A) Y") },
                { "dDENSITY(T) C", GetDiffValue("DENSITY(T) C") },
                { "dDENSITY(T) M", GetDiffValue("DENSITY(T) M") },
                { "dDENSITY(T) Y", GetDiffValue("DENSITY(T) Y") },
                { "dDENSITY(M) C", GetDiffValue("DENSITY(M) C") },
                { "dDENSITY(M) M", GetDiffValue("DENSITY(M) M") },
                { "dDENSITY(M) Y", GetDiffValue("DENSITY(M) Y") },
                { "dDENSITY(E) C", GetDiffValue("DENSITY(E) C") },
                { "dDENSITY(E) M", GetDiffValue("DENSITY(E) M") },
                { "dDENSITY(E) Y", GetDiffValue("DENSITY(E) Y") },
                { "dDENSITY K", GetDiffValue("DENSITY K") }
            };
            // Adds three difference keys per grid wavelength, 129 more entries; Dictionary.Add
            // would throw if any of them matched a key above.
            Enumerable.Range(0, 43).Select(i => 360 + i * 10).ForEach(wave =>
            {
                result.Add($"d({wave}nm)", GetDiffValue($"{wave}nm"));
                result.Add($"dK/S({wave}nm)", GetDiffValue($"K/S({wave}nm)"));
                result.Add($"dAbsorbance({wave}nm)", GetDiffValue($"Absorbance({wave}nm)"));
            });
            return result;
        }

        /// <summary>
        /// Always sample minus target, so a positive value means the sample is higher; a key absent
        /// from either dictionary throws KeyNotFoundException.
        /// </summary>
        private double GetDiffValue(string key)
        {
            return SampleDict[key] - TargetDict[key];
        }
    }
}
