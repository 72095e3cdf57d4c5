// Stand-in for Krypton.Toolkit's KryptonLinkLabel: a KryptonLabel that raises LinkClicked on a click.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonLinkLabel : KryptonLabel
    {
        public KryptonLinkLabel() { ForeColor = Color.Blue; Cursor = Cursors.Hand; }
        public event EventHandler LinkClicked;
        public KryptonLinkBehavior LinkBehavior { get; set; }
        public bool LinkVisited { get; set; }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            LinkClicked?.Invoke(this, e);
        }
    }
}
