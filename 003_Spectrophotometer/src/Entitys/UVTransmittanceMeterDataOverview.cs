using System;

namespace Spectrophotometer.Entitys {
    /// <summary>
    /// This is a summary of one stored UV transmittance record.
    /// </summary>
    public class UVTransmittanceMeterDataOverview {
        /// <summary>
        /// 样品名称
        /// </summary>
        public string SmapleName { get; set; }
        /// <summary>
        /// 测试次数
        /// </summary>
        public int TestCount { get; set; }
        /// <summary>
        /// 执行标准
        /// </summary>
        public int StandardCode { get; set; }
        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTimeOffset CreateTime { get; set; }
    }
}
