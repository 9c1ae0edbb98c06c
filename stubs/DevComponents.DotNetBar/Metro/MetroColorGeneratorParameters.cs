// Stand-in for the commercial DevComponents DotNetBar control suite (not served by any registry):
// the colour pair a StyleManager takes for its theme. Appearance only.

using System.Drawing;

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
        }
    }
}
