/*
 * A Windows Forms control that lets the user pair each column of an import file with a destination
 * field. Each pair is a row in a two-column list, and the second column is edited through a
 * floating drop-down. When the control loads, and each time the owning import form reports a new
 * CSV reader, it rebuilds the rows from the file headers and refills the drop-down with the
 * importable fields for the form's record type. It then restores saved template mappings or
 * guesses matches by name, and pushes the result into the importer and the template. The form is
 * reached as the fifth parent, so the control only works when nested at exactly that depth inside
 * an ImportForm.
 */
using System;
using Environment = System.Environment;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using TelreRo.Common;
using TelreRo.Common.Csv;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;

namespace TelreRo.TrainingManager.UserControls
{
	public class ImportFieldMapping : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// The destination sub-item being edited; set on mouse-up and written back when the
        /// drop-down's selection changes or it loses focus.
        /// </summary>
        ListViewItem.ListViewSubItem lvItem = null;
        /// <summary>
        /// The row under the last mouse-up, or null when the click hit no row.
        /// </summary>
        ListViewItem lvMain = null;
		private System.Windows.Forms.ComboBox comboBoxListView;
		private System.Windows.Forms.ListView listViewFieldMap;
		private System.Windows.Forms.ColumnHeader columnHeaderSourceField;
		private System.Windows.Forms.ColumnHeader columnHeaderDestinationField;
        /// <summary>
        /// Fields table loaded on first use by getFieldInfo and kept for every later lookup; the
        /// drop-down loader uses its own local instance instead.
        /// </summary>
        private Fields fields;
        /// <summary>
        /// Shared keyword list for name guessing, rebuilt from scratch on every construction.
        /// </summary>
        private static ArrayList commonFieldNames;
		private System.ComponentModel.IContainer components;

		public ImportFieldMapping()
		{
			InitializeComponent();
			// The drop-down holds DestinationFieldInfo objects, so these name their label and name
			// properties.
			comboBoxListView.DisplayMember = "FieldLabel";
			comboBoxListView.ValueMember = "FieldName";
			loadCommonFieldNames();
		}

        private void ImportFieldMapping_CachedCsvReaderChanged(object sender, EventArgs e)
        {
            loadFieldMappings();
        }

        /// <summary>
        /// Order matters: rows must exist before destination text is written, and the drop-down
        /// must hold this record type's fields before saved mappings are checked against it.
        /// </summary>
        private void loadFieldMappings()
		{
			loadSourceFieldMappings();
			loadDestinationFieldSelectionValues();
			loadDestinationFieldMappings();

		}
		#region Private Functions

		/// <summary>
		/// load_existing_fieldmappings
		/// </summary>
		private void loadDestinationFieldMappings()
		{
			// Loads every saved template item for the template named after the record type; with
			// no such template the query looks for ID -1.
			ImportTemplateItems importTemplateItems = new ImportTemplateItems();
			importTemplateItems.Where.ImportTemplate_ID.Value = getImportTemplateID();
			importTemplateItems.Where.ImportTemplate_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			importTemplateItems.Query.Load();

			foreach (ListViewItem lvi in listViewFieldMap.Items)
			{
				// Reset first so a value from an earlier file never survives into the new one.
				lvi.SubItems[1].Text = "[None]";

				// Narrows the loaded items to the one for this source column; apostrophes are
				// escaped so a header such as O'Neil does not break the filter expression.
				importTemplateItems.Filter = "ImportFieldName = '" + TelreRo.Common.Utilities.EscapeApostrophes(lvi.Text) + "'";
				// An unknown system field name falls back to item 0, the [None] entry, so such a
				// row ends up as [None].
				if (importTemplateItems.RowCount > 0 &&
					comboBoxListView.Items.Contains(getFieldInfoFromName(importTemplateItems.SystemFieldName))) //check if it's in the combo box list
				{
					lvi.SubItems[1].Text = getFieldInfoFromName(importTemplateItems.SystemFieldName).FieldLabel;
				}

				// Name guessing runs only when ImportDataSource reports a changed file and no
				// saved mapping applied to the row.
				if ((ImportDataSource.ImportFileChanged) && (lvi.SubItems[1].Text == "[None]")) //if file changed and it's none
				{
					setLviToSimilarValue(lvi);
				}
			}

            // After every row is set, the current pairs are copied into the importer's static
            // properties and saved against the import process's template ID; an unknown label
            // makes DestinationColumnNames throw here.
            BusinessEntityImporterBase.SourceColumns = ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).SourceColumnNames;
            BusinessEntityImporterBase.DestinationColumns = ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).DestinationColumnNames;
            ImportTemplateItems.SaveFieldMapping(BusinessEntityImporterBase.SourceColumns, BusinessEntityImporterBase.DestinationColumns, ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).importProcess1.ImportTemplateID);
		}

		/// <summary>
		/// Returns the ID of the template whose name equals the form's RecordType, or -1 when Load
		/// finds no row.
		/// </summary>
		private int getImportTemplateID()
		{
			string importTemplateName = ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).RecordType;

			ImportTemplates importTemplates = new ImportTemplates();
			importTemplates.Where.TemplateName.Value = importTemplateName;
			importTemplates.Where.TemplateName.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			if (importTemplates.Query.Load())
			{
				return importTemplates.ImportTemplateID;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Linear search by FieldName; falls back to item 0, which
		/// loadDestinationFieldSelectionValues always inserts first as [None].
		/// </summary>
		private DestinationFieldInfo getFieldInfoFromName(string FieldName)
		{
			foreach (DestinationFieldInfo info in comboBoxListView.Items)
			{
				if (info.FieldName == FieldName)
				{
					return (DestinationFieldInfo)info;
				}
			}
			return (DestinationFieldInfo)comboBoxListView.Items[0];
		}

        /// <summary>
        /// Guesses a destination for one row in three stages: excluded names return leaving [None],
        /// then exact matches per record type, then a keyword scan over commonFieldNames.
        /// </summary>
        private void setLviToSimilarValue(ListViewItem lvi)
        {
            string sourceName = lvi.SubItems[0].Text.ToLower();

            #region Values that should not apply...

            // These are substring tests, so any header containing the letters "id" is skipped,
            // e.g. "Paid Hours"; names with "statusdisplay" are exempt from the display rule.
            if (sourceName.Contains("id")
                || sourceName.Contains("auto")
                || sourceName.Contains("statusvalue")
                || sourceName.Contains("dateupdated")
                || sourceName.Contains("datecreated")
                || (sourceName.Contains("display") && !sourceName.Contains("statusdisplay")))
                return;

            // These headers are excluded only when importing TranscriptView records.
            if ((sourceName.Contains("personnelgroupname")
                || sourceName.Contains("supervisorname")
                || sourceName.Contains("personnelstatus")
                || sourceName.Contains("personnelphonenumber")
                || sourceName.Contains("coursedocversion")
                || sourceName.Contains("documentversion")))
            {
                if (((ImportForm)this.Parent.Parent.Parent.Parent.Parent).RecordType == "TranscriptView")
                    return;
            }
            #endregion

            #region Specific record types...
            // Labels set here must exist as FieldLabel rows for the record type, because
            // DestinationColumnNames looks each label up and throws if it is absent.
            switch (((ImportForm)this.Parent.Parent.Parent.Parent.Parent).RecordType)
            {
                case "PersonnelView":
                    if (sourceName.Equals("fname"))
                    {
                        lvi.SubItems[1].Text = "First Name";
                        return;
                    }
                    if (sourceName.Equals("lname"))
                    {
                        lvi.SubItems[1].Text = "Last Name";
                        return;
                    }
                    break;
                case "TranscriptView":
                    if (sourceName.Equals("startdatetime"))
                    {
                        lvi.SubItems[1].Text = "Begin Date";
                        return;
                    }
                    if (sourceName.Equals("coursename")
                        || sourceName.Equals("course name")
                        || sourceName.Equals("title")
                        || sourceName.Equals("course"))
                    {
                        lvi.SubItems[1].Text = "Course Title";
                        return;
                    }
                    break;
                case "CoursesView":
                    if (sourceName.Equals("coursename")
                        || sourceName.Equals("course name")
                        || sourceName.Equals("title")
                        || sourceName.Equals("course"))
                    {
                        lvi.SubItems[1].Text = "Course Title";
                        return;
                    }
                    if(sourceName.Equals("currentdocumentexpirationdate"))
                    {
                        // Returning here skips the keyword scan, so this header stays [None] even
                        // though it contains "date".
                        lvi.SubItems[1].Text = "[None]";
                        return;
                    }
                    break;
            }
            #endregion

            #region Common fields...
            // Spaces are removed so "First Name" becomes "firstname" and can match the compound
            // keywords.
            string search = lvi.SubItems[0].Text.ToLower().Replace(" ", string.Empty);
            // The loop never stops at the first hit; each usable match overwrites the last, so the
            // last matching keyword in list order wins. For "Course Number", "number" and "course"
            // match first, but "coursenumber" comes later and takes over if a field name contains
            // it.
            foreach (string name in commonFieldNames)
            {
                if (search.Contains(name.ToLower()))
                {
                    string matchedValue = this.getDestinationFieldLabel(name);
                    // An empty label means no drop-down field name contains the keyword, so the
                    // keyword is ignored.
                    if (matchedValue == "") continue;
                    // Keeps personnel-like source columns away from course fields and the reverse.
                    if (lvi.SubItems[0].Text.ToLower().Contains("pers") && matchedValue.ToLower().Contains("course")) continue;
                    if (lvi.SubItems[0].Text.ToLower().Contains("course") && matchedValue.ToLower().Contains("pers")) continue;
                    lvi.SubItems[1].Text = matchedValue;
                }
            }
            #endregion
        }

        /// <summary>
        /// Keyword order decides ties, since later matches in setLviToSimilarValue overwrite
        /// earlier ones; the compound keywords sit near the end so they beat the short ones.
        /// </summary>
        private static ArrayList loadCommonFieldNames()
        {
            commonFieldNames = new ArrayList();
            commonFieldNames.Add("number");
            commonFieldNames.Add("course");
            commonFieldNames.Add("date");
            commonFieldNames.Add("name");
            commonFieldNames.Add("phone");
            commonFieldNames.Add("first");
            commonFieldNames.Add("last");
            commonFieldNames.Add("status");
            commonFieldNames.Add("mail");
            commonFieldNames.Add("class");
            commonFieldNames.Add("hire");
            commonFieldNames.Add("note");
            commonFieldNames.Add("credit");
            commonFieldNames.Add("hour");
            commonFieldNames.Add("title");
            commonFieldNames.Add("status");
            commonFieldNames.Add("location");
            commonFieldNames.Add("group");
            commonFieldNames.Add("category");
            commonFieldNames.Add("login");
            commonFieldNames.Add("barcode");
            commonFieldNames.Add("job");
            commonFieldNames.Add("exclude");
            commonFieldNames.Add("title");
            commonFieldNames.Add("coursetitle");
            commonFieldNames.Add("coursenumber");
            commonFieldNames.Add("personnelnumber");
            commonFieldNames.Add("firstname");
            commonFieldNames.Add("lastname");
            commonFieldNames.Add("score");
            commonFieldNames.Add("statusdisplay");
            commonFieldNames.Add("fixedcost");
            commonFieldNames.Add("studentcost");
            commonFieldNames.Add("trainer");
            commonFieldNames.Add("supervisor");
            commonFieldNames.Add("issupervisor");
            commonFieldNames.Add("version");
            commonFieldNames.Add("courseversion");
            commonFieldNames.Add("documentversion");
            commonFieldNames.Add("documentnumber");
            commonFieldNames.Add("documenttitle");
            commonFieldNames.Add("completion");
            commonFieldNames.Add("effective");
            return commonFieldNames;
        }

        /// <summary>
        /// Matches the keyword against each FieldName lower-cased with spaces removed. An exact
        /// match returns at once; otherwise the last partial match in drop-down order (sorted by
        /// label) is kept. The keyword itself is not lower-cased, so it must already be lower case
        /// to match.
        /// </summary>
        private string getDestinationFieldLabel(string partialLookup)
        {
            string returnValue = string.Empty;
            string tempData = string.Empty;
            partialLookup = partialLookup.Replace(" ", string.Empty);

            foreach (DestinationFieldInfo info in comboBoxListView.Items)
            {
                tempData = info.FieldName.Replace(" ", string.Empty).ToLower();
                if (tempData.Contains(partialLookup))
                {
                    if (tempData == partialLookup)
                    {
                        return info.FieldLabel;
                    }
                    else
                    {
                        returnValue = info.FieldLabel;
                    }
                }
            }
            // With no field containing "barcode", falls back to the last field whose name contains
            // "number"; the result stays empty when neither search finds anything.
            if (partialLookup == "barcode" && returnValue == string.Empty)
            {
                foreach (DestinationFieldInfo info in comboBoxListView.Items)
                {
                    if (info.FieldName.ToLower().Contains("number"))
                    {
                        returnValue = info.FieldLabel;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Rebuilds the drop-down with a [None] entry first, then this record type's importable
        /// fields sorted by label; BeginUpdate is paired with EndUpdate in finally so drawing
        /// resumes even if loading throws.
        /// </summary>
        private void loadDestinationFieldSelectionValues()
        {
            try
            {
                comboBoxListView.BeginUpdate();
                string RecordType = ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).RecordType;

                comboBoxListView.Items.Clear();

                DestinationFieldInfo destinationFieldInfo = new DestinationFieldInfo();
                destinationFieldInfo.FieldLabel = "[None]";
                destinationFieldInfo.FieldName = "[None]";
                destinationFieldInfo.FieldType = "Native";
                destinationFieldInfo.RecordType = RecordType;
                comboBoxListView.Items.Add(destinationFieldInfo);

                Fields fields = new Fields();
                fields.LoadAll();
                // Only fields whose CANIMPORT is null or 1 are offered; the record type is escaped
                // for the filter literal.
                fields.Filter = "RecordType = '" + escapeFilterValue(RecordType) + "' AND (CANIMPORT IS NULL OR CANIMPORT = 1)";
                fields.Sort = "FieldLabel ASC";

                if (fields.RowCount > 0)
                {
                    // The current row is read before MoveNext, so the loop runs only after
                    // RowCount shows at least one filtered row.
                    do
                    {
                        destinationFieldInfo = new DestinationFieldInfo();
                        destinationFieldInfo.FieldLabel = fields.FieldLabel;
                        destinationFieldInfo.FieldName = fields.FieldName;
                        destinationFieldInfo.FieldType = fields.FieldType;
                        destinationFieldInfo.ForeignKey = fields.ForeignKey;
                        destinationFieldInfo.RecordType = fields.RecordType;
                        destinationFieldInfo.SourceDisplayField = fields.SourceDisplayField;
                        destinationFieldInfo.SourceTable = fields.SourceTable;
                        destinationFieldInfo.SourceValueField = fields.SourceValueField;
                        if (destinationFieldInfo.FieldType == "PickList")
                        {
                            // PickList_ID is converted only for PickList fields.
                            destinationFieldInfo.PickListID = Convert.ToInt32(fields.PickList_ID);
                        }
                        // An empty FieldType is treated as Native, matching the [None] entry.
                        if (destinationFieldInfo.FieldType.Length == 0)
                        {
                            destinationFieldInfo.FieldType = "Native";
                        }
                        comboBoxListView.Items.Add(destinationFieldInfo);
                    } while (fields.MoveNext());
                }
            }
            finally

            {
                comboBoxListView.EndUpdate();
            }
        }

		private void loadSourceFieldMappings()
		{
			/*
			 * this function loads the first column of the list control with the
			 * 'source' field names taken from the csv file
			 */

			listViewFieldMap.Items.Clear();

			// Without a reader the list stays empty and later steps find no rows.
			if (CachedCsvReader == null) return;
			string[] fieldNames;

			try
			{
				// A NullReferenceException from reading headers is treated as no usable file; the
				// user is told and the list stays empty.
				fieldNames = CachedCsvReader.GetFieldHeaders();
			}
			catch (NullReferenceException)
			{
				MessageBoxInformation.Show("Select a valid import file to continue.", "Missing import file.");
				return;
			}

			// Without a header row names are made up by position, e.g. a three-field file gives
			// column0, column1, column2; saved templates match against these names.
			if (!CachedCsvReader.HasHeaders)
			{
				fieldNames = new string[CachedCsvReader.FieldCount];
				for (int i = 0; i < CachedCsvReader.FieldCount; i++)
				{
					fieldNames[i] = "column" + i.ToString();
				}
			}

			foreach (string column in fieldNames)
			{
				ListViewItem lvi = new ListViewItem(column);
				// An empty second sub-item is added so SubItems[1] exists on every row, which all
				// the other code indexes directly.
				lvi.SubItems.Add("");
				listViewFieldMap.Items.Add(lvi);
			}
		}

		/// <summary>
		/// Doubles apostrophes for DataTable filter literals; null is passed through.
		/// </summary>
		private static string escapeFilterValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Builds a full field description from the cached Fields table by label and record type,
		/// using the first match; throws when no row matches.
		/// </summary>
		private DestinationFieldInfo getFieldInfo(string fieldLabel, string recordType)
		{
			// Loaded only once per control, so later changes to the Fields table are not seen
			// here.
			if (fields == null) { fields = new Fields(); fields.LoadAll(); };
			DataRow[] rows = fields.DefaultView.Table.Select("FieldLabel = '" + escapeFilterValue(fieldLabel) + "' AND RecordType = '" + escapeFilterValue(recordType) + "'");
			if (rows.Length == 0) throw new Exception("The field information could not be found.  Check the field mapping screen to ensure that the source and destination fields are mapped correctly.");

			DestinationFieldInfo info = new DestinationFieldInfo();

			info.FieldLabel = rows[0]["FieldLabel"].ToString();
			info.FieldName = rows[0]["FieldName"].ToString();
			info.FieldType = rows[0]["FieldType"].ToString();
			info.ForeignKey = rows[0]["ForeignKey"].ToString();
			info.RecordType = rows[0]["RecordType"].ToString();
			info.SourceDisplayField = rows[0]["SourceDisplayField"].ToString();
			info.SourceTable = rows[0]["SourceTable"].ToString();
			info.SourceValueField = rows[0]["SourceValueField"].ToString();
			if (info.FieldType == "PickList")
			{
				info.PickListID = Convert.ToInt32(rows[0]["PickList_ID"]);
			}
			if (info.FieldType.Length == 0)
			{
				info.FieldType = "Native";
			}

			return info;
		}
        /// <summary>
        /// Returns each non-[None] label used on two or more rows, once each. Rows A, B, A, A give
        /// values A, B, A and duplicates A.
        /// </summary>
        private ArrayList FieldMappingDuplicates()
        {
            ArrayList values = new ArrayList();
            ArrayList duplicates = new ArrayList();

            foreach (ListViewItem i in listViewFieldMap.Items)
            {
                string value = i.SubItems[1].Text;
                if (value != "[None]")
                {
                    if (values.Contains(value) && !duplicates.Contains(value))
                    {
                        duplicates.Add(value);
                    }
                    else
                    {
                        values.Add(value);
                    }
                }
            }

            return duplicates;
        }
		#endregion
		#region Public Properties

        /// <summary>
        /// True when any destination is used more than once; with ShowMessage the duplicates are
        /// listed in a warning, rescanning the rows to build it.
        /// </summary>
        public bool FieldMappingContainsDuplicates(bool ShowMessage)
        {
            if (FieldMappingDuplicates().Count > 0)
            {
                if (ShowMessage)
                {
                    string Title = "Duplicate field mappings";
                    string Message = "The following fields are mapped more than once on the field mapping tab:";
                    Message += Environment.NewLine + Environment.NewLine;
                    foreach (string s in this.FieldMappingDuplicates())
                    {
                        Message += "- " + s + Environment.NewLine;
                    }
                    Message += Environment.NewLine;
                    Message += "Update the field mapping tab to map each destination field only once.";

                    MessageBoxWarning.Show(Message, Title);

                }
                return true;
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// sets up the Fields Collection from the source columns
		/// by examining the source fields
		/// </summary>
		public ArrayList SourceColumnNames
		{
			// FieldNumber counts every row, including [None] ones, so it stays the column's
			// position in the file: rows [None], X give one entry with FieldNumber 1.
			get
			{
				ArrayList al = new ArrayList();

				int i = 0;
				foreach (ListViewItem column in listViewFieldMap.Items)
				{
					if (column.SubItems[1].Text != "[None]")
					{
						SourceFieldInfo info = new SourceFieldInfo();
						info.FieldNumber = i;
						info.FieldName = column.Text;
						al.Add(info);
					}
					i++;
				}

				return al;
			}
		}

		/// <summary>
		/// sets up a collection of DestinationFieldInfo objects from the
		/// destination columns selections
		/// by examining the 2nd column in the ListView
		/// we have to go fishing in the database to retreive the destination
		/// field/database information (this is held in the Fields table)
		/// </summary>
		public ArrayList DestinationColumnNames
		{
			get
			{
				// Skips [None] rows in the same order as SourceColumnNames, so the two lists pair
				// up index by index; an unknown label makes getFieldInfo throw.
				string recordType = ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).RecordType;
				ArrayList al = new ArrayList();

				foreach (ListViewItem column in listViewFieldMap.Items)
				{
					if (column.SubItems[1].Text != "[None]")
					{
						DestinationFieldInfo info = getFieldInfo(column.SubItems[1].Text, recordType);
						al.Add(info);
					}
				}

				return al;
			}
		}
		#endregion

		#region "Event Handlers"

		#region ListViewFieldMap

        /// <summary>
        /// Moves the drop-down over the clicked row's second column so it acts as an in-place
        /// editor.
        /// </summary>
        private void listViewFieldMap_MouseUp(object sender, MouseEventArgs e)
        {
            comboBoxListView.Visible = false;
            lvMain = listViewFieldMap.GetItemAt(e.X, e.Y);
            if (lvMain != null)
            {
                if (lvMain.SubItems.Count > 0)
                {
                    // Every row built by loadSourceFieldMappings has two sub-items, so index 1 is
                    // the destination.
                    lvItem = lvMain.SubItems[1];
                }
                else
                {
                    lvItem = null;
                }
            }

            if (lvMain != null && lvItem != null)
            {
                Rectangle rect = lvItem.Bounds;
                // No editor is shown when the column would run past the list's right edge.
                if (rect.Left + listViewFieldMap.Columns[1].Width > listViewFieldMap.Width)
                {
                    return;
                }

                // Either way the editor is at most as wide as the list.
                if (rect.Left < 0)
                {
                    if (listViewFieldMap.Columns[1].Width > listViewFieldMap.Width)
                    {
                        rect.Width = listViewFieldMap.Width;
                    }
                    else
                    {
                        rect.Width = listViewFieldMap.Columns[1].Width;
                    }
                }
                else
                {
                    if (listViewFieldMap.Columns[1].Width > listViewFieldMap.Width)
                    {
                        rect.Width = listViewFieldMap.Width;
                    }
                    else
                    {
                        rect.Width = listViewFieldMap.Columns[1].Width;
                    }
                }
                // Sub-item bounds are relative to the list, while the drop-down is a sibling in
                // this control, so the list's position is added.
                rect.Y += listViewFieldMap.Top;
                rect.X += listViewFieldMap.Left;
                comboBoxListView.Bounds = rect;
                // The drop-down is DropDownList style, so setting Text selects the item whose
                // label matches.
                comboBoxListView.Text = lvItem.Text;
                comboBoxListView.Visible = true;
                comboBoxListView.BringToFront();
                comboBoxListView.Focus();
            }
            else
            {
                comboBoxListView.Visible = false;
            }
        }

		/// <summary>
		/// Commits the chosen label to the edited cell and hides the editor; any exception is
		/// ignored.
		/// </summary>
		private void comboBoxListView_SelectedValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (lvItem != null)
				{
					lvItem.Text = comboBoxListView.Text;
					comboBoxListView.Visible = false;
				}
			}
			catch { }
		}

		

		/// <summary>
		/// Leaving the drop-down also commits its text, so a selection is kept even without a value
		/// change.
		/// </summary>
		private void comboBoxListView_Leave(object sender, EventArgs e)
		{
			lvItem.Text = comboBoxListView.Text;
			comboBoxListView.Visible = false;
		}

		/// <summary>
		/// Done in Load because the parent chain to ImportForm exists only once the control is
		/// placed; the direct call handles the reader already present.
		/// </summary>
		private void ImportFieldMapping_Load(object sender, EventArgs e)
		{
			((ImportForm)this.Parent.Parent.Parent.Parent.Parent).CachedCsvReaderChanged += new EventHandler(ImportFieldMapping_CachedCsvReaderChanged);
			ImportFieldMapping_CachedCsvReaderChanged(null,null);
		}

		#endregion
		#endregion

		#region Windows Designer Generated Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.comboBoxListView = new System.Windows.Forms.ComboBox();
            this.listViewFieldMap = new System.Windows.Forms.ListView();
            this.columnHeaderSourceField = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDestinationField = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // comboBoxListView
            // 
            this.comboBoxListView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxListView.FormattingEnabled = true;
            this.comboBoxListView.Items.AddRange(new object[] {
            "FirstName",
            "LastName"});
            this.comboBoxListView.Location = new System.Drawing.Point(3, 16);
            this.comboBoxListView.MaxDropDownItems = 20;
            this.comboBoxListView.Name = "comboBoxListView";
            this.comboBoxListView.Size = new System.Drawing.Size(121, 21);
            this.comboBoxListView.TabIndex = 0;
            this.comboBoxListView.Visible = false;
            this.comboBoxListView.SelectedValueChanged += new System.EventHandler(this.comboBoxListView_SelectedValueChanged);
            this.comboBoxListView.Leave += new System.EventHandler(this.comboBoxListView_Leave);
            // 
            // listViewFieldMap
            // 
            this.listViewFieldMap.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSourceField,
            this.columnHeaderDestinationField});
            this.listViewFieldMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFieldMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewFieldMap.FullRowSelect = true;
            this.listViewFieldMap.GridLines = true;
            this.listViewFieldMap.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewFieldMap.Location = new System.Drawing.Point(0, 0);
            this.listViewFieldMap.MultiSelect = false;
            this.listViewFieldMap.Name = "listViewFieldMap";
            this.listViewFieldMap.Size = new System.Drawing.Size(484, 293);
            this.listViewFieldMap.TabIndex = 1;
            this.listViewFieldMap.UseCompatibleStateImageBehavior = false;
            this.listViewFieldMap.View = System.Windows.Forms.View.Details;
            this.listViewFieldMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewFieldMap_MouseUp);
            // 
            // columnHeaderSourceField
            // 
            this.columnHeaderSourceField.Text = "Source Field";
            this.columnHeaderSourceField.Width = 216;
            // 
            // columnHeaderDestinationField
            // 
            this.columnHeaderDestinationField.Text = "Training Manager Field";
            this.columnHeaderDestinationField.Width = 219;
            // 
            // ImportFieldMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewFieldMap);
            this.Controls.Add(this.comboBoxListView);
            this.Name = "ImportFieldMapping";
            this.Size = new System.Drawing.Size(484, 293);
            this.Load += new System.EventHandler(this.ImportFieldMapping_Load);
            this.ResumeLayout(false);

		}

		#endregion

        /// <summary>
        /// Read from the form on each access, so it reflects the latest file and may be null.
        /// </summary>
        private TelreRo.Common.Csv.CachedCsvReader CachedCsvReader
        {
            get { return ((ImportForm)this.Parent.Parent.Parent.Parent.Parent).CachedCsvReader; }
        }
    }

}
