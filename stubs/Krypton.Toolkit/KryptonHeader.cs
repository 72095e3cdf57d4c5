// Stand-in for Krypton.Toolkit's KryptonHeader: a Label with its description below and its ButtonSpecs shown as buttons at the right.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>
    /// Shows a bold Label whose ButtonSpecs appear as right-docked buttons only through AddRange;
    /// plain Add, unlike Krypton's, shows nothing.
    /// </summary>
    public class KryptonHeader : Label
    {
        public KryptonHeader()
        {
            Values = new ContentValues(this);
            ButtonSpecs = new ButtonSpecCollection(this);
            TextAlign = ContentAlignment.TopLeft;
            Padding = new Padding(4);
            Values.DescriptionLabel = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, Font = Font };
            Controls.Add(Values.DescriptionLabel);
            Font = new Font(Font, FontStyle.Bold);
        }
        public ContentValues Values { get; }
        public HeaderStyle HeaderStyle { get; set; }
        public ButtonSpecCollection ButtonSpecs { get; }

        public class ButtonSpecCollection : List<ButtonSpecAny>
        {
            readonly Control owner;
            public ButtonSpecCollection(Control owner) { this.owner = owner; }
            public new void AddRange(IEnumerable<ButtonSpecAny> specs)
            {
                foreach (var s in specs) { Add(s); owner.Controls.Add(s.Button); }
            }
        }
    }
}
