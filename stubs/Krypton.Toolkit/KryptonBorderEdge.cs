// Stand-in for Krypton.Toolkit's KryptonBorderEdge: a plain Panel used as a divider.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonBorderEdge : Panel
    {
        public PaletteMode PaletteMode { get; set; }
    }
}
