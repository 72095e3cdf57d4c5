/*
 * Trial notice dialog with a fixed message, a header whose text the caller sets through
 * PrimaryHeader, and only the OK button. ShowViewDialog lets code that knows it only as an
 * IViewShower show it modally.
 */
using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.Forms.Interfaces;

namespace TelreRo.Common.Forms
{
    // Shown when a trial ends or reaches its limit.
    public class EvaluationForm : TwoPanelFormBase, IViewShower
    {
        private readonly KryptonHeader header = new KryptonHeader { Dock = DockStyle.Top, Height = 40 };

        public EvaluationForm()
        {
            Text = Application.ProductName;
            ClientSize = new Size(460, 200);
            panelMiddle.Controls.Add(new KryptonWrapLabel
            {
                AutoSize = false,
                Dock = DockStyle.Fill,
                Padding = new Padding(10),
                Text = "This copy is running as a trial with limited records. To keep using all features, please purchase a license key and enter it under Help > Enter License Key.",
            });
            // Because it is added after the Fill label, the header is docked first and takes the
            // top strip, and the label fills the space below it.
            panelMiddle.Controls.Add(header);
            buttonCancel.Visible = false;
        }

        public string PrimaryHeader { set => header.Text = value; }

        public DialogResult ShowViewDialog() => ShowDialog();
    }
}
