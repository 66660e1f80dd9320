using System.Drawing;

namespace SolbeTro
{
    /// <summary>
    /// 印表機圖像功能物件類別：回傳物件可存取印表機圖像相關功能
    /// </summary>
    ///   
    public interface IPrinter_Image
    {
        /// <summary>
        /// 列印設定
        /// </summary>
        Printer_Image_Status Image_Status { get; set; }

        /// <summary>
        /// 欲上傳圖檔資料
        /// </summary>
        /// <param name="image">來源圖檔(bitmap格式)</param>
        void Printer_Upload_Image(Bitmap image);

        /// <summary>
        /// 欲上傳圖檔位置
        /// </summary>
        /// <param name="Img_Path"> 路徑及檔名 </param>
        void Printer_Upload_Image(string Img_Path);

        /// <summary>
        /// 印出圖片(印表機列印圖片設定參數)
        /// </summary>
        /// <param name="status">列印設定</param>
        void Printer_Image_Print(Printer_Image_Status status);

        /// <summary>
        /// 印出圖片(本地參數)
        /// </summary>
        void Printer_Image_Print();

        /// <summary>
        /// 將圖片檔燒錄至印表機快閃記憶體
        /// </summary>
        /// <param name="image"> 來源圖片檔 </param>
        void Printer_Upload_NV_Image(Bitmap[] image);

        /// <summary>
        /// 將圖片檔燒錄至印表機快閃記憶體
        /// </summary>
        /// <param name="Image_Path"> 來源圖片路徑 </param>
        void Printer_Upload_NV_Image(string Image_Path);

        /// <summary>
        /// 印出燒錄至印表機快閃記憶體中圖片檔
        /// </summary>
        /// <param name="status"> 列印狀態 </param>
        void Printer_NV_Image_Print(Printer_Image_Status status);

        /// <summary>
        /// 印出燒錄至印表機快閃記憶體中圖片檔
        /// </summary>
        void Printer_NV_Image_Print();
    }
}
