/*
 * Runs a measurement and turns the replies into spectra in Result. InitPackages<T> resets Result
 * and the buffer, then sends the mode; byte 2 of each reply picks the path. Codes 0 to 2 carry the
 * whole spectrum as scaled 16-bit values across two or four 60-byte frames. Code 0x09 carries a
 * header, after which Handle requests records 0x10–0x13 (SCI) and 0x20–0x23 (SCE) one at a time
 * and decodes 32-bit floats after each fourth record. MeasureMode and _receiveLength carry state
 * across these round trips.
 */
using ProEntitys = Spectrophotometer.Entitys;
using Spectrophotometer.Cmd;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.CmdSerialPort
{
  public class PSendMeasure : SendMeasure
  {
    /// <summary>
    /// Holds the mode reported by the device; it decides how spectra are labelled and whether SCE
    /// records are requested after SCI.
    /// </summary>
    private EnumMeasureMode MeasureMode;
    /// <summary>
    /// Starts at one frame. Check raises it once the first frame shows a multi-frame reply, and it
    /// stays raised for later calls on this instance.
    /// </summary>
    private int _receiveLength = 60;
    public PSendMeasure(ProEntitys.DeviceInfo info) : base(info)
    {
    }

    override internal int ReceiveLength => _receiveLength;

    override internal int SendLength => 60;

    override internal bool Check(List<byte> buf)
    {
      if (buf.Count >= ReceiveLength && buf[0] == 0xbb && buf[1] == 0x1)
      {
        // A single-mode reply spans two frames, and byte 63 (byte 3 of the second frame) must be
        // 1. An SCI_SCE reply spans four frames, and byte 183 (byte 3 of the fourth frame) must be
        // 3.
        if (buf[2] == 0x00 || buf[2] == 0x01)
        {
          _receiveLength = 120;
          return buf.Count >= ReceiveLength && buf[63] == 0x01;
        }
        else if (buf[2] == 0x02)
        {
          _receiveLength = 240;
          return buf.Count >= ReceiveLength && buf[183] == 0x03;
        }
        else return true;
      }
      else return false;
    }

    override internal void Handle(byte[] buf)
    {
      switch (buf[2])
      {
        case 0x00:
        case 0x01:
        case 0x02:
          MeasureMode = buf[2] == 0x00 ? EnumMeasureMode.SCI :
                        buf[2] == 0x01 ? EnumMeasureMode.SCE :
                        EnumMeasureMode.SCI_SCE;
          // Each frame supplies 52 data bytes from its offset 6, giving 104 bytes for one mode and
          // 208 for both.
          if (buf[2] == 0 || buf[2] == 1)
          {
            ReceivedData.AddRange(buf.Skip(6).Take(52));
            ReceivedData.AddRange(buf.Skip(66).Take(52));
          }
          else if (buf[2] == 2)
          {
            ReceivedData.AddRange(buf.Skip(6).Take(52));
            ReceivedData.AddRange(buf.Skip(66).Take(52));
            ReceivedData.AddRange(buf.Skip(126).Take(52));
            ReceivedData.AddRange(buf.Skip(186).Take(52));
          }
          int start, num;

          // The device code fixes the range. Slot 0 of the 43-value array stands for 360 and each
          // slot adds 10, so a start of 400 lands at slot 4.
          switch (Info.DeviceCode)
          {
            case 0X06:
              Result.wave_start = 360;
              Result.wave_number = 39;
              Result.uv_mode = EnumUVMode.UV;
              start = 0;
              num = 39;
              break;
            case 0x108:
            case 0x109:
              Result.wave_start = 360;
              Result.wave_number = 43;
              Result.uv_mode = EnumUVMode.UV;
              start = 0;
              num = 43;
              break;
            default:
              Result.wave_start = 400;
              Result.wave_number = 31;
              Result.uv_mode = EnumUVMode.UV400;
              start = 4;
              num = 31;
              break;
          }
          byte[] res = ReceivedData.ToArray();
          float[] spectral = new float[43];
          for (int i = 0; i < num; i++)
            spectral[i + start] = BitConverter.ToUInt16(res, i * 2) * 0.01f;
          Result.spectrums.Add(new ProEntitys.Spectrum
          {
            measure_mode = MeasureMode == EnumMeasureMode.SCI_SCE ? EnumMeasureMode.SCI : MeasureMode,
            spectral_data = spectral
          });
          //如果是SCI_SCE模式，计算消光
          if (MeasureMode == EnumMeasureMode.SCI_SCE)
          {
            float[] ext = new float[43];
            for (int i = 0; i < num; i++)
              ext[i + start] = BitConverter.ToUInt16(res, res.Length / 2 + i * 2) * 0.01f;
            Result.spectrums.Add(new ProEntitys.Spectrum
            {
              measure_mode = EnumMeasureMode.SCE,
              spectral_data = ext
            });
          }
          break;
        case 0x09:
          ReceivedData.Clear();
          MeasureMode = buf[3] == 0 ? EnumMeasureMode.SCI : buf[3] == 1 ? EnumMeasureMode.SCE : EnumMeasureMode.SCI_SCE;
          // Byte 4 holds the start in tens, so 36 gives 360.
          Result.wave_start = buf[4] * 10;
          Result.wave_number = buf[5];
          if (Info.DeviceCode == 0x108 || Info.DeviceCode == 0x10a)
          {
            Result.uv_mode = buf[7] == 0 ? EnumUVMode.UV400 : EnumUVMode.UV;
            // If bytes 8 and 9 are both 0xff there is no value and the result is 0. Otherwise the
            // 16-bit value is kept as is below 100 and divided by 100 from 100 up, so both 8 and
            // 800 give 8.
            Result.caliber_size = (buf[8] & buf[9]) != 0xff ? BitConverter.ToInt16(buf, 8) / 100 < 1 ? BitConverter.ToInt16(buf, 8) : BitConverter.ToInt16(buf, 8) / 100 : 0;
            Result.temperature = BitConverter.ToSingle(buf, 10);
            Result.humidity = BitConverter.ToSingle(buf, 14);
          }
          //需要根据类型发送不同的查询数据指令
          if (MeasureMode == EnumMeasureMode.SCI || MeasureMode == EnumMeasureMode.SCI_SCE)
          {
            InitPackages(0x10);
          }
          else if (MeasureMode == EnumMeasureMode.SCE)
          {
            InitPackages(0x20);
          }
          break;

        // SCI数据/
        case 0x10:
          ReceivedData.AddRange(buf.Skip(6).Take(48));
          InitPackages(0x11);

          break;
        case 0x11:
          ReceivedData.AddRange(buf.Skip(6).Take(48));
          InitPackages(0x12);

          break;
        case 0x12:
          ReceivedData.AddRange(buf.Skip(6).Take(48));
          InitPackages(0x13);

          break;
        case 0x13:
          ReceivedData.AddRange(buf.Skip(6).Take(48));
          byte[] sciRes = ReceivedData.ToArray();
          // Cleared so that any SCE records that follow start from an empty buffer.
          ReceivedData.Clear();
          float[] sciSpectral = new float[43];
          // Four records give 192 bytes, enough for 48 floats, placed from slot (400 - 360) / 10 =
          // 4 when the start is 400.
          int sciStart = (Result.wave_start - 360) / 10;
          for (int i = 0; i < Result.wave_number; i++)
          {
            if (sciRes.Length > i * 4)
            {
              sciSpectral[sciStart + i] = BitConverter.ToSingle(sciRes, i * 4);
            }
          }
          Result.spectrums.Add(new ProEntitys.Spectrum
          {
            measure_mode = EnumMeasureMode.SCI,
            spectral_data = sciSpectral
          });
          // In SCI_SCE mode the SCE records are requested only after the SCI set is complete.
          if (MeasureMode == EnumMeasureMode.SCI_SCE) InitPackages(0x20);

          break;

        // SCE数据
        case 0x20:
          ReceivedData.AddRange(buf.Skip(6).Take(48));
          InitPackages(0x21);

          break;
        case 0x21:
          ReceivedData.AddRange(buf.Skip(6).Take(48));
          InitPackages(0x22);

          break;
        case 0x22:
          ReceivedData.AddRange(buf.Skip(6).Take(48));
          InitPackages(0x23);

          break;
        case 0x23:
          ReceivedData.AddRange(buf.Skip(6).Take(48));
          float[] sceSpectral = new float[43];
          byte[] sceRes = ReceivedData.ToArray();
          int sceStart = (Result.wave_start - 360) / 10;
          for (int i = 0; i < Result.wave_number; i++)
          {
            if (sceRes.Length > i * 4)
            {
              sceSpectral[sceStart + i] = BitConverter.ToSingle(sceRes, i * 4);
            }
          }
          Result.spectrums.Add(new ProEntitys.Spectrum
          {
            measure_mode = EnumMeasureMode.SCE,
            spectral_data = sceSpectral
          });

          break;
        default:
          // An unrecognised code ends the exchange as a failure.
          Success = false;
          ErrorCode = EnumErrorCode.ExeError;
          Message = "Measure Error";
          break;
      }
    }

    private void InitPackages(int record)
    {
      byte[] buf = new byte[SendLength];

      buf[0] = 0xbb;
      buf[1] = 0x01;
      buf[2] = (byte)record;
      buf[SendLength - 2] = 0xff;
      buf[SendLength - 1] = CmdHelper.Sum(buf);
      SendPackages.Add(buf);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="measureMode"></param>
    override internal void InitPackages<EnumMeasureMode>(EnumMeasureMode measureMode)
    {
      // Resetting here keeps spectra from an earlier measurement on this instance out of the new
      // result.
      Result = new ProEntitys.MeasureResult();
      ReceivedData.Clear();

      byte[] buf = new byte[SendLength];

      buf[0] = 0xbb;
      buf[1] = 0x01;
      buf[2] = (byte)Convert.ToInt32(measureMode);
      buf[SendLength - 2] = 0xff;
      buf[SendLength - 1] = CmdHelper.Sum(buf);
      SendPackages.Add(buf);
    }
  }
}
