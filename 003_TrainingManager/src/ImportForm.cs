/*
 * A three-step import wizard built on ThreePanelFormBase, with tabs for choosing a data source,
 * mapping fields and running the import. The constructor passes the form to one presenter's
 * AddImportListener, chosen by record type, and sets the header. Application.Idle polls the
 * selected tab to switch the navigation buttons on and off. RefreshCachedCsvReader loads the
 * chosen file into a CachedCsvReader and raises CachedCsvReaderChanged on success. The reader is
 * disposed when the form closes, and the Idle handler is removed in Dispose.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using TelreRo.Common.Forms;
using TelreRo.Common.Csv;
using TelreRo.TrainingManager.UserControls;
using TelreRo.TrainingManager.Presenters;

namespace TelreRo.TrainingManager
{
    public class ImportForm : ThreePanelFormBase
    {
        #region private
        /// <summary>
        /// Set once in the constructor; any value other than the three handled cases leaves the
        /// form with no presenter and no header text.
        /// </summary>
        private string recordtype;
        /// <summary>
        /// Stays null until RefreshCachedCsvReader opens the file; disposed in
        /// ImportForm_FormClosing.
        /// </summary>
        private CachedCsvReader cachedcsvreader;
        #endregion

        #region public
        /// <summary>
        /// Raised with a null sender and null args, and only after the whole file has been read; a
        /// failed open or parse does not raise it.
        /// </summary>
        public event EventHandler CachedCsvReaderChanged;
        #endregion

        #region constructors
        public ImportForm(string recordType)
        {
            InitializeComponent();
            recordtype = recordType;
            this.FormClosing += ImportForm_FormClosing;	
            // Application.Idle is a static event, so Dispose must unsubscribe; otherwise the
            // handler keeps firing against a disposed form.
            Application.Idle += Application_Idle;
            switch (this.RecordType)
            {
                case "PersonnelView":
                    PersonnelListPresenter.AddImportListener(this);
                    kryptonHeader1.Text = "Import Personnel";            
                    break;
                case "CoursesView":
                    CourseCatalogPresenter.AddImportListener(this);
                    kryptonHeader1.Text = "Import Courses";
                    break;
                case "TranscriptView":
                    ClassSessionListPresenter.AddImportListener(this);
                    kryptonHeader1.Text = "Import Training Records";            
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region private
        /// <summary>
        /// The base buttonCancel acts as Next and buttonOk as Back (relabelled in
        /// InitializeComponent). So Back is off on the first tab, both are on while mapping, and on
        /// the last tab Next is off and Import is on. An unknown tab name leaves the buttons as
        /// they were.
        /// </summary>
        void Application_Idle(object sender, EventArgs e)
        {
            switch (this.tabControlImport.SelectedTab.Name)
            {
                case "tabPageDataSource":
                    this.buttonCancel.Enabled = true;
                    this.buttonOk.Enabled = false;
                    this.kryptonButtonImport.Enabled = false;
                    break;
                case "tabPageFieldMapping":
                    this.buttonCancel.Enabled = true;
                    this.buttonOk.Enabled = true;
                    this.kryptonButtonImport.Enabled = false;
                    break;
                case "tabPageImportProcess":
                    this.buttonCancel.Enabled = false;
                    this.buttonOk.Enabled = true;
                    this.kryptonButtonImport.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        private void ImportForm_Load(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(this.importDataSource1.FileName))
            {
                this.tabPageFieldMapping.Show();
                this.tabPageDataSource.Show();
            }
            this.importDataSource1.textBoxImportFile.Focus();
        }

        /// <summary>
        /// Matches on the tab Name strings set in InitializeComponent, so renaming a tab silently
        /// breaks navigation. On the last tab this does nothing.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            switch (this.tabControlImport.SelectedTab.Name)
            {
                case "tabPageDataSource":
                    this.tabControlImport.SelectedTab = this.tabPageFieldMapping;
                    break;
                case "tabPageFieldMapping":
                    this.tabControlImport.SelectedTab = this.tabPageImportProcess;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Steps back one tab; the first tab has nowhere to go.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            switch (this.tabControlImport.SelectedTab.Name)
            {
                case "tabPageDataSource":
                    break;
                case "tabPageFieldMapping":
                    this.tabControlImport.SelectedTab = this.tabPageDataSource;
                    break;
                case "tabPageImportProcess":
                    this.tabControlImport.SelectedTab = this.tabPageFieldMapping;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The import work itself is done by the ImportProcess control.
        /// </summary>
        private void kryptonButtonImport_Click(object sender, EventArgs e)
        {
            this.importProcess1.Import();
        }

        private void kryptonButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void kryptonButtonHelp_Click(object sender, EventArgs e)
        {
            Program.OpenHelp("Import.htm");
        }

        /// <summary>
        /// Errors while disposing are swallowed so that closing always goes ahead.
        /// </summary>
        private void ImportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.CachedCsvReader != null)
                {
                    this.CachedCsvReader.Dispose();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region public properties
        public string RecordType
        {
            get { return recordtype; }
        }
        public CachedCsvReader CachedCsvReader
        {
            get { return cachedcsvreader; }
        }
        /// <summary>
        /// Both column lists are read live from the field-mapping control, not copied here.
        /// </summary>
        public ArrayList SourceColumnNames
        {
            get { return this.importFieldMapping1.SourceColumnNames; }
        }
        public ArrayList DestinationColumnNames
        {
            get { return this.importFieldMapping1.DestinationColumnNames; }
        }
        #endregion

        #region public
        /// <summary>
        /// Opens the file as UTF-8 using the delimiter, header flag and qualifier from the
        /// data-source control. An IOException shows a message and returns, leaving the previous
        /// reader in place. ReadToEnd then reads every row into the cache before listeners are
        /// told.
        /// </summary>
        public void RefreshCachedCsvReader()
        {
            try
            {
                StreamReader streamreader = new StreamReader(this.importDataSource1.FileName, System.Text.Encoding.UTF8);
                cachedcsvreader = new CachedCsvReader(streamreader, this.importDataSource1.HasHeaders, this.importDataSource1.FieldDelimiter, this.importDataSource1.TextQualifier, '"', '#', ValueTrimmingOptions.UnquotedOnly);
                // Rows with fewer fields than expected yield empty values instead of failing.
                this.CachedCsvReader.MissingFieldAction = MissingFieldAction.ReplaceByEmpty;
            }
            catch(IOException)
            {
                MessageBoxInformation.Show(Application.ProductName + " is unable to access the import file, possibly because it is being used by another program.  If this file is currently open, please close the file and try again.", Application.ProductName);
                return;
            }

            try
            {
                this.CachedCsvReader.ReadToEnd();
                // The null check covers the case where no listener has subscribed.
                if (CachedCsvReaderChanged != null)
                {
                    CachedCsvReaderChanged(null, null); //fire the event
                }
            }
            catch (Exception ex)
            {
                // Any parse failure is caught here, the event is not raised, and technical details
                // are shown only if the user agrees.
                if (MessageBoxYesNoQuestion.Show("The CSV file appears to be malformed.  Would you like to see additional technical information?", "Malformed CSV") == DialogResult.Yes)
                {
                    MessageBoxInformation.Show(ex.Message, "Technical details");
                }
            }
        }

        /// <summary>
        /// Lets outside code move the wizard straight to the mapping step.
        /// </summary>
        public void SelectFieldMappingTab()
        {
            this.tabControlImport.SelectedTab = this.tabPageFieldMapping;
        }
        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the static Idle subscription added in the constructor.
                Application.Idle -= Application_Idle;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup that turns the base Cancel and Ok buttons into Next and Back. Their
        /// DialogResult is None, and AcceptButton and CancelButton are null, so clicking them or
        /// pressing Enter or Esc never closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            tabControlImport = new TabControl();
            tabPageDataSource = new TabPage();
            importDataSource1 = new ImportDataSource();
            tabPageFieldMapping = new TabPage();
            importFieldMapping1 = new ImportFieldMapping();
            tabPageImportProcess = new TabPage();
            importProcess1 = new ImportProcess();
            kryptonButtonImport = new Krypton.Toolkit.KryptonButton();
            kryptonButtonClose = new Krypton.Toolkit.KryptonButton();
            kryptonButtonHelp = new Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)panelMiddle).BeginInit();
            panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelBottomLeft).BeginInit();
            panelBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            tabControlImport.SuspendLayout();
            tabPageDataSource.SuspendLayout();
            tabPageFieldMapping.SuspendLayout();
            tabPageImportProcess.SuspendLayout();
            SuspendLayout();
            // 
            // labelTitle
            // 
            labelTitle.Size = new System.Drawing.Size(562, 50);
            labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the example.  ";
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.None;
            buttonCancel.Values.Text = "Next >>";
            buttonCancel.Click += buttonNext_Click;
            // 
            // buttonOk
            // 
            buttonOk.DialogResult = DialogResult.None;
            buttonOk.Values.Text = "<< Back";
            buttonOk.Click += buttonBack_Click;
            // 
            // kryptonHeader1
            // 
            kryptonHeader1.HeaderStyle = Krypton.Toolkit.HeaderStyle.Primary;
            kryptonHeader1.Size = new System.Drawing.Size(562, 50);
            kryptonHeader1.Values.Description = " ";
            kryptonHeader1.Values.Heading = " ";
            kryptonHeader1.Values.Image = TrainingManagerWindows.Properties.Resources.import32;
            // 
            // panelMiddle
            // 
            panelMiddle.Controls.Add(tabControlImport);
            panelMiddle.Size = new System.Drawing.Size(562, 314);
            // 
            // panelBottomLeft
            // 
            panelBottomLeft.Controls.Add(kryptonButtonHelp);
            panelBottomLeft.Controls.Add(kryptonButtonImport);
            panelBottomLeft.Controls.Add(kryptonButtonClose);
            panelBottomLeft.Size = new System.Drawing.Size(384, 48);
            // 
            // panel1
            // 
            panel1.Location = new System.Drawing.Point(384, 2);
            // 
            // tabControlImport
            // 
            tabControlImport.Controls.Add(tabPageDataSource);
            tabControlImport.Controls.Add(tabPageFieldMapping);
            tabControlImport.Controls.Add(tabPageImportProcess);
            tabControlImport.Dock = DockStyle.Fill;
            tabControlImport.Location = new System.Drawing.Point(0, 0);
            tabControlImport.Name = "tabControlImport";
            tabControlImport.SelectedIndex = 0;
            tabControlImport.Size = new System.Drawing.Size(562, 314);
            tabControlImport.TabIndex = 0;
            // 
            // tabPageDataSource
            // 
            tabPageDataSource.Controls.Add(importDataSource1);
            tabPageDataSource.Location = new System.Drawing.Point(4, 22);
            tabPageDataSource.Name = "tabPageDataSource";
            tabPageDataSource.Padding = new Padding(3);
            tabPageDataSource.Size = new System.Drawing.Size(554, 288);
            tabPageDataSource.TabIndex = 0;
            tabPageDataSource.Text = "Data source";
            tabPageDataSource.UseVisualStyleBackColor = true;
            // 
            // importDataSource1
            // 
            importDataSource1.Dock = DockStyle.Fill;
            importDataSource1.FieldDelimiter = ',';
            importDataSource1.FileName = "";
            importDataSource1.HasHeaders = true;
            importDataSource1.Location = new System.Drawing.Point(3, 3);
            importDataSource1.Name = "importDataSource1";
            importDataSource1.Size = new System.Drawing.Size(548, 282);
            importDataSource1.TabIndex = 0;
            importDataSource1.TextQualifier = '"';
            // 
            // tabPageFieldMapping
            // 
            tabPageFieldMapping.Controls.Add(importFieldMapping1);
            tabPageFieldMapping.Location = new System.Drawing.Point(4, 22);
            tabPageFieldMapping.Name = "tabPageFieldMapping";
            tabPageFieldMapping.Padding = new Padding(3);
            tabPageFieldMapping.Size = new System.Drawing.Size(554, 288);
            tabPageFieldMapping.TabIndex = 1;
            tabPageFieldMapping.Text = "Field mapping";
            tabPageFieldMapping.UseVisualStyleBackColor = true;
            // 
            // importFieldMapping1
            // 
            importFieldMapping1.Dock = DockStyle.Fill;
            importFieldMapping1.Location = new System.Drawing.Point(3, 3);
            importFieldMapping1.Name = "importFieldMapping1";
            importFieldMapping1.Size = new System.Drawing.Size(548, 282);
            importFieldMapping1.TabIndex = 0;
            // 
            // tabPageImportProcess
            // 
            tabPageImportProcess.Controls.Add(importProcess1);
            tabPageImportProcess.Location = new System.Drawing.Point(4, 22);
            tabPageImportProcess.Name = "tabPageImportProcess";
            tabPageImportProcess.Padding = new Padding(3);
            tabPageImportProcess.Size = new System.Drawing.Size(554, 288);
            tabPageImportProcess.TabIndex = 2;
            tabPageImportProcess.Text = "Import";
            tabPageImportProcess.UseVisualStyleBackColor = true;
            // 
            // importProcess1
            // 
            importProcess1.Dock = DockStyle.Fill;
            importProcess1.Location = new System.Drawing.Point(3, 3);
            importProcess1.Name = "importProcess1";
            importProcess1.Size = new System.Drawing.Size(548, 282);
            importProcess1.TabIndex = 0;
            // 
            // kryptonButtonImport
            // 
            kryptonButtonImport.AutoSize = true;
            kryptonButtonImport.Location = new System.Drawing.Point(305, 14);
            kryptonButtonImport.Name = "kryptonButtonImport";
            kryptonButtonImport.Size = new System.Drawing.Size(76, 25);
            kryptonButtonImport.TabIndex = 0;
            kryptonButtonImport.Values.Text = "Import";
            kryptonButtonImport.Click += kryptonButtonImport_Click;
            // 
            // kryptonButtonClose
            // 
            kryptonButtonClose.AutoSize = true;
            kryptonButtonClose.Location = new System.Drawing.Point(50, 14);
            kryptonButtonClose.Name = "kryptonButtonClose";
            kryptonButtonClose.Size = new System.Drawing.Size(76, 25);
            kryptonButtonClose.TabIndex = 1;
            kryptonButtonClose.Values.Text = "Close";
            kryptonButtonClose.Click += kryptonButtonClose_Click;
            // 
            // kryptonButtonHelp
            // 
            kryptonButtonHelp.AutoSize = true;
            kryptonButtonHelp.ButtonStyle = Krypton.Toolkit.ButtonStyle.LowProfile;
            kryptonButtonHelp.Location = new System.Drawing.Point(12, 14);
            kryptonButtonHelp.Name = "kryptonButtonHelp";
            kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
            kryptonButtonHelp.TabIndex = 10;
            kryptonButtonHelp.Values.Image = TrainingManagerWindows.Properties.Resources.help16;
            kryptonButtonHelp.Values.Text = "";
            kryptonButtonHelp.Click += kryptonButtonHelp_Click;
            // 
            // ImportForm
            // 
            AcceptButton = null;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = null;
            ClientSize = new System.Drawing.Size(562, 414);
            Name = "ImportForm";
            Text = "Import";
            Load += ImportForm_Load;
            ((System.ComponentModel.ISupportInitialize)panelMiddle).EndInit();
            panelMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelBottomLeft).EndInit();
            panelBottomLeft.ResumeLayout(false);
            panelBottomLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tabControlImport.ResumeLayout(false);
            tabPageDataSource.ResumeLayout(false);
            tabPageDataSource.PerformLayout();
            tabPageFieldMapping.ResumeLayout(false);
            tabPageImportProcess.ResumeLayout(false);
            ResumeLayout(false);
        }

        private IContainer components;
        private TabControl tabControlImport;
        private TabPage tabPageDataSource;
        /// <summary>
        /// Public so code outside the form can reach the mapping page and the controls below.
        /// </summary>
        public TabPage tabPageFieldMapping;
        private TabPage tabPageImportProcess;
        private ImportDataSource importDataSource1;
        public ImportFieldMapping importFieldMapping1;
        public ImportProcess importProcess1;
        private Krypton.Toolkit.KryptonButton kryptonButtonImport;
        private Krypton.Toolkit.KryptonButton kryptonButtonClose;
        private Krypton.Toolkit.KryptonButton kryptonButtonHelp;
        #endregion
    }
}
