using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    // Lays out the simple dialogs: a label and its control on one row.
    public static class FormRows
    {
        public static T AddRow<T>(this Control panel, string label, T control, int top, int width = 260) where T : Control
        {
            control.Location = new Point(140, top);
            control.Width = width;
            panel.Controls.AddRange(new Control[] { new KryptonLabel { Text = label, Location = new Point(10, top + 3) }, control });
            return control;
        }
    }
}
