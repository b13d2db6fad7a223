/*
 * Queries camera information with one 60-byte frame and records whether a camera exists and which
 * terminal type the device reports.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PRendCameraParameters : RendCameraParameters
    {
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        public PRendCameraParameters(DeviceInfo info) : base(info)
        {

        }


        internal override bool Check(List<byte> buf)
        {
            // The third byte 0x00 separates these replies from those of PSendCameraParameters,
            // which share the first two bytes but carry 0x01.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x2B && buf[2] == 0x00;
        }

        internal override void Handle(byte[] buf)
        {
            // ExistCamera is true only when offset 4 holds exactly 1.
            if (buf[4] == 1)
            {
                ExistCamera = true;
            }
            else
            {
                ExistCamera = false;
            }
            // Any nonzero value at offset 3 maps to terminal type 1; only 0 maps to 0.
            TerminalType = (EnumCameraTerminalType)(buf[3] == 0 ? 0 : 1);
        }


        internal override void InitPackages()
        {
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x2B;
            package[2] = 0x00;
            package[SendLength - 1] = 0xFF;
            package[SendLength - 2] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
