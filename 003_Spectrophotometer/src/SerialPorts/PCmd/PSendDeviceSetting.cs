/*
 * Writes a DeviceSetting to the device with one byte per field, unlike the packed flag word that
 * PReadDeviceSetting decodes, and reads back a success flag for each field.
 */
using System;
using System.Linq;
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PSendDeviceSetting : SendDeviceSetting
    {
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        public PSendDeviceSetting(DeviceInfo info) : base(info)
        {
        }

        internal override void InitPackages<T>(T data)
        {
            // data must be a DeviceSetting. For any other type the as cast yields null, and the
            // next field access throws NullReferenceException.
            var setting = data as DeviceSetting;
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x16;
            package[3] = (byte)setting.UVMode;

            package[4] = (byte)setting.CaliberMode;
            // Offsets 5 to 8 carry the float size only in manual mode; otherwise they stay zero.
            if (setting.CaliberMode == EnumCaliberMode.Manual)
                Array.Copy(BitConverter.GetBytes(setting.CaliberSize), 0, package, 5, sizeof(float));
            package[9] = (byte)setting.MeasureMethod;
            package[10] = (byte)setting.MeasureModeSet;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }

        internal override bool Check(System.Collections.Generic.List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x16;
        }

        internal override void Handle(byte[] buf)
        {
            // Each flag is false only when its reply byte is 0xFF, at the same offset the request
            // used for that field.
            UVSuccess = buf[3] != 0xff;
            CaliberSuccess = buf[4] != 0xff;
            MeasureMethodSuccess = buf[9] != 0xff;
            SetMeasureModeSuccess = buf[10] != 0xff;
        }
    }
}
