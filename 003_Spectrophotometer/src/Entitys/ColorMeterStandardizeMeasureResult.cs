namespace Spectrophotometer.Entitys {
    /// <summary>
    /// These are channel intensities from a colour meter standardise measurement, along with the X,
    /// Y and Z values.
    /// </summary>
    public class ColorMeterStandardizeMeasureResult {
        /// <summary>
        /// 1通道光强
        /// X
        /// SCI_SCI 不足685nm处用0补齐
        /// </summary>
        public float CH1 { get; set; }
        /// <summary>
        /// 2通道光强
        /// Y
        /// SCI_SCI 不足685nm处用0补齐
        /// </summary>
        public float CH2 { get; set; }
        /// <summary>
        /// 3通道光强
        /// Z
        /// SCI_SCI 不足685nm处用0补齐
        /// </summary>
        public float CH3 { get; set; }
        /// <summary>
        /// 4通道光强
        /// SCI_SCI 不足685nm处用0补齐
        /// </summary>
        public float CH4 { get; set; }
        /// <summary>
        /// 5通道光强
        /// SCI_SCI 不足685nm处用0补齐
        /// </summary>
        public float CH5 { get; set; }
        /// <summary>
        /// 6通道光强
        /// SCI_SCI 不足685nm处用0补齐
        /// </summary>
        public float CH6 { get; set; }
        /// <summary>
        /// 7通道光强
        /// SCI_SCI 不足685nm处用0补齐
        /// </summary>
        public float CH7 { get; set; }
        /// <summary>
        /// 8通道光强
        /// SCI_SCI 不足685nm处用0补齐
        /// </summary>
        public float CH8 { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }
}
