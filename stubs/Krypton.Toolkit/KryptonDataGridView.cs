// Stand-in for Krypton.Toolkit's KryptonDataGridView: a plain DataGridView.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonDataGridView : DataGridView
    {
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateNormal { get; } = new PaletteState();
        public PaletteState StateDisabled { get; } = new PaletteState();
    }
}
