/*
 * Tests for courses, their versions and categories in the TM test database. They share BllFixture
 * through the "Bll" collection and call its helpers statically, and each test makes its own
 * uniquely named rows.
 */
using System;
using System.Collections;
using TelreRo.TrainingManager.BLL;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;

namespace TrainingManager.Tests.Bll
{
    [Collection("Bll")]
    public class CourseTests
    {
        /// <summary>
        /// A new course is numbered "CRS" plus its ID in seven digits, so ID 42 gives "CRS0000042".
        /// A second course given that number by hand, with AutoBarcode off, is refused. Saving the
        /// title "  Edited " must store "Edited", so Save trims it. DeleteCourses takes a Hashtable
        /// keyed by course ID, with null values here, and the row is gone afterwards, which Scalar
        /// reports as null.
        /// </summary>
        [Fact]
        public void CourseGetsAutoNumberRefusesDuplicateIsEditedAndDeleted()
        {
            var c = NewCourse(0);
            Assert.Equal("CRS" + c.CourseID.ToString("0000000"), c.CourseNumber);

            var dup = new Courses();
            dup.AddNew();
            dup.CourseTitle = "Duplicate";
            dup.Status_ID = 15;
            dup.AutoBarcode = false;
            dup.CourseNumber = c.CourseNumber;
            Assert.Throws<InvalidCourseNumberException>(() => dup.Save());

            c.CourseTitle = "  Edited ";
            c.Save();
            Assert.Equal("Edited", Scalar($"select \"CourseTitle\" from \"Courses\" where \"CourseID\" = {c.CourseID}"));
            Courses.DeleteCourses(new Hashtable { { c.CourseID, null } });
            Assert.Null(Scalar($"select \"CourseID\" from \"Courses\" where \"CourseID\" = {c.CourseID}"));
            Assert.Equal(0, Scalar("select \"TransactionID\" from \"Courses\" where \"CourseID\" = 1"));
        }

        /// <summary>
        /// NewCourse(2) saves versions effective on 2020-01-01 and 2021-01-01. After sorting by
        /// CourseVersion, the current row is version 1, whose expiration date must be 2020-12-31,
        /// the day before version 2 takes effect. The latest version must have none. Adding version
        /// 2 again throws DuplicateVersionException.
        /// </summary>
        [Fact]
        public void VersionsChainExpirationDatesAndRefuseDuplicates()
        {
            var c = NewCourse(2);
            var versions = new CourseVersionHistory();
            versions.Where.Course_ID.Value = c.CourseID;
            versions.Query.Load();
            versions.Sort = "CourseVersion";
            Assert.Equal(new DateTime(2020, 12, 31), versions.ExpirationDate);
            versions.MoveNext();
            Assert.True(versions.IsColumnNull("ExpirationDate"));
            Assert.Throws<DuplicateVersionException>(() => NewVersion(c.CourseID, 2, DateTime.Today));
        }

        /// <summary>
        /// Category A is saved at the top with parent -1, and B is saved under A. Making A a child
        /// of B would form a loop, so Save throws RecursiveCourseCategoryException.
        /// </summary>
        [Fact]
        public void CategoryRefusesRecursion()
        {
            var a = new CourseCategory();
            a.AddNew();
            a.CourseCategoryName = Unique("A");
            a.ParentCourseCategory_ID = -1;
            a.Save();
            var b = new CourseCategory();
            b.AddNew();
            b.CourseCategoryName = Unique("B");
            b.ParentCourseCategory_ID = a.CourseCategoryID;
            b.Save();

            a.ParentCourseCategory_ID = b.CourseCategoryID;
            Assert.Throws<RecursiveCourseCategoryException>(() => a.Save());
        }
    }
}
