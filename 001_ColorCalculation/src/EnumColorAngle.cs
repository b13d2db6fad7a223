namespace ColorCalculation
{
    /// <summary>
    /// 幾何條件
    /// </summary>
    public enum EnumColorAngle
    {
        /// <summary>
        /// 45°側 -15°
        /// </summary>
        [System.ComponentModel.Description("45as-15°")]
        Angle_45_n15,
        /// <summary>
        /// 45°側 15°
        /// </summary>
        [System.ComponentModel.Description("45as15°")]
        Angle_45_15,
        /// <summary>
        /// 45°側 25°
        /// </summary>
        [System.ComponentModel.Description("45as25°")]
        Angle_45_25,
        /// <summary>
        /// 45°側 45°
        /// </summary>
        [System.ComponentModel.Description("45as45°")]
        Angle_45_45,
        /// <summary>
        /// 45°側 75°
        /// </summary>
        [System.ComponentModel.Description("45as75°")]
        Angle_45_75,
        /// <summary>
        /// 45°側 110°
        /// </summary>
        [System.ComponentModel.Description("45as110°")]
        Angle_45_110,
        /// <summary>
        /// 15°側 -45°
        /// </summary>
        [System.ComponentModel.Description("15as-45°")]
        Angle_15_n45,
        /// <summary>
        /// 15°側 -30°
        /// </summary>
        [System.ComponentModel.Description("15as-30°")]
        Angle_15_n30,
        /// <summary>
        /// 15°側 -15°
        /// </summary>
        [System.ComponentModel.Description("15as-15°")]
        Angle_15_n15,
        /// <summary>
        /// 15°側 15°
        /// </summary>
        [System.ComponentModel.Description("15as15°")]
        Angle_15_15,
        /// <summary>
        /// 15°側 45°
        /// </summary>
        [System.ComponentModel.Description("15as45°")]
        Angle_15_45,
        /// <summary>
        /// 15°側 80°
        /// </summary>
        [System.ComponentModel.Description("15as80°")]
        Angle_15_80
    }
}
