// Stand-in for Krypton.Toolkit's KryptonDropButton: a Button that opens its context menu.
using System;

namespace Krypton.Toolkit
{
    public class KryptonDropButton : KryptonButton
    {
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public bool Splitter { get; set; }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            KryptonContextMenu?.Show(this);
        }
    }
}
