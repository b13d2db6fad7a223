/*
 * Base for commands whose InitPackages builds its frames without any input value.
 */
using Entitys = Spectrophotometer.Entitys;

namespace Spectrophotometer.CmdType
{
  public abstract class CmdNoPara : CmdBase
  {
    /// <summary>
    /// 初始化数据
    /// </summary>
    internal abstract void InitPackages();

    public CmdNoPara(Entitys.DeviceInfo info) : base(info)
    {
    }
  }
}
