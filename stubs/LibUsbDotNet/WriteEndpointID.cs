// Stand-in for LibUsbDotNet.
namespace LibUsbDotNet.Main
{
    /// <summary>
    /// OUT endpoint address.
    /// </summary>
    public enum WriteEndpointID : byte
    {
        Ep01 = 0x01
    }
}
