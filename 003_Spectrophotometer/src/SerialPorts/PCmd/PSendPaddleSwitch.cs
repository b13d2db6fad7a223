/*
 * Sends one 60-byte frame that opens or closes the paddle, putting 1 or 0 at offset 2 rather than
 * 3. Any reply with the matching two-byte header is accepted without being read.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PSendPaddleSwitch : SendPaddleSwitch
    {
        internal override int ReceiveLength => 60;


        internal override int SendLength => 60;

        public PSendPaddleSwitch(DeviceInfo info) : base(info)
        {
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x2A;
        }
        internal override void Handle(byte[] buf)
        {

        }


        internal override void InitPackages(bool isOpen)
        {
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x2A;
            package[2] = (byte)(isOpen ? 0x01 : 0x00);
            package[SendLength - 1] = 0xFF;
            package[SendLength - 2] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
