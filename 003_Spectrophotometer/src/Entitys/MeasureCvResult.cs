namespace Spectrophotometer.Entitys {
    /// <summary>
    /// This holds six colour stability values read at the -15° sampling angle, each against a
    /// different reference angle.
    /// </summary>
    public class MeasureCvResult {
        /// <summary>
        /// 取样角度-15°(-15°角的环境光减去-45°角的环境光值)
        /// </summary>
        public float Result15AsN45 { get; set; }
        /// <summary>
        /// 取样角度-15°(-15°角的环境光减去-30°角的环境光值
        /// </summary>
        public float Result15AsN30 { get; set; }
        /// <summary>
        /// 取样角度-15°(-15°角的环境光减去15°角的环境光值)
        /// </summary>
        public float Result15AsN15 { get; set; }
        /// <summary>
        /// 取样角度-15°(镜面反射光(GD)减去15°角的环境光值)
        /// </summary>
        public float Result15As15 { get; set; }
        /// <summary>
        /// 取样角度-15°(镜面反射光(GD)减去45°角的环境光值)
        /// </summary>
        public float Result15As45 { get; set; }
        /// <summary>
        /// 取样角度-15°(镜面反射光(GD)减去80°角的环境光值)
        /// </summary>
        public float Result15As80 { get; set; }
    }
}
