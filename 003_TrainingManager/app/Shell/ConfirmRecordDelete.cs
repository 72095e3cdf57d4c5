/*
 * A modal three-way confirmation: each button carries a DialogResult, so clicking it closes the
 * dialog and ShowDialog returns Yes, No or Cancel. Before showing it, the caller sets the title
 * through DialogType, fills the two labels, and may rename or hide any button.
 */
using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>Asks before records with related records change: Yes = delete all (or go on), No = set inactive, Cancel.</summary>
    public class ConfirmRecordDelete : KryptonForm
    {
        private readonly Label labelHeader = new() { Dock = DockStyle.Top, Height = 40, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Padding = new Padding(8) };
        private readonly Label labelSummary = new() { Dock = DockStyle.Fill, Padding = new Padding(8) };
        private readonly Button buttonDeleteAll = new() { Text = "Yes, delete all records.", DialogResult = DialogResult.Yes, Dock = DockStyle.Top, Height = 28 };
        private readonly Button buttonSetInactive = new() { Text = "No, set the records inactive.", DialogResult = DialogResult.No, Dock = DockStyle.Top, Height = 28 };
        private readonly Button buttonCancel = new() { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Top, Height = 28 };

        public ConfirmRecordDelete(KZDialogType dialogType)
        {
            DialogType = dialogType;
            Size = new Size(480, 300);
            StartPosition = FormStartPosition.CenterParent;
            // Three stacked 28-pixel buttons take 84 of the panel's 90 pixels.
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 90 };
            // Docking is laid out from the last-added control back, so DeleteAll is placed
            // topmost, then SetInactive, then Cancel beneath it.
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonSetInactive, buttonDeleteAll });
            // The same rule applies here: the buttons panel and the header take the bottom and top
            // first, and the summary, added first, fills what is left.
            Controls.AddRange(new Control[] { labelSummary, labelHeader, buttons });
            // Esc clicks Cancel, so the dialog returns DialogResult.Cancel.
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// Write-only; it sets only the title bar text, and any type but Warning shows "Please
        /// confirm".
        /// </summary>
        public KZDialogType DialogType { set => Text = value == KZDialogType.Warning ? "Warning" : "Please confirm"; }
        public string HeaderText { get => labelSummary.Text; set => labelSummary.Text = value; }
        public string HeaderSummaryText { get => labelHeader.Text; set => labelHeader.Text = value; }
        public string DeleteAllButtonText { get => buttonDeleteAll.Text; set => buttonDeleteAll.Text = value; }
        public string SetInactiveButtonText { get => buttonSetInactive.Text; set => buttonSetInactive.Text = value; }
        public void DisplaySetInactiveButton(bool display) => buttonSetInactive.Visible = display;
        public void DisplayCancelButton(bool display) => buttonCancel.Visible = display;
        public void DisplayDeleteAllButton(bool display) => buttonDeleteAll.Visible = display;
    }
}
