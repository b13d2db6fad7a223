/*
 * Checks the target and sample colour use cases on made-up reflectance spectra. The tests look at
 * CIELAB values, dE*ab, pass/fail verdicts under a default Tolerance, hue difference across 0°,
 * and status A density. Flat and Purple build the measurements. SampleRow runs the sample
 * calculation against a target and returns one result row, which is a dictionary of text cells
 * keyed by column name.
 */
using System.Collections.Generic;
using System.Linq;
using ColorCalculation;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Domain;
using Xunit;

namespace Tests.App
{
    // The verdict texts go through ToMultiLanguage, so these run with the language tests.
    [Collection("GlobalLanguage")]
    public class ColorResultsTests
    {
        /// <summary>
        /// There is one illuminant/observer pair here, so CalculateResults gets exactly one entry,
        /// and the tests read index 0.
        /// </summary>
        private static readonly List<(EnumLightSource, EnumAngle)> D65 = new List<(EnumLightSource, EnumAngle)> { (EnumLightSource.D65, EnumAngle.TenDegree) };

        // A flat reflectance of r % at 45as45°, 360-780 nm: L* = 116·(r/100)^(1/3) − 16, a* = b* = 0.
        private static MultiangleMeasureResult Flat(float percent) => new MultiangleMeasureResult
        {
            Spectrums = new Dictionary<EnumColorAngle, SpectrumData>
            {
                [EnumColorAngle.Angle_45_45] = new SpectrumData { WaveStart = 360, WaveInterval = 10, WaveCount = 43, Spectrums = Enumerable.Repeat(percent, 43).ToList() }
            }
        };

        /// <summary>
        /// The sample is scored against the target with a default Tolerance and the given formula.
        /// The row it returns is the 45as45 one from the first result.
        /// </summary>
        private static Dictionary<string, string> SampleRow(Target target, Sample sample, EnumColorDifference formula)
        {
            UseCaseCalcSampleCalculateResults.Invoke(target, sample, D65, (EnumLightSource.A, EnumAngle.TwoDegree), new Tolerance(), formula);
            return sample.CalculateResults[0].Result[EnumColorAngle.Angle_45_45];
        }

        [Fact]
        public void TargetAndSampleResultsComeFromTheSpectrumAndAreJudgedAgainstTheTolerance()
        {
            var target = new Target { Name = "T", MeasureResult = Flat(50) };
            UseCaseCalcTargetCalculateResults.Invoke(target, D65);
            var targetRow = target.CalculateResults[0].Result[EnumColorAngle.Angle_45_45];
            // The precision argument rounds both values to one decimal. For 50 %, the cube root of
            // 0.5 is 0.7937, and 116·0.7937 − 16 = 76.07.
            Assert.Equal(76.07, double.Parse(targetRow["L*"]), 1);
            Assert.Equal(0, double.Parse(targetRow["a*"]), 1);
            Assert.Equal(0, double.Parse(targetRow["b*"]), 1);

            // Same spectrum: no difference, every verdict passes.
            var same = SampleRow(target, new Sample { Name = "S0", MeasureResult = Flat(50) }, EnumColorDifference.dEab);
            // An identical spectrum gives 0 to two decimals, so every verdict cell the test checks
            // holds the pass text.
            Assert.Equal(0, double.Parse(same["dE*ab"]), 2);
            Assert.Equal("合格", same["P/F dE*ab"]);
            Assert.Equal("合格", same["P/F dL*"]);

            // 40 %: L* 69.47, dE*ab 6.60, beyond ±2; the chosen formula picks the dL* verdict set.
            var darker = SampleRow(target, new Sample { Name = "S1", MeasureResult = Flat(40) }, EnumColorDifference.dEab);
            // For 40 %, L* is 116·0.7368 − 16 = 69.47. With a* = b* = 0, dE*ab is just 76.07 −
            // 69.47 = 6.60.
            Assert.Equal(6.60, double.Parse(darker["dE*ab"]), 1);
            Assert.Equal("不合格", darker["P/F dE*ab"]);
            Assert.Equal("黑多白少", darker["P/F dL*"]);
            // The same darker sample scored with dE94 gives the plain fail text under P/F dL*, not
            // the directional one.
            var darker94 = SampleRow(target, new Sample { Name = "S1", MeasureResult = Flat(40) }, EnumColorDifference.dE94);
            Assert.Equal("不合格", darker94["P/F dL*"]);
            // The cell shows the illuminant and observer as "D65/10°".
            Assert.Equal("D65/10°", darker94["LightSourceAngle"]);

            // No 45as row is not a throw, and no 15as row leaves the totals empty.
            Assert.Equal("", same["r15-dEtotal"]);
            // The collection initializer adds to the Spectrums dictionary that
            // MultiangleMeasureResult already holds. It reuses the flat spectrum, but stores it
            // under 15as15.
            var only15 = new Target { MeasureResult = new MultiangleMeasureResult { Spectrums = { [EnumColorAngle.Angle_15_15] = Flat(50).Spectrums[EnumColorAngle.Angle_45_45] } } };
            var sample15 = new Sample { MeasureResult = new MultiangleMeasureResult { Spectrums = { [EnumColorAngle.Angle_15_15] = Flat(40).Spectrums[EnumColorAngle.Angle_45_45] } } };
            UseCaseCalcSampleCalculateResults.Invoke(only15, sample15, new List<(EnumLightSource, EnumAngle)> { (EnumLightSource.LED_B1, EnumAngle.TenDegree) }, (EnumLightSource.A, EnumAngle.TwoDegree), new Tolerance(), EnumColorDifference.dEab);
            var row15 = sample15.CalculateResults[0].Result[EnumColorAngle.Angle_15_15];
            // With no 45as45 spectrum, both the r45 total and its verdict are empty, and nothing
            // throws.
            Assert.Equal("", row15["r45-dEtotal"]);
            Assert.Equal("", row15["P/F r45-dEtotal"]);
            Assert.Equal("LED-B1/10°", row15["LightSourceAngle"]);
        }

        // Red with little blue (h 4.16°) and with more blue (h 350.48°): the hue difference goes the short way round.
        private static MultiangleMeasureResult Purple(float blue) => new MultiangleMeasureResult
        {
            Spectrums = { [EnumColorAngle.Angle_45_45] = new SpectrumData { WaveStart = 360, WaveInterval = 10, WaveCount = 43, Spectrums = Enumerable.Range(0, 43).Select(i => i < 12 ? blue : i < 24 ? 30f : 60f).ToList() } }
        };

        [Fact]
        public void HueDifferenceAcrossZeroDegreesAndDensityOfARecordReadFromTheInstrument()
        {
            var target = new Target { MeasureResult = Purple(35) };
            UseCaseCalcTargetCalculateResults.Invoke(target, D65);
            // The hues are 4.16° and 350.48°. The raw gap is 346.32°, and the short way round is
            // 346.32 − 360 = −13.68.
            Assert.Equal(-13.68, double.Parse(SampleRow(target, new Sample { MeasureResult = Purple(40) }, EnumColorDifference.dEab)["dh"]), 1);

            // The instrument's stored records hold 31 bands from 400 nm; status A yellow (420-490 nm) of 50 % is −log10 0.5.
            var stored = new Target { MeasureResult = new MultiangleMeasureResult { Spectrums = { [EnumColorAngle.Angle_45_45] = new SpectrumData { WaveStart = 400, WaveInterval = 10, WaveCount = 31, Spectrums = Enumerable.Repeat(50f, 31).ToList() } } } };
            // There are 31 bands at 10 nm steps, covering 400-700 nm.
            UseCaseCalcTargetCalculateResults.Invoke(stored, D65);
            // A flat 50 % gives a density of −log10 0.5 = 0.301, which rounds to 0.30.
            Assert.Equal(0.30, double.Parse(stored.CalculateResults[0].Result[EnumColorAngle.Angle_45_45]["DENSITY(A) Y"]), 2);
        }
    }
}
