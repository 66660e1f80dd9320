/*
 * Declares a pair of settable integer coordinates, X and Y.
 */
namespace SolbeTro
{
    public interface ISet_X_And_Y
    {
        int X { get; set; }
        int Y { get; set; }
    }
}
