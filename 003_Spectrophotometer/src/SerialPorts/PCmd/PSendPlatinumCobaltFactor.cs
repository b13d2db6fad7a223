/*
 * Serializes a struct with StructHelper.StructToBytes, splits the bytes with CmdHelper.SubPackage
 * at size 52, and sends each piece in its own numbered 60-byte frame.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PSendPlatinumCobaltFactor : SendPlatinumCobaltFactor
    {
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;


        public PSendPlatinumCobaltFactor(DeviceInfo info) : base(info)
        {
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x29;
        }
        internal override void Handle(byte[] buf)
        {

        }



        internal override void InitPackages<T>(T content)
        {
            var str = StructHelper.StructToBytes(content);
            CmdHelper.SubPackage(52, str, out List<byte[]> packages);
            // The loop runs one past the piece count to add a closing frame with index 0xFF and no
            // payload. For three pieces, the frames are numbered 0, 1, 2 and then 0xFF.
            for (var i = 0; i <= packages.Count; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xBB;
                package[1] = 0x29;
                package[2] = 0x00;
                package[3] = (byte)(i == packages.Count ? 0xFF : i);
                if (i < packages.Count)
                    packages[i].CopyTo(package, 6);
                package[SendLength - 2] = 0xFF;
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
