/*
 * Sends one 60-byte frame asking for a factory restore and reports the outcome in Result.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PSendRestoreFactory : SendRestoreFactory
    {
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        public PSendRestoreFactory(DeviceInfo info) : base(info)
        {
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x19;
        }

        internal override void Handle(byte[] buf)
        {
            // Result is true only when offset 3 of the reply holds exactly 1. Any other value,
            // including other nonzero ones, gives false.
            if (buf[3] == 1)
            {
                Result = true;
            }
            else
            {
                Result = false;
            }
        }

        internal override void InitPackages()
        {
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x19;
            package[SendLength - 1] = 0xFF;
            package[SendLength - 2] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
