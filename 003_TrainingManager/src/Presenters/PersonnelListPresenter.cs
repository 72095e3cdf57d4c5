/*
 * Presents the personnel screen: a tree of personnel groups on one side and a filtered, sortable
 * grid of personnel on the other. All state is held in static fields, so the constructor must run
 * first to bind the view and set up the grid before any static method is called. Selecting a group
 * loads its people, and those of the groups GetChildGroups returns, into a fresh data view. The
 * view is wrapped in a new BindingSource and given to the grid, then narrowed by the search box
 * text and the status filter. Group add, edit and delete and person delete all save through the
 * BLL classes, then rebuild the tree or reload the list.
 */
using System;
using Environment = System.Environment;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using TelreRo.TrainingManager.BLL;
using TelreRo.Common;
using TelreRo.TrainingManager.UserControls.Personnel;
using TelreRo.Common.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common.Presenters;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// Every field is static, so a second instance shares and rebinds the same view and data rather
    /// than getting its own.
    /// </summary>
    class PersonnelListPresenter
    {
		/// <summary>
		/// Replaced by each load in loadByPersonnelGroupID and null until the first load, which
		/// GridView_Sorted checks before reading its sort.
		/// </summary>
		private static PersonnelDataViewWithSupv personnelDataView = null;
        /// <summary>
        /// Rebuilt together with currencyManager in setBindingSource on each load, so a reference
        /// held from an earlier load points at a view the grid no longer shows.
        /// </summary>
        static BindingSource bindingSource;
        static CurrencyManager currencyManager;
        /// <summary>
        /// Set by the constructor; every static method dereferences it.
        /// </summary>
        static PersonnelView personnelView;
		/// <summary>
		/// True only while fillTreeView rebuilds the tree, so list loads asked for during the
		/// rebuild are skipped.
		/// </summary>
		private static bool treeViewLoading = false;
        /// <summary>
        /// Sort text for the data view, kept in AppSettings so the grid order survives a restart.
        /// </summary>
        private static string sortExpression = null;

        public PersonnelListPresenter()
        {
            // The view must be taken before the grid setup and handler wiring below, which all go
            // through it.
            personnelView = Program.MainView.PersonnelView;

            //sets up the grid
            personnelView.Grid.GridID = 1;
            personnelView.Grid.GridItemType = "Person";
            personnelView.Grid.RecordType = "PersonnelView";
            personnelView.Grid.SetColumns();

            //setup event listeners
            personnelView.SelectedPersonnelGroupChanged += new EventHandler(PersonnelView_SelectedPersonnelGroupChanged);
            personnelView.PersonnelListRowCountChanged += new EventHandler(PersonnelView_CourseRowCountChanged);
            personnelView.DeletePersonClicked += new System.EventHandler(this.personnelView_DeletePersonClicked);
            personnelView.Grid.DeleteItemClicked += new System.EventHandler(this.personnelView_DeletePersonClicked);
            personnelView.ExportPersonnelClicked += new System.EventHandler(this.personnelView_ExportPersonnelClicked);
            personnelView.NewFilterSelected += new System.EventHandler(this.personnelView_NewFilterSelected);

            //setup tree view event handlers
            personnelView.PersonnelTreeView.LabelEdited += new EventHandler(PersonnelTreeView_LabelEdited);
            personnelView.PersonnelTreeView.NewPersonnelGroupClicked += new System.EventHandler(this.PersonnelTreeView_NewPersonnelGroupClicked);
            personnelView.PersonnelTreeView.EditPersonnelGroupClicked += new System.EventHandler(this.PersonnelTreeView_EditPersonnelGroupClicked);
            personnelView.PersonnelTreeView.DeletePersonnelGroupClicked += new System.EventHandler(this.PersonnelTreeView_DeletePersonnelGroupClicked);

            //listener for sorting
            personnelView.Grid.GridView.Sorted += new EventHandler(GridView_Sorted);

			//listener for refresh button
			personnelView.RefreshClicked += new EventHandler(personnelView_RefreshClicked);

            // Read before the tree is filled and the first node selected, so any list load that
            // selection starts already has the saved sort to apply.
            sortExpression = AppSettings.Default.SortExpressionPersonnel;
            fillTreeView();
            personnelView.PersonnelTreeView.SelectFirstNode();
        }

		private void personnelView_RefreshClicked(object sender, EventArgs e)
		{
			// Group ID and caption are captured first because fillTreeView rebuilds the nodes the
			// selection lives on.
			int selectedGroupID = personnelView.SelectedPersonnelGroupID;
			string selectedGroupText = personnelView.PersonnelTreeView.SelectedGroupText;
			fillTreeView();
			LoadPersonnelList(selectedGroupID, selectedGroupText);
		}

		private void PersonnelTreeView_LabelEdited(object sender, EventArgs e)
        {
            // The view raises this with WinForms label-edit arguments, so the cast gives access to
            // the new label and CancelEdit.
            NodeLabelEditEventArgs labelArgs = (NodeLabelEditEventArgs)e;
            try
            {
                // An ID of -1 marks the root node, which has no database row to rename.
                if (personnelView.PersonnelTreeView.SelectedGroupID == -1)
                {
                    MessageBoxInformation.Show("The top-level group cannot be renamed.", "Cannot rename");
                    labelArgs.CancelEdit = true;
                    return;
                }

                // WinForms gives a null Label when the edit was cancelled or left unchanged, so
                // nothing is saved then.
                if (labelArgs.Label != null)
                {
                    PersonnelGroups _group = new PersonnelGroups();
                    // Each node's Tag holds its group's database ID.
                    _group.LoadByPrimaryKey(Convert.ToInt32(labelArgs.Node.Tag));
                    if (_group.RowCount > 0)
                    {
                        _group.PersonnelGroupName = labelArgs.Label;
                        _group.Save();
                    }
                    else
                    {
                        string title = "Group not found";
                        MessageBoxInformation.Show("The personnel group could not be found. It may have been deleted by another user.", title);
                        // The row is gone, so the node is dropped to keep the tree in line with
                        // the database.
                        labelArgs.Node.Remove();
                    }
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                // Cancelling puts the old label back on the node, since the save was refused.
                labelArgs.CancelEdit = true;
                Authorization.DisplayAccessDeniedMessage();
            }
        }

		private void personnelView_NewFilterSelected(object sender, EventArgs e)
		{
			filterResults();
		}

        /// <summary>
        /// This method occurs when the People grid's columns are sorted.  It saves the sort expression so we can restore
        /// the grid's order when the user exits and restarts the application.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_Sorted(object sender, EventArgs e)
        {
            // Stays null until a group has been loaded, so a sort before that is not remembered.
            if (personnelDataView != null)
            {
                sortExpression = personnelDataView.Sort;
                AppSettings.Default.SortExpressionPersonnel = sortExpression;
            }
        }

        private void PersonnelTreeView_DeletePersonnelGroupClicked(object sender, System.EventArgs e)
        {
            // -1 is the root node, which has no database row to delete.
            if (personnelView.PersonnelTreeView.SelectedGroupID == -1)
            {
                MessageBoxInformation.Show("The top-level group cannot be deleted.", "Cannot delete");
                return;
            }

            // Asks GetChildPersonnel for the personnel of the group, with true as its second
            // argument; an empty result means the group can be deleted after a plain yes/no
            // question.
            Hashtable members = Personnel.GetChildPersonnel(personnelView.PersonnelTreeView.SelectedGroupID, true);
            if (members.Count == 0)
            {
                if (MessageBoxYesNoQuestion.Show("Are you sure you want to delete the selected personnel group?", "Confirm delete") == System.Windows.Forms.DialogResult.Yes)
                {
                    DeletePersonnelGroup(personnelView.PersonnelTreeView.SelectedGroupID);
                }
                return;
            }

            // Only a Yes answer that deleted the personnel returns true; choosing to set them
            // inactive or cancelling leaves the group in place.
            if (confirmDeletePersonnel(members))
            {
                // If all personnel are deleted, then delete the group
                DeletePersonnelGroup(personnelView.PersonnelTreeView.SelectedGroupID);
            }
        }

        /// <summary>
        /// Static because it works only through the shared view; it also repeats the root check so
        /// callers other than the click handler cannot delete -1.
        /// </summary>
        private static void DeletePersonnelGroup(int PersonnelGroupID)
        {
            if (PersonnelGroupID == -1)
            {
                MessageBoxInformation.Show("The top-level group cannot be deleted.", "Cannot delete");
                return;
            }

            PersonnelGroups personnelGroup = new PersonnelGroups();
            personnelGroup.LoadByPrimaryKey(PersonnelGroupID);
            // When no row is found, the save is skipped but the node is still removed from the
            // tree, so a group deleted elsewhere also disappears here; each caught save failure
            // returns before that removal.
            if (personnelGroup.RowCount > 0)
            {
                personnelGroup.MarkAsDeleted();
                try
                {
                    personnelGroup.Save();
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    Authorization.DisplayAccessDeniedMessage();
                    return;
                }
                catch (CannotRemoveLastSystemAdministratorException)
                {
                    MessageBoxInformation.Show("This group contains the System Administrator and cannot be deleted.  You may only delete this group after moving the System Administrator to a different group, or grant System Administrator permissions to another person in a different group.", "Cannot delete");
                    return;
                }
                catch (AttemptToRemoveLoggedInUserException)
                {
                    MessageBoxInformation.Show("This group contains the current user and cannot be deleted.  You may only delete this group after moving the current user to a different group.", "Cannot delete");
                    return;
                }
            }

            // Now refresh the current tree
            personnelView.PersonnelTreeView.RemoveByNodeName(PersonnelGroupID.ToString());
        }

        private void PersonnelTreeView_EditPersonnelGroupClicked(object sender, System.EventArgs e)
        {
            // The root node has no row to edit, so the click is ignored.
            if (personnelView.PersonnelTreeView.SelectedGroupID == -1)
                return;

            PersonnelGroupForm dialog = new PersonnelGroupForm();
            PersonnelGroups personnelGroup = new PersonnelGroups();
            personnelGroup.LoadByPrimaryKey(personnelView.PersonnelTreeView.SelectedGroupID);

            dialog.PersonnelGroupText = personnelGroup.PersonnelGroupName;
            // The dialog starts from the stored name and parent, so OK with no changes saves the
            // same values back.
            dialog.ParentPersonnelGroupID = personnelGroup.ParentPersonnelGroup_ID;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                personnelGroup.PersonnelGroupName = dialog.PersonnelGroupText;
                personnelGroup.ParentPersonnelGroup_ID = dialog.ParentPersonnelGroupID;
                try
                {
                    personnelGroup.Save();
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    Authorization.DisplayAccessDeniedMessage();
                    return;
                }
                catch (RecursivePersonnelGroupException)
                {
                    // Saving with a parent that lies below the group itself is refused by the BLL;
                    // the message explains the rule.
                    MessageBoxInformation.Show("The parent group cannot be a child of the selected group.  Please select a parent group higher in the tree.", "Invalid parent group");
                    return;
                }

                //fill the tree view
                fillTreeView();
                // The tree was rebuilt, so the edited group is selected again by its ID, which is
                // also its node name.
                personnelView.PersonnelTreeView.SelectByNodeName(personnelGroup.PersonnelGroupID.ToString());
            }
        }

        private void PersonnelTreeView_NewPersonnelGroupClicked(object sender, System.EventArgs e)
        {
            try
            {
                PersonnelGroupForm dialog = new PersonnelGroupForm();
                // The selected node becomes the default parent, so with the root selected the
                // parent ID passed is -1.
                dialog.ParentPersonnelGroupID = personnelView.PersonnelTreeView.SelectedGroupID;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    AddNewPersonnelGroup(dialog);
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        /// <summary>
        /// Adds a new personnel group
        /// </summary>
        /// <param name="groupForm">The PersonnelGroupForm before it is closed that contains the new personnel group information</param>
        /// <returns>Returns the PersonnelGroupID of the new group</returns>
        public static int AddNewPersonnelGroup(PersonnelGroupForm groupForm)
        {
            // No exception is caught here; an access-denied error from Save goes to the caller, as
            // PersonnelTreeView_NewPersonnelGroupClicked catches it.
            PersonnelGroups personnelGroup = new PersonnelGroups();
            personnelGroup.AddNew();
            personnelGroup.PersonnelGroupName = groupForm.PersonnelGroupText;
            personnelGroup.ParentPersonnelGroup_ID = groupForm.ParentPersonnelGroupID;
            personnelGroup.Save();

            //fill the tree view
            fillTreeView();
            // The new ID is read after Save and doubles as the node name used to select the new
            // group in the refilled tree.
            personnelView.PersonnelTreeView.SelectByNodeName(personnelGroup.PersonnelGroupID.ToString());

            // Returned so callers outside this presenter can use the new group straight away.
            return personnelGroup.PersonnelGroupID;
        }

        private void personnelView_ExportPersonnelClicked(object sender, System.EventArgs e)
        {
            // Opens the shared export form set to the personnel data, reading from the main
            // database connection.
            ExportDataSource ds = new ExportDataSource(TelreRo.Common.DAL.TelreRoDatabase.ConnectionString, null);
            ExportDataPresenter p = new ExportDataPresenter(ds);
            p.OpenForm("Personnel");
        }

        private void personnelView_DeletePersonClicked(object sender, System.EventArgs e)
        {
            // The result is ignored here; confirmDeletePersonnel reloads the list itself when
            // records change.
            confirmDeletePersonnel(selectedPersonnelIDs);
        }

        private void PersonnelView_CourseRowCountChanged(object sender, EventArgs e)
        {
            // The view passes the new row count as the sender, so it is converted rather than cast
            // to a control.
            Program.MainView.SetCurrentRowCount(Convert.ToInt32(sender));
        }
        
		/// <summary>
		/// delegate for the Personnel Group Tree View when it has the focus, and the user
		/// has changed the selected node
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PersonnelView_SelectedPersonnelGroupChanged(object sender, EventArgs e)
		{
			// Reads the group ID from the Tag of the newly selected node.
			LoadPersonnelList(Convert.ToInt32(((TreeView)sender).SelectedNode.Tag));
		}

		private static void filterResults()
		{
			// Left empty when the box is blank or shows its placeholder text, so LIKE '%%' matches
			// every row and only the status filter narrows the list.
			string SearchString = string.Empty;
            // Compares the text with the box's default text, so a hint shown in the box is not
            // searched for.
            if (personnelView.SearchBox.Text.Length > 0 && personnelView.SearchBox.Text.Trim() != personnelView.SearchBox.DefaultText.Trim())
			{
                SearchString = personnelView.SearchBox.Text.Trim();
			}
            // The same escaped text is matched anywhere inside any of these columns, so "son"
            // finds first names, emails or group names that contain it.
            string filter = "(" +
                "FIRSTNAME LIKE '%" + Utilities.EscapeSpecialCharactersFilter(SearchString) + "%'" +
                " OR LASTNAME LIKE '%" + Utilities.EscapeSpecialCharactersFilter(SearchString) + "%'" +
                " OR LOGINNAME LIKE '%" + Utilities.EscapeSpecialCharactersFilter(SearchString) + "%'" +
                " OR PERSONNELGROUPNAME LIKE '%" + Utilities.EscapeSpecialCharactersFilter(SearchString) + "%'" +
                " OR PERSONNELBARCODE LIKE '%" + Utilities.EscapeSpecialCharactersFilter(SearchString) + "%'" +
                " OR JOBROLESUMMARY LIKE '%" + Utilities.EscapeSpecialCharactersFilter(SearchString) + "%'" +
                " OR EMAILADDRESS LIKE '%" + Utilities.EscapeSpecialCharactersFilter(SearchString) + "%'" +
                " OR PHONENUMBER LIKE '%" + Utilities.EscapeSpecialCharactersFilter(SearchString) + "%'" +
                ")";

			// An ActiveFilter value not named here adds no status clause, which behaves like "All
			// Personnel".
			switch(personnelView.ActiveFilter)
			{
				case "Active Personnel":
					filter += " AND (PersonnelStatus = 'Active')";
					break;
				case "Inactive Personnel":
                    filter += " AND (PersonnelStatus <> 'Active')";
					break;
				case "All Personnel":
					break;
			}

			//add the grid's datasource's filter
            ((BindingSource)personnelView.Grid.GridView.DataSource).Filter = filter;

            // The row count is read after the filter is set, so the message reflects the filtered
            // grid.
            if (personnelView.Grid.GridView.Rows.Count == 0)
            {
                personnelView.ShowNoResultsMessage(true);
            }
            else
            {
                personnelView.ShowNoResultsMessage(false);
            }

			//resize the columns
            personnelView.Grid.FillColumnsEvenly();
		}

		
		#region Tree View

		/// <summary>
		/// Fill the tree view with a hierarchical view of the personnel groups in the table
		/// </summary>
		private static void fillTreeView()
		{
			// Set before the tree is filled so that selection changes raised while the nodes are
			// built do not start a list load each.
			treeViewLoading = true;
			//get the data
			PersonnelGroups _personnelGroups = new PersonnelGroups();
			// All groups are loaded so FillRecursiveTreeView can nest them by
			// ParentPersonnelGroup_ID under the root ID -1.
			_personnelGroups.LoadAll();
			System.Data.DataTable _courseGroups = _personnelGroups.DefaultView.Table;
			//fill the tree view
            personnelView.PersonnelTreeView.FillRecursiveTreeView(_courseGroups, null, -1,
				"ParentPersonnelGroup_ID", "PersonnelGroupID", "PersonnelGroupName");
			// Cleared only after the tree is complete, so later selection changes load normally.
			treeViewLoading = false;
		}

		/// <summary>
		/// Loads the personnel list for the given personnel group
		/// </summary>
		private static void filterPersonnelListByGroupID(int personnelGroupID)
		{
			// Returns at once during a tree rebuild; see treeViewLoading.
			if (treeViewLoading)
				return;
			// The finally block puts the default cursor back even when the query throws.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				//load personnel list
                loadByPersonnelGroupID(personnelGroupID);
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		#endregion

		#region Loading Data

		public void ReloadListView()
		{
		}

		public static void LoadPersonnelList(int personnelGroupID)
		{
			LoadPersonnelList(personnelGroupID, personnelView.PersonnelTreeView.SelectedGroupText);
		}

		/// <summary>
		/// Load the Personnel List
		/// </summary>
		public static void LoadPersonnelList(int personnelGroupID, string PersonnelGroupName)
		{
			// LoadPersonnelList and its callees set the cursor too; the finally below restores it
			// here regardless.
			Cursor.Current = Cursors.WaitCursor;

			// save the currently selected record
			int i = -1;
			// The index of the first selected row is kept so the same position can be reselected
			// after the reload.
			if (personnelView.Grid.GridView.SelectedRows.Count > 0)
			{
				i = personnelView.Grid.GridView.SelectedRows[0].Index;
			}

			try
			{
                // When another group is asked for while a non-root node is selected, the tree
                // selection is moved to it and this call returns without loading; with the root
                // selected the list loads directly for any ID.
                if (personnelGroupID != personnelView.PersonnelTreeView.SelectedGroupID && personnelView.PersonnelTreeView.SelectedGroupID != -1)
                {
                    personnelView.PersonnelTreeView.SelectedGroupID = personnelGroupID;
                    return;
                }
                
			    // Loads the rows and hands a new binding source to the grid; filterResults then
			    // narrows that source.
			    filterPersonnelListByGroupID(personnelGroupID);
			    personnelView.RightHeader.Text = PersonnelGroupName;
				
				// Must follow the load because the filter is set on the new BindingSource the grid
				// just received.
				filterResults();

				// The row is reselected only while the index still fits, e.g. index 4 after a
				// reload to 3 rows leaves nothing selected.
				if (i != -1)
				{
					if (personnelView.Grid.GridView.Rows.Count > i)
					{
                        personnelView.Grid.GridView.ClearSelection();
						personnelView.Grid.GridView.Rows[i].Selected = true;
					}
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Loads the personnel list by Personnel Group ID
		/// </summary>
		/// <param name="personnelGroupID"></param>
		private static void loadByPersonnelGroupID(int personnelGroupID)
		{
            // A new view each time, so no conditions from the previous group's query are carried
            // over.
            personnelDataView = new PersonnelDataViewWithSupv();
            //load from the database
            if (personnelGroupID == -1)
            {
                // -1 is the root node and loads every person without conditions.
                personnelDataView.LoadAll();
            }
            else
            {
                // First condition is the group itself; each child group is ORed on below.
                personnelDataView.Where.PERSONNELGROUPID.Value = personnelGroupID;
                personnelDataView.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                // For group 5 with IDs 7 and 9 returned here, the query becomes PERSONNELGROUPID =
                // 5 OR (PERSONNELGROUPID = 7) OR (PERSONNELGROUPID = 9).
                ArrayList childGroupIDs = PersonnelGroups.GetChildGroups(personnelGroupID);
                foreach (int childGroupID in childGroupIDs)
                {
                    // TearOff gives a further parameter on the same column, since the first one
                    // already holds the parent's ID.
                    personnelDataView.Query.AddConjunction(WhereParameter.Conj.Or);
                    personnelDataView.Query.OpenParenthesis();
                    WhereParameter parameter = personnelDataView.Where.TearOff.PERSONNELGROUPID;
                    parameter.Value = childGroupID;
                    parameter.Operator = WhereParameter.Operand.Equal;
                    personnelDataView.Query.CloseParenthesis();
                }
                // Only this branch needs an explicit query load; LoadAll above loads on its own.
                personnelDataView.Query.Load();
            }

            //convert to local time
            personnelDataView.ConvertUTCToLocalTime();

			//Restore the last sorted order
			try
			{
                // A saved sort naming a column the view does not have throws here.
                personnelDataView.Sort = sortExpression;
			}
			catch
			{
                // A sort that failed is cleared from both the view and the settings, so the same
                // failure is not repeated on the next load.
                personnelDataView.Sort = string.Empty;
				AppSettings.Default.SortExpressionPersonnel = string.Empty;
			}

			//set up the view.
			setBindingSource();

			//fill the datagrid
            personnelView.Grid.DataSource = bindingSource;
		}

		private static void setBindingSource()
		{
            // Binds to the view's DefaultView member so the grid follows its sort and the filter
            // set later.
            bindingSource = new BindingSource(personnelDataView, "DefaultView");
            currencyManager = (CurrencyManager)bindingSource.CurrencyManager;
		}

		/// <summary>
		/// Returns the manager of the latest load; callers should read it again after any reload.
		/// </summary>
		public static CurrencyManager CurrencyManager
		{
			get
			{
				return currencyManager;
			}
		}

		#endregion

        #region Add/Edit Listeners



		/// <summary>
		/// Set the listener that fires when the personnel form saves
		/// </summary>
		/// <param name="personnelForm"></param>
		public static void SetFormListener(PersonnelForm personnelForm)
		{
			// The handler attached here is an empty method.
			personnelForm.PersonnelSaved += new EventHandler(personnelForm_PersonnelSaved);
		}


        /// <summary>
        /// Updates the record in the datagrid.  If the record is filtered out, reload the query.
        /// </summary>
        /// <param name="PersonnelID"></param>
        public static void UpdateRowByDbKey(int PersonnelID, int GroupID)
        {
            //load the page
            PersonnelDataViewWithSupv personnelDataView = new PersonnelDataViewWithSupv();
            // Reads the one saved person through a separate local view, leaving the grid's shared
            // view untouched until values are copied.
            personnelDataView.Where.PERSONNELID.Value = PersonnelID;
            personnelDataView.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
            // When no row is found, the grid is left as it is.
            if (personnelDataView.Query.Load())
            {
                // Values come straight from the database, so the two date columns are still UTC
                // and are converted below.
                DataRow dr = personnelDataView.DefaultView.Table.Rows[0];//this one loaded

                //match values
                int rowPosition = -1;
                // Finds the person's row in the grid's current binding source; -1 means not shown,
                // for example because the search filters it out.
                if (personnelView.Grid.GridView.DataSource != null)
                {
                    rowPosition = ((BindingSource)personnelView.Grid.GridView.DataSource).Find("PERSONNELID", PersonnelID);
                }

                // When found, each column is copied into that row; the code relies on the grid's
                // source being the same object as bindingSource.
                if (rowPosition != -1)
                {
                    // Moving the position onto the row keeps the edits and the EndEdit below on
                    // the record being updated.
                    bindingSource.Position = rowPosition;
                    //set each column's value
                    foreach (DataColumn dc in dr.Table.Columns)
                    {
                        // Values are written only while the position is still on the target row.
                        if (bindingSource.Position == rowPosition)
                        {
                            //need convert to local time
                            if (dc.ColumnName == "DATECREATED" || dc.ColumnName == "DATEUPDATED")
                            {
                                ((DataRowView)((BindingSource)personnelView.Grid.GridView.DataSource)[rowPosition])[dc.ColumnName] = ((DateTime)dr[dc.ColumnName]).ToLocalTime();
                            }
                            else
                            {
                                ((DataRowView)((BindingSource)personnelView.Grid.GridView.DataSource)[rowPosition])[dc.ColumnName] = dr[dc.ColumnName];
                            }
                        }
                    }

                    ((BindingSource)personnelView.Grid.GridView.DataSource).EndEdit();
                }
                else
                {
                    // A person not in the grid makes the whole list reload for the given group.
                    LoadPersonnelList(GroupID);
                }
            }
        }

		private static void personnelForm_PersonnelSaved(object sender, EventArgs e)
		{
		}

		#endregion

		#region Import

		/// <summary>
		/// When the import process is completed, reset the grid.
		/// </summary>
		/// <param name="importForm"></param>
		public static void AddImportListener(ImportForm importForm)
		{
			// The listener is static, so it keeps working after the import form's own code has
			// finished with it.
			importForm.importProcess1.ImportCompleted += new EventHandler(importProcess1_ImportCompleted);
		}


		private static void importProcess1_ImportCompleted(object sender, EventArgs e)
		{
			// Imports may add groups, so the tree is rebuilt before everyone is loaded with -1.
			fillTreeView();
			// This sets the grid source directly and does not call filterResults or update the
			// header text.
			loadByPersonnelGroupID(-1);//-1 is the whole group.
		}

		#endregion

        /// <summary>
        /// Returns true only when the user chose Yes and DeletePersonnel completed; inactivation,
        /// cancel and every caught error return false.
        /// </summary>
        private bool confirmDeletePersonnel(Hashtable PersonnelToDelete)
        {
            string title = "Confirm delete";
            string header = "Are you sure you want to delete the selected Personnel record(s)?";
            DialogResult dr = DialogResult.No;

            // Count the number of transcript entries related to the Personnel
            int transcriptCount = Personnel.CountRelatedTranscriptEntries(PersonnelToDelete);
            // With related transcript entries, a three-way dialog offers delete, set inactive, or
            // cancel; with none, a plain yes/no question is asked.
            if (transcriptCount > 0)
            {
                string title2 = "Delete related records?";
                string header2 = "There are " + transcriptCount.ToString() + " transcript entries related to the selected Personnel record(s)."
                    + "  If you delete the selected Personnel record(s), all related Transcript entries will also be deleted." + Environment.NewLine + Environment.NewLine
                    + "Are you sure you want to delete the selected Personnel record(s) and all related Transcript entries?";

                using (ConfirmRecordDelete deleteForm = new ConfirmRecordDelete(KZDialogType.Warning))
                {
                    deleteForm.HeaderText = header2;
                    deleteForm.HeaderSummaryText = title2;
                    // The No result of this form is labelled as setting the personnel inactive
                    // instead of deleting them.
                    deleteForm.SetInactiveButtonText = "No, set the Personnel status to 'Inactive'.";
                    dr = deleteForm.ShowDialog();
                }
            }
            else
            {
                dr = MessageBoxYesNoQuestion.Show(header, title);
                // No from the plain question becomes Cancel so that it cancels rather than
                // reaching the inactivate case below.
                if (dr == DialogResult.No)
                    dr = DialogResult.Cancel;
            }

            try
            {
                // Yes deletes, No marks inactive, and any other result changes nothing.
                switch (dr)
                {
                    case DialogResult.Yes:
                        Personnel.DeletePersonnel(PersonnelToDelete);
                        return true;
                    case DialogResult.Cancel:
                        return false;
                    case DialogResult.No:
                        Personnel.SetPersonnelInactive(PersonnelToDelete);
                        return false;
                    default:
                        return false;
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
                return false;
            }
            catch (CannotRemoveLastSystemAdministratorException)
            {
                string deleteTitle = "Cannot delete or inactivate this user.";
                MessageBoxInformation.Show("You cannot delete or inactivate the last remaining system administrator.", deleteTitle);
                return false;
            }
            catch (AttemptToRemoveLoggedInUserException)
            {
                string deleteTitle = "Cannot delete or inactivate current user.";
                MessageBoxInformation.Show("You cannot delete or inactivate the account you are currently logged in with.", deleteTitle);
                return false;
            }
            finally
            {
                // Runs after the catch blocks too, so a Yes or No reloads the list even when the
                // BLL refused the change.
                if (dr == DialogResult.Yes || dr == DialogResult.No)
                {
                    LoadPersonnelList(personnelView.PersonnelTreeView.SelectedGroupID);
                }
            }
        }

        /// <summary>
        /// Gets a hashtable of all selected personnel in the datagrid.
        /// </summary>
        private Hashtable selectedPersonnelIDs
        {
            get
            {
                // Keyed and valued by PersonnelID, the shape the BLL delete and inactivate calls
                // receive.
                Hashtable tbl = new Hashtable();
                foreach (DataGridViewRow dr in personnelView.Grid.GridView.SelectedRows)
                {
                    int id = Convert.ToInt32(((DataRowView)dr.DataBoundItem).Row["PersonnelID"]);
                    // Hashtable.Add throws if the same ID is added twice.
                    tbl.Add(id, id);
                }
                return tbl;
            }
        }
    }
}
