/*
 * Base for commands built from a package index; InitPackages uses 0 when the index is omitted.
 */
using Entitys = Spectrophotometer.Entitys;

namespace Spectrophotometer.CmdType
{
  public abstract class CmdInt : CmdBase
  {
    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="packageIndex"></param>
    internal abstract void InitPackages(int packageIndex = 0);

    public CmdInt(Entitys.DeviceInfo info) : base(info)
    {
    }
  }
}
