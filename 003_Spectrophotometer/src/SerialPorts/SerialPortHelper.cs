/*
 * Manages one serial port for a device: it opens and closes the port, sends command packages,
 * waits for matching replies and turns unsolicited device messages into events. Bytes from the
 * DataReceived handler are appended to receiveDatas under olock. SendAndWaitForResponse polls that
 * buffer with the command's Check and cuts one reply off its head with CropBytes. While a command
 * runs, waitReply makes other SendCmd calls fail with Executing and stops the receive handler from
 * treating incoming bytes as clicks or pushed measurements.
 */
using Spectrophotometer.CmdSerialPort;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.SerialPorts.PCmd;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;

namespace Spectrophotometer.SerialPorts
{
    internal class SerialPortHelper
    {
        /// <summary>
        /// Close updates its IsConnected flag, and the events use its ConnectName.
        /// </summary>
        public DeviceInfo info;
        private System.IO.Ports.SerialPort serialPort;
        /// <summary>
        /// Measures the gap since the last received chunk; it is used to drop stale bytes.
        /// </summary>
        private readonly Stopwatch stopwatch_DataReceived = new Stopwatch();
        /// <summary>
        /// Shared between the receive handler and the sending thread. SendAndWaitForResponse and
        /// CropBytes only touch it while holding olock.
        /// </summary>
        private readonly List<byte> receiveDatas = new List<byte>();
        /// <summary>
        /// Set by SendCmd for the whole send loop and cleared in its finally block.
        /// </summary>
        private bool waitReply = false;
        private readonly Stopwatch stopwatch_WaitForResponse = new Stopwatch();
        private object olock = new object();

        public SerialPortHelper(DeviceInfo deviceInfo)
        {
            info = deviceInfo;
        }
        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        public bool Open(string portName, int baudRate)
        {
            try
            {
                // 8 data bits, no parity and the default single stop bit. The 500 ms write timeout
                // bounds a blocked Write, and a write timeout fails the command without a retry.
                serialPort = new System.IO.Ports.SerialPort(portName, baudRate, Parity.None, 8)
                {
                    ReadTimeout = 500,
                    WriteTimeout = 500,
                };
                serialPort.Open();
            }
            catch
            {
                // Close also marks the device disconnected and raises the change event if the
                // device had been connected.
                Close();
                return false;
            }
            // Handlers are attached only after a successful Open, so a failed Open leaves none
            // attached.
            serialPort.DataReceived += serialPort_DataReceived;
            serialPort.ErrorReceived += SerialPort_ErrorReceived;
            // Mono never raises DataReceived on Linux, so there a reader feeds the same handler
            // until the port is closed.
            var port = serialPort;
            if (Type.GetType("Mono.Runtime") != null)
                Task.Run(() => { try { while (port.IsOpen) { if (port.BytesToRead > 0) serialPort_DataReceived(port, null); else Thread.Sleep(5); } } catch { } });
            return true;
        }
        /// <summary>
        /// 串口是否已打开
        /// </summary>
        /// <returns></returns>
        public bool IsOpen()
        {
            return serialPort?.IsOpen ?? false;
        }
        /// <summary>
        /// 串口重连
        /// </summary>
        public void ReOpen()
        {
            try
            {
                // Errors here are swallowed; the connect event is raised only when Open returned
                // normally.
                if (serialPort.IsOpen) serialPort.Close();
                serialPort.Open();

                if (info != null)
                {
                    DeviceEventHandler.OnConnectChange(info.ConnectName, true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 串口关闭
        /// </summary>
        public void Close()
        {
            try
            {
                if (serialPort != null)
                {
                    serialPort.Close();
                    serialPort.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The wrapped exception is rethrown, but the finally block still runs first, so
                // the disconnected state and the event are applied either way.
                throw new Exception("Failed to close the serial port", ex);
            }
            finally
            {
                if (info != null)
                {
                    var isChanged = info.IsConnected;
                    info.IsConnected = false;
                    // The event fires only on a change from connected to disconnected, so repeated
                    // Close calls raise it at most once.
                    if (isChanged) DeviceEventHandler.OnConnectChange(info.ConnectName, false);
                }
            }
        }
        /// <summary>
        /// 串口发送数据（异步）
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public async Task SendCmd(Spectrophotometer.CmdType.CmdBase cmd)
        {
            // A command started while another one runs returns at once without sending, with
            // Success false and ErrorCode Executing.
            if (waitReply)
            {
                cmd.Success = false;
                cmd.ErrorCode = EnumErrorCode.Executing;
                cmd.Message = "Instruction execution in progress";

                return;
            }

            if (serialPort == null || !serialPort.IsOpen)
            {
                Close();
                cmd.Success = false;
                cmd.ErrorCode = EnumErrorCode.NotConnected;
                cmd.Message = "Serial port not opened or closed";
                return;
            }

            waitReply = true;
            try
            {
                await Task.Run(() =>
                {
                    // Each pass sends SendPackages[SendIndex]. Handle may append packages, so
                    // multi-package reads continue here until IsSend turns false or a failure
                    // clears Success.
                    while (cmd.IsSend && cmd.Success)
                    {
                        var data = cmd.SendPackages[cmd.SendIndex];
                        var responseBytes = SendAndWaitForResponse(cmd, data, cmd.Timeout, cmd.Attempt);
                        // A null reply means a timeout or a send error that is already recorded in
                        // cmd, and it ends the loop with that status kept.
                        if (responseBytes?.Length >= cmd.ReceiveLength)
                        {

                            cmd.SendIndex++;
                            cmd.Handle(responseBytes);
                        }
                        else
                        {
                            return;
                        }
                    }
                });
            }
            finally
            {
                // The flag is cleared even if the task throws, so later commands are not rejected
                // as Executing.
                waitReply = false;
            }
        }

        /// <summary>
        /// 串口发送数据，等待数据返回（内部使用）
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="data"></param>
        /// <param name="timeout"></param>
        /// <param name="attempt"></param>
        /// <returns></returns>
        private byte[] SendAndWaitForResponse(Spectrophotometer.CmdType.CmdBase cmd, byte[] data, int timeout = 6000, int attempt = 3)
        {
            if (serialPort == null || !serialPort.IsOpen)
            {
                Close();
                cmd.Success = false;
                cmd.ErrorCode = EnumErrorCode.NotConnected;
                cmd.Message = "Serial port not opened or closed";

                return null;
            }

            try
            {
                // Write errors are not retried; only a missing reply leads to another attempt
                // below.
                serialPort.Write(data, 0, data.Length);
            }
            catch (TimeoutException)
            {
                cmd.Success = false;
                cmd.ErrorCode = EnumErrorCode.Timeout;
                cmd.Message = "Communication timeout";

                return null;
            }
            catch (Exception)
            {
                cmd.Success = false;
                cmd.ErrorCode = EnumErrorCode.SendError;
                cmd.Message = "Send failure";

                return null;
            }
            // The wait is timed from the end of the write, so the write's own duration does not
            // count against timeout.
            stopwatch_WaitForResponse.Restart();
            do
            {
                // A busy loop with no delay, so it uses a full core while waiting. Check reads the
                // buffer while holding olock.
                lock (olock)
                {
                    // Check looks at the head of the shared buffer. Once it passes, exactly
                    // ReceiveLength bytes are removed and returned.
                    if (cmd.Check(receiveDatas)) return CropBytes(cmd);
                }

            } while (stopwatch_WaitForResponse.ElapsedMilliseconds <= timeout);
            stopwatch_WaitForResponse.Stop();

            // Each retry writes the same packet again and waits a full timeout. Example: timeout
            // 6000 and attempt 3 give up to three writes and about 18 seconds before Timeout is
            // reported.
            if (attempt > 1) return SendAndWaitForResponse(cmd, data, timeout, attempt - 1);
            else
            {
                cmd.Success = false;
                cmd.ErrorCode = EnumErrorCode.Timeout;
                cmd.Message = "Sending data timeout";
                return null;
            }
        }
        /// <summary>
        /// 根据命令的需求裁剪数据
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private byte[] CropBytes(Spectrophotometer.CmdType.CmdBase cmd)
        {
            List<byte> dataRegion = null;
            lock (olock)
            {
                // With fewer than ReceiveLength bytes buffered, nothing is removed and null is
                // returned. Surplus bytes stay in the buffer for the next reply.
                if (receiveDatas.Count >= cmd.ReceiveLength)
                {
                    dataRegion = receiveDatas.GetRange(0, cmd.ReceiveLength);
                    receiveDatas.RemoveRange(0, cmd.ReceiveLength);
                }
            }
            return dataRegion?.ToArray();
        }

        private void SerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Buffer overflow, overrun and parity errors close the port, which marks the device
            // disconnected; other serial errors are ignored.
            if (e.EventType == SerialError.RXOver || e.EventType == SerialError.Overrun || e.EventType == SerialError.RXParity)
            {
                Close();
            }
        }
        /// <summary>
        /// 接收数据（会将数据缓存到receiveDatas）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            System.IO.Ports.SerialPort sp = (System.IO.Ports.SerialPort)sender;
            int count = sp.BytesToRead;
            if (count > 0)
            {
                byte[] receiveBuf = new byte[count];
                sp.Read(receiveBuf, 0, count);
                lock (olock)
                {
                    // Example: a chunk arriving 1500 ms after the previous one discards all unread
                    // bytes before it is appended. On the first chunk the stopwatch has never run
                    // and reads 0, so nothing is cleared.
                    if (stopwatch_DataReceived.ElapsedMilliseconds > 1000) receiveDatas.Clear();//如果两次数据之间间隔较长，直接清空之前的数据
                    stopwatch_DataReceived.Restart();//重新记录

                    receiveDatas.AddRange(receiveBuf);  //将接收到的数据缓存到buffer链表中
                }
               
                // Only when no command is awaiting a reply are incoming bytes matched against the
                // two unsolicited messages, a device click or a pushed measurement.
                if (!waitReply)
                {
                    // Built with null info because only its Check, its ReceiveLength and the
                    // cropping are used here.
                    var cmd = new PReadDeviceClick(null);
                    var cmd_measure = new PSendMeasure(info);

                    if (cmd.Check(receiveDatas))
                    {
                        // The click event carries no measurement data.
                        if ( CropBytes(cmd).Length > 0) DeviceEventHandler.OnClick(info.ConnectName, null);   
                    }
                    else if (cmd_measure.Check(receiveDatas))
                    {
                        var responseBytes = CropBytes(cmd_measure);
                        if (responseBytes?.Length >= cmd_measure.ReceiveLength)
                        {
                            // The pushed head is decoded first. SendCmd then runs the command's
                            // remaining packages through the normal send loop, and OnClick
                            // receives the result only when it holds at least one spectrum.
                            cmd_measure.Handle(responseBytes);
                            await SendCmd(cmd_measure);

                            var measureResult = cmd_measure.Result;
                            if (measureResult.spectrums.Count > 0) DeviceEventHandler.OnClick(info.ConnectName, measureResult);
                        }
                    }
                }
            }
        }






    }
}
