/*
 * Prints text by sending the full setting block through Printer_Method and then the text. The
 * one-argument print uses String_Status as it stands at the time of the call. The font variant
 * draws the text into a bitmap and sends it as a downloaded bit image, using only the density and
 * alignment from the settings.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using LibUsbDotNet;
using LibUsbDotNet.LibUsb;
using LibUsbDotNet.Main;

namespace SolbeTro
{
    /// <summary>
    /// Prints text with its settings.
    /// </summary>
    public class Printer_String : IPrinter_String
    {
        Printer_Method Printer_Method_In_Printer_String;
        public Printer_String(SerialPort x) => Printer_Method_In_Printer_String = new Printer_Method(x);
        public Printer_String(UsbRegistry x, UsbEndpointWriter Write, UsbEndpointReader Read) => Printer_Method_In_Printer_String = new Printer_Method((LibUsbRegistry)x, Write, Read);
        public Printer_String_Status String_Status { get; set; } = new Printer_String_Status();
        public void Printer_String_Initialize() => Printer_Method_In_Printer_String.Initialize_Printer();
        /// <summary>
        /// Sends only LF, which prints whatever Printer_Write placed in the line.
        /// </summary>
        public void Printer_String_Print() => Printer_Method_In_Printer_String.Line_Feed();
        public void Printer_Write(string txt) => Printer_Method_In_Printer_String.Text_Write(txt);
        /// <summary>
        /// Changes made to String_Status after construction take effect here, because it is read at
        /// call time.
        /// </summary>
        public void Printer_String_Print(string txt) => Printer_String_Print(String_Status, txt);
        public void Printer_String_Status_Set(Printer_String_Status x) => Printer_Method_In_Printer_String.Print_Mode_Set(x);
        /// <summary>
        /// Every call resends every setting before the ESC J / ESC $ offset, the text and LF.
        /// </summary>
        public void Printer_String_Print(Printer_String_Status x, string txt)
        {
            Printer_String_Status_Set(x);
            Printer_Method_In_Printer_String.Text_Print(x.String_Set, txt);
        }
        public void Printer_Special_String_Print(Printer_String_Status x, Font font, string txt)
        {
            SizeF size;
            // MeasureString needs a Graphics, so a throwaway 1×1 bitmap supplies one.
            using (Bitmap one = new Bitmap(1, 1)) using (Graphics g = Graphics.FromImage(one)) size = g.MeasureString(txt, font);
            // Math.Max keeps both sides at least 1 pixel, so empty text still yields a valid
            // bitmap.
            using (Bitmap image = new Bitmap(Math.Max(1, (int)Math.Ceiling(size.Width)), Math.Max(1, (int)Math.Ceiling(size.Height))))
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    // A white background leaves only the drawn glyphs dark enough, with brightness
                    // below 0.5, to become dots.
                    g.Clear(Color.White);
                    g.DrawString(txt, font, Brushes.Black, 0, 0);
                }
                Printer_Method_In_Printer_String.Print_Density_Specify(x.Density);
                Printer_Method_In_Printer_String.Downloaded_Bit_Image_Registration(image);
                Printer_Method_In_Printer_String.Downloaded_Bit_Image_Print(x.String_Alignment.Get_Alignment());
            }
        }
    }
}
