namespace SolbeTro
{
    /// <summary>
    /// Alignment choice; starts aligned left.
    /// </summary>
    public class Set_Alignment : ISet_Alignment
    {
        public int Get_Alignment() => Centered ? 1 : Align_right ? 2 : 0;
        public bool Align_left { get; set; } = true;
        public bool Centered { get; set; }
        public bool Align_right { get; set; }
    }
}
