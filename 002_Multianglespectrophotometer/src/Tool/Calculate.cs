/*
 * Turns one measured spectrum into a flat table of named colour values for a single light source
 * and angle. The constructor resamples the input onto a fixed 43-slot grid (360 to 780 nm in 10 nm
 * steps) and creates one ColorFormula tied to that light source and angle. Every later calculation
 * reads only that grid. ToDictionary runs the private group builders in a fixed order (colour
 * spaces, whiteness, yellowness, blackness, density, spectrum, other indices) and merges their
 * entries into one dictionary, so each key must be unique across all groups. Several groups
 * recompute XYZ from the same grid instead of sharing one result.
 */
using ColorCalculation;
using Multi_angle_spectrophotometer.Data.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Multi_angle_spectrophotometer.Tool
{
    /// <summary>
    /// Results depend only on the constructor arguments, except that Spectrum43 has a public
    /// setter, so replacing it changes everything computed afterwards.
    /// </summary>
    public class Calculate
    {
        /// <summary>
        /// Created once in the constructor, so every group method uses the light source and angle
        /// given at construction.
        /// </summary>
        private readonly ColorFormula _colorFormula;
        public EnumLightSource LightSource { get; private set; }
        public EnumAngle Angle { get; private set; }
        /// <summary>
        /// These describe the input sampling: entry i has wavelength WaveStart + i * WaveInterval,
        /// for i from 0 to WaveCount - 1.
        /// </summary>
        private int WaveStart { get; set; }
        private int WaveInterval { get; set; }
        private int WaveCount { get; set; }
        private List<float> Spectrum { get; set; }
        /// <summary>
        /// 以360nm开始，10nm为间隔，以780nm为结尾
        /// </summary>
        public float[] Spectrum43 { get; set; }

        public Calculate(EnumLightSource lightSource, EnumAngle angle, SpectrumData spectrumData)
        {
            this.LightSource = lightSource;
            this.Angle = angle;
            this.WaveStart = spectrumData.WaveStart;
            this.WaveInterval = spectrumData.WaveInterval;
            this.WaveCount = spectrumData.WaveCount;
            this.Spectrum = spectrumData.Spectrums;

            // Slots with no matching input wavelength stay 0. Example: start 400, interval 10 and
            // count 31 cover 400 to 700 nm, which fills indices 4 to 34 and leaves 360 to 390 and
            // 710 to 780 at 0.
            this.Spectrum43 = new float[43];
            // Spectrum must hold at least WaveCount values, because it is indexed by i up to
            // WaveCount - 1.
            for (int i = 0; i < WaveCount; i++)
            {
                var wave = WaveStart + i * WaveInterval;
                // Only wavelengths from 360 to 780 that land on the 10 nm grid are kept; the slot
                // is (wave - 360) / 10, so 360 maps to 0 and 780 maps to 42.
                if (wave >= 360 && wave <= 780 && (wave - 360) % 10 == 0)
                {
                    // Off-grid wavelengths, such as 365 nm with a 5 nm interval, are skipped so
                    // they cannot overwrite an on-grid slot.
                    Spectrum43[(wave - 360) / 10] = Spectrum[i];
                }
            }

            _colorFormula = new ColorFormula(lightSource, angle);
        }

        /// <summary>
        /// Enumerable.ToDictionary throws ArgumentException if two groups produce the same key, so
        /// a new key must not reuse an existing one. CalculateDiff reads this result by key name,
        /// so renaming a key here breaks it.
        /// </summary>
        public Dictionary<string, double> ToDictionary()
        {
            var list = new List<KeyValuePair<string, double>>();
            list.AddRange(ToColorSpaceDictionary().ToList());
            list.AddRange(ToWhitenessDictionary().ToList());
            list.AddRange(ToYellownessDictionary().ToList());
            list.AddRange(ToBlacknessDictionary().ToList());
            list.AddRange(ToColorDensityDictionary().ToList());
            list.AddRange(ToSpectrumDictionary().ToList());
            list.AddRange(ToOtherIndicesDictionary().ToList());
            return list.ToDictionary(x => x.Key, x => x.Value);
        }

        private Dictionary<string, double> ToColorSpaceDictionary()
        {
            // XYZ feeds every conversion after it, while the RGB bytes feed only the HSB/HSL
            // conversion and the R, G, B entries.
            _colorFormula.GetSpectrum2RGB(Spectrum43.ToArray(), out byte R, out byte G, out byte B);
            _colorFormula.GetSpectrum2XYZ(Spectrum43.ToArray(), out double X, out double Y, out double Z);
            _colorFormula.GetXYZ2LABCH(X, Y, Z, out double L, out double A, out double labB, out double C, out double HAB);
            _colorFormula.GetXYZ2Lower_xy(X, Y, Z, out double x, out double y);
            _colorFormula.GetXYZ2LUV(X, Y, Z, out double _, out double u, out double v, out double up, out double vp);
            _colorFormula.GetXYZ2HunterLAB(X, Y, Z, out double hL, out double ha, out double hb);
            // Takes the x, y chromaticity from GetXYZ2Lower_xy, so it must run after that call.
            ColorFormula.GetYxyToMSE_HVC(Y, x, y, out double mseV, out double mseC, out double mseH, out int mseHS);
            _colorFormula.GetRGB2HSB_HSL(R, G, B, out float HSB_H, out float HSB_S, out float HSB_B, out float HSL_H, out float HSL_L, out float HSL_S);
            ColorFormula.GetBrightnessFactor(Y, out double brightness_factor);
            // Only XYZ and L*, a*, b*, C*, h are rounded to two decimals, using Math.Round's
            // default round-half-to-even; CalculateDiff builds its colour differences from these
            // rounded values.
            return new Dictionary<string, double> {
                {"R",R },{"G",G },{"B",B },
                {"X",Math.Round(X, 2) },{"Y",Math.Round(Y, 2) },{"Z",Math.Round(Z, 2) },
                {"L*",Math.Round(L, 2)},{"a*",Math.Round(A, 2) },{"b*",Math.Round(labB, 2) },{"C*",Math.Round(C, 2)},{"h",Math.Round(HAB, 2) },
                {"lowX",x },{"lowY",y},
                {"u*",u},{"v*",v},
                {"u'",up},{"v'",vp},
                {"L(Hunter)",hL},{"a(Hunter)",ha},{"b(Hunter)",hb},
                {"H(孟塞尔)",mseH},{"HS(孟塞尔)",mseHS},{"V(孟塞尔)",mseV},{"C(孟塞尔)",mseC},
                {"HSB_H",HSB_H},{"HSB_S",HSB_S},{"HSB_B",HSB_B},
                {"HSL_H",HSL_H},{"HSL_L",HSL_L},{"HSL_S",HSL_S},
                {"亮度因数(β)",brightness_factor}
            };
        }

        private Dictionary<string, double> ToWhitenessDictionary()
        {
            // x, y and the Hunter L and b computed here feed the index formulas below.
            _colorFormula.GetSpectrum2XYZ(Spectrum43, out double X, out double Y, out double Z);
            _colorFormula.GetXYZ2Lower_xy(X, Y, Z, out double x, out double y);
            _colorFormula.GetXYZ2HunterLAB(X, Y, Z, out double hL, out double ha, out double hb);
            // XYZ is narrowed to float for this call; the three outputs go to the "GB/T5950-1996",
            // "1942" and "1960" entries respectively.
            _colorFormula.XYZ2WI_Hunter((float)X, (float)Y, (float)Z, out double WI_Hunter_0, out double WI_Hunter42, out double WI_Hunter60);
            double wi_cie = _colorFormula.GetWI_CIE(Spectrum43);
            double wi_wtb = _colorFormula.GetWI_Wtb(Spectrum43);
            double wi_wty = _colorFormula.GetWI_Wty(Spectrum43);
            double wi_ganze = _colorFormula.GetWI_Ganze(Spectrum43);
            double wi_hunter = _colorFormula.GetWI_Hunter(hL, hb);
            double wi_taube = _colorFormula.GetWI_Taube(Z, Y);
            double wi_berger = _colorFormula.GetWI_Berger(X, Y, Z);
            double wi_e313_1973 = _colorFormula.GetWI_E313_1973(Spectrum43);
            double wi_gbt17644 = _colorFormula.GetWI_GBT17644(Y, x, y);
            // The same value is stored under both "R457" and "ISO 2470".
            float r457 = ColorFormula.Brightness_BISO_2470(Spectrum43);
            double tint_cie = _colorFormula.GetTint_CIE(Spectrum43);
            double tint_ganz = _colorFormula.GetTint_Ganz(Spectrum43);
            double wi_aatcc;
            double wi_e313_1996;
            double tint_e313;
            // An ArgumentException from any of these three calls sets all three to NaN, including
            // any already computed, and NaN then carries into the matching differences in
            // CalculateDiff.
            try
            {
                wi_aatcc = _colorFormula.GetWI_AATCC(Y, x, y);
                wi_e313_1996 = _colorFormula.GetWI_E313_1996_98_10_05_2010(Y, x, y);
                tint_e313 = _colorFormula.GetTint_E313(Y, x, y);
            }
            catch (ArgumentException)
            {
                wi_aatcc = double.NaN;
                wi_e313_1996 = double.NaN;
                tint_e313 = double.NaN;
            }
            return new Dictionary<string, double>()
            {
                { "WI(CIE)", wi_cie },
                { "WI(Wtb)", wi_wtb },
                { "WI(Wty)", wi_wty },
                { "WI(Ganz)", wi_ganze },
                { "WI(Hunter)", wi_hunter },
                { "WI(Taube)", wi_taube },
                { "WI(Berger)", wi_berger },
                { "WI(AATCC)", wi_aatcc },
                { "WI(ASTM E313-73)", wi_e313_1973 },
                { "WI(ASTM E313-10)", wi_e313_1996 },
                { "WI(Hunter,GB/T5950-1996)", WI_Hunter_0 },
                { "WI(Hunter,1960)", WI_Hunter60 },
                { "WI(Hunter,1942)", WI_Hunter42 },
                { "WI(GB/T17644)", wi_gbt17644 },
                { "R457",r457  },
                { "ISO 2470", r457 },
                { "Tint(CIE)", tint_cie },
                { "Tint(E313)", tint_e313 },
                { "Tint(Ganz)", tint_ganz },
            };
        }

        private Dictionary<string, double> ToYellownessDictionary()
        {
            _colorFormula.GetSpectrum2XYZ(Spectrum43, out double X, out double Y, out double Z);
            double yi_e313_1973 = _colorFormula.GetYI_E313_1973(Spectrum43);
            double yi_e313_1996;
            // Only this call is guarded: an ArgumentException makes the E313-10 value NaN while
            // the other two indices keep their values.
            try
            {
                yi_e313_1996 = _colorFormula.GetYI_E313_1996_98_10_05_2010(X, Y, Z);
            }
            catch (ArgumentException)
            {
                yi_e313_1996 = double.NaN;
            }
            double yi_d1925 = _colorFormula.GetYI_D1925(Spectrum43);
            return new Dictionary<string, double> {
                { "YI(ASTM E313-73)", yi_e313_1973 },
                { "YI(ASTM E313-10)", yi_e313_1996 },
                { "YI(D1925)", yi_d1925 }
            };
        }

        private Dictionary<string, double> ToBlacknessDictionary()
        {
            _colorFormula.GetSpectrum2XYZ(Spectrum43, out double X, out double Y, out double Z);
            // Blackness comes from XYZ, while Gray comes from the RGB bytes of the same grid.
            _colorFormula.GetXYZ2Blackness(X, Y, Z, out double my, out double dM, out double Mc);
            _colorFormula.GetSpectrum2RGB(Spectrum43, out byte r, out byte g, out byte b);
            byte gray = ColorFormula.GetGray(r, g, b);
            return new Dictionary<string, double>()
            {
                { "My", my },
                { "dM", dM },
                { "Mc", Mc },
                { "Gray", gray }
            };
        }

        private Dictionary<string, double> ToColorDensityDictionary()
        {
            // Density receives the 360 nm start and 10 nm interval of the grid that Spectrum43
            // is always on.
            ColorFormula.Density(360, 10, Spectrum43,
                out double K, out double A_Y, out double A_M, out double A_C, out double T_Y,
                out double T_M, out double T_C, out double M_Y, out double M_M, out double M_C,
                out double E_Y, out double E_M, out double E_C);
            return new Dictionary<string, double>()
            {
                { "DENSITY(A) C", A_C },
                { "DENSITY(A) M", A_M },
                { "DENSITY(A) Y", A_Y },
                { "DENSITY(T) C", T_C },
                { "DENSITY(T) M", T_M },
                { "DENSITY(T) Y", T_Y },
                { "DENSITY(M) C", M_C },
                { "DENSITY(M) M", M_M },
                { "DENSITY(M) Y", M_Y },
                { "DENSITY(E) C", E_C },
                { "DENSITY(E) M", E_M },
                { "DENSITY(E) Y", E_Y },
                { "DENSITY K", K }
            };
        }

        private Dictionary<string, double> ToSpectrumDictionary()
        {
            var result = new Dictionary<string, double>();
            // Rebuilds the grid labels, so index i pairs with 360 + 10i nm; for example, i = 4
            // gives "400nm".
            var waves = Enumerable.Range(0, 43).Select(i => 360 + i * 10).ToList();
            var ks = ColorFormula.GetSpectrum2KS(Spectrum43.ToArray());
            var ab = ColorFormula.GetSpectrum2Absorbance(Spectrum43.ToArray());
            // Adds three keys per wavelength, 129 entries in all; ks and ab are read at the same
            // index as Spectrum43 and must have at least 43 entries.
            for (int i = 0; i < waves.Count; i++)
            {
                result.Add($"{waves[i]}nm", Spectrum43[i]);
                result.Add($"K/S({waves[i]}nm)", ks[i]);
                result.Add($"Absorbance({waves[i]}nm)", ab[i]);
            }
            return result;
        }

        private Dictionary<string, double> ToOtherIndicesDictionary()
        {
            _colorFormula.GetSpectrum2XYZ(Spectrum43, out double X, out double Y, out double Z);
            // These L*a*b* values come unrounded from the grid, unlike the rounded ones in
            // ToColorSpaceDictionary.
            _colorFormula.GetSpectrum2LABCH(Spectrum43, out double L, out double A, out double B, out double C, out double H);
            // GetSCX receives Z before X; keep that argument order.
            float scx = ColorFormula.GetSCX((float)Z, (float)X, false, 0);
            float tcs = ColorFormula.GetTCS((float)Y, false, 0);
            double ita = ColorFormula.GetITA((float)L, (float)B);
            double Lrv = ColorFormula.GetLRV((float)Y);
            return new Dictionary<string, double>()
                {
                    { "SCX",scx  },
                    { "TCS",tcs },
                    { "ITA",ita },
                    {"LRV",Lrv  }
                };
        }
    }
}
