/*
 * Loads the REQUIREDCOURSES_ALL data for one person through LoadFromSql with the name
 * REQCOURSESALL and a PERSONNELID parameter, optionally narrowed to active courses. It also counts
 * all rows with a SQL COUNT.
 */
using System;
using System.Collections.Specialized;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.BLL
{
	public class RequiredCourses_All : _REQUIREDCOURSES_ALL
	{
		public RequiredCourses_All():base()
		{
			this.ConnectionString = TelreRoDatabase.ConnectionString;
		}

		public static int TotalRecordCount
		{
			get 
			{
				RequiredCourses_All totalRecsRecord = new RequiredCourses_All();
				string tableName          = "REQUIREDCOURSES_ALL";
				string uniqueColumnName   = "TRAININGTEMPLATEITEMID";
 
				// COUNT on TRAININGTEMPLATEITEMID counts only rows where that column is not null;
				// the result is read from row 0, column 0.
				string sql = "SELECT COUNT(\"" + uniqueColumnName + "\") FROM \"" + tableName + "\"";
				totalRecsRecord.LoadFromRawSql(sql);
      
				return Convert.ToInt32(totalRecsRecord.DefaultView.Table.Rows[0][0]);
			}
		}

		public void LoadByPersonnelID(int PersonnelID, bool ActiveCoursesOnly)
		{
			this.ConnectionString = TelreRoDatabase.ConnectionString;
			ListDictionary dynParams = new ListDictionary();
			dynParams.Add(_REQUIREDCOURSES_ALL.Parameters.PERSONNELID, PersonnelID);
			this.LoadFromSql("REQCOURSESALL", dynParams);
			// The filter acts on the view after loading. All of the person's rows stay in memory,
			// and only those whose Status_ID equals the integer of CourseDefStatusTypes.Active
			// remain visible.
			if (ActiveCoursesOnly)
			{
				base.Filter = "Status_ID = " + Convert.ToInt32(Common.CourseDefStatusTypes.Active);
			}
		}
	}

	public class NullRequiredCourses_AllException : ApplicationException
	{
		public NullRequiredCourses_AllException() : base()
		{
		}
		
		//
		// Constructor takes message as argument
		//
		public NullRequiredCourses_AllException(string s) : base(s)
		{
		}

		//
		// Constructor takes message and innerException as arguments
		//
		public NullRequiredCourses_AllException(string s, Exception ex) : base(s,ex)
		{
		}
	}
}
