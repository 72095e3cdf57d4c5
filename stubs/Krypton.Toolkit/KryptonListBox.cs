// Stand-in for Krypton.Toolkit's KryptonListBox: a plain ListBox.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>
    /// ListBox returns the control itself, not an inner list.
    /// </summary>
    public class KryptonListBox : ListBox
    {
        public ListBox ListBox => this;
        public PaletteBackStyle BackStyle { get; set; }
        public new PaletteBorderStyle BorderStyle { get; set; }
        public PaletteState StateTracking { get; } = new PaletteState();
    }
}
