// Stand-in for LibUsbDotNet.
using System.Runtime.InteropServices;

namespace LibUsbDotNet.Descriptors
{
    /// <summary>
    /// The 7-byte endpoint descriptor of USB 2.0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UsbEndpointDescriptor
    {
        /// <summary>
        /// Size of the descriptor in bytes.
        /// </summary>
        public static readonly int Size = Marshal.SizeOf(typeof(UsbEndpointDescriptor));

        public byte Length;
        public byte DescriptorType;
        public byte EndpointID;
        public byte Attributes;
        public ushort MaxPacketSize;
        public byte Interval;

        public override string ToString()
        {
            return $"Length:{Length} DescriptorType:{DescriptorType} EndpointID:{EndpointID} Attributes:{Attributes} MaxPacketSize:{MaxPacketSize} Interval:{Interval}";
        }
    }
}
