// Stand-in for Krypton.Toolkit's KryptonWrapLabel: a plain Label.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonWrapLabel : Label
    {
        public PaletteState StateNormal { get; } = new PaletteState();
    }
}
