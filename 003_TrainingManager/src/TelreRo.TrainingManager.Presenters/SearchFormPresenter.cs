/*
 * Each static method opens a modal SearchForm set up for one kind of record and, when the user
 * confirms, copies the first selected ID into the caller's KZComboBox. Most methods give the form
 * its rows by passing the combobox itself as ComboBoxSearchSource. The two hierarchical methods
 * instead load a selection-values object and set it as DataSource, and one personnel overload
 * takes its source from the caller. After SelectedValue is set, the combobox's first data binding
 * is written so the bound object takes the value at once. The class holds no fields, so calls
 * share no state, and each form is disposed when its method returns.
 */
using TelreRo.Common.Forms.Controls;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.Forms;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// Groups the picklist dialogs used to fill comboboxes; every method is static and needs only
    /// the target combobox.
    /// </summary>
    class SearchFormPresenter
    {
        /// <summary>
        /// Empty constructor; callers use the static methods and never need an instance.
        /// </summary>
        public SearchFormPresenter()
        {

        }

        /// <summary>
        /// Opens the Search Picklist form then on success loads the selected valued into the provided Combobox
        /// </summary>
        /// <param name="CoursesComboBox">The combobox to assign course ids to.</param>
        public static void SearchCoursesPickList(KZComboBox CoursesComboBox)
        {
            // The using block disposes the modal form once the selected value has been read, which
            // ShowDialog does not do on its own.
            using (var SearchForm = new SearchForm())
            {
                SearchForm.HeaderText = "Search Courses";
                SearchForm.AutoGenerateColumns = false;
                // The first column added holds the ID that is returned through SelectedIDs, and it
                // is kept out of view.
                SearchForm.AddColumn("CourseID", string.Empty, visible: false);
                SearchForm.AddColumn("CourseTitleWithStatus", "Course Title", visible: true);
                SearchForm.AddColumn("CourseNumber", "Course Number", visible: true);
                SearchForm.ComboBoxSearchSource = CoursesComboBox;

                // Sorts on two fields at once, SortColumn first and CourseTitle second, so rows
                // with the same SortColumn value are ordered by title. Sorting happens while
                // CourseID is still a known column; it is hidden afterwards.
                SearchForm.SortData("SortColumn, CourseTitle");
                SearchForm.HideColumn("CourseID");

                // ShowDialog blocks until the user closes the form, so DialogResult and
                // SelectedIDs below hold the final choice.
                SearchForm.ShowDialog();

                // Both checks are needed: Cancel leaves the combobox unchanged, and an empty
                // SelectedIDs array would make the [0] index below throw. When several rows are
                // chosen, only the first ID is used.
                if (SearchForm.DialogResult == DialogResult.OK && SearchForm.SelectedIDs.Length > 0)
                {                                       
                    CoursesComboBox.SelectedValue = SearchForm.SelectedIDs[0];
                    // WriteValue pushes the new SelectedValue into the bound data source straight
                    // away, without waiting for validation. It runs only for bound comboboxes, and
                    // only the first binding is written.
                    if(CoursesComboBox.DataBindings.Count > 0)
                        CoursesComboBox.DataBindings[0].WriteValue();
                }
            }
        }

        /// <summary>
        /// Job roles use PickListValueID and DisplayText, the same column pair as locations, and
        /// sort with SortGrid on the one visible column.
        /// </summary>
        public static void SearchJobRolesPickList(KZComboBox JobRolesComboBox)
        {
            using (var SearchForm = new SearchForm())
            {
                SearchForm.HeaderText = "Search Job Roles";
                SearchForm.AutoGenerateColumns = false;
                SearchForm.AddColumn("PickListValueID", string.Empty, visible: false);
                SearchForm.AddColumn("DisplayText", "Job Role", visible: true);

                SearchForm.ComboBoxSearchSource = JobRolesComboBox;
                SearchForm.SortGrid("DisplayText");
                SearchForm.ShowDialog();

                if (SearchForm.DialogResult == DialogResult.OK && SearchForm.SelectedIDs.Length > 0)
                {                   
                    JobRolesComboBox.SelectedValue = SearchForm.SelectedIDs[0];
                    if (JobRolesComboBox.DataBindings.Count > 0)
                        JobRolesComboBox.DataBindings[0].WriteValue();
                }
            }
        }

        /// <summary>
        /// The hierarchical variant does not use the combobox as its row source; it loads its own
        /// PersonnelGroupsSelectionValues and shows every level of the tree.
        /// </summary>
        public static void SearchHierarchicalPersonnelGroupsPickList(KZComboBox GroupComboBox)
        {
            using (var SearchForm = new SearchForm())
            {
                SearchForm.HeaderText = "Search Personnel Groups";
                SearchForm.AutoGenerateColumns = false;
                SearchForm.HideEmptyRows = false; //show all rows and set the starting hierarechary group to not allow selection
                SearchForm.AddColumn("CHILDGROUPID", string.Empty, visible: false);
                SearchForm.AddColumn("PERSONNELGROUPNAME", "Personnel Group", visible: true);
                SearchForm.AddColumn("HIERARCHY", "Hierarchy", visible: true);
                SearchForm.AddColumn("SORTORDER", "Sort Order", visible: false);

                // Load runs before the source reaches the form, so the grid already has rows when
                // SortGrid is applied.
                var DataSource = new PersonnelGroupsSelectionValues();
                DataSource.Load();

                SearchForm.DataSource = DataSource;
                // Sorts on the hidden SORTORDER column rather than the group name, so rows appear
                // in the order that source supplies in that column and not alphabetically.
                SearchForm.SortGrid("SORTORDER");
                SearchForm.ShowDialog();

                if (SearchForm.DialogResult == DialogResult.OK && SearchForm.SelectedIDs.Length > 0)
                {
                    // The ID written back comes from the CHILDGROUPID column, which is the hidden
                    // ID column added first for this form.
                    GroupComboBox.SelectedValue = SearchForm.SelectedIDs[0];
                    if (GroupComboBox.DataBindings.Count > 0)
                        GroupComboBox.DataBindings[0].WriteValue();
                }
            }
        }

        /// <summary>
        /// Flat list of personnel groups drawn from the combobox, sorted by name, with none of the
        /// hierarchy columns.
        /// </summary>
        public static void SearchPersonnelGroupsPickList(KZComboBox GroupComboBox)
        {
            using (var SearchForm = new SearchForm())
            {
                SearchForm.HeaderText = "Search Personnel Groups";
                SearchForm.AutoGenerateColumns = false;
                SearchForm.AddColumn("PersonnelGroupID", string.Empty, visible: false);
                SearchForm.AddColumn("PersonnelGroupName", "Personnel Group", visible: true);

                SearchForm.ComboBoxSearchSource = GroupComboBox;
                SearchForm.SortGrid("PersonnelGroupName");

                SearchForm.ShowDialog();
                if (SearchForm.DialogResult == DialogResult.OK && SearchForm.SelectedIDs.Length > 0)
                {                    
                    GroupComboBox.SelectedValue = SearchForm.SelectedIDs[0];
                    if (GroupComboBox.DataBindings.Count > 0)
                        GroupComboBox.DataBindings[0].WriteValue();
                }
            }
        }

        /// <summary>
        /// Flat course category list, built the same way as the flat personnel group list but with
        /// category ID and name columns.
        /// </summary>
        public static void SearchCourseCategoryPickList(KZComboBox CategoryComboBox)
        {
            using (var SearchForm = new SearchForm())
            {
                SearchForm.HeaderText = "Search Course Categories";
                SearchForm.AutoGenerateColumns = false;
                SearchForm.AddColumn("CourseCategoryID", string.Empty, visible: false);
                SearchForm.AddColumn("CourseCategoryName", "Course Category", visible: true);

                SearchForm.ComboBoxSearchSource = CategoryComboBox;
                SearchForm.SortGrid("CourseCategoryName");

                SearchForm.ShowDialog();
                if (SearchForm.DialogResult == DialogResult.OK && SearchForm.SelectedIDs.Length > 0)
                {                 
                    CategoryComboBox.SelectedValue = SearchForm.SelectedIDs[0];
                    if (CategoryComboBox.DataBindings.Count > 0)
                        CategoryComboBox.DataBindings[0].WriteValue();
                }
            }
        }

        /// <summary>
        /// Mirrors the hierarchical personnel group method, but loads CourseCategorySelectionValues
        /// and returns CHILDCATEGORYID.
        /// </summary>
        public static void SearchHierarchicalCourseCategoryPickList(KZComboBox CategoryComboBox)
        {
            using (var SearchForm = new SearchForm())
            {
                SearchForm.HeaderText = "Search Course Categories";
                SearchForm.AutoGenerateColumns = false;
                SearchForm.HideEmptyRows = false; //show all rows and set the starting hierarechary group to not allow selection
                SearchForm.AddColumn("CHILDCATEGORYID", string.Empty, visible: false);
                SearchForm.AddColumn("CATEGORYNAME", "Course Category", visible: true);
                SearchForm.AddColumn("HIERARCHY", "Hierarchy", visible: true);
                SearchForm.AddColumn("SORTORDER", "Sort Order", visible: false);

                var DataSource = new CourseCategorySelectionValues();
                DataSource.Load();

                // DataSource is set here instead of ComboBoxSearchSource, so the grid rows come
                // from the loaded categories and not from the combobox's items.
                SearchForm.DataSource = DataSource;
                SearchForm.SortGrid("SORTORDER");
                SearchForm.ShowDialog();

                if (SearchForm.DialogResult == DialogResult.OK && SearchForm.SelectedIDs.Length > 0)
                {
                    CategoryComboBox.SelectedValue = SearchForm.SelectedIDs[0];
                    if (CategoryComboBox.DataBindings.Count > 0)
                        CategoryComboBox.DataBindings[0].WriteValue();
                }
            }
        }

        /// <summary>
        /// Locations reuse the PickListValueID/DisplayText columns, with the header and column
        /// caption changed.
        /// </summary>
        public static void SearchLocationsPickList(KZComboBox LocationsComboBox)
        {
            using (var SearchForm = new SearchForm())
            {
                SearchForm.HeaderText = "Search Locations";
                SearchForm.AutoGenerateColumns = false;
                SearchForm.AddColumn("PickListValueID", string.Empty, visible: false);
                SearchForm.AddColumn("DisplayText", "Location", visible: true);

                SearchForm.ComboBoxSearchSource = LocationsComboBox;
                SearchForm.SortGrid("DisplayText");
                SearchForm.ShowDialog();

                if (SearchForm.DialogResult == DialogResult.OK && SearchForm.SelectedIDs.Length > 0)
                {
                    LocationsComboBox.SelectedValue = SearchForm.SelectedIDs[0];
                    if (LocationsComboBox.DataBindings.Count > 0)
                        LocationsComboBox.DataBindings[0].WriteValue();
                }
            }            
        }

        /// <summary>
        /// Personnel searches show number, group and supervisor beside the name so that people with
        /// the same name can be told apart.
        /// </summary>
        public static void SearchPersonnelPickList(KZComboBox PersonnelComboBox)
        {
            using (var SearchForm = new SearchForm())
            {
                SearchForm.HeaderText = "Search Personnel";
                SearchForm.AutoGenerateColumns = false;
                SearchForm.AddColumn("PersonnelID", string.Empty, visible: false);
                SearchForm.AddColumn("PersonnelName", "Personnel", visible: true);
                SearchForm.AddColumn("PersonnelBarcode", "Personnel Number", visible: true);
                SearchForm.AddColumn("PersonnelGroupName", "Personnel Group", visible: true);
                SearchForm.AddColumn("SUPERVISORNAME", "Supervisor", visible: true);
                // SortColumn is added as visible and then hidden by HideColumn below, after
                // SortData has used it as the first sort key.
                SearchForm.AddColumn("SortColumn", "SortColumn", visible: true);
                SearchForm.AddColumn("FIRSTANDLAST", "FirstAndLast", visible: false);

                SearchForm.ComboBoxSearchSource = PersonnelComboBox;
                // The bracketed names form a two-key sort, SortColumn first and PersonnelName
                // within it.
                SearchForm.SortData("[SortColumn], [PersonnelName]");
                SearchForm.HideColumn("SortColumn");
                SearchForm.HideColumn("PersonnelID");
                SearchForm.HideColumn("FIRSTANDLAST");

                SearchForm.ShowDialog();

                // Unlike most of the other methods, this one also checks SelectedIDs for null
                // before reading Length, which would otherwise throw.
                if (SearchForm.DialogResult == DialogResult.OK && SearchForm.SelectedIDs != null && SearchForm.SelectedIDs.Length > 0)
                {
                    PersonnelComboBox.SelectedValue = SearchForm.SelectedIDs[0];
                    if (PersonnelComboBox.DataBindings.Count > 0)
                        PersonnelComboBox.DataBindings[0].WriteValue();
                }
            }
        }
        /// <summary>
        /// Overload for a caller that has already built a PersonnelSelectionValues, for example a
        /// filtered set. It sets both DataSource and ComboBoxSearchSource on the form.
        /// </summary>
        public static void SearchPersonnelPickList(KZComboBox PersonnelComboBox, PersonnelSelectionValues DataSource)
        {
            using (var SearchForm = new SearchForm())
            {
                SearchForm.HeaderText = "Search Personnel";
                SearchForm.AutoGenerateColumns = false;
                SearchForm.AddColumn("PersonnelID", string.Empty, visible: false);
                SearchForm.AddColumn("PersonnelName", "Personnel", visible: true);
                SearchForm.AddColumn("PersonnelBarcode", "Personnel Number", visible: true);
                SearchForm.AddColumn("PersonnelGroupName", "Personnel Group", visible: true);
                SearchForm.AddColumn("SUPERVISORNAME", "Supervisor", visible: true);
                SearchForm.AddColumn("SortColumn", "SortColumn", visible: false);
                SearchForm.AddColumn("FIRSTANDLAST", "FirstAndLast", visible: false);

                // DataSource is assigned before SortData, so the sort is applied to the caller's
                // rows. SortColumn is declared hidden here from the start and is still passed to
                // HideColumn below.
                SearchForm.DataSource = DataSource;
                SearchForm.SortData("[SortColumn], [PersonnelName]");

                SearchForm.ComboBoxSearchSource = PersonnelComboBox;
                SearchForm.HideColumn("SortColumn");
                SearchForm.HideColumn("PersonnelID");
                SearchForm.HideColumn("FIRSTANDLAST");

                SearchForm.ShowDialog();

                // The same null and empty guard as the other personnel overload protects the [0]
                // index.
                if (SearchForm.DialogResult == DialogResult.OK && SearchForm.SelectedIDs != null && SearchForm.SelectedIDs.Length > 0)
                {
                    PersonnelComboBox.SelectedValue = SearchForm.SelectedIDs[0];
                    if (PersonnelComboBox.DataBindings.Count > 0)
                        PersonnelComboBox.DataBindings[0].WriteValue();
                }
            }
        }
        /// <summary>
        /// Classifications return ClassificationID, not PickListValueID, although the display
        /// column is DisplayText like the picklist-based lists.
        /// </summary>
        public static void SearchClassificationsPickList(KZComboBox ClassificationsComboBox)
        {
            using (var SearchForm = new SearchForm())
            {
                SearchForm.HeaderText = "Search Classifications";
                SearchForm.AutoGenerateColumns = false;
                SearchForm.AddColumn("ClassificationID", string.Empty, visible: false);
                SearchForm.AddColumn("DisplayText", "Classification", visible: true);

                SearchForm.ComboBoxSearchSource = ClassificationsComboBox;
                SearchForm.SortGrid("DisplayText");
                SearchForm.ShowDialog();

                if (SearchForm.DialogResult == DialogResult.OK && SearchForm.SelectedIDs.Length > 0)
                {
                    ClassificationsComboBox.SelectedValue = SearchForm.SelectedIDs[0];
                    if (ClassificationsComboBox.DataBindings.Count > 0)
                        ClassificationsComboBox.DataBindings[0].WriteValue();
                }
            }
        }
    }
}
