/*
 * Exposes the spectral sensor's operations as async calls. Each call builds a sensor command,
 * fills its packages and runs it through the shared SerialPortHelper. Each method creates the
 * serial-port subclass of a command but returns it as the base command type, so callers see only
 * the base members while the packet layout stays in the subclass. Failures come back in the
 * command's status fields.
 */
using Spectrophotometer.Cmd.SensorCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.SerialPorts.PCmd.PSensorCmd;
using Spectrophotometer.Structs;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;

namespace Spectrophotometer.SerialPorts
{

    public class PSensor : ISensor
    {
        private readonly SerialPortHelper serialPort;
        /// <summary>
        /// Device description that is passed unchanged to every command constructor.
        /// </summary>
        private DeviceInfo Info;
        internal PSensor(SerialPortHelper serialPort, DeviceInfo Info)
        {
            this.serialPort = serialPort;
            this.Info = Info;
        }

        /// <summary>
        /// 读取传感器信息
        /// </summary>
        /// <returns></returns>
        public async Task<ReadChannelCount> ReadChannelCountAsync()
        {
            PReadChannelCount cmd = new PReadChannelCount(Info);
            // Packages are built with no arguments before sending; SendCmd reads SendPackages from
            // SendIndex onward.
            cmd.InitPackages();

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// 读取传感器系数
        /// </summary>
        /// <returns></returns>
        public async Task<ReadSensorCoefficient> ReadSensorCoefficientAsync()
        {

            PReadSensorCoefficient cmd = new PReadSensorCoefficient(Info);
            cmd.InitPackages();

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// 发送暗电流扫描命令
        /// </summary>
        /// <param name="integralTime"></param>
        /// <param name="accumulationTimes"></param>
        /// <returns></returns>
        public async Task<SendMeasureDarkCurrent> SendMeasureDarkCurrentAsync(ushort[] pixels, uint integralTime, ushort accumulationTimes)
        {

            PSendMeasureDarkCurrent cmd = new PSendMeasureDarkCurrent(Info);
            // The pixel list, the integral time and the accumulation count all go into the request
            // packages built here.
            cmd.InitPackages(pixels, integralTime, accumulationTimes);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// 发送传感器系数
        /// </summary>
        /// <param name="coefficient"></param>
        /// <returns></returns>
        public async Task<SendSensorCoefficient> SendSensorCoefficientAsync(StructSensorWaveLength coefficient)
        {
            PSendSensorCoefficient cmd = new PSendSensorCoefficient(Info);
            // The type argument names the structure to serialise; the value sent is a
            // StructSensorWaveLength.
            cmd.InitPackages<StructSensorWaveLength>(coefficient);

            await serialPort.SendCmd(cmd);

            return cmd;
        }

        /// <summary>
        /// 发送样品扫描命令
        /// </summary>
        /// <param name="isDeductDarkcurrent"></param>
        /// <param name="integralTime"></param>
        /// <param name="accumulationTimes"></param>
        /// <returns></returns>
        public async Task<SendSensorMeasure> SendSensorMeasureAsync(ushort[] pixels, bool isDeductDarkcurrent, uint integralTime, ushort accumulationTimes)
        {

            PSendSensorMeasure cmd = new PSendSensorMeasure(Info);
            // isDeductDarkcurrent is sent to the device together with the scan settings, so this
            // class does no subtraction itself.
            cmd.InitPackages(pixels, isDeductDarkcurrent, integralTime, accumulationTimes);

            await serialPort.SendCmd(cmd);

            return cmd;
        }


    }
}
