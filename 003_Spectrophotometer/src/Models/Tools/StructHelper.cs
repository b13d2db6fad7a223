/*
 * Converts between a marshalable struct and its raw bytes by copying through a temporary unmanaged
 * buffer sized by Marshal.SizeOf.
 */
using System;
using System.Runtime.InteropServices;

namespace Spectrophotometer.Models.Tools
{
  public class StructHelper
  {
    /// <summary>
    /// struct结构体转byte数组
    /// </summary>
    /// <param name="structObj">要转换的结构体</param>
    /// <returns>转换后的byte数组</returns>
    public static byte[] StructToBytes(object structObj)
    {
      int len = Marshal.SizeOf(structObj);
      byte[] bytes = new byte[len];
      IntPtr ptr = Marshal.AllocHGlobal(len);
      Marshal.StructureToPtr(structObj, ptr, false);
      Marshal.Copy(ptr, bytes, 0, len);
      Marshal.FreeHGlobal(ptr);
      return bytes;
    }

    /// <summary>
    /// byte数组转struct结构体
    /// </summary>
    /// <param name="bytes">byte数组</param>
    /// <param name="type">结构体类型</param>
    /// <returns>转换后的结构体</returns>
    public static object BytesToStuct(byte[] bytes, Type type)
    {
      //得到结构体的大小
      int size = Marshal.SizeOf(type);
      //byte数组长度小于结构体的大小
      if (size > bytes.Length)
      {
        // A direct cast of this null to a struct type throws, which is why PReadDeviceInfo checks
        // the byte count first. Bytes beyond the struct size are ignored.
        return null;
      }
      //分配结构体大小的内存空间
      IntPtr ptr = Marshal.AllocHGlobal(size);
      //将byte数组拷贝到分配好的内存空间
      Marshal.Copy(bytes, 0, ptr, size);
      //将内存空间转换为目标结构体
      object obj = Marshal.PtrToStructure(ptr, type);
      //释放内存空间
      Marshal.FreeHGlobal(ptr);
      //返回结构体
      return obj;
    }
  }
}
