/*
 * Sends a program image in 55-byte frames of 32 data bytes each, followed by an all-zero closing
 * frame whose index is 0xFFFFFFFF. Each reply carries a status byte and a big-endian frame number
 * that drives the progress bar. A status other than 0x55 marks the command failed and sets
 * IsQuitDFU.
 */
using System;
using System.Collections.Generic;
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd
{

    public class PSendUpgradeProgram32 : SendUpgradeProgram
    {
        internal override int ReceiveLength => 55;

        internal override int SendLength => 55;

        public PSendUpgradeProgram32(DeviceInfo info)
          : base(info)
        {
            Attempt = 1;
        }

        internal override bool Check(List<byte> buf)
        {
            // The last frame, the closing one, is accepted whatever arrives. Every other frame
            // needs a reply with the 0xCA 0x00 header.
            return SendIndex == SendPackages.Count - 1
              || (buf.Count >= ReceiveLength && buf[0] == 0xCA && buf[1] == 0x00);
        }

        internal override void Handle(byte[] buf)
        {
            if (buf.Length == 0 || SendPackages.Count == SendIndex)
            {
                IsQuitDFU = false;
                return;
            }
            // Offsets 3 to 6 are combined most significant byte first, matching how InitPackages
            // writes the frame number.
            long bytes = (buf[3] & 0xFF) << 24 | (buf[4] & 0xFF) << 16 | (buf[5] & 0xFF) << 8 | buf[6] & 0xFF;
            DeviceEventHandler.OnProgressBar(SendPackages.Count, bytes);

            if (buf[2] == 0x55)
            {
                IsQuitDFU = false;
            }
            else
            {
                Success = false;
                IsQuitDFU = true;
                ErrorCode = Enums.EnumErrorCode.SendError;
                Message = "fail in send";
            }
        }

        internal void InitPackages(byte[] data, int timeout = 0)
        {
            CmdHelper.SubPackage(32, data, out System.Collections.Generic.List<byte[]> packages);

            packages.Add(new byte[32]);
            if (timeout > 0)
            {
                Timeout = (int)(timeout * 1000.0 / packages.Count);
                // The per-frame timeout is the total scaled by 1000 and divided by the frame
                // count, never below 5000. For example, 60 over 101 frames gives 594, which is
                // raised to 5000.
                Timeout = Timeout > 5000 ? Timeout : 5000;
            }
            for (var i = 0; i < packages.Count; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xCA;
                package[1] = 0x00;
                package[2] = 0x55;
                // The closing frame takes 4294967295, so all four index bytes are 0xFF. This
                // command stores only the sum in the last byte, with no 0xFF marker before it.
                var num = i == packages.Count - 1 ? 4294967295L : i;
                package[3] = (byte)(num >> 24 & 0xFF);
                package[4] = (byte)(num >> 16 & 0xFF);
                package[5] = (byte)(num >> 8 & 0xFF);
                package[6] = (byte)(num >> 0 & 0xFF);
                package[7] = 0x00;
                package[8] = 0x00;
                package[9] = 0x00;
                Array.Copy(packages[i], 0, package, 10, packages[i].Length);
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
