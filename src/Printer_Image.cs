/*
 * Sends image commands to a printer through a Printer_Method object, which is built over either a
 * serial port or a LibUsb device with its endpoint writer and reader. Upload methods hand a
 * bitmap, or one loaded from a file path, to the raster-buffer or NV-memory registration calls.
 * Print methods first send the density from a Printer_Image_Status, then pick one of two print
 * commands by the position's Space flag. The stored image_status drives the parameterless prints,
 * and the overloads use a caller's status instead.
 */
using System.IO.Ports;
using System.Runtime.InteropServices;
using LibUsbDotNet.Main;
using LibUsbDotNet.LibUsb;
using LibUsbDotNet;

namespace SolbeTro
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through IPrinter_Image, and
    /// the fixed Guid keeps its COM class id stable.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("F51C6DC3-F8DA-41ac-B753-393B15D1F006")]
    public class Printer_Image : IPrinter_Image
    {
        /// <summary>
///  Реализация класса печати графических изображеий 
/// </summary>        

        Printer_Method Printer_Method_In_Printer_Image;                //Используем Printer_Method
        /// <summary>
        /// Defaults used by the parameterless print methods until the Image_Status setter replaces
        /// them.
        /// </summary>
        private Printer_Image_Status image_status = new Printer_Image_Status();
        public Printer_Image(SerialPort x)
        {
            Printer_Method_In_Printer_Image = new Printer_Method(x);
        }
        public Printer_Image(UsbRegistry x, UsbEndpointWriter Write, UsbEndpointReader Read)
        {
            // The cast throws InvalidCastException if x is a UsbRegistry that is not a
            // LibUsbRegistry.
            Printer_Method_In_Printer_Image = new Printer_Method((LibUsbRegistry)x, Write,Read);
        }
        /// <summary>
        /// Status of image
        /// </summary>
        public Printer_Image_Status Image_Status
        {
            get { return image_status; }
            // Replaces the whole status object, and setting null makes later parameterless prints
            // throw NullReferenceException.
            set { image_status = value; }
        }
        /// <summary>
        /// Загружает заданный рисунок в буфер рисунков, используя растровый метод рисунка. 
        /// <param name="image">
        /// Загружаемый рисунок 
        /// </param>
        /// </summary>
        public void Printer_Upload_Image(System.Drawing.Bitmap image)
        {
            Printer_Method_In_Printer_Image.Downloaded_Bit_Image_Registration(image);
        }
        /// <summary>
        /// Загружает заданный рисунок в буфер рисунков, используя растровый метод рисунка. 
        /// <param name="Img_Path">
        /// Файл изображения 
        /// </param>
        /// </summary>
        public void Printer_Upload_Image(string Img_Path)
        {
            // The bitmap is disposed as soon as registration returns, and a missing or unreadable
            // file makes the Bitmap constructor throw before anything is sent.
            using (System.Drawing.Bitmap Img_Bmp = new System.Drawing.Bitmap(Img_Path))
                Printer_Method_In_Printer_Image.Downloaded_Bit_Image_Registration(Img_Bmp);
        }
        /// <summary>
        /// Печатает рисунок (загруженный в буфер с использованием растрового метода рисунка) 
        /// </summary>
        public void Printer_Image_Print()
        {
            // Density goes out before the print command, so it is set before this image is
            // printed.
            Printer_Method_In_Printer_Image.Print_Density_Specify(image_status.Density);
            if (image_status.Image_Position.Space)//是否此前有画面执行过来自行设定的程序。
            {
                // With Space set, the left margin from the status is passed along with the
                // position.
                Printer_Method_In_Printer_Image.Bit_Image_Print(image_status.Image_Position.Get_Position, image_status.Image_Position.Left_Space); //定义中左间距值来画面执行的行。
            }
            else
            {
                Printer_Method_In_Printer_Image.Downloaded_Bit_Image_Print(image_status.Image_Position.Get_Position); //以对齐模式设定值来画面执行的行。
            }
        }
        /// <summary>
        /// Uses the given status for this call only and leaves the stored image_status unchanged.
        /// </summary>
        public void Printer_Image_Print(Printer_Image_Status status)
        {
            Printer_Method_In_Printer_Image.Print_Density_Specify(status.Density);
            if (status.Image_Position.Space)//是否此前有画面执行过来自行设定的程序。
            {
                Printer_Method_In_Printer_Image.Bit_Image_Print(status.Image_Position.Get_Position, status.Image_Position.Left_Space); //定义中左间距值来画面执行的行。
            }
            else
            {
                Printer_Method_In_Printer_Image.Downloaded_Bit_Image_Print(status.Image_Position.Get_Position); //以对齐模式设定值来画面执行的行。
            }
        }
        /// <summary>
        /// 将指定的图片注册到非易失性位图存储器（NV存储器） 
        /// <param name="image">
        /// 画面阵列 
        /// </param>
        /// </summary>
        public void Printer_Upload_NV_Image(System.Drawing.Bitmap[] image)
        {
            // The whole bitmap array goes to the NV define call in one step.
            Printer_Method_In_Printer_Image.NV_Bit_Image_Define(image);
        }
        /// <summary>
        /// 将指定的图片注册到非易失性位图存储器（NV存储器） 
        /// <param name="Image_Path">
        /// 图片文件 
        /// </param>
        /// </summary>
        public void Printer_Upload_NV_Image(string Image_Path)
        {
            // Unlike the array overload, a single bitmap is sent with an extra argument of 1.
            using (System.Drawing.Bitmap Img_Bmp = new System.Drawing.Bitmap(Image_Path))
                Printer_Method_In_Printer_Image.NV_Bit_Image_Define(Img_Bmp, 1);
        }
        /// <summary>
        ///  打印一张图片(使用非易失性内存来定义 - NV图像) 
        /// </summary>
        public void Printer_NV_Image_Print()
        {
            Printer_Method_In_Printer_Image.Print_Density_Specify(image_status.Density);
            if (image_status.Image_Position.Space)
            {
                // Select picks the stored NV image, and Space adds Left_Space as in the buffer
                // print above.
                Printer_Method_In_Printer_Image.NV_Bit_Image_Selection(image_status.Image_Position.Select, image_status.Image_Position.Get_Position, image_status.Image_Position.Left_Space);
            }
            else
            {
                Printer_Method_In_Printer_Image.NV_Bit_Image_Print(image_status.Image_Position.Select, image_status.Image_Position.Get_Position);
            }
        }
        /// <summary>
        /// Same steps as the parameterless NV print, but it reads the given status instead of
        /// image_status.
        /// </summary>
        public void Printer_NV_Image_Print(Printer_Image_Status status)
        {
            Printer_Method_In_Printer_Image.Print_Density_Specify(status.Density);
            if (status.Image_Position.Space)
            {
                Printer_Method_In_Printer_Image.NV_Bit_Image_Selection(status.Image_Position.Select, status.Image_Position.Get_Position, status.Image_Position.Left_Space);
            }
            else
            {
                Printer_Method_In_Printer_Image.NV_Bit_Image_Print(status.Image_Position.Select, status.Image_Position.Get_Position);
            }
        }
    }
}
