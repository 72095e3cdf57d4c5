// Stand-in for Krypton.Toolkit's KryptonSplitContainer: a SplitContainer whose panels hold a filling KryptonSplitterPanel.
using System.ComponentModel;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>
    /// Nests each Krypton panel inside the base panel instead of replacing it, and ignores
    /// SeparatorStyle.
    /// </summary>
    public class KryptonSplitterPanel : KryptonPanel { }

    public class KryptonSplitContainer : SplitContainer, ISupportInitialize
    {
        public KryptonSplitContainer()
        {
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }
        public new KryptonSplitterPanel Panel1 { get; } = new KryptonSplitterPanel { Dock = DockStyle.Fill };
        public new KryptonSplitterPanel Panel2 { get; } = new KryptonSplitterPanel { Dock = DockStyle.Fill };
        public SeparatorStyle SeparatorStyle { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
