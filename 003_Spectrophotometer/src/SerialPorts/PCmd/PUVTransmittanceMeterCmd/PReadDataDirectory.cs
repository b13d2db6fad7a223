/*
 * Requests the data directory with one 60-byte frame, built by the constructor, and parses the
 * reply into a UVTransmittanceMeterDataDirectory.
 */
using Spectrophotometer.Cmd.UVTransmittanceMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd
{
    public class PReadDataDirectory : ReadDataDirectory
    {
        internal override int Timeout { get; set; } = 3000;
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;
        public PReadDataDirectory(DeviceInfo info) : base(info)
        {
            InitPackages();
        }

        internal override bool Check(List<byte> buf)
        {
            // The third byte 0x20 separates these replies from other frames with the same first
            // two bytes, such as the 0x23 frames of PReadDarkOriginData. The 0xFF at offset 58
            // must also match.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x40 && buf[2] == 0x20
              && buf[ReceiveLength - 2] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            try
            {
                // Count, WaveStart and WaveCount are 16-bit values at offsets 6, 8 and 10, and
                // WaveInterval is the single byte at offset 12.
                Result = new UVTransmittanceMeterDataDirectory
                {
                    Count = BitConverter.ToInt16(buf, 6),
                    WaveStart = BitConverter.ToInt16(buf, 8),
                    WaveCount = BitConverter.ToInt16(buf, 10),
                    WaveInterval = buf[12],
                };
            }
            catch (Exception e)
            {
                // Any exception while parsing becomes a failed command with ParseError and the
                // exception's message, instead of escaping Handle.
                Success = false;
                ErrorCode = EnumErrorCode.ParseError;
                Message = e.Message;
            }
        }


        internal override void InitPackages()
        {
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x40;
            package[2] = 0x20;
            package[3] = 0x00;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
