/*
 * Wraps one serial-port spectrophotometer behind a single shared instance that connects,
 * calibrates, measures and transfers stored targets and samples. Connection state arrives through
 * a static connect-change event and a port-removal event from the serial-port helper. Both are
 * filtered by the port last passed to Connect, and state changes are forwarded through
 * ConnectionChange. Measure turns the requested angles into one device measurement per light
 * source, maps the returned spectra back onto the angles, then runs the optional effect
 * measurements. ReadAllTargetAndSample walks target and sample counts by index and links each
 * sample to its target's id. The private wrappers each return the response's success flag and
 * message, and every multi-step sequence stops at the first failure.
 */
using ColorCalculation;
using Multi_angle_spectrophotometer.Data.Entity;
using Multi_angle_spectrophotometer.Tool;
using Spectrophotometer;
using Spectrophotometer.Entitys;
using MeasureCvResult = Multi_angle_spectrophotometer.Data.Entity.MeasureCvResult;
using MeasureSgResult = Multi_angle_spectrophotometer.Data.Entity.MeasureSgResult;
using Spectrophotometer.Enums;
using Spectrophotometer.SerialPorts;
using Spectrophotometer.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Multi_angle_spectrophotometer.Data.Repository
{
    public class RepositoryDevice
    {
        #region 静态成员

        /// <summary>
        /// The constructor is private, so this is the only instance and its two event subscriptions
        /// are made exactly once.
        /// </summary>
        public static RepositoryDevice Instance { get; } = new RepositoryDevice();

        /// <summary>
        /// When true, calibration and measurement skip the device and return canned results after a
        /// two-second wait. Because it is static readonly and set to false, the device branches are
        /// the ones that run.
        /// </summary>
        public static readonly bool IsMock = false;

        #endregion 静态成员

        #region 成员

        /// <summary>
        /// Owns the device link. Every request below goes through its MultiAngle member, and
        /// DeviceInfo and DeviceType read its Info.
        /// </summary>
        private readonly PDevice _device = new PDevice();

        /// <summary>
        /// Port most recently passed to Connect; both constructor handlers ignore notifications for
        /// any other port. It stays empty until the first Connect.
        /// </summary>
        private string _portName = "";

        /// <summary>
        /// Re-entry guard for ScanAndConnect: a call that arrives while a scan is still awaiting a
        /// connection returns at once.
        /// </summary>
        private bool _isHandling;

        /// <summary>
        /// Ports seen at the end of the previous scan; ScanAndConnect tries only ports that are
        /// absent from this list.
        /// </summary>
        private List<string> _availablePorts = new List<string>();

        private readonly SerialPortWmiHelper _wmiHelper = new SerialPortWmiHelper();

        #endregion 成员

        #region 属性

        /// <summary>
        /// Set only by the ConnectChange handler in the constructor, never directly by Connect or
        /// Disconnect.
        /// </summary>
        public bool IsConnected { get; private set; }

        public DeviceInfo DeviceInfo => _device.Info;

        public EnumDeviceType DeviceType
        {
            get
            {
                // Maps the device code to a model by exact match; any code not listed here yields
                // Unknow.
                if (17250 == _device.Info.DeviceCode)
                {
                    return EnumDeviceType.MC_03;
                }

                if (17708 == _device.Info.DeviceCode)
                {
                    return EnumDeviceType.MC_06;
                }

                if (15664 == _device.Info.DeviceCode)
                {
                    return EnumDeviceType.MC_12;
                }

                return EnumDeviceType.Unknow;
            }
        }

        #endregion 属性

        #region 构造函数

        private RepositoryDevice()
        {
            // The event is static and reports any port, so the name check stops a notification for
            // another port from changing this instance's state. A matching notification updates
            // IsConnected before ConnectionChange subscribers see it.
            DeviceEventHandler.ConnectChange += (connectName, connected) =>
            {
                if (connectName == _portName)
                {
                    IsConnected = connected;
                    ConnectionChange?.Invoke(connected);
                }
            };
            // Closes the link when the port last used by Connect disappears from the system;
            // removal of any other port is ignored.
            _wmiHelper.SerialPortRemoved += (sender, s) =>
            {
                if (s == _portName)
                {
                    Disconnect(); ;
                }
            };
        }

        #endregion 构造函数

        #region 连接管理

        /// <summary>
        /// Raised with the new state only for the port held in _portName, after IsConnected has
        /// already been updated.
        /// </summary>
        public event Action<bool> ConnectionChange;

        /// <summary>
        /// 扫描并连接设备
        /// </summary>
        public async Task ScanAndConnect()
        {
            // The flag is set before and cleared after the whole scan, including on the
            // already-connected return. Without the reset on each path, every later scan would be
            // skipped.
            if (_isHandling)
                return;

            _isHandling = true;

            // Already connected: returns without refreshing _availablePorts, so ports added in the
            // meantime still count as new on the first scan after a disconnect.
            if (IsConnected)
            {
                _isHandling = false;
                return;
            }

            // Only ports that appeared since the last scan are tried, in the order GetPortNames
            // lists them, and the loop stops at the first one that connects. Example: if the last
            // scan saw {COM1} and the current one sees {COM1, COM3}, newPorts is {COM3}.
            var currentPorts = System.IO.Ports.SerialPort.GetPortNames();

            var newPorts = currentPorts.Except(_availablePorts).ToList();

            if (newPorts.Count > 0)
            {
                foreach (var port in newPorts)
                {
                    if (await Connect(port))
                    {
                        break;
                    }
                }
            }
            // The list is refreshed even when no port connected. A port that failed is therefore
            // not retried until it disappears and reappears in a later scan.
            _availablePorts = currentPorts.ToList();//更新体检到的串口列表
            _isHandling = false;
        }

        /// <summary>
        /// 连接
        /// </summary>
        public async Task<bool> Connect(string portName)
        {
            // Any open link is closed first, so at most one port is in use; calling Connect with
            // the current port reopens it.
            if (IsConnected)
            {
                Disconnect();
            }
            // _portName is assigned before Open runs, so ConnectChange notifications raised while
            // opening already match the new port. ReadChipSN runs whether or not Open succeeded,
            // and its outcome does not affect the returned value.
            var result = await _device.Open(_portName = portName, 9600);
            await _device.ReadChipSN();

            return result;
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
            // Only closes the device; IsConnected changes through the ConnectChange handler, not
            // here.
            _device.Close();
        }

        #endregion 连接管理

        #region 校准功能

        /// <summary>
        /// Black and white calibration differ only in the calibration type sent, and each passes on
        /// the device's success flag and message unchanged.
        /// </summary>
        public async Task<(bool, string)> BlackCalibration()
        {
            // The mock path blocks a thread-pool thread for 2000 ms and always reports success
            // with an empty message.
            if (IsMock)
            {
                await Task.Run(() =>
                {
                    Thread.Sleep(2000);
                });
                return (true, "");
            }
            else
            {
                var response = await _device.MultiAngle.SendCalibrationAsync(EnumCaliberateType.BlackCalibrate);
                return (response.Success, response.Message);
            }
        }

        public async Task<(bool, string)> WhiteCalibration()
        {
            if (IsMock)
            {
                await Task.Run(() =>
                {
                    Thread.Sleep(2000);
                });
                return (true, "");
            }
            else
            {
                var response = await _device.MultiAngle.SendCalibrationAsync(EnumCaliberateType.WhiteCalibrate);
                return (response.Success, response.Message);
            }
        }

        #endregion 校准功能

        #region 测量功能

        /// <summary>
        /// Returns spectra keyed by angle, plus temperature, humidity and the requested effect
        /// results. On any failed device call it returns false, the device message and a null
        /// result, discarding whatever was already measured. A null effects list skips effect
        /// measurement.
        /// </summary>
        public async Task<(bool, string, MultiangleMeasureResult)> Measure(List<EnumColorAngle> angles, List<EnumEffect> effects = null)
        {
            if (IsMock)
            {
                await Task.Run(() =>
                {
                    Thread.Sleep(2000);
                });

                // Each requested angle gets 31 random values from 0 to 100 at wavelengths 400 to
                // 700 in steps of 10 (400 + 30 × 10), with a new Random per value. Temperature and
                // humidity are fixed, and a repeated angle makes ToDictionary throw.
                return (true, "", new MultiangleMeasureResult()
                {
                    Temperature = 25.0f,
                    Humidity = 50.0f,
                    Spectrums = angles.Select(angle => (angle, new SpectrumData()
                    {
                        WaveCount = 31,
                        WaveStart = 400,
                        WaveInterval = 10,
                        Spectrums = Enumerable.Range(0, 31).Select(i => (float)new Random().Next(0, 101)).ToList()
                    })).ToDictionary(x => x.Item1, x => x.Item2),
                });
            }
            else
            {
                var measureResult = new MultiangleMeasureResult();

                // One device measurement is sent per light source, not per angle; asking for
                // 45as-15° and 45as15° together costs a single L1 measurement.
                var apiMeasureParams = ToMeasureParams(angles);
                // Light sources are measured one after another in the L1 to L7 order built by
                // ToMeasureParams. An empty angle list sends nothing, leaving Spectrums empty and
                // temperature and humidity at their initial values.
                foreach (var apiMeasureParam in apiMeasureParams)
                {
                    var response = await _device.MultiAngle.SendMeasureAsync(
                        apiMeasureParam.Item1,
                        apiMeasureParam.Item2);

                    if (!response.Success)
                        return (false, response.Message, null);

                    // Spectrum i of the response belongs to the i-th angle returned by
                    // ToColorAngles, so that list must follow the device's reporting order. An
                    // unrequested partner angle is measured but dropped: for {45as15°, 45as25°,
                    // 45as45°}, L1 keeps only index 1, while L3 keeps indexes 0 and 1.
                    var colorAngles = ToColorAngles(apiMeasureParam.Item1);
                    for (var i = 0; i < colorAngles.Count; i++)
                    {
                        if (angles.Exists(angle => angle == colorAngles[i]))
                        {

                            // Device spectra hold 43 values from 360 to 780 in steps of 10 (360 +
                            // 42 × 10), unlike the 31-value mock.
                            var spectrumData = new SpectrumData()
                            {
                                WaveCount = 43,
                                WaveStart = 360,
                                WaveInterval = 10,
                                Spectrums = response.Result.spectrums[i].spectral_data.ToList()
                            };
                            // Each light source is measured once and its angles are distinct, so
                            // no key is added twice, even when the angles list repeats a value.
                            measureResult.Spectrums.Add(colorAngles[i], spectrumData);
                        }
                    }
                    // These are overwritten for each light source, so the readings kept are those
                    // of the last source measured.
                    measureResult.Temperature = response.Result.temperature;
                    measureResult.Humidity = response.Result.humidity;
                }

                // One trigger command is chosen for all requested effects. Co together with Sg or
                // Cv uses the all-effect command, Co alone uses its own command, and Sg or Cv
                // without Co uses the combined Sg/Cv command. Other effect values trigger nothing,
                // and the reads then run in Sg, Cv, Co order.
                if (effects != null)
                {
                    if (effects.Contains(EnumEffect.Co))
                    {
                        if (effects.Contains(EnumEffect.Sg) || effects.Contains(EnumEffect.Cv))
                        {
                            // The reads below follow this single trigger instead of each starting
                            // its own measurement.
                            var (success, message) = await SendMeasureAllEffect();
                            if (!success)
                                return (false, message, null);

                            if (effects.Contains(EnumEffect.Sg))
                            {
                                var sgResult = await ReadMeasureDataSg();
                                if (!sgResult.Item1)
                                    return (false, sgResult.Item2, null);

                                measureResult.MeasureSgResult = sgResult.Item3;
                            }

                            if (effects.Contains(EnumEffect.Cv))
                            {
                                var cvResult = await ReadMeasureDataCv();
                                if (!cvResult.Item1)
                                    return (false, cvResult.Item2, null);

                                measureResult.MeasureCvResult = cvResult.Item3;
                            }

                            // Read unconditionally on this branch, since Co is known to be
                            // requested here.
                            var coResult = await ReadMeasureDataCo();
                            if (!coResult.Item1)
                                return (false, coResult.Item2, null);

                            measureResult.MeasureCoResult = coResult.Item3;
                        }
                        else
                        {
                            var (success, message) = await SendMeasureCo();
                            if (!success)
                                return (false, message, null);

                            // On this CO-only path a failed read fails the measurement, as on the
                            // other paths.
                            var measureDataCo = await ReadMeasureDataCo();
                            if (!measureDataCo.Item1)
                                return (false, measureDataCo.Item2, null);

                            measureResult.MeasureCoResult = measureDataCo.Item3;
                        }
                    }
                    else if (effects.Contains(EnumEffect.Sg) || effects.Contains(EnumEffect.Cv))
                    {
                        // Co is not requested on this branch, so only the Sg and Cv data are read
                        // after this trigger.
                        var (success, message) = await SendMeasureSgCv();
                        if (!success)
                            return (false, message, null);

                        if (effects.Contains(EnumEffect.Sg))
                        {
                            var sgResult = await ReadMeasureDataSg();
                            if (!sgResult.Item1)
                                return (false, sgResult.Item2, null);

                            measureResult.MeasureSgResult = sgResult.Item3;
                        }

                        if (effects.Contains(EnumEffect.Cv))
                        {
                            var cvResult = await ReadMeasureDataCv();
                            if (!cvResult.Item1)
                                return (false, cvResult.Item2, null);

                            measureResult.MeasureCvResult = cvResult.Item3;
                        }
                    }
                }

                return (true, "", measureResult);
            }
        }


        #endregion 测量功能

        #region 数据管理功能

        /// <summary>
        /// Reads every stored target and all of its samples by index. It counts the targets, then
        /// for each target i reads it, counts its samples and reads each sample j. On the first
        /// failure it returns false with the pairs completed so far. With two targets where a
        /// sample of target 1 fails, the list holds only target 0 and its samples.
        /// </summary>
        public async Task<(bool, string, List<(Target, List<Sample>)>)> ReadAllTargetAndSample()
        {
            var results = new List<(Target, List<Sample>)>();

            var readTargetCount = await ReadTargetCount();
            // The count is taken before the success check and goes unused when the read failed.
            var targetCount = readTargetCount.Item3;
            if (!readTargetCount.Item1)
            {
                return (false, readTargetCount.Item2, results);
            }

            for (int i = 0; i < targetCount; i++)
            {
                var readTarget = await ReadTarget(i);
                if (!readTarget.Item1)
                {
                    return (false, readTarget.Item2, results);
                }
                var target = readTarget.Item3;

                var samples = new List<Sample>();
                var readSampleCount = await ReadSampleCount(i);
                if (!readSampleCount.Item1)
                {
                    return (false, readSampleCount.Item2, results);
                }

                for (int j = 0; j < readSampleCount.Item3; j++)
                {
                    // The target's measurement id is passed so each sample is linked to the target
                    // it was read under.
                    var readSample = await ReadSample(i, j, target.MeasureResult.Id);
                    if (!readSample.Item1)
                    {
                        return (false, readSample.Item2, results);
                    }

                    samples.Add(readSample.Item3);
                }

                results.Add((target, samples));
            }

            return (true, "", results);
        }

        #endregion 数据管理

        #region API

        /// <summary>
        /// 下传Target
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public async Task<(bool, string)> DownloadData(Target target)
        {
            // The target is converted to the device record format before sending. The Sample
            // overload below differs only in its source type.
            var response = await _device.MultiAngle.SendDownloadAsync(target.ToMultiAngleDeviceData());
            return (response.Success, response.Message);
        }

        /// <summary>
        /// 下传Sample
        /// </summary>
        /// <param name="sample"></param>
        /// <returns></returns>
        public async Task<(bool, string)> DownloadData(Sample sample)
        {
            var response = await _device.MultiAngle.SendDownloadAsync(sample.ToMultiAngleDeviceData());
            return (response.Success, response.Message);
        }

        /// <summary>
        /// 读取Target
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <returns></returns>
        private async Task<(bool, string, Target)> ReadTarget(int targetIndex)
        {
            var response = await _device.MultiAngle.ReadTargetAsync(targetIndex);
            // Converts only on success, so a failed read yields null; the device info is passed
            // into the conversion.
            return (response.Success, response.Message, response.Success ? response.Result.ToTarget(DeviceInfo) : null);
        }

        /// <summary>
        /// 读取Sample
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <param name="sampleIndex"></param>
        /// <returns></returns>
        private async Task<(bool, string, Sample)> ReadSample(int targetIndex, int sampleIndex, string targetId)
        {
            var response = await _device.MultiAngle.ReadSampleAsync(targetIndex, sampleIndex);
            // Same as ReadTarget, with the owning target's id passed into the conversion as well.
            return (response.Success, response.Message, response.Success ? response.Result.ToSample(DeviceInfo, targetId) : null);
        }

        /// <summary>
        /// 获取Target数
        /// </summary>
        /// <returns></returns>
        private async Task<(bool, string, int)> ReadTargetCount()
        {
            var response = await _device.MultiAngle.ReadTargetCountAsync();
            // Result is returned as is even when Success is false; ReadAllTargetAndSample checks
            // the flag before using the count.
            return (response.Success, response.Message, response.Result);
        }

        /// <summary>
        /// 获取Sample数
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <returns></returns>
        private async Task<(bool, string, int)> ReadSampleCount(int targetIndex)
        {
            var response = await _device.MultiAngle.ReadSampleCountAsync(targetIndex);
            return (response.Success, response.Message, response.Result);
        }

        /// <summary>
        /// 测量所有效果功能
        /// </summary>
        /// <returns></returns>
        private async Task<(bool, string)> SendMeasureAllEffect()
        {
            // This and the two methods below only start a measurement; the data is fetched
            // afterwards with the ReadMeasureData methods.
            var response = await _device.MultiAngle.SendMeasureAllEffectAsync();
            return (response.Success, response.Message);
        }

        /// <summary>
        /// 测量CO
        /// </summary>
        /// <returns></returns>
        private async Task<(bool, string)> SendMeasureCo()
        {
            var response = await _device.MultiAngle.SendMeasureCoAsync();
            return (response.Success, response.Message);
        }

        /// <summary>
        /// 测量SG和CV
        /// </summary>
        /// <returns></returns>
        private async Task<(bool, string)> SendMeasureSgCv()
        {
            var response = await _device.MultiAngle.SendMeasureSgCvAsync();
            return (response.Success, response.Message);
        }

        /// <summary>
        /// 读取SG测量数据
        /// </summary>
        /// <returns></returns>
        private async Task<(bool, string, MeasureSgResult)> ReadMeasureDataSg()
        {
            var response = await _device.MultiAngle.ReadMeasureDataSgAsync();
            // The wrapper is built from response.Result whether or not the read succeeded, so
            // callers check Item1 before using Item3, as Measure does.
            return (response.Success, response.Message, new MeasureSgResult(response.Result));
        }

        /// <summary>
        /// 读取CV测量数据
        /// </summary>
        /// <returns></returns>
        private async Task<(bool, string, MeasureCvResult)> ReadMeasureDataCv()
        {
            var response = await _device.MultiAngle.ReadMeasureDataCvAsync();
            return (response.Success, response.Message, new MeasureCvResult(response.Result));
        }

        /// <summary>
        /// 读取CO测量数据
        /// </summary>
        /// <returns></returns>
        private async Task<(bool, string, float)> ReadMeasureDataCo()
        {
            var response = await _device.MultiAngle.ReadMeasureDataCoAsync();
            // Co data is a single float rather than a wrapped result object.
            return (response.Success, response.Message, response.Result);
        }

        /// <summary>
        /// Collects the light sources needed for the requested angles, each at most once and in L1
        /// to L7 order. L2 is paired with SCI, L4 with SCE and the rest with DR. Two angles served
        /// by one source add only one entry, so {45as25°, 45as15°, 15as80°} gives (L1, DR), (L3,
        /// DR), (L6, DR). Angles not tested here add nothing.
        /// </summary>
        private List<(EnumMultiAngleLightSource, EnumMeasureMode)> ToMeasureParams(List<EnumColorAngle> angles)
        {
            var apiAngles = new List<(EnumMultiAngleLightSource, EnumMeasureMode)>();
            if (angles.Contains(EnumColorAngle.Angle_45_n15) || angles.Contains(EnumColorAngle.Angle_45_15))
            {
                apiAngles.Add((EnumMultiAngleLightSource.L1, EnumMeasureMode.DR));
            }
            if (angles.Contains(EnumColorAngle.Angle_45_75))
            {
                apiAngles.Add((EnumMultiAngleLightSource.L2, EnumMeasureMode.SCI));
            }
            if (angles.Contains(EnumColorAngle.Angle_45_25) || angles.Contains(EnumColorAngle.Angle_45_45))
            {
                apiAngles.Add((EnumMultiAngleLightSource.L3, EnumMeasureMode.DR));
            }
            if (angles.Contains(EnumColorAngle.Angle_45_110))
            {
                apiAngles.Add((EnumMultiAngleLightSource.L4, EnumMeasureMode.SCE));
            }
            if (angles.Contains(EnumColorAngle.Angle_15_45) || angles.Contains(EnumColorAngle.Angle_15_n15))
            {
                apiAngles.Add((EnumMultiAngleLightSource.L5, EnumMeasureMode.DR));
            }
            if (angles.Contains(EnumColorAngle.Angle_15_n45) || angles.Contains(EnumColorAngle.Angle_15_80))
            {
                apiAngles.Add((EnumMultiAngleLightSource.L6, EnumMeasureMode.DR));
            }
            if (angles.Contains(EnumColorAngle.Angle_15_n30) || angles.Contains(EnumColorAngle.Angle_15_15))
            {
                apiAngles.Add((EnumMultiAngleLightSource.L7, EnumMeasureMode.DR));
            }
            return apiAngles;
        }

        /// <summary>
        /// Returns the angles one light source yields, in the order the device reports its spectra;
        /// an unmapped source yields an empty list, so its spectra are ignored.
        /// </summary>
        /// <remarks>
        /// The twelve geometries, named once here for RepositoryDevice, MultiAngleDeviceDataEx
        /// (device record slot), ExFun.ToMeasurementMode and CloudColorApi.ToColorAngle (cloud
        /// measurement_mode). The light-source table first named them _15, _25, _30, _45, _75,
        /// _110 (L1-L4) and _15asPlus, _45asPlus, _60asPlus, _70asPlus, _75asPlus, _110asPlus
        /// (L5-L7): the plain names are the 45° illumination, the "asPlus" names the 15° one; a
        /// name that is an aspecular angle of its group keeps it, the rest go in ascending order.
        /// The cloud codes were named As15xx/As45: the six 15as angles by their numbers, the
        /// others the same way, the leftovers in ascending order of code.
        ///   geometry      light source      record slot       cloud code
        ///   45as-15°      L1 (was _30)      AngleUsed45 bit0  105
        ///   45as15°       L1 (was _15)      AngleUsed45 bit1  101
        ///   45as25°       L3 (was _25)      AngleUsed45 bit2  107
        ///   45as45°       L3 (was _45)      AngleUsed45 bit3  111
        ///   45as75°       L2 (was _75)      AngleUsed45 bit4  104
        ///   45as110°      L4 (was _110)     AngleUsed45 bit5  106
        ///   15as-45°      L6 (_60asPlus)    AngleUsed15 bit0  110
        ///   15as-30°      L7 (_70asPlus)    AngleUsed15 bit1  109
        ///   15as-15°      L5 (_75asPlus)    AngleUsed15 bit2  108
        ///   15as15°       L7 (_15asPlus)    AngleUsed15 bit3  102
        ///   15as45°       L5 (_45asPlus)    AngleUsed15 bit4  100
        ///   15as80°       L6 (_110asPlus)   AngleUsed15 bit5  103
        /// </remarks>
        private List<EnumColorAngle> ToColorAngles(EnumMultiAngleLightSource multiAngleLightSource)
        {
            switch (multiAngleLightSource)
            {
                case EnumMultiAngleLightSource.L1:
                    return new List<EnumColorAngle>() { EnumColorAngle.Angle_45_n15, EnumColorAngle.Angle_45_15 };
                case EnumMultiAngleLightSource.L2:
                    return new List<EnumColorAngle>() { EnumColorAngle.Angle_45_75 };
                case EnumMultiAngleLightSource.L3:
                    return new List<EnumColorAngle>() { EnumColorAngle.Angle_45_25, EnumColorAngle.Angle_45_45 };
                case EnumMultiAngleLightSource.L4:
                    return new List<EnumColorAngle>() { EnumColorAngle.Angle_45_110 };
                case EnumMultiAngleLightSource.L5:
                    return new List<EnumColorAngle>() { EnumColorAngle.Angle_15_45, EnumColorAngle.Angle_15_n15 };
                case EnumMultiAngleLightSource.L6:
                    return new List<EnumColorAngle>() { EnumColorAngle.Angle_15_n45, EnumColorAngle.Angle_15_80 };
                case EnumMultiAngleLightSource.L7:
                    return new List<EnumColorAngle>() { EnumColorAngle.Angle_15_n30, EnumColorAngle.Angle_15_15 };
                default:
                    return new List<EnumColorAngle>() { };
            }
        }

        #endregion API
    }
}
