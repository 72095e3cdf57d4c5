/*
 * Dialog for exporting records: the user picks a record type, one of its saved templates, an
 * output format and a file. The Export button raises ExportClicked for the owner to carry out the
 * export, and the owner can set CancelFormClose in that handler to keep the dialog open. Picking a
 * record type reloads the template names from EXPORTTEMPLATES, and changing the format changes the
 * file's extension to match.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.BLL;
using TelreRo.Common.DAL;

namespace TelreRo.Common.Forms
{
    public class ExportDataForm : TwoPanelFormBase
    {
        /// <summary>
        /// Indexed in the same order as the format combo items and the save dialog filter entries,
        /// so one index chooses the item, the filter and the extension.
        /// </summary>
        private static readonly string[] Extensions = { ".csv", ".xls", ".xml" };
        private readonly KryptonComboBox comboBoxRecordType = new KryptonComboBox { Name = "comboBoxRecordType", DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Not a drop-down list, so a template name can also be typed; SelectedTemplateName returns
        /// the text either way.
        /// </summary>
        private readonly KryptonComboBox comboBoxTemplate = new KryptonComboBox { Name = "comboBoxTemplate" };
        private readonly KryptonComboBox comboBoxFormat = new KryptonComboBox { Name = "comboBoxFormat", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly KryptonTextBox textBoxFile = new KryptonTextBox { Name = "textBoxFile" };

        public event EventHandler ExportClicked;
        public event EventHandler EditTemplateClicked;

        public ExportDataForm()
        {
            Text = "Export Data";
            ClientSize = new Size(440, 230);
            comboBoxFormat.Items.AddRange(new object[] { "CSV (*.csv)", "Excel (*.xls)", "XML (*.xml)" });
            comboBoxFormat.SelectedIndex = 0;
            var browse = new KryptonButton { Text = "...", Location = new Point(380, 99), Size = new Size(30, 23) };
            var editTemplate = new KryptonLinkLabel { Text = "Edit Template...", Location = new Point(140, 130) };
            panelMiddle.AddRow("Record type:", comboBoxRecordType, 10);
            panelMiddle.AddRow("Template:", comboBoxTemplate, 40);
            panelMiddle.AddRow("Format:", comboBoxFormat, 70);
            panelMiddle.AddRow("File:", textBoxFile, 100);
            textBoxFile.Width = 235;
            panelMiddle.Controls.AddRange(new Control[] { browse, editTemplate });
            buttonOk.Text = "Export";
            buttonOk.DialogResult = DialogResult.None;   // closed by buttonOk_Click unless the export asks to stay
            buttonCancel.Text = "Close";
            comboBoxRecordType.SelectedIndexChanged += (s, e) => LoadTemplateNames();
            // An empty path stays empty; otherwise its extension is replaced to match the new
            // format.
            comboBoxFormat.SelectedIndexChanged += (s, e) => { if (textBoxFile.Text.Length > 0) textBoxFile.Text = FullFilePathAndName; };
            browse.Click += (s, e) => BrowseFile();
            editTemplate.LinkClicked += (s, e) => EditTemplateClicked?.Invoke(this, EventArgs.Empty);
            buttonOk.Click += buttonOk_Click;
        }

        public bool CancelFormClose { get; set; }
        public string SelectedTemplateName => comboBoxTemplate.Text;
        public string SelectedFileExtension => Extensions[comboBoxFormat.SelectedIndex];
        /// <summary>
        /// For "C:\out\data.csv" with XML chosen this gives "C:\out\data.xml"; a name with no
        /// extension gets one appended.
        /// </summary>
        public string FullFilePathAndName => Path.ChangeExtension(textBoxFile.Text, SelectedFileExtension);

        public string SelectedRecordType
        {
            get => comboBoxRecordType.Text;
            set => comboBoxRecordType.SelectedItem = value;
        }

        /// <summary>
        /// Items are appended, not replaced. Selecting index 0 fires SelectedIndexChanged, which
        /// loads that type's template names.
        /// </summary>
        public void LoadRecordTypes(IEnumerable recordTypes)
        {
            foreach (var recordType in recordTypes) comboBoxRecordType.Items.Add(recordType);
            if (comboBoxRecordType.Items.Count > 0) comboBoxRecordType.SelectedIndex = 0;
        }

        private void LoadTemplateNames()
        {
            comboBoxTemplate.Items.Clear();
            if (TelreRoDatabase.ConnectionString == null) return;
            var templates = new ExportTemplates(TelreRoDatabase.ConnectionString);
            // The first read of Where.RECORDTYPE adds this filter to the entity's query, so Load
            // returns only the templates of the selected record type.
            templates.Where.RECORDTYPE.Value = SelectedRecordType;
            if (templates.Query.Load())
            {
                // The do-while reads the current row before each MoveNext, so the row current
                // after Load is added first. When Load returns false, the combo stays empty with
                // nothing selected.
                do comboBoxTemplate.Items.Add(templates.TEMPLATENAME); while (templates.MoveNext());
                comboBoxTemplate.SelectedIndex = 0;
            }
        }

        private bool BrowseFile()
        {
            using var dialog = new SaveFileDialog
            {
                Filter = "CSV (*.csv)|*.csv|Excel (*.xls)|*.xls|XML (*.xml)|*.xml",
                FilterIndex = comboBoxFormat.SelectedIndex + 1,
                FileName = SelectedRecordType + SelectedFileExtension,
                InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments),
            };
            if (dialog.ShowDialog(this) != DialogResult.OK) return false;
            // FilterIndex counts from 1 and SelectedIndex from 0. The format combo follows the
            // filter the user chose, and the next line then puts the dialog's path in the text
            // box.
            comboBoxFormat.SelectedIndex = dialog.FilterIndex - 1;
            textBoxFile.Text = dialog.FileName;
            return true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            CancelFormClose = false;
            // An empty path opens the file dialog; cancelling it keeps the form open without
            // raising ExportClicked.
            if (textBoxFile.Text.Length == 0 && !BrowseFile()) CancelFormClose = true;
            else ExportClicked?.Invoke(this, EventArgs.Empty);
            // DialogResult.None keeps the modal form open, while OK closes it.
            DialogResult = CancelFormClose ? DialogResult.None : DialogResult.OK;
        }
    }
}
