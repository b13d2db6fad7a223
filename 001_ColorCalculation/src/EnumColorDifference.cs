namespace ColorCalculation
{
    /// <summary>
    /// 色差
    /// </summary>
    public enum EnumColorDifference
    {
        /// <summary>
        /// CIE1976，色差
        /// </summary>
        [System.ComponentModel.Description("dE*ab")]
        dEab = 1,    //CIE1976
        /// <summary>
        /// CIE1976，色彩飽和度及色度差
        /// </summary>
        [System.ComponentModel.Description("dE*ch")]
        dEch = 2,    //CIE1976
        /// <summary>
        /// CIE1976，色差
        /// </summary>
        [System.ComponentModel.Description("dE*uv")]
        dEuv = 3,    //CIE1976
        /// <summary>
        /// CIE1994，色差
        /// </summary>
        [System.ComponentModel.Description("dE*94")]
        dE94 = 4,    //CIE1994
        /// <summary>
        /// CIE2000，色差
        /// </summary>
        [System.ComponentModel.Description("dE*00")]
        dE00 = 5,    //CIE2000
        /// <summary>
        /// dE: CMC
        /// </summary>
        [System.ComponentModel.Description("dEcmc")]
        dEcmc = 6,   //CMC
        /// <summary>
        /// dE: Hunter，1948
        /// </summary>
        [System.ComponentModel.Description("dEab(Hunter)")]
        dEHunter = 7,//Hunter
        /// <summary>
        /// dE*P 受色者校正後最佳色差
        /// </summary>
        [System.ComponentModel.Description("dE*P")]
        dEP = 8, // dE*P 受色者校正後最佳色差
        /// <summary>
        /// dE*C 客觀色差
        /// </summary>
        [System.ComponentModel.Description("dE*C")]
        dEC = 9  // dE*C 客觀色差
    }
}
