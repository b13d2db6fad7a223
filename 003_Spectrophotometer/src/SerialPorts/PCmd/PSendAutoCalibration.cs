/*
 * Sends one 60-byte frame that turns automatic calibration on or off. Any reply with the same
 * first two bytes is accepted, and its contents are ignored.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PSendAutoCalibration : SendAutoCalibration
    {
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        public PSendAutoCalibration(DeviceInfo info) : base(info)
        {
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x27;
        }
        internal override void Handle(byte[] buf)
        {

        }


        internal override void InitPackages(bool status)
        {
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x27;
            package[2] = 0x00;
            package[3] = (byte)(status ? 0xBB : 0x00);
            package[SendLength - 1] = 0xFF;
            package[SendLength - 2] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
