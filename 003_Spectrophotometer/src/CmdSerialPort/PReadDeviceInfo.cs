/*
 * Reads the device-info structure from the instrument in 60-byte frames that begin 0xaa, 10.
 * InitPackages queues a request for package 0. Each reply given to Handle adds 50 payload bytes
 * and then either requests the next package or, once enough bytes have arrived, converts them into
 * Result.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.Models.Structs;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Spectrophotometer.CmdSerialPort
{
  public class PReadDeviceInfo : ReadDeviceInfo
  {
    public PReadDeviceInfo(Entitys.DeviceInfo info) : base(info)
    {
      Attempt = 1;
    }

    override internal int ReceiveLength => 60;

    override internal int SendLength => 60;

    override internal bool Check(List<byte> buf)
    {
      // A reply counts only once 60 bytes are buffered and its first two bytes match the request
      // header.
      return buf.Count >= ReceiveLength && buf[0] == 0xaa && buf[1] == 10;
    }

    override internal void Handle(byte[] duf)
    {
      int package_index = duf[2];
      int struct_size = Marshal.SizeOf<StructDeviceInfo>(Result);
      // The package index comes from byte 2. For a 120-byte struct, replies 0 and 1 (100 bytes so
      // far) ask for more, and reply 2 ends the transfer.
      if ((package_index + 1) * 50 < struct_size)
      {
        ReceivedData.AddRange(duf.Skip(5).Take(50));
        InitPackages(package_index += 1);
      }
      else
      {
        ReceivedData.AddRange(duf.Skip(5).Take(50));
        // If packages were missed and the byte count is still short of the struct size, Handle
        // returns without a result.
        if (struct_size > ReceivedData.Count) return;
        Result = (StructDeviceInfo)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructDeviceInfo));
      }
    }

    private void InitPackages(int package_index)
    {
      byte[] buf = new byte[SendLength];
      buf[0] = 0xaa;
      buf[1] = 10;
      buf[2] = (byte)package_index;
      buf[SendLength - 2] = 0xff;
      buf[SendLength - 1] = CmdHelper.Sum(buf);
      SendPackages.Add(buf);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    override internal void InitPackages()
    {
      byte[] buf = new byte[SendLength];
      buf[0] = 0xaa;
      buf[1] = 10;
      buf[2] = 0x00;
      buf[SendLength - 2] = 0xff;
      buf[SendLength - 1] = CmdHelper.Sum(buf);
      SendPackages.Add(buf);
    }
  }
}
