/*
 * Declares left, centered and right flags plus an integer alignment getter.
 */
namespace SolbeTro
{
    public interface ISet_Alignment
    {
        int Get_Alignment();
        bool Align_left { get; set; }
        bool Centered { get; set; }
        bool Align_right { get; set; }
    }
}
