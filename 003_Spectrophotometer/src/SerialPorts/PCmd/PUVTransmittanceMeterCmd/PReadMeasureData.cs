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
    /// 紫外可见透射比测量仪读取测量数据(0x0B)
    /// </summary>
    public class PReadMeasureData : ReadMeasureData
    {
        /// <summary>
        /// Up to 20 packets are fetched for one spectrum, so the timeout is longer than for the
        /// overview.
        /// </summary>
        internal override int Timeout { get; set; } = 5000;

        public PReadMeasureData(DeviceInfo info) : base(info)
        {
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
                && buf[2] == 0x0B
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
            //BB 40 0B 07 01 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 FF 00 00 
            //00  00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 FF B1 
            //00  00 00 00 00 00 00 00 00 00 00 00 00 00 E0 01 00 00 00 00 00 13 00 01 00 02 
            //00  02 00 03 00 04 00 05 00 06 00 07 00 08 00 09 00 0A 00 0B 00 0C 00 0D 00 0E 
            //00  0F 00 10 00 11 00 12 00 13 00 14 00 15 00 16 00 17 00 18 00 19 00 1A 00 1B 
            //00  1C 00 1D 00 1E 00 1F 00 20 00 21 00 22 00 23 00 24 00 25 00 26 00 27 00 28 
            //00  29 00 2A 00 2B 00 2C 00 2D 00 2E 00 2F 00 30 00 31 00 32 00 33 00 34 00 35 
            //00  36 00 37 00 38 00 39 00 3A 00 3B 00 3C 00 3D 00 3E 00 3F 00 40 00 41 00 42
            //00  43 00 44 00 45 00 46 00 47 00 48 00 49 00 4A 00 4B 00 4C 00 4D 00 4E 00 4F
            //00  50 00 51 00 52 00 53 00 54 00 55 00 56 00 57 00 58 00 59 00 5A 00 5B 00 5C
            //00  5D 00 5E 00 5F  5C BC 50 C3 CE 25 35 C3 CB 25 E6 1E 35 C3 E3 52 4D C3 8D 
            //00  3D 98 C3 E5 3D B8 C3 82 5C C9 C3 20 0D DC C3 48 2B EF C3 D4 39 01 C4 D8 
            //00  AA 0D C4 00 71 19 C4 26 10 25 C4 2D 33 30 C4 33 64 3B C4 96 44 46 C4 0E 
            //00  75 51 C4 30 49 5C C4 77 53 67 C4 37 03 72 C4 6F 33 7C C4 9E 03 87 C4 E4 
            //00  A5 92 C4 84 F3 9D C4 9E A7 A8 C4 DB 0F B4 C4 85 78 BF C4 74 60 CA C4 1B
            //00  47 D5 C4 64 8F E0 C4 65 C0 EB C4 E5 F0 F6 C4 96 0C 02 C5 A4 E8 0D C5 25
            //00  7C 19 C5 6F FF 24 C5 5A 61 30 C5 97 A7 3B C5 AE 20 47 C5 8E 79 52 C5 C5 
            //00  C2 5D C5 23 F6 68 C5 A1 18 74 C5 20 A3 7F C5 0B 16 8B C5 B4 73 96 C5 C7 
            //00   B2 A1 C5 52 38 AD C5 BD A0 B8 C5 E0 82 C4 C5 16 5A D0 C5 B7 0E DC C5 B4
            //00  A5 E7 C5 5E 13 F3 C5 9E 68 FE C5 2C BD 09 C6 87 D3 14 C6 74 F1 1F C6 3B 
            //00  04 2B C6 C8 0E 36 C6 5E 09 41 C6 23 EE 4C C6 A0 B1 58 C6 79 59 63 C6 13 
            //00  EE 6D C6 81 7C 79 C6 6F 0C 84 C6 DE 87 8E C6 AC DE 99 C6 E9 24 A5 C6 34 
            //00  BA B0 C6 02 38 BC C6 37 A8 C7 C6 32 07 D3 C6 1E 56 DE C6 34 93 E9 C6 E6 
            //00  C2 F4 C6 CE BF FF C6 23 C4 0A C7 FD DC 15 C7 9D F0 20 C7 5D 94 2B C7 22 
            //00  28 36 C7 E1 A7 3C C7 11 23 41 C7 95 1A 47 C7 18 D1 4C C7 DC 74 55 C7 97 
            //00  F3 5A C7 D8 65 60 C7 E6 E2 65 C7 B0 4C 69 C7 49 97 6E C7 06 8B 72 C7 87 
            //00  E0 73 C7 74 31 75 C7 E2 AE 74 C7 C0 13 73 C7 07 6C 70 C7 58 A8 6C C7 04
            //00  C0 67 C7 97 B0 61 C7 51 78 5B C7 7C 18 54 C7 49 9D 4B C7 60 09 44 C7 AA 
            //00  46 3C C7 91 52 33 C7 72 67 29 C7 32 57 1F C7 AD EB 14 C7 F6 2F 0D C7 99
            //00  8D 01 C7 A2 0C F7 C6 4A 6C EC C6 B4 8F E1 C6 75 6F D6 C6 3C 21 CB C6 B1 
            //00  AA BF C6 67 0A B2 C6 2E 41 97 C6 B1 52 7E C6 D0 49 59 C6 5B AC EF C5 26
            //00  ED 80 C5 70 C6 C2 EC C3 00 00 00 00 A9 FF 03 FF C7 CC 03 FF 00 00 00 00 
            //00  B1 4B BC C5 64 49 C5 

            try
            {
                // Packet 0 carries 53 payload bytes from offset 5. Later packets carry 48 bytes
                // from offset 10, so their bytes 5–9 are never part of the stream.
                if (buf[3] == 0)
                {
                    byte[] dataItem = new byte[53];
                    Array.Copy(buf, 5, dataItem, 0, 53);
                    ReceivedData.AddRange(dataItem.ToList());
                }
                else
                {
                    byte[] dataItem = new byte[48];
                    Array.Copy(buf, 10, dataItem, 0, 48);
                    ReceivedData.AddRange(dataItem.ToList());
                }

                //FF FF FF FF
                if (buf[3] == 255)
                {
                    // The end is marked by byte 3 = 255 in the reply, not by counting packets.
                    // Without that marker Result is never set.
                    byte[] allReceivedData = ReceivedData.ToArray();
                    //本次收到数据的波长点数
                    var readWaveCount=BitConverter.ToInt16(allReceivedData,0);
                    //本次收到数据的波长始值
                    var readWaveStart=allReceivedData[2]*10;
                    // The start byte is in units of 10 nm, so 0x28 gives 400 nm. The interval byte
                    // is taken as is.
                    var readWaveInterval = allReceivedData[3];
                    List<float> readSpectrums = new List<float>();

                    // Floats follow the 5-byte head: count (2 bytes), start, interval and one more
                    // byte. Point i is at 5 + i × 4.
                    for (int i = 0; i < readWaveCount; i++)
                    {
                        int itemadd = 5 + i * 4;
                        readSpectrums.Add(BitConverter.ToSingle(allReceivedData, itemadd));
                    }
                    
  
                    Result = new UVTransmittanceMeterMeasureResult()
                    {
                        WaveCount = readWaveCount,
                        WaveStart = readWaveStart,
                        WaveInterval = readWaveInterval,
                        Spectrums = readSpectrums
                    };
                }
            }
            catch (Exception ex)
            {
                this.Success = false;
                this.ErrorCode = EnumErrorCode.ParseError;
                this.Message = ex.Message;
            }
        }
       
        /// <summary>
        /// 在初始化包的方法中设置包头 可以计算包个数加包尾
        /// </summary>
        internal override void InitPackages()
        {
            // 20 requests go out, with byte 3 as the packet index 0–19.
            for (var i = 0; i < 20; i++)
            {
                var tmpSendData = new byte[SendLength];
                tmpSendData[0] = 0xBB;
                tmpSendData[1] = 0X40;
                tmpSendData[2] = 0X0B;
                tmpSendData[3] = (byte)i;
                tmpSendData[SendLength - 2] = 0xFF;
                tmpSendData[SendLength - 1] = CmdHelper.Sum(tmpSendData);
                SendPackages.Add(tmpSendData);
            }
        }
    }
}
