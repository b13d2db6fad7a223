using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using Spectrophotometer.Cmd.DataCalibrationCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System.Net.Sockets;

namespace Spectrophotometer.SerialPorts.PCmd.PDataCalibrationCmd
{
    /// <summary>
    /// 获取单点校准系数信息(0x21 01) 
    /// </summary>
    public class PReadSingleFactor : ReadSingleFactor
    {
        public PReadSingleFactor(DeviceInfo info) : base(info) { }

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
            // Header BB 23 01. The trailer is not checked.
            if (buf.Count >= ReceiveLength
                && buf[0] == 0xBB
                && buf[1] == 0x23
                && buf[2] == 0x01)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取到的数据进行处理的方法
        /// </summary>
        /// <param name="buf">返回的数据集</param>
        internal override void Handle(byte[] buf)
        {
            //1.00 标准系数
            //BB 23 01 00 00 00 01 00 18 B0 16 00 00 00 00 00 87 E8 73 00 19 C9 00 00 25 D0 00 00 0D 16 01 00 03 4D 12 00 4A 87 26 00 4F 16 00 00 74 DB 01 00 00 
            //00  00 00 23 3F C6 E9 00 00 00 00 00 00 00 05 00 80 00 A0 00 00 00 00 00 80 00 A0 00 00 00 00 00 00 FC FF FF FF 00 00 00 00 F4 7C F0 C0 00 00 00
            //00  00 00 00 00 00 00 00 00 00 FF 68 
            //2.00 接收系数
            //BB 23 01 00 00 00 02 00 2C F0 23 00 00 00 00 00 8A E8 73 00 19 C9 00 00 2B 20 01 00 0D 16 01 00 03 4D 12 00 4A 52 58 00 4E 44 05 00 53 49 06 00 00 
            //00  00 00 00 00 00 00 00 00 00 01 3F C6 E9 00 00 00 00 00 00 00 05 00 80 00 A0 00 00 00 00 00 80 00 A0 00 00 00 00 00 00 FC FF FF FF 00 00 00 00
            //00  E5 0A F2 C0 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 1A FF C9

            if (buf[5] == 0x00)
            {
                // Byte 5 = 0 means success. Byte 6 is the packet index, and the 50 payload bytes
                // follow from byte 7.
                var packIndex = buf[6];                
                byte[] dataItem = new byte[SendLength - 10];
                Array.Copy(buf, 7, dataItem, 0, dataItem.Length);
                ReceivedData.AddRange(dataItem.ToList());

                int structLength = Marshal.SizeOf(typeof(StructRefCal));
                // Finishes only on the 0xFF end index and once enough bytes for the whole struct
                // have arrived.
                if (packIndex == 0xFF && ReceivedData.Count >= structLength)
                {
                    dataItem = ReceivedData.ToArray();
                    this.Result = (StructRefCal)StructHelper.BytesToStuct(dataItem, typeof(StructRefCal));
                }
                else
                {
                    // The point id echoed in bytes 3–4 is reused so that the next request asks for
                    // the same point.
                    var pointId = BitConverter.ToInt16(buf, 3);
                    InitPackages(pointId, ++packIndex);
                }
            }
            else
            {
                // A nonzero status only sets ExeError. Success and Message are left as they were.
                this.ErrorCode = EnumErrorCode.ExeError;
            }
        }

        /// <summary>
        /// 发送的包数据的方法
        /// </summary>
        internal override void InitPackages(int index, int packageIndex = 0)
        {
            // The first packet resets Result, so later packets build on it.
            if (packageIndex == 0)
                this.Result = new StructRefCal();

            //1.00 标准系数
            //BB 23 01 00 00 00 01 00 18 B0 16 00 00 00 00 00 87 E8 73 00 19 C9 00 00 25 D0   
            //00  00 0D 16 01 00 03 4D 12 00 4A 87 26 00 4F 16 00 00 74 DB 01 00 00 00 00 
            //00  23 3F C6 E9 00 00 00 00 00 00 00 05 00 80 00 A0 00 00 00 00 00 80 00 A0 
            //00  00 00 00 00 00 FC FF FF FF 00 00 00 00 F4 7C F0 C0 00 00 00 00 00 00 00 
            //00  00 00 00 00 00 00 00 00 00 FF 68 
            //     2.00 接收系数
            //BB 23 01 00 00 00 02 00 2C F0 23 00 00 00 00 00 8A E8 73 00 19 C9 00 00 2B 20  
            //01  00 0D 16 01 00 03 4D 12 00 4A 52 58 00 4E 44 05 00 53 49 06 00 00 00 00 
            //00  00 00 00 00 00 00 01 3F C6 E9 00 00 00 00 00 00 00 05 00 80 00 A0 00 00 
            //00  00 00 80 00 A0 00 00 00 00 00 00 FC FF FF FF 00 00 00 00 E5 0A F2 C0 00 
            //00  00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 1A FF C9
            var tmpSendData = new byte[SendLength];
            tmpSendData[0] = 0xBB;
            tmpSendData[1] = 0X23;
            tmpSendData[2] = 0X01;
            // GetBytes(int) writes bytes 3–6, but bytes 5 and 6 are overwritten next, so only the
            // low 16 bits of index are sent.
            BitConverter.GetBytes(index).CopyTo(tmpSendData, 3);
            tmpSendData[5] = 0x00;
            tmpSendData[6] = (byte)packageIndex;
            tmpSendData[SendLength - 2] = 0xFF;
            tmpSendData[SendLength - 1] = CmdHelper.Sum(tmpSendData);
            SendPackages.Add(tmpSendData);
        }
    }
}
