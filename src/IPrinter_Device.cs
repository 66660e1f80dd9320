using LibUsbDotNet;
using LibUsbDotNet.Main;
using System.Windows.Forms;
using System.IO.Ports;

namespace SolbeTro
{
    /// <summary>
    /// 印表機物件類別：回傳物件可存取通訊埠及印表機功能
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("174AAD00-2B2C-4abd-B0B7-C9A7D965C95B")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]

    public interface IPrinter_Device
    {
        /// <summary>
        /// 列舉USB通訊埠
        /// </summary>
        string[] UsbList { get; }
        /// <summary>
        /// 列舉序列通訊埠
        /// </summary>
        string[] SerialPortList { get; }
        /// <summary>
        /// 印表機圖像功能物件
        /// </summary>
        Printer_Image Printer_Image { get; set; }
        /// <summary>
        ///  印表機列印文字功能物件
        /// </summary>
        Printer_String Printer_String { get; set; }
        /// <summary>
        /// 印表機事件功能物件
        /// </summary>
        Printer_Event Printer_Event { get; set; }
        /// <summary>
        /// 印表機列印barcode圖像功能物件
        /// </summary>
        Printer_Barcode Printer_Barcode { get; set; }
        /// <summary>
        /// 印表機其他功能物件
        /// </summary>
        Printer_Auxiliary_Functions Printer_Auxiliary { get; set; }

        /// <summary>
        /// 開啟序列通訊埠
        /// </summary>
        /// <param name="serialPort"> 欲連線序列通訊埠 </param>
        void Serial_Port_Open(string serialPort);

        /// <summary>
        /// 開啟USB通訊埠
        /// </summary>
        /// <param name="usbPortRegistry"> 欲連線USB通訊埠 </param>
        void Usb_Port_Open(string usbPortRegistry);

        /// <summary>
        /// 開啟序列通訊埠
        /// </summary>
        /// <param name="serialPort"> 欲連線序列通訊埠 </param>
        void Serial_Port_Open(SerialPort serialPort);

        /// <summary>
        /// 開啟USB通訊埠
        /// </summary>
        /// <param name="usbPortRegistry"> 欲連線USB通訊埠 </param>
        void Usb_Port_Open(UsbRegistry usbPortRegistry);

        /// <summary>
        /// 開啟序列通訊埠
        /// </summary>
        void Serial_Port_Open();

        /// <summary>
        /// 開啟USB端通訊埠
        /// </summary>
        void Usb_Port_Open();

        /// <summary>
        /// 關閉序列通訊埠
        /// </summary>
        void Serial_Port_Close();

        /// <summary>
        /// 關閉USB端通訊埠
        /// </summary>
        void Usb_Port_Close();
    }
}
