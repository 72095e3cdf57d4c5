/*
 * Fills a grid with attendance rows. The constructor adds four text columns, then 300 hard-coded
 * rows, each dated a random number of whole months before now. Dispose releases the designer
 * container before the base class.
 */
using System;
using System.ComponentModel;

namespace TelreRo.TrainingManager.UserControls.Attendance;

public class AttendanceByCourseGrid : GridBase
{
    private IContainer components;

    public AttendanceByCourseGrid()
    {
        InitializeComponent();

        GridView.Columns.Add("Student ID", "Student ID");
        GridView.Columns.Add("First Name", "First Name");
        GridView.Columns.Add("Last Completed", "Last Completed");
        GridView.Columns.Add("Date Completed", "Date Completed");

        // Each pass adds three rows, so 100 passes leave 300 rows in the grid.
        for (var i = 0; i < 100; i++)
        {
            // Next(50) returns 0 to 49, so each date falls between now and 49 months ago; for
            // example, 12 gives a date one year back.
            GridView.Rows.Add("1234234", "Dana", "Fielding",
                DateTime.Now.AddMonths(Convert.ToInt32(-new Random().Next(50))));
            GridView.Rows.Add("3434234", "Casey", "Norwood",
                DateTime.Now.AddMonths(Convert.ToInt32(-new Random().Next(50))));
            GridView.Rows.Add("54545234", "John", "Smith",
                DateTime.Now.AddMonths(Convert.ToInt32(-new Random().Next(50))));
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
    }

    #endregion
}
