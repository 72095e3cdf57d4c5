/*
 * Shared setup for the Training Manager business-layer tests: xUnit builds one BllFixture for
 * every class in the "Bll" collection. Its constructor points the static connection string at the
 * TM test database and makes the seeded "admin" the current user; tests that change the user set
 * it back. The static helpers save courses, versions, people and sessions with unique names, and
 * read single values by SQL. They also detach an object from static events and capture what a
 * command asks xdg-open to open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;
using TelreRo.Common.DAL;
using TelreRo.TrainingManager.BLL;
using Xunit;

namespace TrainingManager.Tests.Bll
{
    /// <summary>
    /// Classes marked [Collection("Bll")] share this one fixture instance, and tests within one
    /// collection don't run in parallel with each other.
    /// </summary>
    [CollectionDefinition("Bll")]
    public class BllCollection : ICollectionFixture<BllFixture> { }

    /// <summary>The TM test database, logged in as the seeded administrator.</summary>
    public class BllFixture
    {
        /// <summary>
        /// Starts ModalWatchdog once per test process, before the first fixture is built.
        /// </summary>
        static BllFixture() => ModalWatchdog.Start();

        public BllFixture()
        {
            TelreRoDatabase.ConnectionString = TestDatabase.TrainingManager;
            Personnel.CurrentUser = new TrainingManagerUser("admin");
        }

        public static string Unique(string s) => s + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>Takes target's handlers off the static events of these types, so later tests don't reach it.</summary>
        public static void Unhook(object target, params Type[] types)
        {
            // Reads each non-public static field of a delegate type on the given types, which is
            // the storage behind static field-like events. It keeps only the invocation-list
            // entries whose Target is not target and writes the result back. Aggregate starting
            // from null with Delegate.Combine yields null when nothing is left, which empties the
            // event, and a field that is already null stays null through the ?. chain.
            foreach (var field in types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.NonPublic)).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                field.SetValue(null, ((Delegate)field.GetValue(null))?.GetInvocationList().Where(d => d.Target != target).Aggregate((Delegate)null, Delegate.Combine));
        }

        /// <summary>Runs act with a fake xdg-open first on PATH and returns what it was asked to open.</summary>
        public static string XdgOpen(Action act)
        {
            // Creates a unique temp folder holding a shell script named xdg-open that writes its
            // first argument to log in that folder, makes the script executable, and puts the
            // folder first on PATH with a ':' separator. PATH is restored in finally even if act
            // throws. If act opened nothing, there is no log, and reading it throws
            // FileNotFoundException. Trim drops the newline that echo writes.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Unique("xdg"))).FullName, path = System.Environment.GetEnvironmentVariable("PATH");
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + dir + "/log\n");
            Process.Start("chmod", "+x " + dir + "/xdg-open").WaitForExit();
            System.Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try { act(); }
            finally { System.Environment.SetEnvironmentVariable("PATH", path); }
            return File.ReadAllText(Path.Combine(dir, "log")).Trim();
        }

        public static object Scalar(string sql)
        {
            // Opens a new connection for each query and returns the first column of the first row.
            // A query with no rows gives null, which the delete checks assert.
            using (var c = new FbConnection(TestDatabase.TrainingManager)) { c.Open(); return new FbCommand(sql, c).ExecuteScalar(); }
        }

        /// <summary>
        /// Saves an active course with an auto-number and adds versions 1 to n, version v taking
        /// effect on 1 January of 2019 + v. With 2, version 1 starts on 2020-01-01 and version 2 on
        /// 2021-01-01. Passing 0 saves a course without versions.
        /// </summary>
        public static Courses NewCourse(int versions = 1)
        {
            var c = new Courses();
            c.AddNew();
            c.CourseTitle = Unique("Course ");
            c.Status_ID = (int)Courses.Status.Active;
            c.RecertificationRequirement_ID = 0;
            c.AutoBarcode = true;
            c.Save();
            for (int v = 1; v <= versions; v++) NewVersion(c.CourseID, v, new DateTime(2019 + v, 1, 1));
            return c;
        }

        public static CourseVersionHistory NewVersion(int courseID, int version, DateTime effective)
        {
            var v = new CourseVersionHistory();
            v.AddNew();
            v.Course_ID = courseID;
            v.CourseVersion = version;
            v.EffectiveDate = effective;
            v.RetrainingRequired = true;
            v.Save();
            return v;
        }

        /// <summary>
        /// Saves an active person hired today with a unique last name and login name,
        /// PersonnelGroup_ID -1 and an auto-number. The email defaults to empty.
        /// </summary>
        public static Personnel NewPerson(string email = "")
        {
            var p = new Personnel();
            p.AddNew();
            p.FirstName = "Ann";
            p.LastName = Unique("Lee");
            p.LOGINNAME = Unique("u");
            p.EmailAddress = email;
            p.HireDate = DateTime.Today;
            p.Status_ID = (int)Personnel.Status.Active;
            p.PersonnelGroup_ID = -1;
            p.AutoBarcode = true;
            p.Save();
            return p;
        }

        /// <summary>
        /// Saves a two-hour session of version 1 of the course, beginning at start.
        /// </summary>
        public static ClassSessions NewSession(Courses course, DateTime start)
        {
            var s = new ClassSessions();
            s.AddNew();
            s.Course_ID = course.CourseID;
            s.CourseVersion = 1;
            s.StartDateTime = start;
            s.EndDateTime = start.AddHours(2);
            s.Save();
            return s;
        }
    }
}
