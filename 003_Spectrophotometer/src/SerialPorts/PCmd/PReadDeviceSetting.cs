/*
 * Asks the device for its settings with one 60-byte frame and decodes the reply into a
 * DeviceSetting. Temperature and humidity are floats at offsets 12 and 16. The mode bits come from
 * a 16-bit flag word at offset 6, and the measure mode set is the byte at offset 32.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PReadDeviceSetting : ReadDeviceSetting

    {
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        public PReadDeviceSetting(DeviceInfo info) : base(info)
        {
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x17;
        }

        internal override void Handle(byte[] buf)
        {
            var temp = BitConverter.ToSingle(buf, 12);
            var humidity = BitConverter.ToSingle(buf, 16);
            // Example: flag 0x0242 gives bit 9 = 1 for the measure method and bits 6-7 = 1 for the
            // UV mode. Its low bits are 2, which picks an automatic size of 18.
            var settingFlag = BitConverter.ToInt16(buf, 6);

            var measureMethod = (EnumMeasureMethod)((settingFlag >> 9) & 0x01);
            var uvMode = (EnumUVMode)((settingFlag >> 6) & 0x03);
            var caliberMode = EnumCaliberMode.Auto;
            var caliberSize = 0.0f;
            // Values 1 to 4 in the low three bits map to fixed sizes in automatic mode. Values 0,
            // 5, 6 and 7 all fall to the default, which reads a float size from offset 20 and
            // switches to manual.
            switch (settingFlag & 0x7)
            {
                case 0x01:
                    caliberSize = 30;
                    break;
                case 0x02:
                    caliberSize = 18;
                    break;
                case 0x03:
                    caliberSize = 11;
                    break;
                case 0x04:
                    caliberSize = 6;
                    break;
                default:
                    caliberSize = BitConverter.ToSingle(buf, 20);
                    caliberMode = EnumCaliberMode.Manual;
                    break;
            }

            Result = new DeviceSetting
            {
                UVMode = uvMode,
                CaliberMode = caliberMode,
                CaliberSize = caliberSize,
                Humidity = humidity,
                MeasureMethod = measureMethod,
                Temperature = temp,
                MeasureModeSet = (EnumMeasureModeSet)buf[32],
            };
        }


        internal override void InitPackages()
        {
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x17;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
