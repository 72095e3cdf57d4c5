using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace TelreRo.TrainingManager
{
    /// <summary>Lays out the simple forms of 003: a label and its control on one row.</summary>
    internal static class FormRows
    {
        public static T AddRow<T>(this Control parent, string label, T control, int top, int width = 260) where T : Control
        {
            control.Location = new Point(140, top);
            control.Width = width;
            parent.Controls.AddRange(new Control[] { new KryptonLabel { Text = label, Location = new Point(10, top + 3), AutoSize = true }, control });
            return control;
        }
    }
}
