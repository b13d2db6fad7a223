using System;
using System.Collections.Generic;
using System.Linq;

using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Cmd.UVTransmittanceMeterCmd;
using Spectrophotometer.Enums;
using System.Net.Sockets;

namespace Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd
{
    /// <summary>
    /// 紫外可见透射比测量仪读取传感器数据(0x24)
    /// </summary>
    public class PReadSensorData : ReadSensorData
    {
        bool isMain;

        /// <summary>
        /// A single short reply is expected, so the timeout is 1 s.
        /// </summary>
        internal override int Timeout { get; set; } = 1000;

        public PReadSensorData(DeviceInfo info,bool isMain) : base(info)
        {
            this.isMain = isMain;
            InitPackages();
        }
        /// <summary>
        /// 期望的接收到的数据的长度
        /// </summary>
        internal override int ReceiveLength
        {
            get { return 60; }
        }

        /// <summary>
        /// 发送的每包数据的长度
        /// </summary>
        internal override int SendLength
        {
            get { return 60; }
        }

        //返回读取到的数据是否完整
        internal override bool Check(List<byte> buf)
        {
            if (buf.Count >= ReceiveLength
                && buf[0] == 0xBB
                && buf[1] == 0x40
                && buf[2] == 0x24
                && buf[ReceiveLength - 2] == 0xFF)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 解析分析仪返回的数据
        /// </summary>
        /// <param name="buf">返回的数据集</param>
        internal override void Handle(byte[] buf)
        { 
        //bb 40 24 00 00 00 00 00 00 00 00 00 00 00 00 00 00 A2 D0 FC FF FF FF FF 00 
        //00  00 70 08 E0 08 DC 08 E2 08 F7 F6 19 3A 00 D0 36 00 64 98 01 4A 29 01 78 
        //00  0B 01 50 2F 01 30 25 01 6A 0B 01 7E 0B 01 80 25 01 A8 2F 01 AC 2F 01 10 
        //00  16 01 04 45 01 4C 1C 01 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 
        //00  00 00 E6 8F 25 7D 9F 25 F4 8F 65 48 25 50 C0 65 1F 3A 25 2F DF 65 7E 81 
        //00  25 72 9F 65 F4 80 25 D7 80 65 93 92 25 2F 58 25 F5 7F 25 58 C0 65 75 82 
        //00  25 50 80 65 E7 81 25 FF 81 65 F2 81 25 53 81 65 F5 80 25 EB 80 65 A4 1E 
        //00  65 F7 81 25 2E C0 65 B8 F4 64 2F C0 65 6F 41 65 9E 3A FF FF FF FF FF FF 
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF
        //00  FF 3C 05 FC 05 22 06 58 06 0D 06 AA 06 90 06 63 06 27 06 2E 06 3B 06 41
        //00  06 49 06 41 06 5E 06 52 06 E7 05 32 06 49 06 DB 05 84 06 AA 06 09 07 03  
            double[] receiveData = new double[4];
            // Four little-endian doubles fill bytes 4–35. Bytes 36 onward are ignored.
            receiveData[0] = BitConverter.ToDouble(buf, 4);
            receiveData[1] = BitConverter.ToDouble(buf, 12);
            receiveData[2] = BitConverter.ToDouble(buf, 20);
            receiveData[3] = BitConverter.ToDouble(buf, 28);
            Result = receiveData;
        }
        /// <summary>
        /// 在初始化包的方法中设置包头 可以计算包个数加包尾
        /// </summary>
        internal override void InitPackages()
        {
            var tmpSendData = new byte[SendLength];
            tmpSendData[0] = 0xBB;
            tmpSendData[1] = 0X40;
            tmpSendData[2] = 0X24;
            // Byte 3 selects the sensor, using 1 when isMain is true and 0 otherwise.
            tmpSendData[3] = (byte)(this.isMain ? 1 : 0);
            tmpSendData[ReceiveLength - 2] = 0xFF;
            tmpSendData[ReceiveLength - 1] = CmdHelper.Sum(tmpSendData);
            SendPackages.Add(tmpSendData);
        }
    }
}
