using System;
using FirebirdSql.Data.FirebirdClient;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Business layer object for the Personnel table
	/// </summary>
	public class TrainingManagerUser : DAL._Personnel
	{
		/// <summary>
		/// Loads the record from the database with the provided login name
		/// </summary>
		/// <param name="loginName">The login name candidate</param>
		public TrainingManagerUser(string loginName)
		{
			// A null or empty name is rejected before any query runs.
			if (string.IsNullOrEmpty(loginName))
				throw new InvalidLoginNameException();

			ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;

			Where.LOGINNAME.Value = loginName;
			Where.LOGINNAME.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			// With no match, RowCount stays 0 and both role flags stay false.
			Query.Load();

			// The refresh must follow the load, since it needs PersonnelID.
			RefreshSystemRoleMembership();

			// The static event keeps this object reachable and triggers a role re-query on every
			// role change.
			PersonnelSystemRoles.SystemRoleChanged += new EventHandler(PersonnelSystemRoles_SystemRoleChanged);
		}

		/// <summary>
		/// Creates a user object without loading a record
		/// </summary>
		public TrainingManagerUser()
		{
		    ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
            PersonnelSystemRoles.SystemRoleChanged += new EventHandler(PersonnelSystemRoles_SystemRoleChanged);
		}

		private void PersonnelSystemRoles_SystemRoleChanged(object sender, EventArgs e)
		{
			RefreshSystemRoleMembership();
		}


		/// <summary>
		/// Refreshes the system role membership.
		/// </summary>
		public void RefreshSystemRoleMembership()
		{
			// Without a loaded row there is no PersonnelID, so the flags keep their previous
			// values.
			if (RowCount == 0)
				return;

			// Each check runs its own query.
			IsSystemAdministrator = isInRole(19);
			IsTrainingRecordsAdministrator = isInRole(20);
		}


		/// <summary>
		/// Returns true if the user has the system administrator role
		/// </summary>
		public bool IsSystemAdministrator { get; set; }


		/// <summary>
		/// Returns true if the user has the training records administrator role
		/// </summary>
		public bool IsTrainingRecordsAdministrator { get; set; }


		/// <summary>
		/// Returns true if the user is assigned the provided system role
		/// </summary>
		/// <param name="roleID">System role ID</param>
		private bool isInRole(int roleID)
		{
			PersonnelSystemRoles roles = new PersonnelSystemRoles();
			roles.Where.Personnel_ID.Value = PersonnelID;
			roles.Where.Personnel_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			roles.Where.SystemRole_ID.Value = roleID;
			roles.Where.SystemRole_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			roles.Where.SystemRole_ID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
			roles.Query.Load();

			// Any matching assignment row counts, so duplicates make no difference.
			return roles.RowCount > 0;
		}
	}
}
