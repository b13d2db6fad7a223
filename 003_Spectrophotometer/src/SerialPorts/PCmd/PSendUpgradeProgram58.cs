/*
 * Sends a program image in the same block layout as PSendUpgradeFirmware, but with header 0xC8 and
 * 7-byte replies. Each reply names the block and frame just written, and Handle turns them into
 * progress. Handle marks the command failed and sets IsQuitDFU on status 1. It also sets IsQuitDFU
 * when status 0 arrives for the very last frame. InitPackages must run first, because Handle uses
 * the block count it stores.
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
    public class PSendUpgradeProgram58 : SendUpgradeProgram
    {
        internal override int ReceiveLength => 7;

        internal override int SendLength => 64;

        private int kb_num_count = 0;
        private readonly int kbPackageCount = 18;

        public PSendUpgradeProgram58(DeviceInfo info)
          : base(info)
        {
            Attempt = 1;
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xC8;
        }

        internal override void Handle(byte[] buf)
        {
            ushort kbNum = BitConverter.ToUInt16(buf, 1);
            int packageIdx = buf[3];
            // The frame position is the block number times 18 plus the frame index, measured
            // against a total of blocks times 18.
            var i = kbNum * kbPackageCount + packageIdx;
            var count = kb_num_count * kbPackageCount;
            DeviceEventHandler.OnProgressBar(count, i);
            if (buf[4] == 0x01)
            {
                Success = false;
                IsQuitDFU = true;
                ErrorCode = Enums.EnumErrorCode.SendError;
                Message = "fail in send";
            }
            else if (buf[4] == 0x00)
            {
                // Example: 3 blocks give 54 frames, so block 2, frame 17 is position 53 = 54 - 1,
                // the last frame. Status values other than 0 and 1 change nothing.
                if (count - 1 == i)
                {
                    IsQuitDFU = true;
                }
            }
        }

        internal void InitPackages(byte[] data, int timeout = 0)
        {
            const int kbSize = 1024;
            kb_num_count = data.Length / 1024 + 1;
            if (timeout > 0)
            {
                Timeout = (int)(timeout * 1000.0 / (kb_num_count * kbPackageCount));
                // The per-frame timeout never drops below 500.
                Timeout = Timeout > 500 ? Timeout : 500;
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
                    package[0] = 0xC8;

                    // The block number ends up in offsets 1 and 2, because the frame index and
                    // payload overwrite the upper two bytes that GetBytes writes.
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
