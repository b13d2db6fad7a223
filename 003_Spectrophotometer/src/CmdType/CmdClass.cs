/*
 * Base for commands built from an object of a reference type with a parameterless constructor,
 * passed to InitPackages<T>.
 */
using Entitys = Spectrophotometer.Entitys;
using Enums = Spectrophotometer.Enums;

namespace Spectrophotometer.CmdType
{
  public abstract class CmdClass : CmdBase
  {
    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="content"></param>
    internal abstract void InitPackages<T>(T content) where T : class, new();

    
    public CmdClass(Entitys.DeviceInfo info) : base(info)
    {
    }
  }
}
