/*
 * Lists the selectable illuminants as one enum; none of the members has an explicit value, so they
 * number from 0 in declaration order, and inserting a member shifts the value of every later one.
 */
namespace ColorCalculation
{
    /// <summary>
    /// 照明光源
    /// </summary>
    public enum EnumLightSource
    {
        /// <summary>
        /// 鎢絲燈的光源
        /// </summary>
        A,
        C,
        D50,
        D55,
        D65,
        D75,
        F1,
        F2,
        F3,
        F4,
        F5,
        F6,
        F7,
        F8,
        F9,
        F10,
        F11,
        F12,
        CWF,
        U30,
        DLF,
        NBF,
        TL83,
        TL84,
        U35,
        B,
        ID50,
        ID65,
        /// <summary>
        /// A Description attribute carries the hyphenated label that a C# identifier cannot hold;
        /// members without it have no such label.
        /// </summary>
        [System.ComponentModel.Description("LED-B1")]
        LED_B1,
        [System.ComponentModel.Description("LED-B2")]
        LED_B2,
        [System.ComponentModel.Description("LED-B3")]
        LED_B3,
        [System.ComponentModel.Description("LED-B4")]
        LED_B4,
        [System.ComponentModel.Description("LED-B5")]
        LED_B5,
        [System.ComponentModel.Description("LED-BH1")]
        LED_BH1,
        [System.ComponentModel.Description("LED-RGB1")]
        LED_RGB1,
        [System.ComponentModel.Description("LED-V1")]
        LED_V1,
        [System.ComponentModel.Description("LED-V2")]
        LED_V2,
        LEDT8G
    }
}
