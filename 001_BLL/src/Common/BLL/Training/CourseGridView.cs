/*
 * Sets the _COURSEGRIDVIEW data object to the shared connection and offers a pass that converts
 * the loaded audit timestamps from UTC to local time.
 */
using System.Data.Common;
using MyGeneration.dOOdads;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common;
using TelreRo.Common.DAL;
using FirebirdSql.Data.FirebirdClient;
namespace TelreRo.TrainingManager.BLL
{
	public class CourseGridView : _COURSEGRIDVIEW
	{
		public  CourseGridView()
        {
            ConnectionString = TelreRoDatabase.ConnectionString;        
        }

        /// <summary>
        /// Changes every row in place. A repeated call shifts the times again, and the cursor is
        /// left past the last row.
        /// </summary>
        public void ConvertUTCToLocalTime()
        {
            if (this.RowCount == 0)
            {
                return;
            }

            base.Rewind();
            do
            {
                this.DATECREATED = DATECREATED.ToLocalTime();
                this.DATEUPDATED = DATEUPDATED.ToLocalTime();
            }
            while (base.MoveNext());
        }
	}
}
