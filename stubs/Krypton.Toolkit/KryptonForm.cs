// Stand-in for Krypton.Toolkit's KryptonForm: a plain Form.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonForm : Form
    {
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }
}
