/*
 * Holds platinum-cobalt factors as a marshalable structure: four flag and count bytes, two inline
 * 30-float lists, then five float coefficients. Marshaling follows the fields in declaration
 * order, so with default packing the layout is 4 + 120 + 120 + 20 = 264 bytes. The
 * DebuggerBrowsable attributes hide the backing fields, so a debugger shows each value once,
 * through its property.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
  public struct StructPlatinumCobaltFactor
  {
    /// <summary>
    /// 标志位
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte _flag1;

    /// <summary>
    /// Properties like this one add no logic, but reordering or retyping the private fields changes
    /// the marshaled layout.
    /// </summary>
    public byte flag1
    {
      get { return _flag1; }
      set { _flag1 = value; }
    }

    /// <summary>
    /// 标志位2
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte _flag2;

    public byte flag2
    {
      get { return _flag2; }
      set { _flag2 = value; }
    }

    /// <summary>
    /// PAR模式
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte par;

    public byte PAR
    {
      get { return par; }
      set { par = value; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte num;
    /// <summary>
    /// 参数数量
    /// </summary>
    public byte Num
    {
      get { return num; }
      set { num = value; }
    }

    /// <summary>
    /// 现用标准铂钴色A值底泡的吸收系数(30值列表)
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
    public float[] PT_CO_STD;

    /// <summary>
    /// 现用标准铂钴色列表值(30值列表)
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
    public float[] PT_CO_CS;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    //现用标准铂钴色A值底泡的吸收系数参数
    private float a;

    /// <summary>
    /// 现用标准铂钴色A值底泡的吸收系数参数
    /// </summary>
    public float A { get => a; set => a = value; }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private float b;
    /// <summary>
    /// 校正系数
    /// </summary>
    public float B { get => b; set => b = value; }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private float c;
    /// <summary>
    /// 校正系数
    /// </summary>
    public float C { get => c; set => c = value; }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private float d;
    /// <summary>
    /// 测试时采用的铂钴系数校正系数
    /// </summary>
    public float D { get => d; set => d = value; }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private float e;
    /// <summary>
    /// 校正系数
    /// </summary>
    public float E { get => e; set => e = value; }
  }
}
