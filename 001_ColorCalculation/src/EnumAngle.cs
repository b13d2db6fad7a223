namespace ColorCalculation
{
    /// <summary>
    /// 觀測角度
    /// </summary>
    public enum EnumAngle
    {
        /// <summary>
        /// 2度觀測者
        /// </summary>
        [System.ComponentModel.Description("2°")]
        TwoDegree = 2,
        /// <summary>
        /// 10度觀測者
        /// </summary>
        [System.ComponentModel.Description("10°")]
        TenDegree = 10
    }
}
