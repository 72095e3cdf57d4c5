/*
 * Adds three fixed columns and fills them with 300 rows of repeated sample courses, each cycle of
 * the loop adding the same three course codes and names with a start date drawn anywhere from 0 to
 * 49 whole months before the current time, because Next(50) returns 0 through 49 and the result is
 * negated before AddMonths.
 */
using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager
{
    namespace UserControls.Enrollments
    {
        public partial class ClassSessionGrid : UserControls.GridBase
        {
            public ClassSessionGrid()
            {
                InitializeComponent();
                this.GridView.Columns.Add("Course Code", "Course Code");
                this.GridView.Columns.Add("Course Name", "Course Name");
                this.GridView.Columns.Add("Start Date", "Start Date");
                for (int i = 0; i < 100; ++i)
                {
                    this.GridView.Rows.Add(new object[]{"1234234", "Change Control", 
                    DateTime.Now.AddMonths(Convert.ToInt32(-new Random().Next(50)))});
                    this.GridView.Rows.Add(new object[]{"3434234", "How to work",
                    DateTime.Now.AddMonths(Convert.ToInt32(-new Random().Next(50)))});
                    this.GridView.Rows.Add(new object[]{"54545234", "Goofing off",
                    DateTime.Now.AddMonths(Convert.ToInt32(-new Random().Next(50)))});
                }
            }
        }

        
    }
}
