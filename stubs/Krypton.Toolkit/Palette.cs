// Stand-in for Krypton.Toolkit palette/values objects: plain property bags; Values.Text/Heading map to the control's Text.
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>
    /// Stores the palette settings without drawing them; Heading and Text both set the owner's
    /// Text, Description appears only on a KryptonHeader, hidden while blank, and ExtraText and
    /// Image are kept but, unlike in Krypton, not drawn.
    /// </summary>
    public class PaletteBack { public Color Color1 { get; set; } public Color Color2 { get; set; } public PaletteColorStyle ColorStyle { get; set; } }
    public class PaletteText : PaletteBack { public Font Font { get; set; } }
    public class PaletteBorder : PaletteBack { public int Width { get; set; } public PaletteDrawBorders DrawBorders { get; set; } }
    public class PaletteContent { public PaletteText ShortText { get; } = new PaletteText(); public PaletteText LongText { get; } = new PaletteText(); }
    public class PaletteHeader { public PaletteBack Back { get; } = new PaletteBack(); public PaletteContent Content { get; } = new PaletteContent(); }

    public class PaletteState : PaletteBack
    {
        public PaletteText ShortText { get; } = new PaletteText();
        public PaletteText LongText { get; } = new PaletteText();
        public PaletteContent Content { get; } = new PaletteContent();
        public PaletteHeader Header { get; } = new PaletteHeader();
        public PaletteHeader Item { get; } = new PaletteHeader();
        public PaletteBorder Border { get; } = new PaletteBorder();
        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteBack Background { get; } = new PaletteBack();
        public PaletteBackStyle BackStyle { get; set; }
        public Color TextColor { get; set; }
    }

    public class ImageStates { public Image ImageCheckedNormal { get; set; } public Image ImageCheckedPressed { get; set; } public Image ImageCheckedTracking { get; set; } }

    public class ContentValues
    {
        readonly Control owner;
        public ContentValues(Control owner) { this.owner = owner; }
        public string Text { get => owner.Text; set => owner.Text = value; }
        public string Heading { get => owner.Text; set => owner.Text = value; }
        private string description;
        internal Label DescriptionLabel;
        public string Description
        {
            get => description;
            set { description = value; if (DescriptionLabel != null) { DescriptionLabel.Text = value; DescriptionLabel.Visible = !string.IsNullOrWhiteSpace(value); } }
        }
        public string ExtraText { get; set; }
        public Image Image { get; set; }
        public Color DropDownArrowColor { get; set; }
        public ImageStates ImageStates { get; } = new ImageStates();
    }
}
