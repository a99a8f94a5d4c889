// Stand-in for System.IO.Ports.SerialPort under Mono, whose own port never raises DataReceived.
// It wraps Mono's port, with only the members Form1 calls, and adds that event: while the port is
// open, one thread raises DataReceived whenever bytes wait to be read, one call at a time.
extern alias mono;

using System.ComponentModel;
using System.Reflection;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        private mono::System.IO.Ports.SerialPort port = new mono::System.IO.Ports.SerialPort();
        private Thread eventThread = null;
        private volatile bool open = false;

        public event SerialDataReceivedEventHandler DataReceived;

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public int BaudRate
        {
            get { return port.BaudRate; }
            set { port.BaudRate = value; }
        }

        public string PortName
        {
            get { return port.PortName; }
            set { port.PortName = value; }
        }

        public int ReadTimeout
        {
            get { return port.ReadTimeout; }
            set { port.ReadTimeout = value; }
        }

        public int BytesToRead
        {
            get { return port.BytesToRead; }
        }

        public void Open()
        {
            port.Open();
            open = true;
            eventThread = new Thread(RaiseDataReceived);
            eventThread.IsBackground = true;
            eventThread.Start();
        }

        public void Close()
        {
            // The event thread ends before the port closes, so a handler still reading finishes.
            open = false;
            if (eventThread != null && eventThread != Thread.CurrentThread)
                eventThread.Join();
            eventThread = null;
            port.Close();
        }

        public void Write(string text)
        {
            port.Write(text);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return port.Read(buffer, offset, count);
        }

        private void RaiseDataReceived()
        {
            SerialDataReceivedEventArgs e = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);

            while (open)
            {
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null && port.BytesToRead > 0)
                    handler(this, e);
                else
                    Thread.Sleep(10);
            }
        }
    }
}
