/*
 * Converts between the device's fixed-layout measurement record, MultiAngleDeviceData, and the
 * application's Target and Sample entities. When reading from the device, ToTarget and ToSample
 * copy the name and timestamp and hand the measurements to ToMultiangleMeasureResult. That method
 * turns the AngleUsed15, AngleUsed45 and EffectUsed bit masks back into keyed spectra and optional
 * effect results. When writing to the device, the two ToMultiAngleDeviceData overloads take the
 * first calculation result, pack observer angle and light source into one byte, parse stored text
 * into floats, and set one mask bit per slot they fill. Both directions share the same bit-to-slot
 * table, so a change on one side needs the matching change on the other.
 */
using System;
using System.Linq;
using DevExpress.Utils.Extensions;
using Multi_angle_spectrophotometer.Data.Entity;
using Spectrophotometer.Entitys;
using MeasureCvResult = Multi_angle_spectrophotometer.Data.Entity.MeasureCvResult;
using MeasureSgResult = Multi_angle_spectrophotometer.Data.Entity.MeasureSgResult;

namespace Multi_angle_spectrophotometer.Tool
{
    /// <summary>
    /// Extension methods only; no state is kept between calls, so each conversion depends only on
    /// its arguments and, when encoding, the current clock.
    /// </summary>
    public static class MultiAngleDeviceDataEx
    {
        /// <summary>
        /// Builds a Target from a device record, with measurements decoded by
        /// ToMultiangleMeasureResult below. UnixTime is read as seconds since the epoch, so
        /// CreateTime is the device's own timestamp rather than the time of import.
        /// </summary>
        public static Target ToTarget(this MultiAngleDeviceData deviceData, DeviceInfo deviceInfo)
        {
            // FromUnixTimeSeconds yields a UTC offset; the final string format is decided by
            // TimeFormat.ToStrTime.
            var target = new Target
            {
                Name = deviceData.Name,
                CreateTime = TimeFormat.ToStrTime(DateTimeOffset.FromUnixTimeSeconds(deviceData.UnixTime)),
                MeasureResult = ToMultiangleMeasureResult(deviceData),
            };
            target.SetDeviceInfo(deviceInfo);
            return target;
        }

        /// <summary>
        /// Same conversion as ToTarget, plus the link to a parent target; targetId is stored
        /// unchanged and is not checked against any existing target here.
        /// </summary>
        public static Sample ToSample(this MultiAngleDeviceData deviceData, DeviceInfo deviceInfo, string targetId)
        {
            var sample = new Sample
            {
                Name = deviceData.Name,
                CreateTime = TimeFormat.ToStrTime(DateTimeOffset.FromUnixTimeSeconds(deviceData.UnixTime)),
                MeasureResult = ToMultiangleMeasureResult(deviceData),
                TargetId = targetId
            };
            sample.SetDeviceInfo(deviceInfo);
            return sample;
        }

        /// <summary>
        /// Encodes a Target for the device. Only CalculateResults[0] is read, so the list must hold
        /// at least one entry and any further results are ignored. UnixTime is stamped with the
        /// current time, not the target's CreateTime, so a round trip through ToTarget and back
        /// does not keep the original timestamp.
        /// </summary>
        public static MultiAngleDeviceData ToMultiAngleDeviceData(this Target target)
        {
            // Both angle masks start at zero; the spectrum loop sets one bit per slot it fills,
            // and slots with no bit keep whatever the new record already holds.
            var deviceData = new MultiAngleDeviceData
            {
                State = 1,
                Name = target.Name,
                UnixTime = (uint)DateTimeOffset.Now.ToUnixTimeSeconds(),
                AngleUsed15 = 0,
                AngleUsed45 = 0
            };
            //光源&角度
            var lightSource = target.CalculateResults[0].LightSource;
            var angle = target.CalculateResults[0].Angle;
            // LightSourceAndAngle packs two values: bit 5 (value 32) flags the ten-degree
            // observer, and the light source is OR-ed into the same byte. For example, TenDegree
            // with a light source whose value is 3 gives 32 | 3 = 35; light source values of 32 or
            // above would share the angle bit.
            deviceData.LightSourceAndAngle = 0;
            switch (angle)
            {
                // The two-degree observer adds nothing, leaving bit 5 clear.
                case ColorCalculation.EnumAngle.TwoDegree:
                    deviceData.LightSourceAndAngle |= 0;
                    break;
                case ColorCalculation.EnumAngle.TenDegree:
                    deviceData.LightSourceAndAngle |= 32;
                    break;
                // Any other observer angle throws before a single spectrum is written.
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // The byte cast keeps only the low eight bits of the light source enum value.
            deviceData.LightSourceAndAngle |= (byte)lightSource;
            //光谱
            target.CalculateResults[0].Result.ForEach(v =>
            {
                // Each result entry is keyed by measuring geometry, and its value maps reading
                // names to numbers stored as text.
                var key = v.Key;
                // Reads 31 readings from keys 400nm to 700nm in 10 nm steps: i = 0 gives "400nm",
                // and i = 30 gives 400 + 300, "700nm". Values are parsed as double using the
                // current culture and narrowed to float; a non-numeric entry throws and aborts the
                // whole conversion.
                var spectrum = Enumerable.Range(0, 31)
                    .Select(i => (float)double.Parse(v.Value[string.Format("{0}nm", 400 + i * 10)])).ToArray();
                // The CIELAB values come from the same text map and are parsed and narrowed the
                // same way.
                float l = (float)double.Parse(v.Value["L*"]);
                float a = (float)double.Parse(v.Value["a*"]);
                float b = (float)double.Parse(v.Value["b*"]);
                // Each geometry owns one mask bit and one array slot, with bit value 1 << i going
                // with index i. For example, Angle_45_25 sets bit value 4 in AngleUsed45 and fills
                // slot 2 of Spectrums45as, L_45as, a_45as and b_45as. ToMultiangleMeasureResult
                // decodes with the same table, so the two must change together.
                switch (key)
                {
                    // The 45-degree group holds six aspecular angles, -15, 15, 25, 45, 75 and 110,
                    // in slots 0 to 5.
                    case ColorCalculation.EnumColorAngle.Angle_45_n15:
                        deviceData.AngleUsed45 |= 1;
                        deviceData.Spectrums45as[0] = spectrum;
                        deviceData.L_45as[0] = l;
                        deviceData.a_45as[0] = a;
                        deviceData.b_45as[0] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_45_15:
                        deviceData.AngleUsed45 |= 2;
                        deviceData.Spectrums45as[1] = spectrum;
                        deviceData.L_45as[1] = l;
                        deviceData.a_45as[1] = a;
                        deviceData.b_45as[1] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_45_25:
                        deviceData.AngleUsed45 |= 4;
                        deviceData.Spectrums45as[2] = spectrum;
                        deviceData.L_45as[2] = l;
                        deviceData.a_45as[2] = a;
                        deviceData.b_45as[2] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_45_45:
                        deviceData.AngleUsed45 |= 8;
                        deviceData.Spectrums45as[3] = spectrum;
                        deviceData.L_45as[3] = l;
                        deviceData.a_45as[3] = a;
                        deviceData.b_45as[3] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_45_75:
                        deviceData.AngleUsed45 |= 16;
                        deviceData.Spectrums45as[4] = spectrum;
                        deviceData.L_45as[4] = l;
                        deviceData.a_45as[4] = a;
                        deviceData.b_45as[4] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_45_110:
                        deviceData.AngleUsed45 |= 32;
                        deviceData.Spectrums45as[5] = spectrum;
                        deviceData.L_45as[5] = l;
                        deviceData.a_45as[5] = a;
                        deviceData.b_45as[5] = b;
                        break;
                    // The 15-degree group uses its own mask and arrays, with -45, -30, -15, 15, 45
                    // and 80 in slots 0 to 5.
                    case ColorCalculation.EnumColorAngle.Angle_15_n45:
                        deviceData.AngleUsed15 |= 1;
                        deviceData.Spectrums15as[0] = spectrum;
                        deviceData.L_15as[0] = l;
                        deviceData.a_15as[0] = a;
                        deviceData.b_15as[0] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_15_n30:
                        deviceData.AngleUsed15 |= 2;
                        deviceData.Spectrums15as[1] = spectrum;
                        deviceData.L_15as[1] = l;
                        deviceData.a_15as[1] = a;
                        deviceData.b_15as[1] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_15_n15:
                        deviceData.AngleUsed15 |= 4;
                        deviceData.Spectrums15as[2] = spectrum;
                        deviceData.L_15as[2] = l;
                        deviceData.a_15as[2] = a;
                        deviceData.b_15as[2] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_15_15:
                        deviceData.AngleUsed15 |= 8;
                        deviceData.Spectrums15as[3] = spectrum;
                        deviceData.L_15as[3] = l;
                        deviceData.a_15as[3] = a;
                        deviceData.b_15as[3] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_15_45:
                        deviceData.AngleUsed15 |= 16;
                        deviceData.Spectrums15as[4] = spectrum;
                        deviceData.L_15as[4] = l;
                        deviceData.a_15as[4] = a;
                        deviceData.b_15as[4] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_15_80:
                        deviceData.AngleUsed15 |= 32;
                        deviceData.Spectrums15as[5] = spectrum;
                        deviceData.L_15as[5] = l;
                        deviceData.a_15as[5] = a;
                        deviceData.b_15as[5] = b;
                        break;
                    // An unknown geometry throws out of the loop, so the partly filled record is
                    // never returned.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            });
            //效果
            deviceData.EffectUsed = 0;
            // EffectUsed is rebuilt from zero, with bit value 1 for Co, 2 for Sg and 4 for Cv. Sg
            // and Cv are present-or-null objects, and their six values go to slots 0 to 5 in the
            // same -45 to 80 order as the 15-degree spectra.
            if (target.MeasureResult.MeasureSgResult != null)
            {
                deviceData.EffectUsed |= 2;
                deviceData.Sg[0] = target.MeasureResult.MeasureSgResult.Result15AsN45;
                deviceData.Sg[1] = target.MeasureResult.MeasureSgResult.Result15AsN30;
                deviceData.Sg[2] = target.MeasureResult.MeasureSgResult.Result15AsN15;
                deviceData.Sg[3] = target.MeasureResult.MeasureSgResult.Result15As15;
                deviceData.Sg[4] = target.MeasureResult.MeasureSgResult.Result15As45;
                deviceData.Sg[5] = target.MeasureResult.MeasureSgResult.Result15As80;
            }

            // Example: with Sg and Cv both present and Co a number, EffectUsed ends as 2 | 4 | 1 =
            // 7.
            if (target.MeasureResult.MeasureCvResult != null)
            {
                deviceData.EffectUsed |= 4;
                deviceData.Cv[0] = target.MeasureResult.MeasureCvResult.Result15AsN45;
                deviceData.Cv[1] = target.MeasureResult.MeasureCvResult.Result15AsN30;
                deviceData.Cv[2] = target.MeasureResult.MeasureCvResult.Result15AsN15;
                deviceData.Cv[3] = target.MeasureResult.MeasureCvResult.Result15As15;
                deviceData.Cv[4] = target.MeasureResult.MeasureCvResult.Result15As45;
                deviceData.Cv[5] = target.MeasureResult.MeasureCvResult.Result15As80;
            }

            // Co is a plain double, so NaN rather than null marks it as absent; any other value,
            // zero included, is written and flagged.
            if (!double.IsNaN(target.MeasureResult.MeasureCoResult))
            {
                deviceData.EffectUsed |= 1;
                deviceData.Co = target.MeasureResult.MeasureCoResult;
            }

            return deviceData;
        }

        /// <summary>
        /// Mirror of the Target overload with identical encoding, reading the same fields from the
        /// sample; any layout change has to be made in both. TargetId is not carried into the
        /// device record.
        /// </summary>
        public static MultiAngleDeviceData ToMultiAngleDeviceData(this Sample sample)
        {
            var deviceData = new MultiAngleDeviceData
            {
                State = 1,
                Name = sample.Name,
                UnixTime = (uint)DateTimeOffset.Now.ToUnixTimeSeconds(),
                AngleUsed15 = 0,
                AngleUsed45 = 0
            };
            //光源&角度
            var lightSource = sample.CalculateResults[0].LightSource;
            var angle = sample.CalculateResults[0].Angle;
            // Packing identical to the Target overload: 32 for ten degrees, OR-ed with the light
            // source byte.
            deviceData.LightSourceAndAngle = 0;
            switch (angle)
            {
                case ColorCalculation.EnumAngle.TwoDegree:
                    deviceData.LightSourceAndAngle |= 0;
                    break;
                case ColorCalculation.EnumAngle.TenDegree:
                    deviceData.LightSourceAndAngle |= 32;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            deviceData.LightSourceAndAngle |= (byte)lightSource;
            //光谱
            sample.CalculateResults[0].Result.ForEach(v =>
            {
                var key = v.Key;
                // 31 readings from 400nm to 700nm in 10 nm steps, parsed from text; a missing or
                // malformed entry stops the conversion.
                var spectrum = Enumerable.Range(0, 31)
                    .Select(i => (float)double.Parse(v.Value[string.Format("{0}nm", 400 + i * 10)])).ToArray();
                float l = (float)double.Parse(v.Value["L*"]);
                float a = (float)double.Parse(v.Value["a*"]);
                float b = (float)double.Parse(v.Value["b*"]);
                // Same geometry-to-bit and slot table as the Target overload, so a spectrum from a
                // Sample and one from a Target land in the same slots.
                switch (key)
                {
                    case ColorCalculation.EnumColorAngle.Angle_45_n15:
                        deviceData.AngleUsed45 |= 1;
                        deviceData.Spectrums45as[0] = spectrum;
                        deviceData.L_45as[0] = l;
                        deviceData.a_45as[0] = a;
                        deviceData.b_45as[0] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_45_15:
                        deviceData.AngleUsed45 |= 2;
                        deviceData.Spectrums45as[1] = spectrum;
                        deviceData.L_45as[1] = l;
                        deviceData.a_45as[1] = a;
                        deviceData.b_45as[1] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_45_25:
                        deviceData.AngleUsed45 |= 4;
                        deviceData.Spectrums45as[2] = spectrum;
                        deviceData.L_45as[2] = l;
                        deviceData.a_45as[2] = a;
                        deviceData.b_45as[2] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_45_45:
                        deviceData.AngleUsed45 |= 8;
                        deviceData.Spectrums45as[3] = spectrum;
                        deviceData.L_45as[3] = l;
                        deviceData.a_45as[3] = a;
                        deviceData.b_45as[3] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_45_75:
                        deviceData.AngleUsed45 |= 16;
                        deviceData.Spectrums45as[4] = spectrum;
                        deviceData.L_45as[4] = l;
                        deviceData.a_45as[4] = a;
                        deviceData.b_45as[4] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_45_110:
                        deviceData.AngleUsed45 |= 32;
                        deviceData.Spectrums45as[5] = spectrum;
                        deviceData.L_45as[5] = l;
                        deviceData.a_45as[5] = a;
                        deviceData.b_45as[5] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_15_n45:
                        deviceData.AngleUsed15 |= 1;
                        deviceData.Spectrums15as[0] = spectrum;
                        deviceData.L_15as[0] = l;
                        deviceData.a_15as[0] = a;
                        deviceData.b_15as[0] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_15_n30:
                        deviceData.AngleUsed15 |= 2;
                        deviceData.Spectrums15as[1] = spectrum;
                        deviceData.L_15as[1] = l;
                        deviceData.a_15as[1] = a;
                        deviceData.b_15as[1] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_15_n15:
                        deviceData.AngleUsed15 |= 4;
                        deviceData.Spectrums15as[2] = spectrum;
                        deviceData.L_15as[2] = l;
                        deviceData.a_15as[2] = a;
                        deviceData.b_15as[2] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_15_15:
                        deviceData.AngleUsed15 |= 8;
                        deviceData.Spectrums15as[3] = spectrum;
                        deviceData.L_15as[3] = l;
                        deviceData.a_15as[3] = a;
                        deviceData.b_15as[3] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_15_45:
                        deviceData.AngleUsed15 |= 16;
                        deviceData.Spectrums15as[4] = spectrum;
                        deviceData.L_15as[4] = l;
                        deviceData.a_15as[4] = a;
                        deviceData.b_15as[4] = b;
                        break;
                    case ColorCalculation.EnumColorAngle.Angle_15_80:
                        deviceData.AngleUsed15 |= 32;
                        deviceData.Spectrums15as[5] = spectrum;
                        deviceData.L_15as[5] = l;
                        deviceData.a_15as[5] = a;
                        deviceData.b_15as[5] = b;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            });
            //效果
            deviceData.EffectUsed = 0;
            // Effect flags work as in the Target overload: 2 for Sg, 4 for Cv, and 1 for a Co that
            // is not NaN.
            if (sample.MeasureResult.MeasureSgResult != null)
            {
                deviceData.EffectUsed |= 2;
                deviceData.Sg[0] = sample.MeasureResult.MeasureSgResult.Result15AsN45;
                deviceData.Sg[1] = sample.MeasureResult.MeasureSgResult.Result15AsN30;
                deviceData.Sg[2] = sample.MeasureResult.MeasureSgResult.Result15AsN15;
                deviceData.Sg[3] = sample.MeasureResult.MeasureSgResult.Result15As15;
                deviceData.Sg[4] = sample.MeasureResult.MeasureSgResult.Result15As45;
                deviceData.Sg[5] = sample.MeasureResult.MeasureSgResult.Result15As80;
            }

            if (sample.MeasureResult.MeasureCvResult != null)
            {
                deviceData.EffectUsed |= 4;
                deviceData.Cv[0] = sample.MeasureResult.MeasureCvResult.Result15AsN45;
                deviceData.Cv[1] = sample.MeasureResult.MeasureCvResult.Result15AsN30;
                deviceData.Cv[2] = sample.MeasureResult.MeasureCvResult.Result15AsN15;
                deviceData.Cv[3] = sample.MeasureResult.MeasureCvResult.Result15As15;
                deviceData.Cv[4] = sample.MeasureResult.MeasureCvResult.Result15As45;
                deviceData.Cv[5] = sample.MeasureResult.MeasureCvResult.Result15As80;
            }

            if (!double.IsNaN(sample.MeasureResult.MeasureCoResult))
            {
                deviceData.EffectUsed |= 1;
                deviceData.Co = sample.MeasureResult.MeasureCoResult;
            }

            return deviceData;
        }

        /// <summary>
        /// Decodes a device record into the application's result model and is used by ToTarget and
        /// ToSample. Only slots whose mask bit is set are read, so values left in unflagged slots
        /// never reach the result.
        /// </summary>
        public static MultiangleMeasureResult ToMultiangleMeasureResult(this MultiAngleDeviceData deviceData)
        {
            // The result starts empty. Spectra are added in slot order, all 15-degree geometries
            // before the 45-degree ones, and each key is added at most once.
            var result = new MultiangleMeasureResult();
            //测量光谱
            if ((deviceData.AngleUsed15 & 1) == 1)
            {
                // Bit value 1 of AngleUsed15 maps back to Angle_15_n45 and slot 0. ToList copies
                // the float array into a new list, and the wavelength grid is fixed at 31 points
                // from 400 nm every 10 nm, the same grid the encoder reads.
                result.Spectrums.Add(ColorCalculation.EnumColorAngle.Angle_15_n45,
                    new SpectrumData
                    {
                        Spectrums = deviceData.Spectrums15as[0].ToList(),
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10
                    });
            }

            if ((deviceData.AngleUsed15 & 2) == 2)
            {
                result.Spectrums.Add(ColorCalculation.EnumColorAngle.Angle_15_n30,
                    new SpectrumData
                    {
                        Spectrums = deviceData.Spectrums15as[1].ToList(),
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10
                    });
            }

            if ((deviceData.AngleUsed15 & 4) == 4)
            {
                result.Spectrums.Add(ColorCalculation.EnumColorAngle.Angle_15_n15,
                    new SpectrumData
                    {
                        Spectrums = deviceData.Spectrums15as[2].ToList(),
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10
                    });
            }

            if ((deviceData.AngleUsed15 & 8) == 8)
            {
                result.Spectrums.Add(ColorCalculation.EnumColorAngle.Angle_15_15,
                    new SpectrumData
                    {
                        Spectrums = deviceData.Spectrums15as[3].ToList(),
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10
                    });
            }

            if ((deviceData.AngleUsed15 & 16) == 16)
            {
                result.Spectrums.Add(ColorCalculation.EnumColorAngle.Angle_15_45,
                    new SpectrumData
                    {
                        Spectrums = deviceData.Spectrums15as[4].ToList(),
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10
                    });
            }

            if ((deviceData.AngleUsed15 & 32) == 32)
            {
                result.Spectrums.Add(ColorCalculation.EnumColorAngle.Angle_15_80,
                    new SpectrumData
                    {
                        Spectrums = deviceData.Spectrums15as[5].ToList(),
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10
                    });
            }

            // The 45-degree bits decode the same way, with bit value 1 << i mapping to slot i of
            // Spectrums45as.
            if ((deviceData.AngleUsed45 & 1) == 1)
            {
                result.Spectrums.Add(ColorCalculation.EnumColorAngle.Angle_45_n15,
                    new SpectrumData
                    {
                        Spectrums = deviceData.Spectrums45as[0].ToList(),
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10
                    });
            }

            if ((deviceData.AngleUsed45 & 2) == 2)
            {
                result.Spectrums.Add(ColorCalculation.EnumColorAngle.Angle_45_15,
                    new SpectrumData
                    {
                        Spectrums = deviceData.Spectrums45as[1].ToList(),
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10
                    });
            }

            if ((deviceData.AngleUsed45 & 4) == 4)
            {
                result.Spectrums.Add(ColorCalculation.EnumColorAngle.Angle_45_25,
                    new SpectrumData
                    {
                        Spectrums = deviceData.Spectrums45as[2].ToList(),
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10
                    });
            }

            if ((deviceData.AngleUsed45 & 8) == 8)
            {
                result.Spectrums.Add(ColorCalculation.EnumColorAngle.Angle_45_45,
                    new SpectrumData
                    {
                        Spectrums = deviceData.Spectrums45as[3].ToList(),
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10
                    });
            }

            if ((deviceData.AngleUsed45 & 16) == 16)
            {
                result.Spectrums.Add(ColorCalculation.EnumColorAngle.Angle_45_75,
                    new SpectrumData
                    {
                        Spectrums = deviceData.Spectrums45as[4].ToList(),
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10
                    });
            }

            if ((deviceData.AngleUsed45 & 32) == 32)
            {
                result.Spectrums.Add(ColorCalculation.EnumColorAngle.Angle_45_110,
                    new SpectrumData
                    {
                        Spectrums = deviceData.Spectrums45as[5].ToList(),
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10
                    });
            }

            //测量效果
            if ((deviceData.EffectUsed & 1) == 1)
            {
                // Co is copied only when bit value 1 is set; otherwise MeasureCoResult keeps the
                // value the new result was constructed with.
                result.MeasureCoResult = deviceData.Co;
            }

            // Sg and Cv objects are created only when their flag is set; a clear bit leaves the
            // property as constructed.
            if ((deviceData.EffectUsed & 2) == 2)
            {
                result.MeasureSgResult = new MeasureSgResult()
                {
                    Result15AsN45 = deviceData.Sg[0],
                    Result15AsN30 = deviceData.Sg[1],
                    Result15AsN15 = deviceData.Sg[2],
                    Result15As15 = deviceData.Sg[3],
                    Result15As45 = deviceData.Sg[4],
                    Result15As80 = deviceData.Sg[5],
                };
            }

            // The Cv slot order matches Sg, from index 0 at -45 through index 5 at 80.
            if ((deviceData.EffectUsed & 4) == 4)
            {
                result.MeasureCvResult = new MeasureCvResult
                {
                    Result15AsN45 = deviceData.Cv[0],
                    Result15AsN30 = deviceData.Cv[1],
                    Result15AsN15 = deviceData.Cv[2],
                    Result15As15 = deviceData.Cv[3],
                    Result15As45 = deviceData.Cv[4],
                    Result15As80 = deviceData.Cv[5]
                };
            }

            // The returned spectra share no arrays with the device record, since each one was
            // copied with ToList.
            return result;
        }
    }
}
