/*
 * Wraps the class sessions view as a data object on the shared TelreRoDatabase connection. It
 * offers nullable access to the location, trainer and course IDs, and display defaults for blank
 * session IDs and dates. It has filtered loaders for incomplete, recent and upcoming sessions, and
 * a pass that shifts audit timestamps from UTC to local time. The loaders and the conversion pass
 * all move the row cursor, so read the current-row properties again after calling them.
 */
using System;
using System.Data;
using System.Data.Common;
using MyGeneration.dOOdads;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common;
using TelreRo.Common.DAL;
using FirebirdSql.Data.FirebirdClient;
namespace TelreRo.TrainingManager.BLL
{
	public class ClassSessionsDataView : _CLASSSESSIONSVIEW
	{
        public  ClassSessionsDataView()
        {
            ConnectionString = TelreRoDatabase.ConnectionString;        
        }
		
		public DataRow DataRow
		{
			get
			{
				return base.DataRow;
			}
        }


        /// <summary>
        /// The getter decides null from the string form, so an empty column gives null rather than
        /// throwing. The setter writes DBNull straight into the row for null or for any value whose
        /// text is empty. Any other value goes through Convert.ToInt32, so "42" is stored as 42.
        /// </summary>
        public object NullableLocationID
        {
            get
            {
                if (s_LOCATION_ID.Length == 0)
                {
                    return null;
                }
                else
                {
                    return LOCATION_ID;
                }
            }
            set
            {
                if (value == null || value.ToString() == string.Empty)
                {
                    base.DataRow["LOCATION_ID"] = DBNull.Value;
                }
                else
                {
                    LOCATION_ID = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// Follows the same null rules as NullableLocationID, applied to TRAINER_ID.
        /// </summary>
        public object NullableTrainerID
        {
            get
            {
                if (s_TRAINER_ID.Length == 0)
                {
                    return null;
                }
                else
                {
                    return TRAINER_ID;
                }
            }
            set
            {
                if (value == null || value.ToString() == string.Empty)
                {
                    base.DataRow["TRAINER_ID"] = DBNull.Value;
                }
                else
                {
                    TRAINER_ID = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// Follows the same null rules as NullableLocationID, applied to COURSE_ID.
        /// </summary>
        public object NullableCourseID
        {
            get
            {
                if (s_COURSE_ID.Length == 0)
                {
                    return null;
                }
                else
                {
                    return COURSE_ID;
                }
            }
            set
            {
                if (value == null || value.ToString() == string.Empty)
                {
                    base.DataRow["COURSE_ID"] = DBNull.Value;
                }
                else
                {
                    COURSE_ID = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// An unsaved row with no key yet reads as the placeholder text "[New Session]". Code that
        /// parses this value as a number must first check for a saved row.
        /// </summary>
        public override string s_CLASSSESSIONID
        {
            get
            {
                if (string.IsNullOrEmpty(base.s_CLASSSESSIONID))
                {
                    return "[New Session]";
                }
                else
                {
                    return base.s_CLASSSESSIONID;
                }
            }

            set
            {
                base.s_CLASSSESSIONID = value;
            }
        }

        /// <summary>
        /// A blank start time reads as the current clock time, so each read of an empty value can
        /// return a different instant.
        /// </summary>
        public override DateTime STARTDATETIME
        {
            get
            {
                if (string.IsNullOrEmpty(this.s_STARTDATETIME))
                {
                    return DateTime.Now;
                }
                else
                {
                    return base.STARTDATETIME;
                }
            }

            set
            {
                base.STARTDATETIME = value;
            }
        }


        /// <summary>
        /// Returns the current time for a blank end, like STARTDATETIME.
        /// </summary>
        public override DateTime ENDDATETIME
        {
            get
            {
                if (string.IsNullOrEmpty(this.s_ENDDATETIME))
                    return DateTime.Now;
                else
                    return base.ENDDATETIME;
            }

            set
            {
                base.ENDDATETIME = value;
            }
        }


        public void LoadFromRawSql(string rawSQL, string param)
        {
            base.LoadFromRawSql(rawSQL, new object[] { param });
        }

        
        /// <summary>
        /// Selects sessions that have at least one transcript row whose status is 0, pending or
        /// wait-listed. The status IDs come from PickListValues and are concatenated into the SQL
        /// text.
        /// </summary>
        public void LoadIncompleteStatus()
        {
            string rawSQL = "select * from classsessionsview where classsessionsview.classsessionid in ( select \"ClassSession_ID\" from \"Transcript\" where \"Status_ID\" = 0 or \"Status_ID\" = " 
                + PickListValues.TrainingStatusPending.ToString() + " or \"Status_ID\" = " 
                + PickListValues.TrainingStatusWaitListed.ToString() + ")";
            string param = string.Empty;
            this.LoadFromRawSql(rawSQL, param);
        }
        


        /// <summary>
        /// Clearing earlier where parameters first keeps filters from a previous load on this
        /// object from combining with the date window.
        /// </summary>
        public void LoadRecent()
        {
            Query.FlushWhereParameters();

            // Load only Class Sessions for the last 30 days to the next 30 days.
            Where.STARTDATETIME.BetweenBeginValue = DateTime.Today.AddDays(-30);
            Where.STARTDATETIME.Operator = WhereParameter.Operand.Between;
            Where.STARTDATETIME.BetweenEndValue = DateTime.Today.AddDays(30);

            Query.Load();
        }

        public void LoadUpcoming()
        {
            Query.FlushWhereParameters();

            // Compares against midnight today, so sessions that already started earlier today are
            // still counted as upcoming.
            Where.STARTDATETIME.Value = DateTime.Today;
            Where.STARTDATETIME.Operator = WhereParameter.Operand.GreaterThanOrEqual;

            Query.Load();
        }


        /// <summary>
        /// Converts the audit timestamps of every loaded row in place. A second call on the same
        /// rows shifts them again, so call it once after each load. The cursor is left past the
        /// last row.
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
