/*
 * Wraps rows of the training template items table, adding defaults for null columns, nullable and
 * string-based views of numeric columns, and an audited save. Getters substitute fixed defaults
 * (30, By Hire Date, 1, Years) when a column is empty, and setters map empty input to database
 * null. Save stamps each added or modified row with UTC timestamps and one shared transaction id
 * from the audit trail. It then saves through the base class, records the user against that id,
 * and raises AssignmentSaved with the saved table.
 */
using System;
using TelreRo.Common.DAL;
using TelreRo.Common;
using System.Data;


namespace TelreRo.TrainingManager.BLL
{
	///<summary>
    ///
    ///TrainingTemplateItems
    ///
    ///This object represents the properties and methods of a 
    ///TrainingTemplateItems.
	///<summary>
	[Serializable()]
    public class TrainingTemplateItems : TelreRo.TrainingManager.DAL._TrainingTemplateItems
    {
        public TrainingTemplateItems()
	    {
		    this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
	    }

		/// <summary>
		/// Raised at the end of Save(bool) with the table as sender and null event args; handlers
		/// are not called if the save or the audit update throws.
		/// </summary>
		public event EventHandler AssignmentSaved;

        /// <summary>
        /// Builds a new three-row lookup table on every call, pairing each template type's integer
        /// value with its display text; Group maps to GroupWithSubGroups.
        /// </summary>
        public static DataTable AssignmentTypesTable
        {
            get
            {
                // Create Table   
                DataTable assignmentTypes = new DataTable("AssignmentTypes");
                    assignmentTypes.Columns.Add(new DataColumn("AssignmentTypeValue" ,System.Type.GetType("System.Int32")));
                    assignmentTypes.Columns.Add(new DataColumn("AssignmentTypeDisplay"));

                DataRow topTag = assignmentTypes.NewRow();
                topTag["AssignmentTypeValue"] = (int)TelreRo.TrainingManager.BLL.TemplateType.JobRole;
                topTag["AssignmentTypeDisplay"] = "Job Role";
                assignmentTypes.Rows.Add(topTag);

                topTag = assignmentTypes.NewRow();
                topTag["AssignmentTypeValue"] = (int)TelreRo.TrainingManager.BLL.TemplateType.Individual;
                topTag["AssignmentTypeDisplay"] = "Individual";
                assignmentTypes.Rows.Add(topTag);

                topTag = assignmentTypes.NewRow();
                topTag["AssignmentTypeValue"] = (int)TelreRo.TrainingManager.BLL.TemplateType.GroupWithSubGroups;
                topTag["AssignmentTypeDisplay"] = "Group";
                assignmentTypes.Rows.Add(topTag);


                // Marks the rows as unchanged so the table carries no pending additions.
                assignmentTypes.AcceptChanges();

                return assignmentTypes;
            }
        }

        public override int GracePeriodFromHireDate 
        { 
            get
		    {
			    // A null column reads as 30, so unsaved items show a grace period of 30.
			    if(this.IsColumnNull("GracePeriodFromHireDate"))
			    {
				    return 30;
			    }
			    else
            {
				    return base.GracePeriodFromHireDate;
			    }
		    }
		    set
		    {
			    if (String.IsNullOrEmpty(value.ToString()))
				    base.GracePeriodFromHireDate = 30;
			    else
				    base.GracePeriodFromHireDate = value; 
		    } 
        }

        public override string InitialType
        {
            get
            {                
                // Null reads as By Hire Date, alongside the grace period default of 30.
                if (this.IsColumnNull("InitialType"))
                {
                    return "By Hire Date";
                }
                else
                    return base.InitialType;                

            }
            set
            {
                // Choosing Immediately also zeroes the grace period; other values leave the grace
                // period as it was.
                if (value == "Immediately")
                    GracePeriodFromHireDate = 0;

                base.InitialType = value;
            }
        }
        public object NullableTemplateType_ID
        {
            get
            {
                // An empty string form of the column is taken as null, so callers get null instead
                // of a number.
                if(s_TemplateType_ID.Length == 0)
                {
                    return null;
                }
                else
                {
                    return TemplateType_ID;
                }
            }
            set
            {
                // Null or an empty string stores database null; any other value goes through
                // Convert.ToInt32, so a non-numeric string throws FormatException.
                if (value == null || value.ToString() == string.Empty)
                {
                    this.SetColumnNull("TemplateType_ID");
                }
                else
                {
                    this.TemplateType_ID = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// Same null mapping as NullableTemplateType_ID, applied to Course_ID.
        /// </summary>
        public object NullableCourseID
        {
            get
            {
                if(s_Course_ID.Length == 0)
                {
                    return null;
                }
                else
                {
                    return Course_ID;
                }
            }
            set
            {
                if (value == null || value.ToString() == string.Empty)
                {
                    this.SetColumnNull("Course_ID");
                }
                else
                {
                    this.Course_ID = Convert.ToInt32(value);
                }
            }
        }
        /// <summary>
        /// Same null mapping, applied to Record_ID.
        /// </summary>
        public object NullableRecordID
        {
            get
            {
                if(s_Record_ID.Length == 0)
                {
                    return null;
                }
                else
                {
                    return Record_ID;
                }
            }
            set
            {
                if (value == null || value.ToString() == string.Empty)
                {
                    this.SetColumnNull("Record_ID");
                }
                else
                {
                    this.Record_ID = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// The three Is flags read RecertificationRequirement_ID as 0 one-time, 1 calendar, 2
        /// version; when the column is empty all three report true. Setting any flag to false
        /// changes nothing.
        /// </summary>
        public bool IsOneTimeRequirement
        {
            get { return (string.IsNullOrEmpty(s_RecertificationRequirement_ID) || (this.RecertificationRequirement_ID == 0)); }
            set
            {
                if (value == true)
                {
                    this.RecertificationRequirement_ID = 0;
                }
            }
        }

        public bool IsCalendarBased
        {
            get { return (string.IsNullOrEmpty(s_RecertificationRequirement_ID) || (this.RecertificationRequirement_ID == 1)); }
            set { if (value == true) this.RecertificationRequirement_ID = 1; }
        }

        public bool IsVersionBased
        {
            get { return (string.IsNullOrEmpty(this.s_RecertificationRequirement_ID) ||(this.RecertificationRequirement_ID == 2)); }
            set { if (value == true) this.RecertificationRequirement_ID = 2; }
        }

        public override int RecertificationValue
        {
            get 
            {
                // An empty value reads as 1, so a new item shows Every 1 Years.
                return string.IsNullOrEmpty(this.s_RecertificationValue) ? 1 : base.RecertificationValue; 
            }
            set { base.RecertificationValue = value; }
        }

        public string RecertificationUnit
        {
            get 
            {
				// The unit falls back to Years when the recertification value, not the unit, is
				// empty, and also for any unit id outside the four listed.
				return string.IsNullOrEmpty(this.s_RecertificationValue) ? "Years" :
					this.RecertificationUnit_ID switch
					{
						(int)TelreRo.TrainingManager.BLL.TimeFrameUnit.Days => "Days",
						(int)TelreRo.TrainingManager.BLL.TimeFrameUnit.Weeks => "Weeks",
						(int)TelreRo.TrainingManager.BLL.TimeFrameUnit.Months => "Months",
						(int)TelreRo.TrainingManager.BLL.TimeFrameUnit.Years => "Years",
						_ => "Years"
					};
			}
            set 
            {
                // Matching is case-sensitive; any other text, including null, stores Years.
                switch (value)
                {
                    case "Days":
                        this.RecertificationUnit_ID = (int)TelreRo.TrainingManager.BLL.TimeFrameUnit.Days;
                        break;
                    case "Weeks":
                        this.RecertificationUnit_ID = (int)TelreRo.TrainingManager.BLL.TimeFrameUnit.Weeks;
                        break;
                    case "Months":
                        this.RecertificationUnit_ID = (int)TelreRo.TrainingManager.BLL.TimeFrameUnit.Months;
                        break;
                    case "Years":
                        this.RecertificationUnit_ID = (int)TelreRo.TrainingManager.BLL.TimeFrameUnit.Years;
                        break;

                    default:
                        this.RecertificationUnit_ID = (int)TelreRo.TrainingManager.BLL.TimeFrameUnit.Years;
                        break;
                }

            }
        }

        public string RetrainingPeriod
        {
            get
            {                
                // Example: id Calendar with value 2 and unit Months gives Every 2 Months; an id
                // outside the three rules reads as When version changes.
                switch (RecertificationRequirement_ID)
                {
                    case (int)TemplateRepeatRule.OneTime: return "One time only";
                    case (int)TemplateRepeatRule.Calendar:
                        return "Every " + this.RecertificationValue + " " + this.RecertificationUnit;                        
                    case (int)TemplateRepeatRule.Version: return "When version changes";

                    default: return "When version changes";
                }
            }
        }

        public static int TotalRecordCount
        {
            get
            {
                TrainingTemplateItems ttis = new TrainingTemplateItems();

                string tableName = "TrainingTemplateItems";
                string fieldName = "TrainingTemplateItemID";
                // Counts all rows in the table with one COUNT query and reads the first cell of
                // the result.
                string sqlCommand = "SELECT COUNT(\"" + fieldName + "\") FROM \"" + tableName + "\"";

                ttis.LoadFromRawSql(sqlCommand);
                return Convert.ToInt32(ttis.DefaultView.Table.Rows[0][0]);

            } // get

        }

        public DataRowState RowState
        {
            // State of the current row only, not of every loaded row.
            get { return base.DataRow.RowState; }
        }

        public override void Save()
        {
            // The parameterless save always checks modify privileges first.
            Save(true);
        }

        /// <summary>
        /// Save without checking authorization. Used by StartAssignments to change training assignment statuses, these are triggered by scheduled tasks and not direct user actions.
        /// </summary>
        /// <exception cref="TelreRo.TrainingManager.NoModifyPrivilegesException"></exception>
        public void Save(bool CheckAuthorization)
        {

            if (CheckAuthorization == true)
            {
                Authorization.CheckModifyPriviliges();
            }

            // One transaction id from the audit trail is stamped on every added or modified row,
            // so the audit entry written after the save covers them all.
            int TID = AuditTrailLog.UniqueID;
            // Rewind is skipped when the current row is deleted, so the loop then starts from that
            // row.
            if (base.DataRow.RowState != System.Data.DataRowState.Deleted)
                base.Rewind();
            do
            {
                switch (base.DataRow.RowState)
                {
                    case System.Data.DataRowState.Added:
                        // Timestamps are stored in UTC.
                        this.DateCreated = System.DateTime.UtcNow;
                        this.DateUpdated = System.DateTime.UtcNow;
                        this.TransactionID = TID;
                        break;
                    case System.Data.DataRowState.Modified:
                        this.DateUpdated = System.DateTime.UtcNow;
                        this.TransactionID = TID;
                        break;
                    case System.Data.DataRowState.Deleted:
                        int trainingTemplateItemId = Convert.ToInt32(DataRow["TrainingTemplateItemID", DataRowVersion.Original]);
                        // A deleted row's current values cannot be read, so its ids come from the
                        // original version, and the audit update then uses that row's earlier
                        // transaction id.
                        TID = Convert.ToInt32(base.DataRow["TransactionID", DataRowVersion.Original]);
                        break;
                }

            } while (base.MoveNext());


            // data row could be deleted if it's young enough, changes handled in Save()
            DataTable dt;
            // When the row now current is deleted, the handlers get a copy of the table taken
            // before base.Save runs.
            if (base.DataRow.RowState != DataRowState.Deleted)
                dt = this.DataTable;
            else
            {
                dt = base.DataTable.Copy();
            }

            base.Save();

            // Attaches user details to the audit entry for TID once the rows are saved, with Data
            // Entry as the source.
            AuditTrailLog.UpdateLogEntryWithUserDetails(TID, "Data Entry");

            // After saving notify however many event handlers we have	
            if (AssignmentSaved != null)
                AssignmentSaved.Invoke(dt, null);

        }
    }
}
