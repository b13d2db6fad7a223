/*
 * Base for commands whose frames are built from a single true/false value passed to InitPackages.
 */
using Entitys = Spectrophotometer.Entitys;
using Enums = Spectrophotometer.Enums;

namespace Spectrophotometer.CmdType
{
  public abstract class CmdBool : CmdBase
  {
    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="status"></param>
    internal abstract void InitPackages(bool status);

    public CmdBool(Entitys.DeviceInfo info) : base(info)
    {
    }
  }
}
