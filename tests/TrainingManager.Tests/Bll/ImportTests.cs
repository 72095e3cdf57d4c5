using System;
using System.Collections;
using System.IO;
using TelreRo.Common.Csv;
using TelreRo.TrainingManager.BLL;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;

namespace TrainingManager.Tests.Bll
{
    [Collection("Bll")]
    public class ImportTests
    {
        private static DestinationFieldInfo Field(string label, string name, string type = "String") =>
            new DestinationFieldInfo { FieldLabel = label, FieldName = name, FieldType = type };

        private static DestinationFieldInfo Lookup(string label, string table, string display, string value, string key) =>
            new DestinationFieldInfo { FieldLabel = label, FieldName = key, FieldType = "Lookup", SourceTable = table, SourceDisplayField = display, SourceValueField = value, ForeignKey = key };

        /// <summary>Runs the importer over the CSV (header row + rows, column i mapped to fields[i]); returns imported/skipped counts.</summary>
        private static (int imported, int skipped) Import(BusinessEntityImporterBase importer, string csv, params DestinationFieldInfo[] fields)
        {
            var reader = new CachedCsvReader(new StringReader(csv), true, ',', '"', '"', '#', ValueTrimmingOptions.UnquotedOnly);
            reader.MissingFieldAction = MissingFieldAction.ReplaceByEmpty;
            reader.ReadToEnd();
            BusinessEntityImporterBase.CsvFile = reader;
            BusinessEntityImporterBase.ImportErrorLog = new FileInfo(Path.Combine(Path.GetTempPath(), "tm-importerrors.txt"));
            BusinessEntityImporterBase.SourceColumns = new ArrayList();
            for (int i = 0; i < fields.Length; i++) BusinessEntityImporterBase.SourceColumns.Add(new SourceFieldInfo { FieldNumber = i, FieldName = "c" + i });
            BusinessEntityImporterBase.DestinationColumns = new ArrayList(fields);
            int imported = 0, skipped = 0;
            importer.RecordImported += (s, e) => imported++;
            importer.RecordSkipped += (s, e) => skipped++;
            Assert.True(importer.CheckSourceFile());
            importer.BeginImporting();
            return (imported, skipped);
        }

        [Fact]
        public void PersonnelImportAddsGroupsSkipsNamelessRowsAndUpdatesMatches()
        {
            string number = Unique("P"), group = Unique("Imported ");
            var fields = new[] { Field("Personnel Number", "PersonnelBarcode"), Field("First Name", "FirstName"), Field("Last Name", "LastName"),
                Lookup("Personnel Group", "PersonnelGroups", "PersonnelGroupName", "PersonnelGroupID", "PersonnelGroup_ID") };
            Assert.Equal((1, 1), Import(new PersonnelImporter(false), $"n,f,l,g\n{number},Ann,Smith,{group}\n{Unique("P")},,,{group}\n", fields));
            var id = Scalar($"select \"PersonnelGroupID\" from \"PersonnelGroups\" where \"PersonnelGroupName\" = '{group}'");
            Assert.Equal(id, Scalar($"select \"PersonnelGroup_ID\" from \"Personnel\" where \"PersonnelBarcode\" = '{number}'"));

            Assert.Equal((1, 0), Import(new PersonnelImporter(true), $"n,f,l,g\n{number},Ann,Jones,{group}\n", fields));
            Assert.Equal("Jones", Scalar($"select list(\"LastName\") from \"Personnel\" where \"PersonnelBarcode\" = '{number}'"));
        }

        [Fact]
        public void CourseImportCreatesVersionOneAndSkipsDuplicateNumbers()
        {
            string number = Unique("C");
            var (imported, skipped) = Import(new CourseImporter(false), $"n,t\n{number},Forklift\n{number},Forklift again\n",
                Field("Course Number", "CourseNumber"), Field("Course Title", "CourseTitle"));
            Assert.Equal((1, 1), (imported, skipped));
            Assert.Equal(1, Scalar($"select v.\"CourseVersion\" from \"CourseVersionHistory\" v join \"Courses\" c on c.\"CourseID\" = v.\"Course_ID\" where c.\"CourseNumber\" = '{number}'"));
        }

        [Fact]
        public void TrainingRecordImportFindsOrMakesTheSessionAndSkipsUnknownPeople()
        {
            var person = NewPerson();
            var course = NewCourse();
            var importer = new ClassSessionImporter(false);
            int fieldsSkipped = 0;
            importer.FieldSkipped += (s, e) => fieldsSkipped++;
            string row = $"{person.PersonnelBarcode},{course.CourseNumber},2024-05-02";
            var result = Import(importer, $"p,c,d,s\n{row},Failed\nNOBODY,{course.CourseNumber},2024-05-02,Completed\n{row},Great\n",
                Field("Personnel Number", "PersonnelNumber"), Field("Course Number", "CourseNumber"), Field("Begin Date", "StartDateTime", ""),
                new DestinationFieldInfo { FieldLabel = "Status", FieldName = "StatusDisplay", FieldType = "PickList", PickListID = 0, ForeignKey = "Status_ID" });
            Assert.Equal((2, 1), result);
            Assert.Equal(1, fieldsSkipped);
            Assert.Equal("2,3", Scalar($"select list(t.\"Status_ID\") from (select t.\"Status_ID\" from \"Transcript\" t join \"ClassSessions\" s on s.\"ClassSessionID\" = t.\"ClassSession_ID\" " +
                $"where t.\"Personnel_ID\" = {person.PersonnelID} and s.\"StartDateTime\" = '2024-05-02' order by 1) t"));
        }
    }
}
