/*
 * Holds two small dialogs. One edits a selection field's name. The other lists an importer's
 * source file warnings and hands back Yes or No through DialogResult for the caller to act on.
 */
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>The name of a selection field (pick list); its buttons are hidden in SelectionFieldsManager's designer.</summary>
    public class SelectionFieldProperties : TwoPanelFormBase
    {
        private readonly KryptonTextBox textBoxName = new() { MaxLength = 50 };

        public SelectionFieldProperties() : this(string.Empty) { }

        public SelectionFieldProperties(string selectionFieldText)
        {
            Text = "Selection Field";
            ClientSize = new Size(420, 110);
            panelMiddle.AddRow("Field name:", textBoxName, 12).Text = selectionFieldText;
        }

        /// <summary>
        /// The text box caps the name at 50 characters, and it comes back trimmed, so a name of
        /// only spaces reads as empty.
        /// </summary>
        public string SelectionFieldText => textBoxName.Text.Trim();
    }

    /// <summary>Shows an import's data warnings and asks whether to go on (Yes) or stop (No).</summary>
    public class ImportConfirmation : KryptonForm
    {
        public ImportConfirmation(IBusinessEntityImporter importer)
        {
            Text = "One or more data issues found.";
            Size = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;
            var text = new StringBuilder();
            // Each warning becomes a "key: value" line, and a blank line then separates them from
            // SourceFileWarningsDetail.
            foreach (DictionaryEntry warning in importer.SourceFileWarnings)
                text.AppendLine(warning.Key + ": " + warning.Value);
            text.AppendLine().Append(importer.SourceFileWarningsDetail);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 70, FlowDirection = FlowDirection.TopDown };
            // When the form is shown modally, each button's DialogResult closes it with Yes or No;
            // closing it from the title bar gives Cancel instead.
            buttons.Controls.Add(new Button { Text = "Yes, continue with the import.", DialogResult = DialogResult.Yes, AutoSize = true });
            buttons.Controls.Add(new Button { Text = "No, cancel the import and reconcile the data manually.", DialogResult = DialogResult.No, AutoSize = true });
            // The text box is added before the Top label and the Bottom button panel so that,
            // under reverse z-order docking, those take their edges first and the text box fills
            // the middle.
            Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text.ToString() });
            Controls.Add(new Label { Text = "Continue with import?", Dock = DockStyle.Top });
            Controls.Add(buttons);
        }
    }
}
