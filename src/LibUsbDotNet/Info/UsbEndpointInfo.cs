using System;
using LibUsbDotNet.Descriptors;
using LibUsbDotNet.Internal;

namespace LibUsbDotNet.Info
{
    /// <summary>
    /// Represents an endpoint info.
    /// </summary>
    public class UsbEndpointInfo : UsbBaseInfo
    {
        #region Constructors
        internal UsbEndpointInfo(byte[] descriptor)
        {
            mUsbEndpointDescriptor = new UsbEndpointDescriptor();
            // Copies no more than Size bytes, and fewer if the length byte descriptor[0] is
            // smaller. For example, descriptor[0] = 9 with Size = 7 reads 7 bytes. An empty array
            // throws.
            Helper.BytesToObject(descriptor, 0, Math.Min(UsbEndpointDescriptor.Size, descriptor[0]), mUsbEndpointDescriptor);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The endpoint descriptor.
        /// </summary>
        public UsbEndpointDescriptor Descriptor
        {
            get { return mUsbEndpointDescriptor; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Converts the current info to a string.
        /// </summary>
        /// <returns>The value of the descriptor.</returns>
        public override string ToString()
        {
            return Descriptor.ToString();
        }
        #endregion

        #region Private Data

        #region Private Variables
        internal UsbEndpointDescriptor mUsbEndpointDescriptor;
        #endregion

        #endregion
    }
}
