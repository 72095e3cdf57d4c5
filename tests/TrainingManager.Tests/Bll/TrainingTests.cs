/*
 * Tests training records at the business layer: enrolling people in class sessions and the session
 * totals that follow, the course-version check when a session is saved, session locking by
 * completed records, assignments as required training, the TrainingStatus rules and the compliance
 * status report. Record saves a Transcript for a session and a person, and Assign saves a
 * TrainingTemplateItems row for a person with a 12-month retraining setting. Session reads one
 * column of a ClassSessions row straight from the database, so totals and flags are checked as
 * stored.
 */
using System;
using System.Data;
using TelreRo.TrainingManager.BLL;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;

namespace TrainingManager.Tests.Bll
{
    [Collection("Bll")]
    public class TrainingTests
    {
        /// <summary>
        /// Double quotes keep the mixed-case table and column names exactly as written in the SQL.
        /// </summary>
        private static object Session(int id, string column) => Scalar($"select \"{column}\" from \"ClassSessions\" where \"ClassSessionID\" = {id}");

        /// <summary>
        /// Course_ID is copied from the session. CompletionDate is set only when a date is given,
        /// and is otherwise left unset.
        /// </summary>
        private static Transcript Record(ClassSessions s, Personnel p, int status, DateTime? completed = null)
        {
            var t = new Transcript();
            t.AddNew();
            t.ClassSession_ID = s.ClassSessionID;
            t.Course_ID = s.Course_ID;
            t.Personnel_ID = p.PersonnelID;
            t.Status_ID = status;
            if (completed.HasValue) t.CompletionDate = completed.Value;
            t.Save();
            return t;
        }

        [Fact]
        public void EnrolmentUsesTheSessionCourseAndUpdatesTheAggregates()
        {
            var course = NewCourse();
            var session = NewSession(course, new DateTime(2024, 3, 1, 9, 0, 0));
            // EnrolledStudentsTable gives the session's current enrolment as a table.
            // EnrollStudents then applies the rows added to or deleted from it.
            var students = ClassSessions.EnrolledStudentsTable(session.ClassSessionID);
            foreach (var p in new[] { NewPerson(), NewPerson() })
            {
                var row = students.NewRow();
                row["PERSONNELID"] = p.PersonnelID;
                students.Rows.Add(row);
            }
            // At a cost of 10 for each of the two new rows, TotalStudentCost becomes 20. The
            // max(Course_ID) query checks that the transcripts took the session's course.
            ClassSessions.EnrollStudents(students, session.ClassSessionID, 10m);

            Assert.Equal(2, ClassSessions.GetAttendingStudentsCount(session.ClassSessionID));
            Assert.Equal(course.CourseID, Scalar($"select max(\"Course_ID\") from \"Transcript\" where \"ClassSession_ID\" = {session.ClassSessionID}"));
            Assert.Equal(20m, Session(session.ClassSessionID, "TotalStudentCost"));

            // The table is loaded again, one row is deleted and -1 is passed as the cost.
            // Afterwards one transcript remains and the total is 10.
            students = ClassSessions.EnrolledStudentsTable(session.ClassSessionID);
            students.Rows[0].Delete();
            ClassSessions.EnrollStudents(students, session.ClassSessionID, -1);
            Assert.Equal(1, ClassSessions.GetTranscriptCount(session.ClassSessionID));
            Assert.Equal(10m, Session(session.ClassSessionID, "TotalStudentCost"));
        }

        [Fact]
        public void SessionNeedsCourseVersion()
        {
            var s = new ClassSessions();
            s.AddNew();
            s.Course_ID = NewCourse().CourseID;
            // A session with a course but no course version is refused at Save with
            // MissingCourseVersionException.
            Assert.Throws<MissingCourseVersionException>(() => s.Save());
        }

        [Fact]
        public void CompletedTrainingRecordLocksTheSessionAndIsDeleted()
        {
            var session = NewSession(NewCourse(), new DateTime(2024, 4, 1, 9, 0, 0));
            // After a record with status 2 and a completion date is saved, the session's Locked
            // column reads 1 and the session counts one completed student.
            var t = Record(session, NewPerson(), 2, new DateTime(2024, 4, 1));
            Assert.Equal((short)1, Session(session.ClassSessionID, "Locked"));
            Assert.Equal(1, ClassSessions.GetCompletedStudentsCount(session.ClassSessionID));
            // Deleting the only record sets Locked back to 0, so the lock follows the records
            // rather than staying once set.
            t.MarkAsDeleted();
            t.Save();
            Assert.Equal(0, ClassSessions.GetTranscriptCount(session.ClassSessionID));
            Assert.Equal((short)0, Session(session.ClassSessionID, "Locked"));
        }

        /// <summary>
        /// Assign stores an item with InitialType Immediately and a recurrence of 12 Months. The
        /// rule argument sets RecertificationRequirement_ID.
        /// </summary>
        private static TrainingTemplateItems Assign(Courses c, Personnel p, int rule)
        {
            var a = new TrainingTemplateItems();
            a.AddNew();
            a.Course_ID = c.CourseID;
            a.TemplateType_ID = 4;
            a.Record_ID = p.PersonnelID;
            a.InitialType = "Immediately";
            a.RecertificationRequirement_ID = rule;
            a.RecertificationValue = 12;
            a.RecertificationUnit = "Months";
            a.Save();
            return a;
        }

        [Fact]
        public void AssignmentIsRequiredTrainingOfThePerson()
        {
            var p = NewPerson();
            var a = Assign(NewCourse(), p, (int)TemplateRepeatRule.Calendar);
            // RetrainingPeriod is built from the value and the unit: 12 and Months give Every 12
            // Months under the Calendar rule.
            Assert.Equal("Every 12 Months", a.RetrainingPeriod);
            var required = new RequiredCourses_All();
            // One row for this new person shows that the assignment is listed as their required
            // training.
            required.LoadByPersonnelID(p.PersonnelID, true);
            Assert.Equal(1, required.RowCount);
        }

        [Fact]
        public void StatusRules()
        {
            // none stands for a missing date in the date arguments.
            DateTime today = DateTime.Today, none = DateTime.MinValue;
            // The first two calls differ only in the eighth argument: a date five days ahead gives
            // Untrained, and one day past gives Overdue.
            Assert.Equal("Untrained", TrainingStatus.GetStatus(0, 0, 1, 1, -1, none, none, today.AddDays(5), none, -1));
            Assert.Equal("Overdue", TrainingStatus.GetStatus(0, 0, 1, 1, -1, none, none, today.AddDays(-1), none, -1));
            Assert.Equal("Up to date", TrainingStatus.GetStatus((int)Constants.RetrainingType.NA, 2, 12, 1, 1, today, today.AddDays(30), today, none, -1));
            Assert.Equal("Overdue", TrainingStatus.GetStatus((int)Constants.RetrainingType.Competent_Performer, 0, 1, 2, 1, today, today.AddDays(-1), today, none, -1));
            // Exempt comes from this call, whose last argument is 1 rather than -1.
            Assert.Equal("Exempt", TrainingStatus.GetStatus((int)Constants.RetrainingType.Days, 0, 1, 1, -1, none, none, today, today, 1));
        }

        [Fact]
        public void ComplianceReportGoesFromOverdueToUpToDate()
        {
            // Both people get the same one-time assignment. They differ only in the status of the
            // record added to each later.
            Personnel p = NewPerson(), exempt = NewPerson();
            var course = NewCourse();
            Assign(course, p, (int)TemplateRepeatRule.OneTime);
            Assign(course, exempt, (int)TemplateRepeatRule.OneTime);
            // Status rebuilds the report for one person on each call, so every check sees records
            // saved since the previous call. Row 0 is that person's single required course.
            string Status(Personnel person)
            {
                var r = new RequiredCoursesAllWithRequiredVersion(person.PersonnelID);
                r.UpdateForStatusReport();
                return r.DefaultView[0]["STATUS"].ToString();
            }
            Assert.Equal("Overdue", Status(p));
            var session = NewSession(course, DateTime.Today.AddDays(-2));
            // A record completed two days ago changes p from Overdue to Up to date under the
            // one-time rule.
            Record(session, p, 2, DateTime.Today.AddDays(-2));
            Assert.Equal("Up to date", Status(p));
            // A record with the exempt status makes the report show Exempt for that person, with
            // no status-2 record needed.
            Record(session, exempt, PickListValues.TrainingStatusExempt, DateTime.Today.AddDays(-2));
            Assert.Equal("Exempt", Status(exempt));
        }
    }
}
