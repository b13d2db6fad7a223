/*
 * Requests the chip serial number with one 60-byte frame and turns the 12 reply bytes at offsets 4
 * to 15 into a hex string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PReadChipSN : ReadChipSN
    {
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        public PReadChipSN(DeviceInfo info) : base(info)
        {
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0xF1;
        }

        internal override void Handle(byte[] buf)
        {
            // BitConverter.ToString gives pairs such as "00-01-2A"; the dashes are removed and
            // leading zeros trimmed, so bytes 00 01 2A ... become "12A...".
            Result = BitConverter.ToString(buf, 4, 12).Replace("-", "").TrimStart('0');
        }



        internal override void InitPackages()
        {
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0xF1;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
