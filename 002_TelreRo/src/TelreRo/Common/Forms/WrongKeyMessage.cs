/*
 * Message dialog saying a key belongs to different software than the installed one. Each name
 * setter rebuilds the sentence, so it reads correctly once both names are set. A name that is not
 * yet set interpolates as empty text.
 */
using System.Windows.Forms;
using Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    public class WrongKeyMessage : TwoPanelFormBase
    {
        private readonly KryptonWrapLabel message = new KryptonWrapLabel { AutoSize = false, Dock = DockStyle.Fill, Padding = new Padding(10) };
        private string licensed, installed;

        public WrongKeyMessage()
        {
            panelMiddle.Controls.Add(message);
            buttonCancel.Visible = false;
            ClientSize = new System.Drawing.Size(400, 160);
            Text = "Wrong license key";
        }

        public string LicensedSoftwareName { set { licensed = value; UpdateText(); } }
        public string InstalledSoftwareName { set { installed = value; UpdateText(); } }

        private void UpdateText() =>
            message.Text = $"The license key you entered is for {licensed}, but {installed} is installed. Please install {licensed} to use this key.";
    }
}
