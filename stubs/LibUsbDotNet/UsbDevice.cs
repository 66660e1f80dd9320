// Stand-in for LibUsbDotNet.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LibUsbDotNet.LibUsb;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    /// <summary>
    /// An opened node: the writer and the reader each get a stream of their own.
    /// </summary>
    public class UsbDevice
    {
        readonly string path;
        FileStream output, input;

        internal UsbDevice(string path) { this.path = path; }

        /// <summary>
        /// One registry per lp* node of the folder LIBUSB_DEVICE_DIR (default /dev/usb), ordered by name.
        /// </summary>
        public static List<UsbRegistry> AllLibUsbDevices
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("LIBUSB_DEVICE_DIR") ?? "/dev/usb";
                if (!Directory.Exists(dir)) return new List<UsbRegistry>();
                return Directory.GetFiles(dir, "lp*").OrderBy(f => f, StringComparer.Ordinal)
                    .Select(f => (UsbRegistry)new LibUsbRegistry(f)).ToList();
            }
        }

        /// <summary>
        /// Opens the node for writing.
        /// </summary>
        public UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID)
        {
            output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            return new UsbEndpointWriter(output);
        }

        /// <summary>
        /// Opens the node for reading.
        /// </summary>
        public UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID)
        {
            input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            return new UsbEndpointReader(input);
        }

        /// <summary>
        /// Closes both streams.
        /// </summary>
        public void Close()
        {
            output?.Dispose();
            input?.Dispose();
        }
    }
}
