/*
 * Connects the course catalog view, a category tree beside a course grid, to the business layer,
 * and keeps every piece of state in static fields. Because of that, the constructor must run
 * before any static member is called, since they all use courseCatalogView. Loading goes from
 * fillTreeView, which builds the tree, to LoadCourseCatalogList. That method calls
 * filterByCategoryID, which queries courses, sorts them and binds them through a new
 * BindingSource, and then filterResults, which narrows that binding by search text and status.
 * Deletes pass through a chain of confirmation dialogs that may delete courses, inactivate them or
 * do nothing, and then drop the affected rows from the binding. The grid's sort order is kept in
 * application settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TelreRo.TrainingManager.Forms;
using TelreRo.Common.Forms;
using TelreRo.Common.Presenters;
using System.Collections;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Presenters
{
  class CourseCatalogPresenter
  {

    #region Constructor
    /// <summary>
    /// Courses loaded for the current category; replaced by every call to filterByCategoryID.
    /// </summary>
    static BLL.CourseGridView courses;
    static UserControls.CourseCatalogView courseCatalogView;
    /// <summary>
    /// Binding that sits between courses and the grid; recreated on each load, so any filter must
    /// be applied again afterwards.
    /// </summary>
    static BindingSource bindingSource;
    static CurrencyManager currencyManager;
    /// <summary>
    /// True while fillTreeView rebuilds the tree, so that selection changes raised during the
    /// rebuild do not reload the grid.
    /// </summary>
    static bool treeViewLoading;
    /// <summary>
    /// Sort expression applied after each load and written back to settings whenever the user
    /// sorts.
    /// </summary>
    static string sortExpression;

    public CourseCatalogPresenter()
    {
      courseCatalogView = Program.MainView.CourseCatalogView;

      // Grid settings are applied before SetColumns, which builds the columns from them.
      courseCatalogView.Grid.GridID = 0;
      courseCatalogView.Grid.GridItemType = "Course";
      courseCatalogView.Grid.RecordType = "CoursesView";
      courseCatalogView.Grid.SetColumns();

      courseCatalogView.SelectedCourseCategoryChanged += new EventHandler(CourseCatalogView_SelectedCourseCategoryChanged);
      courseCatalogView.CourseCatalogRowCountChanged += new EventHandler(CourseCatalogView_CourseRowCountChanged);
      courseCatalogView.DeleteCourseClicked += courseCatalogView_DeleteCourseClicked;
      courseCatalogView.Grid.DeleteItemClicked += courseCatalogView_DeleteCourseClicked;
      courseCatalogView.ExportCoursesClicked += courseCatalogView_ExportCoursesClicked;
      courseCatalogView.CourseTreeView.NewCourseCategoryClicked += courseCatalogView_NewCourseCategoryClicked;
      courseCatalogView.CourseTreeView.EditCourseCategoryClicked += courseCatalogView_EditCourseCategoryClicked;
      courseCatalogView.CourseTreeView.DeleteCourseCategoryClicked += courseCatalogView_DeleteCourseCategoryClicked;
      courseCatalogView.Grid.BeginSearchRequested += Grid_BeginSearchRequested;
      courseCatalogView.NewFilterSelected += courseCatalogView_NewFilterSelected;
      courseCatalogView.CourseTreeView.LabelEdited += new EventHandler(CourseTreeView_LabelEdited);
      courseCatalogView.Grid.GridView.Sorted += new EventHandler(GridView_Sorted);
      courseCatalogView.RefreshClicked += new EventHandler(courseCatalogView_RefreshClicked);

      // Restored before the first load so that filterByCategoryID can apply the saved order.
      sortExpression = Common.AppSettings.Default.SortExpressionCourses;

      // The tree must be filled and a node selected before the first load, because
      // LoadCourseCatalogList reads the tree's selected group.
      fillTreeView();
      courseCatalogView.CourseTreeView.SelectFirstNode();
      LoadCourseCatalogList(courseCatalogView.CourseTreeView.SelectedGroupID);
    }

    /// <summary>
    /// After an import, the tree is rebuilt and -1 is passed. Unless the tree already shows the top
    /// level, LoadCourseCatalogList then moves the selection to -1 and returns without loading.
    /// </summary>
    private static void importProcess1_ImportCompleted(object sender, EventArgs e)
    {
      fillTreeView();
      LoadCourseCatalogList(-1);
    }

    /// <summary>
    /// Reads the sort that the grid's sort left on courses and stores it, so that later loads and
    /// settings reuse it.
    /// </summary>
    private void GridView_Sorted(object sender, EventArgs e)
    {
      if (courses != null)
      {
        sortExpression = courses.Sort;
        Common.AppSettings.Default.SortExpressionCourses = sortExpression;
      }
    }
    private void courseCatalogView_NewFilterSelected(object sender, EventArgs e)
    {
      filterResults();
    }

    private void Grid_BeginSearchRequested(object sender, EventArgs e)
    {
      courseCatalogView.SearchBox.Focus();
    }

    /// <summary>
    /// The ID -1 is the top-level node and is refused. An empty category needs one confirmation. A
    /// category that holds courses is deleted only if confirmDeleteCourses returns true, which
    /// happens only when the user agrees to delete those courses. Choosing inactivation returns
    /// false, so the category is kept.
    /// </summary>
    private void courseCatalogView_DeleteCourseCategoryClicked(object sender, EventArgs e)
    {
      if (courseCatalogView.SelectedCategoryID == -1)
      {
        MessageBoxInformation.Show("The top-level category cannot be deleted.", "Cannot delete");
        return;
      }

      Hashtable coursesInCategory;

      try
      {
        Cursor.Current = Cursors.WaitCursor;

        // The wait cursor is reset in finally, so it is restored even if the lookup throws.
        coursesInCategory = Courses.GetChildCourses(courseCatalogView.SelectedCategoryID, true);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }

      if (coursesInCategory.Count == 0)
      {
        if (MessageBoxYesNoQuestion.Show("Are you sure you want to delete the selected course category?", "Confirm delete") == DialogResult.Yes)
        {
          DeleteCourseCategory(courseCatalogView.SelectedCategoryID);
        }
      }
      else
      {
        if (confirmDeleteCourses(coursesInCategory))
        {
          DeleteCourseCategory(courseCatalogView.SelectedCategoryID);
        }
      }
    }

    /// <summary>
    /// Deletes the CourseCategory that is passed in
    /// </summary>
    private static void DeleteCourseCategory(int CategoryID)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        CourseCategory courseCategory = new CourseCategory();

        courseCategory.LoadByPrimaryKey(CategoryID);
        if (courseCategory.RowCount > 0)
        {
          courseCategory.MarkAsDeleted();
          try
          {
            courseCategory.Save();
          }
          catch (TrainingRecordAccessDeniedException)
          {
            Authorization.DisplayAccessDeniedMessage();
            return;
          }
        }

        courseCatalogView.CourseTreeView.RemoveByNodeName(courseCatalogView.SelectedCategoryID.ToString());
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    public static int SelectedCourseCategoryID
    {
      get { return courseCatalogView.SelectedCategoryID; }
    }

    /// <summary>
    /// The event args are cast to NodeLabelEditEventArgs, and the node's Tag holds the category ID.
    /// Label is null when the edit produced no new text, and then nothing is saved. Setting
    /// CancelEdit restores the old label, both for the top-level node and when a save is denied.
    /// </summary>
    void CourseTreeView_LabelEdited(object sender, EventArgs e)
    {
      try
      {
        if (courseCatalogView.SelectedCategoryID == -1)
        {
          MessageBoxInformation.Show("The top-level category cannot be renamed.", "Cannot rename");
          ((System.Windows.Forms.NodeLabelEditEventArgs)e).CancelEdit = true;
          return;
        }

        if (((System.Windows.Forms.NodeLabelEditEventArgs)e).Label != null)
        {
          CourseCategory courseCategory = new CourseCategory();
          courseCategory.LoadByPrimaryKey(Convert.ToInt32(((System.Windows.Forms.NodeLabelEditEventArgs)e).Node.Tag));
          if (courseCategory.RowCount > 0)
          {
            courseCategory.CourseCategoryName = ((System.Windows.Forms.NodeLabelEditEventArgs)e).Label;


            courseCategory.Save();
          }
          else
          {
            // If the category is not in the database, its node is removed so the tree no longer
            // shows a category that is missing there.
            string CategoryNotFoundMessageboxCaption = "Category not found";
            MessageBoxInformation.Show("The course category could not be found. It may have been deleted by another user.", CategoryNotFoundMessageboxCaption);
            ((System.Windows.Forms.NodeLabelEditEventArgs)e).Node.Remove();
          }
        }
      }
      catch (TrainingRecordAccessDeniedException)
      {
        ((System.Windows.Forms.NodeLabelEditEventArgs)e).CancelEdit = true;
        Authorization.DisplayAccessDeniedMessage();
      }
    }
    /// <summary>
    /// The top-level node has no row to edit, so the method returns without a message. The form
    /// starts with the current name and parent, and both are saved back on OK.
    /// </summary>
    private void courseCatalogView_EditCourseCategoryClicked(object sender, EventArgs e)
    {
      if (courseCatalogView.SelectedCategoryID == -1)
      {
        return;
      }
      CourseCategoryForm courseCategoryForm = new CourseCategoryForm();
      BLL.CourseCategory courseCategory = new CourseCategory();
      courseCategory.LoadByPrimaryKey(courseCatalogView.SelectedCategoryID);
      courseCategoryForm.CourseCategoryText = courseCategory.CourseCategoryName;
      courseCategoryForm.ParentCourseCategoryID = courseCategory.ParentCourseCategory_ID;

      if (courseCategoryForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        courseCategory.CourseCategoryName = courseCategoryForm.CourseCategoryText;
        courseCategory.ParentCourseCategory_ID = courseCategoryForm.ParentCourseCategoryID;
        try
        {
          courseCategory.Save();
        }
        catch (TrainingRecordAccessDeniedException)
        {
          Authorization.DisplayAccessDeniedMessage();
          return;
        }
        catch (RecursiveCourseCategoryException)
        {
          MessageBoxInformation.Show("The parent category cannot be a child of the selected category.  Please select a parent category higher in the tree.", "Invalid parent category");
          return;
        }
        // The tree is rebuilt so the node appears under its new parent, then selected again by
        // name, since nodes are named by category ID.
        fillTreeView();
        courseCatalogView.CourseTreeView.SelectByNodeName(courseCategory.CourseCategoryID.ToString());
      }
    }

    void courseCatalogView_NewCourseCategoryClicked(object sender, EventArgs e)
    {
      CourseCategoryForm courseCategoryForm = new CourseCategoryForm();
      // The new category starts under whichever group is selected.
      courseCategoryForm.ParentCourseCategoryID = courseCatalogView.CourseTreeView.SelectedGroupID;

      if (courseCategoryForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        AddCourseCategory(courseCategoryForm);
      }
    }

    /// <summary>
    /// Returns the new category's ID, or -1 if the save is denied. On success the tree is rebuilt
    /// and the new node is selected.
    /// </summary>
    public static int AddCourseCategory(CourseCategoryForm categoryForm)
    {
      BLL.CourseCategory courseCategory = new CourseCategory();
      courseCategory.AddNew();
      courseCategory.CourseCategoryName = categoryForm.CourseCategoryText;
      courseCategory.ParentCourseCategory_ID = categoryForm.ParentCourseCategoryID;
      try
      {
        courseCategory.Save();
      }
      catch (TrainingRecordAccessDeniedException)
      {
        Authorization.DisplayAccessDeniedMessage();
        return -1;
      }
      fillTreeView();
      courseCatalogView.CourseTreeView.SelectByNodeName(courseCategory.CourseCategoryID.ToString());

      return courseCategory.CourseCategoryID;
    }

    /// <summary>
    /// Tree nodes are named by the category ID in text form.
    /// </summary>
    public static void SelectTreeViewNodeByName(int categoryID)
    {
      string nodeName = categoryID.ToString();
      courseCatalogView.CourseTreeView.SelectByNodeName(nodeName);
    }

    private void courseCatalogView_ExportCoursesClicked(object sender, EventArgs e)
    {
      new ExportDataPresenter(new BLL.ExportDataSource(TelreRo.Common.DAL.TelreRoDatabase.ConnectionString, null)).OpenForm("Courses");
    }

    private void courseCatalogView_DeleteCourseClicked(object sender, EventArgs e)
    {
      // Passes the IDs of the selected grid rows through the same confirmation chain used for
      // deleting a category.
      confirmDeleteCourses(selectedCourseIDs);
    }

    private void CourseCatalogView_CourseRowCountChanged(object sender, EventArgs e)
    {
      // The sender carries the new row count rather than a control.
      Program.MainView.SetCurrentRowCount(Convert.ToInt32(sender));
    }

    private void courseCatalogView_RefreshClicked(object sender, EventArgs e)
    {
      LoadCourseCatalogList(courseCatalogView.CourseTreeView.SelectedGroupID);
    }

    /// <summary>
    /// The header is updated even while the tree is loading. Only the reload is suppressed, and the
    /// sender carries the newly selected category ID.
    /// </summary>
    private void CourseCatalogView_SelectedCourseCategoryChanged(object sender, EventArgs e)
    {
      courseCatalogView.RightHeader.Text = courseCatalogView.CourseTreeView.SelectedGroupText;

      if (treeViewLoading)
      {
        return;
      }

      LoadCourseCatalogList(Convert.ToInt32(sender));
    }

    /// <summary>
    /// Remembers the index of the first selected row so the selection can be restored after
    /// reloading. If the requested category differs from the tree's selection and the tree is not
    /// at the top level, the tree selection is changed and the method returns without loading. For
    /// example, a request for 5 while 3 is selected only selects 5. A request for 5 while -1 is
    /// selected loads all courses, because the load always uses the tree's selected group.
    /// </summary>
    public static void LoadCourseCatalogList(int courseCategory)
    {
      Cursor.Current = Cursors.WaitCursor;
      int selectedRowIndex = -1;
      if (courseCatalogView.Grid.GridView.SelectedRows.Count > 0)
      {
        selectedRowIndex = courseCatalogView.Grid.GridView.SelectedRows[0].Index;
      }

      try
      {
        if (courseCategory != courseCatalogView.CourseTreeView.SelectedGroupID && courseCatalogView.CourseTreeView.SelectedGroupID != -1)
        {
          courseCatalogView.CourseTreeView.SelectedGroupID = courseCategory;
          return;
        }

        // The filter must follow the load, because filterByCategoryID binds a new BindingSource
        // that has no filter.
        filterByCategoryID(courseCatalogView.CourseTreeView.SelectedGroupID);

        filterResults();

        // The old index is selected again only if the reloaded list is long enough to contain it.
        if (selectedRowIndex != -1 && courseCatalogView.Grid.GridView.Rows.Count > selectedRowIndex)
        {
          courseCatalogView.Grid.GridView.ClearSelection();
          courseCatalogView.Grid.GridView.Rows[selectedRowIndex].Selected = true;
        }
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Fill the course catalog without filtering using Courses.CourseCategory for recursion (which is slow)
    /// </summary>
    private static void filterByCategoryID(int courseCategory)
    {
      courses = new BLL.CourseGridView();

      if (courseCategory == -1)
      {
        courses.LoadAll();
      }
      else
      {
        if (courses == null)
        {
          courses = new BLL.CourseGridView();
        }

        courses.Where.COURSECATEGORY_ID.Value = courseCategory;
        courses.Where.COURSECATEGORY_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;

        // add child categories
        ArrayList childCategories = BLL.CourseCategory.GetChildCategories(courseCategory);
        foreach (int childCategoryID in childCategories)
        {
          courses.Query.AddConjunction(MyGeneration.dOOdads.WhereParameter.Conj.Or);
          courses.Query.OpenParenthesis();

          MyGeneration.dOOdads.WhereParameter variable = courses.Where.TearOff.COURSECATEGORY_ID;
          variable.Value = childCategoryID;
          variable.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
          courses.Query.CloseParenthesis();
        }

        courses.Query.Load();
      }

      // Times are converted to local time after loading, and UpdateRowByDbKey does the same for
      // the date columns it copies.
      courses.ConvertUTCToLocalTime();

      // If the stored sort no longer applies to the loaded data, it is cleared both here and in
      // settings, so the same failure does not repeat on every load.
      try { courses.Sort = sortExpression; }
      catch
      {
        sortExpression = string.Empty;
        Common.AppSettings.Default.SortExpressionCourses = string.Empty;
      }
      setBindingSource();
      courseCatalogView.Grid.DataSource = bindingSource;
    }

    private static void fillTreeView()
    {
      // The flag is cleared only after the fill, and is not reset if the fill throws.
      treeViewLoading = true;
      BLL.CourseCategory courseCategories = new CourseCategory();

      courseCategories.LoadAll();

      System.Data.DataTable categoriesTable = courseCategories.DefaultView.Table;

      // Builds the tree from the flat category table, starting at root -1 and using the parent, ID
      // and name columns.
      courseCatalogView.CourseTreeView.FillRecursiveTreeView
        (categoriesTable,
        null,
        -1,
        "ParentCourseCategory_ID",
        "CourseCategoryID",
        "CourseCategoryName");

      treeViewLoading = false;
    }
    /// <summary>
    /// The search text is ignored when the box is empty or holds its placeholder text. The search
    /// is escaped and matched anywhere in the title or course number. The active filter may add a
    /// status condition. For example, "abc" with "Active Courses" gives (COURSETITLE LIKE '%abc%'
    /// OR CourseNumber LIKE '%abc%') AND (Status_ID = 15). The "All Courses" filter, or any other
    /// value, adds no condition.
    /// </summary>
    private static void filterResults()
    {
      string searchText = string.Empty;

      if (courseCatalogView.SearchBox.Text.Length > 0
        && courseCatalogView.SearchBox.Text.Trim() != courseCatalogView.SearchBox.DefaultText.Trim())
      {
        searchText = courseCatalogView.SearchBox.Text.Trim();
      }

      string filterExpression = "(COURSETITLE LIKE '%" + Common.Utilities.EscapeSpecialCharactersFilter(searchText)
        + "%' OR CourseNumber LIKE '%" + Common.Utilities.EscapeSpecialCharactersFilter(searchText) + "%')";

      switch (courseCatalogView.ActiveFilter)
      {
        case "Active Courses":
          filterExpression = filterExpression + " AND (Status_ID = 15)";
          break;
        case "Inactive Courses":
          filterExpression = filterExpression + " AND (Status_ID = 16)";
          break;
        case "All Courses":
          break;
      }

      ((BindingSource)courseCatalogView.Grid.GridView.DataSource).Filter = filterExpression;

      // The no-results message depends on the rows left after filtering, not on how many were
      // loaded.
      if (courseCatalogView.Grid.GridView.Rows.Count == 0)
      {
        courseCatalogView.ShowNoResultsMessage(true);
      }
      else
      {
        courseCatalogView.ShowNoResultsMessage(false);
      }
      courseCatalogView.Grid.FillColumnsEvenly();
    }

    /// <summary>
    /// Reloads one course by ID. If no row comes back, nothing changes. If the course is not in the
    /// current binding, because Find returned -1 or the grid has no source, the whole category list
    /// is reloaded. Otherwise each column of the fresh row is copied into the bound row, so the
    /// grid updates without a full reload.
    /// </summary>
    public static void UpdateRowByDbKey(int CourseID, int CategoryID)
    {
      BLL.CourseGridView courses = new BLL.CourseGridView();
      courses.Where.COURSEID.Value = CourseID;
      courses.Where.COURSEID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
      if (courses.Query.Load())
      {
        System.Data.DataRow drSource = courses.DefaultView.Table.Rows[0];
        int rowIndex = courseCatalogView.Grid.GridView.DataSource == null ? -1 : ((BindingSource)courseCatalogView.Grid.GridView.DataSource).Find("COURSEID", CourseID);

        if (rowIndex == -1)
        {
          CourseCatalogPresenter.LoadCourseCatalogList(CategoryID);
        }
        else
        {
          bindingSource.Position = rowIndex;

          foreach (System.Data.DataColumn column in drSource.Table.Columns)
          {
            if (bindingSource.Position == rowIndex)
            {
              // These two columns are converted to local time to match the values produced by
              // ConvertUTCToLocalTime.
              if (column.ColumnName == "DATECREATED" || column.ColumnName == "DATEUPDATED")
              {
                ((DataRowView)((BindingSource)courseCatalogView.Grid.GridView.DataSource)[rowIndex])[column.ColumnName] = ((DateTime)drSource[column.ColumnName]).ToLocalTime();
              }
              else
              {
                ((DataRowView)((BindingSource)courseCatalogView.Grid.GridView.DataSource)[rowIndex])[column.ColumnName] = drSource[column.ColumnName];
              }
            }
          }
          ((BindingSource)courseCatalogView.Grid.GridView.DataSource).EndEdit();
        }
      }
    }

    /// <summary>
    /// Returns true only when the courses are deleted. When there are related transcript entries,
    /// the warning dialog can return Yes, No or Cancel. Without them, the simple question's No is
    /// mapped to Cancel, so the inactivation path is reached only through the warning dialog. An
    /// access-denied error in any branch shows a message and returns false.
    /// </summary>
    private bool confirmDeleteCourses(Hashtable CoursesToDelete)
    {
      DialogResult answer = DialogResult.No;

      int CountOfTranscriptEntriesToBeDeleted;

      try
      {
        Cursor.Current = Cursors.WaitCursor;
        CountOfTranscriptEntriesToBeDeleted = Courses.CountRelatedTranscriptEntries(CoursesToDelete);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }

      if (CountOfTranscriptEntriesToBeDeleted > 0)
      {
        string deleteDialogSummaryText = "Delete related records?";
        string deleteDialogHeaderText = "There are " + CountOfTranscriptEntriesToBeDeleted.ToString()
          + " transcript entries related to the selected master Course record(s).  If you delete the selected master Course record(s), all related Class Sessions and Transcript entries will also be deleted."
          + Environment.NewLine + Environment.NewLine + "Are you sure you want to delete the selected Course record(s) and all related Class Sessions and Transcript entries?";

        using (ConfirmRecordDelete f = new ConfirmRecordDelete(KZDialogType.Warning))
        {
          f.HeaderText = deleteDialogHeaderText;
          f.HeaderSummaryText = deleteDialogSummaryText;

          answer = f.ShowDialog();
        }
      }
      else
      {
        answer = MessageBoxYesNoQuestion.Show("Are you sure you want to delete the selected course(s)?", "Confirm delete");

        if (answer == DialogResult.No)
        {
          answer = DialogResult.Cancel;
        }
      }

      try
      {
        switch (answer)
        {
          case System.Windows.Forms.DialogResult.Yes:
            if (doubleConfirmDeleteCourses(CoursesToDelete.Count, CountOfTranscriptEntriesToBeDeleted))
            {
              Courses.DeleteCourses(CoursesToDelete);
              removeRows(CoursesToDelete);
              return true;
            }
            return false;
          case System.Windows.Forms.DialogResult.Cancel:
            return false;
          // Inactivation removes the rows from the grid but returns false, so a category delete
          // that calls this method does not go ahead.
          case DialogResult.No:
            if (confirmInactivateCourses(CoursesToDelete))
            {
              Courses.SetCoursesInactive(CoursesToDelete);
              removeRows(CoursesToDelete);
            }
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
    }

    /// <summary>
    /// Copies the list into an ArrayList first, because removing items from the binding source
    /// while enumerating its own list would change the collection being enumerated.
    /// </summary>
    private void removeRows(Hashtable courseIDs)
    {
      foreach (DataRowView row in new ArrayList(bindingSource.List))
      {
        if (courseIDs.ContainsKey(Convert.ToInt32(row["CourseID"]))) bindingSource.Remove(row);
      }
    }

    /// <summary>
    /// A second confirmation is asked only when both counts are non-zero. For example, 3 courses
    /// with 12 entries asks about deleting 3 Courses and 12 Transcript entries, while 3 courses
    /// with 0 entries returns true at once.
    /// </summary>
    private bool doubleConfirmDeleteCourses(int CountOfCoursesToDelete, int CountOfTranscriptEntriesToDelete)
    {
      if (CountOfCoursesToDelete == 0)
      {
        return true;
      }
      if (CountOfTranscriptEntriesToDelete == 0)
      {
        return true;
      }

      string caption = "Delete all related records?";
      return MessageBoxYesNoQuestion.Show("You have chosen to delete " + CountOfCoursesToDelete.ToString()
        + " Courses and " + CountOfTranscriptEntriesToDelete.ToString() + " Transcript entries. " + Environment.NewLine + Environment.NewLine
        + "Are you sure you want to delete these records?"
        , caption) == System.Windows.Forms.DialogResult.Yes;
    }
    /// <summary>
    /// Returns true without asking when there are no courses or no related assignments. The early
    /// returns inside try still pass through finally, which resets the cursor.
    /// </summary>
    private bool confirmInactivateCourses(Hashtable CoursesToInactivate)
    {
      int countOfAssignments;

      try
      {
        Cursor.Current = Cursors.WaitCursor;
        if (CoursesToInactivate.Count == 0)
        {
          return true;
        }

        countOfAssignments = Courses.CountRelatedAssignmentEntries(CoursesToInactivate);
        if (countOfAssignments == 0)
        {
          return true;
        }
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }

      string caption = "Delete all related assignments for the selected course(s)?";
      return MessageBoxYesNoQuestion.Show("You have chosen to inactivate " + CoursesToInactivate.Count.ToString()
        + " Course(s). The related Assignments will be deleted. There are currently " + countOfAssignments.ToString()
        + " Assignments which will be deleted. " + Environment.NewLine + Environment.NewLine
        + "Are you sure you want to Inactivate the course(s) and delete the related Assignments?"
        , caption) == System.Windows.Forms.DialogResult.Yes;
    }

    /// <summary>
    /// Returns a list of course IDs that are currently selected
    /// </summary>
    private Hashtable selectedCourseIDs
    {
      get
      {
        Hashtable selectedCourseIDTable = new Hashtable();

        foreach (DataGridViewRow oneRow in courseCatalogView.Grid.GridView.SelectedRows)
        {
          int courseID = Convert.ToInt32((((DataRowView)oneRow.DataBoundItem).Row)["CourseID"]);
          selectedCourseIDTable.Add(courseID, courseID);
        }

        return selectedCourseIDTable;
      }
    }

    /// <summary>
    /// Binds to the DefaultView member of courses and keeps its CurrencyManager, which the
    /// CurrencyManager property exposes.
    /// </summary>
    private static void setBindingSource()
    {

      bindingSource = new BindingSource(courses, "DefaultView");

      currencyManager = (CurrencyManager)bindingSource.CurrencyManager;
    }

    public static CurrencyManager CurrencyManager
    {
      get { return currencyManager; }
    }

    /// <summary>
    /// Subscribes to the import's completion so the tree and grid reload after it finishes.
    /// </summary>
    public static void AddImportListener(ImportForm importForm)
    {
      importForm.importProcess1.ImportCompleted += new EventHandler(importProcess1_ImportCompleted);
    }

    #endregion


  }
}
