/*
 * Byte helpers for framing. SubPackage splits payloads into chunks, Sum computes the frame
 * checksum, and the string methods convert between text and fixed-length, zero-terminated byte
 * fields; Unix-time conversion is also included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.Models.Tools
{
  public class CmdHelper
  {
    public static void SubPackage(int size, byte[] bytes, out List<byte[]> packages)
    {
      packages = new List<byte[]>();

      int dataSize = bytes.Length;
      // For example, 120 bytes with a size of 50 give chunks of 50, 50 and 20. Data shorter than
      // size, or empty, is added whole as one package: the same array, not a copy.
      int packageNum = dataSize / size;
      // 判断是否平均分包
      if (packageNum > 0)
      {
        int left = dataSize % size;

        packageNum = left > 0 ? packageNum + 1 : packageNum;
        for (int i = 0; i < packageNum; i++)
        {
          byte[] subData;
          if (packageNum - 1 == i && left != 0)
            subData = new byte[left];
          else
            subData = new byte[size];

          Array.Copy(bytes, i * size, subData, 0, packageNum - 1 == i && left != 0 ? left : size);

          packages.Add(subData);
        }
      }
      else
      {
        packages.Add(bytes);
      }
    }

    public static byte Sum(byte[] buf)
    {
      byte res = 0;
      for (int i = 0; i < buf.Length; i++)
      {
        // The last byte is skipped because it is the checksum slot. Byte addition wraps, so 0xaa +
        // 0x0a + 0xff gives 0xb3.
        if (i == buf.Length - 1)
        {
          break;
        }
        res += buf[i];
      }
      return res;
    }

    public static string Bytes2String(byte[] duf)
    {
      if (duf == null) return string.Empty;
      // 查找byte值为0的位置
      int index = duf.ToList().FindIndex(i => i == 0);
      // A zero at index 0 (leading zero) and no zero byte at all (index -1) both give an empty
      // string.
      if (index > 0)
      {
        byte[] subDuf = new byte[index];
        Array.Copy(duf, subDuf, index);
        return Encoding.UTF8.GetString(subDuf);
      }
      else
      {
        return string.Empty;
      }
    }

    public static byte[] String2Bytes(string content, int len, string encoding = "utf-8")
    {
      // The result is always exactly len bytes, zero-padded when the text is shorter.
      byte[] res = new byte[len];
      var buf = Encoding.GetEncoding(encoding).GetBytes(SubstringByte(content, len));
      buf.Take(len).ToArray().CopyTo(res, 0);
      return res;
    }

    public static string SubstringByte(string text, int length)
    {
      string res = text;
      // The length is measured with Encoding.Default here, even when String2Bytes encodes with a
      // different encoding.
      byte[] bytes = Encoding.Default.GetBytes(text);
      if (bytes.Length > length)
      {
        var start = length / 2;
        var end = length;
        start = start > text.Length ? text.Length : start;
        end = end > text.Length ? text.Length : end;
        // Binary search for the longest prefix that fits in length bytes. For 20 ASCII characters
        // and a length of 10, start climbs 5, 7, 8, 9 while end stays at 10.
        while (start < end - 1)
        {
          var mid = (start + end) / 2;
          if (Encoding.Default.GetBytes(text.Substring(0, mid)).Length > length)
          {
            end = mid;
          }
          else
          {
            start = mid;
          }
        }
        var buff = Encoding.Default.GetBytes(text.Substring(0, end));

        // The "..." is added after the fit, so the result can run past length; String2Bytes trims
        // it back with Take.
        if (buff.Length == length)
        {
          res = text.Substring(0, end) + "...";
        }
        else
        {
          res = text.Substring(0, start) + "...";
        }
      }
      return res;
    }

    /// <summary>
    /// 将DateTime时间格式转换为Unix时间戳格式
    /// </summary>
    /// <param name="time"> DateTime时间格式</param>
    /// <returns>Unix时间戳格式</returns>
    public static int ConvertDateTimeInt(System.DateTime time)
    {
      DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
      // The cast to int truncates fractional seconds.
      return (int)(time - startTime).TotalSeconds;
    }

    /// <summary>
    /// 将Unix时间戳格式转换为DateTime时间格式
    /// </summary>
    /// <param name="d">Unix时间戳格式</param>
    /// <returns>DateTime时间格式</returns>   
    public static DateTime ConvertIntDateTime(double d)
    {
      DateTime time = DateTime.MinValue;
      DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
      time = startTime.AddSeconds(d);
      return time;
    }
  }
}
