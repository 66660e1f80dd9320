using System;
using System.IO.Ports;
using System.Linq;
using LibUsbDotNet.Main;

namespace SolbeTro
{
    /// <summary>
    /// Takes what the printer sends back.
    /// </summary>
    public class Printer_Event : IPrinter_Event
    {
        /// <summary>
        /// Bytes of the last receive event.
        /// </summary>
        public byte[] Receive_Data { get; set; } = new byte[0];
        public void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort port = (SerialPort)sender;
            byte[] data = new byte[port.BytesToRead];
            Array.Resize(ref data, port.Read(data, 0, data.Length));
            Receive_Data = data;
        }
        public void USB_Read_DataReceived(object sender, EndpointDataEventArgs e) => Receive_Data = e.Buffer.Take(e.Count).ToArray();
    }
}
