using TelreRo.Common;
using FirebirdSql.Data.FirebirdClient;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Business layer object for the PERSONNELVIEWWITHSYSTEMROLES View
	/// </summary>
	public class PersonnelDataViewWithSystemRoles : DAL._PERSONNELVIEWWITHSYSTEMROLES
	{
        public PersonnelDataViewWithSystemRoles()
		{
		    ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
		}

        /// <summary>
        /// Load personnel by ID.
        /// </summary>
        /// <param name="personnelID">Personnel ID</param>
        public PersonnelDataViewWithSystemRoles(int personnelID)
        {
            // The record loads immediately; RowCount is 0 when the ID does not exist.
            ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
            Where.PERSONNELID.Value = personnelID;
            Where.PERSONNELID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            Query.Load();
        }

		/// <summary>
		/// Loads the personnel by ID.
		/// </summary>
		/// <param name="personnelID">The personnel ID.</param>
		public void LoadPersonnelByID(int personnelID)
		{
			// Criteria set earlier on this object are not cleared here.
			Where.PERSONNELID.Value = personnelID;
			Where.PERSONNELID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			Query.Load();
		}


		/// <summary>
		/// Filters the personnel by job role ID.
		/// </summary>
		/// <param name="JobRoleID">The job role ID.</param>
		public void FilterByJobRoleID(int JobRoleID)
		{
			// -1 means no filter. An empty result has nothing to filter.
			if (JobRoleID == -1 || RowCount == 0)
				return;
			// This adds a JOBROLEIDS text column to the view, holding the person's role IDs
			// separated by ", ".
			PersonnelJobFunctions.AddJobRolesColumn(DefaultView, ColumnNames.PERSONNELID, "JOBROLEIDS");

			// Four patterns match the ID as the whole list, first, middle or last item. For 7 that
			// is "7", "7, 3", "2, 7, 3" or "2, 7", so 17 never matches 7.
			Filter = "JOBROLEIDS = '" + JobRoleID.ToString() + "'";
			Filter += " OR JOBROLEIDS LIKE '" + JobRoleID.ToString() + ", %'";
			Filter += " OR JOBROLEIDS LIKE '%, " + JobRoleID.ToString() + ", %'";
			Filter += " OR JOBROLEIDS LIKE '%, " + JobRoleID.ToString() + "'";
		}
	}
}
