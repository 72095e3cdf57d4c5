/*
 * Small fixed dialog with a header line and a progress bar. The Maximum setter resets the bar, and
 * Increment advances it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.Forms
{
    // Progress window shown while report data loads.
    public class StatusMeterForm : Form
    {
        readonly Label header = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter };
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Top };

        public StatusMeterForm(int maximum, string headerText)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 70);
            Text = Application.ProductName;
            // Both controls dock to the top; the later control in the collection docks first, so
            // the header ends up above the bar.
            Controls.AddRange(new Control[] { bar, header });
            Maximum = maximum;
            HeaderText = headerText;
        }

        /// <summary>
        /// Refresh repaints right away so the new text shows even while the calling code keeps the
        /// UI thread busy.
        /// </summary>
        public string HeaderText { set { header.Text = value; Refresh(); } }
        /// <summary>
        /// Value is reset to 0 before the new range is set, so each new maximum starts an empty
        /// bar.
        /// </summary>
        public int Maximum { set { bar.Value = 0; bar.Maximum = value; } }
        public void Increment(int value) => bar.Increment(value);
    }
}
