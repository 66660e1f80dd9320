// Stand-in for LibUsbDotNet.
namespace LibUsbDotNet.Main
{
    /// <summary>
    /// Result of a transfer.
    /// </summary>
    public enum ErrorCode
    {
        None = 0
    }
}
