// Stand-in for LibUsbDotNet.
using LibUsbDotNet.Main;

namespace LibUsbDotNet.LibUsb
{
    /// <summary>
    /// Registry of a node named lp* in the device folder.
    /// </summary>
    public class LibUsbRegistry : UsbRegistry
    {
        internal LibUsbRegistry(string path) { FullName = path; }
    }
}
