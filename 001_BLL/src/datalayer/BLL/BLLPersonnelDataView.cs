using System;
using System.Data;
using Microsoft.Win32;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Business layer object for the PERSONNELVIEW View
	/// </summary>
	public class PersonnelDataView:DAL._PERSONNELVIEW
	{
        public PersonnelDataView()
        {
            ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Load personnel data for the provided personnel ID
        /// </summary>
        /// <param name="personnelID">Personnel ID</param>
        public PersonnelDataView(int personnelID)
        {
            // The record loads immediately. RowCount is 0 when the ID does not exist.
            ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
            Where.PERSONNELID.Value = personnelID;
            Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
            Query.Load();
        }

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
				// The string accessor is empty for a null column, so callers get null. Otherwise
				// they get the ID as text, not as an int.
				if (this.s_PERSONNELGROUPID.Length == 0)
					return null;

				return this.s_PERSONNELGROUPID;
			}

			set
			{
				// Null or an empty string clears the column. Anything else must convert to Int32,
				// e.g. "12" becomes 12; non-numeric text throws.
				if (value == null || value.ToString() == String.Empty) {
					this.SetColumnNull(PersonnelDataView.ColumnNames.PERSONNELGROUPID);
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
				// This returns null for a null column and the ID as text otherwise, as with the
				// group ID.
				if (this.s_SUPERVISOR_ID.Length == 0)
					return null;

				return this.s_SUPERVISOR_ID;
			}

			set
			{
				// Null or an empty string clears the column; any other value must convert to
				// Int32.
				if (value == null || value.ToString() == String.Empty) {
					this.SetColumnNull(PersonnelDataView.ColumnNames.SUPERVISOR_ID);
				}
				else {
					this.SUPERVISOR_ID = Convert.ToInt32(value);
				}
			}
		}

		/// <summary>
		/// Returns the supervisor name, or "N/A" if none
		/// </summary>
		public string SupervisorDisplayName
		{
			get
			{
				// "N/A" is returned when no row is loaded, no supervisor is set, or the supervisor
				// ID matches no record.
				string supName = "N/A";

				if (RowCount == 0)
					return supName;

				if (!string.IsNullOrEmpty(s_SUPERVISOR_ID)) {
					// A separate object is used so that this object's query and current row stay
					// untouched.
					PersonnelDataView p = new PersonnelDataView();
					p.Where.PERSONNELID.Value = this.SUPERVISOR_ID;
					p.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
					p.Query.Load();

					if (p.RowCount > 0) {
						supName = p.DISPLAYNAME;
					}
				}

				return supName;
			}
		}


		/// <summary>
		/// Converts from UTC time to local time.
		/// </summary>
		public void ConvertUTCToLocalTime()
		{
			// The do/while needs at least one row.
			if (RowCount == 0)
				return;

			Rewind();

			do {
				// This converts every row in place, not only the current one.
				DATECREATED = DATECREATED.ToLocalTime();
				DATEUPDATED = DATEUPDATED.ToLocalTime();
			} while (MoveNext());
		}


		/// <summary>
		/// Loads the personnel by ID.
		/// </summary>
		/// <param name="personnelID">The personnel ID.</param>
		public void LoadPersonnelByID(int personnelID)
		{
			// Earlier criteria and result columns are cleared so they don't leak into this query.
			// Only PERSONNELID and DISPLAYNAME are loaded, so other columns are unavailable
			// afterwards.
			Where.WhereClauseReset();
			Query.ResultColumnsClear();
			Query.AddResultColumn ("PERSONNELID");
			Query.AddResultColumn ("DISPLAYNAME");
			Where.PERSONNELID.Value = personnelID;
			Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
			Query.Load();
		}

		/// <summary>
		/// Loads all active supervisors
		/// </summary>
		/// <returns>True if there are supervisors found</returns>
		public bool LoadActiveSupervisors()
		{
			Where.WhereClauseReset();
			Query.ResultColumnsClear();
			Query.AddResultColumn ("PERSONNELID");
			Query.AddResultColumn ("DISPLAYNAMEANDNUMBER");
			Query.AddResultColumn ("SUPERVISOR_ID");
			// Both conditions must hold: the status is Active and ISSUPERVISOR equals the text
			// "Yes".
			Where.PERSONNELSTATUSID.Value = BLL.Personnel.Status.Active;
			Where.PERSONNELSTATUSID.Operator = WhereParameter.Operand.Equal;
			Where.PERSONNELSTATUSID.Conjuction = WhereParameter.Conj.And;
			Where.ISSUPERVISOR.Value = "Yes";
			Where.ISSUPERVISOR.Operator = WhereParameter.Operand.Equal;

			return Query.Load();
		}

		/// <summary>
		/// Loads all active supervisors, and also personnel with ID of the provided Supervisor ID
		/// </summary>
		/// <param name="CurrentSupervisorID">The current supervisor ID.</param>
		/// <returns>True if there are supervisors found</returns>
		public bool LoadActiveSupervisors(int CurrentSupervisorID)
		{
			Where.WhereClauseReset();
			Query.ResultColumnsClear();
			Query.AddResultColumn("PERSONNELID");
			Query.AddResultColumn("DISPLAYNAMEANDNUMBER");
			Query.AddResultColumn("SUPERVISOR_ID");

			// load active supervisors
			Query.OpenParenthesis();
			// The grouping builds (active AND supervisor) OR PERSONNELID = current. The current
			// supervisor still appears even if inactive or no longer flagged.
			Where.PERSONNELSTATUSID.Value = BLL.Personnel.Status.Active;
			Where.PERSONNELSTATUSID.Operator = WhereParameter.Operand.Equal;
			Where.PERSONNELSTATUSID.Conjuction = WhereParameter.Conj.And;
			Where.ISSUPERVISOR.Value = "Yes";
			Where.ISSUPERVISOR.Operator = WhereParameter.Operand.Equal;
			Where.ISSUPERVISOR.Conjuction = WhereParameter.Conj.And;
			Query.CloseParenthesis();

			// OR, load the currently assigned supervisor
			Query.AddConjunction(WhereParameter.Conj.Or);
			Query.OpenParenthesis();
			// TearOff adds a second, separate PERSONNELID parameter, so this condition lands in
			// its own group after the OR.
			WhereParameter posID = Where.TearOff.PERSONNELID;
			posID.Value = CurrentSupervisorID;
			posID.Operator = WhereParameter.Operand.Equal;
			Query.CloseParenthesis();

			return Query.Load();
		}

		/// <summary>
		/// Loads all active trainers
		/// </summary>
		/// <returns>True if there are trainers found</returns>
		public bool LoadActiveTrainers()
		{
			Where.WhereClauseReset();
			Query.ResultColumnsClear();
			Query.AddResultColumn("PERSONNELID");
			Query.AddResultColumn("DISPLAYNAMEANDNUMBER");

			// Both conditions must hold: the status is Active and ISTRAINER equals the text "Yes".
			Where.PERSONNELSTATUSID.Value = BLL.Personnel.Status.Active;
			Where.PERSONNELSTATUSID.Operator = WhereParameter.Operand.Equal;
			Where.PERSONNELSTATUSID.Conjuction = WhereParameter.Conj.And;
			Where.ISTRAINER.Value = "Yes";
			Where.ISTRAINER.Operator = WhereParameter.Operand.Equal;

			return Query.Load();
		}

		/// <summary>
		/// Loads all active trainers, and also personnel with ID of the provided Trainer ID
		/// </summary>
		/// <param name="CurrentTrainerID">The current trainer ID.</param>
		/// <returns>True if there are trainers found</returns>
		public bool LoadActiveTrainers(int CurrentTrainerID)
		{
			Where.WhereClauseReset();
			Query.ResultColumnsClear();
			Query.AddResultColumn("PERSONNELID");
			Query.AddResultColumn("DISPLAYNAMEANDNUMBER");

			// load active trainers
			Query.OpenParenthesis();
			// This is the same grouping as for supervisors. The current trainer is listed even if
			// inactive or no longer a trainer.
			Where.PERSONNELSTATUSID.Value = BLL.Personnel.Status.Active;
			Where.PERSONNELSTATUSID.Operator = WhereParameter.Operand.Equal;
			Where.PERSONNELSTATUSID.Conjuction = WhereParameter.Conj.And;
			Where.ISTRAINER.Value = "Yes";
			Where.ISTRAINER.Operator = WhereParameter.Operand.Equal;
			Where.ISTRAINER.Conjuction = WhereParameter.Conj.And;
			Query.CloseParenthesis();

			// OR, load the currently assigned trainer
			Query.AddConjunction(WhereParameter.Conj.Or);
			Query.OpenParenthesis();
			WhereParameter posID = Where.TearOff.PERSONNELID;
			posID.Value = CurrentTrainerID;
			posID.Operator = WhereParameter.Operand.Equal;
			Query.CloseParenthesis();

			return Query.Load();
		}
	}
}
