namespace SolbeTro
{
    /// <summary>
    /// Offset pair used as a starting position; starts at 0, 0.
    /// </summary>
    public class Set_X_And_Y : ISet_X_And_Y
    {
        public int X { get; set; }
        public int Y { get; set; }
    }
}
