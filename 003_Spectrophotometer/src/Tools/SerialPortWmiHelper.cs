/*
 * Tracks which COM ports exist, using WMI. The constructor lists Plug and Play devices whose
 * captions contain "(COM" and records each port name, then starts two watchers that poll every 2
 * seconds for devices being created or removed. The handlers extract the name from the device's
 * caption and raise SerialPortAdded or SerialPortRemoved only when the shared existingPorts list
 * actually changes. Dispose stops both watchers.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace Spectrophotometer.Tools
{
  public class SerialPortWmiHelper
  {
    public event EventHandler<string> SerialPortAdded;
    public event EventHandler<string> SerialPortRemoved;

    private ManagementEventWatcher watcher = null;
    private ManagementEventWatcher insertWatcher = null;
    private List<string> existingPorts = null;
    public SerialPortWmiHelper()
    {
      existingPorts = new List<string>();
      ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%)%'");
      foreach (ManagementObject share in searcher.Get())
      {
        var item = share["Caption"];
        if (item != null)
        {
          string caption = item.ToString();
          // The name is the text between the last "(COM" and the last ")", so "USB Serial Device
          // (COM3)" yields "COM3".
          int caption_index = caption.LastIndexOf("(COM");
          if (caption_index != -1)
          {
            int split_index = caption.LastIndexOf(")");
            if (split_index != -1)
            {
              string deviceName = caption.Substring(caption_index + 1, split_index - caption_index - 1);
              if (!existingPorts.Contains(deviceName))
              {
                // Inserting at the front leaves the initial list in reverse order of discovery;
                // ports found later are appended to the end.
                existingPorts.Insert(0, deviceName);
              }
            }
          }
        }
      }
      // This query matches every Plug and Play device; DeviceAdded and DeviceRemoved drop captions
      // that lack "(COM".
      WqlEventQuery insertQuery = new WqlEventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_PnPEntity'");
      insertWatcher = new ManagementEventWatcher(insertQuery);
      insertWatcher.EventArrived += DeviceAdded;
      insertWatcher.Start();
      // 创建删除事件查询
      WqlEventQuery removeQuery = new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_PnPEntity'");

      // 创建事件监视器
      watcher = new ManagementEventWatcher(removeQuery);
      watcher.EventArrived += DeviceRemoved;
      watcher.Start();

    }

    private void DeviceAdded(object sender, EventArrivedEventArgs e)
    {
      // Raised on a WMI callback thread, not the thread that created this object, so
      // SerialPortAdded subscribers run there too.
      ManagementBaseObject instance = (ManagementBaseObject)e.NewEvent["TargetInstance"];
      var item = instance["Caption"];
      if (item != null)
      {
        string caption = item.ToString();
        int caption_index = caption.LastIndexOf("(COM");
        if (caption_index != -1)
        {
          int split_index = caption.LastIndexOf(")");
          if (split_index != -1)
          {
            string deviceName = caption.Substring(caption_index + 1, split_index - caption_index - 1);
            // The Contains check stops a port already listed, such as one the constructor found,
            // from being reported twice.
            if (!existingPorts.Contains(deviceName))
            {
              existingPorts.Add(deviceName);
              SerialPortAdded?.Invoke(this, deviceName);
            }
          }
        }
      }
    }

    private void DeviceRemoved(object sender, EventArrivedEventArgs e)
    {
      ManagementBaseObject instance = (ManagementBaseObject)e.NewEvent["TargetInstance"];
      var item = instance["Caption"];
      if (item != null)
      {
        string caption = item.ToString();
        int caption_index = caption.LastIndexOf("(COM");
        if (caption_index != -1)
        {
          int split_index = caption.LastIndexOf(")");
          if (split_index != -1)
          {
            string deviceName = caption.Substring(caption_index + 1, split_index - caption_index - 1);
            if (existingPorts.Contains(deviceName))
            {
              existingPorts.Remove(deviceName);
              SerialPortRemoved?.Invoke(this, deviceName);
            }
          }
        }
      }
    }

    public List<string> GetExistingPorts()
    {
      // Returns the live list rather than a copy, so callers see later additions and removals.
      return existingPorts;
    }

    /// <summary>
    /// The class does not implement IDisposable, so a using block will not call this. Setting the
    /// fields to null makes a second call do nothing.
    /// </summary>
    public void Dispose()
    {
      if (insertWatcher != null)
      {
        insertWatcher.Stop();
        insertWatcher.Dispose();
        insertWatcher = null;
      }
      if (watcher != null)
      {
        watcher.Stop();
        watcher.Dispose();
        watcher = null;
      }
    }
  }

}
