namespace Spectrophotometer.Entitys {
    /// <summary>
    /// This is a reflectance curve together with a decimal offset.
    /// </summary>
    public class Reflectivitys {
        /// <summary>
        /// 补偿值
        /// </summary>
        public decimal OffsetValue { get; set; }
        /// <summary>
        /// 反射率
        /// </summary>
        public float[] Reflectivity { get; set; }
    }
}
