// Stand-in for LibUsbDotNet.
using System;

namespace LibUsbDotNet.Main
{
    /// <summary>
    /// One chunk read from the node: the first Count bytes of Buffer.
    /// </summary>
    public class EndpointDataEventArgs : EventArgs
    {
        internal EndpointDataEventArgs(byte[] buffer, int count)
        {
            Buffer = buffer;
            Count = count;
        }

        /// <summary>
        /// Read buffer.
        /// </summary>
        public byte[] Buffer { get; private set; }

        /// <summary>
        /// Bytes read into Buffer.
        /// </summary>
        public int Count { get; private set; }
    }
}
