using System;
using TelreRo.Common.DAL;
using System.Data;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    ///
    ///TranscriptView
    ///
    ///This object represents the properties and methods of a 
    ///TranscriptView.
    /// </summary>
    /// 
    [Serializable()]
    public class TranscriptView : TelreRo.TrainingManager.DAL._TRANSCRIPTVIEW
    {
        public TranscriptView()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;

        } //TranscriptView

        /// <summary>
        /// Ensures that the completion date field is NULL for any Exempt STATUSDISPLAY, which corresponds to STATUS 5.
        /// </summary>
        public void UpdateCompletionDateBasedOnStatus()
        {

            // The do-while touches the current row, so an empty view must return first.
            if (base.RowCount == 0) { return; }

            base.Rewind();
            do
            {
                if (this.STATUSDISPLAY == "Exempt")
                {
                    this.SetColumnNull("COMPLETIONDATE");
                }
            } while (base.MoveNext());
            // Leaves the cursor on the first row for the caller.
            base.Rewind();
        }

        /// <summary>
        /// Adds the STARTDATETIME field aliased as BeginDate. Does this after the .LoadAll() task for the TranscriptView.
        /// </summary>
        public void AddBeginDateColumn()
        {
            string columnName = "BeginDate";
            // Adding the column twice would throw, so repeat calls do nothing. It is an expression
            // column computed from STARTDATETIME.
            if (!base.DefaultView.Table.Columns.Contains(columnName))
            {
                DataColumn beginDate = new DataColumn();
                beginDate.ColumnName = columnName;
                beginDate.DataType = System.Type.GetType("System.DateTime");
                beginDate.Expression = "STARTDATETIME";
                base.DefaultView.Table.Columns.Add(beginDate);
            }

        }

        public void ConvertUTCToLocalTime()
        {
            // The cursor is left on the last row. Calling this again shifts the times a second
            // time.
            if (base.RowCount == 0) { return; }
            base.Rewind();
            do
            {
                DATECREATED = DATECREATED.ToLocalTime();
                DATEUPDATED = DATEUPDATED.ToLocalTime();
            }
            while (base.MoveNext());
        }

        /// <summary>
        /// Filter to remove all personnel whose chosen jobrole is not matching (probably for former personnel).
        /// </summary>
        /// <param name="JobRoleID"></param>
        public void FilterByJobRoleID(int JobRoleID)
        {
            // A JobRoleID of -1 means no filter.
            if (JobRoleID == -1) { return; }
            if (base.RowCount == 0) { return; }

            PersonnelJobFunctions.AddJobRolesColumn(base.DefaultView, "PERSONNELID", "JOBROLEIDS");

            // Matches the ID only as a whole item of the comma-separated list. For example, 12
            // matches "12", "12, 5", "5, 12, 7" and "5, 12" but not "112".
            base.Filter = "JOBROLEIDS = '" + JobRoleID.ToString() + "'";
            base.Filter += " OR JOBROLEIDS LIKE '" + JobRoleID.ToString() + ", %'";
            base.Filter += " OR JOBROLEIDS LIKE '%, " + JobRoleID.ToString() + ", %'";
            base.Filter += " OR JOBROLEIDS LIKE '%, " + JobRoleID.ToString() + "'";
        }

        /// <summary>
        /// Adds a computed expression column that combines the course title and the course number into one string like "Microsoft SQL (MS301a)".
        /// </summary>
        public void AddCourseDisplayNameAndNumberColumn()
        {
            
            string columnName = "COURSEDISPLAYNAMEANDNUMBER";
            // The guard makes repeat calls a no-op instead of a duplicate-column error.
            if (!base.DefaultView.Table.Columns.Contains(columnName))
            {
                DataColumn displayNameAndNumber = new DataColumn();
                displayNameAndNumber.ColumnName = columnName;
                displayNameAndNumber.DataType = System.Type.GetType("System.String");
                displayNameAndNumber.Expression = "COURSETITLE" + " + ' ('" + " + " + "COURSENUMBER" + " + ')'";
                base.DefaultView.Table.Columns.Add(displayNameAndNumber);
            }

        } //AddCourseDisplayNameAndNumberColumn

        /// <summary>
        /// Adds CourseCategoryName string column to the TranscriptView class.
        /// </summary>
        public void AddCourseCategoryNameColumn()
        {
            string columnName = "COURSECATEGORYNAME";
            if (!base.DefaultView.Table.Columns.Contains(columnName))
            {
                DataColumn courseCategoryName = new DataColumn();
                courseCategoryName.ColumnName = columnName;
                courseCategoryName.DataType = System.Type.GetType("System.String");
                base.DefaultView.Table.Columns.Add(courseCategoryName);
            }

			// The whole category table is loaded once and then filtered per row instead of being
			// queried per row. The cursor is left on the last row.
			if(base.RowCount > 0)
            {
                base.Rewind();
                CourseCategory cc = new CourseCategory();
                //This has to load the entire table.
                if(cc.LoadAll() == true)
                {
                    do
                    {
                        ((MyGeneration.dOOdads.BusinessEntity)cc).Filter = "CourseCategoryID=" + this.COURSECATEGORY_ID;
                        base.DataRow[columnName] = cc.CourseCategoryName;
                    }
                    while (base.MoveNext());
                }
            }
        } //end AddCourseCategoryNameColumn

		public new System.Data.DataRow DataRow {
			get { return base.DataRow; }
		}
	}
}
