/*
 * Waits for a 60-byte frame whose first three bytes are zero. SendLength is zero, no request is
 * built here, and Handle accepts the frame without reading it.
 */
using System.Collections.Generic;
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PReadDeviceClick : ReadDeviceClick
    {
        internal override int ReceiveLength => 60;

        internal override int SendLength => 0;

        public PReadDeviceClick(DeviceInfo info) : base(info)
        {
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0x00 && buf[1] == 0x00 && buf[2] == 0x00;
        }

        internal override void Handle(byte[] buf)
        {


        }


    }
}
