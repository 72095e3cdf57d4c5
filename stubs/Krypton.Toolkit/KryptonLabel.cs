// Stand-in for Krypton.Toolkit's KryptonLabel: a plain Label.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonLabel : Label
    {
        public KryptonLabel() { Values = new ContentValues(this); AutoSize = true; }
        public ContentValues Values { get; }
        public PaletteMode PaletteMode { get; set; }
        /// <summary>
        /// Only stored here; Krypton's label changes its look with it.
        /// </summary>
        public LabelStyle LabelStyle { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
        public PaletteState StateNormal { get; } = new PaletteState();
    }
}
