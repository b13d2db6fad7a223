/*
 * Builds one 60-byte request with the text "check" at offset 13, then reads two 32-bit timestamps
 * from a reply that carries the same text. InitPackages sets Result to a new CalibrationRecord,
 * and Handle later fills that record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PReadCalibrationRecord : ReadCalibrationRecord
    {
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        public PReadCalibrationRecord(DeviceInfo info) : base(info)
        {
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x13;
        }

        internal override void Handle(byte[] buf)
        {
            // Bytes 13 to 17 must read "check". Any other reply leaves both times at whatever the
            // fresh record holds.
            var str = Encoding.UTF8.GetString(buf.Skip(13).Take(5).ToArray());
            if (str.Equals("check"))
            {
                // The Int32 values at offsets 5 and 9 are read in host byte order and turned into
                // times by CmdHelper.ConvertIntDateTime.
                Result.BlackTime = CmdHelper.ConvertIntDateTime(BitConverter.ToInt32(buf, 5));
                Result.WhiteTime = CmdHelper.ConvertIntDateTime(BitConverter.ToInt32(buf, 9));
            }
        }


        internal override void InitPackages()
        {
            Result = new CalibrationRecord();
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x13;
            var bs = Encoding.UTF8.GetBytes("check");
            Array.Copy(bs, 0, package, 13, bs.Length);
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
