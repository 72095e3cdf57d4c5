/*
 * Keeps a cached list of required-course assignments for the assign-training view and refreshes it
 * from the database on demand. ReloadListView rebuilds the list and a new BindingSource from
 * scratch. MergeChangesFromDatabase and MergeDeletedRecordsFromDatabase update the cached table in
 * place, using a persisted, UTC cache timestamp. Filters are built as BindingSource.Filter strings
 * from the view's requirement type and id. The group, job and personnel pick lists are loaded on
 * first use and rebuilt when data-layer events report changes. All state is static and is set up
 * by the constructor, which must run before any static method.
 */
using TelreRo.Common.Presenters;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.UserControls;
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// Every field is static and shared by all instances, and the static methods dereference
    /// assignTrainingView, which only the constructor assigns.
    /// </summary>
    class AssignmentsListPresenter
    {
        /// <summary>
        /// Replaced on each full reload, so setFilter and UpdateRowByDbKey always act on the
        /// binding created by the latest ReloadListView.
        /// </summary>
        static BindingSource bindingSource;
        static CurrencyManager currencyManager;

        static AssignTrainingView assignTrainingView;
        static RequiredCoursesAllDistinct requiredCourses;
        /// <summary>
        /// Holds the grid's last sort so that it survives a full reload, and it is persisted in the
        /// application settings.
        /// </summary>
        static string sortExpression = string.Empty;

        static PersonnelGroups groups;
        static PickListValues jobs;
        static PersonnelDataView personnel;
        /// <summary>
        /// Time of the previous Refresh click, used to choose between an incremental merge and a
        /// full reload.
        /// </summary>
        static DateTime lastTimeRefreshButtonClicked;

        public AssignmentsListPresenter()
        {
            // Each construction adds another set of handlers to the view and to the static
            // data-layer events, so repeated construction would run every handler more than once.
            assignTrainingView = Program.MainView.AssignTrainingView;
            assignTrainingView.AssignmentsListRowCountChanged += new EventHandler(allRequiredCoursesView_ClassSessionListRowCountChanged);
            assignTrainingView.NewFilterSelected += new EventHandler(allRequiredCoursesView_NewFilterSelected);
            assignTrainingView.DeleteAssignmentClicked += new EventHandler(assignTrainingView_DeleteAssignmentsClicked);
            assignTrainingView.ExportAssignmentsClicked += new EventHandler(assignTrainingView_ExportAssignmentsClicked);
            assignTrainingView.NewSubFilterSelected += new EventHandler(assignTrainingView_NewSubFilterSelected);
            ((DataGridView)assignTrainingView.Grid.GridView).Sorted += new EventHandler(GridView_Sorted);
            assignTrainingView.RefreshClicked += new EventHandler(assignTrainingView_RefreshClicked);
            Courses.CourseDeleted += new EventHandler(Courses_CourseDeleted);
            Courses.CourseStatusChanged += new EventHandler(Courses_CourseStatusChanged);
            Personnel.PersonnelDeleted += new System.EventHandler(Personnel_PersonnelDeleted);
            Personnel.PersonStatusChanged += new System.EventHandler(Personnel_PersonStatusChanged);
            PersonnelGroups.PersonnelGroupDeleted += new System.EventHandler(PersonnelGroups_PersonnelGroupDeleted);
            PickListValues.JobRoleDeleted += new System.EventHandler(PickListValues_JobRoleDeleted);
            SelectionFieldsManager.JobRolesChanged += new System.EventHandler(SelectionFieldsManager_JobRolesChanged);
            PersonnelGroups.PersonnelGroupSaved += new System.EventHandler(PersonnelGroups_PersonnelGroupSaved);
            Personnel.PersonnelListChanged += new System.EventHandler(Personnel_PersonnelListChanged);
            // The saved sort is read before any data is loaded, so the first ReloadListView can
            // apply it.
            sortExpression = Common.AppSettings.Default.SortExpressionAssignments;
            // Sets up the grid columns once, before any data source is bound.
            configureAssignTrainingView(11, "RequiredCoursesAllDi");
            // Starts the Refresh window at construction time, so a Refresh within the first 10
            // seconds does a full reload.
            lastTimeRefreshButtonClicked = DateTime.Now;
        }

        public static void ReloadListView()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Remembers the selected row by its position only, because the reload below
                // replaces every row object and the binding.
                int index = -1;
                if (((DataGridView)assignTrainingView.Grid.GridView).SelectedRows.Count > 0)
                {
                    index = ((DataGridView)assignTrainingView.Grid.GridView).SelectedRows[0].Index;
                }

                // Loads assignments whose personnel status is not "Inactive" and whose STATUS_ID
                // equals 15, and the incremental merges below use the same filter.
                requiredCourses = new RequiredCoursesAllDistinct();
                requiredCourses.Where.PERSONNELSTATUS.Value = "Inactive";
                requiredCourses.Where.PERSONNELSTATUS.Operator = MyGeneration.dOOdads.WhereParameter.Operand.NotEqual;
                requiredCourses.Where.PERSONNELSTATUS.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;

                requiredCourses.Where.STATUS_ID.Value = 15;
                requiredCourses.Where.STATUS_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                requiredCourses.Query.Load();
                // Stored times are UTC, and they are shifted to local time before binding so that
                // the grid shows local values.
                requiredCourses.ConvertUTCToLocalTime();

                // A persisted sort can name a column that the DataView rejects; in that case the
                // sort is cleared both in memory and in settings, so the error does not happen
                // again.
                try
                {
                    requiredCourses.Sort = sortExpression;
                }
                catch (Exception)
                {
                    sortExpression = String.Empty;
                    Common.AppSettings.Default.SortExpressionAssignments = String.Empty;
                }

                // setBindingSource reads the RequiredCourses property, and requiredCourses must
                // already be set here, or the getter would call ReloadListView again.
                setBindingSource();
                assignTrainingView.Grid.DataSource = bindingSource;

                // Restores the selection at the same index only if the new list still has that
                // many rows, which may not be the same record. For example, index 5 with 3 rows
                // selects nothing.
                if (index != -1 && ((DataGridView)assignTrainingView.Grid.GridView).Rows.Count > index)
                {
                    ((DataGridView)assignTrainingView.Grid.GridView).ClearSelection();

                    ((DataGridView)assignTrainingView.Grid.GridView).Rows[index].Selected = true;
                }
                assignTrainingView.Grid.FillColumnsEvenly();
                // Marks the reload time in server UTC, so the next incremental merge only fetches
                // rows updated after it (less the 10-minute margin in LastAssignmentCacheTime).
                LastAssignmentCacheTime = SchemaVersion.GetDatabaseServerTime().ToUniversalTime();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets the grid filter according to the selected requirement type and requirement,
        /// and optionally resets the UserControl's secondary filter (combo box).
        /// </summary>
        /// <param name="ReloadSecondaryFilterValues"></param>
        static void setFilter(bool ReloadSecondaryFilterValues)
        {
            // An empty result filter shows every row, because BindingSource treats an empty Filter
            // as no filter.
            string typeFilter = String.Empty;
            string idFilter = String.Empty;
            string bindingFilter = String.Empty;

            // Any value not listed leaves typeFilter empty, which is the same as "All".
            switch (assignTrainingView.RequirementTypeFilter)
            {
                case "All":
                    typeFilter = String.Empty;
                    break;
                case "Group":
                    typeFilter = "REQTYPE = 'Group'";
                    break;
                case "Job Role":
                    typeFilter = "REQTYPE = 'Job'";
                    break;
                case "Individual":
                    typeFilter = "REQTYPE = 'Individual'";
                    break;
            }

            // A ReqID of -1 adds no id condition, and this is the same id that the pick lists
            // below give their "all" row.
            int reqID = assignTrainingView.ReqID;
            if (reqID == -1)
            {
                idFilter = String.Empty;
            }
            else
            {
                idFilter = "REQID = " + reqID.ToString();
            }

            // Joins the two parts with AND only when both are present. Example: "Group" with ReqID
            // 7 gives "REQTYPE = 'Group' AND REQID = 7", "All" with 7 gives "REQID = 7", and "All"
            // with -1 gives "".
            bindingFilter = typeFilter;

            if (!String.IsNullOrEmpty(bindingFilter))
            {
                if (!String.IsNullOrEmpty(idFilter))
                {
                    bindingFilter = bindingFilter + " AND " + idFilter;
                }
            }
            else
            {
                bindingFilter += idFilter;
            }

            // The filter is set on the grid's own DataSource cast to BindingSource, so the grid
            // must be bound to a BindingSource once any load has run.
            if (bindingSource != null)
            {
                ((BindingSource)((DataGridView)assignTrainingView.Grid.GridView).DataSource).Filter = bindingFilter;
            }

            // True when the requirement type changes, so the combo box clears its old choice.
            // False when only the secondary choice changed.
            if (ReloadSecondaryFilterValues)
            {
                assignTrainingView.ResetSecondaryFilter();
            }

            assignTrainingView.Grid.FillColumnsEvenly();
            // The heading is refreshed after every filter change so it shows the current type and
            // ReqName.
            updateHeaderText();
        }

        public static void LoadSecondaryFilterSelectionValues()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Each pick list is queried only the first time its type is chosen. Later changes
                // reach it only through the events that call the load methods again.
                switch (assignTrainingView.RequirementTypeFilter)
                {
                    case "All":
                        break;
                    case "Group":
                        if (groups == null)
                        {
                            loadGroupsSelectionField();
                        }
                        assignTrainingView.AssignmentsGroupFilterDataSource = groups;
                        break;
                    case "Job Role":
                        if (jobs == null)
                        {
                            loadJobRolesSelectionField();
                        }
                        assignTrainingView.AssignmentsJobsFilterDataSource = jobs;
                        break;
                    case "Individual":
                        if (personnel == null)
                        {
                            loadPersonnelSelectionField();
                        }
                        assignTrainingView.AssignmentsIndividualFilterDataSource = personnel;
                        break;
                }

                // The no-results message reads the grid's row count at this point, before
                // setFilter applies a new filter.
                if (((DataGridView)assignTrainingView.Grid.GridView).Rows.Count == 0)
                {
                    assignTrainingView.ShowNoResultsMessage(true);
                }
                else
                {
                    assignTrainingView.ShowNoResultsMessage(false);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        static void loadPersonnelSelectionField()
        {
            // Loads only the id and display name of active personnel for the Individual combo box.
            personnel = new PersonnelDataView();
            personnel.Query.AddResultColumn("PERSONNELID");
            personnel.Query.AddResultColumn("DISPLAYNAME");
            personnel.Where.PERSONNELSTATUSID.Value = Personnel.Status.Active;
            personnel.Where.PERSONNELSTATUSID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            personnel.Query.Load();
            // Adds a row with id -1, which is not from the database and stands for all active
            // personnel, then sorts the list by name.
            DataRow allPersonnelRow = personnel.DefaultView.Table.NewRow();
            allPersonnelRow["PERSONNELID"] = -1;
            allPersonnelRow["DISPLAYNAME"] = "*Active Personnel*";

            personnel.DefaultView.Table.Rows.Add(allPersonnelRow);
            personnel.Sort = "DISPLAYNAME ASC";

            assignTrainingView.AssignmentsIndividualFilterDataSource = personnel;
        }

        static void loadJobRolesSelectionField()
        {
            jobs = new PickListValues();
            // Only pick-list values of the job-role list type are loaded, followed by the same -1
            // "all" row.
            jobs.Where.PickList_ID.Value = (int)PickList.PickListTypeOfValues.JobRole;
            jobs.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            jobs.Query.Load();
            DataRow allJobsRow = jobs.DefaultView.Table.NewRow();
            allJobsRow["PickListValueID"] = -1;
            allJobsRow["DisplayText"] = "*All Jobs*";

            jobs.DefaultView.Table.Rows.Add(allJobsRow);
            jobs.Sort = "DisplayText ASC";

            assignTrainingView.AssignmentsJobsFilterDataSource = jobs;
        }

        static void loadGroupsSelectionField()
        {
            groups = new PersonnelGroups();
            // Loads every group with an id of 0 or more, then adds the -1 "all" row.
            groups.Where.PersonnelGroupID.Value = 0;
            groups.Where.PersonnelGroupID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.GreaterThanOrEqual;
            groups.Query.Load();
            DataRow allGroupsRow = groups.DefaultView.Table.NewRow();
            allGroupsRow["PersonnelGroupID"] = -1;
            allGroupsRow["PersonnelGroupName"] = "*All Groups*";

            groups.DefaultView.Table.Rows.Add(allGroupsRow);
            groups.Sort = "PersonnelGroupName ASC";

            assignTrainingView.AssignmentsGroupFilterDataSource = groups;
        }

        static void updateHeaderText()
        {
            // The heading appends the view's ReqName for every type except "All", and an unknown
            // type leaves the heading unchanged.
            switch (assignTrainingView.RequirementTypeFilter)
            {
                case "All":
                    assignTrainingView.RightHeader.Values.Heading = "All Assignments";
                    break;
                case "Group":
                    assignTrainingView.RightHeader.Values.Heading = "Group Assignments for : " + assignTrainingView.ReqName;
                    break;
                case "Job Role":
                    assignTrainingView.RightHeader.Values.Heading = "Job Role Assignments for : " + assignTrainingView.ReqName;
                    break;
                case "Individual":
                    assignTrainingView.RightHeader.Values.Heading = "Individual Assignments for : " + assignTrainingView.ReqName;
                    break;
            }
        }

        static void setBindingSource()
        {
            // Binds to the DefaultView member of the cached list, so sorts and filters on the
            // binding act on that DataView.
            bindingSource = new BindingSource(RequiredCourses, "DefaultView");
            currencyManager = bindingSource.CurrencyManager;
        }

        /// <summary>
        /// Lets other code follow the current row. It is null until the first reload and is
        /// replaced on each reload.
        /// </summary>
        public static CurrencyManager CurrencyManager
        {
            get
            {
                return currencyManager;
            }
        }

        static void configureAssignTrainingView(int gridID, string recordType)
        {
            // Sets the grid's id, item type and record type before SetColumns, which builds the
            // columns from them.
            assignTrainingView.Grid.GridID = gridID;
            assignTrainingView.Grid.GridItemType = "Assignment";
            assignTrainingView.Grid.RecordType = recordType;
            assignTrainingView.Grid.SetColumns();
        }

        void deleteSelectedAssignments()
        {
            // Nothing is deleted unless the user answers Yes.
            DialogResult dialogResult = Common.Forms.MessageBoxYesNoQuestion.Show("Are you sure you want to delete the selected assignment(s)?", "Confirm delete");
            if (dialogResult == DialogResult.Yes)
            {
                // A single business object is reused, and LoadByPrimaryKey reloads it for each
                // selected row.
                TrainingTemplateItems rtForDelete = new TrainingTemplateItems();
                foreach (DataGridViewRow selectedRow in ((DataGridView)assignTrainingView.Grid.GridView).SelectedRows)
                {
                    rtForDelete.LoadByPrimaryKey(Convert.ToInt32(((DataRowView)selectedRow.DataBoundItem).Row["TRAININGTEMPLATEITEMID"]));
                    try
                    {
                        // A row that no longer exists in the database is skipped, but it is still
                        // removed from the list below.
                        if (rtForDelete.RowCount > 0)
                        {
                            rtForDelete.MarkAsDeleted();
                            rtForDelete.Save();
                        }
                    }
                    catch (TrainingRecordAccessDeniedException)
                    {
                        // On the first access-denied error the loop stops. Rows handled before it
                        // stay deleted, and the rest are left as they are.
                        Authorization.DisplayAccessDeniedMessage();
                        return;
                    }
                    // Removes the row from the bound list so that the grid matches the database
                    // without a reload.
                    bindingSource.Remove(selectedRow.DataBoundItem);
                }
            }
        }

        public static void MergeChangesFromDatabase()
        {
            // With no cached list there is nothing to merge into, so a full load is done instead.
            if (requiredCourses == null)
            {
                ReloadListView();
                return;
            }

            // Load the records updated since the last cache time
            RequiredCoursesAllDistinct saved = new RequiredCoursesAllDistinct();
            // LastAssignmentCacheTime returns the stored time minus 10 minutes, so rows updated
            // just before the last load are fetched again.
            saved.Where.DATEUPDATED.Value = LastAssignmentCacheTime;
            saved.Where.DATEUPDATED.Operator = MyGeneration.dOOdads.WhereParameter.Operand.GreaterThan;
            saved.Where.DATEUPDATED.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            saved.Where.STATUS_ID.Value = 15;
            saved.Where.STATUS_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            saved.Where.STATUS_ID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            saved.Where.PERSONNELSTATUS.Value = "Inactive";
            saved.Where.PERSONNELSTATUS.Operator = MyGeneration.dOOdads.WhereParameter.Operand.NotEqual;

            saved.Query.Load();
            saved.ConvertUTCToLocalTime();
            // AcceptChanges puts every row in the Unchanged state, which DataRow.SetModified needs
            // before the loop below can mark the rows.
            saved.AcceptChanges();
            DataTable savedTable = saved.DefaultView.Table;

            if (saved.RowCount > 0)
            {

                DataTable thisTable = RequiredCourses.DefaultView.Table;

                // Set PrimaryKeys. The binding source uses them
                thisTable.PrimaryKey = new DataColumn[] { thisTable.Columns["TRAININGTEMPLATEITEMID"] };
                // Both tables need the same key so that Merge matches rows by id. Without it, each
                // fetched row would be appended as a duplicate.
                saved.DefaultView.Table.PrimaryKey = new DataColumn[] { saved.DefaultView.Table.Columns["TRAININGTEMPLATEITEMID"] };

                // We need to set each row as modified so it updates in the merge
                foreach (DataRow row in saved.DefaultView.Table.Rows)
                {
                    row.SetModified();
                }

                // Merge the two tables
                thisTable.Merge(savedTable, false);
            }

            // The stamp is updated even when no rows came back, so the next merge starts from now.
            LastAssignmentCacheTime = SchemaVersion.GetDatabaseServerTime().ToUniversalTime();
        }

        /// <summary>
        /// Get the most reqcent version of a RequiredCourses from the database, and update the existing row with it.
        /// </summary>
        public static void MergeChangesFromDatabase(int AssignmentID)
        {
            // These two need to be the same instances to bind properly. So we first do a Merge to update the values in the current instance,
            // and then we rebind them.
            RequiredCoursesAllDistinct saved = new RequiredCoursesAllDistinct();
            // Fetches the one assignment by id without the status filters, so it is merged even if
            // a full reload would leave it out.
            saved.Where.TRAININGTEMPLATEITEMID.Value = AssignmentID;
            saved.Where.TRAININGTEMPLATEITEMID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            // Merging only when the load reports rows leaves the cache unchanged for an id that is
            // not found.
            if (saved.Query.Load())
            {
                saved.ConvertUTCToLocalTime();
                //save the modified state so that the Merge function will update it
                DataTable scv = saved.DefaultView.Table;
                scv.AcceptChanges();

                DataTable tcv = RequiredCourses.DefaultView.Table;
                // Set PrimaryKeys
                tcv.PrimaryKey = new DataColumn[] { tcv.Columns["TRAININGTEMPLATEITEMID"] };
                saved.DefaultView.Table.PrimaryKey = new DataColumn[] { saved.DefaultView.Table.Columns["TRAININGTEMPLATEITEMID"] };
                //we need to set the rowstate so that it updates in the merge
                saved.DefaultView.Table.Rows[0].SetModified();
                // With the key set and preserveChanges false, the fetched values overwrite the
                // matching cached row, or the row is added if the id is not yet cached.
                tcv.Merge(scv, false);
            }
        }

        public static void MergeDeletedRecordsFromDatabase(bool MergeOnlyIfRowCountDiffers)
        {
            // Reads the property, not the field, so a null cache causes a full load here.
            if (RequiredCourses == null)
            {
                return;
            }
            ListDictionary parameters = null;
            // The stored procedure's result is compared with the cached row count to decide
            // whether a scan is needed.
            int dbRecordCount = SchemaVersion.ExecuteStoredProc("GETACTIVEASSIGNMENTSCOUNT", parameters);
            int masterRecordCount = RequiredCourses.RowCount;

            // In the row-count mode, equal counts mean that nothing is scanned.
            if (MergeOnlyIfRowCountDiffers)
            {
                if (dbRecordCount == masterRecordCount)
                {
                    return;
                }
            }
            else
            {
                // Otherwise, a large gap goes straight to a full reload. For example, 5200 in the
                // database against 4100 cached is 1100 over the limit, so the list is reloaded.
                if ((dbRecordCount - masterRecordCount) > 1000)
                {
                    ReloadListView();
                    return;
                }
            }

            // Only ids and dates are fetched, with the same status filters as the full load, to
            // build the set of live ids.
            RequiredCoursesAllDistinct distinct = new RequiredCoursesAllDistinct();
            distinct.Query.AddResultColumn("TRAININGTEMPLATEITEMID");
            distinct.Query.AddResultColumn("DATECREATED");
            distinct.Query.AddResultColumn("DATEUPDATED");
            distinct.Where.PERSONNELSTATUS.Value = "Inactive";
            distinct.Where.PERSONNELSTATUS.Operator = MyGeneration.dOOdads.WhereParameter.Operand.NotEqual;
            distinct.Where.PERSONNELSTATUS.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;

            distinct.Where.STATUS_ID.Value = 15;
            distinct.Where.STATUS_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            // Hashtable for quick lookups
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            // The do/while runs its body before testing MoveNext, so it only runs after a load
            // that reports rows. If the load reports none, the set stays empty and every cached
            // row is removed below.
            if (distinct.Query.Load())
            {
                distinct.AcceptChanges();
                distinct.Rewind();
                do
                {
                    // Hashtable.Add throws on a key that is already present, so the query must
                    // return each id once.
                    ht.Add(distinct.TRAININGTEMPLATEITEMID, null);
                }
                while (distinct.MoveNext());
            }

            // The check avoids running the do/while body on an empty list.
            if (RequiredCourses.RowCount > 0)
            {
                RequiredCourses.AcceptChanges();
                RequiredCourses.Rewind();
                do
                {
                    if (!ht.ContainsKey(RequiredCourses.TRAININGTEMPLATEITEMID))
                    {
                        RequiredCourses.MarkAsDeleted();
                    }
                } while (RequiredCourses.MoveNext());
                // Rows marked as deleted are removed from the table here.
                RequiredCourses.AcceptChanges();
            }
        }
        
        /// <summary>
        /// Refreshes one assignment from the database, then moves the binding's current position to
        /// it, so the CurrencyManager points at that row.
        /// </summary>
        public static void UpdateRowByDbKey(int TRAININGTEMPLATEITEMID)
        {
            MergeChangesFromDatabase(TRAININGTEMPLATEITEMID);
            int currentPosition = -1;

            if (((DataGridView)assignTrainingView.Grid.GridView).DataSource != null)
            {
                // Find searches the filtered, sorted view. A row hidden by the current filter
                // gives -1, and the position is then left unchanged.
                currentPosition = ((BindingSource)((DataGridView)assignTrainingView.Grid.GridView).DataSource).Find("TRAININGTEMPLATEITEMID", TRAININGTEMPLATEITEMID);
            }
            if (currentPosition != -1)
            {
                bindingSource.Position = currentPosition;
            }
        }

        /// <summary>
        /// Loads the list on first access, so callers get a loaded list unless the reload throws.
        /// </summary>
        public static RequiredCoursesAllDistinct RequiredCourses
        {
            get
            {
                if (requiredCourses == null)
                {
                    ReloadListView();
                }
                return requiredCourses;
            }
        }

        private void assignTrainingView_RefreshClicked(object sender, EventArgs e)
        {
            // The click time is stored before the check, so each click starts a new 10-second
            // window.
            TimeSpan timeSinceLastClick = DateTime.Now.Subtract(lastTimeRefreshButtonClicked);
            lastTimeRefreshButtonClicked = DateTime.Now;

            // Clicks more than 10 seconds apart do the cheaper merge of updates, then deletions. A
            // second click within 10 seconds, for example 4 seconds later, does a full reload.
            if (timeSinceLastClick.TotalSeconds > 10)
            {
                MergeChangesFromDatabase();
                MergeDeletedRecordsFromDatabase(false);
            }
            else
            {
                ReloadListView();
            }
        }

        /// <summary>
        /// The pick list for the new type is loaded first, then the filter is applied and the
        /// secondary choice is reset.
        /// </summary>
        void allRequiredCoursesView_NewFilterSelected(object sender, EventArgs e)
        {
            LoadSecondaryFilterSelectionValues();
            setFilter(true);
        }

        /// <summary>
        /// Only the secondary choice changed, so the combo box is not reset.
        /// </summary>
        void assignTrainingView_NewSubFilterSelected(object sender, EventArgs e)
        {
            setFilter(false);
        }

        /// <summary>
        /// Reads the sort back from the cached list after the grid sorts and persists it, so the
        /// next full reload applies it again.
        /// </summary>
        void GridView_Sorted(object sender, EventArgs e)
        {
            if (requiredCourses != null)
            {
                sortExpression = requiredCourses.Sort;
                Common.AppSettings.Default.SortExpressionAssignments = sortExpression;
            }
        }

        void Courses_CourseDeleted(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A full reload creates a new BindingSource with no Filter, so the current filter has to
        /// be applied again afterwards.
        /// </summary>
        void Courses_CourseStatusChanged(object sender, EventArgs e)
        {
            ReloadListView();
            setFilter(true);
        }

        void Personnel_PersonnelDeleted(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Follows the same order as the course-status handler: reload, then apply the filter
        /// again.
        /// </summary>
        void Personnel_PersonStatusChanged(object sender, System.EventArgs e)
        {
            ReloadListView();
            setFilter(true);
        }

        void PersonnelGroups_PersonnelGroupDeleted(object sender, System.EventArgs e)
        {

        }

        void PickListValues_JobRoleDeleted(object sender, System.EventArgs e)
        {

        }

        void assignTrainingView_DeleteAssignmentsClicked(object sender, System.EventArgs e)
        {
            deleteSelectedAssignments();
        }

        /// <summary>
        /// Opens the export form for "Assignments" with the application's connection string and no
        /// file.
        /// </summary>
        void assignTrainingView_ExportAssignmentsClicked(object sender, System.EventArgs e)
        {
            ExportDataPresenter exportTraining = new ExportDataPresenter(new ExportDataSource(Common.DAL.TelreRoDatabase.ConnectionString, (FileInfo)null));
            exportTraining.OpenForm("Assignments");
        }

        void Grid_BeginSearchRequested(object sender, EventArgs e)
        {
            assignTrainingView.SearchBox.Focus();
        }

        /// <summary>
        /// The view passes the row count as the sender, which is converted to an int for the main
        /// window.
        /// </summary>
        void allRequiredCoursesView_ClassSessionListRowCountChanged(object sender, EventArgs e)
        {
            Program.MainView.SetCurrentRowCount(Convert.ToInt32(sender));
        }

        /// <summary>
        /// Rebuilds the job-role pick list and sets it on the view at once, so
        /// LoadSecondaryFilterSelectionValues then reuses the new list.
        /// </summary>
        void SelectionFieldsManager_JobRolesChanged(object sender, System.EventArgs e)
        {
            loadJobRolesSelectionField();
        }

        /// <summary>
        /// Rebuilds the group pick list after a group is saved.
        /// </summary>
        void PersonnelGroups_PersonnelGroupSaved(object sender, System.EventArgs e)
        {
            loadGroupsSelectionField();
        }

        /// <summary>
        /// Rebuilds the active-personnel pick list after the personnel list changes.
        /// </summary>
        void Personnel_PersonnelListChanged(object sender, System.EventArgs e)
        {
            loadPersonnelSelectionField();
        }

        /// <summary>
        /// The stored value is UTC server time, and each read returns it less 10 minutes.
        /// </summary>
        public static DateTime LastAssignmentCacheTime
        {
            get
            {
                DateTime lastCacheTimeAssignments;
                // DateTime.MinValue means that no time has been saved yet. The current server time
                // is then stored, so the first merge only looks back 10 minutes.
                if (Common.AppSettings.Default.LastCacheTimeAssignments > DateTime.MinValue)
                {
                    lastCacheTimeAssignments = Common.AppSettings.Default.LastCacheTimeAssignments;
                }
                else
                {
                    lastCacheTimeAssignments = SchemaVersion.GetDatabaseServerTime().ToUniversalTime();
                    Common.AppSettings.Default.LastCacheTimeAssignments = lastCacheTimeAssignments;
                }
                // For example, a stored time of 14:30 UTC is returned as 14:20 UTC.
                return lastCacheTimeAssignments.Subtract(new TimeSpan(0, 0, 10, 0, 0));
            }
            // The value is stored as given, so setting 14:30 and then reading returns 14:20.
            set
            {
                Common.AppSettings.Default.LastCacheTimeAssignments = value;
            }
        }
    }
}
