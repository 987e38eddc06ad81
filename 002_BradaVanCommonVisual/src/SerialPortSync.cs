/*
 * Wraps a serial port so that received bytes and pin changes reach subscribers either on the
 * thread that built the object or directly on the port's event thread. The constructor hooks the
 * base DataReceived and PinChanged events. Each handler checks the sync flag and, when the call
 * must cross threads, posts it through a hidden control with BeginInvoke. Both paths end in a
 * helper that raises the public event and logs any exception a subscriber throws.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using BradaVan.Global.Tools;

namespace BradaVan.Common.Visual
{
    /// <summary>
    /// 同步接收和事件回传的串口类
    /// </summary>
    public class SerialPortSync : SerialPort
    {
        /// <summary>
        /// Tag passed to Log.WriteException so that logged subscriber errors show where they came
        /// from.
        /// </summary>
        private static string ls = "SerialPortSync";
        public delegate void ComPortEventDelegate(byte[] data, int size);  //定义事件回传委托
        public event ComPortEventDelegate DataReceivedSync = null;    //接收数据事件
        public event SerialPinChangedEventHandler PinChangedSync = null;//线路事件翻转
        private delegate void GetReceiverDataInvoker(byte[] data, int size);
        private GetReceiverDataInvoker _syncDataEvent;
        private SerialPinChangedEventHandler _syncPinChangedEvent;
        /// <summary>
        /// Hidden control whose window handle ties marshalled calls to the thread that ran the
        /// constructor.
        /// </summary>
        private Control _control;

        private bool _sync;
        public SerialPortSync() : this(true) { }  //默认为同步模式

        /// <summary>
        /// 构造函数:同步模式或异步模式
        /// </summary>
        /// <param name="sync">sync:异步或同步</param>
        public SerialPortSync(bool sync)
        {
            this._sync = sync;
            _control = new Control();
            // Forces the window handle into being now, on the constructing thread, so that later
            // BeginInvoke calls have a thread to post to.
            _control.CreateControl();
            _syncDataEvent = GetReceiverData;
            _syncPinChangedEvent = PinChangedEvent;
            DataReceived += SerialPortSync_DataReceived;
            PinChanged += SerialPortSync_PinChanged;
        }

        private void SerialPortSync_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            // With sync off, subscribers run on the serial port's own event thread.
            if (_sync)
            {
                if (_control.InvokeRequired)
                {
                    _control.BeginInvoke(_syncPinChangedEvent, sender, e);
                }
                else
                {
                    PinChangedEvent(sender, e);
                }
            }
            else
            {
                PinChangedEvent(sender, e);
            }
        }

        private void PinChangedEvent(object sender, SerialPinChangedEventArgs e)
        {
            if (PinChangedSync != null)
            {
                try
                {
                    PinChangedSync(sender, e);
                }
                catch (Exception exception)
                {
                    // The exception stops here, so a failing subscriber does not propagate into
                    // the thread that raised the event.
                    Log.WriteException(ls, exception);
                }
            }
        }

        private void GetReceiverData(byte[] data, int size)
        {
            if (DataReceivedSync != null)
            {
                try
                {
                    DataReceivedSync(data, size);
                }
                catch (Exception exception)
                {
                    Log.WriteException(ls, exception);
                }
            }
        }

        //接收数据事件
        private void SerialPortSync_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Takes the bytes waiting at this moment into a new buffer; when none are waiting,
            // subscribers get an empty array and a size of 0.
            int bytes = BytesToRead;
            byte[] buffer = new byte[bytes];
            Read(buffer, 0, bytes);
            //线程同步
            if (_sync)
            {
                if (_control.InvokeRequired)
                {
                    // BeginInvoke queues the report to the control's thread without blocking this
                    // serial event thread; each report carries its own buffer.
                    _control.BeginInvoke(_syncDataEvent, buffer, bytes);
                }
                else
                {
                    GetReceiverData(buffer, bytes);
                }
            }
            else
            {
                GetReceiverData(buffer, bytes);
            }
        }
    }
}
