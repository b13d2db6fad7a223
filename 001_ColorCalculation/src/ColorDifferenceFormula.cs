/*
 * Computes colour differences and grades between a standard (the target fields) and a sample, from
 * CIELAB L, a, b, C, h, uv and Hunter values given to the constructor. The constructor stores both
 * sets and forms each sample-minus-target difference once. The instance methods then read those
 * fields to produce ΔE*ab with a signed ΔH*, CIEDE2000, ΔE uv, ΔE94, CMC, Hunter ΔE, a three-digit
 * shade code, two fastness grade strings and DeC/DeP for twelve geometries. GetDE94, GetDECMC and
 * GetColorFastness take ΔH* as an argument, so call GetDEAB first and pass its second output.
 * GetDeCAndDeP makes that call itself. The static methods work on K/S or spectral arrays through
 * ColorFormula and need no instance.
 */
using System;
using System.Linq;


namespace ColorCalculation
{
    /// <summary>
    /// 色差公式
    /// </summary>
    public class ColorDifferenceFormula
    {
        /// <summary>
        /// 标样的CIElab色度空间参数
        /// </summary>
        private double targetL, targetA, targetB, targetC, targetH;
        /// <summary>
        /// 标样的uv色度空间参数
        /// </summary>
        private double targetU, targetV;
        /// <summary>
        /// 标样的hunter色度空间参数
        /// </summary>
        private double targetHunterL, targetHunterA, targetHunterB;

        /// <summary>
        /// 试样的CIElab色度空间参数
        /// </summary>
        private double sampleL, sampleA, sampleB, sampleC, sampleH;
        /// <summary>
        /// 试样的uv色度空间参数
        /// </summary>
        private double sampleU, sampleV;
        /// <summary>
        /// 试样的hunter色度空间参数
        /// </summary>
        private double sampleHunterL, sampleHunterA, sampleHunterB;
        /// <summary>
        /// 试样 和 标样 的 CIElab色度空间参数 差值
        /// </summary>
        private double dL, da, db, dC, dH;
        /// <summary>
        /// 试样 和 标样 的 uv色度空间参数 差值
        /// </summary>
        private double dU, dV;
        /// <summary>
        /// 试样 和 标样 的 hunter色度空间参数 差值
        /// </summary>
        private double dHunterL, dHunterA, dHunterB;

        /// <summary>
        /// 色差公式
        /// </summary>
        /// <param name="targetL">标样的CIElab色度空间参数 L</param>
        /// <param name="targetA">标样的CIElab色度空间参数 A</param>
        /// <param name="targetB">标样的CIElab色度空间参数 B</param>
        /// <param name="targetC">标样的CIElab色度空间参数 C</param>
        /// <param name="targetH">标样的CIElab色度空间参数 H</param>
        /// <param name="targetU">标样的uv色度空间参数 U</param>
        /// <param name="targetV">标样的uv色度空间参数 V</param>
        /// <param name="targetHunterL">标样的hunter色度空间参数 L</param>
        /// <param name="targetHunterA">标样的hunter色度空间参数 A</param>
        /// <param name="targetHunterB">标样的hunter色度空间参数 B</param>
        /// <param name="sampleL">试样的CIElab色度空间参数 L</param>
        /// <param name="sampleA">试样的CIElab色度空间参数 A</param>
        /// <param name="sampleB">试样的CIElab色度空间参数 B</param>
        /// <param name="sampleC">试样的CIElab色度空间参数 C</param>
        /// <param name="sampleH">试样的CIElab色度空间参数 H</param>
        /// <param name="sampleU">试样的uv色度空间参数 U</param>
        /// <param name="sampleV">试样的uv色度空间参数 V</param>
        /// <param name="sampleHunterL">试样的hunter色度空间参数 L</param>
        /// <param name="sampleHunterA">试样的hunter色度空间参数 A</param>
        /// <param name="sampleHunterB">试样的hunter色度空间参数 B</param>
        public ColorDifferenceFormula(double targetL, double targetA, double targetB, double targetC, double targetH, double targetU
            , double targetV, double targetHunterL, double targetHunterA, double targetHunterB, double sampleL, double sampleA
            , double sampleB, double sampleC, double sampleH, double sampleU, double sampleV, double sampleHunterL, double sampleHunterA
            , double sampleHunterB)
        {
            // Every value is stored as given, with no range check. Hue values are later compared
            // with 180, 164, 345 and 280, so h must be in degrees.
            this.targetL = targetL;
            this.targetA = targetA;
            this.targetB = targetB;
            this.targetC = targetC;
            this.targetH = targetH;
            this.targetU = targetU;
            this.targetV = targetV;
            this.targetHunterL = targetHunterL;
            this.targetHunterA = targetHunterA;
            this.targetHunterB = targetHunterB;
            this.sampleL = sampleL;
            this.sampleA = sampleA;
            this.sampleB = sampleB;
            this.sampleC = sampleC;
            this.sampleH = sampleH;
            this.sampleU = sampleU;
            this.sampleV = sampleV;
            this.sampleHunterL = sampleHunterL;
            this.sampleHunterA = sampleHunterA;
            this.sampleHunterB = sampleHunterB;
            //开始计算 差值
            dL = sampleL - targetL;
            // Each difference is sample minus target, so a positive value means the sample is
            // higher; for example sampleL 52 and targetL 50 give dL = 2.
            da = sampleA - targetA;
            db = sampleB - targetB;
            dC = sampleC - targetC;
            // dH starts as the raw hue difference. Only GetDEAB reads it, and that method wraps it
            // in place.
            dH = sampleH - targetH;
            dU = sampleU - targetU;
            dV = sampleV - targetV;
            dHunterL = sampleHunterL - targetHunterL;
            dHunterA = sampleHunterA - targetHunterA;
            dHunterB = sampleHunterB - targetHunterB;
        }

        /// <summary>
        ///  计算 DEAB 与 DEAB_H
        /// </summary>
        /// <param name="dEab"></param>
        /// <param name="dEab_H"></param>
        public void GetDEAB(out double dEab, out double dEab_H)
        {
            // Builds ΔE*ab as the Euclidean length of the stored differences; for example dL 1, da
            // 2, db 2 give 3.
            double de = Math.Sqrt(this.dL * dL + da * da + db * db);
            // This overwrites the dH field with the hue difference wrapped into -180..180. Every
            // later call on this instance sees the wrapped value and not the raw sampleH -
            // targetH. For example, a raw difference of 350 becomes -10.
            dH = Math.Abs(dH) > 180 ? (dH >= 0 ? dH - 360 : dH + 360) : dH;//公式要求这样处理
            // Only the wrapped hue difference decides the sign of ΔH*. The magnitude comes from
            // ΔE² − ΔC² − ΔL², and Math.Abs keeps the root real if rounding pushes that sum
            // slightly below zero. For example de 3, dC 2, dL 1 give √(9 − 4 − 1) = 2.
            if (dH < 0)
                dEab_H = -Math.Sqrt(Math.Abs(de * de - dC * dC - dL * dL));
            else
                dEab_H = Math.Sqrt(Math.Abs(de * de - dC * dC - dL * dL));
            // The second output is the value the DE94, CMC, fastness and DeC/DeP methods expect as
            // their ΔH* argument.
            dEab = de;
        }

        /// <summary>
        /// 计算 CIEDE2000 计算
        /// </summary>
        /// <param name="dE00"></param>
        /// <param name="dE00_L"></param>
        /// <param name="dE00_C"></param>
        /// <param name="dE00_H"></param>
        /// <param name="toleranceL">容差系数: 亮度差</param>
        /// <param name="toleranceC">容差系数: 色度差</param>
        /// <param name="toleranceH">容差系数: 色调差</param>
        public void GetDE00(out double dE00, out double dE00_L, out double dE00_C, out double dE00_H, double toleranceL = 1, double toleranceC = 1, double toleranceH = 1)
        {
            // G is taken from the mean of the stored C*ab values, not from a and b. A mean C of 25
            // makes the ratio 0.5, so G = 0.5·(1 − √0.5) ≈ 0.146. A mean of 0 gives G = 0.5, and a
            // large mean drives G towards 0.
            double G = 0.5 * (1 - Math.Sqrt(Math.Pow((this.targetC + this.sampleC) / 2.0, 7) / (Math.Pow((this.targetC + this.sampleC) / 2.0, 7) + Math.Pow(25, 7))));

            //定义 Target 颜色参数
            double L1 = targetL;
            // Only a is scaled by (1 + G), and C′ is then rebuilt from a′ and b, so C1 can differ
            // from targetC.
            double a1 = (1d + G) * targetA;
            double b1 = targetB;
            double C1 = Math.Sqrt(a1 * a1 + b1 * b1);
            double hue1;
            // The axis cases are checked first so that b1/a1 never divides by zero. When both a′
            // and b′ are 0, the third branch gives hue 0.
            if (a1 == 0 && b1 > 0)
            {
                hue1 = 90;
            }
            else if (a1 == 0 && b1 < 0)
            {
                hue1 = 270;
            }
            else if (a1 >= 0 && b1 == 0)
            {
                hue1 = 0;
            }
            else if (a1 < 0 && b1 == 0)
            {
                hue1 = 180;
            }
            else
            {
                // Atan gives −90..90 degrees, and the branches below move it into 0..360. For a′ <
                // 0, 180 is added: a′ −1 and b′ 1 give −45 + 180 = 135. For a′ > 0 and b′ < 0, 360
                // is added: −45 becomes 315.
                hue1 = Math.Atan(b1 / a1);
                hue1 = hue1 * 180.0 / 3.141592654;
                if (!(a1 > 0 && b1 > 0))
                {
                    if (a1 < 0)
                    {
                        hue1 = 180 + hue1;
                    }
                    else
                    {
                        hue1 = 360 + hue1;
                    }
                }
            }
            //定义 Sample 颜色参数
            double L2 = sampleL;
            // The sample uses the same G as the target, because G was built from both chromas.
            double a2 = (1 + G) * sampleA;
            double b2 = sampleB;
            double C2 = Math.Sqrt(a2 * a2 + b2 * b2);
            double hue2;
            if (a2 == 0 && b2 > 0)
            {
                hue2 = 90;
            }
            else if (a2 == 0 && b2 < 0)
            {
                hue2 = 270;
            }
            else if (a2 >= 0 && b2 == 0)
            {
                hue2 = 0;
            }
            else if (a2 < 0 && b2 == 0)
            {
                hue2 = 180;
            }
            else
            {
                hue2 = Math.Atan(b2 / a2);
                hue2 = hue2 * 180.0 / 3.141592654;
                if (!(a2 > 0 && b2 > 0))
                {
                    if (a2 < 0)
                    {
                        hue2 = 180 + hue2;
                    }
                    else
                    {
                        hue2 = 360 + hue2;
                    }
                }
            }
            double Ldelta = L2 - L1;
            // ΔC′ uses the rebuilt C′ values, not the sampleC − targetC stored in dC.
            double Cdelta = C2 - C1;
            double _hue = hue2 - hue1;
            // Δh' is taken on the short arc (-180..180) before hue1 and hue2 are shifted below, so
            // the sign of ΔH' follows the short way round.
            if (Math.Abs(_hue) > 180)
                _hue -= Math.Sign(_hue) * 360;
            // ΔH′ = 2·√(C1·C2)·sin(Δh′/2). For example C1 = C2 = 10 and Δh′ 60 give 2·10·sin 30 =
            // 10. A zero chroma on either side makes ΔH′ zero.
            double Hdelta = 2 * Math.Sqrt(C2 * C1) * Math.Sin(_hue / 2 * (3.141592654 / 180.0));
            double H = Math.Sqrt(2 * (C1 * C2 - a1 * a2 - b1 * b2));
            if (a2 * b1 <= a1 * b2)
            {
                H = -H;
            }
            // When the hues are more than 180 apart, one hue is moved down by 360. This keeps the
            // mean hue used in Hadj and Theda on the short arc. For example, 350 and 10 become -10
            // and 10, with a mean of 0; a negative mean (0 and 270 give -45) is moved up by 360.
            if (Math.Abs(hue1 - hue2) > 180)
            {
                if (hue1 > hue2)
                {
                    hue1 -= 360;
                }
                else
                {
                    hue2 -= 360;
                }
            }
            if (hue1 + hue2 < 0)
            {
                hue1 += 360;
                hue2 += 360;
            }
            // Ladj is the lightness weight S_L and is 1 at a mean L of 50. A mean of 60 gives 1 +
            // 0.015·100/√120 ≈ 1.137.
            double Ladj = 1.0 + 0.015 * (((L1 + L2) / 2 - 50) * ((L1 + L2) / 2 - 50)) / Math.Sqrt(20 + (((L1 + L2) / 2 - 50) * ((L1 + L2) / 2 - 50)));
            // Cadj is S_C from the mean C′; a mean of 20 gives 1.9.
            double Cadj = 1.0 + 0.045 * ((C1 + C2) / 2);
            // Hadj is the hue term T at the mean hue H̄ = (hue1 + hue2)/2. Its four cosines use H̄
            // − 30, 2H̄, 3H̄ + 6 and 4H̄ − 63. At H̄ = 0 it is about 1 − 0.147 + 0.24 + 0.318 −
            // 0.091 ≈ 1.320.
            double Hadj = 1.0 - 0.17 * Math.Cos((3.141592654 / 180.0) * (((hue1 + hue2) / 2) - 30)) + 0.24 * Math.Cos((3.141592654 / 180.0) * (2 * (hue1 + hue2) / 2)) + 0.32 * Math.Cos((3.141592654 / 180.0) * (3 * (hue1 + hue2) / 2 + 6)) - 0.2 * Math.Cos((3.141592654 / 180.0) * (4 * (hue1 + hue2) / 2 - 63));
            // Try is R_C, the chroma ratio of G taken on the mean C' (not C*ab). It scales the
            // rotation term Rt.
            double Try = 2 * Math.Sqrt(Math.Pow((C1 + C2) / 2.0, 7) / (Math.Pow((C1 + C2) / 2.0, 7) + Math.Pow(25, 7.0)));
            // Theda peaks at 30 when the mean hue is 275 and falls off with width 25; a mean of
            // 300 gives 30·e⁻¹ ≈ 11.0.
            double Theda = 30 * Math.Exp(-1 * Math.Pow((((hue1 + hue2) / 2) - 275) / 25, 2));
            // Rt = −sin(2·Theda)·Try. At a mean hue of 275 with very high chroma (Try near 2) it
            // is about −sin 60·2 ≈ −1.73. Away from the blue region it tends to 0.
            double Rt = -1 * Math.Sin((Theda * 2 * 3.14159265359) / 180.0) * Try;
            // Sh is S_H and combines the mean C′ with the hue term Hadj.
            double Sh = 1.0 + 0.015 * ((C1 + C2) / 2) * Hadj;

            // The result is narrowed to float before being widened back to double, so dE00 carries
            // only single precision. Each difference is divided by its tolerance factor and its
            // weight.
            dE00 = (float)(Math.Sqrt(Math.Pow(Ldelta / (toleranceL * Ladj), 2) + Math.Pow(Cdelta / (toleranceC * Cadj), 2) + Math.Pow(Hdelta / (toleranceH * Sh), 2) + Rt * (Cdelta / (toleranceC * Cadj)) * (Hdelta / (toleranceH * Sh))));
            // The three component outputs are the raw ΔL′, ΔC′ and ΔH′, divided neither by a
            // weight nor by a tolerance.
            dE00_L = Ldelta;
            dE00_C = Cdelta;
            dE00_H = Hdelta;
        }

        /// <summary>
        /// 计算 DEUV
        /// </summary>
        /// <param name="dEuv"></param>
        public void GetDEUV(out double dEuv)
        {
            // Combines the CIELAB lightness difference with the u and v differences. Any scaling
            // of u and v must already be in the values passed in.
            dEuv = Math.Sqrt(dL * dL + dV * dV + dU * dU);
        }

        /// <summary>
        /// 计算 DE94
        /// </summary>
        /// <param name="dEab_H"></param>
        /// <param name="dE94"></param>
        /// <param name="toleranceL">容差系数: 亮度差</param>
        /// <param name="toleranceC">容差系数: 色度差</param>
        /// <param name="toleranceH">容差系数: 色调差</param>
        public void GetDE94(double dEab_H, out double dE94, double toleranceL = 1, double toleranceC = 1, double toleranceH = 1)
        {
            // The weights are S_L = 1, S_C = 1 + 0.045·targetC and S_H = 1 + 0.015·targetC, built
            // from the standard's chroma only. For example targetC 20 gives 1.9 and 1.3. dEab_H is
            // the ΔH* from GetDEAB.
            dE94 = Math.Sqrt(dL / (toleranceL * 1) * (dL / (toleranceL * 1)) + dC / (toleranceC * (1 + 0.045 * targetC)) * (dC / (toleranceC * (1 + 0.045 * targetC))) + dEab_H / (toleranceH * (1 + 0.015 * targetC)) * (dEab_H / (toleranceH * (1 + 0.015 * targetC))));
        }

        /// <summary>
        /// 计算 DECMC
        /// </summary>
        /// <param name="dEab_H"></param>
        /// <param name="dEcmc"></param>
        /// <param name="toleranceL">容差系数: 亮度差</param>
        /// <param name="toleranceC">容差系数: 色度差</param>
        public void GetDECMC(double dEab_H, out double dEcmc, double toleranceL = 2, double toleranceC = 1)
        {
            double k1;
            // S_L switches at a target lightness of 16: below it S_L is fixed at 0.511. At L 50 it
            // is 0.040975·50/(1 + 0.01765·50) ≈ 1.088.
            if (targetL >= 16)
            {
                k1 = (0.040975f * targetL) / (1.0 + (0.01765f * targetL));
            }
            else
            {
                k1 = 0.511f;
            }
            // k2 is S_C; targetC 20 gives 1.276/1.262 + 0.638 ≈ 1.649.
            double k2 = (0.0638f * targetC) / (1.0 + (0.0131f * targetC)) + 0.638f;
            // f blends the hue weight towards t as chroma rises. targetC 20 gives √(160000/161900)
            // ≈ 0.994, and 0 chroma gives f = 0.
            float f = (float)Math.Sqrt(Math.Pow(targetC, 4.0) / (Math.Pow(targetC, 4.0) + 1900.0));
            float t;
            // The hue band 164 ≤ h < 345 selects the first t formula, so targetH must be in
            // degrees. The cosines here use 3.14 for π.
            if (targetH >= 164 && targetH < 345)
            {
                t = (float)(0.56 + Math.Abs(0.2 * Math.Cos(3.14 * (targetH + 168) / 180)));
            }
            else
            {
                t = (float)(0.36 + Math.Abs(0.4 * Math.Cos(3.14 * (targetH + 35) / 180)));
            }
            // T is S_H = S_C·(f·t + 1 − f); with f 0 it equals S_C.
            double T = k2 * (t * f + 1f - f);
            // The defaults give the usual l:c = 2:1, and only the L and C terms take a tolerance.
            // The hue term is divided by T alone.
            dEcmc = Math.Sqrt(dL / (toleranceL * k1) * (dL / (toleranceL * k1)) + dC / (toleranceC * k2) * (dC / (toleranceC * k2)) + dEab_H / T * (dEab_H / T));
        }

        /// <summary>
        /// 计算 DEHunter
        /// </summary>
        /// <param name="dEHunter"></param>
        public void GetDEHunter(out double dEHunter)
        {
            dEHunter = Math.Sqrt(dHunterL * dHunterL + dHunterA * dHunterA + dHunterB * dHunterB);
        }

        /// <summary>
        /// 送样依据等级评定
        /// </summary>
        /// <param name="tolerance_dL">颜色许差: 颜色深浅</param>
        /// <param name="tolerance_da">颜色许差: 色相</param>
        /// <param name="tolerance_db">颜色许差: 饱和度</param>
        /// <returns></returns>
        public int ShadeSort_555(double tolerance_dL, double tolerance_da, double tolerance_db)
        {
            // Each axis grade is the whole number of tolerances exceeded, from 0 to 4; a ratio
            // exactly on a boundary falls to the lower grade (2.0 gives 1, 2.01 gives 2). A zero
            // tolerance with a nonzero difference gives infinity and grade 4; with a zero
            // difference it gives NaN, every comparison fails and the grade is 0.
            double ratio = Math.Abs(dL / tolerance_dL);//通过许差得出一个系数
            double nLevel_L;//通过公式得出对应的色差等级
            if (ratio > 4)
                nLevel_L = 4;
            else if (ratio > 3)
                nLevel_L = 3;
            else if (ratio > 2)
                nLevel_L = 2;
            else if (ratio > 1)
                nLevel_L = 1;
            else
                nLevel_L = 0;

            ratio = Math.Abs(da / tolerance_da);//通过许差得出一个系数
            double nLevel_a;//通过公式得出对应的色差等级
            if (ratio > 4)
                nLevel_a = 4;
            else if (ratio > 3)
                nLevel_a = 3;
            else if (ratio > 2)
                nLevel_a = 2;
            else if (ratio > 1)
                nLevel_a = 1;
            else
                nLevel_a = 0;

            ratio = Math.Abs(db / tolerance_db);//通过许差得出一个系数
            double nLevel_b;//通过公式得出对应的色差等级
            if (ratio > 4)
                nLevel_b = 4;
            else if (ratio > 3)
                nLevel_b = 3;
            else if (ratio > 2)
                nLevel_b = 2;
            else if (ratio > 1)
                nLevel_b = 1;
            else
                nLevel_b = 0;

            //分配 +-
            if (dL < 0)
                nLevel_L = -nLevel_L;
            // The sign of each grade follows the sign of its difference, so a negative difference
            // gives a negative grade.
            if (da < 0)
                nLevel_a = -nLevel_a;
            if (db < 0)
                nLevel_b = -nLevel_b;
            // The digits are 5 ± L grade, 5 ± a grade and 5 ± b grade, so every digit lies in 1..9
            // and 555 means all three are within tolerance. For example dL −2.5, da 0.5 and db 3.5
            // with tolerances of 1 give 500 − 200 + 50 + 5 + 3 = 358. Math.Ceiling has no effect
            // because the grades are already whole.
            return (int)(
            500
            + Math.Ceiling(nLevel_L) * 100
            + (50 + Math.Ceiling(nLevel_a) * 10)
            + (5 + Math.Ceiling(nLevel_b))
            );
        }

        /// <summary>
        /// 计算 色牢度: 变褪色牢度
        /// </summary>
        /// <param name="dEab"></param>
        /// <returns></returns>
        public string GetStainingFastness(double dEab)
        {
            // This local dC hides the dC field and is the chroma-weighted difference ΔE −
            // 0.4·√|ΔE² − ΔL²|. For example dEab 5 and dL 3 give 5 − 0.4·4 = 3.4.
            double dC = dEab - 0.4f * Math.Sqrt(Math.Abs(dEab * dEab - dL * dL));
            // The logarithmic mark is used only when it is 4 or below; otherwise the linear form 5
            // − 0.23·dC replaces it. For dC 3.4 the log gives 4.33, the linear form gives 4.22,
            // and the grade is "4". A dC of 0 makes Log return −∞, the mark becomes 5 and the
            // grade is "5".
            double IsoAATCS_mark = 6.1 - 1.45 * Math.Log(dC);
            if (IsoAATCS_mark > 4)
            {
                IsoAATCS_mark = 5 - 0.23f * dC;
            }
            // Each grade covers a band 0.5 wide centred on the whole or half grade, and anything
            // from 4.75 up is "5". A NaN mark fails every test and also ends at "5".
            if (IsoAATCS_mark < 1.25)
            {
                return "1";
            }
            else if (IsoAATCS_mark < 1.75)
            {
                return "1-2";
            }
            else if (IsoAATCS_mark < 2.25)
            {
                return "2";
            }
            else if (IsoAATCS_mark < 2.75)
            {
                return "2-3";
            }
            else if (IsoAATCS_mark < 3.25)
            {
                return "3";
            }
            else if (IsoAATCS_mark < 3.75)
            {
                return "3-4";
            }
            else if (IsoAATCS_mark < 4.25)
            {
                return "4";
            }
            else if (IsoAATCS_mark < 4.75)
            {
                return "4-5";
            }
            return "5";
        }

        /// <summary>
        /// 计算 色牢度: 染色牢度
        /// </summary>
        /// <param name="dEab_H"></param>
        /// <returns></returns>
        public string GetColorFastness(double dEab_H)
        {
            double dEGSC;
            double GSC_t, GSC, dEC, dEH, dD;
            double hue = 0;
            // Mean hue with wrap-around. For hues 350 and 10 the difference exceeds 180 and the
            // sum is 360, so the mean is 180 − 180 = 0. For 300 and 20 the sum is 320, giving 160
            // + 180 = 340.
            if (Math.Abs((sampleH - targetH)) <= 180)
            {
                hue = (sampleH + targetH) / 2;
            }
            else
                if ((Math.Abs(sampleH - targetH) > 180) && (Math.Abs((sampleH + targetH)) < 360))
                {
                    hue = (sampleH + targetH) / 2 + 180;
                }
                else
                    if ((Math.Abs(sampleH - targetH) > 180) && (Math.Abs((sampleH + targetH)) >= 360))
                    {
                        hue = (sampleH + targetH) / 2 - 180;
                    }
            // GSC_t is the squared angular distance of the mean hue from 280, in units of 30
            // degrees, taken on the short way round. Hue 310 gives 1; hue 40 is 240 away, so 120
            // is used and gives 16.
            if (Math.Abs(hue - 280) <= 180)
            {
                GSC_t = (hue - 280) / 30 * ((hue - 280) / 30);
            }
            else
            {
                GSC_t = (360 - Math.Abs(hue - 280)) / 30 * ((360 - Math.Abs(hue - 280)) / 30);
            }
            double Cie_c = (sampleC + targetC) / 2;
            // This reads the dC field (sampleC − targetC), not the local dC of
            // GetStainingFastness. The correction shrinks quickly as the hue moves away from 280.
            GSC = dC * Cie_c * (float)Math.Exp(-GSC_t) / 100;

            // The same correction GSC is removed from both the chroma and the hue difference
            // before weighting.
            double dCGSC = dC - GSC;
            dEGSC = dEab_H - GSC;
            // The divisors are 1 + (0.02·C̄)² and 1 + (0.01·C̄)²; a mean chroma of 50 gives 2 and
            // 1.25.
            dEC = dCGSC / (1 + 20 * Cie_c / 1000 * (20 * Cie_c / 1000));
            dEH = dEGSC / (1 + 10 * Cie_c / 1000 * (10 * Cie_c / 1000));
            // dD is narrowed to float before the thresholds are applied.
            dD = (float)Math.Sqrt(dL * dL + dEC * dEC + dEH * dEH);
            // The grades run opposite to GetStainingFastness: a smaller distance gives a higher
            // grade, and anything from 11.6 up is "1".
            if (dD < 0.4)
            {
                return "5";
            }
            if (dD < 1.25)
            {
                return "4-5";
            }
            if (dD < 2.1)
            {
                return "4";
            }
            if (dD < 2.95)
            {
                return "3-4";
            }
            if (dD < 4.1)
            {
                return "3";
            }
            if (dD < 5.8)
            {
                return "2-3";
            }
            if (dD < 8.2)
            {
                return "2";
            }
            if (dD < 11.6)
            {
                return "1-2";
            }
            return "1";
        }
        //计算 DE(c) DE(p)
        public double[] GetDeCAndDeP(EnumColorAngle colorAngle)
        {
            // Only the twelve listed geometries are accepted; any other value throws. The formula
            // takes the metric hue difference ΔH*, which GetDEAB gives.
            GetDEAB(out _, out double dHab);
            switch (colorAngle)
            {
                // The six 45-degree geometries go to one helper and the six 15-degree ones to the
                // other. The helpers differ in the lightness coefficient of kI_L (0.45 against
                // 0.15). Both get the instance's raw dL, da, db and dC with the signed ΔH*.
                case EnumColorAngle.Angle_45_n15:
                case EnumColorAngle.Angle_45_15:
                case EnumColorAngle.Angle_45_25:
                case EnumColorAngle.Angle_45_45:
                case EnumColorAngle.Angle_45_75:
                case EnumColorAngle.Angle_45_110:
                    return GetDeCAndDePAngle45(colorAngle, targetL, sampleL, targetC, sampleC,
                        dL, da, db, dC, dHab);
                case EnumColorAngle.Angle_15_n45:
                case EnumColorAngle.Angle_15_n30:
                case EnumColorAngle.Angle_15_n15:
                case EnumColorAngle.Angle_15_15:
                case EnumColorAngle.Angle_15_45:
                case EnumColorAngle.Angle_15_80:
                    return GetDeCAndDePAngle15(colorAngle, targetL, sampleL, targetC, sampleC,
                        dL, da, db, dC, dHab);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static void GetStrengh(EnumLightSource lightSource, EnumAngle angle,
        float[] targetKS, float[] sampleKS,
        out float colorStrength, out float appearanceStrength, out float integratedStrength)
        {
            // Max and Sum throw on an empty array, so both K/S arrays need at least one value. The
            // light source and angle are used only for the integrated value.
            float maxK_Target = targetKS.Max();
            float maxK_Sample = sampleKS.Max();
            // Colour strength compares the peak K/S values; peaks of 0.5 and 0.4 give 125. A zero
            // target peak gives 0 instead of dividing by zero.
            colorStrength = (maxK_Target == 0) ? 0 : maxK_Sample / maxK_Target * 100;

            //colorStrength 仅限于 2000% 以内
            if (colorStrength > 2000)
                colorStrength = 2000;

            float sumK_Target = targetKS.Sum();
            float sumK_Sample = sampleKS.Sum();
            // Appearance strength compares the summed K/S values and follows the same zero guard
            // and 2000 cap.
            appearanceStrength = (sumK_Target == 0) ? 0 : sumK_Sample / sumK_Target * 100;
            //appearanceStrength 仅限于 2000% 以内
            if (appearanceStrength > 2000)
                appearanceStrength = 2000;

            // The integrated value is computed by ColorFormula from the light source, angle and
            // both arrays, and is not capped here.
            integratedStrength = ColorFormula.GetStrength_Integrated(lightSource, angle, targetKS, sampleKS);
        }

        /// <summary>
        /// 颜色迁移 CMC(2:1)
        /// </summary>
        /// <param name="dL">与标样的dL差值</param>
        /// <param name="da">与标样的da差值</param>
        /// <param name="db">与标样的db差值</param>
        /// <param name="dL2">目标光谱的dL差值</param>
        /// <param name="da2">目标光谱的da差值</param>
        /// <param name="db2">目标光谱的db差值</param>
        /// <returns></returns>
        public static double GetMI(double dL, double da, double db
            , double dL2, double da2, double db2)
        {
            double dE_Source;
            double dE_Target;

            // Each triple is turned into a Euclidean ΔE, and the result is the second minus the
            // first. For example (1, 2, 2) gives 3 and (2, 3, 6) gives 7, so the index is 4. A
            // positive value means the pair differs more under the second condition.
            dE_Source = Math.Sqrt(dL * dL + da * da + db * db);
            dE_Target = Math.Sqrt(dL2 * dL2 + da2 * da2 + db2 * db2);
            return dE_Target - dE_Source;
        }

        /// <summary>
        /// 颜色迁移 CMC(2:1)
        /// </summary>
        /// <param name="lightSource"></param>
        /// <param name="angle"></param>
        /// <param name="lightSource2"></param>
        /// <param name="angle2"></param>
        /// <param name="targetSpectrum"></param>
        /// <param name="sampleSpectrum"></param>
        /// <returns></returns>
        public static double GetMI(EnumLightSource lightSource, EnumAngle angle,
            EnumLightSource lightSource2, EnumAngle angle2, float[] targetSpectrum, float[] sampleSpectrum)
        {
            // One pair of ColorFormula objects is used per light source and angle combination, so
            // both spectra are converted under each.
            var cf_Target = new ColorFormula(lightSource, angle);
            var cf_Sample = new ColorFormula(lightSource, angle);

            var cf_Target2 = new ColorFormula(lightSource2, angle2);
            var cf_Sample2 = new ColorFormula(lightSource2, angle2);

            double TargetLAB_L, TargetLAB_a, TargetLAB_b, TargetLAB_C, TargetLAB_H, SampleLAB_L, SampleLAB_a, SampleLAB_b, SampleLAB_C, SampleLAB_H;

            cf_Target.GetSpectrum2LABCH(targetSpectrum, out TargetLAB_L, out TargetLAB_a, out TargetLAB_b, out TargetLAB_C, out TargetLAB_H);
            cf_Sample.GetSpectrum2LABCH(sampleSpectrum, out SampleLAB_L, out SampleLAB_a, out SampleLAB_b, out SampleLAB_C, out SampleLAB_H);

            double TargetLAB_L2, TargetLAB_a2, TargetLAB_b2, TargetLAB_C2, TargetLAB_H2, SampleLAB_L2, SampleLAB_a2, SampleLAB_b2, SampleLAB_C2, SampleLAB_H2;

            cf_Target2.GetSpectrum2LABCH(targetSpectrum, out TargetLAB_L2, out TargetLAB_a2, out TargetLAB_b2, out TargetLAB_C2, out TargetLAB_H2);
            cf_Sample2.GetSpectrum2LABCH(sampleSpectrum, out SampleLAB_L2, out SampleLAB_a2, out SampleLAB_b2, out SampleLAB_C2, out SampleLAB_H2);

            // Only L, a and b are used, each as sample minus target under its own condition.
            return GetMI(SampleLAB_L - TargetLAB_L, SampleLAB_a - TargetLAB_a, SampleLAB_b - TargetLAB_b
                , SampleLAB_L2 - TargetLAB_L2, SampleLAB_a2 - TargetLAB_a2, SampleLAB_b2 - TargetLAB_b2);
        }

        private static double[] GetDeCAndDePAngle45(
            EnumColorAngle colorAngle,
            double targetL, double sampleL, double targetC, double sampleC,
            double dL, double da, double db, double dC, double dH)
        {
            // k_da and k_db divide a and b directly. k_dL is used only as the lower limit 0.7 for
            // kI_C and kI_H, not for lightness.
            const double k_dL = 0.7;
            const double k_da = 0.7; const double k_db = 0.7;
            // Both sets of geometries are mapped here.
            int angle = 0;
            switch (colorAngle)
            {
                case EnumColorAngle.Angle_45_n15:
                    angle = -15;
                    break;
                case EnumColorAngle.Angle_45_15:
                    angle = 15;
                    break;
                case EnumColorAngle.Angle_45_25:
                    angle = 25;
                    break;
                case EnumColorAngle.Angle_45_45:
                    angle = 45;
                    break;
                case EnumColorAngle.Angle_45_75:
                    angle = 75;
                    break;
                case EnumColorAngle.Angle_45_110:
                    angle = 110;
                    break;
                case EnumColorAngle.Angle_15_n45:
                    angle = -45;
                    break;
                case EnumColorAngle.Angle_15_n30:
                    angle = -30;
                    break;
                case EnumColorAngle.Angle_15_n15:
                    angle = -15;
                    break;
                case EnumColorAngle.Angle_15_15:
                    angle = 15;
                    break;
                case EnumColorAngle.Angle_15_45:
                    angle = 45;
                    break;
                case EnumColorAngle.Angle_15_80:
                    angle = 80;
                    break;
            }
            // Geometric means of the standard and sample values; for example L 40 and 90 give 60.
            var LRoot = Math.Sqrt(targetL * sampleL);
            var CRoot = Math.Sqrt(targetC * sampleC);

            // The angle term shrinks as the geometry angle grows and turns negative for negative
            // angles. kI_L has no lower limit, unlike kI_C and kI_H. For example LRoot 64 and
            // angle 45 give 0.45·8 + 0.7 = 4.3.
            var kI_L = 0.45 * Math.Sqrt(LRoot) + 31.5 / angle;
            var kI_C = 0.48 * Math.Sqrt(CRoot) - 0.35 * Math.Sqrt(LRoot) + 42.0 / angle;
            // kI_C and kI_H are held at 0.7 or above so that a large lightness term cannot shrink
            // or flip their divisors.
            if (kI_C < k_dL)
                kI_C = k_dL;
            var kI_H = 0.14 * Math.Sqrt(CRoot) - 0.2 * Math.Sqrt(LRoot) + 21.0 / angle + 0.7;
            if (kI_H < k_dL)
                kI_H = k_dL;

            // ReSharper disable once JoinDeclarationAndInitializer
            double DeC_D, DeC_G, DeP_D, DeP_G, fc, DeC, DeP;

            //定义光泽度（KG）与质感差（FP）------------------------------
            DeC_D = Math.Sqrt(Math.Pow(dL / (1 * kI_L), 2) + Math.Pow(da / (1 * k_da), 2)
                            + Math.Pow(db / (1 * k_db), 2));
            // The _D forms weigh a and b, and the _G forms weigh C and signed H. The DeP forms use
            // wider divisors (2 for L, 1.2 or 1.8 for the colour terms), so for the same
            // differences DeP never exceeds DeC.
            DeC_G = Math.Sqrt(Math.Pow(dL / (1 * kI_L), 2) + Math.Pow(dC / (1 * kI_C), 2)
                            + Math.Pow(dH / (1 * kI_H), 2));
            DeP_D = Math.Sqrt(Math.Pow(dL / (2 * kI_L), 2) + Math.Pow(da / (1.2 * k_da), 2)
                            + Math.Pow(db / (1.2 * k_db), 2));
            DeP_G = Math.Sqrt(Math.Pow(dL / (2 * kI_L), 2) + Math.Pow(dC / (1.8 * kI_C), 2)
                            + Math.Pow(dH / (1.2 * kI_H), 2));
            // c1 rises from 10 towards 18 as LRoot passes 27. fc is a logistic in CRoot − c1: low
            // chroma gives fc near 1 and favours the a/b forms, high chroma favours the C/H forms.
            // For example LRoot 27 gives c1 14, and CRoot 14 then gives fc 0.5.
            var c1 = 10 + (8 / (1 + Math.Exp(27 - LRoot)));
            fc = 1 / (1 + Math.Exp(CRoot - c1));
            DeC = fc * DeC_D + (1 - fc) * DeC_G;
            DeP = fc * DeP_D + (1 - fc) * DeP_G;
            // The returned array is always two elements: DeC first, DeP second.
            return new[] { DeC, DeP };
        }
        //计算色差-------------new标准----kb=0.7-------kh=0.7-------------
        private static double[] GetDeCAndDePAngle15(
            EnumColorAngle colorAngle,
            double targetL, double sampleL, double targetC, double sampleC,
            double dL, double da, double db, double dC, double dH)
        {
            const double k_dL = 0.7;
            const double k_da = 0.7; const double k_db = 0.7;
            // The mapping matches GetDeCAndDePAngle45, and any other value throws with the
            // argument named.
            int angle = 0;
            switch (colorAngle)
            {
                case EnumColorAngle.Angle_45_n15:
                    angle = -15;
                    break;
                case EnumColorAngle.Angle_45_15:
                    angle = 15;
                    break;
                case EnumColorAngle.Angle_45_25:
                    angle = 25;
                    break;
                case EnumColorAngle.Angle_45_45:
                    angle = 45;
                    break;
                case EnumColorAngle.Angle_45_75:
                    angle = 75;
                    break;
                case EnumColorAngle.Angle_45_110:
                    angle = 110;
                    break;
                case EnumColorAngle.Angle_15_n45:
                    angle = -45;
                    break;
                case EnumColorAngle.Angle_15_n30:
                    angle = -30;
                    break;
                case EnumColorAngle.Angle_15_n15:
                    angle = -15;
                    break;
                case EnumColorAngle.Angle_15_15:
                    angle = 15;
                    break;
                case EnumColorAngle.Angle_15_45:
                    angle = 45;
                    break;
                case EnumColorAngle.Angle_15_80:
                    angle = 80;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("colorAngle", colorAngle, "Unknown color angle");
            }
            var LRoot = Math.Sqrt(targetL * sampleL);
            var CRoot = Math.Sqrt(targetC * sampleC);

            // kI_L uses 0.15 here against 0.45 in GetDeCAndDePAngle45, and everything after it is
            // the same. For example LRoot 64 and angle 15 give 1.2 + 2.1 = 3.3.
            var kI_L = 0.15 * Math.Sqrt(LRoot) + 31.5 / angle;
            var kI_C = 0.48 * Math.Sqrt(CRoot) - 0.35 * Math.Sqrt(LRoot) + 42.0 / angle;
            if (kI_C < k_dL)
                kI_C = k_dL;
            var kI_H = 0.14 * Math.Sqrt(CRoot) - 0.2 * Math.Sqrt(LRoot) + 21.0 / angle + 0.7;
            if (kI_H < k_dL)
                kI_H = k_dL;

            // ReSharper disable once JoinDeclarationAndInitializer
            double DeC_D, DeC_G, DeP_D, DeP_G, fc, DeC, DeP;

            //定义光泽度（KG）与质感差（FP）------------------------------
            DeC_D = Math.Sqrt(Math.Pow(dL / (1 * kI_L), 2) + Math.Pow(da / (1 * k_da), 2)
                            + Math.Pow(db / (1 * k_db), 2));
            DeC_G = Math.Sqrt(Math.Pow(dL / (1 * kI_L), 2) + Math.Pow(dC / (1 * kI_C), 2)
                            + Math.Pow(dH / (1 * kI_H), 2));
            DeP_D = Math.Sqrt(Math.Pow(dL / (2 * kI_L), 2) + Math.Pow(da / (1.2 * k_da), 2)
                            + Math.Pow(db / (1.2 * k_db), 2));
            DeP_G = Math.Sqrt(Math.Pow(dL / (2 * kI_L), 2) + Math.Pow(dC / (1.8 * kI_C), 2)
                            + Math.Pow(dH / (1.2 * kI_H), 2));
            var c1 = 10 + (8 / (1 + Math.Exp(27 - LRoot)));
            fc = 1 / (1 + Math.Exp(CRoot - c1));
            DeC = fc * DeC_D + (1 - fc) * DeC_G;
            DeP = fc * DeP_D + (1 - fc) * DeP_G;
            // Returns the pair as [DeC, DeP], the same order as GetDeCAndDePAngle45.
            return new[] { DeC, DeP };
        }
    }
}
