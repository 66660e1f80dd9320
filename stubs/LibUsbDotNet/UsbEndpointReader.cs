// Stand-in for LibUsbDotNet.
using System;
using System.IO;
using System.Threading;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    /// <summary>
    /// Takes the printer's replies from the node.
    /// </summary>
    public class UsbEndpointReader
    {
        readonly Stream stream;
        volatile bool enabled;

        internal UsbEndpointReader(Stream stream) { this.stream = stream; }

        /// <summary>
        /// Raised for each chunk read while DataReceivedEnabled is true.
        /// </summary>
        public event EventHandler<EndpointDataEventArgs> DataReceived;

        /// <summary>
        /// True starts a background thread that reads the node; false stops it.
        /// </summary>
        public bool DataReceivedEnabled
        {
            get { return enabled; }
            set
            {
                bool start = value && !enabled;
                enabled = value;
                if (start) new Thread(Read) { IsBackground = true }.Start();
            }
        }

        void Read()
        {
            byte[] buffer = new byte[4096];
            int count;
            try
            {
                while (enabled && (count = stream.Read(buffer, 0, buffer.Length)) > 0)
                    if (enabled) DataReceived?.Invoke(this, new EndpointDataEventArgs(buffer, count));
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }
    }
}
