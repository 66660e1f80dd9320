using System.Drawing;

namespace SolbeTro
{
    /// <summary>
    /// 印表機文字功能物件類別：回傳物件可存取印表機文字列印相關功能
    /// </summary>

    public interface IPrinter_String
    {
        /// <summary>
        /// 列印設定
        /// </summary>
        Printer_String_Status String_Status { get; set; }

        /// <summary>
        /// 印表機初始化
        /// </summary>
        void Printer_String_Initialize();

        /// <summary>
        /// 印表機傳送
        /// </summary>
        void Printer_String_Print();

        /// <summary>
        /// Writes the given text to the open port, taking the place of the Printer_String_Print
        /// overloads that take text, which print it with the chosen settings; this one takes no
        /// settings object, so it is left to the implementation whether String_Status is applied to
        /// it.
        /// </summary>
        void Printer_Write(string txt);

        /// <summary>
        /// 印表機列印
        /// </summary>
        /// <param name="txt"> 欲列印資料 </param>
        void Printer_String_Print(string txt);

        /// <summary>
        /// 印表機列印設定
        /// </summary>
        /// <param name="x"> 設定參數 </param>
        void Printer_String_Status_Set(Printer_String_Status x);

        /// <summary>
        /// 印表機列印(列印設定)
        /// </summary>
        /// <param name="x"> 列印參數 </param>
        /// <param name="txt"> 欲列印資料 </param>
        void Printer_String_Print(Printer_String_Status x, string txt);

        /// <summary>
        /// 印表機列印(字形大小型態列印)
        /// </summary>
        /// <param name="x"> 列印參數 </param>
        /// <param name="font"> 列印字形位元詈號 </param>
        /// <param name="txt"> 欲列印資料 </param>
        void Printer_Special_String_Print(Printer_String_Status x, Font font, string txt);
    }
}
