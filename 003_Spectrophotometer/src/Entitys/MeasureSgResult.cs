namespace Spectrophotometer.Entitys {
    /// <summary>
    /// This holds six near-specular reflectance values read at the -15° sampling angle; the first
    /// three are differences and the rest are single values.
    /// </summary>
    public class MeasureSgResult {
        /// <summary>
        /// 取样角度-15°(-15°角的相对光强求取的R(SG)值减去-45°角的相对光强求取的R(SG)值)
        /// </summary>
        public float Result15AsN45 { get; set; }
        /// <summary>
        /// 取样角度-15°(-15°角的相对光强求取的R(SG)值减去-30°角的相对光强求取的R(SG)值)
        /// </summary>
        public float Result15AsN30 { get; set; }
        /// <summary>
        /// 取样角度-15°(-15°角的相对光强求取的R(SG)值减去-15°角的相对光强求取的R(SG)值)
        /// </summary>
        public float Result15AsN15 { get; set; }
        /// <summary>
        /// 取样角度-15°(15°角的相对光强求取的R(SG)值)
        /// </summary>
        public float Result15As15 { get; set; }
        /// <summary>
        /// 取样角度-15°(45°角的相对光强求取的R(SG)值)
        /// </summary>
        public float Result15As45 { get; set; }
        /// <summary>
        /// 取样角度-15°(80°角的相对光强求取的R(SG)值)
        /// </summary>
        public float Result15As80 { get; set; }
    }
}
