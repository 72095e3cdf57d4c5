/*
 * A dialog for choosing which personnel to enroll in a course session. It loads all personnel into
 * a sorted view shown in the left grid and clones that table's schema to back the right grid of
 * students to enroll. Moving a student either way copies its fields into a new row on the other
 * side and deletes or removes the source row. The search box and the inactive checkbox rebuild the
 * left view's row filter. Menu items query active personnel who have the course required, narrow
 * them by due date or overdue status, and move the matches across. Callers set CourseID, Capacity
 * and the title labels, and each move rechecks overbooking from the capacity label.
 */
using System;
using System.Data;
using MyGeneration.dOOdads;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.UserControls;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Reports;

namespace TelreRo.TrainingManager.Forms
{
    public partial class SelectStudents : TwoPanelFormBase
    {
        #region members
        /// <summary>
        /// Sorted view over the full personnel table, to which the left grid's GridView is bound.
        /// Rows moved to the enroll list are deleted from its underlying table, and removed
        /// students are added back to that same table.
        /// </summary>
        private DataView allStudents;

        /// <summary>
        /// Students chosen for enrollment. configureDatabinding creates it as a schema-only Clone
        /// of the personnel table, so it has the same columns, including the computed PersonnelName
        /// and SortColumn, but starts with no rows.
        /// </summary>
        private DataTable studentsToEnroll;
        /// <summary>
        /// Course whose required-course records the menu handlers query. It is read only when a
        /// menu item is clicked, so callers may set it after construction.
        /// </summary>
        private int courseID;
        #endregion

        #region Constructor
        /// <summary>
        /// Data binding runs inside the constructor, so the personnel query executes as soon as the
        /// form is created, before callers have set CourseID or Capacity.
        /// </summary>
        public SelectStudents()
        {
            InitializeComponent();
            configureDatabinding();

            //Setup the events
            gridBaseSelectedStudents.ItemClicked += new EventHandler(gridBase1_ItemClicked);
            // Clicking an item moves it to the other grid: the left grid's handler adds the
            // student and the right grid's handler removes it.
            gridBaseStudents.ItemClicked += new EventHandler(gridBaseStudents_ItemClicked);

            //Don't need default context menu
            gridBaseSelectedStudents.IncludeDefaultContextMenu = false;
            // Switched off here after InitializeComponent had set it to true for both grids.
            gridBaseStudents.IncludeDefaultContextMenu = false;

            //Keep the selected students count up to date.
            gridBaseSelectedStudents.RowCountChanged += new EventHandler(gridBaseSelectedStudents_RowCountChanged);

            // Suggested Personnel Events
            this.kryptonContextMenuItemAllOverdue.Click += new EventHandler(kryptonContextMenuItemAllOverdue_Click);
            // All four items run the same required-course query and differ only in the filter
            // applied before the matches are moved across.
            this.kryptonContextMenuItemAllAssigned.Click += new EventHandler(kryptonContextMenuItemAllAssigned_Click);
            this.kryptonContextMenuItemDueIn30Days.Click += new EventHandler(kryptonContextMenuItemDueIn30Days_Click);
            this.kryptonContextMenuItemDueIn60Days.Click += new EventHandler(kryptonContextMenuItemDueIn60Days_Click);

        }
        #endregion



        #region Database Bindings
        /// <summary>
        /// Loads personnel, derives the display and sort columns, and binds both grids. The enroll
        /// table is cloned from the loaded table so both share one schema, which lets rows be
        /// copied between them field by field.
        /// </summary>
        private void configureDatabinding()
        {
            //create object to query data
            PersonnelDataView personnelData = new PersonnelDataView();

            //columns to show
            personnelData.Query.AddResultColumn("PERSONNELID");
            personnelData.Query.AddResultColumn("DISPLAYNAME");
            personnelData.Query.AddResultColumn("PERSONNELGROUPNAME");
            personnelData.Query.AddResultColumn("JOBROLESUMMARY");
            personnelData.Query.AddResultColumn("FIRSTNAME");
            personnelData.Query.AddResultColumn("LASTNAME");
            personnelData.Query.AddResultColumn("LOGINNAME");
            personnelData.Query.AddResultColumn("PERSONNELBARCODE");
            personnelData.Query.AddResultColumn("PERSONNELSTATUSID");
            personnelData.Query.Load();
            // Must run before the Sort on the next line, because that Sort names SortColumn and
            // PersonnelName, which exist only after this call adds them.
            addStatusAndSortColumn(personnelData.DefaultView.Table, "PERSONNELSTATUSID");
            personnelData.DefaultView.Sort = "SortColumn, PersonnelName";
            this.AllStudentsDataTable = personnelData.DefaultView;
            // Clone copies columns, including expression columns, but no rows. The property setter
            // then binds the right grid to it and sorts its default view.
            this.StudentsToEnrollDataTable = personnelData.DefaultView.Table.Clone();


            //Setup Grids
            //Load up the grid
            gridBaseStudents.GridView.Columns.Add("PersonnelName", "Display Name");
            gridBaseStudents.GridView.Columns.Add("PERSONNELGROUPNAME", "Group");
            gridBaseStudents.GridView.Columns.Add("PersonnelID", "PersonnelID");
            gridBaseStudents.GridView.Columns.Add("JOBROLESUMMARY", "Job Roles");

            // Columns added only by name and header are unbound, so each DataPropertyName links a
            // column to a table column. The hidden PersonnelID column at index 2 is given none.
            gridBaseStudents.GridView.Columns[0].DataPropertyName = "PersonnelName";
            gridBaseStudents.GridView.Columns[1].DataPropertyName = "PERSONNELGROUPNAME";
            gridBaseStudents.GridView.Columns[2].Visible = false;
            gridBaseStudents.GridView.Columns[3].DataPropertyName = "JOBROLESUMMARY";
            gridBaseStudents.GridView.DataSource = AllStudentsDataTable;

            gridBaseStudents.GridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);

            gridBaseSelectedStudents.GridView.Columns.Add("PersonnelName", "Display Name");
            gridBaseSelectedStudents.GridView.Columns.Add("PERSONNELGROUPNAME", "Group");
            gridBaseSelectedStudents.GridView.Columns.Add("PersonnelID", "PersonnelID");
            gridBaseSelectedStudents.GridView.Columns.Add("PERSONNELJOBROLES", "Job Roles");

            gridBaseSelectedStudents.GridView.Columns[0].DataPropertyName = "PersonnelName";
            gridBaseSelectedStudents.GridView.Columns[1].DataPropertyName = "PERSONNELGROUPNAME";
            gridBaseSelectedStudents.GridView.Columns[2].Visible = false;
            gridBaseSelectedStudents.GridView.Columns[3].DataPropertyName = "PERSONNELJOBROLES";
            gridBaseSelectedStudents.GridView.DataSource = StudentsToEnrollDataTable;

            // Applies the first filter. The checkbox starts unchecked, so inactive personnel are
            // hidden from the start.
            filterResults();
        }

        /// <summary>
        /// Adds two columns to the PersonnelData view table.
        /// </summary>
        private static void addStatusAndSortColumn(DataTable PersonnelData, string StatusColumName)
        {
            //Add Individual Status
            if (PersonnelData.Columns.Contains("PersonnelName") == false)
            {
                DataColumn specializationStatus = new DataColumn();

                specializationStatus.ColumnName = "PersonnelName";

                // {0} is the first name and {1} the last name, so names read last name first.
                // IsNull turns a missing part into an empty string, so first "Ann" and last "Lee"
                // give "Lee, Ann", and a missing first name gives "Lee, ".
                string strActiveCalcColumn = string.Format("{1}+', '+{0}",
                     "IsNull(FIRSTNAME, '')",
                     "IsNull(LASTNAME, '')");

                string strInActiveCalcColumn = string.Format("'[Inactive] '+{1}+', '+{0}",
                    "IsNull(FIRSTNAME, '')",
                    "IsNull(LASTNAME, '')");

                // Rows whose status column equals 6 get the "[Inactive] " prefix, for example
                // "[Inactive] Lee, Ann". filterResults matches exactly this prefix to hide those
                // rows.
                specializationStatus.Expression = "iif(" + StatusColumName + " = " +
                    "6" + "," +
                    strInActiveCalcColumn + "," +
                    strActiveCalcColumn + ")";
                PersonnelData.Columns.Add(specializationStatus);
            }

            //Add sortable colmn
            if (PersonnelData.Columns.Contains("SortColumn") == false)
            {
                DataColumn specializationStatus = new DataColumn();

                specializationStatus.ColumnName = "SortColumn";

                // A missing or negative PERSONNELID ranks 0, status 5 ranks 2, and any other
                // status ranks 3. Under the ascending sort "SortColumn, PersonnelName", those
                // groups appear in that order, each sorted by name.
                specializationStatus.Expression =
                    "iif(IsNull([PERSONNELID],-1) < 0," +
                    "0, " +
                    "iif(" + StatusColumName + " = " + "5" +
                    ", 2, 3))";
                PersonnelData.Columns.Add(specializationStatus);
            }
        }

        private void checkBookingStatus()
        {
            // -1 is the value the Capacity property maps to and from "Not Specified".
            if (Capacity == -1)
            {
                // Not Specified, unlimited availability, no overbooking
                labelOverbooked.Visible = false;
                return;
            }
            // Compares against the rows in the right grid. With a capacity of 10, an eleventh
            // selected student shows the warning, and removing one hides it again.
            labelOverbooked.Visible = Capacity < gridBaseSelectedStudents.GridView.Rows.Count;
        }

        #endregion

        #region button events
        private void gridBaseSelectedStudents_RowCountChanged(object sender, EventArgs e)
        {
            // Raised by the right grid whenever its row count changes, so the header stays correct
            // after adds, removes and menu imports alike.
            labelSelectedStudents.Text = "Selected Students: " + gridBaseSelectedStudents.GridView.RowCount.ToString();
        }

        private void gridBaseStudents_ItemClicked(object sender, EventArgs e)
        {
            addSelectedStudents();
        }

        private void gridBase1_ItemClicked(object sender, EventArgs e)
        {
            removeSelectedStudents();
        }

        private void kryptonButtonAddSelected_Click(object sender, EventArgs e)
        {
            addSelectedStudents();
        }

        private void kryptonButtonRemoveSelected_Click(object sender, EventArgs e)
        {
            removeSelectedStudents();
        }

        private bool studentIsInTable(DataTable TableToCheck, int PersonnelID)
        {
            // The filter is built from an int, so it is always a plain numeric comparison. Select
            // without a row-state argument skips rows marked Deleted, so a student whose row was
            // deleted from this table counts as absent and can be added again.
            DataRow[] foundRows = TableToCheck.Select("PERSONNELID = " + PersonnelID.ToString());
            return (foundRows.Length > 0);

        }

        private void addSelectedStudents()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                foreach (System.Windows.Forms.DataGridViewRow gridRow in gridBaseStudents.GridView.SelectedRows)
                {
                    // Each selected left-grid row is copied field by field into a fresh enroll
                    // row. JOBROLESUMMARY on the left maps to PERSONNELJOBROLES on the right,
                    // which is the column the right grid displays.
                    DataRow newRow = StudentsToEnrollDataTable.NewRow();
                    newRow["PERSONNELID"] = ((DataRowView)gridRow.DataBoundItem)["PERSONNELID"];
                    newRow["FIRSTNAME"] = ((DataRowView)gridRow.DataBoundItem)["FIRSTNAME"];
                    newRow["LASTNAME"] = ((DataRowView)gridRow.DataBoundItem)["LASTNAME"];
                    newRow["PersonnelName"] = ((DataRowView)gridRow.DataBoundItem)["PersonnelName"];
                    newRow["PERSONNELGROUPNAME"] = ((DataRowView)gridRow.DataBoundItem)["PERSONNELGROUPNAME"];
                    newRow["PERSONNELJOBROLES"] = ((DataRowView)gridRow.DataBoundItem)["JOBROLESUMMARY"];

                    // A duplicate is not added, but the source row below is deleted either way, so
                    // a student already in the enroll list simply leaves the left grid.
                    if (studentIsInTable(StudentsToEnrollDataTable, Convert.ToInt32(newRow["PERSONNELID"])) == false)
                    {

                        StudentsToEnrollDataTable.Rows.Add(newRow);
                    }
                    ((DataRowView)gridRow.DataBoundItem).Delete();
                    // Re-evaluated after each moved row, so the warning tracks the running count.
                    checkBookingStatus();
                }

                // Resize the Column widths based on the content
                this.gridBaseSelectedStudents.GridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
            }
            finally
            {
                // Runs even if a copy throws, so the wait cursor is always restored.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void removeSelectedStudents()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                foreach (System.Windows.Forms.DataGridViewRow gridRow in gridBaseSelectedStudents.GridView.SelectedRows)
                {
                    // Mirror of addSelectedStudents: selected right-grid rows are copied back into
                    // the personnel table, with PERSONNELJOBROLES mapped back to JOBROLESUMMARY.
                    // Fields not copied, such as PERSONNELSTATUSID, LOGINNAME and
                    // PERSONNELBARCODE, are left unset on the returned row.
                    DataRow newRow = AllStudentsDataTable.Table.NewRow();
                    newRow["PERSONNELID"] = ((DataRowView)gridRow.DataBoundItem)["PERSONNELID"];
                    newRow["FIRSTNAME"] = ((DataRowView)gridRow.DataBoundItem)["FIRSTNAME"];
                    newRow["LASTNAME"] = ((DataRowView)gridRow.DataBoundItem)["LASTNAME"];
                    newRow["PersonnelName"] = ((DataRowView)gridRow.DataBoundItem)["PersonnelName"];
                    newRow["PERSONNELGROUPNAME"] = ((DataRowView)gridRow.DataBoundItem)["PERSONNELGROUPNAME"];
                    newRow["JOBROLESUMMARY"] = ((DataRowView)gridRow.DataBoundItem)["PERSONNELJOBROLES"];

                    // The student's original row was deleted when the student was added, and
                    // Select skips deleted rows, so this check normally passes and a new row is
                    // appended. That row shows in the left view only if it satisfies the current
                    // filter.
                    if (studentIsInTable(AllStudentsDataTable.Table, Convert.ToInt32(newRow["PERSONNELID"])) == false)
                    {
                        AllStudentsDataTable.Table.Rows.Add(newRow);
                    }
                    ((DataRowView)gridRow.DataBoundItem).Delete();

                    checkBookingStatus();
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CourseID
        {
            get => courseID;
            set => courseID = value;
        }

        /// <summary>
        /// The left grid's data. configureDatabinding assigns it directly, so setting it later does
        /// not rebind any grid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataView AllStudentsDataTable
        {
            get => allStudents;
            set => allStudents = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTable StudentsToEnrollDataTable
        {
            get => studentsToEnroll;
            set
            {
                // Setting the table also rebinds the right grid and sorts the table's default
                // view. The STATUSVALUE-based columns are added only when the table lacks
                // PersonnelName or SortColumn, so for the clone made in configureDatabinding the
                // existing columns are kept.
                studentsToEnroll = value;
                this.gridBaseSelectedStudents.DataSource = value;
                addStatusAndSortColumn(value, "STATUSVALUE");
                value.DefaultView.Sort = "SortColumn, PersonnelName";

                // Resize the Column widths based on the content
                this.gridBaseSelectedStudents.GridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CourseTitle
        {
            set => labelCourse.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CourseSession
        {
            set => labelSession.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Capacity
        {
            get
            {
                // The label text is the only place capacity is stored. Convert.ToInt32 throws
                // FormatException on non-numeric text, including the designer's initial "Course:",
                // so Capacity must be set before any student is moved.
                if (labelCapacity.Text == "Not Specified")
                {
                    return -1;
                }
                return Convert.ToInt32(labelCapacity.Text);
            }
            set
            {
                // -1 and "Not Specified" convert back and forth through the getter. Any other
                // value, including 0 or other negative numbers, is stored as its digits.
                if(value == -1)
                {
                    labelCapacity.Text = "Not Specified";
                    return;
                }
                labelCapacity.Text = value.ToString();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Overbooked
        {
            // Only shows or hides the label. The next add or remove recomputes the label's
            // visibility in checkBookingStatus and overwrites this setting.
            set => labelOverbooked.Visible = value;
        }
        #endregion

        #region methods
        private void textBoxStudentSearch_TextChanged(object sender, EventArgs e)
        {
            filterResults();
        }

        private void kryptonCheckBoxIncludeInactiveStudents_CheckedChanged(object sender, EventArgs e)
        {
            filterResults();
        }

        private void filterResults()
        {
            // Stays empty when the box is empty or shows only its placeholder text, so the
            // placeholder is never used as a search term.
            string strSearchServer = string.Empty;

            //Putusertext in string
            if ((textBoxStudentSearch.Text.Length > 0) &&
                (textBoxStudentSearch.Text.Trim() != textBoxStudentSearch.DefaultText.Trim()))
            {
                strSearchServer = textBoxStudentSearch.Text;
            }

            #region Build Search Filter

            // The result is either the inactive clause ANDed with the text clause, or the text
            // clause alone. The text clause checks whether any of seven columns contains the
            // escaped term. An empty term makes every pattern '%%', which matches any non-null
            // value, so only the inactive clause then narrows rows. The final cast requires the
            // left grid's DataSource to be a DataView.
            string strSearchFilter = string.Empty;

            //Active Filter
            if ((kryptonCheckBoxIncludeInactiveStudents.Checked == false))
            {
                // Inside LIKE patterns a bracketed character is literal, so '[[]Inactive[]]*'
                // matches names that start with "[Inactive]", the prefix addStatusAndSortColumn
                // adds for status 6.
                strSearchFilter = "(PERSONNELNAME NOT LIKE '[[]Inactive[]]*') AND ";
            }

            //TEXT filter
            strSearchFilter += "(" +
                        "FIRSTNAME" + " LIKE '%" + Utilities.EscapeSpecialCharactersFilter(strSearchServer) + "%' " +
                " OR " + "LASTNAME" + " LIKE '%" + Utilities.EscapeSpecialCharactersFilter(strSearchServer) + "%' " +
                " OR " + "PERSONNELNAME" + " LIKE '%" + Utilities.EscapeSpecialCharactersFilter(strSearchServer) + "%' " +
                " OR " + "PERSONNELGROUPNAME" + " LIKE '%" + Utilities.EscapeSpecialCharactersFilter(strSearchServer) + "%' " +
                " OR " + "LOGINNAME" + " LIKE '%" + Utilities.EscapeSpecialCharactersFilter(strSearchServer) + "%' " +
                " OR " + "PERSONNELBARCODE" + " LIKE '%" + Utilities.EscapeSpecialCharactersFilter(strSearchServer) + "%' " +
                " OR " + "JOBROLESUMMARY" + " LIKE '%" + Utilities.EscapeSpecialCharactersFilter(strSearchServer) + "%')";

            ((DataView)gridBaseStudents.DataSource).RowFilter = strSearchFilter;

            #endregion
        }

        /// <summary>
        /// If setting Text also raises TextChanged, the filter is rebuilt twice. The explicit call
        /// makes sure it is rebuilt either way.
        /// </summary>
        private void clearSearch()
        {
            textBoxStudentSearch.Text = string.Empty;
            filterResults();
        }
        #endregion

        #region Menu Item Click Events
        private void kryptonContextMenuItemDueIn60Days_Click(object sender, EventArgs e)
        {
            // Query conditions: personnel status "Active" AND COURSEID equal to this form's
            // CourseID. calculateTrainingStatus runs before any Filter is applied, and the filter
            // then narrows its result.
            RequiredCoursesAllWithRequiredVersion requiredCourseData = new RequiredCoursesAllWithRequiredVersion();

            requiredCourseData.Where.PERSONNELSTATUS.Value = "Active";
            requiredCourseData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
            requiredCourseData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;

            requiredCourseData.Where.COURSEID.Value = CourseID;
            requiredCourseData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
            requiredCourseData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;

            //Get data and filter it
            ReportData.calculateTrainingStatus(requiredCourseData);
            // Keeps records whose expiration date is after DateTime.MinValue and no later than 60
            // days from today, which includes dates already past. A record expiring in 45 days
            // passes and one expiring in 75 days does not. Dates are written as culture-dependent
            // short-date strings.
            requiredCourseData.Filter = "(" + "EXPIRATIONDATE" + " > '" + DateTime.MinValue.ToShortDateString() + "' " +
                "AND " + "EXPIRATIONDATE" + " <= '" + DateTime.Today.AddDays(60).ToShortDateString() + "')";

            //Add them to the students list 
            if (requiredCourseData.RowCount == 0)
            {
                // labelInformation carries this message until a later successful import clears it
                // in addStudents.
                labelInformation.Text = "* No personnel due in 60 days found *";
                return;
            };

            addStudents(requiredCourseData);
        }

        private void kryptonContextMenuItemDueIn30Days_Click(object sender, EventArgs e)
        {
            RequiredCoursesAllWithRequiredVersion requiredCourseData = new RequiredCoursesAllWithRequiredVersion();

            requiredCourseData.Where.PERSONNELSTATUS.Value = "Active";
            requiredCourseData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
            requiredCourseData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;

            requiredCourseData.Where.COURSEID.Value = CourseID;
            requiredCourseData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
            requiredCourseData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;

            //Get data and filter it
            ReportData.calculateTrainingStatus(requiredCourseData);
            // Same window test with 30 days, so a record expiring in 45 days is excluded here but
            // included by the 60-day item.
            requiredCourseData.Filter = "(" + "EXPIRATIONDATE" + " > '" + DateTime.MinValue.ToShortDateString() + "' " +
                "AND " + "EXPIRATIONDATE" + " <= '" + DateTime.Today.AddDays(30).ToShortDateString() + "')";

            //Add them to the students list 
            if (requiredCourseData.RowCount == 0)
            {
                labelInformation.Text = "* No personnel due in 30 days found *";
                return;
            };

            addStudents(requiredCourseData);

        }

        private void kryptonContextMenuItemAllAssigned_Click(object sender, EventArgs e)
        {
            // No Filter is applied here, so every active person with this course required is moved
            // across.
            RequiredCoursesAllWithRequiredVersion requiredCourseData = new RequiredCoursesAllWithRequiredVersion();

            requiredCourseData.Where.PERSONNELSTATUS.Value = "Active";
            requiredCourseData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
            requiredCourseData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;

            requiredCourseData.Where.COURSEID.Value = CourseID;
            requiredCourseData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
            requiredCourseData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;

            //Get data and filter it
            ReportData.calculateTrainingStatus(requiredCourseData);

            //Add them to the students list 
            if (requiredCourseData.RowCount == 0)
            {
                labelInformation.Text = "* No Assigned personnel found *";
                return;
            };

            addStudents(requiredCourseData);

        }

        private void kryptonContextMenuItemAllOverdue_Click(object sender, EventArgs e)
        {
            RequiredCoursesAllWithRequiredVersion requiredCourseData = new RequiredCoursesAllWithRequiredVersion();

            requiredCourseData.Where.PERSONNELSTATUS.Value = "Active";
            requiredCourseData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
            requiredCourseData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;

            requiredCourseData.Where.COURSEID.Value = CourseID;
            requiredCourseData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
            requiredCourseData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;

            //Get data and filter it
            ReportData.calculateTrainingStatus(requiredCourseData);
            // Filters on a Status column, which must exist in the data after
            // calculateTrainingStatus. Only rows whose Status is exactly 'Overdue' remain.
            requiredCourseData.Filter = "Status = 'Overdue'";

            //Add them to the students list 
            if (requiredCourseData.RowCount == 0)
            {
                labelInformation.Text = "* No Overdue personnel found *";
                return;
            };

            addStudents(requiredCourseData);
        }

        private void addStudents(RequiredCoursesAllWithRequiredVersion RequiredCourseData)
        {
            // Repeats the callers' check so the do-while below never reads a record from an empty
            // set.
            if (RequiredCourseData.RowCount == 0)
            {
                return;
            }

            labelInformation.Text = string.Empty;

            // Clearing the search returns every row that passes the filter to the left grid,
            // because the loop only searches rows the grid currently shows. With the inactive box
            // unchecked, inactive people stay hidden and are skipped.
            clearSearch();
            // The do-while handles the current record first and then advances with MoveNext, so it
            // relies on the data being positioned on its first record.
            do
            {
                foreach (DataGridViewRow gridRow in gridBaseStudents.GridView.Rows)
                {
                    // IDs are compared as strings, so matching does not depend on the column types
                    // on either side. Each record scans the grid rows until it finds a match, or
                    // through all of them if none matches.
                    if (RequiredCourseData.PERSONNELID.ToString() == ((DataRowView)gridRow.DataBoundItem)["PERSONNELID"].ToString())
                    {

                        // PersonnelName is not assigned here; it comes from the table's expression
                        // column.
                        DataRow newRow = StudentsToEnrollDataTable.NewRow();
                        newRow["PERSONNELID"] = ((DataRowView)gridRow.DataBoundItem)["PERSONNELID"];
                        newRow["FIRSTNAME"] = ((DataRowView)gridRow.DataBoundItem)["FIRSTNAME"];
                        newRow["LASTNAME"] = ((DataRowView)gridRow.DataBoundItem)["LASTNAME"];
                        newRow["PERSONNELGROUPNAME"] = ((DataRowView)gridRow.DataBoundItem)["PERSONNELGROUPNAME"];
                        newRow["PERSONNELJOBROLES"] = ((DataRowView)gridRow.DataBoundItem)["JOBROLESUMMARY"];

                        if (studentIsInTable(StudentsToEnrollDataTable, Convert.ToInt32(newRow["PERSONNELID"])) == false)
                        {
                            StudentsToEnrollDataTable.Rows.Add(newRow);
                        }
                        // Unlike addSelectedStudents, the source is removed through the grid's
                        // Rows collection instead of deleting its DataRowView.
                        gridBaseStudents.GridView.Rows.Remove(gridRow);
                        checkBookingStatus();
                        // Leaving the foreach right after Rows has changed stops enumerating a
                        // modified collection and moves on to the next record.
                        break;
                    }
                }
            } while (RequiredCourseData.MoveNext());
            // Resize the Column widths based on the content
            this.gridBaseSelectedStudents.GridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
        }
        #endregion

        private void kryptonButtonHelp_Click(object sender, EventArgs e)
        {
            // Opens this dialog's help topic by file name through Program.OpenHelp.
            Program.OpenHelp("Add_Remove_Students.htm");
        }
    }
}
