// Stand-in for Krypton.Toolkit's KryptonButton: a plain Button.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>
    /// Acts as a plain WinForms Button; PaletteMode and ButtonStyle change nothing.
    /// </summary>
    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new ContentValues(this); }
        public ContentValues Values { get; }
        public PaletteMode PaletteMode { get; set; }
        public ButtonStyle ButtonStyle { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }
}
