namespace SolbeTro
{
    /// <summary>
    /// 印表機文字列印設定類別：列印文字格式型態
    /// </summary>
    public interface IPrinter_String_Status
    {
        /// <summary>
        /// Sets every option below back to its starting value; call it before reusing one settings
        /// object for a new print job.
        /// </summary>
        void Printer_String_Status_init();

        /// <summary>
        /// 英數字型態(FontA/FontB)
        /// </summary>
        bool FontA { get; set; }

        /// <summary>
        /// 起始位置位移
        /// </summary>
        Set_X_And_Y String_Set { get; set; }

        /// <summary>
        /// 底線選項
        /// </summary>
        bool Underline { get; set; }

        /// <summary>
        /// 粗體字選項
        /// </summary>
        bool Bold { get; set; }

        /// <summary>
        /// 倍長選項
        /// </summary>
        bool Double_Strike { get; set; }

        /// <summary>
        /// 垂直旋轉(逆時針90度)
        /// </summary>
        bool Rotate { get; set; }

        /// <summary>
        /// Flips the text upside down.
        /// </summary>
        bool Flip { get; set; }

        /// <summary>
        /// Prints the text reversed, light on dark.
        /// </summary>
        bool Reverse { get; set; }

        /// <summary>
        /// Alignment of the printed line.
        /// </summary>
        Set_Alignment String_Alignment { get; set; }

        /// <summary>
        /// Spacing value for the text.
        /// </summary>
        int Space { get; set; }

        /// <summary>
        /// Print density for the text.
        /// </summary>
        int Density { get; set; }

        /// <summary>
        /// Vertical offset in dots.
        /// </summary>
        int Up_Down_Dots { get; set; }

        /// <summary>
        /// Left margin setting.
        /// </summary>
        int Left_Margin_Set { get; set; }
    }
}
