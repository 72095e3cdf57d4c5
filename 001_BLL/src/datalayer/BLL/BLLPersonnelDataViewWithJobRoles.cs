using System;
using System.Data;
using TelreRo.Common;
using FirebirdSql.Data.FirebirdClient;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Business layer object for the PERSONNELVIEWWITHJOBROLES View
	/// </summary>
	public class PersonnelDataViewWithJobRoles : DAL._PERSONNELVIEWWITHJOBROLES
	{
        public PersonnelDataViewWithJobRoles()
		{
		    // This object reads the shared TelreRo database connection string.
		    ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
		}

        /// <summary>
        /// Load personnel by ID.
        /// </summary>
        /// <param name="personnelID">Personnel ID</param>
        public PersonnelDataViewWithJobRoles(int personnelID)
        {
            // The record loads immediately; RowCount is 0 when the ID does not exist.
            ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
            Where.PERSONNELID.Value = personnelID;
            Where.PERSONNELID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            Query.Load();
        }

		#region Properties
		/// <summary>
		/// Get the main data row object
		/// </summary>
		public DataRow DataRow
		{
			get { return base.DataRow; }
		}

		/// <summary>
		/// Set the personnel group ID
		/// </summary>
		public object NullablePersonnelGroupID
		{
			get
			{
				// Null comes back for a null column, otherwise the ID as text.
				if (this.s_PERSONNELGROUPID.Length == 0)
					return null;

				return this.s_PERSONNELGROUPID;
			}

			set
			{
				// Null or empty clears the column; anything else must convert to Int32.
				if (value == null || value.ToString() == String.Empty) {
					this.SetColumnNull(PersonnelDataViewWithJobRoles.ColumnNames.PERSONNELGROUPID);
				}
				else {
					this.PERSONNELGROUPID = Convert.ToInt32(value);
				}
			}
		}

		/// <summary>
		/// Set the personnel supervisor ID
		/// </summary>
		public object NullableSupervisorID
		{
			get
			{
				if (this.s_SUPERVISOR_ID.Length == 0)
					return null;

				return this.s_SUPERVISOR_ID;
			}

			set
			{
				if (value == null || value.ToString() == String.Empty) {
					this.SetColumnNull(PersonnelDataViewWithJobRoles.ColumnNames.SUPERVISOR_ID);
				}
				else {
					this.SUPERVISOR_ID = Convert.ToInt32(value);
				}
			}
		}
		#endregion Properties


		#region Public Methods
		/// <summary>
		/// Loads the personnel by ID.
		/// </summary>
		/// <param name="personnelID">The personnel ID.</param>
		public void LoadPersonnelByID(int personnelID)
		{
			// Criteria set earlier on this object are not cleared here, so call it on a fresh
			// object.
			Where.PERSONNELID.Value = personnelID;
			Where.PERSONNELID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			Query.Load();
		}

		/// <summary>
		/// Loads Active personnel
		/// </summary>
		/// <returns>True if active personnel were found</returns>
		public bool LoadActive()
		{
			// This filters on status only and loads all columns. It is not reset first either.
			Where.PERSONNELSTATUSID.Value = BLL.Personnel.Status.Active;
			Where.PERSONNELSTATUSID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			return Query.Load();
		}
		#endregion Public Methods
	}
}
