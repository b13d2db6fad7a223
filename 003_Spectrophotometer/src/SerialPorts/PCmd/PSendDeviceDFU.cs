/*
 * Sends one 55-byte frame that starts with 0xA5 and has a second byte chosen by the flag. A reply
 * with either second byte is accepted, so a reply for one flag value also satisfies a request for
 * the other.
 */
using System.Collections.Generic;
using System.Linq;
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PSendDeviceDFU : SendDeviceDFU
    {
        internal override int ReceiveLength => 55;

        internal override int SendLength => 55;

        public PSendDeviceDFU(DeviceInfo info) : base(info)
        {
            // Attempt is set to 1 here, as in the upgrade commands in this folder.
            Attempt = 1;
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xA5 && (buf[1] == 0x5A || buf[1] == 0x5B);
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages(bool status)
        {
            var package = new byte[SendLength];
            package[0] = 0xA5;
            package[1] =(byte)(status ? 0x5A : 0x5B);
            package[SendLength - 1] = 0xFF;
            package[SendLength - 2] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }


    }
}
