// Stand-in for Krypton.Toolkit's KryptonCheckBox: a plain CheckBox.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new ContentValues(this); }
        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
    }
}
