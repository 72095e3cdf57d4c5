/*
 * A WinForms user control that lets the user pick a delimited text file, choose its field
 * delimiter, text qualifier and header-row setting, and preview the parsed rows. When the file or
 * a format setting changes, it asks the hosting ImportForm (reached five Parent levels up) to
 * rebuild the CachedCsvReader that the form owns. The form's CachedCsvReaderChanged event then
 * fills the ListView with column headers and up to 20 sample rows, and saves the settings as an
 * import template keyed by the form's RecordType. On Load the control subscribes to that event
 * before restoring any saved template, so the restore itself produces a preview and a save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using TelreRo.Common.Csv;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls
{
    /// <summary>
    /// UserControl used for creating the import template
    /// </summary>
    public class ImportDataSource : UserControl
    {
        #region class data members

        /// <summary>
        /// Static, so one value is shared by every instance. It is written only by the Browse
        /// handler and read through the ImportFileChanged property.
        /// </summary>
        private static bool importFileChanged;

        #endregion

        #region controls DataMembers

        #region Controls

        private OpenFileDialog openFileDialogImportFile;
        private IContainer components;
        private Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private GroupBox groupBoxDataPreview;
        private ListView listViewDataPreview;
        private GroupBox groupBoxFileFormat;
        private Label labelTextQualifier;
        private Label labelFieldDelimiter;
        private ComboBox comboBoxTextQualifier;
        private CheckBox checkBoxFirstRow;
        private ComboBox comboBoxFieldDelimiter;
        private GroupBox groupBoxImportFile;
        private Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        public TextBox textBoxImportFile;

        #endregion

        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public ImportDataSource()
        {
            this.InitializeComponent();
        }

        #region supporting methods

        /// <summary>
        /// populate the ListView control with the lines that will serve as the data preview 
        /// and define the structure of the imported data table
        /// </summary>
        void loadColumnHeaders(CachedCsvReader CachedCsvReader)
        {
            // ListView.Clear removes both columns and items, so nothing from a previous file or
            // format is left before the rebuild.
            listViewDataPreview.Clear();

            // Rewinds the shared reader before reading headers; loadSampleData rewinds it again
            // because both walk the same reader.
            CachedCsvReader.MoveToStart();
            string[] HeaderFields = CachedCsvReader.GetFieldHeaders();

            // overwrite the existing fields with generic names
            if (!checkBoxFirstRow.Checked)
            {
                // When the first row is data, the file's own names are replaced by positional
                // ones. For example, 3 fields give column0, column1 and column2.
                HeaderFields = new string[CachedCsvReader.FieldCount];

                for (int i = 0; i < CachedCsvReader.FieldCount; i++)
                {
                    HeaderFields[i] = "column" + i.ToString();
                }
            }

            foreach (string s in HeaderFields)
            {
                // Throws before adding the offending column, so earlier columns stay in the
                // ListView. The CachedCsvReaderChanged handler catches this ApplicationException,
                // clears the preview and skips saving the template.
                if (s.Length > 50)
                {
                    throw new ApplicationException(
                        "The length of one or more field names exceeds the maximum length of 50 characters.  " +
                            "Please edit the field name(s) in the input file to reduce the length of the name(s).");
                }
                listViewDataPreview.Columns.Add(s);
            }
        }

        /// <summary>
        /// load 20 records worth of sample data to show in the preview
        /// </summary>
        void loadSampleData(CachedCsvReader CachedCsvReader)
        {
            // The field count is read once, and every row fills item text with field 0 and
            // subitems with fields 1 to FieldCount-1, matching the header columns.
            int FieldCount = CachedCsvReader.FieldCount;
            int LoadCounter = 0;
            CachedCsvReader.MoveToStart();
            // ReadNextRecord runs before the counter test, so the loop stops at whichever comes
            // first. A file with 25 records shows 20 rows; a file with 5 shows all 5.
            while (CachedCsvReader.ReadNextRecord() && LoadCounter < 20)
            {
                ListViewItem item = new ListViewItem(CachedCsvReader[0]);
                for (int i = 1; i < FieldCount; i++)
                {
                    item.SubItems.Add(CachedCsvReader[i]);
                }
                listViewDataPreview.Items.Add(item);
                LoadCounter++;
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// The reader belongs to the ImportForm five Parent levels up. If the control sits at a
        /// different depth, the cast throws InvalidCastException, or NullReferenceException when a
        /// parent is missing.
        /// </summary>
        CachedCsvReader CachedCsvReader
        {
            get { return ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).CachedCsvReader; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasHeaders
        {
            get { return checkBoxFirstRow.Checked; }
            set { checkBoxFirstRow.Checked = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public char FieldDelimiter
        {
            get
            {
                // With nothing selected and nothing typed, index 0 is selected so the switch has
                // text. Here that is ",", and in the text qualifier box it is "{quote}".
                if (comboBoxFieldDelimiter.SelectedItem == null && comboBoxFieldDelimiter.Text.Length == 0)
                    comboBoxFieldDelimiter.SelectedIndex = 0;

                // ToLower makes the brace placeholders case-insensitive, so "{TAB}" still maps to
                // a tab. Any other text yields its first character, e.g. "|" gives '|' and ";x"
                // gives ';'.
                switch (comboBoxFieldDelimiter.Text.ToLower())
                {
                    case "{tab}":
                        return '\t';
                    case "{space}":
                        return ' ';
                    case "{quote}":
                        return '"';
                    default:
                        return comboBoxFieldDelimiter.Text.ToCharArray()[0];
                }
            }
            set
            {
                // Inverse of the getter, so a character saved in a template shows up as the same
                // placeholder text, e.g. '\t' becomes "{tab}".
                switch (value)
                {
                    case '\t':
                        comboBoxFieldDelimiter.Text = "{tab}";
                        break;
                    case ' ':
                        comboBoxFieldDelimiter.Text = "{space}";
                        break;
                    case '"':
                        comboBoxFieldDelimiter.Text = "{quote}";
                        break;
                    default:
                        comboBoxFieldDelimiter.Text = value.ToString();
                        break;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public char TextQualifier
        {
            get
            {
                if (comboBoxTextQualifier.SelectedItem == null && comboBoxTextQualifier.Text.Length == 0)
                    comboBoxTextQualifier.SelectedIndex = 0;

                switch (comboBoxTextQualifier.Text.ToLower())
                {
                    case "{tab}":
                        return '\t';
                    case "{space}":
                        return ' ';
                    case "{quote}":
                        return '"';
                    // "{none}" maps to '\0', which stands for no qualifier character; the setter
                    // maps '\0' back to "{none}".
                    case "{none}":
                        return '\0';
                    default:
                        return comboBoxTextQualifier.Text.ToCharArray()[0];
                }
            }
            set
            {
                switch (value)
                {
                    case '\t':
                        comboBoxTextQualifier.Text = "{tab}";
                        break;
                    case ' ':
                        comboBoxTextQualifier.Text = "{space}";
                        break;
                    case '"':
                        comboBoxTextQualifier.Text = "{quote}";
                        break;
                    case '\0':
                        comboBoxTextQualifier.Text = "{none}";
                        break;
                    default:
                        comboBoxTextQualifier.Text = value.ToString();
                        break;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FileName
        {
            get { return textBoxImportFile.Text; }
            set
            {
                // A path to a file that does not exist is ignored and the text box keeps its old
                // value. For a path that exists, the Validated handler is called directly because
                // setting Text in code does not raise Validated.
                if (System.IO.File.Exists(value))
                {
                    textBoxImportFile.Text = value;
                    this.textBoxImportFile_Validated(null, null);
                }
            }
        }


        /// <summary>
        /// Static, so code elsewhere can read whether the last Browse picked a different file
        /// without a reference to this control.
        /// </summary>
        public static bool ImportFileChanged
        {
            get { return ImportDataSource.importFileChanged; }
            set { ImportDataSource.importFileChanged = value; }
        }

        #endregion

        #region Persist import file specifications

        void saveImportTemplate()
        {
            // One template per RecordType of the hosting form; that name is both the lookup key
            // and the stored TemplateName.
            string TemplateName = ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).RecordType;

            ImportTemplates Templates = new ImportTemplates();
            Templates.Where.TemplateName.Value = TemplateName;
            Templates.Where.TemplateName.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            Templates.Query.Load();
            // An existing row is updated in place; otherwise AddNew creates one. Either way the
            // assignments below fill the current row, and Save writes it.
            if (Templates.RowCount < 1)
            {
                Templates.AddNew();
            }

            // fill in the fields
            Templates.TemplateName = TemplateName;
            // The flag is stored as 1 or 0; loadImportTemplate turns it back with
            // Convert.ToBoolean, where any nonzero value is true.
            Templates.HasHeaderRow = Convert.ToInt16(this.HasHeaders);
            // Characters are stored as one-character strings, including '\0' for "no qualifier",
            // which the load path reads back with ToCharArray()[0].
            Templates.FieldDelimiter = this.FieldDelimiter.ToString();
            Templates.TextQualifier = this.TextQualifier.ToString();
            Templates.ImportFilePath = this.FileName;

            Templates.Save();
        }

        void loadImportTemplate()
        {
            try
            {
                string TemplateName = ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).RecordType;

                ImportTemplates Templates = new ImportTemplates();
                Templates.Where.TemplateName.Value = TemplateName;
                Templates.Where.TemplateName.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                Templates.Query.Load();
                // With no saved template the controls keep their designer defaults: header row
                // checked and nothing selected in either combo box.
                if (Templates.RowCount > 0)
                {
                    // Setting HasHeaders raises CheckedChanged when the value changes, which
                    // attempts a preview with whatever file name is current at that moment.
                    this.HasHeaders = Convert.ToBoolean(Templates.HasHeaderRow);
                    // An empty stored string makes ToCharArray()[0] throw
                    // IndexOutOfRangeException. The catch below swallows it, so the properties
                    // after that point keep their current values.
                    this.FieldDelimiter = Templates.FieldDelimiter.ToCharArray()[0];
                    this.TextQualifier = Templates.TextQualifier.ToCharArray()[0];
                    // Assigned last so the preview it triggers uses the delimiter, qualifier and
                    // header setting just restored.
                    this.FileName = Templates.ImportFilePath;
                }
            }
            catch (IndexOutOfRangeException)
            {
            }
        }

        #endregion

        #region loading data preview 

        // refresh the data preview 
        private void loadDataPreview()
        {
            // Does nothing when the path does not exist, including an empty path.
            if (System.IO.File.Exists(this.FileName))
            {
                try
                {
                    // set the properties on the selected file before loading the preview
                    ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).RefreshCachedCsvReader();
                    // The parse-error message is attached to the reader the form now holds. A
                    // NullReferenceException, for example when the control is not yet parented
                    // under the form, is swallowed, and the preview is not refreshed.
                    this.CachedCsvReader.ParseError += new System.EventHandler<ParseErrorEventArgs>(CachedCsvReader_ParseError);
                }
                catch (NullReferenceException)
                {
                }
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// SelectionChangeCommitted fires only when the user picks from the list. A delimiter typed
        /// into the box, or Text set by the property setters, does not refresh the preview here.
        /// </summary>
        private void comboBoxFieldDelimiter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.loadDataPreview();
        }

        /// <summary>
        /// Unlike the combo box events, CheckedChanged also fires on programmatic changes such as
        /// the HasHeaders setter.
        /// </summary>
        private void checkBoxFirstRow_CheckedChanged(object sender, EventArgs e)
        {
            this.loadDataPreview();
        }

        private void comboBoxTextQualifier_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.loadDataPreview();
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            using (openFileDialogImportFile)
            {
                if (openFileDialogImportFile.ShowDialog() == DialogResult.OK)
                {
                    // Extension checks are case-insensitive through ToLower, so "Book.XLS" is
                    // rejected too. Each rejection returns before the text box or the flag
                    // changes.
                    if (new System.IO.FileInfo(openFileDialogImportFile.FileName).Extension.ToLower() == ".xls")
                    {
                        MessageBoxInformation.Show("The file you selected appears to be an "
                            + "Excel file.  " + Application.ProductName
                            + " requires .csv type files for importing. "
                            + "Please open the file in Excel and choose Save As " +
                             "type .csv."
                            , Application.ProductName);
                        return;
                    }
                    if (new System.IO.FileInfo(openFileDialogImportFile.FileName).Extension.ToLower() == ".tdb")
                    {
                        MessageBoxInformation.Show("The file you selected appears to be an "
                         + "Database file. " + Application.ProductName
                         + " requires .csv type files for importing."
                         , Application.ProductName);
                        return;
                    }

                    if (new System.IO.FileInfo(openFileDialogImportFile.FileName).Extension.ToLower() == ".tbk")
                    {
                        MessageBoxInformation.Show("The file you selected appears to be a database backup file. "
                         + Application.ProductName
                         + " requires .csv type files for importing. "
                         + "If you would like to restore the backup file, use the menu option: "
                         + "File --> Restore", Application.ProductName);
                        return;
                    }


                    // True only when the chosen path differs from the current text; picking the
                    // same file again sets the flag to false.
                    ImportDataSource.ImportFileChanged = this.textBoxImportFile.Text != openFileDialogImportFile.FileName;

                    this.textBoxImportFile.Text = openFileDialogImportFile.FileName;
                    // Called directly because assigning Text in code does not raise Validated.
                    this.textBoxImportFile_Validated(null, null);
                }
            }
        }

        #endregion

        #region General Events

        private void ImportDataSource_Load(object sender, EventArgs e)
        {
            ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).CachedCsvReaderChanged += ImportDataSource_CachedCsvReaderChanged;
            // The event is subscribed first, so restoring FileName during template load leads to a
            // filled preview and a re-save of the template.
            loadImportTemplate();
        }

        private void textBoxImportFile_Validated(object sender, EventArgs e)
        {
            // An empty or stale path shows the message every time the text box validates, e.g.
            // "The file, '' does not exist…" for an empty box.
            if (System.IO.File.Exists(this.textBoxImportFile.Text))
                this.loadDataPreview();
            else
                MessageBoxInformation.Show("The file, '" + this.textBoxImportFile.Text + "' does not exist or cannot be accessed.",
                    "Missing file");
        }

        private void CachedCsvReader_ParseError(object sender, ParseErrorEventArgs e)
        {
            // The parser's own error message is appended so the user sees which part of the format
            // failed.
            MessageBoxInformation.Show(
                "The input file does not appear to be a valid format.  "
                + "Additional information: " + e.Error.Message,
                "Input file parse error");
        }

        // handles the case where the file changes or the import definition panel becomes visible/loads
        void ImportDataSource_CachedCsvReaderChanged(object sender, EventArgs e)
        {
            try
            {
                // Headers are loaded before rows so the columns exist when the sample items are
                // added. Both calls rewind the reader themselves.
                loadColumnHeaders(this.CachedCsvReader);
                loadSampleData(this.CachedCsvReader);
                // Pumps pending window messages so the filled ListView can paint before the
                // database save runs.
                Application.DoEvents();
                // Reached only when headers and rows loaded without an ApplicationException, so a
                // file with an over-long field name never overwrites the saved template.
                this.saveImportTemplate();
            }
            catch (ApplicationException)
            {
                listViewDataPreview.Clear();
                MessageBoxInformation.Show(
                    "Please limit the length of the field names in the input file to 50 characters or less, and then try again.",
                    "Field name too long");
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base UserControl disposal also releases the child controls added in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialogImportFile = new OpenFileDialog();
            this.kryptonPanel1 = new Krypton.Toolkit.KryptonPanel();
            this.groupBoxDataPreview = new GroupBox();
            this.listViewDataPreview = new ListView();
            this.groupBoxFileFormat = new GroupBox();
            this.labelTextQualifier = new Label();
            this.labelFieldDelimiter = new Label();
            this.comboBoxTextQualifier = new ComboBox();
            this.checkBoxFirstRow = new CheckBox();
            this.comboBoxFieldDelimiter = new ComboBox();
            this.groupBoxImportFile = new GroupBox();
            this.kryptonButtonBrowse = new Krypton.Toolkit.KryptonButton();
            this.textBoxImportFile = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.groupBoxDataPreview.SuspendLayout();
            this.groupBoxFileFormat.SuspendLayout();
            this.groupBoxImportFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialogImportFile
            // 
            this.openFileDialogImportFile.Filter = "Comma Separated (*.csv)|*.csv;|Text Files (*.txt)|*.txt;|All Files|*.*";
            this.openFileDialogImportFile.SupportMultiDottedExtensions = true;

            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.groupBoxDataPreview);
            this.kryptonPanel1.Controls.Add(this.groupBoxFileFormat);
            this.kryptonPanel1.Controls.Add(this.groupBoxImportFile);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";

            this.kryptonPanel1.PanelBackStyle = Krypton.Toolkit.PaletteBackStyle.PanelAlternate;


            this.kryptonPanel1.Size = new System.Drawing.Size(463, 307);
            this.kryptonPanel1.TabIndex = 3;
            // 
            // groupBoxDataPreview
            // 
            this.groupBoxDataPreview.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right));
            this.groupBoxDataPreview.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxDataPreview.Controls.Add(this.listViewDataPreview);
            this.groupBoxDataPreview.Location = new System.Drawing.Point(4, 154);
            this.groupBoxDataPreview.Name = "groupBoxDataPreview";
            this.groupBoxDataPreview.Size = new System.Drawing.Size(457, 150);
            this.groupBoxDataPreview.TabIndex = 5;
            this.groupBoxDataPreview.TabStop = false;
            this.groupBoxDataPreview.Text = "Data preview";
            // 
            // listViewDataPreview
            // 
            this.listViewDataPreview.Dock = DockStyle.Fill;
            this.listViewDataPreview.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewDataPreview.Location = new System.Drawing.Point(3, 16);
            this.listViewDataPreview.Name = "listViewDataPreview";
            this.listViewDataPreview.Size = new System.Drawing.Size(451, 131);
            this.listViewDataPreview.TabIndex = 0;
            this.listViewDataPreview.UseCompatibleStateImageBehavior = false;
            this.listViewDataPreview.View = View.Details;
            // 
            // groupBoxFileFormat
            // 
            this.groupBoxFileFormat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.groupBoxFileFormat.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxFileFormat.Controls.Add(this.labelTextQualifier);
            this.groupBoxFileFormat.Controls.Add(this.labelFieldDelimiter);
            this.groupBoxFileFormat.Controls.Add(this.comboBoxTextQualifier);
            this.groupBoxFileFormat.Controls.Add(this.checkBoxFirstRow);
            this.groupBoxFileFormat.Controls.Add(this.comboBoxFieldDelimiter);
            this.groupBoxFileFormat.Location = new System.Drawing.Point(1, 79);
            this.groupBoxFileFormat.Name = "groupBoxFileFormat";
            this.groupBoxFileFormat.Size = new System.Drawing.Size(457, 69);
            this.groupBoxFileFormat.TabIndex = 4;
            this.groupBoxFileFormat.TabStop = false;
            this.groupBoxFileFormat.Text = "File format";
            // 
            // labelTextQualifier
            // 
            this.labelTextQualifier.AutoSize = true;
            this.labelTextQualifier.Location = new System.Drawing.Point(229, 20);
            this.labelTextQualifier.Name = "labelTextQualifier";
            this.labelTextQualifier.Size = new System.Drawing.Size(72, 13);
            this.labelTextQualifier.TabIndex = 4;
            this.labelTextQualifier.Text = "Text Qualifier:";
            // 
            // labelFieldDelimiter
            // 
            this.labelFieldDelimiter.AutoSize = true;
            this.labelFieldDelimiter.Location = new System.Drawing.Point(7, 20);
            this.labelFieldDelimiter.Name = "labelFieldDelimiter";
            this.labelFieldDelimiter.Size = new System.Drawing.Size(75, 13);
            this.labelFieldDelimiter.TabIndex = 3;
            this.labelFieldDelimiter.Text = "Field Delimiter:";
            // 
            // comboBoxTextQualifier
            // 
            this.comboBoxTextQualifier.FormattingEnabled = true;
            this.comboBoxTextQualifier.Items.AddRange(new object[] {
            "{quote}",
            "{none}",
            ",",
            ";",
            "{tab}",
            "{space}"});
            this.comboBoxTextQualifier.Location = new System.Drawing.Point(310, 17);
            this.comboBoxTextQualifier.Name = "comboBoxTextQualifier";
            this.comboBoxTextQualifier.Size = new System.Drawing.Size(121, 21);
            this.comboBoxTextQualifier.TabIndex = 2;
            this.comboBoxTextQualifier.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTextQualifier_SelectionChangeCommitted);
            // 
            // checkBoxFirstRow
            // 
            this.checkBoxFirstRow.AutoSize = true;
            this.checkBoxFirstRow.Checked = true;
            this.checkBoxFirstRow.CheckState = CheckState.Checked;
            this.checkBoxFirstRow.Location = new System.Drawing.Point(6, 44);
            this.checkBoxFirstRow.Name = "checkBoxFirstRow";
            this.checkBoxFirstRow.Size = new System.Drawing.Size(179, 17);
            this.checkBoxFirstRow.TabIndex = 1;
            this.checkBoxFirstRow.Text = "First row contains column names";
            this.checkBoxFirstRow.UseVisualStyleBackColor = true;
            this.checkBoxFirstRow.CheckedChanged += new System.EventHandler(this.checkBoxFirstRow_CheckedChanged);
            // 
            // comboBoxFieldDelimiter
            // 
            this.comboBoxFieldDelimiter.FormattingEnabled = true;
            this.comboBoxFieldDelimiter.Items.AddRange(new object[] {
            ",",
            ";",
            "{tab}",
            "{space}"});
            this.comboBoxFieldDelimiter.Location = new System.Drawing.Point(88, 17);
            this.comboBoxFieldDelimiter.Name = "comboBoxFieldDelimiter";
            this.comboBoxFieldDelimiter.Size = new System.Drawing.Size(121, 21);
            this.comboBoxFieldDelimiter.TabIndex = 0;
            this.comboBoxFieldDelimiter.SelectionChangeCommitted += new System.EventHandler(this.comboBoxFieldDelimiter_SelectionChangeCommitted);
            // 
            // groupBoxImportFile
            // 
            this.groupBoxImportFile.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.groupBoxImportFile.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxImportFile.Controls.Add(this.kryptonButtonBrowse);
            this.groupBoxImportFile.Controls.Add(this.textBoxImportFile);
            this.groupBoxImportFile.Location = new System.Drawing.Point(1, 3);
            this.groupBoxImportFile.Name = "groupBoxImportFile";
            this.groupBoxImportFile.Size = new System.Drawing.Size(457, 70);
            this.groupBoxImportFile.TabIndex = 3;
            this.groupBoxImportFile.TabStop = false;
            this.groupBoxImportFile.Text = "Import file";
            // 
            // kryptonButtonBrowse
            // 
            this.kryptonButtonBrowse.AutoSize = true;
            this.kryptonButtonBrowse.Location = new System.Drawing.Point(355, 21);
            this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
            this.kryptonButtonBrowse.Size = new System.Drawing.Size(76, 25);
            this.kryptonButtonBrowse.TabIndex = 2;
            this.kryptonButtonBrowse.Values.Text = "Browse...";
            this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
            // 
            // textBoxImportFile
            // 
            this.textBoxImportFile.Location = new System.Drawing.Point(6, 24);
            this.textBoxImportFile.Name = "textBoxImportFile";
            this.textBoxImportFile.Size = new System.Drawing.Size(343, 20);
            this.textBoxImportFile.TabIndex = 1;
            this.textBoxImportFile.Validated += new System.EventHandler(this.textBoxImportFile_Validated);
            // 
            // ImportDataSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "ImportDataSource";
            this.Size = new System.Drawing.Size(463, 307);
            this.Load += new System.EventHandler(this.ImportDataSource_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.groupBoxDataPreview.ResumeLayout(false);
            this.groupBoxFileFormat.ResumeLayout(false);
            this.groupBoxFileFormat.PerformLayout();
            this.groupBoxImportFile.ResumeLayout(false);
            this.groupBoxImportFile.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
