/*
 * Reads the platinum-cobalt factor structure in several 60-byte packages and rebuilds it from
 * their data areas. Each Handle appends 52 data bytes. While fewer bytes than the structure's
 * marshalled size have arrived, Handle queues a request for the next package, which SendCmd sends
 * at the advanced SendIndex.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PReadPlatinumCobaltFactor : Cmd.ReadPlatinumCobaltFactor
    {
        public PReadPlatinumCobaltFactor(DeviceInfo info) : base(info)
        {
        }
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xbb && buf[1] == 0x29;
        }

        internal override void Handle(byte[] buf)
        {
            // Bytes 6 to 57 of each reply are the data area; the 6-byte head and the last 2 bytes
            // are left out.
            byte[] data = new byte[52]; Array.Copy(buf, 6, data, 0, 52);

            this.ReceivedData.AddRange(data.ToList());

            var currentPackageIndex = buf[3];
            var totalLength = Marshal.SizeOf(typeof(StructPlatinumCobaltFactor));

            // Example: with a 100-byte structure, package 0 gives 52 bytes and requests package 1;
            // after 104 bytes the structure is built. The next index comes from the reply's byte
            // 3, not from a local counter.
            if (ReceivedData.Count < totalLength) InitPackages(++currentPackageIndex);
            else Result = (StructPlatinumCobaltFactor)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructPlatinumCobaltFactor));
        }

        internal override void InitPackages(int packageIndex = 0)
        {
            // Result is reset only for the first package, so later packages keep adding to the
            // same read.
            if (packageIndex == 0) Result = new StructPlatinumCobaltFactor();

            var buf = new byte[SendLength];
            buf[0] = 0xbb;
            buf[1] = 0x29;

            buf[2] = 0x00;//数据区长度及标识
            buf[3] = (byte)packageIndex;//第几包数据

            buf[SendLength - 2] = 0xff;
            buf[SendLength - 1] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }
    }
}
