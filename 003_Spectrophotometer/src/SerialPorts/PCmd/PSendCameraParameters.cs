/*
 * Writes one camera parameter byte to the device in a 60-byte frame. Any reply carrying the same
 * three-byte header is accepted without being read.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PSendCameraParameters : SendCameraParameters
    {
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        public PSendCameraParameters(DeviceInfo info) : base(info)
        {
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x2B && buf[2] == 0x01;
        }
        internal override void Handle(byte[] buf)
        {

        }

        internal override void InitPackages<T>(T content)
        {
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x2B;
            package[2] = 0x01;
            package[3] = Convert.ToByte(content);
            package[SendLength - 1] = 0xFF;
            package[SendLength - 2] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
