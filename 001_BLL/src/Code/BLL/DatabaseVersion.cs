using System;
using System.Collections.Specialized;
using TelreRo.Common.DAL;
using TelreRo.Common;


namespace TelreRo.TrainingManager.BLL
{
	///<summary>
    ///
    ///SchemaVersion
    ///
    ///This object represents the properties and methods of a 
    ///SchemaVersion.
	///<summary>
	[Serializable()]
    public class SchemaVersion : DAL._SchemaVersion
    {
		/// <summary>
		/// Cached client-to-server clock offset. A zero value means it has not been measured yet.
		/// </summary>
		private static TimeSpan clientToDatabaseOffSet;

	    /// <summary>
	    /// Every instance binds to the shared TelreRo connection string.
	    /// </summary>
	    public SchemaVersion()
	    {
		    this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
	    }
		/// <summary>
		/// Returns 0 when the SchemaVersion table has no rows. The descending sort is applied
		/// before the value is read.
		/// </summary>
		public static int DatabaseVersion
		{
			get{
				SchemaVersion sv = new SchemaVersion();
				sv.LoadAll();
				sv.Sort = "SchemaVersion DESC";
				if(sv.RowCount==0)
					return 0;
				else
					return (int)sv.SchemaVersion;
			}
		}
		/// <summary>
		/// Matches on the lower-cased column against the lower-cased value, with apostrophes
		/// escaped. Any load failure is replaced by a generic exception that drops the original
		/// message. Throws MissingLookUpException when no row matches; otherwise returns the first
		/// column of the first row as an int.
		/// </summary>
		public static int CaseInsensitiveLookupValue(string tableName, string fieldName, string fieldValue, string returnField)
		{
			SchemaVersion sv = new SchemaVersion();
			string sqlCommand = "SELECT \"" + returnField + "\" FROM \"" + tableName + "\" WHERE LOWER(\"" + fieldName + "\") = '" + Utilities.EscapeApostrophes(fieldValue.ToLower()) + "'";

			try
			{
				sv.LoadFromRawSql(sqlCommand);
			}
			catch
			{
				throw new System.Exception("Direct database lookup failed for LookUpValue.");
			}

			if(sv.RowCount==0)
			{
				throw(new TelreRo.TrainingManager.MissingLookUpException());
			}
			return Convert.ToInt32(sv.DefaultView.Table.Rows[0][0]);
		} // end function
		/// <summary>
		/// Returns the first column of the first row as an int, or -1 when the statement returns no
		/// rows. Load errors are rethrown with the original message appended.
		/// </summary>
		public static int RunSqlCommand(string SqlCommand) 
		{
			SchemaVersion sv = new SchemaVersion();
			try
			{
				sv.LoadFromRawSql(SqlCommand);
			}
			catch(System.Exception ex)
			{
				throw new System.Exception("Direct SQL command could not be run. " + ex.Message);
			}
			if(sv.RowCount>0)
			{
				return Convert.ToInt32(sv.DefaultView.Table.Rows[0][0]);
			}
			else
			{
				// no results returned from the sql statement
				return -1;
			}
		} // end function
		/// <summary>
		/// True when the statement yields at least one row. Load errors are rethrown with the
		/// original message appended.
		/// </summary>
		public static bool SqlCommandReturnsResults(string SqlCommand) 
		{
			SchemaVersion sv = new SchemaVersion();
			try
			{
				sv.LoadFromRawSql(SqlCommand);
			}
			catch(System.Exception ex)
			{
				throw new System.Exception("Direct SQL command could not be run. " + ex.Message);
			}
			if(sv.RowCount>0)
			{
				return true;
			}
			else
			{
				// no results returned from the sql statement
				return false;
			}


		} // end function
		public static int ExecuteStoredProc(string StoredProcName, System.Collections.Specialized.ListDictionary Parms) {

			SchemaVersion sv = new SchemaVersion();
			try
			{
				// The scalar result must convert to an int. Any failure is rethrown with the
				// original message appended.
				return Convert.ToInt32(sv.LoadFromSqlScalar(StoredProcName, Parms));
			}
			catch(Exception ex)
			{
				throw new Exception("Stored procedure failed. " + ex.Message);
			}
		} // end function
		/// <summary>
		/// Runs the stored procedure that sets the index statistics.
		/// </summary>
		public static int SetIndexStatistics() {


			SchemaVersion sv = new SchemaVersion();
			try
			{
				// A failure is reported as -1 rather than thrown.
				return Convert.ToInt32(sv.LoadFromSqlScalar("SET_INDEX_STATISTICS"));
			}
			catch
			{
				// We couldn't load the stored procedure.
				return -1;
			}


		} // end function
		public static DateTime GetDatabaseServerTime()
		{
			SchemaVersion sv = new SchemaVersion();
			// The cast throws if the procedure does not return a DateTime.
			var now = (DateTime)sv.LoadFromSqlScalar("PL_CURRENTTIMESTAMP");
			return now;
		} // end function

		/// <summary>
		/// Stores the database offset from UTC, in days, in the DB_UTC_OFFSET context variable.
		/// </summary>
		public static void SetDbUTCOffSet()
		{
			try
			{
				// the offset is stored in days (fraction),
				// convert the number of hours to days
				double hours = SchemaVersion.GetDbUTCOffSetHours() / 24;

				// invariant culture makes sure '.' is used a decimal seperator, 
				var sql = "Execute Procedure SETCONTEXTVALUE('GLOBAL', 'DB_UTC_OFFSET', '" + hours.ToString(System.Globalization.CultureInfo.InvariantCulture) + "')";

				// Any failure, including in GetDbUTCOffSetHours, ends in the empty catch below.
				SchemaVersion.RunSqlCommand(sql);				
			}
			catch 
			{
				// ignore errors here because the context variable may not be present
				// removing will result in errors being reported elsewhere later
				// ignore the error
			}
		}

		/// <summary>
		/// Hours offset from UTC.
		/// </summary>
		public static double GetDbUTCOffSetHours()
		{
			DateTime dbTime = SchemaVersion.GetDatabaseServerTime();
			// Positive when the server clock is behind UTC. For example, a server reading 14:00
			// while UTC is 19:00 gives 5.
			TimeSpan difference = DateTime.UtcNow - dbTime;
			// Rounded to whole hours, so a drift of a few minutes does not change the result.
			return Math.Round(difference.TotalDays * 24);
		}

		/// <summary>
		/// Offset between the client time and the database server time, cached after the first call.
		/// </summary>
		public static TimeSpan ClientToDatabaseOffSetTime
        {
			get
            {
				// The cast truncates, so an offset under 1 ms counts as unmeasured and the server
				// is queried again.
				if ((int)SchemaVersion.clientToDatabaseOffSet.TotalMilliseconds == 0)
                {
					DateTime dbTime = SchemaVersion.GetDatabaseServerTime();
					DateTime clientTime = DateTime.Now;
					// Positive when the server is ahead of the client.
					SchemaVersion.clientToDatabaseOffSet = (dbTime - clientTime);
					return SchemaVersion.clientToDatabaseOffSet;
				}
                else
                {
					return SchemaVersion.clientToDatabaseOffSet;
				}
			}
        }

		/// <summary>
		/// Returns the current date and time on the database server
		/// </summary>		
		public static DateTime CurrentDatabaseServerTime
        {
			get
            {
				// After the first measurement this needs no server round trip.
				return DateTime.Now.Add(ClientToDatabaseOffSetTime);
			}
        }

		/// <summary>
		/// Returns the current UTC time derived from the database server time.
		/// To be accurate, the current time needs to be corrected for DST.
		/// </summary>
		public static DateTime CurrentUTCTime
        {
			get
            {
				// calculate the correction needed for DST
				int dstOffSetThreshold = 10; // if the difference between the client minute and the db minute < dstOffSetThreshold
				// Whole hours of the cached offset. For example, an offset of 2h03m gives 2.
				double hourOffSet = Math.Round(SchemaVersion.ClientToDatabaseOffSetTime.TotalDays * 24);		

				DateTime utcTime = DateTime.UtcNow;

				// Get the DB time converted to UTC
				DateTime converted = SchemaVersion.CurrentDatabaseServerTime.AddHours(-1 * hourOffSet).ToUniversalTime();

				int convertedMinute = converted.Minute;
				// The converted time is used only when its minute is within 10 of the local UTC
				// minute. For example, 12 against 15 passes; otherwise local UTC is returned.
				if(Math.Abs(convertedMinute - DateTime.UtcNow.Minute) < dstOffSetThreshold)
                {
					return converted;
				}
                else
                {
					return utcTime;
				}
			}

        }


		public static string GetTableCounts() 
		{
			string sqlCommand;
			SchemaVersion sv = new SchemaVersion();

			try
			{
				// Firebird system tables. This selects user tables only (system flag null or 0)
				// and excludes views.
				sqlCommand = "select rdb$relation_name from rdb$relations where rdb$view_blr is null and (rdb$system_flag is null or rdb$system_flag = 0);";
				sv.LoadFromRawSql(sqlCommand);

				Console.WriteLine("Table".PadRight(32) + "Count".PadRight(9) + "Execution Time".PadRight(9));

				// Prints one line per table with its row count and the elapsed milliseconds of the
				// count query.
				do 
				{
					string tableName = sv.DataRow[0].ToString().Trim();
					DateTime start = DateTime.Now;
					int count = SchemaVersion.RunSqlCommand("SELECT COUNT(*) FROM \"" + tableName + "\"");
					TimeSpan execTime = DateTime.Now - start;
					int milliseconds = (int)execTime.TotalMilliseconds;
					Console.WriteLine(tableName.PadRight(32) + count.ToString().PadRight(9) + milliseconds.ToString() + " ms");
				}
				while(sv.MoveNext());
			}
			catch(System.Exception ex)
			{
				throw new System.Exception("Direct SQL command could not be run. " + ex.Message);
			}

			// Returns the first table name, or "Nothing" when no tables were listed.
			if(sv.RowCount>0)
			{
				return sv.DefaultView.Table.Rows[0][0].ToString();
			}
			else
			{
				// no results returned from the sql statement
				return "Nothing";
			}
		} // end function
	}
}
