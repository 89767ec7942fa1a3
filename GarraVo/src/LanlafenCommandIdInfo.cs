/*
 * Holds one node of a command tree: its id, its ancestor ids with a separately stored count, its
 * position, its text and its child nodes.
 */
namespace GarraVo
{
    public class LanlafenCommandIdInfo
    {
        public int Id { get; set; }

        public int AncestorsCount { get; set; }
        public int[] Ancestors { get; set; }

        public int Position { get; set; }
        public string Text { get; set; }

        public LanlafenCommandIdInfo[] Children { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
