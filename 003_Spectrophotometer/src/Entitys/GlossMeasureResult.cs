namespace Spectrophotometer.Entitys {
    /// <summary>
    /// This holds corrected and raw gloss at each of the three geometries.
    /// </summary>
    public class GlossMeasureResult {
        /// <summary>
        /// 20度修正后的光泽度
        /// </summary>
        public float Gloss_20 { get; set; }
        /// <summary>
        /// 60度修正后的光泽度
        /// </summary>
        public float Gloss_60 { get; set; }
        /// <summary>
        /// 85度修正后的光泽度
        /// </summary>
        public float Gloss_85 { get; set; }
        /// <summary>
        /// 20度原始光泽度
        /// </summary>
        public float OriGloss_20 { get; set; }
        /// <summary>
        /// 60度原始光泽度
        /// </summary>
        public float OriGloss_60 { get; set; }
        /// <summary>
        /// 85度原始光泽度
        /// </summary>
        public float OriGloss_85 { get; set; }
    }
}
