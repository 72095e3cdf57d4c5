/*
 * Base dialog with a fill middle panel for content above a 58-pixel bottom bar holding Cancel,
 * then OK. Enter and Escape map to those buttons. Subclasses add to panelMiddle, retitle or hide
 * the buttons, and can call AddHelpButton.
 */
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
            // panelMiddle comes first, so it docks last and fills the space above the bottom bar.
            Controls.AddRange(new Control[] { panelMiddle, panelBottom });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            StartPosition = FormStartPosition.CenterParent;
        }

        // A "?" button that raises HelpRequested, for the dialogs whose callers give a help topic.
        protected void AddHelpButton()
        {
            // x = 170 puts the button just right of OK, which ends at 89 + 75 = 164.
            var help = new KryptonButton { Name = "buttonHelp", Text = "?", Location = new Point(170, 16), Size = new Size(30, 25) };
            // MousePosition is in screen coordinates, as HelpEventArgs expects.
            help.Click += (s, e) => OnHelpRequested(new HelpEventArgs(MousePosition));
            panelBottom.Controls.Add(help);
        }
    }
}
