/*
 * View menu offering three Krypton palette modes. Choosing one raises ThemeChanged with that mode,
 * and the owner then calls CheckViewMenuOption to tick the matching item.
 */
using System;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace TelreRo.Common.Forms.Controls
{
    public class ThemeChangedEventArgs : EventArgs
    {
        public ThemeChangedEventArgs(PaletteMode paletteMode) { PaletteMode = paletteMode; }
        public PaletteMode PaletteMode { get; }
    }

    public class KZViewMenu : ToolStripMenuItem
    {
        public event EventHandler<ThemeChangedEventArgs> ThemeChanged;

        public KZViewMenu(MenuStrip menuStrip) : base("&View")
        {
            // Each item keeps its mode in Tag, which CheckViewMenuOption reads back; clicking an
            // item does not tick it.
            foreach (var mode in new[] { PaletteMode.ProfessionalOffice2003, PaletteMode.Office2007Blue, PaletteMode.Office2007Silver })
                DropDownItems.Add(new ToolStripMenuItem(mode.ToString(), null, (s, e) => ThemeChanged?.Invoke(this, new ThemeChangedEventArgs(mode))) { Tag = mode });
        }

        public void CheckViewMenuOption(PaletteMode paletteMode)
        {
            foreach (ToolStripMenuItem item in DropDownItems) item.Checked = (PaletteMode)item.Tag == paletteMode;
        }
    }
}
