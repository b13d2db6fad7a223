using Spectrophotometer.Enums;

namespace Spectrophotometer.Entitys {
    /// <summary>
    /// 记录设备的一些基础信息
    /// </summary>
    public class DeviceInfo {
        /// <summary>
        /// 设备连接类型
        /// </summary>
        public EnumConnectType ConnectType { get; set; }
        /// <summary>
        /// 如果是通过USB或串口，记录名称
        /// </summary>
        public string ConnectName { get; set; }
        /// <summary>
        /// 如果是串口，记录波特率
        /// </summary>
        public int ConnectBaudRate { get; set; }
        /// <summary>
        /// 通信空闲时 设备需处于连接状态
        /// 通信读写出现异常时，设置为 false
        /// </summary>
        public bool IsConnected { get; set; }
        /// <summary>
        /// 区分设备型号
        /// </summary>
        public int DeviceCode { get; set; }
        /// <summary>
        /// 内部代码，由产品代码+版本号+夹具编号+附加编号（特殊功能）组成
        /// </summary>
        public string InternalCode { get; set; }
        /// <summary>
        /// 设备显示型号
        /// </summary>
        public string DisplayModel { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 软件版本
        /// </summary>
        public string SoftwareVersion { get; set; }
        /// <summary>
        /// 硬件版本
        /// </summary>
        public string HardwareVersion { get; set; }
        /// <summary>
        /// 是否为原型机
        /// </summary>
        public bool IsPrototype { get; set; }
        /// <summary>
        /// 是否为中性级
        /// </summary>
        public bool IsNeutral { get; set; }
    }
}
