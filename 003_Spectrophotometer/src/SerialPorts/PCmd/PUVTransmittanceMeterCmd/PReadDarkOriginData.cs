/*
 * Reads 2048 16-bit samples by requesting 79 numbered 60-byte frames, each reply carrying 52 bytes
 * at offset 5. Result is built once a reply marked 'N' at offset 4 arrives. The constructor calls
 * InitPackages itself, so the frame list is ready on creation. isMain sets offset 3 to 1 or 0.
 */
using Spectrophotometer.Cmd.UVTransmittanceMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd
{
    public class PReadDarkOriginData : ReadDarkOriginData
    {
        private bool isMain;

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override int Timeout { get; set; } = 10000;

        public PReadDarkOriginData(DeviceInfo info, bool isMain) : base(info)
        {
            this.isMain = isMain;
            InitPackages();
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x40 && buf[2] == 0x23
              && buf[ReceiveLength - 2] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            var data = new byte[52];
            Array.Copy(buf, 5, data, 0, 52);
            // Payloads accumulate in ReceivedData in arrival order. 79 frames give 4108 bytes,
            // enough for the 4096 bytes the samples need.
            ReceivedData.AddRange(data.ToList());
            if (buf[4]== 'N')
            {
                var refArray = new double[2048];
                for (int i = 0; i < 2048; i++)
                {
                    int index = i * 2;
                    // Samples are read two bytes at a time in host byte order. Fewer than 4096
                    // collected bytes make BitConverter throw before Result is set.
                    refArray[i] = BitConverter.ToUInt16(ReceivedData.ToArray(), index);
                }
                Result = refArray;
            }
        }

        internal override void InitPackages()
        {
            for (int i = 0; i < 79; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xBB;
                package[1] = 0x40;
                package[2] = 0x23;
                package[3] = (byte)(isMain ? 0x01 : 0x00);
                package[4] = (byte)i;
                package[ReceiveLength - 2] = 0xFF;
                package[ReceiveLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
