using Spectrophotometer.Enums;

namespace Spectrophotometer.Entitys {
    /// <summary>
    /// This holds the haze result, with transmittance taken with and without the sample cell.
    /// </summary>
    public class HazeMeasureResult {
        /// <summary>
        /// 雾度测量类型
        /// </summary>
        public EnumHazeMeasureType MeasureType { get; set; }
        /// <summary>
        /// 测量光源
        /// </summary>
        public EnumHazeLightSource LightSource { get; set; }
        /// <summary>
        /// 测量角度
        /// </summary>
        public EnumHazeAngle Angle { get; set; }
        /// <summary>
        /// 样品池时，大积分球的透过率
        /// </summary>
        public float T1 { get; set; }
        /// <summary>
        /// 样品池时，小积分球的透过率
        /// </summary>
        public float T2 { get; set; }
        /// <summary>
        /// 不含样品池时，大积分球的透过率
        /// </summary>
        public float T3 { get; set; }
        /// <summary>
        /// 不含样品池时，小积分球的透过率
        /// </summary>
        public float T4 { get; set; }
        /// <summary>
        /// 样品雾度
        /// </summary>
        public float Haze { get; set; }
        /// <summary>
        /// 样品透射率
        /// </summary>
        public float Tran { get; set; }
        /// <summary>
        /// 样品透明度
        /// </summary>
        public float Clarity { get; set; }
        /// <summary>
        /// 原始雾度
        /// </summary>
        public float OriHaze { get; set; }
        /// <summary>
        /// 原始透射率
        /// </summary>
        public float OriTran { get; set; }
        /// <summary>
        /// 原始透明度
        /// </summary>
        public float OriClarity { get; set; }
    }
}
