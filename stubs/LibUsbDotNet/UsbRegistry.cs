// Stand-in for LibUsbDotNet.
using System.IO;

namespace LibUsbDotNet.Main
{
    /// <summary>
    /// One printer node that can be opened.
    /// </summary>
    public abstract class UsbRegistry
    {
        /// <summary>
        /// Path of the node.
        /// </summary>
        public string FullName { get; protected set; }

        /// <summary>
        /// Opens the node; false when it is gone.
        /// </summary>
        public bool Open(out UsbDevice device)
        {
            device = File.Exists(FullName) ? new UsbDevice(FullName) : null;
            return device != null;
        }
    }
}
