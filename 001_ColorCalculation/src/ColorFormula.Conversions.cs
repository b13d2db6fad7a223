/*
 * Converts colour data between spectral reflectance, CIE XYZ, xy chromaticity, CIELAB, LCh,
 * CIELUV, Hunter Lab, sRGB and CMYK, and derives whiteness, tint, blackness and EBC indices from
 * the results. Most instance methods read the instance's angle and lightSource to pick the
 * reference white from the observer tables, so one instance gives results for one illuminant and
 * observer pair. Spectrum-based indices usually build a second instance fixed to the illuminant
 * their formula needs, run GetSpectrum2XYZ, and then chain into GetXYZ2Lower_xy or GetXYZ2LABCH.
 * The weighting tables used by GetSpectrum2XYZ must be at least as long as the spectrum passed in.
 */
using System;
using System.Collections.Generic;

namespace ColorCalculation
{
	public partial class ColorFormula
	{
		/************************************************************************
		Converts from XYZ space to LAB space
		************************************************************************/
		public void GetXYZ2LAB(double X, double Y, double Z,
				 out double L, out double a, out double b)
		{
			// Each observer table row holds the reference white as X, Y, Z at indices 0, 1 and 2,
			// chosen by the instance's observer angle and light source.
			double refX = angle == EnumAngle.TwoDegree ? light2Angle_Observers[lightSource][0] : light10Angle_Observers[lightSource][0];
			double refY = angle == EnumAngle.TwoDegree ? light2Angle_Observers[lightSource][1] : light10Angle_Observers[lightSource][1];
			double refZ = angle == EnumAngle.TwoDegree ? light2Angle_Observers[lightSource][2] : light10Angle_Observers[lightSource][2];

			X = X / refX;
			Y = Y / refY;
			Z = Z / refZ;

			// Below the 0.008856 threshold the cube root gives way to the linear segment 7.787·t +
			// 0.138, which keeps very dark values from collapsing toward zero.
			X = X > 0.008856 ? Math.Pow(X, 0.3333333) : (7.787 * X) + 0.138;
			if (Y > 0.008856)
			{
				Y = Math.Pow(Y, 0.3333333);
				// L is derived only from the normalised Y; with Y equal to the reference white, Y
				// becomes 1 and L = 116 − 16 = 100.
				L = (116 * Y) - 16;
			}
			else
			{
				// Dark branch: L is taken from the linear ratio before Y is replaced by its
				// linear-segment value, so the two statements must stay in this order.
				L = 903.3 * Y;
				Y = (7.787 * Y) + 0.138;
			}
			Z = Z > 0.008856 ? Math.Pow(Z, 0.3333333) : (7.787 * Z) + 0.138;

			a = 500 * (X - Y);
			b = 200 * (Y - Z);

			// Clamps any negative lightness to zero.
			if (L < 0)
				L = 0D;
		}

		/// <summary>
		/// 黑度计算
		/// 碳黑和添加剂的CIE XYZ转色度计算出明度值My(%)，色相偏移值ΔM(%)，着色力值MC(%)
		/// </summary>
		public void GetXYZ2Blackness(double X, double Y, double Z,
			out double My, out double dM, out double MC)
		{
			double refX = angle == EnumAngle.TwoDegree ? light2Angle_Observers[lightSource][0] : light10Angle_Observers[lightSource][0];
			double refY = angle == EnumAngle.TwoDegree ? light2Angle_Observers[lightSource][1] : light10Angle_Observers[lightSource][1];
			double refZ = angle == EnumAngle.TwoDegree ? light2Angle_Observers[lightSource][2] : light10Angle_Observers[lightSource][2];
			// Channels below 0.01 are raised to 0.01 so that the logarithms and divisions below
			// stay finite; with Y = 0, My becomes 100·log10(10000) = 400.
			double X2 = X < 0.01 ? 0.01f : X;
			double Y2 = Y < 0.01 ? 0.01f : Y;
			double Z2 = Z < 0.01 ? 0.01f : Z;
			// Y = 1 gives My = 100·log10(100) = 200; higher Y gives lower My.
			My = 100 * Math.Log10(100 / Y2);
			MC = 100 * (Math.Log10(refX / X2) - Math.Log10(refZ / Z2) + Math.Log10(refY / Y2));
			// dM is the difference between the colour strength MC and the lightness-based My.
			dM = MC - My;
		}

		/// <summary>
		/// RGB To CMYK
		/// </summary>
		public static void RGB2CMYK(int R, int G, int B, out double C, out double M, out double Y, out double K)
		{
			// Inputs are 0–255; C, M, Y and K come out on a 0–1 scale. For example, pure red (255,
			// 0, 0) gives C=0, M=1, Y=1, K=0.
			C = (255 - R) / 255.0;
			M = (255 - G) / 255.0;
			Y = (255 - B) / 255.0;
			K = Math.Min(C, Math.Min(M, Y));

			// Pure black makes 1 − K zero, so this branch sets C, M and Y to 0 instead of dividing
			// by zero.
			if (K == 1)
			{
				C = M = Y = 0;
			}
			else
			{
				C = (C - K) / (1 - K);
				M = (M - K) / (1 - K);
				Y = (Y - K) / (1 - K);
			}
		}

		/// <summary>
		/// CMYK To RGB
		/// </summary>
		public static void CMYK2RGB(double C, double M, double Y, double K, out byte R, out byte G, out byte B)
		{
			// Expects C, M, Y and K on a 0–100 scale: C=0, K=0 gives 255, and K=100 gives 0. The
			// result is truncated by the byte cast.
			R = (byte)(255.0 * (100 - C) * (100 - K) / 10000);
			G = (byte)(255.0 * (100 - M) * (100 - K) / 10000);
			B = (byte)(255.0 * (100 - Y) * (100 - K) / 10000);
		}

		/// <summary>
		/// 根据RGB取得灰度值
		/// </summary>
		public static byte GetGray(byte Red, byte Green, byte Blue)
		{
			// Integer luma weights that sum to 1000; adding 500 rounds instead of truncating.
			// White (255, 255, 255) gives 255500 / 1000 = 255.
			return (Byte)((Red * 299 + Green * 587 + Blue * 114 + 500) / 1000);
		}

		/// <summary>
		/// Spectrum to XYZ under this instance's illuminant and observer, then XYZ to Lab, chroma
		/// and hue.
		/// </summary>
		public void GetSpectrum2LABCH(float[] spectrum, out double L, out double a, out double b, out double C, out double H)
		{
			GetSpectrum2XYZ(spectrum, out double X, out double Y, out double Z);

			GetXYZ2LABCH(X, Y, Z, out L, out a, out b, out C, out H);
		}

		/// <summary>
		/// Inverse of the Lab formula using this instance's reference white; f values above 6/29
		/// are cubed, and those at or below it take the linear segment.
		/// </summary>
		public void GetLAB2XYZ(float L, float a, float b, out double X, out double Y, out double Z)
		{
			double[] o = angle == EnumAngle.TwoDegree ? light2Angle_Observers[lightSource] : light10Angle_Observers[lightSource];
			double Xn = o[0], Yn = o[1], Zn = o[2];

			// L = 100 gives fy = 1, so Y returns Yn; a = b = 0 gives X = Xn and Z = Zn.
			double fy = (L + 16f) / 116f;
			double fx = a / 500f + fy;
			double fz = fy - b / 200f;

			fy = fy > 6D / 29 ? Math.Pow(fy, 3) : (fy - 16D / 116) * 3 * Math.Pow(6D / 29, 2);
			fx = fx > 6D / 29 ? Math.Pow(fx, 3) : (fx - 16D / 116) * 3 * Math.Pow(6D / 29, 2);
			fz = fz > 6D / 29 ? Math.Pow(fz, 3) : (fz - 16D / 116) * 3 * Math.Pow(6D / 29, 2);

			X = Xn * fx;
			Y = Yn * fy;
			Z = Zn * fz;
		}

		/// <summary>
		/// Same XYZ-to-Lab steps as GetXYZ2LAB, followed by chroma and a hue angle in degrees
		/// within 0–360.
		/// </summary>
		public void GetXYZ2LABCH(double X, double Y, double Z, out double L, out double a, out double b, out double C, out double H)
		{
			double refX = angle == EnumAngle.TwoDegree ? light2Angle_Observers[lightSource][0] : light10Angle_Observers[lightSource][0];
			double refY = angle == EnumAngle.TwoDegree ? light2Angle_Observers[lightSource][1] : light10Angle_Observers[lightSource][1];
			double refZ = angle == EnumAngle.TwoDegree ? light2Angle_Observers[lightSource][2] : light10Angle_Observers[lightSource][2];

			X = X / refX;
			Y = Y / refY;
			Z = Z / refZ;

			X = X > 0.008856 ? Math.Pow(X, 0.3333333) : (7.787 * X) + 0.138;

			if (Y > 0.008856)
			{
				Y = Math.Pow(Y, 0.3333333);
				L = (116 * Y) - 16;
			}
			else
			{
				L = 903.3 * Y;
				Y = (7.787 * Y) + 0.138;
			}
			Z = Z > 0.008856 ? Math.Pow(Z, 0.3333333) : (7.787 * Z) + 0.138;

			a = 500 * (X - Y);
			b = 200 * (Y - Z);

			if (L < 0)
				L = 0D;

			C = Math.Sqrt(a * a + b * b);
			// The four axis cases are handled directly so that b / a is never evaluated with a ==
			// 0; a = b = 0 falls into the a >= 0 case and gives H = 0.
			if (a == 0 && b > 0)
			{
				H = 90;
			}
			else if (a == 0 && b < 0)
			{
				H = 270;
			}
			else if (a >= 0 && b == 0)
			{
				H = 0;
			}
			else if (a < 0 && b == 0)
			{
				H = 180;
			}
			else
			{
				// Atan returns −90..90 degrees after scaling by 57.3; the quadrant is fixed below.
				// For example, a = −1 and b = 1 give −45, then 180 + (−45) = 135.
				H = (float)Math.Atan(b / a);
				H *= 57.3f;
				if (a > 0 && b > 0)
				{ }
				else if (a < 0)
					H = 180 + H;
				else
					H = 360 + H;
			}
		}

		/// <summary>
		/// 将LOGLUV/LAB的L,U,V,L,A,B 数据类型转换成 L,C,H型
		/// </summary>
		/// <param name="L">样品的明度值.</param>
		/// <param name="a">a a样品的色品值a a标准色的色品值as.</param>
		/// <param name="b">b b样品的色品值b b标准色的色品值bs.</param>
		/// <param name="LL">明度值</param>
		/// <param name="LC">纯度值</param>
		/// <param name="LH">色相角</param>
		public static void GetLAB2LCH(double L, double a, double b, out double LL, out double LC, out double LH)
		{
			// Lightness passes through unchanged; chroma is the length of (a, b), and hue uses the
			// same quadrant rules as GetXYZ2LABCH.
			LL = L;
			LC = Math.Sqrt(a * a + b * b);
			if (a == 0 && b > 0)
			{
				LH = 90;
			}
			else if (a == 0 && b < 0)
			{
				LH = 270;
			}
			else if (a >= 0 && b == 0)
			{
				LH = 0;
			}
			else if (a < 0 && b == 0)
			{
				LH = 180;
			}
			else
			{
				LH = (float)Math.Atan(b / a);
				LH *= 57.3f;
				if (a > 0 && b > 0)
				{ }
				else if (a < 0)
					LH = 180 + LH;
				else
					LH = 360 + LH;
			}
		}

		/// <summary>
		/// LCH转化为Lab
		/// </summary>
		/// <param name="LL">明度值</param>
		/// <param name="LC">纯度值</param>
		/// <param name="LH">色相角</param>
		/// <param name="L">样品的明度值.</param>
		/// <param name="a">a a样品的色品值a a标准色的色品值as.</param>
		/// <param name="b">b b样品的色品值b b标准色的色品值bs.</param>
		public static void GetLCH2LAB(double LL, double LC, double LH, out double L, out double a, out double b)
		{
			L = LL;
			// Hue is in degrees and is converted to radians; LH = 90 with LC = 10 gives a ≈ 0 and
			// b = 10.
			a = LC * Math.Cos(LH * Math.PI / 180);
			b = LC * Math.Sin(LH * Math.PI / 180);
		}

		public void GetXYZ2Lower_xy(double X, double Y, double Z,
			out double x, out double y)
		{
			// A zero or negative sum returns x = y = 0 and avoids dividing by zero.
			if (X + Y + Z > 0)
			{
				x = X / (X + Y + Z);
				y = Y / (X + Y + Z);
			}
			else
			{
				x = 0;
				y = 0;
			}
		}

		public static void GetYxy2XYZ(double Y, double x, double y,
			out double X, out double Z)
		{
			double gs = 1 - x - y;
			// y = 0 makes the scale 0, so X and Z both come out as 0.
			double by = y != 0 ? Y / y : 0;

			X = x * by;
			Z = gs * by;
		}

		/// <param name="spectrum">The spectrum.</param>
		/// <param name="R">The red.</param>
		/// <param name="G">The green.</param>
		/// <param name="B">The blue.</param>
		public void GetSpectrum2RGB(float[] spectrum,
			out byte R, out byte G, out byte B)
		{
			// Spectrum goes to XYZ and then to Lab under this instance's illuminant; chroma and
			// hue are computed but not used, and only L, a and b are passed on.
			GetSpectrum2XYZ(spectrum, out double X, out double Y, out double Z);

			GetXYZ2LABCH(X, Y, Z, out double LL, out double La, out double Lb, out double LC, out double LH);

			GetLab2RGB(LL, La, Lb, out R, out G, out B);
		}

		/// <summary>
		/// The white point is fixed in the code: X is scaled by 0.95047 and Z by 1.08883 with Y =
		/// 1, so L = 100 with a = b = 0 gives fx = fy = fz = 1 and RGB (255, 255, 255), whatever
		/// the instance settings.
		/// </summary>
		public static void GetLab2RGB(double L, double a, double b, out byte R, out byte G, out byte B)
		{
			double fy = (L + 16) / 116D;
			double fx = a / 500D + fy;
			double fz = fy - b / 200D;

			fy = fy > 6f / 29 ? Math.Pow(fy, 3) : (fy - 16f / 116) / 7.787f;
			fx = fx > 6f / 29 ? Math.Pow(fx, 3) : (fx - 16f / 116) / 7.787f;
			fz = fz > 6f / 29 ? Math.Pow(fz, 3) : (fz - 16f / 116) / 7.787f;

			fx *= 0.95047f;
			fz *= 1.08883f;

			// Linear XYZ (white Y = 1) is mapped to linear sRGB by a 3×3 matrix; the sRGB transfer
			// curve is then applied, linear below 0.0031308.
			double r = 3.2406f * fx - 1.5372f * fy - 0.4986f * fz;
			double g = -0.9689f * fx + 1.8758f * fy + 0.0415f * fz;
			double bl = 0.0557f * fx - 0.204f * fy + 1.057f * fz;

			r = r > 0.0031308f ? 1.055f * Math.Pow(r, 1 / 2.4f) - 0.055f : 12.92f * r;
			g = g > 0.0031308f ? 1.055f * Math.Pow(g, 1 / 2.4f) - 0.055f : 12.92f * g;
			bl = bl > 0.0031308f ? 1.055f * Math.Pow(bl, 1 / 2.4f) - 0.055f : 12.92f * bl;

			// Values are clamped to 0–255 before the byte cast, so out-of-gamut colours saturate
			// instead of wrapping.
			R = (byte)Math.Max(0, Math.Min(255, r * 255));
			G = (byte)Math.Max(0, Math.Min(255, g * 255));
			B = (byte)Math.Max(0, Math.Min(255, bl * 255));
		}

		public static void GetRGB2XYZ(byte R, byte G, byte B, out double X, out double Y, out double Z)
		{
			// Removes the sRGB gamma: values below 0.04045 are divided by 12.92, the rest use the
			// 2.4 power curve.
			double r = R / 255D;
			r = r < 0.04045 ? r / 12.92 : Math.Pow((r + 0.055) / 1.055, 2.4);
			double g = G / 255D;
			g = g < 0.04045 ? g / 12.92 : Math.Pow((g + 0.055) / 1.055, 2.4);
			double bl = B / 255D;
			bl = bl < 0.04045 ? bl / 12.92 : Math.Pow((bl + 0.055) / 1.055, 2.4);

			// Output is on a 0–100 scale; white (255, 255, 255) gives about X = 95.05, Y = 100, Z
			// = 108.9.
			X = 100 * (r * 0.4124 + g * 0.3576 + bl * 0.1805);
			Y = 100 * (r * 0.2126 + g * 0.7152 + bl * 0.0722);
			Z = 100 * (r * 0.0193 + g * 0.1192 + bl * 0.9505);
		}

		public void GetXYZ2LUV(
			double X, double Y, double Z,
			out double L, out double u, out double v,
			out double un1, out double vn1)
		{
			double[] o = angle == EnumAngle.TwoDegree ? light2Angle_Observers[lightSource] : light10Angle_Observers[lightSource];
			double Xn = o[0], Yn = o[1], Zn = o[2];

			// Same L threshold as the Lab code, here applied to Y / Yn directly.
			if (Y / Yn > 0.008856)
				L = 116 * Math.Pow(Y / Yn, 1f / 3) - 16;
			else
				L = 903.3f * (Y / Yn);

			// Black input gives u' = v' = 0 instead of dividing by zero.
			double u_ = (X == 0 && Y == 0 && Z == 0) ? 0 : 4 * X / (X + 15 * Y + 3 * Z);
			double v_ = (X == 0 && Y == 0 && Z == 0) ? 0 : 9 * Y / (X + 15 * Y + 3 * Z);

			// Reference-white chromaticity; u and v measure the distance from it, scaled by 13·L.
			un1 = 4 * Xn / (Xn + 15 * Yn + 3 * Zn);
			vn1 = 9 * Yn / (Xn + 15 * Yn + 3 * Zn);

			u = 13 * L * (u_ - un1);
			v = 13 * L * (v_ - vn1);

			// After u and v are computed, un1 and vn1 are reassigned, so at return they hold the
			// sample's own u' and v'.
			un1 = 4 * X / (X + 15 * Y + 3 * Z);
			vn1 = 9 * Y / (X + 15 * Y + 3 * Z);
		}

		/// <summary>
		/// XYZ->Hunter Lab的转换公式
		/// </summary>
		public void GetXYZ2HunterLAB(
		  double X, double Y, double Z,
		  out double hunter_l, out double hunter_a, out double hunter_b)
		{
			double[] o = angle == EnumAngle.TwoDegree ? light2Angle_Observers[lightSource] : light10Angle_Observers[lightSource];
			double Xn = o[0], Yn = o[1], Zn = o[2];

			// Each term returns 0 when Y is 0 (and a also when X is 0), which avoids dividing by Y
			// / Yn.
			hunter_l = Y == 0 ? 0 : 100 * Math.Sqrt(Y / Yn);
			hunter_a = (Y == 0 || X == 0) ? 0 : 175 * Math.Sqrt(0.0102 * Xn / (Y / Yn))
			  * (X / Xn - Y / Yn);
			hunter_b = Y == 0 ? 0 : 70 * Math.Sqrt(0.00847 * Zn / (Y / Yn))
			  * (Y / Yn - Z / Zn);
		}

		#region Kubelka-Munk reflectivity
		/// <summary>
		/// 将反射值转换为 K/S
		/// </summary>
		/// <param name="spectrum">分光谱.</param>
		public static float[] GetSpectrum2KS(float[] spectrum)
		{
			// Reflectance is in percent; each value R/100 becomes (1 − R)² / (2R). For example,
			// 50% gives 0.25 / 1 = 0.25. Zero is mapped to 0 to avoid dividing by zero.
			float[] ks = new float[spectrum.Length];
			double a;
			for (int i = 0; i < spectrum.Length; i++)
			{
				if (spectrum[i] == 0f)
				{
					a = 0;
				}
				else
				{
					a = (1 - spectrum[i] * 0.01f) * (1 - spectrum[i] * 0.01f) / (2 * spectrum[i] * 0.01f);
				}
				ks[i] = (float)a;
			}
			return ks;
		}
		#endregion

		/// <summary>
		/// 将反射光谱转换为吸光度
		/// </summary>
		/// <param name="spectrum">Spectrum.</param>
		public static float[] GetSpectrum2Absorbance(float[] spectrum)
		{
			float[] ret = new float[spectrum.Length];
			for (int i = 0; i < spectrum.Length; i++)
			{
				// Absorbance is −log10(R/100), so 10% gives 1 and 100% gives 0; zero reflectance
				// is mapped to 0 instead of infinity.
				ret[i] = (float)(0f == spectrum[i] ? 0 : -Math.Log10(spectrum[i] * 0.01f));
			}

			return ret;
		}

		/// <summary>
		/// Observer colour-matching tables for 2° and 10°, read only by the general-illuminant
		/// branch of GetSpectrum2XYZ.
		/// </summary>
		private static readonly double[] xx_2, yy_2, zz_2;
		private static readonly double[] xx_10, yy_10, zz_10;
		/// <summary>
		/// Per-wavelength illuminant power keyed by light source; it must hold a value for the
		/// current source before the general branch of GetSpectrum2XYZ runs.
		/// </summary>
		private static Dictionary<EnumLightSource, double[]> lightSourceParms = null;

		#region 根据光谱计算三刺激值
		public void GetSpectrum2XYZ(float[] spectrum,
		  out double X, out double Y, out double Z)
		{
			double[] xx, yy, zz;
			double k;

			Z = Y = X = 0;

			// F2 and CWF share one set of weighting tables; the three fluorescent groups multiply
			// the spectrum directly with no 0.01 factor or k normalisation.
			if (lightSource == EnumLightSource.F2 || lightSource == EnumLightSource.CWF)
			{
				xx = angle == EnumAngle.TwoDegree ? L_F2_X2 : L_F2_X10;
				yy = angle == EnumAngle.TwoDegree ? L_F2_Y2 : L_F2_Y10;
				zz = angle == EnumAngle.TwoDegree ? L_F2_Z2 : L_F2_Z10;
				for (int i = 0; i < spectrum.Length; i++)
				{
					X += spectrum[i] * xx[i];
					Y += spectrum[i] * yy[i];
					Z += spectrum[i] * zz[i];
				}
			}
			else if (lightSource == EnumLightSource.F11 || lightSource == EnumLightSource.TL84 || lightSource == EnumLightSource.NBF)
			{
				xx = angle == EnumAngle.TwoDegree ? L_F11_X2 : L_F11_X10;
				yy = angle == EnumAngle.TwoDegree ? L_F11_Y2 : L_F11_Y10;
				zz = angle == EnumAngle.TwoDegree ? L_F11_Z2 : L_F11_Z10;
				for (int i = 0; i < spectrum.Length; i++)
				{
					X += spectrum[i] * xx[i];
					Y += spectrum[i] * yy[i];
					Z += spectrum[i] * zz[i];
				}
			}
			else if (lightSource == EnumLightSource.F12 || lightSource == EnumLightSource.U30 || lightSource == EnumLightSource.TL83)
			{
				xx = angle == EnumAngle.TwoDegree ? L_F12_X2 : L_F12_X10;
				yy = angle == EnumAngle.TwoDegree ? L_F12_Y2 : L_F12_Y10;
				zz = angle == EnumAngle.TwoDegree ? L_F12_Z2 : L_F12_Z10;
				for (int i = 0; i < spectrum.Length; i++)
				{
					X += spectrum[i] * xx[i];
					Y += spectrum[i] * yy[i];
					Z += spectrum[i] * zz[i];
				}
			}
			else//其他光源
			{
				// The local variable hides the static field of the same name, which is why the
				// field is read through the class name.
				var lightSourceParms = ColorFormula.lightSourceParms[lightSource];
				xx = angle == EnumAngle.TwoDegree ? xx_2 : xx_10;
				yy = angle == EnumAngle.TwoDegree ? yy_2 : yy_10;
				zz = angle == EnumAngle.TwoDegree ? zz_2 : zz_10;
				k = angle == EnumAngle.TwoDegree ? k_2Angles[lightSource] : k_10Angles[lightSource];
				Z = Y = X = 0;
				for (int i = 0; i < spectrum.Length; i++)
				{
					// Reflectance in percent is scaled to 0–1 and multiplied by illuminant power
					// and the matching function; k from k_2Angles or k_10Angles then scales the
					// sums.
					X += spectrum[i] * 0.01f * lightSourceParms[i] * xx[i];
					Y += spectrum[i] * 0.01f * lightSourceParms[i] * yy[i];
					Z += spectrum[i] * 0.01f * lightSourceParms[i] * zz[i];
				}
				X *= k;
				Y *= k;
				Z *= k;
			}
		}
		#endregion

		public void xz2EBC(double x, double y, out double EBC_x, out double EBC_z)
		{
			// The polynomials are only evaluated for illuminant B at 2°; every other setting
			// returns 0 for both outputs.
			if (lightSource == EnumLightSource.B && angle == EnumAngle.TwoDegree)
			{
				EBC_x = 2207.82235975516 * x * x * x - 2371.17559396565 * x * x + 941.333536922021 * x - 133.824511718351;
				// Clamped to 0–30, like EBC_z below.
				EBC_x = EBC_x < 0 ? 0 : (EBC_x > 30 ? 30 : EBC_x);

				double z = 1 - x - y;
				//visual yellowness = f(z)
				EBC_z = -2656.48105467134 * z * z * z + 1659.72727372465 * z * z - 396.506832316542 * z + 38.810113926617;
				EBC_z = EBC_z < 0 ? 0 : (EBC_z > 30 ? 30 : EBC_z);
			}
			else
			{
				EBC_x = EBC_z = 0;
			}
		}

		public void GetEBC_xz(float[] spectrum, out double EBC_x, out double EBC_z)
		{
			// Always uses illuminant B at 2° regardless of this instance, so the same spectrum
			// gives the same result on any instance.
			ColorFormula X_2_B = new ColorFormula(EnumLightSource.B, EnumAngle.TwoDegree);
			X_2_B.GetSpectrum2XYZ(spectrum, out double X, out double Y, out double Z);
			X_2_B.GetXYZ2Lower_xy(X, Y, Z, out double x, out double y);

			EBC_x = 2207.82235975516 * x * x * x - 2371.17559396565 * x * x + 941.333536922021 * x - 133.824511718351;
			EBC_x = EBC_x < 0 ? 0 : (EBC_x > 30 ? 30 : EBC_x);

			double z = 1 - x - y;
			//visual yellowness = f(z)
			EBC_z = -2656.48105467134 * z * z * z + 1659.72727372465 * z * z - 396.506832316542 * z + 38.810113926617;
			EBC_z = EBC_z < 0 ? 0 : (EBC_z > 30 ? 30 : EBC_z);
		}

		/// <summary>
		/// 计算CIETint
		/// </summary>
		public double GetTint_CIE(float[] spectrum)
		{
			// The illuminant is fixed to D65, while this instance's observer angle selects the
			// white point and the 1000 or 900 x coefficient.
			ColorFormula X_D65 = new ColorFormula(EnumLightSource.D65, angle);
			X_D65.GetSpectrum2XYZ(spectrum, out double X, out double Y, out double Z);
			X_D65.GetXYZ2Lower_xy(X, Y, Z, out double x, out double y);

			if (angle == EnumAngle.TwoDegree)
			{
				return 1000 * (0.3127f - x) - 650 * (0.329f - y);
			}
			else
			{
				return 900 * (0.3138f - x) - 650 * (0.331f - y);
			}
		}

		/// <summary>
		/// 根据标准E313-73 CIE1931白度，ASTM E313-00 CIE1964 白度和ASTM E313-05/2010 
		/// 得出"色调偏移"
		/// </summary>
		public double GetTint_E313(double Y, double x, double y)
		{
			// xw and yw stay 0 for sources outside the switch, but the check below throws for
			// those before they are used.
			float xw = 0, yw = 0;
			float xs, ys;
			if (angle == EnumAngle.TwoDegree)
			{
				switch (lightSource)
				{
					case EnumLightSource.C:
						xw = 0.3101f;
						yw = 0.3161f;
						break;
					case EnumLightSource.D50:
						xw = 0.3457f;
						yw = 0.3585f;
						break;
					case EnumLightSource.D65:
						xw = 0.3127f;
						yw = 0.329f;
						break;
				}
				xs = 1000f;
				ys = 650f;
			}
			else
			{
				switch (lightSource)
				{
					case EnumLightSource.C:
						xw = 0.3104f;
						yw = 0.3191f;
						break;
					case EnumLightSource.D50:
						xw = 0.3477f;
						yw = 0.3595f;
						break;
					case EnumLightSource.D65:
						xw = 0.3138f;
						yw = 0.331f;
						break;
				}
				xs = 900f;
				ys = 650f;
			}
			if (lightSource != EnumLightSource.D65 && lightSource != EnumLightSource.D50 && lightSource != EnumLightSource.C)
			{
				throw new ArgumentException("LightSource must equal D65|D50|C");
			}

			// Tint is a weighted distance of the sample from the white point in x and y; a sample
			// at exactly (xw, yw) gives 0.
			return xs * (xw - x) - ys * (yw - y);
		}

		/// <param name="spectrum"></param>
		public double GetWI_Ganze(float[] spectrum)
		{
			// Fixed to D65 at 10°; the linear coefficients apply to Y, x and y from that setting.
			ColorFormula X_10_D65 = new ColorFormula(EnumLightSource.D65, EnumAngle.TenDegree);
			X_10_D65.GetSpectrum2XYZ(spectrum, out double X, out double Y, out double Z);
			X_10_D65.GetXYZ2Lower_xy(X, Y, Z, out double x, out double y);

			return Y - 1868.322021484375 * x - 3695.68994140625 * y + 1809.4410400390625;
		}

		/// <summary>
		/// Hunter公式
		/// </summary>
		public double GetWI_Hunter(double L_Hunter, double b_Hunter)
		{
			// For example, L = 95 and b = 2 give 89; a more yellow (larger b) sample scores lower.
			return L_Hunter - 3 * b_Hunter;
		}

		public double GetTint_Ganz(float[] spectrum)
		{
			ColorFormula X_10_D65 = new ColorFormula(EnumLightSource.D65, EnumAngle.TenDegree);
			X_10_D65.GetSpectrum2XYZ(spectrum, out double X, out double Y, out double Z);
			X_10_D65.GetXYZ2Lower_xy(X, Y, Z, out double x, out double y);

			return -1001.2230224609375 * x + 748.3660278320312 * y + 68.26100158691406;
		}

		/// <summary>
		/// 根据CIE公式计算Tint
		/// </summary>
		public double GetTint_CIE(double x, double y)
		{
			// Only D65 is handled; any other source returns 0 instead of throwing, unlike
			// GetTint_E313.
			if (EnumLightSource.D65 == lightSource)
			{
				if (angle == EnumAngle.TwoDegree)
				{
					return 1000 * (0.3127f - x) - 650 * (0.329f - y);
				}
				else
				{
					return 900 * (0.3138f - x) - 650 * (0.331f - y);
				}
			}
			else
			{
				return 0;
			}
		}

		#region 白度计算CIE-WI
		/// <summary>
		/// 根据CIE公式计算白度CIE-WI
		/// </summary>
		public double GetWI_CIE(double Y, double x, double y)
		{
			// Any source other than D65 returns 0. At the white point the result reduces to Y.
			if (EnumLightSource.D65 == lightSource)
			{
				double xn = angle == EnumAngle.TwoDegree ? 0.3127f : 0.3138f;
				double yn = angle == EnumAngle.TwoDegree ? 0.329f : 0.331f;
				return Y + 800 * (xn - x) + 1700 * (yn - y);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// 根据CIE公式计算白度CIE-WI
		/// </summary>
		public double GetWI_CIE(float[] spectrum)
		{
			// Always computes under D65 with this instance's angle, so it skips the light-source
			// check that the (Y, x, y) overload makes.
			ColorFormula X_D65 = new ColorFormula(EnumLightSource.D65, angle);
			X_D65.GetSpectrum2XYZ(spectrum, out double X, out double Y, out double Z);
			X_D65.GetXYZ2Lower_xy(X, Y, Z, out double x, out double y);
			double xn = angle == EnumAngle.TwoDegree ? 0.3127f : 0.3138f;
			double yn = angle == EnumAngle.TwoDegree ? 0.329f : 0.331f;
			return Y + 800 * (xn - x) + 1700 * (yn - y);
		}
		#endregion 白度计算CIE-WI

		#region 白度(ASTM E313)
		/// <summary>
		/// Berger白度
		/// ASTM E313-05/2010 Berger Whiteness
		/// </summary>
		public double GetWI_Berger(double X, double Y, double Z)
		{
			// A linear mix of X, Y and Z whose coefficients differ slightly between the 2° and 10°
			// observer.
			return angle == EnumAngle.TwoDegree ? Y + 3.44f * Z - 3.895f * X : Y + 3.448f * Z - 3.904f * X;
		}
		#endregion

		#region 白度(AATCC Whiteness)
		/// <summary>
		/// AATCC白度
		/// </summary>
		public double GetWI_AATCC(double Y, double x, double y)
		{
			float xn = 0, yn = 0;
			if (angle == EnumAngle.TwoDegree)
			{
				switch (lightSource)
				{
					case EnumLightSource.C:
						xn = 0.3101f;
						yn = 0.3161f;
						break;
					case EnumLightSource.D65:
						xn = 0.3127f;
						yn = 0.329f;
						break;
				}
			}
			else
			{
				switch (lightSource)
				{
					case EnumLightSource.C:
						xn = 0.3104f;
						yn = 0.3191f;
						break;
					case EnumLightSource.D65:
						xn = 0.3138f;
						yn = 0.331f;
						break;
				}
			}
			// Checked after the switch; any source other than C or D65 throws instead of using the
			// zero defaults.
			if (lightSource != EnumLightSource.C && lightSource != EnumLightSource.D65)
			{
				throw new ArgumentException("LightSource must equal C or D65");
			}

			return Y + 800 * (xn - x) + 1700 * (yn - y);
		}
		#endregion

		#region 白度(ASTM E313)
		/// <summary>
		/// ASTM E313-1973白度指数 1973年版本的CIE白度公式，已经被取代了
		/// </summary>
		public double GetWI_E313_1973(float[] spectrum)
		{
			// Fixed to illuminant C at 2° and uses only Y and Z.
			ColorFormula X_2_C = new ColorFormula(EnumLightSource.C, EnumAngle.TwoDegree);
			X_2_C.GetSpectrum2XYZ(spectrum, out double X, out double Y, out double Z);
			return 3.388f * Z - 3 * Y;
		}

		/// <summary>
		/// 白度指数 ASTM E313-98（1996） 和E313-98（2010） 与 ASTM E313-05/2010 版本的CIE白度公式
		/// </summary>
		public double GetWI_E313_1996_98_10_05_2010(double Y, double x, double y)
		{
			float xn = 0, yn = 0;
			if (angle == EnumAngle.TwoDegree)
			{
				switch (lightSource)
				{
					case EnumLightSource.C:
						xn = 0.3101f;
						yn = 0.3161f;
						break;
					case EnumLightSource.D50:
						xn = 0.3457f;
						yn = 0.3585f;
						break;
					case EnumLightSource.D65:
						xn = 0.3127f;
						yn = 0.329f;
						break;
				}
			}
			else
			{
				switch (lightSource)
				{
					case EnumLightSource.C:
						xn = 0.3104f;
						yn = 0.3191f;
						break;
					case EnumLightSource.D50:
						xn = 0.3477f;
						yn = 0.3595f;
						break;
					case EnumLightSource.D65:
						xn = 0.3138f;
						yn = 0.331f;
						break;
				}
			}

			// Sources other than C, D50 and D65 throw before the zero defaults set above can reach
			// the formula.
			if (lightSource != EnumLightSource.C && lightSource != EnumLightSource.D50 && lightSource != EnumLightSource.D65)
			{
				throw new ArgumentException("LightSource must equal C|D50|D65");
			}

			return Y + 800 * (xn - x) + 1700 * (yn - y);
		}
		#endregion

		#region GB/T 17644-2008
		/// <summary>
		/// GB/T 17644-2008 国家标准 GBT 17644-2008 塑料 非泡沫塑料白色度的测定
		/// </summary>
		public double GetWI_Wtb(double Y, double x, double y)
		{
			// Non-D65 sources return 0; the spectrum overload below always computes under D65.
			if (EnumLightSource.D65 == lightSource)
			{
				double xn = angle == EnumAngle.TwoDegree ? 0.3127f : 0.3138f;
				double yn = angle == EnumAngle.TwoDegree ? 0.329f : 0.331f;
				return Y - 250 * (x - xn) + 3 * (y - yn);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// GB/T 17644-2008 国家标准 GBT 17644-2008 塑料 非泡沫塑料白色度的测定
		/// </summary>
		public double GetWI_Wtb(float[] spectrum)
		{
			ColorFormula X_D65 = new ColorFormula(EnumLightSource.D65, angle);
			X_D65.GetSpectrum2XYZ(spectrum, out double X, out double Y, out double Z);
			X_D65.GetXYZ2Lower_xy(X, Y, Z, out double x, out double y);

			double xn = angle == EnumAngle.TwoDegree ? 0.3127f : 0.3138f;
			double yn = angle == EnumAngle.TwoDegree ? 0.329f : 0.331f;

			return Y - 250 * (x - xn) + 3 * (y - yn);
		}

		/// <summary>
		/// GB/T 17644-2008 国家标准 GBT 17644-2008 塑料 非泡沫塑料白色度的测定
		/// </summary>
		public double GetWI_Wty(double Y, double x, double y)
		{
			// Same D65 white points as GetWI_Wtb but with different x and y weights; other sources
			// return 0.
			if (EnumLightSource.D65 == lightSource)
			{
				double xn = angle == EnumAngle.TwoDegree ? 0.3127f : 0.3138f;
				double yn = angle == EnumAngle.TwoDegree ? 0.329f : 0.331f;
				return Y + 818 * (x - xn) - 1365 * (y - yn);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// GB/T 17644-2008 国家标准 GBT 17644-2008 塑料 非泡沫塑料白色度的测定
		/// </summary>
		public double GetWI_Wty(float[] spectrum)
		{
			ColorFormula X_D65 = new ColorFormula(EnumLightSource.D65, angle);
			X_D65.GetSpectrum2XYZ(spectrum, out double X, out double Y, out double Z);
			X_D65.GetXYZ2Lower_xy(X, Y, Z, out double x, out double y);

			double xn = angle == EnumAngle.TwoDegree ? 0.3127f : 0.3138f;
			double yn = angle == EnumAngle.TwoDegree ? 0.329f : 0.331f;

			return Y + 818 * (x - xn) - 1365 * (y - yn);
		}
		#endregion

		/// <summary>
		/// Both spectra are converted under this instance's illuminant and observer; the result is
		/// the Euclidean distance between the given (dL, da, db) and the measured
		/// sample-minus-standard Lab difference, so an exact match gives 0.
		/// </summary>
		public double GetMilm(double dL, double da, double db,
			float[] standard_Spectrum, float[] sample_Spectrum)
		{
			ColorFormula formula = new ColorFormula(lightSource, angle);
			formula.GetSpectrum2XYZ(standard_Spectrum, out double X, out double Y, out double Z);
			formula.GetXYZ2LABCH(X, Y, Z, out double L_s, out double a_s, out double b_s, out double C_s, out double H_s);
			formula.GetSpectrum2XYZ(sample_Spectrum, out double X_f, out double Y_f, out double Z_f);
			formula.GetXYZ2LABCH(X_f, Y_f, Z_f, out double L_f, out double a_f, out double b_f, out double C_f, out double H_f);
			return Math.Sqrt(Math.Pow(dL - (L_f - L_s), 2) + Math.Pow(da - (a_f - a_s), 2) + Math.Pow(db - (b_f - b_s), 2));
		}
	}
}
