/*
 * Exposes the UV transmittance meter's operations as async calls. Each call builds a command whose
 * constructor takes every argument, runs it through the shared SerialPortHelper, and returns it so
 * the caller can read its status and decoded result. Several methods return the P-prefixed class
 * itself, while SendCalibrationAsync and SendMeasureAsync return the base command type. A command
 * sent while another is awaiting a reply fails with Executing instead of being queued.
 */
using Spectrophotometer.Cmd.UVTransmittanceMeterCmd;
using Spectrophotometer.Interface;
using Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;

namespace Spectrophotometer.SerialPorts
{
    public class PUVTransmittanceMeter : IUVTransmittanceMeter
    {
        private readonly SerialPortHelper serialPort;
        /// <summary>
        /// Passed unchanged to every command this class builds.
        /// </summary>
        private readonly Entitys.DeviceInfo info;
        internal PUVTransmittanceMeter(SerialPortHelper serialPort, Entitys.DeviceInfo info)
        {
            this.serialPort = serialPort;
            this.info = info;
        }

        /// <summary>
        /// 读取测量缓存目录
        /// </summary>
        /// <returns></returns>
        public async Task<PReadDataDirectory> ReadDataDirectoryAsync()
        {
            // No InitPackages call anywhere in this class. The constructors receive all
            // parameters, so the request packages have to be ready once the object exists.
            PReadDataDirectory cmd = new PReadDataDirectory(info);
            await serialPort.SendCmd(cmd);
            return cmd;
        }
        /// <summary>
        /// 读取测量数据
        /// </summary>
        /// <param name="sampleIndex"></param>
        /// <param name="measureCount"></param>
        /// <param name="waveStart"></param>
        /// <param name="waveCount"></param>
        /// <param name="waveInterval"></param>
        /// <returns></returns>
        public async Task<PReadDataMeasureData> ReadDataMeasureDataAsync(int sampleIndex, int measureCount, int waveStart, int waveCount, int waveInterval)
        {
            // All five values are fixed at construction; reading a different sample or range needs
            // a new call.
            PReadDataMeasureData cmd = new PReadDataMeasureData(info, sampleIndex, measureCount, waveStart, waveCount, waveInterval);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取样本预览信息
        /// </summary>
        /// <param name="sampleIndex"></param>
        /// <returns></returns>
        public async Task<PReadDataOverview> ReadDataOverviewAsync(int sampleIndex)
        {
            // Only the sample index is needed, so this is a cheaper call than
            // ReadDataMeasureDataAsync for the same sample.
            PReadDataOverview cmd = new PReadDataOverview(info, sampleIndex);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取最新的测量数据
        /// </summary>
        /// <returns></returns>
        public async Task<PReadMeasureData> ReadMeasureDataAsync()
        {
            PReadMeasureData cmd = new PReadMeasureData(info);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取原始暗数据
        /// </summary>
        /// <param name="isMain"></param>
        /// <returns></returns>
        public async Task<PReadDarkOriginData> ReadDarkOriginDataAsync(bool isMain)
        {
            // isMain is handed to the command unchanged; the same flag selects the target of the
            // raw sample and sensor reads below.
            PReadDarkOriginData cmd = new PReadDarkOriginData(info, isMain);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取原始样品数据
        /// </summary>
        /// <param name="isMain"></param>
        /// <returns></returns>
        public async Task<PReadOriginData> ReadOriginDataAsync(bool isMain)
        {
            PReadOriginData cmd = new PReadOriginData(info, isMain);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 读取传感器信息
        /// </summary>
        /// <returns></returns>
        public async Task<PReadSensorData> ReadSensorDataAsync(bool isMain)
        {
            PReadSensorData cmd = new PReadSensorData(info,isMain);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送定标命令
        /// </summary>
        /// <returns></returns>
        public async Task<SendCalibration> SendCalibrationAsync()
        {
            // Returned as the base SendCalibration type, so callers see only its base members.
            PSendCalibration cmd = new PSendCalibration(info);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送测量命令
        /// </summary>
        /// <returns></returns>
        public async Task<SendMeasure> SendMeasureAsync()
        {
            PSendMeasure cmd = new PSendMeasure(info);
            await serialPort.SendCmd(cmd);
            return cmd;
        }

        /// <summary>
        /// 发送波长偏移量
        /// </summary>
        /// <param name="offset"></param>
        /// <returns></returns>
        public async Task<PSendWavelengthOffset> SendWavelengthOffsetAsync(double offset)
        {
            // offset is a double handed to the constructor; the command turns it into bytes.
            PSendWavelengthOffset cmd = new PSendWavelengthOffset(info, offset);

            await serialPort.SendCmd(cmd);

            return cmd;
        }



    }
}
