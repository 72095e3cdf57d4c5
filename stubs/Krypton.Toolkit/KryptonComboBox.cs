// Stand-in for Krypton.Toolkit's KryptonComboBox: a plain ComboBox.
using System.ComponentModel;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        // Mono clears SelectedIndex on each key typed into an editable box and matches the text only when the focus
        // leaves it; a box validated without losing the focus (ValidateChildren) selects its item here, before the
        // bindings read the value, as the box on Windows keeps the item picked.
        protected override void OnValidating(CancelEventArgs e)
        {
            if (DropDownStyle != ComboBoxStyle.DropDownList && SelectedIndex < 0 && Text.Length > 0)
            {
                int index = FindStringExact(Text);
                if (index >= 0)
                    SelectedIndex = index;
            }
            base.OnValidating(e);
        }
    }
}
