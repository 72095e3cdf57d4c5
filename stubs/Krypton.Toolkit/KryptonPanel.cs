// Stand-in for Krypton.Toolkit's KryptonPanel: a plain Panel.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonPanel : Panel
    {
    }
}
