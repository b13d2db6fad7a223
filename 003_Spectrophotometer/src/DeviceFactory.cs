/*
 * Creates a device for a connection type. Only USB yields an instance, so callers must handle null
 * for Bluetooth and any other type.
 */
using Spectrophotometer.Enums;
using Spectrophotometer.SerialPorts;

namespace Spectrophotometer
{
  public class DeviceFactory
  {
    /// <summary>
    /// 初始化相机
    /// </summary>
    public IDevice InitCamera(EnumConnectType type)
    {
      switch (type)
      {
        case EnumConnectType.USB:
          return new PDevice();
        case EnumConnectType.Blutooth:
          return null;
        default:
          return null;
      }
    }
  }
}
