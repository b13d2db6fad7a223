namespace Spectrophotometer.Entitys {
    /// <summary>
    /// Two sets of readings are kept, one per calibration order: white then black, and black then
    /// white.
    /// </summary>
    public class HazeStandardizeRawData {
        /// <summary>
        /// 先校白后校黑的主探测器信号值
        /// </summary>
        public float MainSingal1 { get; set; }
        /// <summary>
        /// 先校白后校黑的副探测器信号值
        /// </summary>
        public float AuxiliarySignal1 { get; set; }
        /// <summary>
        /// 先校白后校黑的主探测器暗电流
        /// </summary>
        public float MainDarkCurrent1 { get; set; }
        /// <summary>
        /// 先校白后校黑的副探测器暗电流
        /// </summary>
        public float AuxiliaryDarkCurrent1 { get; set; }
        /// <summary>
        /// 先校黑后校白的主探测器信号值
        /// </summary>
        public float MainSingal2 { get; set; }
        /// <summary>
        /// 先校黑后校白的副探测器信号值
        /// </summary>
        public float AuxiliarySignal2 { get; set; }
        /// <summary>
        /// 先校黑后校白的主探测器暗电流
        /// </summary>
        public float MainDarkCurrent2 { get; set; }
        /// <summary>
        /// 先校黑后校白的副探测器暗电流
        /// </summary>
        public float AuxiliaryDarkCurrent2 { get; set; }
    }
}
