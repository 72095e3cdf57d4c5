using System.Windows.Forms;

namespace TelreRo.TrainingManager.BLL.DataUpdates
{
	/// <summary>
	/// Applies the data updates required by the database schema version
	/// </summary>
	public class DataUpdateManager
	{
		#region constructor
		public DataUpdateManager()
		{
		}
		#endregion

		/// <summary>
		/// Specifies which data updates need to be applied prior to applying DDL changes
		/// </summary>
		public static void ApplyRequiredPreDDLUpdates()
		{
			#region Data updates required prior to applying DDL changes in this release of the application
			if (
				( SchemaVersion.DatabaseVersion < 8 )
				)
			{
				DataUpdate1.Execute();
			}
			#endregion
		}

		/// <summary>
		/// Specifies which data updates need to be applied after DDL changes have been applied
		/// </summary>
		/// <param name="originalSchemaVersion">The version of the database schema 
		/// that existed *before* the DDL changes were applied</param>
		public static void ApplyRequiredPostDDLUpdates(int originalSchemaVersion)
		{
			#region Data updates required after applying DDL changes in this release of the application
			// -----------------------------------------------
			//	Common conditions when data updates
			//	should NOT be applied
			// --------------------
			if (
				( originalSchemaVersion == 0 ) // original database did not exist (meaning this is a fresh database)
				)
			{
				// nothing to do
				return;
			}
			// Every check uses the pre-DDL version, so one upgrade can run several updates in this
			// order. For example, from version 25, updates 4 to 7 run.
			if (
				( originalSchemaVersion < 9 )
				)
			{
				DataUpdate2.Execute();
			}
			// These are separate ifs rather than else-if, so every threshold above the original
			// version applies.
			if (
				( originalSchemaVersion < 22 )
				)
			{
				DataUpdate3.Execute();
			}
			if (
				( originalSchemaVersion < 28 )
				)
			{
				DataUpdate4.Execute();
			}
			if (
				( originalSchemaVersion < 31 )
				)
			{
				DataUpdate5.Execute();
			}
			if (
				( originalSchemaVersion < 60 )
				)
			{
				DataUpdate6.Execute();
			}
			if (
				( originalSchemaVersion < 80 )
				)
			{
				// A database already at version 80 or above skips all post-DDL updates.
				DataUpdate7.Execute();
			}
			#endregion
		}
	}
}
