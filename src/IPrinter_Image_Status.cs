using System.Runtime.InteropServices;

namespace SolbeTro
{
    /// <summary>
    /// 印表機列印設定類別：列印圖片格式
    /// </summary>
    [Guid("D88A957E-AE0B-4886-9EAD-F13AC3297471")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPrinter_Image_Status
    {
        /// <summary>
        /// 初始化列印設定
        /// </summary>
        void Printer_Image_Status_init();

        /// <summary>
        /// 列印密度
        /// </summary>
        int Density { get; set; }

        /// <summary>
        /// 列印單位
        /// </summary>
        Image_Position Image_Position { get; set; }
    }
}
