/*
 * Writes a device-info structure to the instrument. InitPackages serializes it, splits the bytes
 * into 50-byte chunks and wraps each chunk in a 60-byte frame headed 0xaa, 9 and the chunk index,
 * with 0xff and a checksum in the last two bytes.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Models.Tools;
using ProStructs = Spectrophotometer.Models.Structs;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.CmdSerialPort
{
  public class PSendDeviceInfo : SendDeviceInfo
  {
    public PSendDeviceInfo(Entitys.DeviceInfo info) : base(info)
    {
    }

    override internal int ReceiveLength => 60;

    override internal int SendLength => 60;

    override internal bool Check(List<byte> buf)
    {
      return buf.Count >= ReceiveLength && buf[0] == 0xaa && buf[1] == 9;
    }

    /// <summary>
    /// Nothing in the reply is read; passing Check is enough.
    /// </summary>
    override internal void Handle(byte[] duf)
    {

    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="data"></param>
    override internal void InitPackages<StructDeviceInfo>(StructDeviceInfo data)
    {
      byte[] buf = StructHelper.StructToBytes(data);
      List<byte[]> packages;
      CmdHelper.SubPackage(50, buf, out packages);
      for (int i = 0; i < packages.Count; i++)
      {
        byte[] bytes = new byte[SendLength];
        bytes[0] = 0xaa;
        bytes[1] = 9;
        bytes[2] = (byte)i;
        // The payload starts at offset 5, and a short last chunk leaves the rest of its frame
        // zero. For example, 120 bytes go out as 50, 50 and 20.
        System.Array.Copy(packages[i], 0, bytes, 5, packages[i].Length);
        bytes[SendLength - 2] = 0xff;
        bytes[SendLength - 1] = CmdHelper.Sum(bytes);
        SendPackages.Add(bytes);
      }
    }
  }
}
