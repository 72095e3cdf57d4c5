/*
 * Reads the REQUIREDCOURSESALLDISTINCT data and offers a row count and in-place conversion of its
 * timestamps to local time.
 */
using System.Data;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.BLL
{
	public class RequiredCoursesAllDistinct : _REQUIREDCOURSESALLDISTINCT
	{
		public RequiredCoursesAllDistinct():base()
		{
			this.ConnectionString = TelreRoDatabase.ConnectionString;
		}
		
		public DataRow DataRow
		{
			get { return base.DataRow; }
		}
		public static int TotalRecordCount
		{
			get
			{
				// Counts by loading every row rather than with a SQL COUNT.
				RequiredCoursesAllDistinct rcRecord = new RequiredCoursesAllDistinct();
				rcRecord.LoadAll();
				return rcRecord.RowCount;
			}
		}

		public void ConvertUTCToLocalTime()
		{
			// Converts every row in place, so a second call shifts the times again; an empty set
			// returns before Rewind.
			if (this.RowCount == 0)
			{
				return;
			}
			
			this.Rewind();
			do
			{
				this.DATECREATED = this.DATECREATED.ToLocalTime();
				this.DATEUPDATED = this.DATEUPDATED.ToLocalTime();
			} while (this.MoveNext());
		}

	}
}
