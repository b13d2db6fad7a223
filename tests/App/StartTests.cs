using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Globalization;
using Multi_angle_spectrophotometer.App;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Data.Repository;
using Multi_angle_spectrophotometer.UI;
using Tests.Device;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The start: the main window created as Program.Main creates it (it needs a display; test.sh
    /// gives one with xvfb-run) finds the instrument's stand-in by its automatic scan.
    /// </summary>
    [Collection("Instrument")]
    public class StartTests
    {
        [Fact]
        public async Task MainWindowConnectsTheInstrumentItFinds()
        {
            var serial = "SN" + DateTime.Now.Ticks % 100000000;
            using (var simulator = new Simulator($"--serial {serial}"))
            {
                // A calibrated instrument, so that no calibration prompt waits for an answer.
                var device = RepositoryDevice.Instance;
                var calibrated = new ViewModelMain();
                await device.Connect(simulator.Port);
                await calibrated.BlackCalibration(true);
                await calibrated.WhiteCalibration(true);
                device.Disconnect();

                // No update server: the update check at start fails quietly.
                var serverUrl = Environment.GetEnvironmentVariable("MULTIANGLE_SERVER_URL");
                Environment.SetEnvironmentVariable("MULTIANGLE_SERVER_URL", "http://127.0.0.1:9/");
                GlobalLanguage.Language = AppConfig.Instance.Language.Value;
                // Mono posts to a WindowsFormsSynchronizationContext through one control made on the
                // first thread that used WinForms, here maybe another test's; the window's awaits
                // resume through its own message queue instead, which this test pumps.
                var context = SynchronizationContext.Current;
                WindowsFormsSynchronizationContext.AutoInstall = false;
                var form = new FormMain();
                SynchronizationContext.SetSynchronizationContext(new WindowContext(form));
                var main = (ViewModelMain)typeof(FormMain).GetField("_viewModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                try
                {
                    // The scan tries every serial port (2 s each that answers nothing) until one is the instrument.
                    form.Show();
                    Pump(() => main.UiState.DeviceConnected, 90);
                    // The connect ends with reading the chip's serial number; let it finish.
                    Pump(() => false, 1);
                    Assert.True(main.UiState.DeviceConnected);
                    Assert.Equal(serial, main.UiState.SerialNumber);
                    Assert.Equal("MC-12", main.UiState.DeviceModel);

                    // A standard in the grid scrolled sideways, then the settings' 保存并关闭 sets the
                    // displayed parameters anew: the grid rebuilds its columns and the window stays.
                    main.MeasureTarget();
                    Pump(() => !main.IsHandle && main.UiState.TargetDataTable.Rows.Count > 0, 30);
                    var grid = (DataGridView)typeof(FormMain).GetField("gridControlTarget", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    grid.CurrentCell = grid.Rows[0].Cells[grid.Columns.Count - 1];
                    Application.DoEvents();
                    Assert.True(grid.HorizontalScrollingOffset > 0);
                    AppConfig.Instance.MeasureParams.Value = new List<Param>(AppConfig.Instance.MeasureParams.Value);
                    Pump(() => false, 0.5);
                    Assert.True(form.Visible);
                    Assert.Equal(main.UiState.TargetDataTable.Rows.Count, grid.Rows.Count);
                }
                finally
                {
                    form.Close();
                    form.Dispose();
                    // The program ends with its window; here its view model stays subscribed to the
                    // instrument and the settings, so the closed window must stop listening to it.
                    typeof(ObservableState).GetField("OnPropertyChanged", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main.UiState, null);
                    device.Disconnect();
                    Environment.SetEnvironmentVariable("MULTIANGLE_SERVER_URL", serverUrl);
                    SynchronizationContext.SetSynchronizationContext(context);
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                }
            }
        }

        /// <summary>Runs the window's messages until done() holds or the seconds are up.</summary>
        private static void Pump(Func<bool> done, double seconds)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private sealed class WindowContext : SynchronizationContext
        {
            private readonly Control window;

            public WindowContext(Control window) => this.window = window;

            public override void Post(SendOrPostCallback d, object state) => window.BeginInvoke(d, state);

            public override void Send(SendOrPostCallback d, object state) => window.Invoke(d, state);
        }
    }
}
