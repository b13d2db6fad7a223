/*
 * Exposes the multi-angle instrument's operations as async methods. Each method builds one command
 * object, fills its request packages when the command takes arguments, and runs it through the
 * shared SerialPortHelper. Every method returns the command it sent, so callers read Success,
 * ErrorCode, Message and any decoded result from it. Failures are reported there rather than as
 * exceptions. SendCmd rejects a command with Executing while another one is awaiting a reply, so
 * calls made through one helper have to be awaited one after another.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.SerialPorts.PCmd.PMultiAngle;
using Spectrophotometer.Structs;
using System;
using System.Threading.Tasks;

namespace Spectrophotometer.SerialPorts
{
    public class PMultiAngle : IMultiAngle
    {
        /// <summary>
        /// Passed in by the creator. Anything else built on the same helper shares its busy flag
        /// and its receive buffer.
        /// </summary>
        private readonly SerialPortHelper serialPort;
        /// <summary>
        /// Device description that is handed to every command constructor, so each command is tied
        /// to this device.
        /// </summary>
        private DeviceInfo Info;
        internal PMultiAngle(SerialPortHelper serialPort, DeviceInfo Info)
        {
            this.serialPort = serialPort;
            this.Info = Info;
        }

        /// <summary>
        /// 读取校准系数
        /// </summary>
        /// <returns></returns>
        public async Task<ReadStandardizeCoefficient> ReadStandardizeCoefficientAsync(EnumMultiAngleMeasureMode mode)
        {
            ReadStandardizeCoefficient cmd = new ReadStandardizeCoefficient(Info);
            // Packages have to exist before SendCmd runs, because SendCmd starts sending at
            // SendPackages[SendIndex].
            cmd.InitPackages(mode, 0);

            await serialPort.SendCmd(cmd);

            // The command is returned even on failure. A timeout or a closed port shows up in its
            // Success flag and ErrorCode.
            return cmd;
        }

        /// <summary>
        /// 读取校准原始数据
        /// </summary>
        /// <returns></returns>
        public async Task<ReadStandardizeRawData> ReadStandardizeRawDataAsync(EnumMultiAngleLightSource lightSource, EnumMultiAngleSensorAngle sensorAngle)
        {
            ReadStandardizeRawData cmd = new ReadStandardizeRawData(Info);
            // The light source and the sensor angle are both written into the request, so one call
            // fetches raw data for one source and angle pair.
            cmd.InitPackages(lightSource, sensorAngle);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// 发送读取仪器波长命令
        /// </summary>
        /// <returns></returns>
        public async Task<ReadWaveLength> ReadWaveLengthAsync()
        {
            ReadWaveLength cmd = new ReadWaveLength(Info);
            cmd.InitPackages(0);

            await serialPort.SendCmd(cmd);

            return cmd;
        }




        /// <summary>
        /// 发送设备校准命令
        /// </summary>
        /// <returns></returns>
        public async Task<SendCalibration> SendCalibrationAsync(EnumCaliberateType caliberateType)
        {
            SendCalibration cmd = new SendCalibration(Info);
            // The calibration type picks what the device calibrates; it is written into the
            // packages before sending.
            cmd.InitPackages(caliberateType);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// 发送测量命令
        /// </summary>
        /// <returns></returns>
        public async Task<SendMeasure> SendMeasureAsync(EnumMultiAngleLightSource lightSource, EnumMeasureMode mode)
        {
            SendMeasure cmd = new SendMeasure(Info);
            // Light source and measure mode go into the request. The measured values are fetched
            // afterwards with the ReadMeasureData methods.
            cmd.InitPackages(lightSource, mode);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// 发送读测量数据命令
        /// </summary>
        /// <returns></returns>
        public async Task<ReadMeasureDataSg> ReadMeasureDataSgAsync()
        {
            // No InitPackages call here, so the command is sent with whatever packages its
            // constructor prepared. The same holds for the other commands below that take no
            // arguments.
            ReadMeasureDataSg cmd = new ReadMeasureDataSg(Info);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// 发送读测量数据命令
        /// </summary>
        /// <returns></returns>
        public async Task<ReadMeasureDataCv> ReadMeasureDataCvAsync()
        {
            ReadMeasureDataCv cmd = new ReadMeasureDataCv(Info);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// 发送读测量数据命令
        /// </summary>
        /// <returns></returns>
        public async Task<ReadMeasureDataCo> ReadMeasureDataCoAsync()
        {
            ReadMeasureDataCo cmd = new ReadMeasureDataCo(Info);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// 发送全效果颜色测量命令
        /// </summary>
        /// <returns></returns>
        public async Task<SendMeasureAllEffect> SendMeasureAllEffectAsync()
        {
            // Starts a measurement with no parameters. The returned command only reports whether
            // the device acknowledged it.
            SendMeasureAllEffect cmd = new SendMeasureAllEffect(Info);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// 发送六光源测量命令
        /// </summary>
        /// <returns></returns>
        public async Task<SendMeasureCo> SendMeasureCoAsync()
        {
            SendMeasureCo cmd = new SendMeasureCo(Info);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// 发送双光源测量命令
        /// </summary>
        /// <returns></returns>
        public async Task<SendMeasureSgCv> SendMeasureSgCvAsync()
        {
            SendMeasureSgCv cmd = new SendMeasureSgCv(Info);

            await serialPort.SendCmd(cmd);

            return cmd;
        }




        /// <summary>
        /// integralTime and current are Int16, so values above 32767 cannot be passed.
        /// </summary>
        public async Task<SendStandardizeCalibration> SendStandardizeCalibrationAsync(EnumCaliberateType caliberateType, EnumMultiAngleLightSource lightSource, Int16 integralTime, Int16 current)
        {
            SendStandardizeCalibration cmd = new SendStandardizeCalibration(Info);
            cmd.InitPackages(caliberateType, lightSource, integralTime,current);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        public async Task<SendStandardizeCoefficient> SendStandardizeCoefficientAsync(StructMultiAngleCoefficient coefficient, EnumMultiAngleMeasureMode mode)
        {
            SendStandardizeCoefficient cmd = new SendStandardizeCoefficient(Info);
            // The coefficient structure and the mode are turned into packages by the command. If
            // they span several packages, SendCmd sends them in order.
            cmd.InitPackages(coefficient, mode);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        public async Task<SendStandardizeMeasure> SendStandardizeMeasureAsync(EnumMultiAngleLightSource lightSource, Int16 integralTime, Int16 current)
        {
            SendStandardizeMeasure cmd = new SendStandardizeMeasure(Info);
            // Same settings as SendStandardizeCalibrationAsync apart from the calibration type.
            cmd.InitPackages(lightSource, integralTime, current);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        public async Task<SendWaveLength> SendWaveLengthAsync(StructSensorWaveLength waveLength)
        {
            SendWaveLength cmd = new SendWaveLength(Info);
            // The wavelength structure is serialised into the request by the command's
            // InitPackages.
            cmd.InitPackages(waveLength);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        public async Task<ReadTargetCount> ReadTargetCountAsync()
        {
            ReadTargetCount cmd = new ReadTargetCount(Info);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        public async Task<ReadTarget> ReadTargetAsync(int targetIndex)
        {
            // Indexes go to the constructor rather than to InitPackages; the target, sample and
            // delete commands below build their requests from them.
            ReadTarget cmd = new ReadTarget(Info, targetIndex);
            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// Clears every target on the device in one exchange. Only the status fields tell whether
        /// it worked.
        /// </summary>
        public async Task<SendDeleteAllTarget> SendDeleteAllTargetAsync()
        {
            SendDeleteAllTarget cmd = new SendDeleteAllTarget(Info);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        public async Task<SendDeleteTarget> SendDeleteTargetAsync(int targetIndex)
        {
            SendDeleteTarget cmd = new SendDeleteTarget(Info, targetIndex);
            await serialPort.SendCmd(cmd);

            return cmd;
        }

        public async Task<ReadSampleCount> ReadSampleCountAsync(int targetIndex)
        {
            ReadSampleCount cmd = new ReadSampleCount(Info, targetIndex);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        public async Task<ReadSample> ReadSampleAsync(int targetIndex, int sampleIndex)
        {
            // A sample is addressed by both its target index and its own index.
            ReadSample cmd = new ReadSample(Info, targetIndex, sampleIndex);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        public async Task<SendDeleteAllSample> SendDeleteAllSampleAsync(int targetIndex)
        {
            SendDeleteAllSample cmd = new SendDeleteAllSample(Info, targetIndex);
            await serialPort.SendCmd(cmd);

            return cmd;
        }

        public async Task<SendDeleteSample> SendDeleteSampleAsync(int targetIndex, int sampleIndex)
        {
            SendDeleteSample cmd = new SendDeleteSample(Info, targetIndex, sampleIndex);
            await serialPort.SendCmd(cmd);

            return cmd;
        }

        public async Task<SendDownload> SendDownloadAsync(MultiAngleDeviceData deviceData)
        {
            // deviceData goes to the constructor, which prepares the download packages. SendCmd
            // sends them one reply at a time and stops at the first missing or short reply.
            SendDownload cmd = new SendDownload(Info, deviceData);
            await serialPort.SendCmd(cmd);

            return cmd;
        }




    }
}
