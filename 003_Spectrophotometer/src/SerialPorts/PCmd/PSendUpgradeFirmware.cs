/*
 * Sends a firmware image in 64-byte frames. The image is cut into 1024-byte blocks, and each block
 * into 58-byte pieces padded with 0xFF pieces to 18 frames, since 18 × 58 = 1044 covers a block.
 * Each reply names the block and frame just written, which Handle turns into progress; status 1 at
 * offset 4 marks the command failed. InitPackages must run first, because Handle takes the total
 * from the block count it stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PSendUpgradeFirmware : SendUpgradeFirmware
    {
        internal override int ReceiveLength => 64;

        internal override int SendLength => 64;

        private int kb_num_count = 0;
        private readonly int kbPackageCount = 18;

        public PSendUpgradeFirmware(DeviceInfo info)
          : base(info)
        {
            Attempt = 1;
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xC9;
        }

        internal override void Handle(byte[] buf)
        {
            ushort kbNum = BitConverter.ToUInt16(buf, 1);
            int packageIdx = buf[3];
            // Example: with 3 blocks the total is 54, and a reply for block 1, frame 5 reports
            // position 1 × 18 + 5 = 23.
            var i = kbNum * kbPackageCount + packageIdx;
            var count = kb_num_count * kbPackageCount;
            DeviceEventHandler.OnProgressBar(count, i);
            if (buf[4] == 0x01)
            {
                Success = false;
                ErrorCode = Enums.EnumErrorCode.SendError;
                Message = "fail in send";
            }
        }

        internal void InitPackages(byte[] data, int timeout = 0)
        {
            const int kbSize = 1024;
            // Length / 1024 + 1 counts the blocks. 2500 bytes gives 3 blocks of 1024, 1024 and 452
            // bytes, and an exact multiple of 1024 leaves the last block empty.
            kb_num_count = data.Length / 1024 + 1;
            if (timeout > 0)
            {
                // The timeout argument is scaled by 1000 and spread over all frames; 60 with 54
                // frames gives 1111 per frame.
                Timeout = (int)(timeout * 1000.0 / (kb_num_count * kbPackageCount));
            }
            for (var i = 0; i < kb_num_count; i++)
            {
                var kb_obj = data.Skip(i * kbSize).Take(kbSize).ToArray();
                CmdHelper.SubPackage(58, kb_obj, out List<byte[]> packages);
                if (packages.Count < kbPackageCount)//不足一个KB
                {
                    var num = kbPackageCount - packages.Count;
                    for (var j = 0; j < num; j++)
                    {
                        packages.Add(Enumerable.Repeat((byte)0xff, 58).ToArray());
                    }
                }
                for (var k = 0; k < packages.Count; k++)
                {
                    var package = new byte[SendLength];
                    package[0] = 0xC9;
                    // GetBytes(i) writes four bytes at offsets 1 to 4, but the frame index and
                    // payload then overwrite offsets 3 and 4. This leaves the block number in
                    // offsets 1 and 2.
                    BitConverter.GetBytes(i).CopyTo(package, 1);
                    package[3] = (byte)k;
                    Array.Copy(packages[k], 0, package, 4, packages[k].Length);
                    package[SendLength - 2] = 0xff;
                    package[SendLength - 1] = CmdHelper.Sum(package);
                    SendPackages.Add(package);
                }
            }
        }
    }
}
