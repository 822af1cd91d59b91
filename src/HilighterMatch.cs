/*
 * One match of a hilighter in a text: where it starts and how long it is.
 */
namespace Evmevan.DotTail
{
    public class HilighterMatch
    {
        public HilighterMatch(int index, int length)
        {
            Index = index;
            Length = length;
        }

        public int Index { get; private set; }

        public int Length { get; private set; }
    }
}
