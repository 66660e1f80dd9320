namespace SolbeTro
{
    /// <summary>
    /// Paper cut setting; starts as a full cut with no feed.
    /// </summary>
    public class Set_Printer_Paper_Cut_Position_Feed : ISet_Printer_Paper_Cut_Position_Feed
    {
        public int Get_Position => Full_Cut ? 65 : 66;
        public int Space { get; set; }
        public bool Full_Cut { get; set; } = true;
    }
}
