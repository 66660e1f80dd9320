namespace SolbeTro
{
    /// <summary>
    /// Where a picture is printed, and which NV picture.
    /// </summary>
    public class Image_Position : Set_Alignment
    {
        /// <summary>
        /// ESC a value of the alignment.
        /// </summary>
        public int Get_Position => Get_Alignment();
        /// <summary>
        /// True to print at Left_Space instead of by alignment.
        /// </summary>
        public bool Space { get; set; }
        /// <summary>
        /// Distance from the left edge in dots.
        /// </summary>
        public int Left_Space { get; set; }
        /// <summary>
        /// Number of the NV picture, starting at 1.
        /// </summary>
        public int Select { get; set; } = 1;
    }
}
