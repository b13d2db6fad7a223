/*
 * Base for commands whose InitPackages<T> takes a value of any enum type, as the Enum constraint
 * on T requires.
 */
using System;
using Entitys = Spectrophotometer.Entitys;
using Enums = Spectrophotometer.Enums;

namespace Spectrophotometer.CmdType
{
  public abstract class CmdEnum: CmdBase
  {
    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="content"></param>
    internal abstract void InitPackages<T>(T content) where T: Enum;

    public CmdEnum(Entitys.DeviceInfo info) : base(info)
    {
    }
  }
}
