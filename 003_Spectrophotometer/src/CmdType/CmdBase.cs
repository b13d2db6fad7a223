/*
 * Base for every device command. Subclasses queue frames in SendPackages, and IsSend uses
 * SendIndex to report whether any remain unsent. Check decides whether buffered bytes form a full
 * reply, and Handle parses it into a result or into Success, ErrorCode and Message.
 */
using Entitys = Spectrophotometer.Entitys;
using Enums = Spectrophotometer.Enums;
using System.Collections.Generic;

namespace Spectrophotometer.CmdType
{
  public abstract class CmdBase
  {
    public bool Success { get; internal set; } = true;
    public Enums.EnumErrorCode ErrorCode { get; internal set; } = Enums.EnumErrorCode.None;
    public CmdBase(Entitys.DeviceInfo info)
    {
      SendPackages.Clear();
      ReceivedData.Clear();
      this.Info = info;
    }

    internal Entitys.DeviceInfo Info { get; set; }
    public string Message { get; internal set; }
    internal List<byte> ReceivedData { get; set; } = new List<byte>();
    internal List<byte[]> SendPackages { get; set; } = new List<byte[]>();
    internal int SendIndex { get; set; } = 0;
    internal int Attempt { get; set; } = 1;
    internal abstract int Timeout { get; set; }
    internal abstract int ReceiveLength { get; }
    internal abstract int SendLength { get; }
    /// <summary>
    /// False when SendLength is 0 or when SendIndex has passed every queued frame.
    /// </summary>
    internal bool IsSend => SendLength > 0 && SendIndex < SendPackages.Count;
    internal abstract bool Check(List<byte> buf);
    internal abstract void Handle(byte[] buf);
  }
}
