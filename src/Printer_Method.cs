using System.Drawing;
using System.IO.Ports;
using System.Text;
using LibUsbDotNet;
using LibUsbDotNet.LibUsb;

namespace SolbeTro
{
    /// <summary>
    /// ESC/POS encoder: sends each command to the serial port or the USB writer.
    /// </summary>
    public class Printer_Method
    {
        readonly SerialPort port;
        readonly UsbEndpointWriter writer;

        public Printer_Method(SerialPort port) => this.port = port;
        public Printer_Method(LibUsbRegistry registry, UsbEndpointWriter writer, UsbEndpointReader reader) => this.writer = writer;

        void Send(params byte[] bytes)
        {
            int n = bytes.Length;
            if (port != null) port.Write(bytes, 0, n);
            else writer.Write(bytes, 1000, out n);
        }

        static byte Bit(bool on) => (byte)(on ? 1 : 0);

        // x*8 columns from the left, y bytes each from the top, the top dot the high bit.
        static byte[] Columns(Bitmap image, out int x, out int y)
        {
            x = (image.Width + 7) / 8;
            y = (image.Height + 7) / 8;
            byte[] data = new byte[x * y * 8];
            for (int c = 0; c < image.Width; c++)
                for (int r = 0; r < image.Height; r++)
                    if (image.GetPixel(c, r).GetBrightness() < 0.5) data[c * y + r / 8] |= (byte)(0x80 >> (r % 8));
            return data;
        }

        // ESC a, then ESC $ when left_Space is given.
        void Position(int position, int? left_Space = null)
        {
            Send(0x1B, 0x61, (byte)position);
            if (left_Space != null) Send(0x1B, 0x24, (byte)left_Space.Value, (byte)(left_Space.Value >> 8));
        }

        void NV_Bit_Image_Define(int n, params Bitmap[] images)
        {
            Send(0x1C, 0x71, (byte)n);
            foreach (Bitmap image in images)
            {
                int x, y;
                byte[] data = Columns(image, out x, out y);
                Send((byte)x, (byte)(x >> 8), (byte)y, (byte)(y >> 8));
                Send(data);
            }
        }

        /// <summary>
        /// GS ( K: print density.
        /// </summary>
        public void Print_Density_Specify(int density) => Send(0x1D, 0x28, 0x4B, 2, 0, 0x31, (byte)density);
        /// <summary>
        /// GS *: loads the picture into the buffer.
        /// </summary>
        public void Downloaded_Bit_Image_Registration(Bitmap image)
        {
            int x, y;
            byte[] data = Columns(image, out x, out y);
            Send(0x1D, 0x2A, (byte)x, (byte)y);
            Send(data);
        }
        /// <summary>
        /// GS /: prints the buffered picture by alignment.
        /// </summary>
        public void Downloaded_Bit_Image_Print(int position)
        {
            Position(position);
            Send(0x1D, 0x2F, 0);
        }
        /// <summary>
        /// GS /: prints the buffered picture at left_Space.
        /// </summary>
        public void Bit_Image_Print(int position, int left_Space)
        {
            Position(position, left_Space);
            Send(0x1D, 0x2F, 0);
        }
        /// <summary>
        /// FS q: stores the pictures in NV memory.
        /// </summary>
        public void NV_Bit_Image_Define(Bitmap[] images) => NV_Bit_Image_Define(images.Length, images);
        /// <summary>
        /// FS q n: stores the picture in NV memory.
        /// </summary>
        public void NV_Bit_Image_Define(Bitmap image, int n) => NV_Bit_Image_Define(n, image);
        /// <summary>
        /// FS p: prints NV picture select by alignment.
        /// </summary>
        public void NV_Bit_Image_Print(int select, int position)
        {
            Position(position);
            Send(0x1C, 0x70, (byte)select, 0);
        }
        /// <summary>
        /// FS p: prints NV picture select at left_Space.
        /// </summary>
        public void NV_Bit_Image_Selection(int select, int position, int left_Space)
        {
            Position(position, left_Space);
            Send(0x1C, 0x70, (byte)select, 0);
        }
        /// <summary>
        /// ESC @: initializes the printer.
        /// </summary>
        public void Initialize_Printer() => Send(0x1B, 0x40);
        /// <summary>
        /// Sends the text settings of x, the density last.
        /// </summary>
        public void Print_Mode_Set(Printer_String_Status x)
        {
            Send(0x1B, 0x4D, Bit(!x.FontA), 0x1B, 0x2D, Bit(x.Underline), 0x1B, 0x45, Bit(x.Bold), 0x1B, 0x47, Bit(x.Double_Strike),
                0x1B, 0x56, Bit(x.Rotate), 0x1B, 0x7B, Bit(x.Flip), 0x1D, 0x42, Bit(x.Reverse));
            Position(x.String_Alignment.Get_Alignment());
            Send(0x1B, 0x20, (byte)x.Space);
            if (x.Up_Down_Dots == 0) Send(0x1B, 0x32);
            else Send(0x1B, 0x33, (byte)x.Up_Down_Dots);
            Send(0x1D, 0x4C, (byte)x.Left_Margin_Set, (byte)(x.Left_Margin_Set >> 8));
            Print_Density_Specify(x.Density);
        }
        /// <summary>
        /// ESC J Y, ESC $ X, the text and LF.
        /// </summary>
        public void Text_Print(Set_X_And_Y position, string txt)
        {
            Send(0x1B, 0x4A, (byte)position.Y, 0x1B, 0x24, (byte)position.X, (byte)(position.X >> 8));
            Text_Write(txt);
            Line_Feed();
        }
        /// <summary>
        /// The text's bytes alone.
        /// </summary>
        public void Text_Write(string txt) => Send(Encoding.Default.GetBytes(txt));
        /// <summary>
        /// LF: prints the line.
        /// </summary>
        public void Line_Feed() => Send(0x0A);
        /// <summary>
        /// GS k: barcode of type barcode_Type (65..73).
        /// </summary>
        public void Barcode_Print(int barcode_Type, string data)
        {
            byte[] bytes = Encoding.Default.GetBytes(data);
            Send(0x1D, 0x6B, (byte)barcode_Type, (byte)bytes.Length);
            Send(bytes);
        }
        /// <summary>
        /// GS V: cut, m 65 full or 66 partial, after feeding n.
        /// </summary>
        public void Paper_Cut(int m, int n) => Send(0x1D, 0x56, (byte)m, (byte)n);
    }
}
