// Stand-in for Krypton.Toolkit's KryptonTextBox: a plain TextBox.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonTextBox : TextBox
    {
    }
}
