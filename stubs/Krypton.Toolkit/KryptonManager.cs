// Stand-in for Krypton.Toolkit's KryptonManager: holds the global palette choice.
using System.ComponentModel;

namespace Krypton.Toolkit
{
    public class KryptonManager : Component
    {
        public KryptonManager() { }
        public KryptonManager(IContainer container) { container?.Add(this); }
        public PaletteMode GlobalPaletteMode { get; set; }
    }
}
