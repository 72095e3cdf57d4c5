/*
 * Small dialog with one label and one text box: the caller sets LabelText and ValueText before
 * showing it and reads ValueText afterwards.
 */
using System.Windows.Forms;
using Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    public class EditText : TwoPanelFormBase
    {
        private readonly KryptonLabel label = new KryptonLabel { Location = new System.Drawing.Point(12, 12) };
        /// <summary>
        /// Anchored left and right so the box widens with the form, although the fixed dialog
        /// border keeps the user from resizing it.
        /// </summary>
        private readonly KryptonTextBox textBox = new KryptonTextBox { Location = new System.Drawing.Point(12, 36), Width = 340, Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };

        public EditText()
        {
            panelMiddle.Controls.AddRange(new Control[] { label, textBox });
            ClientSize = new System.Drawing.Size(364, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Text = "Edit";
        }

        public string LabelText { set => label.Text = value; }
        public string ValueText { get => textBox.Text; set => textBox.Text = value; }
    }
}
