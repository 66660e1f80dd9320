using System.IO.Ports;
using LibUsbDotNet;
using LibUsbDotNet.LibUsb;
using LibUsbDotNet.Main;

namespace SolbeTro
{
    /// <summary>
    /// Other printer functions: the paper cut.
    /// </summary>
    public class Printer_Auxiliary_Functions
    {
        Printer_Method Printer_Method_In_Printer_Auxiliary;
        public Printer_Auxiliary_Functions(SerialPort x) => Printer_Method_In_Printer_Auxiliary = new Printer_Method(x);
        public Printer_Auxiliary_Functions(UsbRegistry x, UsbEndpointWriter Write, UsbEndpointReader Read) => Printer_Method_In_Printer_Auxiliary = new Printer_Method((LibUsbRegistry)x, Write, Read);
        /// <summary>
        /// Feeds and cuts the paper as x sets.
        /// </summary>
        public void Printer_Paper_Cut(Set_Printer_Paper_Cut_Position_Feed x) => Printer_Method_In_Printer_Auxiliary.Paper_Cut(x.Get_Position, x.Space);
    }
}
