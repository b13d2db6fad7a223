/*
 * Static events that report connection changes, button-press measurements and progress. The
 * internal On methods raise them, and a raise with no subscriber does nothing. Because they are
 * static, one set of handlers serves every connection, told apart by connectName.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer
{
  public static class DeviceEventHandler
  {
    /// <summary>
    /// 连接状态改变
    /// </summary>
    public static event ConnectChangeEventHandler ConnectChange;
    /// <summary>
    /// 按键按下
    /// </summary>
    public static event ClickEventHandler Click;
    /// <summary>
    /// 进度条
    /// </summary>
    public static event ProgressBarEventHandler ProgressBar;

    internal static void OnConnectChange(string connectName, bool connected)
    {
      ConnectChange?.Invoke(connectName, connected);
    }

    internal static void OnClick(string connectName, MeasureResult measureResult)
    {
      Click?.Invoke(connectName, measureResult);
    }

    internal static void OnProgressBar(long totalSize, long currentIndex)
    {
      ProgressBar?.Invoke(totalSize, currentIndex);
    }
  }
}
