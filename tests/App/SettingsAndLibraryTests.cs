using System;
using System.IO;
using System.Linq;
using ColorCalculation;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Data.Repository;
using Multi_angle_spectrophotometer.Tool;
using Xunit;

namespace Tests.App
{
    // Settings and the library live in the user's application-data folder, which AppConfig also
    // reads; the collection keeps these from running beside the other app tests.
    [Collection("GlobalLanguage")]
    public class SettingsAndLibraryTests
    {
        private static readonly string SettingsFile = SettingsTests.SettingsFile;

        [Fact]
        public void GeneralSettingsRoundTripKeepsZeroValues()
        {
            var saved = File.Exists(SettingsFile) ? File.ReadAllBytes(SettingsFile) : null;
            try
            {
                var settings = new GeneralSettings();
                settings.LightSourceAngleSetting.LightSourceM1 = EnumLightSource.A;
                settings.Tolerance.deab.ColorDiff.Upper = 0;
                settings.Tolerance.de00_KL = 0;
                settings.MeasureSetting.ContinueMeasureInterval = 0;
                RepositoryCache.Instance.SaveGeneralSettings(settings);

                var read = RepositoryCache.Instance.ReadGeneralSettings();
                Assert.Equal(EnumLightSource.A, read.LightSourceAngleSetting.LightSourceM1);
                Assert.Equal(0f, read.Tolerance.deab.ColorDiff.Upper);
                Assert.Equal(0, read.Tolerance.de00_KL);
                Assert.Equal(0, read.MeasureSetting.ContinueMeasureInterval);
                Assert.True(Directory.Exists(RepositoryCache.DefaultColorLibPath));
                Assert.True(Directory.Exists(RepositoryCache.PackageUpgradePath));
            }
            finally
            {
                if (saved != null) File.WriteAllBytes(SettingsFile, saved); else File.Delete(SettingsFile);
            }
        }

        [Fact]
        public void LocalLibrarySurvivesARestart()
        {
            var library = RepositoryLocalColorLib.Instance;
            library.Init(null);
            // A measured standard as 数据保存至本地 stores it: rising reflectance, so a* and b*
            // depend on the light source kept with it (A, whose enum value is zero).
            var spectrum = new SpectrumData { WaveStart = 360, WaveInterval = 10, WaveCount = 43, Spectrums = Enumerable.Range(0, 43).Select(i => 10f + i * 1.5f).ToList() };
            var target = new Target { Name = "kept", MeasureResult = new MultiangleMeasureResult { MeasureCoResult = 0, Spectrums = { [EnumColorAngle.Angle_45_45] = spectrum } } };
            var color = target.ToLocalColor(EnumLightSource.A, EnumAngle.TenDegree);
            color.Calculate();
            var results = color.CalculateResults[EnumColorAngle.Angle_45_45];
            library.Add(color);
            try
            {
                // A start reads the default library again; it must not be emptied.
                library.Init(null);
                var kept = library.GetAll().Single(v => v.Id == color.Id);
                Assert.Equal("kept", kept.Name);
                Assert.Equal(EnumLightSource.A, kept.LightSource);
                Assert.Equal(0f, kept.MeasureCoResult);
                kept.Calculate();
                Assert.Equal(results, kept.CalculateResults[EnumColorAngle.Angle_45_45]);
                Assert.True(double.Parse(results["b*"]) > 10);
            }
            finally
            {
                library.Delete(color);
            }
        }
    }
}
