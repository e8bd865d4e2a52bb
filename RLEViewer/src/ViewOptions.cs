/*
 * Immutable view settings: background colour, whether team colour is replaced, and the replacement
 * colour, each set once in the constructor.
 */
using System.Drawing;

namespace RLEViewer
{
    public class ViewOptions
    {
        public ViewOptions(Color backColor, bool replaceTeamColor, Color teamColor)
        {
            BackColor = backColor;
            ReplaceTeamColor = replaceTeamColor;
            TeamColor = teamColor;
        }

        public Color BackColor { get; }

        public bool ReplaceTeamColor { get; }

        public Color TeamColor { get; }
    }
}
