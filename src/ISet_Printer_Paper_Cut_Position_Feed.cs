/*
 * Declares a read-only position number, a space setting and a full-cut flag.
 */
namespace SolbeTro
{
    public interface ISet_Printer_Paper_Cut_Position_Feed
    {
        /// <summary>
        /// 取得Enum 項目值
        /// </summary>
        int Get_Position { get; }

        int Space { get; set; }

        bool Full_Cut { get; set; }
    }
}
