using System;
using System.Collections;
using System.IO;
using System.Linq;
using MyGeneration.dOOdads;
using TelreRo.Common;
using TelreRo.Common.Csv;

namespace TelreRo.TrainingManager.BLL
{
    public class SourceFieldInfo
    {
        public int FieldNumber { get; set; }
        public string FieldName { get; set; }
        public override string ToString() => FieldName;
    }

    public class DestinationFieldInfo
    {
        public string RecordType { get; set; }
        public string FieldName { get; set; }
        public string FieldLabel { get; set; }
        public string FieldType { get; set; }
        public string SourceTable { get; set; }
        public string SourceDisplayField { get; set; }
        public string SourceValueField { get; set; }
        public string ForeignKey { get; set; }
        public int PickListID { get; set; }
        /// <summary>
        /// Every destination field shares this one 50-character limit; imported text longer than it
        /// is cut in CopyCsvRowToBusinessEntity and before missing values are added.
        /// </summary>
        public int MaxFieldLength => 50;
        public override string ToString() => FieldLabel;
    }

    public class MissingPickListException : ApplicationException
    {
        public MissingPickListException(string message) : base(message) { }
    }

    /// <summary>Imports the rows of CsvFile through the field mapping (SourceColumns[i] -> DestinationColumns[i]).</summary>
    public abstract class BusinessEntityImporterBase : IBusinessEntityImporter
    {
        // status, personnel status, course status and system role lists are fixed: the import adds no values to them
        private static readonly int[] fixedPickLists = { 0, 1, 4, 6 };
        private static PickListValues pickListValues;
        protected readonly bool UpdateMatchingRecords;

        protected BusinessEntityImporterBase(BusinessEntity entity, bool updateMatchingRecords)
        {
            BusinessEntity = entity;
            UpdateMatchingRecords = updateMatchingRecords;
        }

        public event EventHandler RecordImported, RecordSkipped, FieldSkipped, ImportStarted, ImportCompleted;

        /// <summary>
        /// These four are static, so the log, the file and the mapping are shared by every importer
        /// instance and must be set before CheckSourceFile or BeginImporting runs.
        /// </summary>
        public static FileInfo ImportErrorLog { get; set; }
        public static CachedCsvReader CsvFile { get; set; }
        /// <summary>
        /// SourceColumns and DestinationColumns are parallel lists: entry i of one is mapped to
        /// entry i of the other, so both must have the same length.
        /// </summary>
        public static ArrayList SourceColumns { get; set; }
        public static ArrayList DestinationColumns { get; set; }
        public BusinessEntity BusinessEntity { get; set; }
        public string SourceFileErrors { get; set; }
        public Hashtable SourceFileWarnings { get; set; } = new Hashtable();
        public string SourceFileWarningsDetail { get; set; }

        public abstract bool CheckSourceFile();

        /// <summary>Copies the current CSV record into BusinessEntity and saves it.</summary>
        protected abstract void importRecord();

        public static void ClearImportErrorLog()
        {
            // With no log set, or no file written yet, there is nothing to delete.
            if (ImportErrorLog != null && File.Exists(ImportErrorLog.FullName)) ImportErrorLog.Delete();
        }

        public void BeginImporting()
        {
            // one list refresh after the import instead of one per saved record (as the BLL's batch updates do)
            bool people = BusinessEntity is Personnel, courses = BusinessEntity is Courses;
            Personnel.BatchUpdateInProgress = people;
            Courses.BatchUpdateInProgress = courses;
            try
            {
                ClearImportErrorLog();
                ImportStarted?.Invoke(this, EventArgs.Empty);
                // Missing groups, categories and pick list values are created before any row is
                // copied, so the per-row lookups below find them instead of skipping the field.
                addMissingLookUpValues();
                AddMissingPickListValues(CsvFile);
                // Rewinds, so the row loop starts at the first record whatever position the
                // distinct-value scans left the reader in.
                CsvFile.MoveToStart();
                int record = 0;
                while (CsvFile.ReadNextRecord())
                {
                    // The count is 1-based over data records, so the log calls the first one
                    // "Record 1".
                    record++;
                    try
                    {
                        importRecord();
                        RecordImported?.Invoke(this, EventArgs.Empty);
                    }
                    catch (Exception ex)
                    {
                        // Undoes whatever the failed record had already set, so its partial values
                        // never reach the next record's save.
                        BusinessEntity.RejectChanges();
                        ExceptionLogger.Log("Record " + record + " skipped (" + ex.GetType().Name + "): " + ex.Message, ImportErrorLog);
                        RecordSkipped?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
            finally
            {
                // This runs even when the loop throws, so the batch flags never stay set and each
                // list is refreshed once for the whole import.
                Personnel.BatchUpdateInProgress = Courses.BatchUpdateInProgress = false;
                if (people) Personnel.RaisePersonnelListChangedEvent();
                if (courses) Courses.RaiseCourseSavedEvent();
                ImportCompleted?.Invoke(this, EventArgs.Empty);
            }
        }

        protected bool requireAny(params string[] labels)
        {
            SourceFileErrors = string.Empty;
            SourceFileWarnings = new Hashtable();
            SourceFileWarningsDetail = string.Empty;
            // Passes when at least one of the labels is mapped; the error text then names all of
            // them joined by "or".
            if (labels.Any(l => getSourceColumnNumber(l) != -1)) return true;
            SourceFileErrors = "The " + string.Join(" or ", labels) + " field must be mapped. Please map it on the Field Mapping tab and then try again.";
            return false;
        }

        protected int getSourceColumnNumber(string destinationFieldLabel)
        {
            // The first matching label wins; -1 means the label isn't mapped.
            for (int i = 0; i < DestinationColumns.Count; i++)
                if (((DestinationFieldInfo)DestinationColumns[i]).FieldLabel == destinationFieldLabel)
                    return ((SourceFieldInfo)SourceColumns[i]).FieldNumber;
            return -1;
        }

        /// <summary>The trimmed CSV value of the field mapped to the label, or "" when it isn't mapped.</summary>
        protected string csvValue(string label)
        {
            int i = getSourceColumnNumber(label);
            return i == -1 ? string.Empty : CsvFile[i].Trim();
        }

        protected void CopyCsvRowToBusinessEntity(BusinessEntity entity)
        {
            for (int i = 0; i < SourceColumns.Count; i++)
            {
                var field = (DestinationFieldInfo)DestinationColumns[i];
                object value = CsvFile[((SourceFieldInfo)SourceColumns[i]).FieldNumber].Trim();
                // An empty cell leaves the column as it was, so updating a matching record never
                // blanks an existing value.
                if (value.ToString().Length == 0) continue;
                // Longer text keeps its first 50 characters (a 60-character name loses its last
                // 10); Byte fields are stored whole.
                if (value.ToString().Length > field.MaxFieldLength && field.FieldType != "Byte")
                    value = value.ToString().Remove(field.MaxFieldLength);
                string column = field.FieldName;
                try
                {
                    switch (field.FieldType)
                    {
                        case "PickList":
                            // Pick list and lookup fields store the found ID in the ForeignKey
                            // column, not the text in FieldName.
                            value = GetPickListValue(value.ToString(), field);
                            column = field.ForeignKey;
                            break;
                        case "Lookup":
                            value = SchemaVersion.CaseInsensitiveLookupValue(field.SourceTable, field.SourceDisplayField, value.ToString(), field.SourceValueField);
                            column = field.ForeignKey;
                            break;
                        case "Byte":
                            value = Utilities.ConvertStringToByteArray(entity is Personnel ? PlainTextToRtf(value.ToString()) : value.ToString());
                            break;
                        case "Boolean":
                            var s = value.ToString().ToLower();
                            // Only "no", "false" and "0", in any case, give 0; every other
                            // non-empty text, "n" included, gives 1.
                            value = s == "no" || s == "false" || s == "0" ? 0 : 1;
                            break;
                    }
                }
                catch (Exception ex) when (ex is MissingLookUpException || ex is MissingPickListException)
                {
                    ExceptionLogger.Log((ex.Message.Length > 0 ? ex.Message + " " : "") + field.FieldLabel + ": '" + value + "' not found.", ImportErrorLog);
                    FieldSkipped?.Invoke(this, EventArgs.Empty);
                    continue;
                }
                // fields of another record (e.g. the class session of a training record) are read by the importer itself
                if (entity.DefaultView.Table.Columns.Contains(column))
                    entity.SetColumn(column, value);
            }
        }

        private void addMissingLookUpValues()
        {
            for (int i = 0; i < DestinationColumns.Count; i++)
            {
                var field = (DestinationFieldInfo)DestinationColumns[i];
                if (field.FieldType != "Lookup" || (field.SourceTable != "PersonnelGroups" && field.SourceTable != "CourseCategory")) continue;
                foreach (object o in CsvFile.GetDistinctValues(((SourceFieldInfo)SourceColumns[i]).FieldNumber))
                {
                    string name = o.ToString().Trim();
                    // Cut the same way as in CopyCsvRowToBusinessEntity, so the name created here
                    // equals the text looked up later.
                    if (name.Length > field.MaxFieldLength) name = name.Remove(field.MaxFieldLength);
                    if (name.Length == 0) continue;
                    try
                    {
                        SchemaVersion.CaseInsensitiveLookupValue(field.SourceTable, field.SourceDisplayField, name, field.SourceValueField);
                    }
                    catch (MissingLookUpException)
                    {
                        if (field.SourceTable == "PersonnelGroups")
                        {
                            var group = new PersonnelGroups();
                            group.AddNew();
                            group.PersonnelGroupName = name;
                            // A parent ID of -1 puts each new group or category at the top level.
                            group.ParentPersonnelGroup_ID = -1;
                            group.Save();
                        }
                        else
                        {
                            var category = new CourseCategory();
                            category.AddNew();
                            category.CourseCategoryName = name;
                            category.ParentCourseCategory_ID = -1;
                            category.Save();
                        }
                    }
                }
            }
        }

        protected static void AddMissingPickListValues(CachedCsvReader csvFile)
        {
            pickListValues = new PickListValues();
            pickListValues.LoadAll();
            for (int i = 0; i < DestinationColumns.Count; i++)
            {
                var field = (DestinationFieldInfo)DestinationColumns[i];
                if (field.FieldType != "PickList" || fixedPickLists.Contains(field.PickListID)) continue;
                foreach (object o in csvFile.GetDistinctValues(((SourceFieldInfo)SourceColumns[i]).FieldNumber))
                {
                    string text = o.ToString().Trim();
                    if (text.Length > field.MaxFieldLength) text = text.Remove(field.MaxFieldLength);
                    pickListValues.Filter = "PickList_ID = " + field.PickListID + " AND DisplayText = '" + Utilities.EscapeApostrophes(text) + "'";
                    // Reloading after each save lets later values see the row just added, so two
                    // CSV values that become equal after the cut add only one entry.
                    if (pickListValues.RowCount == 0 && text.Length > 0)
                    {
                        var added = new PickListValues();
                        added.AddNew();
                        added.PickList_ID = field.PickListID;
                        added.DisplayText = text;
                        added.Save();
                        pickListValues = new PickListValues();
                        pickListValues.LoadAll();
                    }
                }
            }
            // Leaves a fresh copy with no filter for GetPickListValue, which sets its own filter
            // per value.
            pickListValues = new PickListValues();
            pickListValues.LoadAll();
        }

        public static int GetPickListValue(string sourceColumnValue, DestinationFieldInfo fieldInfo)
        {
            // Loads on first use when this is called before any AddMissingPickListValues.
            if (pickListValues == null)
            {
                pickListValues = new PickListValues();
                pickListValues.LoadAll();
            }
            pickListValues.Filter = "PickList_ID = " + fieldInfo.PickListID + " AND DisplayText = '" + Utilities.EscapeApostrophes(sourceColumnValue) + "'";
            if (pickListValues.RowCount == 0)
                throw new MissingPickListException("The pick list value '" + sourceColumnValue + "' was not found in the [" + fieldInfo.FieldName + "] field.");
            return pickListValues.PickListValueID;
        }

        public static string PlainTextToRtf(string plainText)
        {
            // Backslashes are escaped before braces, so the escapes added for braces aren't
            // doubled: "a{b\c" becomes "a\{b\\c".
            string rtf = plainText.Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}");
            // Each Environment.NewLine becomes an RTF paragraph break: "x", a line break, then "y"
            // gives "x \par y" in the body.
            return @"{\rtf1\ansi{\fonttbl\f0\fnil Microsoft Sans Serif;}\f0\pard " + rtf.Replace(System.Environment.NewLine, " \\par ") + " }";
        }
    }

    public class PersonnelImporter : BusinessEntityImporterBase
    {
        public PersonnelImporter(bool updateMatchingRecords) : base(new Personnel(), updateMatchingRecords) { }

        public override bool CheckSourceFile() => requireAny("Personnel Number", "First Name", "Last Name");

        protected override void importRecord()
        {
            var person = (Personnel)BusinessEntity;
            // With UpdateMatchingRecords, the Personnel Number is tried before the Email Address;
            // a successful find leaves the matched row loaded, so the copy below overwrites it
            // instead of adding a row.
            bool addNew = !(UpdateMatchingRecords && (find(person, "Personnel Number") || find(person, "Email Address")));
            if (addNew)
            {
                // find may have loaded a row or an empty result; flushing first makes the new row
                // the only one that is saved.
                person.FlushData();
                person.AddNew();
                person.Status_ID = (int)Personnel.Status.Active;
                person.HireDate = DateTime.Today;
            }
            CopyCsvRowToBusinessEntity(person);
            // An unmapped or skipped group is stored as -1, the same value the import gives new
            // top-level groups as their parent.
            if (person.IsColumnNull("PersonnelGroup_ID")) person.PersonnelGroup_ID = -1;
            // Only new rows have auto barcode switched off, and only when the file supplied a
            // barcode; an updated person keeps the setting.
            if (addNew && !person.IsColumnNull("PersonnelBarcode")) person.AutoBarcode = false;
            person.Save();
        }

        private bool find(Personnel person, string label)
        {
            string value = csvValue(label);
            if (value.Length == 0) return false;
            person.FlushData();
            // Any label other than "Email Address" searches the barcode column.
            var where = label == "Email Address" ? person.Where.EmailAddress : person.Where.PersonnelBarcode;
            where.Value = value;
            where.Operator = WhereParameter.Operand.Equal;
            return person.Query.Load() && person.RowCount > 0;
        }
    }

    public class CourseImporter : BusinessEntityImporterBase
    {
        public CourseImporter(bool updateMatchingRecords) : base(new Courses(), updateMatchingRecords) { }

        public override bool CheckSourceFile() => requireAny("Course Number", "Course Title");

        protected override void importRecord()
        {
            var course = (Courses)BusinessEntity;
            // Course Number is matched before Course Title.
            bool addNew = !(UpdateMatchingRecords && (find(course, "Course Number") || find(course, "Course Title")));
            if (addNew)
            {
                course.FlushData();
                course.AddNew();
                course.Status_ID = (int)Courses.Status.Active;
                course.RecertificationRequirement_ID = 0;
                course.AutoBarcode = true;
            }
            CopyCsvRowToBusinessEntity(course);
            // A course number from the file turns off the auto barcode set just above; updated
            // courses keep their setting.
            if (addNew && !course.IsColumnNull("CourseNumber")) course.AutoBarcode = false;
            course.Save();
            // Version history is written only for new courses; an updated course keeps its
            // history.
            if (!addNew) return;
            var version = new CourseVersionHistory();
            version.AddNew();
            version.Course_ID = course.CourseID;
            version.CourseVersion = 1;
            string effective = csvValue("Effective Date");
            // DateTime.Parse uses the current culture; an unparsable date throws, and
            // BeginImporting logs the record as skipped.
            version.EffectiveDate = effective.Length > 0 ? DateTime.Parse(effective) : DateTime.Today;
            version.RetrainingRequired = true;
            foreach (var label in new[] { "Document Number", "Document Title", "Document Version" })
                if (csvValue(label).Length > 0) version.SetColumn(label.Replace(" ", ""), csvValue(label));
            version.Save();
        }

        private bool find(Courses course, string label)
        {
            string value = csvValue(label);
            if (value.Length == 0) return false;
            course.FlushData();
            var where = label == "Course Title" ? course.Where.CourseTitle : course.Where.CourseNumber;
            where.Value = value;
            where.Operator = WhereParameter.Operand.Equal;
            return course.Query.Load() && course.RowCount > 0;
        }
    }

    /// <summary>Imports training records: the person (by "Personnel Number") and the course (by "Course Number" or
    /// "Course Title") must exist; the record goes to the class session of the course that starts on the row's
    /// "Begin Date" (else its completion date), which is created when missing.</summary>
    public class ClassSessionImporter : BusinessEntityImporterBase
    {
        public ClassSessionImporter(bool updateMatchingRecords) : base(new Transcript(), updateMatchingRecords) { }

        public override bool CheckSourceFile() => requireAny("Personnel Number") && requireAny("Course Number", "Course Title");

        private int lookup(string label, string table, string column, string idColumn)
        {
            try
            {
                return SchemaVersion.CaseInsensitiveLookupValue(table, column, csvValue(label), idColumn);
            }
            catch (MissingLookUpException)
            {
                // Rethrown with the label and value so the log names the field. It escapes
                // importRecord, so an unknown person or course skips the whole record.
                throw new MissingLookUpException(label + " '" + csvValue(label) + "' was not found.");
            }
        }

        protected override void importRecord()
        {
            int personID = lookup("Personnel Number", "Personnel", "PersonnelBarcode", "PersonnelID");
            // Course Number wins over Course Title when the row has both.
            int courseID = csvValue("Course Number").Length > 0 ? lookup("Course Number", "Courses", "CourseNumber", "CourseID")
                : lookup("Course Title", "Courses", "CourseTitle", "CourseID");
            var record = (Transcript)BusinessEntity;
            record.FlushData();
            record.AddNew();
            record.Status_ID = (int)Transcript.Status.Completed;
            CopyCsvRowToBusinessEntity(record);
            // Set after the copy, so mapped columns can't replace the looked-up IDs.
            record.Personnel_ID = personID;
            record.Course_ID = courseID;
            string begin = csvValue("Begin Date"), end = csvValue("End Date"), version = csvValue("Course Version"), hours = csvValue("Hours");
            // The start is the Begin Date if given, else the mapped completion date, else today.
            DateTime start = begin.Length > 0 ? DateTime.Parse(begin) : record.IsColumnNull("CompletionDate") ? DateTime.Today : record.CompletionDate;

            var session = new ClassSessions();
            session.Where.Course_ID.Value = courseID;
            session.Where.Course_ID.Operator = WhereParameter.Operand.Equal;
            session.Where.StartDateTime.Value = start;
            session.Where.StartDateTime.Operator = WhereParameter.Operand.Equal;
            // A session matches only on the same course and the exact start date and time.
            // Otherwise one is created with End Date defaulting to the start and the version
            // defaulting to the course's latest.
            if (!session.Query.Load() || session.RowCount == 0)
            {
                session.FlushData();
                session.AddNew();
                session.Course_ID = courseID;
                session.CourseVersion = version.Length > 0 ? int.Parse(version) : latestVersion(courseID);
                session.StartDateTime = start;
                session.EndDateTime = end.Length > 0 ? DateTime.Parse(end) : start;
                if (hours.Length > 0) session.Hours = decimal.Parse(hours);
                session.Save();
            }
            record.ClassSession_ID = session.ClassSessionID;

            // An existing training record for the same person and session takes the place of the
            // new row: it is loaded and the CSV row is copied over it, so the unsaved AddNew row
            // is dropped.
            if (UpdateMatchingRecords)
            {
                var match = new Transcript();
                match.Where.Personnel_ID.Value = personID;
                match.Where.Personnel_ID.Operator = WhereParameter.Operand.Equal;
                match.Where.ClassSession_ID.Value = session.ClassSessionID;
                match.Where.ClassSession_ID.Operator = WhereParameter.Operand.Equal;
                if (match.Query.Load() && match.RowCount > 0)
                {
                    record.FlushData();
                    record.LoadByPrimaryKey(match.TranscriptID);
                    CopyCsvRowToBusinessEntity(record);
                }
            }
            record.Save();
        }

        private static int latestVersion(int courseID)
        {
            var versions = new CourseVersionHistory();
            versions.Where.Course_ID.Value = courseID;
            versions.Where.Course_ID.Operator = WhereParameter.Operand.Equal;
            versions.Query.Load();
            // Sorted descending, so the current row holds the highest version; a course with no
            // history gives 1.
            versions.Sort = "CourseVersion DESC";
            return versions.RowCount > 0 ? versions.CourseVersion : 1;
        }
    }
}
