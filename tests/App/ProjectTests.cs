using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using ColorCalculation;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.UI;
using Xunit;

namespace Tests.App
{
    // 文件▸保存/另存为/打开 and the project tree through the main view model. Its results read the
    // settings and go through ToMultiLanguage, so it runs with the language tests.
    [Collection("GlobalLanguage")]
    public class ProjectTests
    {
        // A flat reflectance of r % at 45as45°.
        private static MultiangleMeasureResult Flat(float percent) => new MultiangleMeasureResult
        {
            Spectrums = new Dictionary<EnumColorAngle, SpectrumData>
            {
                [EnumColorAngle.Angle_45_45] = new SpectrumData { WaveStart = 360, WaveInterval = 10, WaveCount = 43, Spectrums = Enumerable.Repeat(percent, 43).ToList() }
            }
        };

        private static ViewModelMain NewViewModel(List<string> messages)
        {
            var viewModel = new ViewModelMain { MessageAction = (content, title, buttons, delay) => { lock (messages) messages.Add(content); } };
            // The main window hands over its picture boxes' sizes at start.
            viewModel.ChangeXYImageSize(300, 300);
            viewModel.ChangeLabColorDiffImageSize(300, 300);
            return viewModel;
        }

        private static void Await(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
                Thread.Sleep(50);
            Assert.True(done());
        }

        private static void Save(ViewModelMain viewModel, List<string> messages, string path)
        {
            int count = messages.Count;
            viewModel.SaveProject(path);
            Await(() => messages.Count > count);
            Assert.Equal("保存成功", messages.Last());
        }

        private static ViewModelMain Open(string path)
        {
            var messages = new List<string>();
            var viewModel = NewViewModel(messages);
            viewModel.OpenProject(path);
            // The project is shown before OpenProject closes the file, which a save to it then needs.
            Await(() => (viewModel.UiState.Project.SavePath == path && IsClosed(path)) || messages.Count > 0);
            Assert.Empty(messages);
            return viewModel;
        }

        private static bool IsClosed(string path)
        {
            try
            {
                using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        private static string Rows(Item item) => string.Join("\n",
            item.Targets.Select(t => t.Name + ":" + t.CalculateResults[0].Result[EnumColorAngle.Angle_45_45]["L*"])
            .Concat(item.Samples.Select(s => s.Name + "→" + s.TargetId + ":" + s.CalculateResults[0].Result[EnumColorAngle.Angle_45_45]["dE*ab"])));

        [Fact]
        public void SavedProjectOpensWithTheSameStandardsSamplesAndResults()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".project");
            var fresh = Path.ChangeExtension(path, ".fresh.project");
            try
            {
                var messages = new List<string>();
                var viewModel = NewViewModel(messages);
                viewModel.AddTargetMeasureResult(Flat(50));
                viewModel.AddSampleMeasureResult(Flat(40));
                viewModel.AddSampleMeasureResult(Flat(45));
                var item = viewModel.UiState.SelectItem;
                Save(viewModel, messages, path);
                // The saved path is the project's from now on: a later 保存 writes there.
                Assert.Equal(path, viewModel.UiState.Project.SavePath);
                Assert.False(viewModel.UiState.Project.IsNeedSave);

                var opened = Open(path).UiState.Items.Single();
                Assert.Equal(item.Name, opened.Name);
                Assert.Equal(2, opened.Samples.Count);
                Assert.Equal(Rows(item), Rows(opened));

                // A smaller project saved over the file leaves none of the old bytes behind.
                viewModel.DeleteSample();
                Save(viewModel, messages, viewModel.UiState.Project.SavePath);
                Save(viewModel, messages, fresh);
                Assert.Equal(File.ReadAllBytes(fresh), File.ReadAllBytes(path));
                var reopened = Open(path).UiState.Items.Single();
                Assert.Single(reopened.Samples);
                Assert.Equal(Rows(item), Rows(reopened));

                // A sample measured into the saved project leaves it needing a save, so 新建工程 and 打开 ask first.
                viewModel.AddSampleMeasureResult(Flat(42));
                Assert.True(viewModel.UiState.Project.IsNeedSave);
                // So does a remark written on a sample.
                Save(viewModel, messages, path);
                viewModel.ModifySampleRemark("re-measured");
                Assert.True(viewModel.UiState.Project.IsNeedSave);

                // A file that is no project is reported, and the loading it showed is closed.
                File.WriteAllText(path, "not a project");
                viewModel.OpenProject(path);
                Await(() => messages.Last().StartsWith("打开失败"));
                Assert.False(viewModel.UiState.Loading.Value.isLoading);
            }
            finally
            {
                File.Delete(path);
                File.Delete(fresh);
            }
        }

        [Fact]
        public void SampleChosenInTheTreeShowsOnlyItsStandardsSamples()
        {
            var viewModel = NewViewModel(new List<string>());
            viewModel.AddTargetMeasureResult(Flat(50));
            viewModel.AddSampleMeasureResult(Flat(40));
            viewModel.AddTargetMeasureResult(Flat(60));
            viewModel.AddSampleMeasureResult(Flat(55));
            var first = viewModel.UiState.SelectItem.Targets[0];
            var sample = viewModel.UiState.SelectItem.Samples.Single(s => s.TargetId == first.MeasureResult.Id);
            viewModel.ChangeSelectTreeItem(viewModel.UiState.TreeItems.Single(t => t.Id == sample.MeasureResult.Id));
            // The standard's rows, then its one sample's.
            Assert.Equal(new[] { first.MeasureResult.Id, sample.MeasureResult.Id },
                viewModel.UiState.SampleDataTable.AsEnumerable().Select(row => row.Field<string>("Id")).Distinct());
        }
    }
}
