/*
 * Picture print settings: density 0 and a fresh Image_Position, which is left-aligned, NV picture
 * 1 and has no left space.
 */
using System.Runtime.InteropServices;

namespace SolbeTro
{
    /// <summary>
    /// Picture print settings.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C99E03C9-3CBC-4428-A44A-9AB775B86E37")]
    public class Printer_Image_Status : IPrinter_Image_Status
    {
        public Printer_Image_Status() => Printer_Image_Status_init();
        /// <summary>
        /// Calling this again restores those defaults on an existing object.
        /// </summary>
        public void Printer_Image_Status_init()
        {
            Density = 0;
            Image_Position = new Image_Position();
        }
        public int Density { get; set; }
        public Image_Position Image_Position { get; set; }
    }
}
