// Stand-in for LibUsbDotNet.
namespace LibUsbDotNet.Info
{
    /// <summary>
    /// Base of the descriptor infos.
    /// </summary>
    public abstract class UsbBaseInfo
    {
    }
}
