/*
 * Wraps the chosen connection in a Printer_Method and passes each barcode request to it. The
 * request becomes GS k, the type byte, the length byte and the data bytes.
 */
using System.IO.Ports;
using LibUsbDotNet;
using LibUsbDotNet.LibUsb;
using LibUsbDotNet.Main;

namespace SolbeTro
{
    /// <summary>
    /// Prints barcodes.
    /// </summary>
    public class Printer_Barcode
    {
        Printer_Method Printer_Method_In_Printer_Barcode;
        public Printer_Barcode(SerialPort x) => Printer_Method_In_Printer_Barcode = new Printer_Method(x);
        /// <summary>
        /// The cast means a UsbRegistry that is not a LibUsbRegistry throws InvalidCastException
        /// here.
        /// </summary>
        public Printer_Barcode(UsbRegistry x, UsbEndpointWriter Write, UsbEndpointReader Read) => Printer_Method_In_Printer_Barcode = new Printer_Method((LibUsbRegistry)x, Write, Read);
        /// <summary>
        /// Prints data as a barcode of barcode_Type (65..73).
        /// </summary>
        public void Printer_Barcode_Print(int barcode_Type, string data) => Printer_Method_In_Printer_Barcode.Barcode_Print(barcode_Type, data);
    }
}
