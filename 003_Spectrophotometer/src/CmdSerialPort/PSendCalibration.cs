/*
 * Sends a calibration command as one 60-byte frame: byte 0 is 0xbb and byte 1 is the calibration
 * type's numeric value. The command is marked failed unless byte 6 of the reply is 0x01.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.CmdSerialPort
{
  public class PSendCalibration : SendCalibration
  {
    public PSendCalibration(Entitys.DeviceInfo info) : base(info)
    {
    }

    override internal int ReceiveLength => 60;

    override internal int SendLength => 60;

    override internal bool Check(List<byte> buf)
    {
      // Replies are accepted with command code 16 or 17, whichever calibration type was sent.
      return buf.Count >= ReceiveLength && buf[0] == 0xbb && (buf[1] == 16 || buf[1] == 17);
    }

    override internal void Handle(byte[] buf)
    {
      if (buf[6] != 0x01)
      {
        ErrorCode = EnumErrorCode.ExeError;
        Message = "校准失败";
      }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="caliberateType"></param>
    override internal void InitPackages<EnumCaliberateType>(EnumCaliberateType caliberateType)
    {
      byte[] buf = new byte[SendLength];
      buf[0] = 0xbb;
      // The enum value is cast to a byte, so only its low 8 bits reach the device.
      buf[1] = (byte)System.Convert.ToInt32(caliberateType);
      buf[SendLength - 2] = 0xff;
      buf[SendLength - 1] = CmdHelper.Sum(buf);
      SendPackages.Add(buf);
    }
  }
}
