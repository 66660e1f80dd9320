/*
 * Each test gets a temporary folder holding a socat pty pair. The device opens lp0, and the test
 * reads what arrives at lp1 through far and compares it with hex. Bytes written to lp1 come back
 * on lp0, which the receive tests use. Dispose closes the serial port, stops socat and deletes the
 * folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace SolbeTro.Tests
{
    /// <summary>
    /// Each test starts the stand-in printer, a socat pty pair: lp0 for the library, lp1 its far end.
    /// </summary>
    public class Printer_Tests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test has its own folder and pair.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly string name, far_Name;
        readonly Process socat;
        readonly FileStream far;
        readonly Printer_Device device = new Printer_Device();

        public Printer_Tests()
        {
            name = dir + "/lp0";
            far_Name = dir + "/lp1";
            Directory.CreateDirectory(dir);
            // raw and echo=0 pass bytes through unchanged and without echo.
            socat = Process.Start("socat", $"pty,raw,echo=0,link={name} pty,raw,echo=0,link={far_Name}");
            while (!File.Exists(name) || !File.Exists(far_Name)) Thread.Sleep(20);
            // Buffer size 1 lets reads return bytes as soon as they arrive.
            far = new FileStream(far_Name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
        }

        public void Dispose()
        {
            device.Serial_Port_Close();
            socat.Kill();
            far.Dispose();
            Directory.Delete(dir, true);
        }

        Printer_Device Opened()
        {
            device.Serial_Port_Open(name);
            return device;
        }

        byte[] Read(int n)
        {
            byte[] bytes = new byte[n];
            // Read may return fewer bytes than asked, hence the loop; running it in a task turns a
            // missing byte into a failure after 5 seconds instead of a hang.
            Assert.True(Task.Run(() => { for (int i = 0; i < n;) i += far.Read(bytes, i, n - i); }).Wait(5000), "bytes missing");
            return bytes;
        }

        /// <summary>
        /// The far end gets these bytes, written in hex.
        /// </summary>
        void Arrives(string hex)
        {
            hex = hex.Replace(" ", "");
            // Two hex digits per byte, so "1D56420A" expects 4 bytes; spaces are for reading only.
            Assert.Equal(Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)), Read(hex.Length / 2));
        }

        /// <summary>
        /// The printer's reply, written at the far end.
        /// </summary>
        void Reply(params byte[] bytes) => File.WriteAllBytes(far_Name, bytes);

        /// <summary>
        /// Hex for n zero bytes, e.g. Zeros(3) gives "000000".
        /// </summary>
        static string Zeros(int n) => new string('0', 2 * n);

        /// <summary>
        /// White picture with black only at the listed points.
        /// </summary>
        static Bitmap Picture(int width, int height, params Point[] black)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.White);
            foreach (Point p in black) image.SetPixel(p.X, p.Y, Color.Black);
            return image;
        }

        /// <summary>
        /// Polls every 20 ms up to 250 times, about 5 seconds, then returns the final check.
        /// </summary>
        static bool Until(Func<bool> done)
        {
            for (int i = 0; i < 250 && !done(); i++) Thread.Sleep(20);
            return done();
        }

        [Fact]
        public void Serial_text_with_settings()
        {
            Printer_String_Status x = new Printer_String_Status { FontA = false, Underline = true, Double_Strike = true, Flip = true, Space = 3,
                Up_Down_Dots = 30, Left_Margin_Set = 300, Density = -1, String_Alignment = new Set_Alignment { Centered = true }, String_Set = new Set_X_And_Y { X = 260, Y = 5 } };
            Opened().Printer_String.Printer_String_Print(x, "Hi");
            // FontA false gives 1B4D01, Up_Down_Dots 30 gives 1B331E, margin 300 gives 2C01,
            // Density -1 gives FF, Y 5 gives 1B4A05 and X 260 gives 0401.
            Arrives("1B4D01 1B2D01 1B4500 1B4701 1B5600 1B7B01 1D4200 1B6101 1B2003 1B331E 1D4C2C01 1D284B020031FF 1B4A05 1B240401 4869 0A");
        }

        [Fact]
        public void Plain_text_and_String_Status()
        {
            Printer_String text = Opened().Printer_String;
            text.String_Status.Bold = true;
            text.Printer_String_Initialize();
            text.Printer_Write("ab");
            text.Printer_String_Print();
            text.Printer_String_Print("c");
            // Bold was set before the call, so "c" is sent with 1B4501; spacing 0 gives 1B32.
            Arrives("1B40 6162 0A 1B4D00 1B2D00 1B4501 1B4700 1B5600 1B7B00 1D4200 1B6100 1B2000 1B32 1D4C0000 1D284B02003100 1B4A00 1B240000 63 0A");
        }

        [Fact]
        public void Text_in_a_font_prints_as_a_picture()
        {
            Printer_String_Status x = new Printer_String_Status { Density = 2, String_Alignment = new Set_Alignment { Centered = true } };
            Opened().Printer_String.Printer_Special_String_Print(x, new Font(FontFamily.GenericSansSerif, 12), "Hi");
            // Rendered size depends on the font, so only the fixed bytes are matched; then x and y
            // are read, and the x*y*8 data bytes must hold a dark dot.
            Arrives("1D284B02003102 1D2A");
            byte[] size = Read(2);
            Assert.True(size[0] > 1 && size[1] > 0);
            Assert.Contains(Read(size[0] * size[1] * 8), b => b != 0);
            Arrives("1B6101 1D2F00");
        }

        [Fact]
        public void Buffered_picture_and_its_print_with_and_without_Space()
        {
            Printer_Image image = Opened().Printer_Image;
            image.Printer_Upload_Image(Picture(10, 10, new Point(0, 0), new Point(9, 9)));
            // A 10×10 picture gives x = y = 2, so 32 bytes. Pixel (0,0) sets byte 0 to 80. Pixel
            // (9,9) lands at index 9*2+1 = 19 with bit 0x80>>1 = 40.
            Arrives("1D2A0202 80" + Zeros(18) + "40" + Zeros(12));
            image.Printer_Image_Print();
            Arrives("1D284B02003100 1B6100 1D2F00");
            image.Printer_Image_Print(new Printer_Image_Status { Density = 1, Image_Position = new Image_Position { Space = true, Left_Space = 300, Align_right = true } });
            // Left_Space 300 follows ESC a 02 as 1B242C01.
            Arrives("1D284B02003101 1B6102 1B242C01 1D2F00");
        }

        [Fact]
        public void NV_pictures_stored_and_printed()
        {
            Printer_Image image = Opened().Printer_Image;
            string path = Path.Combine(dir, "nv.png");
            Picture(9, 1, new Point(8, 0)).Save(path);
            image.Printer_Upload_NV_Image(new[] { Picture(8, 8, new Point(0, 0)), new Bitmap(path) });
            // The 8×8 picture gives x=1, y=1 and 8 bytes. The 9×1 picture gives x=2, y=1 and 16
            // bytes, and its pixel (8,0) lands at index 8.
            Arrives("1C7102 01000100 80" + Zeros(7) + "02000100" + Zeros(8) + "80" + Zeros(7));
            image.Printer_Upload_NV_Image(path);
            // A single file path is stored as NV picture 1.
            Arrives("1C7101 02000100" + Zeros(8) + "80" + Zeros(7));
            image.Printer_NV_Image_Print();
            Arrives("1D284B02003100 1B6100 1C700100");
            image.Printer_NV_Image_Print(new Printer_Image_Status { Image_Position = new Image_Position { Space = true, Left_Space = 8, Select = 2, Centered = true } });
            Arrives("1D284B02003100 1B6101 1B240800 1C700200");
        }

        [Fact]
        public void Barcode()
        {
            Opened().Printer_Barcode.Printer_Barcode_Print(73, "123");
            // Type 73 is 0x49, followed by length 3 and ASCII "123".
            Arrives("1D6B4903 313233");
        }

        [Fact]
        public void Paper_cut()
        {
            Opened().Printer_Auxiliary.Printer_Paper_Cut(new Set_Printer_Paper_Cut_Position_Feed { Full_Cut = false, Space = 10 });
            // Full_Cut false gives 66 (0x42); Space 10 gives 0A.
            Arrives("1D56420A");
        }

        [Fact]
        public void Serial_receive_handler_takes_the_reply()
        {
            SerialPort port = new SerialPort(name);
            device.Serial_Port_Open(port);
            Reply(1, 2, 3);
            Assert.True(Until(() => port.BytesToRead == 3));
            // The handler uses only sender, so it is called directly with null event args.
            device.Printer_Event.SerialPort1_DataReceived(port, null);
            Assert.Equal(new byte[] { 1, 2, 3 }, device.Printer_Event.Receive_Data);
        }

        [Fact]
        public void Usb_lists_opens_prints_and_receives()
        {
            // Pointing the lookup at the temp folder lists the two pty links, sorted, as USB
            // nodes.
            Environment.SetEnvironmentVariable("LIBUSB_DEVICE_DIR", dir);
            Assert.Equal(new[] { name, far_Name }, device.UsbList);
            device.Usb_Port_Open(name);
            device.Printer_String.Printer_Write("ok");
            device.Printer_String.Printer_String_Print();
            Arrives("6F6B0A");
            Reply(7, 8);
            // The reply comes in on the reader's background thread, so the test polls.
            Assert.True(Until(() => device.Printer_Event.Receive_Data.SequenceEqual(new byte[] { 7, 8 })));
            device.Usb_Port_Close();
        }

        [Fact]
        public void Alignment_and_cut_values()
        {
            Image_Position position = new Image_Position();
            Assert.Equal(0, position.Get_Position);
            position.Align_right = true;
            Assert.Equal(2, position.Get_Alignment());
            position.Centered = true;
            // Centered takes precedence over Align_right.
            Assert.Equal(1, position.Get_Position);
            Assert.Equal(65, new Set_Printer_Paper_Cut_Position_Feed().Get_Position);
        }

        [Fact]
        public void Missing_picture_file_and_unlisted_USB_name_throw()
        {
            Assert.ThrowsAny<Exception>(() => Opened().Printer_Image.Printer_Upload_Image(Path.Combine(dir, "none.bmp")));
            Environment.SetEnvironmentVariable("LIBUSB_DEVICE_DIR", dir);
            // lp9 is not among the listed nodes, so First throws.
            Assert.Throws<InvalidOperationException>(() => device.Usb_Port_Open(dir + "/lp9"));
        }
    }
}
