/*
 * Describes a text span by its row, column, start and end offsets, and length.
 */
namespace Solnolia.Controls.FindReplacePanel
{
    public interface IPosition
    {
        int Row { get; }
        int Col { get; }
        int StartOffset { get; }
        int Length { get; }
        int EndOffset { get; }
    }
}
