using LibUsbDotNet.Main;
using System.IO.Ports;

namespace SolbeTro
{
    /// <summary>
    /// 印表機事件物件類別：回傳物件可存取通訊埠接收資料
    /// </summary>

    public interface IPrinter_Event
    {
        /// <summary>
        /// 等待序列埠接收事件(Auto Get Value Way)
        /// </summary>
        /// <param name="sender"> 序列埠 </param>

        void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e);

        /// <summary>
        /// 等待USB端接收事件(Auto Get Value Way)
        /// </summary>
        /// <param name="sender"> USB端 </param>
        void USB_Read_DataReceived(object sender, EndpointDataEventArgs e);
    }
}
