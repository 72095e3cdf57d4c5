// Stand-in for Krypton.Toolkit's KryptonDataGridViewTextBoxColumn: a plain DataGridViewTextBoxColumn.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }
}
