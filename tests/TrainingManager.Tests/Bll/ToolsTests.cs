/*
 * Exercises the business-layer tools against the shared test database: exporting each record type,
 * the course category path in the web-edition export, the validation report for bad email
 * addresses, switching and purging the audit trail, finding email templates, storing and exporting
 * file attachments, and saving import field mappings. Each test makes its own rows through
 * BllFixture helpers such as NewPerson, NewCourse and Unique, so the tests share the database but
 * not their data. The Bll collection keeps these tests from running in parallel with the other
 * classes that use the same database.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using TelreRo.Common.DAL;
using TelreRo.TrainingManager.BLL;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;

namespace TrainingManager.Tests.Bll
{
    [Collection("Bll")]
    public class ToolsTests
    {
        [Fact]
        public void ExportGivesDataForEachRecordType()
        {
            // The person is created first so that the Personnel export at the end has a known last
            // name to find.
            var p = NewPerson();
            var export = new ExportDataSource(TelreRoDatabase.ConnectionString);
            Assert.Contains("Personnel", export.RecordTypes.Cast<string>());
            // Each name in this list must be accepted by SelectedRecordType. The loop only checks
            // that GetData gives a non-null table for each name, not what the table holds.
            foreach (var type in new[] { "Courses", "Personnel", "Class Sessions", "Transcripts", "Assignments", "Required Training", "Audit Trail",
                "CoursesForWebEdition", "CourseVersionsForWebEdition", "PersonnelForWebEdition", "ClassSessionsForWebEdition", "TrainingRecordsForWebEdition", "RequirementsForWebEdition" })
            {
                export.SelectedRecordType = type;
                export.GetData();
                Assert.NotNull(export.DataSource);
            }
            // Personnel is fetched again because the loop leaves the last name in the list
            // selected.
            export.SelectedRecordType = "Personnel";
            export.GetData();
            Assert.Contains(export.DataSource.Rows.Cast<System.Data.DataRow>(), r => r["LastName"].ToString() == p.LastName);
        }

        [Fact]
        public void WebEditionCourseExportGivesTheCategoryPath()
        {
            var category = new CourseCategory();
            category.AddNew();
            category.CourseCategoryName = Unique("Top");
            // With ParentCourseCategory_ID set to -1, the assertion below expects the path to hold
            // only this category under the Categories root. For example, a category named X
            // exports as Categories//X.
            category.ParentCourseCategory_ID = -1;
            category.Save();
            var c = NewCourse();
            c.CourseCategory_ID = category.CourseCategoryID;
            // Saving again stores the category link before the export query reads the database.
            c.Save();
            var export = new ExportDataSource(TelreRoDatabase.ConnectionString) { SelectedRecordType = "CoursesForWebEdition" };
            export.GetData();
            Assert.Contains(export.DataSource.Rows.Cast<System.Data.DataRow>(), r => r["COURSECATEGORY"].ToString() == "Categories//" + category.CourseCategoryName);
        }

        [Fact]
        public void ValidationReportFindsABadEmailAddress()
        {
            // The invalid address makes this person fail the email check, and the report written
            // later must name the person's barcode.
            var p = NewPerson("not-an-address");
            // A unique temp file name keeps report output from separate runs apart.
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), Unique("validation") + ".txt"));
            var reporter = new ValidationReporter(TelreRoDatabase.ConnectionString, file);
            // GetDataValidationErrors is checked on the Personnel table by itself before
            // CreateValidationReport writes the whole report to the file given to the constructor.
            Assert.Contains("Invalid Email Address", reporter.GetDataValidationErrors("Personnel"));
            reporter.CreateValidationReport();
            Assert.Contains(p.PersonnelBarcode, File.ReadAllText(file.FullName));
        }

        [Fact]
        public void AuditTrailTurnsOffAndOnAndDeletes()
        {
            // The status is turned off and then on, so logging is on for the NewPerson insert that
            // follows. The count check needs at least one audit row in the two-day window.
            AuditTrailLog.TurnOff();
            Assert.Equal("OFF", AuditTrailLog.CurrentStatus);
            AuditTrailLog.TurnON();
            Assert.Equal("ON", AuditTrailLog.CurrentStatus);
            NewPerson();
            DateTime from = DateTime.Now.AddDays(-1), to = DateTime.Now.AddDays(1);
            Assert.True(AuditTrailLog.GetRecordCount(from, to) > 0);
            // DeleteRecords is given UTC bounds while GetRecordCount is given local times. The
            // final check allows one remaining row rather than requiring zero.
            AuditTrailLog.DeleteRecords(from.ToUniversalTime(), to.ToUniversalTime());
            Assert.True(AuditTrailLog.GetRecordCount(from, to) <= 1);
        }

        [Fact]
        public void EmailTemplateIsFoundByName()
        {
            var t = new EmailTemplates();
            // A template named Training Notification must already exist. Exactly one row must
            // match, and its SendTo must include the AttendeesEmail value.
            t.LoadByName("Training Notification");
            Assert.Equal(1, t.RowCount);
            Assert.Contains(EmailTemplates.AttendeesEmail, t.SendTo);
        }

        [Fact]
        public void FileAttachmentIsStoredReadAndDeleted()
        {
            var f = new FileAttachments();
            f.AddNew();
            // A full path is stored but only the file name is read back: /home/user/manual.pdf
            // comes back as manual.pdf.
            f.FileName = "/home/user/manual.pdf";
            f.FileData = new byte[] { 1, 2, 3 };
            f.RecordType = "Course";
            f.Record_ID = NewCourse().CourseID;
            f.IsPicture = false;
            // Setting FileData to null throws NullFileDataException and leaves the three bytes in
            // place, as the read after saving confirms.
            Assert.Throws<TelreRo.Common.NullFileDataException>(() => f.FileData = null);
            f.Save();
            var read = new FileAttachments();
            read.LoadByPrimaryKey(f.FileAttachmentID);
            Assert.Equal("manual.pdf", read.FileName);
            Assert.Equal(new byte[] { 1, 2, 3 }, read.FileData);
            // GetData runs before ExportFileAttachments. The attachment is then written into the
            // new directory under a name ending in ---File---manual.pdf.
            var export = new ExportDataSource(TelreRoDatabase.ConnectionString) { SelectedRecordType = "CoursesForWebEdition" };
            export.GetData();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Unique("files"))).FullName;
            export.ExportFileAttachments(dir);
            Assert.Contains(Directory.GetFiles(dir), name => name.EndsWith("---File---manual.pdf"));
            // After DeleteFile, LoadByPrimaryKey returns false for the removed id.
            FileAttachments.DeleteFile(f.FileAttachmentID);
            Assert.False(read.LoadByPrimaryKey(f.FileAttachmentID));
        }

        [Fact]
        public void ImportFieldMappingIsSaved()
        {
            var template = new ImportTemplates();
            template.AddNew();
            template.TemplateName = Unique("T");
            template.Save();
            // The three source fields and the three destination fields are listed in the same
            // order.
            var sources = new ArrayList { new SourceFieldInfo { FieldName = "fname", FieldNumber = 0 }, new SourceFieldInfo { FieldName = "lname", FieldNumber = 1 },
                new SourceFieldInfo { FieldName = "mail", FieldNumber = 2 } };
            var destinations = new ArrayList { new DestinationFieldInfo { FieldName = "FirstName", FieldLabel = "First Name" },
                new DestinationFieldInfo { FieldName = "LastName", FieldLabel = "Last Name" }, new DestinationFieldInfo { FieldName = "EmailAddress", FieldLabel = "Email" } };
            ImportTemplateItems.SaveFieldMapping(sources, destinations, template.ImportTemplateID);
            ImportTemplateItems.SaveFieldMapping(sources, destinations, template.ImportTemplateID);   // replaces each item of the first save
            var items = new ImportTemplateItems();
            items.Where.ImportTemplate_ID.Value = template.ImportTemplateID;
            items.Query.Load();
            // A RowCount of 3 after two saves shows the second save replaced the first instead of
            // adding to it. SystemFieldName reads the first loaded row.
            Assert.Equal(3, items.RowCount);
            Assert.Equal("FirstName", items.SystemFieldName);
            // An empty destination list makes SaveFieldMapping throw. Assert.Throws requires
            // exactly Exception, not a subclass.
            Assert.Throws<Exception>(() => ImportTemplateItems.SaveFieldMapping(sources, new ArrayList(), template.ImportTemplateID));
        }
    }
}
