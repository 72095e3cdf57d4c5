using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    public class TwoPanelFormBase : KZFormBase
    {
        protected KryptonPanel panelMiddle = new KryptonPanel { Dock = DockStyle.Fill };
        protected KryptonPanel panelBottom = new KryptonPanel { Dock = DockStyle.Bottom, Height = 58 };
        protected KryptonButton buttonOk = new KryptonButton { Text = "Ok", DialogResult = DialogResult.OK, Location = new Point(89, 16), Size = new Size(75, 25) };
        protected KryptonButton buttonCancel = new KryptonButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(8, 16), Size = new Size(75, 25) };

        public TwoPanelFormBase()
        {
            panelBottom.Controls.AddRange(new Control[] { buttonOk, buttonCancel });
            Controls.AddRange(new Control[] { panelMiddle, panelBottom });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
