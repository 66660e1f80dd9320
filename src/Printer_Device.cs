/*
 * Opens the printer over either a serial port or a USB node, and then builds new image, string,
 * barcode and auxiliary objects that all write to that connection. Each Open call replaces the
 * objects made by an earlier one. Until some Open call runs, these properties are null. The single
 * Printer_Event is made in the constructor and takes replies from both transports, so Receive_Data
 * holds whichever chunk arrived last.
 */
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace SolbeTro
{
    /// <summary>
    /// Opens the printer on a serial port or USB and makes its function objects.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0AABBEFA-4B9E-4E2F-9B73-A55CB985DA75")]
    public class Printer_Device : IPrinter_Device
    {
        /// <summary>
        /// Starts with no port name; Serial_Port_Open(string) supplies it before opening.
        /// </summary>
        SerialPort serial_Port = new SerialPort();
        UsbRegistry usb_Registry;
        UsbDevice usb_Device;
        UsbEndpointWriter usb_Writer;
        UsbEndpointReader usb_Reader;

        public Printer_Device() => Printer_Event = new Printer_Event();
        /// <summary>
        /// These FullName values are the strings Usb_Port_Open(string) matches exactly.
        /// </summary>
        public string[] UsbList => UsbDevice.AllLibUsbDevices.Select(r => r.FullName).ToArray();
        public string[] SerialPortList => SerialPort.GetPortNames();
        public Printer_Image Printer_Image { get; set; }
        public Printer_String Printer_String { get; set; }
        public Printer_Event Printer_Event { get; set; }
        public Printer_Barcode Printer_Barcode { get; set; }
        public Printer_Auxiliary_Functions Printer_Auxiliary { get; set; }
        public void Serial_Port_Open(string serialPort)
        {
            serial_Port.PortName = serialPort;
            Serial_Port_Open();
        }
        /// <summary>
        /// First throws InvalidOperationException when no listed node has this name.
        /// </summary>
        public void Usb_Port_Open(string usbPortRegistry) => Usb_Port_Open(UsbDevice.AllLibUsbDevices.First(r => r.FullName == usbPortRegistry));
        public void Serial_Port_Open(SerialPort serialPort)
        {
            serial_Port = serialPort;
            Serial_Port_Open();
        }
        public void Usb_Port_Open(UsbRegistry usbPortRegistry)
        {
            usb_Registry = usbPortRegistry;
            Usb_Port_Open();
        }
        public void Serial_Port_Open()
        {
            // Removing before adding keeps the handler attached only once when the same port is
            // opened again.
            serial_Port.DataReceived -= Printer_Event.SerialPort1_DataReceived;
            serial_Port.DataReceived += Printer_Event.SerialPort1_DataReceived;
            serial_Port.Open();
            Printer_Image = new Printer_Image(serial_Port);
            Printer_String = new Printer_String(serial_Port);
            Printer_Barcode = new Printer_Barcode(serial_Port);
            Printer_Auxiliary = new Printer_Auxiliary_Functions(serial_Port);
        }
        public void Usb_Port_Open()
        {
            // With no node chosen, the first listed node is used; First throws when none exist.
            if (usb_Registry == null) usb_Registry = UsbDevice.AllLibUsbDevices.First();
            usb_Registry.Open(out usb_Device);
            usb_Writer = usb_Device.OpenEndpointWriter(WriteEndpointID.Ep01);
            usb_Reader = usb_Device.OpenEndpointReader(ReadEndpointID.Ep01);
            // The handler is attached before enabling, because enabling starts the thread that
            // raises the events.
            usb_Reader.DataReceived += Printer_Event.USB_Read_DataReceived;
            usb_Reader.DataReceivedEnabled = true;
            Printer_Image = new Printer_Image(usb_Registry, usb_Writer, usb_Reader);
            Printer_String = new Printer_String(usb_Registry, usb_Writer, usb_Reader);
            Printer_Barcode = new Printer_Barcode(usb_Registry, usb_Writer, usb_Reader);
            Printer_Auxiliary = new Printer_Auxiliary_Functions(usb_Registry, usb_Writer, usb_Reader);
        }
        public void Serial_Port_Close() => serial_Port.Close();
        public void Usb_Port_Close()
        {
            // Disabling first stops the reader from raising events before Close disposes the
            // streams it reads.
            usb_Reader.DataReceivedEnabled = false;
            usb_Device.Close();
        }
    }
}
