/*
 * Text settings whose defaults are Font A, every style off, left alignment and zero offsets.
 * Print_Mode_Set turns each field into its own command bytes.
 */
namespace SolbeTro
{
    /// <summary>
    /// Text print settings.
    /// </summary>
    public class Printer_String_Status : IPrinter_String_Status
    {
        public Printer_String_Status() => Printer_String_Status_init();
        public void Printer_String_Status_init()
        {
            FontA = true;
            String_Set = new Set_X_And_Y();
            Underline = Bold = Double_Strike = Rotate = Flip = Reverse = false;
            String_Alignment = new Set_Alignment();
            // Up_Down_Dots 0 sends default spacing ESC 2 in place of ESC 3 n. Density is sent as
            // one byte, so -1 becomes FF.
            Space = Density = Up_Down_Dots = Left_Margin_Set = 0;
        }
        public bool FontA { get; set; }
        public Set_X_And_Y String_Set { get; set; }
        public bool Underline { get; set; }
        public bool Bold { get; set; }
        public bool Double_Strike { get; set; }
        public bool Rotate { get; set; }
        public bool Flip { get; set; }
        public bool Reverse { get; set; }
        public Set_Alignment String_Alignment { get; set; }
        public int Space { get; set; }
        public int Density { get; set; }
        public int Up_Down_Dots { get; set; }
        /// <summary>
        /// Sent as two bytes, low byte first: 300 becomes 2C 01.
        /// </summary>
        public int Left_Margin_Set { get; set; }
    }
}
