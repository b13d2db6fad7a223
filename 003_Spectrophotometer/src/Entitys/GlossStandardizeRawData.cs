namespace Spectrophotometer.Entitys {
    /// <summary>
    /// These are raw gloss detector counts, with main and auxiliary channels at 20°, 60° and 85°.
    /// </summary>
    public class GlossStandardizeRawData {
        /// <summary>
        /// 主探测器暗电流Dark Current(20度)
        /// </summary>
        public int MainDarkCurrent_20 { get; set; }
        /// <summary>
        /// 主探测器暗电流Dark Current(60度)
        /// </summary>
        public int MainDarkCurrent_60 { get; set; }
        /// <summary>
        /// 主探测器暗电流Dark Current(85度)
        /// </summary>
        public int MainDarkCurrent_85 { get; set; }
        /// <summary>
        /// 副探测器暗电流Dark Current(20度)
        /// </summary>
        public int AuxDarkCurrent_20 { get; set; }
        /// <summary>
        /// 副探测器暗电流Dark Current(60度)
        /// </summary>
        public int AuxDarkCurrent_60 { get; set; }
        /// <summary>
        /// 副探测器暗电流Dark Current(85度)
        /// </summary>
        public int AuxDarkCurrent_85 { get; set; }
        /// <summary>
        /// 主探测器信号(20度) 
        /// </summary>
        public int MainSignal_20 { get; set; }
        /// <summary>
        /// 主探测器信号(60度) 
        /// </summary>
        public int MainSignal_60 { get; set; }
        /// <summary>
        /// 主探测器信号(85度) 
        /// </summary>
        public int MainSignal_85 { get; set; }
        /// <summary>
        /// 副探测器信号(20度) 
        /// </summary>
        public int AuxSignal_20 { get; set; }
        /// <summary>
        /// 副探测器信号(60度) 
        /// </summary>
        public int AuxSignal_60 { get; set; }
        /// <summary>
        /// 副探测器信号(85度)
        /// </summary>
        public int AuxSignal_85 { get; set; }
    }
}
