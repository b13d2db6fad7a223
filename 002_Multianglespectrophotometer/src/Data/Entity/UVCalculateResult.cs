using System.Collections.Generic;
using System.ComponentModel;

namespace Multi_angle_spectrophotometer.Data.Entity
{
    public enum EnumColorAngle
    {
        /// <summary>
        /// 镜面光角度45° -15° 。
        /// </summary>
        [Description("45as-15°")]
        Angle_45_n15,
        /// <summary>
        /// 镜面光角度45° 15° 。
        /// </summary>
        [Description("45as15°")]
        Angle_45_15,
        /// <summary>
        /// 镜面光角度45° 25° 。
        /// </summary>
        [Description("45as25°")]
        Angle_45_25,
        /// <summary>
        /// 镜面光角度45° 45° 。
        /// </summary>
        [Description("45as45°")]
        Angle_45_45,
        /// <summary>
        /// 镜面光角度45° 75° 。
        /// </summary>
        [Description("45as75°")]
        Angle_45_75,
        /// <summary>
        /// 镜面光角度45° 110° 。
        /// </summary>
        [Description("45as110°")]
        Angle_45_110,
        /// <summary>
        /// 镜面光角度15° -45° 。
        /// </summary>
        [Description("15as-45°")]
        Angle_15_n45,
        /// <summary>
        /// 镜面光角度15° -30° 。
        /// </summary>
        [Description("15as-30°")]
        Angle_15_n30,
        /// <summary>
        /// 镜面光角度15° -15° 。
        /// </summary>
        [Description("15as-15°")]
        Angle_15_n15,
        /// <summary>
        /// 镜面光角度15° 15° 。
        /// </summary>
        [Description("15as15°")]
        Angle_15_15,
        /// <summary>
        /// 镜面光角度15° 45° 。
        /// </summary>
        [Description("15as45°")]
        Angle_15_45,
        /// <summary>
        /// 镜面光角度15° 80° 。
        /// </summary>
        [Description("15as80°")]
        Angle_15_80,
    }

    /// <summary>
    /// Result table for one light source and receiving angle.
    /// </summary>
    public class CalculateReuslt
    {
        /// <summary>
        /// 光源
        /// </summary>
        public ColorCalculation.EnumLightSource LightSource { get; set; }
        /// <summary>
        /// 接受光角度。
        /// </summary>
        public ColorCalculation.EnumAngle Angle { get; set; }

        /// <summary>
        /// 计算得结果
        /// </summary>
        public Dictionary<EnumColorAngle, Dictionary<string, string>> Result { get; set; }
    }
}
