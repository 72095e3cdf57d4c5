/*
 * Runs the final import step of a CSV import form: it counts the records in the form's cached CSV
 * reader, checks the field mapping, picks an importer by record type and starts it. Import fills
 * the static source, destination and CSV settings on BusinessEntityImporterBase before the
 * importer checks the source file, and the importer's events then drive the status label, counters
 * and progress bar. The control reaches its ImportForm by walking five Parent levels up, so it
 * must sit at exactly that depth. ImportCompleted is raised once an import finishes with at least
 * one imported record.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls
{
	public partial class ImportProcess : UserControl
	{
		/// <summary>
		/// Counters for one import run; Import resets them, and skippedfields has no label, so it
		/// only decides whether the error log button appears.
		/// </summary>
		private int sourceFileRecordCount = 0;
		private int importedrecords = 0;
		private int skippedrecords = 0;
		private int skippedfields = 0;
		public event EventHandler ImportCompleted;
		
		public ImportProcess()
		{
			InitializeComponent();
			labelMessage.Text = "The import process cannot be undone. Be sure to backup your data prior to import using the menu item: File --> Backup. Confirm the settings on the Import Source and Field Mapping tabs, and then click the Import button below to begin.";
			// The error log path is static, so every importer writes to the same
			// CommonApplicationData\TrainingManager\importerrors.txt file.
			TelreRo.TrainingManager.BLL.BusinessEntityImporterBase.ImportErrorLog = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
				"TrainingManager", "importerrors.txt"));
		}

		/// <summary>
		/// Counts records by reading the whole cached file from its start, so a file with 3 records
		/// sets the count to 3; with no reader the count stays 0 and the user is told to pick a
		/// file.
		/// </summary>
		private void updateSourceRecordCount()
		{
			sourceFileRecordCount = 0;
			Common.Csv.CachedCsvReader reader = ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).CachedCsvReader;
			if (reader == null)
			{
				Common.Forms.MessageBoxInformation.Show("Select a valid import file to continue.", "Missing import file.");
				return;
			}
			reader.MoveToStart();
			while (reader.ReadNextRecord())
			{
				sourceFileRecordCount = sourceFileRecordCount + 1;
			}
			labelTotalRecordsToImport.Text = "Total number of records in source file: " + sourceFileRecordCount;
		}
		
		/// <summary>
		/// Returns true as soon as any destination column is mapped to something other than
		/// "[None]"; an empty or fully unmapped list shows a message and returns false.
		/// </summary>
		private bool fieldMappingIsConfigured()
		{
			bool result = false;
			foreach  (object o in BusinessEntityImporterBase.DestinationColumns)
			{
				if (o.ToString() != "[None]")
				{
					return true;
				}
			}
			Common.Forms.MessageBoxInformation.Show("Please map at least one destination field on the Field Mappings tab.", "Missing Field Map");
			return result;
		}
		 
		public void Import()
		{
			ImportForm importForm = (ImportForm)this.Parent.Parent.Parent.Parent.Parent;
			// Duplicate mappings stop the import before any counters or static settings change,
			// and the user is sent back to the mapping tab.
			if (importForm.importFieldMapping1.FieldMappingContainsDuplicates(true))
			{
				importForm.SelectFieldMappingTab();
				return;
			}
			// These go through the properties, so the labels reset to 0 as well.
			this.importedRecords = 0;
			this.skippedRecords = 0;
			this.skippedfields = 0;

			bool overwrite = this.kryptonCheckBoxOverwrite.Checked;
			IBusinessEntityImporter importer = new PersonnelImporter(overwrite);
			this.kryptonButtonImportErrors.Visible = false;
			try
			{
				BusinessEntityImporterBase.CsvFile = importForm.CachedCsvReader;
				 // Set Source and Destination Columns
				 // Source Columns
				BusinessEntityImporterBase.SourceColumns = importForm.SourceColumnNames;
				BusinessEntityImporterBase.DestinationColumns = importForm.DestinationColumnNames;
				// An unmatched record type keeps the PersonnelImporter created above.
				switch (importForm.RecordType)
				{
					case "PersonnelView":
						importer = new PersonnelImporter(overwrite);
						break;
					case "CoursesView":
						importer = new CourseImporter(overwrite);
						break;
					case "TranscriptView":
						importer = new ClassSessionImporter(overwrite);
						break;
				}
				importer.RecordImported += new EventHandler(BusinessEntityImporter_RecordImported);
				importer.RecordSkipped += new EventHandler(BusinessEntityImporter_RecordSkipped);
				importer.ImportStarted += new EventHandler(importer_ImportStarted);
				importer.ImportCompleted += new EventHandler(importer_ImportCompleted);
				importer.FieldSkipped += new EventHandler(importer_FieldSkipped);

				bool importerWarnings = false;
				// Importing starts only when the source check passes and, if it produced warnings,
				// the user answers Yes in the confirmation dialog; with no warnings it starts
				// directly.
				if (importer.CheckSourceFile() == true)
				{
					importerWarnings = true;
					if (importer.SourceFileWarnings.Count > 0)
					{
						using (Forms.ImportConfirmation infoForm = new Forms.ImportConfirmation(importer))
						{
							importerWarnings = (infoForm.ShowDialog() == DialogResult.Yes);
						}
					}
					if (importerWarnings == true)
					{
						// Repaints the control before the long import call begins.
						this.Refresh();
						importer.BeginImporting();
					}
				}
				else
				{
					string caption = "Cannot begin import.";
					Common.Forms.MessageBoxInformation.Show(
						"Cannot begin importing due to field mapping or data issues." +
						Environment.NewLine + "Additional information: " + importer.SourceFileErrors, caption);
				}
			}
			catch (Exception ex)
			{
				// Any exception from the check or the import, including one thrown by the
				// ImportStarted handler, is logged to the error log and the log button is shown.
				labelImportStatus.Text = "Import status: Failed.";
				Common.ExceptionLogger.Log(ex.Message, BusinessEntityImporterBase.ImportErrorLog);
				this.kryptonButtonImportErrors.Visible = true;
			}
			finally
			{
				// Handlers are detached on every path so the importer keeps no references to this
				// control.
				importer.ImportStarted -= importer_ImportStarted;
				importer.ImportCompleted -= importer_ImportCompleted;
				importer.RecordImported -= BusinessEntityImporter_RecordImported;
				importer.RecordSkipped -= BusinessEntityImporter_RecordSkipped;
				importer.FieldSkipped -= importer_FieldSkipped;
			}
		}

		#region Properties
		public int ImportTemplateID
		{
			get
			{
                // Looks up the template whose name equals the record type and returns its ID, or
                // -1 when no template matches.
                string recordType = ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).RecordType;

				ImportTemplates templates = new ImportTemplates();
				templates.Where.TemplateName.Value = recordType;
				templates.Where.TemplateName.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
				templates.Query.Load();
				if (templates.RowCount > 0)
				{
                    return templates.ImportTemplateID;
				}
				else return -1;
			}
		}

		private int importedRecords
		{
			set
			{
				importedrecords = value;
				labelImportedRecords.Text = "Imported records: " + importedRecords;
				// Processes pending window messages so the counter label repaints between records.
				Application.DoEvents();
			}
			get
			{
				return importedrecords;
			}
		}

		private int skippedRecords
		{
			set
			{
				skippedrecords = value;
				labelSkippedRecords.Text = "Skipped records: " + skippedRecords;
				Application.DoEvents();
			}
			get
			{
				return skippedrecords;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool OverwriteMatchingRecords
		{
			get
			{
				return kryptonCheckBoxOverwrite.Checked;
			}
			set
			{
				kryptonCheckBoxOverwrite.Checked = value;
			}
		}
		#endregion

		private void ImportProcess_Load(object sender, EventArgs e)
		{
			((ImportForm)this.Parent.Parent.Parent.Parent.Parent).CachedCsvReaderChanged += new EventHandler(ImportProcess_CachedCsvReaderChanged);
			try
			{
				this.updateSourceRecordCount();
			}
			catch (Common.Csv.MissingFieldCsvException)
			{
				string caption = "Missing field exception";
				Common.Forms.MessageBoxInformation.Show(
					"The input file appears to have a missing field.  This may be caused by an invalid Text Qualifier in the .csv file.  For example, using a quote text qualifier with data containing a quote.",
					caption);
			}
		}

		void ImportProcess_CachedCsvReaderChanged(object sender, EventArgs e)
		{
			this.updateSourceRecordCount();
		}

		private void kryptonButtonImportErrors_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the log only if the file exists; otherwise the user is told it could not
				// be found.
				if (File.Exists(BusinessEntityImporterBase.ImportErrorLog.FullName))
				{
                    Common.DefaultBrowser.Open(BusinessEntityImporterBase.ImportErrorLog.FullName);
				}
				else
				{
					string caption = "Missing error log";
                    Common.Forms.MessageBoxInformation.Show(Application.ProductName + " was unable to find the error log.", caption);
				}
			}
			catch
			{
				string caption = "Unable to open log file";
                Common.Forms.MessageBoxInformation.Show(Application.ProductName + " was unable to open the error log.", caption);
				throw new Exception("Unable to open the error log.");
			}
		}

		private void importer_FieldSkipped(object sender, EventArgs e)
		{
			skippedfields+=1;
		}

		private void BusinessEntityImporter_RecordSkipped(object sender, EventArgs e)
		{
			skippedRecords+=1;
		}

		/// <summary>
		/// The progress bar advances only on imported records, so skipped records leave it short of
		/// its maximum.
		/// </summary>
		private void BusinessEntityImporter_RecordImported(object sender, EventArgs e)
		{
			importedRecords+=1;
			progressBarImportProcess.Increment(1);
		}

		private void importer_ImportCompleted(object sender, EventArgs e)
		{
			labelImportStatus.Text = "Import status: Completed.";

			// The ImportCompleted event is raised only if at least one record was imported;
			// skipping 2 fields with 0 skipped records still shows the error log button, because
			// the two skip counts are summed.
			if ((importedRecords > 0) && (this.ImportCompleted != null))
			{
				this.ImportCompleted.Invoke(null, null);
			}
			if (skippedRecords+skippedfields > 0)
			{
				this.kryptonButtonImportErrors.Visible = true;
			}

			this.progressBarImportProcess.Visible = false;
			SchemaVersion.SetIndexStatistics();
		}

		private void importer_ImportStarted(object sender, EventArgs e)
		{
			labelImportStatus.Text = "Import status: Importing...";

			// The mapping is saved before the configuration check, so it is stored even when the
			// check then throws.
			ImportTemplateItems.SaveFieldMapping(BusinessEntityImporterBase.SourceColumns, BusinessEntityImporterBase.DestinationColumns, this.ImportTemplateID);

			if (fieldMappingIsConfigured() == false)
			{
				throw new ApplicationException("Field mapping not configured.");
			}

			// The bar's maximum is the record count taken when the file was loaded, not a fresh
			// count.
			this.progressBarImportProcess.Value = 0;
			this.progressBarImportProcess.Visible = true;
			this.progressBarImportProcess.Maximum = sourceFileRecordCount;
		}

		private void kryptonLinkLabelMoreInformation_LinkClicked(object sender, EventArgs e)
		{
			Program.OpenHelp("Import.htm");
		}

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
