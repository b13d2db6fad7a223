/*
 * Base for commands whose InitPackages<T> takes a value type, so payloads such as marshalable
 * structures are passed by value.
 */
using Entitys = Spectrophotometer.Entitys;
using Models = Spectrophotometer.Models.Structs;
using Enums = Spectrophotometer.Enums;

namespace Spectrophotometer.CmdType
{
  public abstract class CmdStruct : CmdBase
  {
    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="content"></param>
    internal abstract void InitPackages<T>(T content) where T : struct;

    public CmdStruct(Entitys.DeviceInfo info) : base(info)
    {
    }
  }
}
