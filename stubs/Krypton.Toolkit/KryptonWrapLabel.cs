// Stand-in for Krypton.Toolkit's KryptonWrapLabel: a plain Label.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonWrapLabel : Label
    {
        public KryptonWrapLabel() { AutoSize = true; }
        public PaletteState StateNormal { get; } = new PaletteState();
    }
}
