// Stand-in for Krypton.Toolkit's KryptonContextMenu and its item types, shown as a ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public abstract class KryptonContextMenuItemBase : Component
    {
        internal abstract IEnumerable<ToolStripItem> ToItems();
    }

    public class KryptonContextMenuCollection : List<KryptonContextMenuItemBase> { }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public event EventHandler Click;
        internal override IEnumerable<ToolStripItem> ToItems()
        {
            yield return new ToolStripMenuItem(Text, null, (s, e) => Click?.Invoke(this, e));
        }
    }

    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        internal override IEnumerable<ToolStripItem> ToItems()
        {
            foreach (var i in Items) foreach (var t in i.ToItems()) yield return t;
        }
    }

    public class KryptonContextMenu : Component
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public void Show(Control c)
        {
            var strip = new ContextMenuStrip();
            foreach (var i in Items) foreach (var t in i.ToItems()) strip.Items.Add(t);
            strip.Show(c, 0, c.Height);
        }
    }
}
