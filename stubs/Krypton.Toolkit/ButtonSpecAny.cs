// Stand-in for Krypton.Toolkit's ButtonSpecAny: a header button raising Click; Checked shows as a flat button.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>
    /// Shows the spec as a plain WinForms button that ignores Edge; Checked only makes it flat.
    /// </summary>
    public class ButtonSpecAny : Component
    {
        ButtonCheckState check;
        internal readonly Button Button = new Button { Dock = DockStyle.Right, AutoSize = true };
        public ButtonSpecAny() { Button.Click += (s, e) => Click?.Invoke(this, e); }
        public event EventHandler Click;
        public string Text { get => Button.Text; set => Button.Text = value; }
        public string UniqueName { get; set; }
        public PaletteRelativeEdgeAlign Edge { get; set; }
        public ButtonCheckState Checked
        {
            get => check;
            set { check = value; Button.FlatStyle = value == ButtonCheckState.Checked ? FlatStyle.Flat : FlatStyle.Standard; }
        }
    }
}
