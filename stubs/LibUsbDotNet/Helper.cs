// Stand-in for LibUsbDotNet.
using System;
using System.Runtime.InteropServices;

namespace LibUsbDotNet.Internal
{
    internal static class Helper
    {
        /// <summary>
        /// Copies count bytes from offset onto the layout of destination; the rest is left zero.
        /// </summary>
        internal static void BytesToObject(byte[] bytes, int offset, int count, object destination)
        {
            byte[] layout = new byte[Marshal.SizeOf(destination)];
            Array.Copy(bytes, offset, layout, 0, count);
            GCHandle handle = GCHandle.Alloc(layout, GCHandleType.Pinned);
            try { Marshal.PtrToStructure(handle.AddrOfPinnedObject(), destination); }
            finally { handle.Free(); }
        }
    }
}
