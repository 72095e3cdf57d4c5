/*
 * Base dialog built from a header, a title label that starts hidden, a fill middle panel, and a
 * bottom bar whose 200-pixel right-docked panel holds OK and Cancel. All parts sit inside one fill
 * panel added to the form. Enter and Escape map to OK and Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    public class ThreePanelFormBase : KZFormBase
    {
        protected KryptonHeader kryptonHeader1 = new KryptonHeader { Dock = DockStyle.Top, Height = 50 };
        protected KryptonLabel labelTitle = new KryptonLabel { Dock = DockStyle.Top, Visible = false };
        protected KryptonPanel panelMiddle = new KryptonPanel { Dock = DockStyle.Fill };
        protected KryptonPanel panelBottomLeft = new KryptonPanel { Dock = DockStyle.Bottom, Height = 48 };
        protected KryptonPanel panel1 = new KryptonPanel { Dock = DockStyle.Right, Width = 200 };
        protected KryptonButton buttonOk = new KryptonButton { Text = "Ok", DialogResult = DialogResult.OK, Location = new Point(8, 12), Size = new Size(90, 25) };
        protected KryptonButton buttonCancel = new KryptonButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(104, 12), Size = new Size(90, 25) };

        public ThreePanelFormBase()
        {
            // The buttons have fixed positions inside the right-docked panel, so they stay at the
            // bar's right edge when the form is resized.
            panel1.Controls.AddRange(new Control[] { buttonOk, buttonCancel });
            panelBottomLeft.Controls.Add(panel1);
            // panelMiddle.Parent.Parent is the form: the import wizard's steps find it so
            var panelForm = new KryptonPanel { Dock = DockStyle.Fill };
            // Dock order follows this list in reverse. The header docks at the top first and the
            // title label below it, then the bottom bar, and panelMiddle fills what remains.
            panelForm.Controls.AddRange(new Control[] { panelMiddle, panelBottomLeft, labelTitle, kryptonHeader1 });
            Controls.Add(panelForm);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
