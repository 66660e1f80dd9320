// Stand-in for LibUsbDotNet.
using System.IO;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    /// <summary>
    /// Sends bytes to the node.
    /// </summary>
    public class UsbEndpointWriter
    {
        readonly Stream stream;

        internal UsbEndpointWriter(Stream stream) { this.stream = stream; }

        /// <summary>
        /// Writes the whole buffer; a node has no write timeout, so timeout is not applied.
        /// </summary>
        public ErrorCode Write(byte[] buffer, int timeout, out int transferLength)
        {
            stream.Write(buffer, 0, buffer.Length);
            stream.Flush();
            transferLength = buffer.Length;
            return ErrorCode.None;
        }
    }
}
