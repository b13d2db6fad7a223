/*
 * Builds a fixed 60-byte request for the instrument's working state and decodes the 60-byte reply
 * into idle or running. SerialPortHelper uses Check to find a complete reply at the head of its
 * receive buffer, then passes the cropped bytes to Handle.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PReadInstrumentWorkingStatus : Cmd.ReadInstrumentWorkingStatus
    {
        internal PReadInstrumentWorkingStatus(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;
        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xbb && buf[1] == 0x25;
        }

        internal override void Handle(byte[] buf)
        {
            // Only a zero status byte means idle; any other value counts as running.
            WorkingStatus = buf[2] == 0x00 ? EnumInstrumentWorkingStatus.IDLE : EnumInstrumentWorkingStatus.RUN;
        }

        internal override void InitPackages()
        {
            var buf = new byte[SendLength];
            buf[0] = 0xbb;
            buf[1] = 0x25;

            // The 0xff trailer is written before the checksum, so the buffer given to Sum already
            // holds it.
            buf[SendLength - 1] = 0xff;
            buf[SendLength - 2] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }
    }
}
