/*
 * Pairs a command tree node with its display text and image.
 */
using System.Drawing;

namespace GarraVo
{
    public class LanlafenCommandInfo
    {
        public LanlafenCommandIdInfo Id { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
    }
}
