// Stand-in for Krypton.Toolkit's KryptonPanel: a plain Panel.
using System.ComponentModel;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonPanel : Panel, ISupportInitialize
    {
        public PaletteMode PaletteMode { get; set; }
        /// <summary>
        /// Only stored here; Krypton's panel paints with it.
        /// </summary>
        public PaletteBackStyle PanelBackStyle { get; set; }
        public PaletteState StateNormal { get; } = new PaletteState();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
