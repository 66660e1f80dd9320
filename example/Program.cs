/*
 * With fewer than two arguments it prints the USB node names and serial port names and stops.
 * Otherwise it opens the named port, sends an initialize, a bold centered line, a barcode and a
 * full cut, and then closes the same kind of port it opened.
 */
using System;
using SolbeTro;

/// <summary>
/// Lists the ports, or prints on the printer at "serial NAME" or "usb NAME".
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        Printer_Device device = new Printer_Device();
        if (args.Length < 2)
        {
            Console.WriteLine("USB: " + string.Join(" ", device.UsbList));
            Console.WriteLine("Serial: " + string.Join(" ", device.SerialPortList));
            return;
        }
        // Any first argument other than exactly "usb" selects the serial port.
        bool usb = args[0] == "usb";
        if (usb) device.Usb_Port_Open(args[1]);
        else device.Serial_Port_Open(args[1]);
        device.Printer_String.Printer_String_Initialize();
        device.Printer_String.Printer_String_Print(new Printer_String_Status { Bold = true, String_Alignment = new Set_Alignment { Centered = true } }, "SolbeTro");
        device.Printer_Barcode.Printer_Barcode_Print(73, "12345");
        device.Printer_Auxiliary.Printer_Paper_Cut(new Set_Printer_Paper_Cut_Position_Feed());
        if (usb) device.Usb_Port_Close();
        else device.Serial_Port_Close();
    }
}
