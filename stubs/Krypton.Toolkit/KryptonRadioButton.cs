// Stand-in for Krypton.Toolkit's KryptonRadioButton: a plain RadioButton.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton() { Values = new ContentValues(this); }
        public ContentValues Values { get; }
    }
}
