// Stand-in for LibUsbDotNet.
namespace LibUsbDotNet.Main
{
    /// <summary>
    /// IN endpoint address.
    /// </summary>
    public enum ReadEndpointID : byte
    {
        Ep01 = 0x81
    }
}
