// Stand-in for Krypton.Toolkit's KryptonGroupBox: a GroupBox whose content goes in a filling Panel.
using System.ComponentModel;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Values = new ContentValues(this);
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
        }
        public ContentValues Values { get; }
        public KryptonPanel Panel { get; }
        /// <summary>
        /// Only stored here; Krypton's control repaints its group with this style.
        /// </summary>
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
