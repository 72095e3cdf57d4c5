/*
 * Shows the reports screen. It has a list of reports read from the database, filter combo boxes
 * for personnel, courses, groups, job roles, categories and audit-trail fields, date-range and
 * days-until-expiration options, and a document viewer that previews the chosen report. Selecting
 * a report, or changing nearly any filter, calls loadSelectedReport. That method dispatches on the
 * selected report name to a loader, which copies the current filter values into a ReportData
 * through setReportDataProperties, builds it, picks a report class and grouping field, and passes
 * the result to previewReport for the embedded viewer or a separate preview window. Each combo
 * loader raises its own loading flag while it rebinds, so the matching SelectedIndexChanged
 * handler returns without rebuilding the report. The personnel and course lists live in static
 * fields shared by every instance, and save events raised by the business classes refresh them by
 * merging the changed rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;

using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Reports;

using TelreRo.Common;
using TelreRo.Common.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using TelreRo.Common.Forms.Controls;

namespace TelreRo.TrainingManager.UserControls.Reports
{
    using Personnel = TelreRo.TrainingManager.BLL.Personnel;
    using Courses = TelreRo.TrainingManager.BLL.Courses;
    /// <summary>
    /// Most combo-box handlers are attached in the constructor rather than in InitializeComponent,
    /// so the first fill of each combo builds no report.
    /// </summary>
    public class ReportUserControl : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Static, so all instances share it. loadPersonnelCombo replaces it on a forced reload and
        /// otherwise only merges changed rows into its table.
        /// </summary>
        private static Personnel personnel = null;
        /// <summary>
        /// Static, and created only on the first loadCourseCombo call while it is null. Later calls
        /// only merge changes into it, so every instance binds its course combo to this same
        /// DefaultView.
        /// </summary>
        private static Courses courses = null;
        /// <summary>
        /// Instance-level business objects, each reloaded in place whenever its combo is refreshed.
        /// The constructor creates them before the loaders that query them.
        /// </summary>
        private PersonnelGroups groups = null;
        private CourseCategory categories = null;
        private PickListValues jobfunctions = null;
        /// <summary>
        /// Each loading flag is true only while its combo is being filled or rebound. The matching
        /// SelectedIndexChanged handler checks the flag and returns early, so selection changes
        /// caused by binding do not rebuild the report.
        /// </summary>
        private bool loadingCourseCombo = false;
        private bool loadingPersonnelCombo = false;
        private bool loadingGroupCombo = false;
        private bool loadingJobRolesCombo = false;
        private bool loadingCategoryCombo = false;
        private bool loadingActionTypeCombo = false;
        private bool loadingRecordTypeCombo = false;
        private bool loadingSourceCombo = false;
        /// <summary>
        /// Set while loadReportList rebinds the report list box. The list box, group-by and
        /// detail/summary handlers skip their rebuild while it is true.
        /// </summary>
        private bool loadingListView = false;
        /// <summary>
        /// Set during loadReportSelectionFields. While it is true, the date-range handler still
        /// stores the default and updates the pickers but does not build a report.
        /// </summary>
        private bool loadingSelectionFields = false;
        /// <summary>
        /// Records which set of ranges loadDateRangeCombo last put in the combo.
        /// comboBoxDateRange_SelectedIndexChanged uses it to decide which AppSettings default
        /// receives the user's choice.
        /// </summary>
        private ReportDateRangeType currentRangeType = ReportDateRangeType.MixedFuture;
        /// <summary>
        /// Backing field for ReportDataSource, created on first access. The overdue/upcoming,
        /// required-training and training-cost loaders reuse it; the other loaders create a fresh
        /// ReportData on every build.
        /// </summary>
        private ReportData reportDataSource;
        /// <summary>
        /// Filled once per constructor call from RegistryWritePermissions and passed to each
        /// separate preview form as its SaveState.
        /// </summary>
        private static bool saveReportState;
        /// <summary>
        /// Returns the marker text of the personnel pseudo row that fits the selected report.
        /// Matching is by case-sensitive substring, so "Overdue And Upcoming Status" yields
        /// "*Active Personnel*", while "Training Transcript" matches no key and yields "*All
        /// Personnel*". loadPersonnelCombo compares the result with the literal "*Active
        /// Personnel*".
        /// </summary>
        private string defaultPersonnelSelection
        {
            get
            {
                string defaultChoice = "*All Personnel*";
                if (this.SelectedReportName.Contains("Status") ||
                    this.SelectedReportName.Contains("Overdue") ||
                    this.SelectedReportName.Contains("Personnel List") ||
                    this.SelectedReportName.Contains("Assignments") ||
                    this.SelectedReportName.Contains("Required"))
                {
                    defaultChoice = "*Active Personnel*";
                }
                return defaultChoice;
            }
        }

        /// <summary>
        /// Uses the same substring keys as the personnel default plus "Catalog", so "Course
        /// Catalog" prefers "*Active Courses*". The returned text must match a case label in
        /// loadCourseCombo's switch; any other text leaves the selection unchanged.
        /// </summary>
        private string defaultCourseSelection
        {
            get
            {
                string defaultChoice = "*All Courses*";
                if (this.SelectedReportName.Contains("Status") ||
                    this.SelectedReportName.Contains("Overdue") ||
                    this.SelectedReportName.Contains("Personnel List") ||
                    this.SelectedReportName.Contains("Assignments") ||
                    this.SelectedReportName.Contains("Required") ||
                    this.SelectedReportName.Contains("Catalog"))
                {
                    defaultChoice = "*Active Courses*";
                }
                return defaultChoice;
            }
        }
        /// <summary>
        /// These two strings must match exactly the items that InitializeComponent puts in
        /// toolStripComboBoxPaperSize. Both the paper-size handler's switch and setPaperSize
        /// compare against them.
        /// </summary>
        private const string PaperA4 = "Paper: A4";
        private const string PaperLetter = "Paper: Letter";
        /// <summary>
        /// Negative pseudo IDs for the "*All Courses*" and "*Active Courses*" rows that
        /// loadCourseCombo adds. Any negative SelectedValue is treated as a pseudo row. The
        /// personnel combo uses the literals -1 and -2 in the same way.
        /// </summary>
        public const int AllCourses = -1;
        public const int ActiveCourses = -2;


        /// <summary>
        /// The order below matters. The viewer is prepared first, and the three business objects
        /// must exist before the loaders that query them. The report list is bound before the
        /// filter handlers are attached, and paper size and registry permission are read last.
        /// </summary>
        public ReportUserControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // initialize the document viewer and custom toolbar
            try
            {
                // Sets up the viewer's toolbar before anything reads
                // documentViewer.PrintingSystem.
                this.InitializeDocumentViewer();

                // Lets pending window messages, such as painting, run before the database loads
                // below.
                Application.DoEvents();

                groups = new PersonnelGroups();
                jobfunctions = new PickListValues();
                categories = new CourseCategory();
                // A forced reload, so each new instance rebuilds the static personnel list and
                // binds its own combo to it.
                loadPersonnelCombo(true, null);
                // Builds the static course list only if no instance has built it yet; otherwise it
                // just normalizes this combo's selection.
                loadCourseCombo(null);
                loadGroupCombo();
                loadJobRolesCombo();
                loadCategoryCombo();
                loadRecordTypeCombo();
                loadActionTypeCombo();
                loadSourceCombo();
                // load the current list of available reports.
                loadReportList();

                // Idle fires each time the message queue empties, so the print, open-in-window and
                // refresh buttons follow whether the viewer currently holds a document.
                Application.Idle += new EventHandler(Application_Idle);
                
                // Attached only after the initial fills above, so the SelectedValue assignments
                // made by the loaders do not trigger report builds.
                this.comboBoxCourses.SelectedIndexChanged += new EventHandler(comboBoxCourses_SelectedIndexChanged);
                this.comboBoxPersonnel.SelectedIndexChanged += new EventHandler(comboBoxPersonnel_SelectedIndexChanged);
                this.comboBoxGroups.SelectedIndexChanged += new EventHandler(comboBoxGroups_SelectedIndexChanged);
                this.comboBoxCategory.SelectedIndexChanged += new EventHandler(comboBoxCategory_SelectedIndexChanged);
                this.comboBoxActionType.SelectedIndexChanged += new EventHandler(comboBoxActionType_SelectedIndexChanged);
                this.comboBoxRecordType.SelectedIndexChanged += new EventHandler(comboBoxRecordType_SelectedIndexChanged);
                this.comboBoxSource.SelectedIndexChanged += new EventHandler(comboBoxSource_SelectedIndexChanged);
                this.kryptonComboBoxJobRoles.SelectedIndexChanged += new EventHandler(kryptonComboBoxJobRoles_SelectedIndexChanged);
                // Static events raised by the business and selection-field classes after saves.
                // For personnel and course changes, the sender carries the changed rows as a
                // DataTable.
                PersonnelGroups.PersonnelGroupSaved += new EventHandler(PersonnelGroups_PersonnelGroupSaved);
                Personnel.PersonnelListChanged += new EventHandler(Personnel_PersonnelListChanged);
                Courses.CourseSaved += new EventHandler(Courses_CourseSaved);
                CourseCategory.CourseCategorySaved += new EventHandler(CourseCategory_CourseCategorySaved);
                TelreRo.TrainingManager.Forms.SelectionFieldsManager.JobRolesChanged += new EventHandler(SelectionFieldsManager_JobRolesUpdated);
                // Setting Value raises ValueChanged, which writes the same number back to
                // AppSettings.UpcomingWarningDays.
                this.numericUpDownUpcomingDays.Value = Convert.ToDecimal(AppSettings.Default.UpcomingWarningDays);
                // Both option boxes now share the same top. showHideReportFilterOptions then
                // positions kryptonGroupBoxOptions relative to the date filter box and the
                // page-break check box.
                this.groupBoxDateFilter.Top = this.groupBoxUpcomingOptions.Top;
                // Selecting the matching paper item raises the paper-size handler, which writes
                // the setting back and calls loadSelectedReport.
                setPaperSize();
                // Tested on every construction but stored in a static field, so the last
                // instance's result is the one that all preview forms use.
                ReportUserControl.saveReportState = RegistryWritePermissions();
                // ReportUserControl_Load runs later, when the control is first loaded.
                this.Load +=new EventHandler(ReportUserControl_Load);
                
            }
            catch (Exception e)
            {
                // Any failure during setup goes to the application-wide handler, and the control
                // keeps whatever state was set before the exception.
                Program.handleUnhandledException(e);
            }
            
        }
        // event handler that responds to a save event
        private void PersonnelGroups_PersonnelGroupSaved(object sender, EventArgs e)
        {
            // reload the groups combobox
            loadGroupCombo();
        }
        // event handler that responds to a save event
        private void Courses_CourseSaved(object sender, EventArgs e)
        {
            // reload the courses combobox
            if (!Courses.BatchUpdateInProgress)
            {
                // The course save event passes its changed rows as the sender. The combo is left
                // alone while a batch update is running and is merged only after it.
                this.loadCourseCombo((DataTable)sender);
            }
        }
        // event handler that responds to a save event
        private void CourseCategory_CourseCategorySaved(object sender, EventArgs e)
        {
            // reload the  combobox
            loadCategoryCombo();
        }
        // event handler that responds to a save event
        private void SelectionFieldsManager_JobRolesUpdated(object sender, EventArgs e)
        {
            // reload the  combobox
            loadJobRolesCombo();
        }
        // event handler that responds to a save event
        private void Personnel_PersonnelListChanged(object sender, EventArgs e)
        {
            // reload the personnel combobox
            if (!Personnel.BatchUpdateInProgress)
            {
                // A forced reload rebuilds the whole personnel list. The changed rows in the
                // sender are then also merged into the new table.
                this.loadPersonnelCombo(true, (DataTable)sender);
            }
        }
        private void Application_Idle(object sender, EventArgs e)
        {
            // PrintingSystem stays null until previewReport first binds a report, so these buttons
            // are disabled until some report has been shown.
            this.toolStripButtonOpenInNewWindow.Enabled = this.documentViewer.PrintingSystem != null;
            this.toolStripButtonPrint.Enabled = this.documentViewer.PrintingSystem != null;
            this.toolStripButtonRefresh.Enabled = this.documentViewer.PrintingSystem != null;
        }
       
        /// <summary>
        /// Moves the splitter to the left panel's minimum width once the control has loaded.
        /// </summary>
        private void ReportUserControl_Load(object sender, EventArgs e)
        {
            // diminish the visible report options
            this.kryptonSplitContainerReportsUserControl.SplitterDistance = this.kryptonSplitContainerReportsUserControl.Panel1MinSize;
        }

        /// <summary>
        /// The include-subgroups and include-subcategories check boxes rebuild the current report
        /// at once, because setReportDataProperties reads both check states.
        /// </summary>
        private void kryptonCheckBoxIncludeChildGroups_CheckedChanged(object sender, EventArgs e)
        {
            this.loadSelectedReport(false);
        }

        private void kryptonCheckBoxIncludeChildCategories_CheckedChanged(object sender, EventArgs e)
        {
            this.loadSelectedReport(false);
        }



        /// <summary>
        /// This pattern repeats for each filter combo: ignore changes caused by the control's own
        /// rebinding, and rebuild the report for changes the user makes.
        /// </summary>
        private void comboBoxPersonnel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingPersonnelCombo)
            {
                return;
            }
            this.loadSelectedReport(false);
        }

        private void comboBoxCourses_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingCourseCombo)
            {
                return;
            }
            this.loadSelectedReport(false);
        }

        private void comboBoxGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingGroupCombo)
            {
                return;
            }
            this.loadSelectedReport(false);
        }

        private void comboBoxCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingCategoryCombo)
            {
                return;
            }
            this.loadSelectedReport(false);
        }

        private void kryptonComboBoxJobRoles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingJobRolesCombo)
            {
                return;
            }
            this.loadSelectedReport(false);
        }


        private void comboBoxSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingSourceCombo)
            {
                return;
            }
            this.loadSelectedReport(false);
        }

        private void comboBoxRecordType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingRecordTypeCombo)
            {
                return;
            }
            this.loadSelectedReport(false);
        }

        private void comboBoxActionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingActionTypeCombo)
            {
                return;
            }
            this.loadSelectedReport(false);
        }


        /// <summary>
        /// When the user picks a report: first the filter panels are shown or hidden, which also
        /// resets the course row filter; then the personnel, course and date-range selections are
        /// reloaded for the new report's defaults; then the control repaints before the build,
        /// which may be slow.
        /// </summary>
        private void kryptonListBoxReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.loadingListView)
            {
                this.showHideReportFilterOptions();
                this.loadReportSelectionFields();
                this.Refresh();
                this.loadSelectedReport(false);
            }
        }

        /// <summary>
        /// Raised by the viewer's own page setup. It saves the chosen paper kind and syncs the
        /// toolbar combo. FindString matches by prefix, so a kind other than Letter or A4 usually
        /// finds no item, returns -1, and leaves the combo as it was.
        /// </summary>
        private void PrintingSystem_PageSettingsChanged(object sender, EventArgs e)
        {
            AppSettings.Default.DefaultPaperKind = this.documentViewer.PrintingSystem.PageSettings.PaperKind;
            string paperSizeText = "Paper: " + AppSettings.Default.DefaultPaperKind.ToString();
            int index = this.toolStripComboBoxPaperSize.FindString(paperSizeText);
            if (index!=-1)
            {
                // Changing SelectedIndex raises the paper-size handler, which saves the setting
                // again and rebuilds the report with the new paper.
                this.toolStripComboBoxPaperSize.SelectedIndex = index;
            }
        }

        /// <summary>
        /// The combo holds only the two known strings, so only Letter or A4 can be stored from
        /// here. The report is rebuilt even if the selection is unchanged text.
        /// </summary>
        private void toolStripComboBoxPaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.toolStripComboBoxPaperSize.SelectedItem == null)
            {
                return;
            }
            switch (this.toolStripComboBoxPaperSize.SelectedItem.ToString())
            {
                case PaperLetter:
                    AppSettings.Default.DefaultPaperKind = PaperKind.Letter;
                    break;
                case PaperA4:
                    AppSettings.Default.DefaultPaperKind = PaperKind.A4;
                    break;
            }
            this.loadSelectedReport(false);
        }

        /// <summary>
        /// Disposes each separate preview form once it closes; any exception from the cast or from
        /// Dispose is swallowed.
        /// </summary>
        private void PreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if ((PrintPreviewFormEx)sender != null)
                    ((PrintPreviewFormEx)sender).Dispose();
            }
            catch
            {
            }            
        }

        /// <summary>
        /// Marks the shared ReportDataSource as changed before rebuilding. Loaders that create
        /// their own ReportData are not affected by this flag.
        /// </summary>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            this.ReportDataSource.PropertiesChanged = true;
            this.loadSelectedReport(false);
        }

        /// <summary>
        /// Opens the printer dialog over whatever document the embedded viewer currently holds.
        /// </summary>
        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            // This brings up the print dialog where the user can select the printer he wants to use
            // but there is no way to specify the paper size in the print dialog.
            try
            {
                DevExpress.XtraPrinting.PrintTool pt = new PrintTool(this.documentViewer.PrintingSystem);
                pt.PrintDialog();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // A Win32Exception from the print tool is reported to the user as a printer-access
                // message; other exceptions are not caught here.
                MessageBoxInformation.Show(Application.ProductName + " was unable to access your printer.  Make sure you have a printer installed and that it is online and accessible.", "Unable to access printer");
            }
        }

        /// <summary>
        /// Builds the current report again and shows it in a separate preview form, leaving the
        /// embedded viewer's document in place.
        /// </summary>
        private void toolStripButtonOpenInNewWindow_Click(object sender, EventArgs e)
        {
            loadSelectedReport(true);
        }

        private void kryptonButtonOptionRefresh_Click(object sender, EventArgs e)
        {
            this.loadSelectedReport(false);
        }

        /// <summary>
        /// The new day count is saved immediately. The report is rebuilt only when Enter is pressed
        /// here or the refresh button is clicked.
        /// </summary>
        private void numericUpDownUpcomingDays_ValueChanged(object sender, EventArgs e)
        {
            AppSettings.Default.UpcomingWarningDays = Convert.ToInt32(this.numericUpDownUpcomingDays.Value);
        }

        private void numericUpDownUpcomingDays_KeyDown(object sender, KeyEventArgs e)
        {
            // refresh the report whenever they press enter while the cursor is
            // in the Days To Expiration textbox 
            if (e.KeyCode == Keys.Return)
            {
                this.loadSelectedReport(false);
            }
        }

        /// <summary>
        /// Stores the chosen range as the default for the current range type, then copies its begin
        /// and end dates into the pickers.
        /// </summary>
        private void comboBoxDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxDateRange.SelectedItem == null)
            {
                return;
            }
            // CurrentRangeType is set by loadDateRangeCombo before it adds items, so a selection
            // made during that load is saved under the correct default.
            if (this.CurrentRangeType == ReportDateRangeType.MixedFuture)
            {
                AppSettings.Default.MixedFutureDateDefault = ((DateRange)this.comboBoxDateRange.SelectedItem).Value;
            }
            if (this.CurrentRangeType == ReportDateRangeType.MixedPast)
            {
                AppSettings.Default.MixedPastDateDefault = ((DateRange)this.comboBoxDateRange.SelectedItem).Value;
            }
            this.dateTimePickerBegin.Value = ((DateRange)this.comboBoxDateRange.SelectedItem).BeginDateValue;
            this.dateTimePickerEnd.Value = ((DateRange)this.comboBoxDateRange.SelectedItem).EndDateValue;
            // A range whose begin date equals the picker's MinDate leaves both pickers disabled;
            // any other range enables them.
            this.dateTimePickerBegin.Enabled = this.dateTimePickerBegin.Value != this.dateTimePickerBegin.MinDate;
            this.dateTimePickerEnd.Enabled = this.dateTimePickerBegin.Value != this.dateTimePickerBegin.MinDate;
            // Lets the pickers repaint before a report build that may be slow.
            Application.DoEvents();
            // During loadReportSelectionFields this flag is set, and the caller builds the report
            // itself afterward.
            if (!this.loadingSelectionFields)
            {
                this.loadSelectedReport(false);
            }
        }

        /// <summary>
        /// Opens the options dialog on its reports tab. The reports list there is filtered to leave
        /// out six report names, and the dialog is preloaded for the report selected here.
        /// </summary>
        private void toolStripButtonOptions_Click(object sender, EventArgs e)
        {
            TelreRo.TrainingManager.Forms.Options optionsForm = new TelreRo.TrainingManager.Forms.Options();
            optionsForm.reportOptions1.ReportFilter = "ReportName <> 'Required Training By Person'";
            optionsForm.reportOptions1.ReportFilter += " AND REPORTNAME <> 'Required Training By Course'";
            optionsForm.reportOptions1.ReportFilter += " AND REPORTNAME <> 'Required Training By Group'";
            optionsForm.reportOptions1.ReportFilter += " AND REPORTNAME <> 'Required Training By Supervisor'";
            optionsForm.reportOptions1.ReportFilter += " AND REPORTNAME <> 'Overdue And Upcoming By Group'";
            optionsForm.reportOptions1.ReportFilter += " AND REPORTNAME <> 'Overdue And Upcoming By Supervisor'";
            optionsForm.reportOptions1.LoadData(this.SelectedReportName);
            optionsForm.SelectTab("tabPageReports");
            // Changes are saved and the report rebuilt only when the dialog returns OK.
            if (optionsForm.ShowDialog() == DialogResult.OK)
            {
                optionsForm.SaveChanges();
                this.loadSelectedReport(false);
            } 
        }

        private void kryptonButtonRefreshDateReport_Click(object sender, EventArgs e)
        {
            this.loadSelectedReport(false);
        }

        private void kryptonCheckBoxPageBreak_CheckedChanged(object sender, EventArgs e)
        {
            this.loadSelectedReport(false);
        }

        private void kryptonComboBoxGroupBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.loadingListView)
            {
                this.Refresh();
                this.loadSelectedReport(false);
            }            
        }

        private void kryptonRadioButtonDetail_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.loadingListView)
            {
                this.Refresh();
                this.loadSelectedReport(false);
            }            
        }

        private void kryptonRadioButtonSummary_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.loadingListView)
            {
                this.Refresh();
                this.loadSelectedReport(false);
            }            
        }

        /// <summary>
        /// Builds a fresh pick list of all personnel on each click and passes it, together with the
        /// personnel combo, to the search presenter.
        /// </summary>
        private void kryptonButtonPersonnelSearch_Click(object sender, EventArgs e)
        {
            // load the personnel selection values object
            TelreRo.TrainingManager.BLL.SelectionFields.PersonnelSelectionValues personnelPickList =
                new TelreRo.TrainingManager.BLL.SelectionFields.PersonnelSelectionValues();
            personnelPickList.Load(TelreRo.TrainingManager.BLL.SelectionFields.PersonnelScope.All);
            TelreRo.TrainingManager.Presenters.SearchFormPresenter.SearchPersonnelPickList(this.comboBoxPersonnel, personnelPickList);
        }

        private void kryptonButtonJobRolesSearch_Click(object sender, EventArgs e)
        {
            TelreRo.TrainingManager.Presenters.SearchFormPresenter.SearchJobRolesPickList(this.kryptonComboBoxJobRoles);
        }

        private void kryptonButtonGroupsSearch_Click(object sender, EventArgs e)
        {
            TelreRo.TrainingManager.Presenters.SearchFormPresenter.SearchHierarchicalPersonnelGroupsPickList(this.comboBoxGroups);            
        }

        private void kryptonButtonCoursesSearch_Click(object sender, EventArgs e)
        {
            TelreRo.TrainingManager.Presenters.SearchFormPresenter.SearchCoursesPickList(this.comboBoxCourses);
        }

        private void kryptonButtonCategorySearch_Click(object sender, EventArgs e)
        {
            TelreRo.TrainingManager.Presenters.SearchFormPresenter.SearchHierarchicalCourseCategoryPickList(this.comboBoxCategory);
        }

        /// <summary>
        /// Adds fixed items without clearing first, so it is called only once, from the
        /// constructor. The item text itself becomes the audit filter value: loadAuditTrailReport
        /// passes SelectedItem.ToString() to ReportData.
        /// </summary>
        private void loadRecordTypeCombo()
        {
            this.loadingRecordTypeCombo = true;
            this.comboBoxRecordType.Items.Add("*All*");
            this.comboBoxRecordType.Items.Add("Audit Trail");
            this.comboBoxRecordType.Items.Add("Assignment");
            this.comboBoxRecordType.Items.Add("Classification");
            this.comboBoxRecordType.Items.Add("Class Session");
            this.comboBoxRecordType.Items.Add("Course");
            this.comboBoxRecordType.Items.Add("Course Category");
            this.comboBoxRecordType.Items.Add("Job Role");
            this.comboBoxRecordType.Items.Add("Location");
            this.comboBoxRecordType.Items.Add("Person");
            this.comboBoxRecordType.Items.Add("Personnel Group");
            // Index 0 is "*All*". The flag is still set here, so this initial selection builds no
            // report.
            this.comboBoxRecordType.SelectedIndex = 0;
            this.loadingRecordTypeCombo = false;
        }

        /// <summary>
        /// The selected text, such as "Update", is sent as ReportData.Action for the audit trail
        /// report.
        /// </summary>
        private void loadActionTypeCombo()
        {
            this.loadingActionTypeCombo = true;
            this.comboBoxActionType.Items.Add("*All*");
            this.comboBoxActionType.Items.Add("Add New");
            this.comboBoxActionType.Items.Add("Update");
            this.comboBoxActionType.Items.Add("Delete");
            this.comboBoxActionType.SelectedIndex = 0;
            this.loadingActionTypeCombo = false;
        }

        /// <summary>
        /// The selected text, such as "Import", is sent as ReportData.Source for the audit trail
        /// report.
        /// </summary>
        private void loadSourceCombo()
        {
            this.loadingSourceCombo = true;
            this.comboBoxSource.Items.Add("*All*");
            this.comboBoxSource.Items.Add("Data Entry");
            this.comboBoxSource.Items.Add("Import");
            this.comboBoxSource.SelectedIndex = 0;
            this.loadingSourceCombo = false;
        }

        /// <summary>
        /// Makes the named column the primary key of both tables, then merges with preserveChanges
        /// false. Rows whose key matches take the incoming values, and new keys are appended. For
        /// example, existing rows {5:"A"} and changes {5:"B", 9:"C"} give {5:"B", 9:"C"}. Setting
        /// the key throws if the existing table already holds duplicate key values.
        /// </summary>
        public static void MergeRecords(DataTable ExistingRecords, DataTable ChangedRecords, string PrimaryKeyName)
        {
 
            // DefaultView.Table is the table itself, so this keys and merges ExistingRecords
            // directly. Its views, and the combo bound to them, see the merged rows.
            ExistingRecords.DefaultView.Table.PrimaryKey = new DataColumn[] { ExistingRecords.DefaultView.Table.Columns[PrimaryKeyName] }; ;
            ChangedRecords.PrimaryKey = new DataColumn[] { ChangedRecords.Columns[PrimaryKeyName] }; ;
            ExistingRecords.DefaultView.Table.Merge(ChangedRecords,false);
        }

        /// <summary>
        /// On the first call it builds and binds the shared course list. Later calls only merge
        /// changes, if any, into that list. Every call ends by moving a pseudo-row selection to the
        /// selected report's default.
        /// </summary>
        private void loadCourseCombo(DataTable CourseChanges)
        {
            const string InactiveCourseString = "[Inactive] ";
            try
            {
                // A course combo in a later instance never reaches the binding below while the
                // static list exists.
                if (courses == null)
                {
                    // This is the only branch that sets the wait cursor; the finally block always
                    // restores the default cursor.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    loadingCourseCombo = true;
                    courses = new Courses();
                    courses.AddColumn("CourseID", System.Type.GetType("System.Int32"));
                    courses.AddColumn("CourseNumber", System.Type.GetType("System.String"));
                    courses.AddColumn("CourseTitle", System.Type.GetType("System.String"));
                    courses.Query.Load();
                    courses.AddCourseTitleAndNumberColumn("CourseTitleAndNumberWithStatus");
                    courses.AddSortColumn();
                    // Adds an expression column: rows with Status_ID equal to 16 show
                    // InactiveCourseString before the title, and all other rows show the title
                    // alone. For example, a course titled "Safety" shows "[Inactive] Safety" when
                    // Status_ID is 16 and "Safety" otherwise. A null title is treated as an empty
                    // string.
                    if (!courses.DefaultView.Table.Columns.Contains("CourseTitleWithStatus"))
                    {
                        DataColumn col1 = new DataColumn();
                        col1.ColumnName = "CourseTitleWithStatus";
                        // notActiveText is the bare title expression and activeText is the
                        // prefixed one; the iif below uses them in that order.
                        var notActiveText = string.Format("{0}", "IsNull(CourseTitle, '')");
                        var activeText = string.Format("'" + InactiveCourseString + "'" + "+{0}", "IsNull(CourseTitle, '')");
                        col1.Expression = "iif(Status_ID = 16," + activeText + "," + notActiveText + ")";
                        courses.DefaultView.Table.Columns.Add(col1);
                    }
                    // add a record so that all courses can be selected
                    DataRow newRow = courses.DefaultView.Table.NewRow();
                    newRow["CourseTitle"] = "*All Courses*";
                    newRow["CourseID"] = AllCourses;
                    courses.DefaultView.Table.Rows.Add(newRow);
                    DataRow newRow2 = courses.DefaultView.Table.NewRow();
                    newRow2["CourseTitle"] = "*Active Courses*";
                    newRow2["CourseID"] = ActiveCourses;
                    courses.DefaultView.Table.Rows.Add(newRow2);
                    // filter out courses with no title and sort them
                    courses.Filter = Courses.ColumnNames.CourseTitle + " <> ''";
                    // Rows are ordered first by SortColumn, which AddSortColumn adds, and then by
                    // display text.
                    courses.Sort = "SortColumn ASC, CourseTitleAndNumberWithStatus ASC";

                    // put the info in the courses combobox
                    this.comboBoxCourses.DisplayMember = "CourseTitleAndNumberWithStatus";
                    
                    // ValueMember is set before DataSource, so SelectedValue returns CourseID as
                    // soon as the combo is bound. The combo starts on "*Active Courses*".
                    this.comboBoxCourses.ValueMember = Courses.ColumnNames.CourseID;
                    this.comboBoxCourses.DataSource = courses.DefaultView;
                    this.comboBoxCourses.SelectedValue = ActiveCourses;
                }
                else
                {
                    // Without a change table, a later call only adjusts the selection below.
                    if (CourseChanges != null)
                    {
                        MergeRecords(courses.DefaultView.Table, CourseChanges, Courses.ColumnNames.CourseID);
                    }
                }
                // With no current selection, the combo falls back to "*All Courses*" before the
                // default check.
                if (this.comboBoxCourses.SelectedValue == null) this.comboBoxCourses.SelectedValue = AllCourses;
                // Only pseudo rows are replaced with the report's default; a real course the user
                // picked is kept. For example, with "*All Courses*" chosen and "Course Catalog"
                // selected, the combo switches to -2.
                if ((int)this.comboBoxCourses.SelectedValue < 0)
                {
                    switch (this.defaultCourseSelection)
                    {
                        case "*Active Courses*":
                            {
                                if ((int)this.comboBoxCourses.SelectedValue != ActiveCourses)
                                {
                                    this.comboBoxCourses.SelectedValue = ActiveCourses;
                                }
                                break;
                            }
                        case "*All Courses*":
                            {
                                if ((int)this.comboBoxCourses.SelectedValue != AllCourses)
                                {
                                    this.comboBoxCourses.SelectedValue = AllCourses;
                                }
                                break;
                            }
                    }
                }
            }
            finally
            {
                loadingCourseCombo = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// For reports whose names contain Transcript, Class, Completed or Cost, the "*Active
        /// Courses*" row is hidden. For other reports all rows are shown again. The previous
        /// selection is restored where it still exists. The DataView belongs to the static course
        /// list, so this RowFilter also changes the rows every other instance's course combo shows.
        /// </summary>
        private void showOrHideCourseSelectionValues()
        {
            object previewCourseSelection = this.comboBoxCourses.SelectedItem;
            bool approved = true;
            if (this.SelectedReportName.Contains("Transcript") ||
                this.SelectedReportName.Contains("Class") ||
                this.SelectedReportName.Contains("Completed") ||
                this.SelectedReportName.Contains("Cost"))
            {
                // Read before filtering, because the filter can remove the selected row.
                int courseValue = (int)this.comboBoxCourses.SelectedValue;
                ((DataView)this.comboBoxCourses.DataSource).RowFilter = Courses.ColumnNames.CourseID + " <> " + ActiveCourses.ToString();
                // If "*Active Courses*" was chosen, it disappears with the filter. The combo moves
                // to the first remaining row, and approved stays false so the old selection is not
                // restored.
                if (courseValue == ActiveCourses)
                {
                    this.comboBoxCourses.SelectedIndex = 0;
                    approved = false;
                }
            }
            else
            {
                ((DataView)this.comboBoxCourses.DataSource).RowFilter = string.Empty;
            }
            // previewCourseSelection is the row object itself, so it is found only if that same
            // row is still visible in the filtered view.
            if (approved && this.comboBoxCourses.Items.Contains(previewCourseSelection))
            {
                this.comboBoxCourses.SelectedIndex = this.comboBoxCourses.Items.IndexOf(previewCourseSelection);
            }
        }
                
        /// <summary>
        /// Reloads groups from the database on every call. The database row named "All Groups" is
        /// excluded, so the only "all" choice is the pseudo row "*All Groups*" with ID -1.
        /// </summary>
        private void loadGroupCombo()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                loadingGroupCombo = true;
                // Clears the conditions from the previous load before adding the name condition
                // again.
                groups.Query.FlushWhereParameters();
                groups.Where.PersonnelGroupName.Value = "All Groups";
                groups.Where.PersonnelGroupName.Operator = MyGeneration.dOOdads.WhereParameter.Operand.NotEqual;
                groups.Query.Load();
                // add a record so that all groups can be selected
                DataRow newRow = groups.DefaultView.Table.NewRow();
                newRow["PersonnelGroupName"] = "*All Groups*";
                newRow["PersonnelGroupID"] = -1;
                groups.DefaultView.Table.Rows.Add(newRow);
                // Hides rows with an empty name. The combo is rebound with no explicit selection.
                groups.Filter = "PersonnelGroupName<> ''";
                groups.Sort = "PersonnelGroupName ASC";
                this.comboBoxGroups.DisplayMember = "PersonnelGroupName";
                this.comboBoxGroups.ValueMember = "PersonnelGroupID";
                this.comboBoxGroups.DataSource = groups.DefaultView;
            }
            finally
            {
                loadingGroupCombo = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Loads the pick-list values with PickList_ID 3 and adds "*All Job Roles*" with ID -1.
        /// setReportDataProperties copies that -1 as JobRoleID.
        /// </summary>
        private void loadJobRolesCombo()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                loadingJobRolesCombo = true;
                // Clears the previous load's condition so the condition below is not added twice.
                jobfunctions.Query.FlushWhereParameters();
                jobfunctions.Where.PickList_ID.Value = 3;
                jobfunctions.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                jobfunctions.Query.Load();
                // add a record so that all job roles can be selected
                DataRow newRow = jobfunctions.DefaultView.Table.NewRow();
                newRow["DisplayText"] = "*All Job Roles*";
                newRow["PickListValueID"] = -1;
                jobfunctions.DefaultView.Table.Rows.Add(newRow);
                jobfunctions.Filter = "DisplayText<> ''";
                jobfunctions.Sort = "DisplayText ASC";
                this.kryptonComboBoxJobRoles.DisplayMember = "DisplayText";
                this.kryptonComboBoxJobRoles.ValueMember = "PickListValueID";
                this.kryptonComboBoxJobRoles.DataSource = jobfunctions.DefaultView;
            }
            finally
            {
                loadingJobRolesCombo = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// With ForceReload or a change table it may rebuild and rebind the list; with neither, as
        /// from loadReportSelectionFields, only the selection is adjusted. A forced reload replaces
        /// the static list, and any change table is then merged into the new rows.
        /// </summary>
        private void loadPersonnelCombo(bool ForceReload, DataTable PersonnelChanges)
        {
            try
            {
                loadingPersonnelCombo = true;
                if (PersonnelChanges != null || ForceReload)
                {
                    // The non-short-circuit | evaluates both bools; the result is the same as ||.
                    if (personnel == null | ForceReload)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        personnel = new Personnel();
                        // Only these five columns are fetched; AddPersonnelNameAndNumberColumn and
                        // AddSortColumn then add the display and sort columns.
                        personnel.Query.AddResultColumn("PersonnelID");
                        personnel.Query.AddResultColumn("PersonnelBarcode");
                        personnel.Query.AddResultColumn("FirstName");
                        personnel.Query.AddResultColumn("LastName");
                        personnel.Query.AddResultColumn("Status_ID");
                        personnel.Query.Load();
                        personnel.AddPersonnelNameAndNumberColumn("PersonnelNameNumber");
                        personnel.AddSortColumn();
                        // give me some room to add the *All Personnel* item
                        DataRow newRow = personnel.DefaultView.Table.NewRow();
                        newRow["PersonnelNameNumber"] = "*All Personnel*";
                        newRow["PersonnelID"] = -1;
                        personnel.DefaultView.Table.Rows.Add(newRow);
                        DataRow newRow2 = personnel.DefaultView.Table.NewRow();
                        newRow2["PersonnelNameNumber"] = "*Active Personnel*";
                        newRow2["PersonnelID"] = -2;
                        personnel.DefaultView.Table.Rows.Add(newRow2);                        
                        personnel.Sort = "SortColumn ASC, PersonnelNameNumber  ASC";

                        // put the info in the personnel combobox
                        this.comboBoxPersonnel.DisplayMember = "PersonnelNameNumber";
                        this.comboBoxPersonnel.ValueMember = "PersonnelID";
                        this.comboBoxPersonnel.DataSource = personnel.DefaultView;
                        this.comboBoxPersonnel.SelectedValue = -2;
                    }
                    if (PersonnelChanges != null)
                    {
                        MergeRecords(personnel.DefaultView.Table, PersonnelChanges, Personnel.ColumnNames.PersonnelID);
                    }
                }
                // With no selection it falls back to -1. Only -1 is moved to -2 when the report
                // prefers active personnel; -2 is never moved back to -1. For example, a
                // transcript report keeps "*Active Personnel*" if it was chosen.
                if (this.comboBoxPersonnel.SelectedValue == null) this.comboBoxPersonnel.SelectedValue = -1;
                if ((int)this.comboBoxPersonnel.SelectedValue == -1 && this.defaultPersonnelSelection == "*Active Personnel*")
                {
                    this.comboBoxPersonnel.SelectedValue = -2;
                }
            }
            finally
            {
                loadingPersonnelCombo = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Follows the same pattern as the group loader: it excludes the database row named "All
        /// Categories", adds "*All Categories*" with ID -1, sorts, hides empty names, and rebinds.
        /// </summary>
        private void loadCategoryCombo()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                loadingCategoryCombo = true;
                categories.Query.FlushWhereParameters();
                categories.Where.CourseCategoryName.Value = "All Categories";
                categories.Where.CourseCategoryName.Operator = MyGeneration.dOOdads.WhereParameter.Operand.NotEqual;
                categories.Query.Load();
                // add a record so that all categories can be selected
                DataRow newRow = categories.DefaultView.Table.NewRow();
                newRow["CourseCategoryName"] = "*All Categories*";
                newRow["CourseCategoryID"] = -1;
                categories.DefaultView.Table.Rows.Add(newRow);
                categories.Sort = "CourseCategoryName ASC";
                categories.Filter = "CourseCategoryName<> ''";
                this.comboBoxCategory.DisplayMember = "CourseCategoryName";
                this.comboBoxCategory.ValueMember = "CourseCategoryID";
                this.comboBoxCategory.DataSource = categories.DefaultView;
                // The flag is cleared at the end of the try block, so the rebinding above is
                // finished before category changes can rebuild the report.
                loadingCategoryCombo = false;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Shows the option panels for the selected report name and places them. Depending on that
        /// name it adds or removes "Default Trainer" from the group-by list. It runs before
        /// loadReportSelectionFields when the report selection changes.
        /// </summary>
        private void showHideReportFilterOptions()
        {
            this.showOrHideCourseSelectionValues();
            // Shown for any report name containing "Upcoming", such as "Overdue And Upcoming
            // Status".
            this.groupBoxUpcomingOptions.Visible = this.SelectedReportName.Contains("Upcoming");
            // Exact names only; a report outside this list hides the date filter even if its name
            // resembles one inside it.
            this.groupBoxDateFilter.Visible = (this.SelectedReportName == "Completed Training By Course" ||
                this.SelectedReportName == "Class Session Summary By Trainer" ||
                this.SelectedReportName == "Completed Training List" ||
                this.SelectedReportName == "Training Transcript" ||
                this.SelectedReportName == "Training Transcript (with Notes)" ||
                this.SelectedReportName == "Class Session Details" ||
                this.SelectedReportName == "Class Session List" ||
                this.SelectedReportName == "Training Costs" ||
                this.SelectedReportName == "Audit Trail");
            // Shown for names containing Cost or Status, for the exact name "Required Training",
            // and for the two Completed Training names.
            this.kryptonGroupBoxOptions.Visible = this.SelectedReportName.Contains("Cost") ||
            this.SelectedReportName == "Required Training" ||
            this.SelectedReportName.Contains("Status") ||
            this.SelectedReportName.Contains("Completed Training List") ||
            this.SelectedReportName.Contains("Completed Training Summary");

            // The audit trail report replaces the course, job-role and category filters with its
            // own three combos in the same places.
            if (this.SelectedReportName.Contains("Audit"))
            {
                this.showAuditTrailReportOptions();
            }
            else
            {
                this.hideAuditTrailReportOptions();
            }
            switch (this.SelectedReportName)
            {
                case "Required Training":
                    // Puts the options box 5 pixels below the page-break check box.
                    this.kryptonGroupBoxOptions.Top = this.kryptonCheckBoxPageBreak.Top + this.kryptonCheckBoxPageBreak.Height + 5;
                    if (!this.kryptonComboBoxGroupBy.Items.Contains("Default Trainer"))
                    {
                        this.kryptonComboBoxGroupBy.Items.Add("Default Trainer");
                    }
                    break;
                case "Overdue And Upcoming Status":
                    this.kryptonGroupBoxOptions.Top = this.kryptonCheckBoxPageBreak.Top + this.kryptonCheckBoxPageBreak.Height + 5;
                    // For this report the days-until-expiration box is stacked 5 pixels below the
                    // options box.
                    this.groupBoxUpcomingOptions.Top = this.kryptonGroupBoxOptions.Top + this.kryptonGroupBoxOptions.Height + 5;
                    if (!this.kryptonComboBoxGroupBy.Items.Contains("Default Trainer"))
                    {
                        this.kryptonComboBoxGroupBy.Items.Add("Default Trainer");
                    }
                    break;
                case "Training Costs":
                    this.kryptonGroupBoxOptions.Top = this.groupBoxDateFilter.Top + this.groupBoxDateFilter.Height + 5;
                    // Removing the item and moving to index 0 raises the group-by handler, which
                    // rebuilds the report unless loadingListView is set.
                    if (this.kryptonComboBoxGroupBy.Items.Contains("Default Trainer"))
                    {
                        this.kryptonComboBoxGroupBy.Items.Remove("Default Trainer");
                        this.kryptonComboBoxGroupBy.SelectedIndex = 0;
                    }
                    break;
                case "Completed Training List":
                    this.kryptonGroupBoxOptions.Top = this.groupBoxDateFilter.Top + this.groupBoxDateFilter.Height + 5;
                    if (this.kryptonComboBoxGroupBy.Items.Contains("Default Trainer"))
                    {
                        this.kryptonComboBoxGroupBy.Items.Remove("Default Trainer");
                        this.kryptonComboBoxGroupBy.SelectedIndex = 0;
                    }
                    break;
                default:
                    // Every other report puts the options box 5 pixels below the date filter box.
                    this.kryptonGroupBoxOptions.Top = this.groupBoxDateFilter.Top + this.groupBoxDateFilter.Height + 5;
                    break;
            }
        }

        /// <summary>
        /// Prepares the selection fields for a newly chosen report. Personnel and course selections
        /// are adjusted to the report's defaults, and the date-range list is filled with past or
        /// future ranges. The audit trail is forced to the last 30 days. The flag keeps the
        /// date-range handler from building reports meanwhile.
        /// </summary>
        private void loadReportSelectionFields()
        {
            try
            {
                this.loadingSelectionFields = true;
                this.loadPersonnelCombo(false,null);
                this.loadCourseCombo(null);

                if (this.SelectedReportName == "Training Transcript" ||
                    this.SelectedReportName == "Class Session Summary By Trainer" ||
                    this.SelectedReportName == "Training Transcript (with Notes)" ||
                    this.SelectedReportName == "Completed Training By Course" ||
                    this.SelectedReportName == "Completed Training List" ||
                    this.SelectedReportName == "Training Costs" ||
                    this.SelectedReportName == "Audit Trail")
                {

                    // These reports get past-oriented ranges, and their saved default comes from
                    // MixedPastDateDefault.
                    this.loadDateRangeCombo(ReportDateRangeType.MixedPast);
                }
                if (this.SelectedReportName == "Class Session List" ||
                    this.SelectedReportName == "Class Session Details")
                {
                    // Class session reports get ranges reaching into coming months, and their
                    // saved default comes from MixedFutureDateDefault.
                    this.loadDateRangeCombo(ReportDateRangeType.MixedFuture);
                }
                if (this.SelectedReportName == "Audit Trail")
                {
                    // The combo matches a new DateRange against its items by equality, so the
                    // assignment takes effect only if an equal item exists.
                    this.SelectedDateRange = new DateRange(ReportDateRange.Last30Days);
                }
            }
            finally
            {
                // Cleared in finally, so an exception from the loaders cannot leave date-range
                // changes permanently unable to rebuild the report.
                this.loadingSelectionFields = false;
            }

        }
        /// <summary>
        /// Binds the report to the embedded viewer when opening in place, or when the viewer holds
        /// nothing yet. Paper kind, default page size and fitted widths are applied to the report.
        /// The document is then created, and for a separate window a preview form is shown.
        /// </summary>
        private void previewReport(TelreRoReport report, bool openInNewWindow)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // When a separate window is opened and the viewer is still empty, the report is
                // also bound to the embedded viewer.
                if (this.documentViewer.PrintingSystem == null || !openInNewWindow)
                {
                    this.documentViewer.PrintingSystem = report.PrintingSystem;
                    report.PaperKind = AppSettings.Default.DefaultPaperKind;
                    report.PageHeight = report.DefaultPageHeight;
                    report.PageWidth = report.DefaultPageWidth;
                    report.SizeControlsToFitWidth();
                    // Each report has its own PrintingSystem, so the page-settings handler is
                    // attached to each new one.
                    this.documentViewer.PrintingSystem.PageSettingsChanged += new EventHandler(PrintingSystem_PageSettingsChanged);
                    report.PrintingSystem.ShowMarginsWarning = false;
                }
                this.documentViewer.Zoom = 1f;
                // True only for the embedded viewer, so pages build in the background there; a
                // separate window gets a document built in the foreground.
                bool createDocument = !openInNewWindow;
                report.CreateDocument(createDocument);
                if (openInNewWindow)
                {
                    ReportPrintTool pt = new ReportPrintTool(report, false);
                    // The closed handler disposes the preview form.
                    pt.PreviewForm.FormClosed += new FormClosedEventHandler(PreviewForm_FormClosed);
                    // Lets the preview form save its layout only when the registry check in the
                    // constructor succeeded.
                    pt.PreviewForm.SaveState = saveReportState;
                    pt.ShowPreview();
                }

            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Dispatches on the exact selected report name; any unknown name, including the "Empty"
        /// fallback, builds nothing. Afterward the viewer's zoom is reset to 100 percent if it
        /// holds a document.
        /// </summary>
        private void loadSelectedReport(bool openInNewWindow)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                switch (this.SelectedReportName)
                {
                    case "Audit Trail":
                        this.loadAuditTrailReport(openInNewWindow);
                        break;
                    case "Required Training":
                        this.loadRequiredTrainingReport(openInNewWindow);
                        break;
                    case "Training Transcript":
                        this.loadTranscriptReport(openInNewWindow);
                        break;
                    case "Training Transcript (with Notes)":
                        this.loadTranscriptWithNotesReport(openInNewWindow);
                        break;
                    case "Required Training By Person":
                        this.loadRequiredTrainingByPersonReport(openInNewWindow);
                        break;
                    case "Training Assignments By Job Role":
                        this.loadRequiredTrainingByJobRoleReport(openInNewWindow);
                        break;
                    case "Overdue And Upcoming Status":
                        this.loadOverdueAndUpcomingStatusReport(openInNewWindow);
                        break;
                    case "Completed Training By Course":
                        this.loadCompletedTrainingByCourseReport(openInNewWindow);
                        break;
                    case "Class Session Summary By Trainer":
                        this.loadClassSessionSummaryByTrainerReport(openInNewWindow);
                        break;
                    case "Completed Training List":
                        loadCompletedTrainingReport(openInNewWindow);
                        break;
                    case "Personnel List By Group":
                        this.loadPersonnelListByGroupReport(openInNewWindow);
                        break;
                    case "Personnel List By Job Role":
                        this.loadPersonnelListByJobRoleReport(openInNewWindow);
                        break;
                    case "Personnel List By System Role":
                        this.loadPersonnelListBySystemRoleReport(openInNewWindow);
                        break;
                    case "Training Assignments By Group":
                        this.loadTrainingAssignmentByGroupReport(openInNewWindow);
                        break;
                    case "Class Session List":
                        this.loadClassSessionsListReport(openInNewWindow);
                        break;
                    case "Class Session Details":
                        this.loadClassSessionsDetailsListReport(openInNewWindow);
                        break;
                    case "Course Catalog":
                        this.loadCourseCatalogReport(openInNewWindow);
                        break;
                    case "Training Costs":
                        this.loadTrainingCostsReport(openInNewWindow);
                        break;
                }

                if (this.documentViewer.PrintingSystem != null)
                {
                    this.documentViewer.Zoom = 1;
                }

            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        }

        /// <summary>
        /// Chooses the summary or detail version from the radio buttons in the options box.
        /// </summary>
        private void loadOverdueAndUpcomingStatusReport(bool openInNewWindow)
        {
            if (this.kryptonRadioButtonSummary.Checked)
            {
                this.loadOverdueAndUpcomingStatusSummaryReport(openInNewWindow);
            }
            else
            {
                this.loadOverdueAndUpcomingStatusDetailReport(openInNewWindow);
            }
        }
        /// <summary>
        /// Uses the shared ReportDataSource. Build runs before the group-by switch because the
        /// extra columns that some groupings need are added to the built data object. Any group-by
        /// text not listed falls to the default, which groups by PERSONNELGROUP, whereas the
        /// explicit "Personnel Group" choice groups by PERSONNELGROUPID.
        /// </summary>
        private void loadOverdueAndUpcomingStatusSummaryReport(bool openInNewWindow)
        {
            this.ReportDataSource.ReportName = "OverdueAndUpcomingStatusReport";
            this.setReportDataProperties(this.ReportDataSource);
            this.ReportDataSource.Build();
            OverdueAndUpcomingSummaryReport report = new OverdueAndUpcomingSummaryReport();
            report.PageBreak = this.PageBreak;
            switch (this.SelectedGroupBy)
            {
                case "Default Trainer":
                    report.GroupByField = "DefaultTrainer";
                    ((RequiredCoursesAllWithRequiredVersion)this.ReportDataSource.DooDad).AddDefaultTrainerColumn();
                    break;
                case "Personnel Group":
                    report.GroupByField = "PERSONNELGROUPID";
                    break;
                case "Person":
                    report.GroupByField = "PERSONNELID";
                    break;
                case "Category":
                    ((RequiredCoursesAllWithRequiredVersion)this.reportDataSource.DooDad).AddCourseCategoryColumn();
                    report.GroupByField = "COURSECATEGORY_ID";
                    break;
                case "Course":
                    ((RequiredCoursesAllWithRequiredVersion)this.reportDataSource.DooDad).AddCourseNameAndNumberColumn();
                    report.GroupByField = "COURSEID";
                    break;
                case "Supervisor":
                    ((RequiredCoursesAllWithRequiredVersion)this.reportDataSource.DooDad).UpdateEmptySupervisorNames();
                    report.GroupByField = "PERSONNELSUPERVISOR";
                    break;
                default:
                    report.GroupByField = "PERSONNELGROUP";
                    break;
            }
            report.CustomDataSource = this.ReportDataSource;
            this.previewReport(report, openInNewWindow);
        }
        /// <summary>
        /// Builds the same data and groupings as the summary version but uses the detail report
        /// class.
        /// </summary>
        private void loadOverdueAndUpcomingStatusDetailReport(bool openInNewWindow)
        {
            this.ReportDataSource.ReportName = "OverdueAndUpcomingStatusReport";
            this.setReportDataProperties(this.ReportDataSource);
            this.ReportDataSource.Build();
            OverdueAndUpcomingDetailReport report = new OverdueAndUpcomingDetailReport();
            report.PageBreak = this.PageBreak;
            switch (this.SelectedGroupBy)
            {
                case "Default Trainer":
                    report.GroupByField = "DefaultTrainer";
                    ((RequiredCoursesAllWithRequiredVersion)this.ReportDataSource.DooDad).AddDefaultTrainerColumn();
                    break;
                case "Personnel Group":
                    report.GroupByField = "PERSONNELGROUPID";
                    break;
                case "Person":
                    report.GroupByField = "PERSONNELID";
                    break;
                case "Category":
                    report.GroupByField = "COURSECATEGORY_ID";
                    ((RequiredCoursesAllWithRequiredVersion)this.ReportDataSource.DooDad).AddCourseCategoryColumn();
                    break;
                case "Course":
                    report.GroupByField = "COURSEID";
                    ((RequiredCoursesAllWithRequiredVersion)this.ReportDataSource.DooDad).AddCourseNameAndNumberColumn();
                    break;
                case "Supervisor":
                    report.GroupByField = "PERSONNELSUPERVISOR";
                    ((RequiredCoursesAllWithRequiredVersion)this.ReportDataSource.DooDad).UpdateEmptySupervisorNames();
                    break;
                default:
                    report.GroupByField = "PERSONNELGROUP";
                    break;
            }
            report.CustomDataSource = this.ReportDataSource;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Always adds the course name-and-number column after the build. It is reached directly
        /// for "Required Training By Person" and from loadRequiredTrainingReport when the group-by
        /// is "Person".
        /// </summary>
        private void loadRequiredTrainingByPersonReport(bool openInNewWindow)
        {
            this.ReportDataSource.ReportName = "RequiredTrainingReport";
            this.setReportDataProperties(this.ReportDataSource);
            this.ReportDataSource.Build();
            ((RequiredCoursesAllWithRequiredVersion)this.ReportDataSource.DooDad).AddCourseNameAndNumberColumn();
            RequiredTrainingByPersonReport report = new RequiredTrainingByPersonReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = this.ReportDataSource;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Uses a fresh ReportData named in its constructor, so flags set on the shared
        /// ReportDataSource do not affect it.
        /// </summary>
        private void loadRequiredTrainingByJobRoleReport(bool openInNewWindow)
        {
            var reportData = new ReportData("TrainingAssignmentsByJobRoleReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            ((RequiredCoursesAllWithRequiredVersion)reportData.DooDad).AddCourseNameAndNumberColumn();
            var report = new TrainingAssignmentsByJobRoleReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }
        /// <summary>
        /// Same build as the job-role assignments report, with a different data name and report
        /// class.
        /// </summary>
        private void loadTrainingAssignmentByGroupReport(bool openInNewWindow)
        {
            var reportData = new ReportData("TrainingAssignmentsByGroupReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            ((RequiredCoursesAllWithRequiredVersion)reportData.DooDad).AddCourseNameAndNumberColumn();
            var report = new TrainingAssignmentsByGroupReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }
        /// <summary>
        /// Plain pattern: copy the filters, build, attach to the report, preview.
        /// </summary>
        private void loadTranscriptReport(bool openInNewWindow)
        {
            ReportData reportData = new ReportData("TranscriptReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            TranscriptReport report = new TranscriptReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Uses the same data name as the plain transcript; only the report class, which includes
        /// notes, differs.
        /// </summary>
        private void loadTranscriptWithNotesReport(bool openInNewWindow)
        {
            ReportData reportData = new ReportData("TranscriptReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            TranscriptReportWithNotes report = new TranscriptReportWithNotes();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Reached only if "Completed Training By Course" is the selected name.
        /// </summary>
        private void loadCompletedTrainingByCourseReport(bool openInNewWindow)
        {
            ReportData reportData = new ReportData("CompletedTrainingByCourseReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            CompletedTrainingByCourseReport report = new CompletedTrainingByCourseReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// The data is built under the name CompletedTrainingByTrainerReport for the
        /// class-session-summary report.
        /// </summary>
        private void loadClassSessionSummaryByTrainerReport(bool openInNewWindow)
        {
            ReportData reportData = new ReportData("CompletedTrainingByTrainerReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            var report = new ClassSessionSummaryByTrainerReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Adds the three audit combo texts to the usual filters; "*All*" is passed through as
        /// text. PageBreak is not set for this report.
        /// </summary>
        private void loadAuditTrailReport(bool openInNewWindow)
        {
            var reportData = new ReportData("AuditTrailReport");
            this.setReportDataProperties(reportData);
            // SelectedItem is assumed non-null; loadRecordTypeCombo and its siblings select index
            // 0 at construction.
            reportData.Action = this.comboBoxActionType.SelectedItem.ToString();
            reportData.RecordType = this.comboBoxRecordType.SelectedItem.ToString();
            reportData.Source = this.comboBoxSource.SelectedItem.ToString();
            reportData.Build();
            var report = new AuditTrailReport();
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Summary or detail is chosen from the radio buttons; both variants share the same data
        /// name.
        /// </summary>
        private void loadCompletedTrainingReport(bool openInNewWindow)
        {
            if (this.kryptonRadioButtonSummary.Checked)
            {
                this.loadCompletedTrainingSummaryReport(openInNewWindow);
            }
            else
            {
                this.loadCompletedTrainingListReport(openInNewWindow);
            }
        }

        /// <summary>
        /// The data object here is a TranscriptView. The two added columns supply the course and
        /// category grouping fields below; group-field names differ from those of the
        /// required-training reports.
        /// </summary>
        private void loadCompletedTrainingListReport(bool openInNewWindow)
        {
            ReportData reportData = new ReportData("CompletedTrainingListReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            ((TranscriptView)reportData.DooDad).AddCourseDisplayNameAndNumberColumn();
            ((TranscriptView)reportData.DooDad).AddCourseCategoryNameColumn();
            CompletedTrainingListReport report = new CompletedTrainingListReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            switch (this.SelectedGroupBy)
            {
                case "Personnel Group":
                    report.GroupByField = "PERSONNELGROUPNAME";
                    break;
                case "Person":
                    report.GroupByField = "PERSONNELDISPLAYNAMEANDNUMBER";
                    break;
                case "Category":
                    report.GroupByField = "COURSECATEGORYNAME";
                    break;
                case "Course":
                    report.GroupByField = "COURSEDISPLAYNAMEANDNUMBER";
                    break;
                case "Supervisor":
                    report.GroupByField = "SUPERVISORNAME";
                    break;
                default:
                    report.GroupByField = "PERSONNELGROUPNAME";
                    break;

            }
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Same data and grouping as the list version. PageBreak is not set on the summary report.
        /// </summary>
        private void loadCompletedTrainingSummaryReport(bool openInNewWindow)
        {
            ReportData reportData = new ReportData("CompletedTrainingListReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            ((TranscriptView)reportData.DooDad).AddCourseDisplayNameAndNumberColumn();
            ((TranscriptView)reportData.DooDad).AddCourseCategoryNameColumn();
            CompletedTrainingSummaryReport report = new CompletedTrainingSummaryReport();
            report.CustomDataSource = reportData;
            switch (this.SelectedGroupBy)
            {
                case "Personnel Group":
                    report.GroupByField = "PERSONNELGROUPNAME";
                    break;
                case "Person":
                    report.GroupByField = "PERSONNELDISPLAYNAMEANDNUMBER";
                    break;
                case "Category":
                    report.GroupByField = "COURSECATEGORYNAME";
                    break;
                case "Course":
                    report.GroupByField = "COURSEDISPLAYNAMEANDNUMBER";
                    break;
                case "Supervisor":
                    report.GroupByField = "SUPERVISORNAME";
                    break;
                default:
                    report.GroupByField = "PERSONNELGROUPNAME";
                    break;

            }
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Built from data named PersonnelListReport; the page-break check box applies.
        /// </summary>
        private void loadPersonnelListByGroupReport(bool openInNewWindow)
        {
            ReportData reportData = new ReportData("PersonnelListReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            PersonnelListReport report = new PersonnelListReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Same pattern under the job-role data name and report class.
        /// </summary>
        private void loadPersonnelListByJobRoleReport(bool openInNewWindow)
        {
            ReportData reportData = new ReportData("PersonnelListByJobRoleReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            var report = new PersonnelListByJobRoleReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Same pattern under the system-role data name and report class.
        /// </summary>
        private void loadPersonnelListBySystemRoleReport(bool openInNewWindow)
        {
            ReportData reportData = new ReportData("PersonnelListBySystemRoleReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            var report = new PersonnelListBySystemRoleReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Class session list built from data named ClassSessionsReport.
        /// </summary>
        private void loadClassSessionsListReport(bool openInNewWindow)
        {
            ReportData reportData = new ReportData("ClassSessionsReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            ClassSessionsReport report = new ClassSessionsReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }
        /// <summary>
        /// After the build, when a specific job role is chosen (not the -1 pseudo row), rows are
        /// filtered on PERSONNELJOBROLEIDS, which holds IDs separated by ", ". The four patterns
        /// match the ID alone, first, in the middle or last. For ID 7: "7", "7, 12", "3, 7, 12" and
        /// "3, 7" match, while "17" and "3, 71" do not.
        /// </summary>
        private void loadClassSessionsDetailsListReport(bool openInNewWindow)
        {
            ReportData reportData = new ReportData("ClassSessionsDetailReport");
            this.setReportDataProperties(reportData);
            reportData.Build();

            ClassSessionsDetailReport report = null;
            if (reportData.JobRoleID != -1)
            {
                
                var idString = reportData.JobRoleID.ToString();
                reportData.DefaultView.RowFilter = "PERSONNELJOBROLEIDS = '" + idString + "' OR " +
                    "PERSONNELJOBROLEIDS LIKE '" + idString + ", %' OR " +
                    "PERSONNELJOBROLEIDS LIKE '%, " + idString + ", %' OR " +
                    "PERSONNELJOBROLEIDS LIKE '%, " + idString + "'";
                   
                
            }
            report = new ClassSessionsDetailReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// The Course Catalog entry uses the with-notes catalog report class.
        /// </summary>
        private void loadCourseCatalogReport(bool openInNewWindow)
        {
            ReportData reportData = new ReportData("CourseCatalogReport");
            this.setReportDataProperties(reportData);
            reportData.Build();
            CourseCatalogWithNotesReport report = new CourseCatalogWithNotesReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = reportData;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Summary or detail is chosen from the radio buttons; both use the shared
        /// ReportDataSource.
        /// </summary>
        private void loadTrainingCostsReport(bool openInNewWindow)
        {
            if (this.kryptonRadioButtonSummary.Checked)
            {
                this.loadTrainingCostSummaryReport(openInNewWindow);
            }
            else
            {
                this.loadTrainingCostDetailReport(openInNewWindow);
            }
        }

        /// <summary>
        /// Cost reports group on name columns such as PERSONNELNAMEANDNUMBER and
        /// COURSETITLEANDNUMBER, not the ID columns that the required-training reports use.
        /// </summary>
        private void loadTrainingCostDetailReport(bool openInNewWindow)
        {
            this.ReportDataSource.ReportName = "TrainingCostDetailReport";
            this.setReportDataProperties(this.ReportDataSource);
            this.ReportDataSource.Build();
            var report = new TrainingCostDetailReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = this.ReportDataSource;
            switch (this.SelectedGroupBy)
            {
                case "Personnel Group":
                    report.GroupByField = "PERSONNELGROUPNAME";
                    break;
                case "Person":
                    report.GroupByField = "PERSONNELNAMEANDNUMBER";
                    break;
                case "Category":
                    report.GroupByField = "COURSECATEGORY";
                    break;
                case "Course":
                    report.GroupByField = "COURSETITLEANDNUMBER";
                    break;
                case "Supervisor":
                    report.GroupByField = "SUPERVISORNAMEANDNUMBER";
                    break;
                default:
                    report.GroupByField = "PERSONNELGROUPNAME";
                    break;

            }

            this.previewReport(report, openInNewWindow);
        }
        /// <summary>
        /// Builds the same data as the cost detail report, with the summary report class and the
        /// same group mapping.
        /// </summary>
        private void loadTrainingCostSummaryReport(bool openInNewWindow)
        {
            this.ReportDataSource.ReportName = "TrainingCostDetailReport";
            this.setReportDataProperties(this.ReportDataSource);
            this.ReportDataSource.Build();
            TrainingCostSummaryReport report = new TrainingCostSummaryReport();
            report.PageBreak = this.PageBreak;
            report.CustomDataSource = this.ReportDataSource;
            switch (this.SelectedGroupBy)
            {
                case "Personnel Group":
                    report.GroupByField = "PERSONNELGROUPNAME";
                    break;
                case "Person":
                    report.GroupByField = "PERSONNELNAMEANDNUMBER";
                    break;
                case "Category":
                    report.GroupByField = "COURSECATEGORY";
                    break;
                case "Course":
                    report.GroupByField = "COURSETITLEANDNUMBER";
                    break;
                case "Supervisor":
                    report.GroupByField = "SUPERVISORNAMEANDNUMBER";
                    break;
                default:
                    report.GroupByField = "PERSONNELGROUPNAME";
                    break;

            }
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Summary wins over group-by. In detail mode, grouping by "Person" switches to the
        /// by-person report class instead of the detail class.
        /// </summary>
        private void loadRequiredTrainingReport(bool openInNewWindow)
        {
            if (this.kryptonRadioButtonSummary.Checked)
            {
                this.loadRequiredTrainingSummaryReport(openInNewWindow);
            }
            else
            {
                // if the user chose Person as the group by option then load the report using
                // the person fields in the header
                if (this.SelectedGroupBy == "Person")
                {
                    this.loadRequiredTrainingByPersonReport(openInNewWindow);
                }
                else
                {
                    this.loadRequiredTrainingDetailReport(openInNewWindow);
                }
            }
        }

        /// <summary>
        /// Adds the course name-and-number column right after the build, before the group-by
        /// switch. The switch then adds any other columns the chosen grouping needs.
        /// </summary>
        private void loadRequiredTrainingDetailReport(bool openInNewWindow)
        {
            this.ReportDataSource.ReportName = "RequiredTrainingReport";
            this.setReportDataProperties(this.ReportDataSource);
            this.ReportDataSource.Build();
            ((RequiredCoursesAllWithRequiredVersion)this.ReportDataSource.DooDad).AddCourseNameAndNumberColumn();
            RequiredTrainingDetailReport report = new RequiredTrainingDetailReport();
            report.PageBreak = this.PageBreak;
            switch (this.SelectedGroupBy)
            {
                case "Default Trainer":
                    report.GroupByField = "DefaultTrainer";
                    ((RequiredCoursesAllWithRequiredVersion)this.ReportDataSource.DooDad).AddDefaultTrainerColumn();
                    break;
                case "Personnel Group":
                    report.GroupByField = "PERSONNELGROUPID";
                    break;
                case "Category":
                    report.GroupByField = "COURSECATEGORY_ID";
                    ((RequiredCoursesAllWithRequiredVersion)this.ReportDataSource.DooDad).AddCourseCategoryColumn();
                    break;
                case "Course":
                    report.GroupByField = "COURSEID";
                    ((RequiredCoursesAllWithRequiredVersion)this.ReportDataSource.DooDad).AddCourseNameAndNumberColumn();
                    break;
                case "Supervisor":
                    report.GroupByField = "PERSONNELSUPERVISOR";
                    ((RequiredCoursesAllWithRequiredVersion)this.ReportDataSource.DooDad).UpdateEmptySupervisorNames();
                    break;
                default:
                    report.GroupByField = "PERSONNELGROUP";
                    break;
            }
            report.CustomDataSource = this.ReportDataSource;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Same grouping as the detail version. The course name column is added only when grouping
        /// by course.
        /// </summary>
        private void loadRequiredTrainingSummaryReport(bool openInNewWindow)
        {
            this.ReportDataSource.ReportName = "RequiredTrainingReport";
            this.setReportDataProperties(this.ReportDataSource);
            this.ReportDataSource.Build();
            RequiredTrainingSummaryReport report = new RequiredTrainingSummaryReport();
            report.PageBreak = this.PageBreak;
            switch (this.SelectedGroupBy)
            {
                case "Default Trainer":
                    report.GroupByField = "DefaultTrainer";
                    ((RequiredCoursesAllWithRequiredVersion)this.ReportDataSource.DooDad).AddDefaultTrainerColumn();
                    break;
                case "Personnel Group":
                    report.GroupByField = "PERSONNELGROUPID";
                    break;
                case "Person":
                    report.GroupByField = "PERSONNELID";
                    break;
                case "Category":
                    ((RequiredCoursesAllWithRequiredVersion)this.reportDataSource.DooDad).AddCourseCategoryColumn();
                    report.GroupByField = "COURSECATEGORY_ID";
                    break;
                case "Course":
                    ((RequiredCoursesAllWithRequiredVersion)this.reportDataSource.DooDad).AddCourseNameAndNumberColumn();
                    report.GroupByField = "COURSEID";
                    break;
                case "Supervisor":
                    ((RequiredCoursesAllWithRequiredVersion)this.reportDataSource.DooDad).UpdateEmptySupervisorNames();
                    report.GroupByField = "PERSONNELSUPERVISOR";
                    break;
                default:
                    report.GroupByField = "PERSONNELGROUP";
                    break;
            }
            report.CustomDataSource = this.ReportDataSource;
            this.previewReport(report, openInNewWindow);
        }

        /// <summary>
        /// Creates the shared ReportData on first access; afterward the same object is returned and
        /// reused.
        /// </summary>
        public ReportData ReportDataSource
        {
            get
            {
                if (this.reportDataSource == null)
                {
                    this.reportDataSource = new ReportData();
                }
                return this.reportDataSource;
            }
        }


        /// <summary>
        /// Returns "Personnel Group" while no item is selected; otherwise it returns the item text
        /// that the loaders' switches compare.
        /// </summary>
        public string SelectedGroupBy
        {
            get
            {
                if (this.kryptonComboBoxGroupBy.SelectedItem == null)
                {
                    return "Personnel Group";
                }
                return this.kryptonComboBoxGroupBy.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Reads the list box text. An empty text becomes "Empty", which matches no report case and
        /// none of the substrings the filter methods test, so the defaults apply and option panels
        /// stay hidden.
        /// </summary>
        public string SelectedReportName
        {
            get
            {
                string retVal = this.kryptonListBoxReports.ListBox.Text;
                if (string.IsNullOrEmpty(retVal))
                {
                    retVal = "Empty";
                }
                return retVal;
            }
        }
        /// <summary>
        /// With no selection, the getter returns a new Last3Months range that is not one of the
        /// combo's items. The setter selects an item equal to the value, if there is one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateRange SelectedDateRange
        {
            get
            {
                if (this.comboBoxDateRange.SelectedItem == null)
                {
                    return new DateRange(ReportDateRange.Last3Months);
                }
                return (DateRange)this.comboBoxDateRange.SelectedItem;
            }
            set
            {
                this.comboBoxDateRange.SelectedItem = value;
            }
        }
        /// <summary>
        /// Set by loadDateRangeCombo and read by the date-range handler.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ReportDateRangeType CurrentRangeType
        {
            get { return currentRangeType; }
            set { currentRangeType = value; }
        }

        /// <summary>
        /// Mirrors the page-break check box. Most loaders copy it to the report; the audit and
        /// completed-summary reports do not.
        /// </summary>
        public bool PageBreak
        {
            get
            {
                return this.kryptonCheckBoxPageBreak.Checked;
            }
        }

        /// <summary>
        /// Static read-only view of the value the last constructed instance computed.
        /// </summary>
        public static bool SaveReportState
        {
            get {return ReportUserControl.saveReportState;}
        }

        /// <summary>
        /// Attaches a toolbar manager to the viewer with customization, toolbar moving, popups and
        /// registry autosave disabled. The main menu is hidden, and the MHT export, file export and
        /// search commands are removed. Layout is suspended meanwhile and resumed at the end.
        /// </summary>
        private void InitializeDocumentViewer()
        {
            this.documentViewer.SuspendLayout();
            this.documentViewer.Status = "Select a report in the list on the left.";
            DocumentViewerBarManager bm = new DocumentViewerBarManager();
            bm.AllowCustomization = false;
            bm.AllowMoveBarOnToolbar = false;
            bm.AllowQuickCustomization = false;
            bm.AllowShowToolbarsPopup = false;
            bm.AutoSaveInRegistry = false;
            bm.Form = this.documentViewer;
            bm.Initialize(documentViewer);
            bm.MainMenu.Visible = false;
            bm.Items.Remove(bm.GetBarItemByCommand(PrintingSystemCommand.ExportMht));
            bm.Items.Remove(bm.GetBarItemByCommand(PrintingSystemCommand.ExportFile));
            bm.Items.Remove(bm.GetBarItemByCommand(PrintingSystemCommand.Search));
            this.documentViewer.Zoom = 1f;
            this.documentViewer.ResumeLayout(true);
        }

        /// <summary>
        /// Selects the toolbar item for the saved paper kind. Any kind other than Letter or A4
        /// leaves the combo selection as it was.
        /// </summary>
        private void setPaperSize()
        {
            switch (AppSettings.Default.DefaultPaperKind)
            {
                case PaperKind.Letter:
                    this.toolStripComboBoxPaperSize.SelectedItem = PaperLetter;
                    break;
                case PaperKind.A4:
                    this.toolStripComboBoxPaperSize.SelectedItem = PaperA4;
                    break;
            }
        }

        /// <summary>
        /// Checks whether the current user can write the registry key where the preview form layout
        /// is stored. Any exception from the check is logged and treated as no permission.
        /// </summary>
        public static bool RegistryWritePermissions()
        {
            try
            {
                return RegistryExtensions.CanWriteKey(@"HKEY_CURRENT_USER\Software\Developer Express\XtraPrinting\FormLayoutData");
            }
            catch (Exception ex)
            {
                ExceptionLogger.Log(ex);
                return false;
            }
        }

        /// <summary>
        /// Loads every report record, filters out the listed names, sorts by name, and binds the
        /// result to the list box. loadingListView is raised during binding so selection events
        /// build nothing.
        /// </summary>
        private void loadReportList()
        {
            Common.BLL.Reports reports = new Common.BLL.Reports(Common.DAL.TelreRoDatabase.ConnectionString);
            reports.LoadAll();
            // RowFilter clauses are joined with AND, so a report is hidden if its name equals any
            // one of these.
            reports.Filter = "REPORTNAME <> 'Class Roster'";
            reports.Filter += " AND REPORTNAME <> 'Training Certificate'";
            reports.Filter += " AND REPORTNAME <> 'Required Training By Person'";
            reports.Filter += " AND REPORTNAME <> 'Required Training By Course'";
            reports.Filter += " AND REPORTNAME <> 'Required Training By Group'";
            reports.Filter += " AND REPORTNAME <> 'Required Training By Supervisor'";
            reports.Filter += " AND REPORTNAME <> 'Overdue And Upcoming By Group'";
            reports.Filter += " AND REPORTNAME <> 'Overdue And Upcoming By Supervisor'";
            reports.Filter += " AND REPORTNAME <> 'Completed Training By Course'";
            reports.Sort = "REPORTNAME";
            try
            {
                this.loadingListView = true;
                this.kryptonListBoxReports.BeginUpdate();
                // Clearing DataSource first lets DisplayMember and ValueMember change without the
                // old source being rebound.
                this.kryptonListBoxReports.DataSource = null;
                this.kryptonListBoxReports.DisplayMember = "REPORTNAME";
                this.kryptonListBoxReports.ValueMember = "REPORTID";
                this.kryptonListBoxReports.DataSource = reports.DefaultView;
            }
            finally
            {
                this.kryptonListBoxReports.EndUpdate();
                this.kryptonListBoxReports.Refresh();
                // The flag is cleared before the selection below, so that selection goes through
                // the list box handler and can build a report.
                this.loadingListView = false;
                // With more than 100 personnel records, nothing is selected and no report is built
                // while the screen loads.
                if (TelreRo.TrainingManager.BLL.Personnel.TotalRecordCount > 100)
                {
                    // speed loading the form for large databases
                    this.kryptonListBoxReports.SelectedItems.Clear();
                }
                else
                {
                    // Selects the report whose REPORTID is 0; if that changes the selection, the
                    // handler builds that report.
                    this.kryptonListBoxReports.SelectedValue = 0;
                }                
            }
                
        }

        /// <summary>
        /// Copies every filter into ReportData, whichever report is being built. Convert.ToInt32
        /// turns a null SelectedValue into 0, and the pseudo IDs -1 and -2 pass through unchanged.
        /// </summary>
        private void setReportDataProperties(TelreRo.TrainingManager.Reports.ReportData reportData)
        {
            // set the filter data
            reportData.CourseID = Convert.ToInt32(comboBoxCourses.SelectedValue);
            reportData.PersonnelID = Convert.ToInt32(comboBoxPersonnel.SelectedValue);
            reportData.PersonnelGroupID = Convert.ToInt32(comboBoxGroups.SelectedValue);
            reportData.CourseCategoryID = Convert.ToInt32(comboBoxCategory.SelectedValue);
            reportData.JobRoleID = Convert.ToInt32(kryptonComboBoxJobRoles.SelectedValue);
            reportData.BeginDate = dateTimePickerBegin.Value;
            reportData.EndDate = dateTimePickerEnd.Value;
            reportData.DaysToExpiration = Convert.ToInt32(this.numericUpDownUpcomingDays.Value);
            reportData.IncludeChildGroups = this.kryptonCheckBoxIncludeChildGroups.Checked;
            reportData.IncludeChildCategories = this.kryptonCheckBoxIncludeChildCategories.Checked;
        }

        /// <summary>
        /// Replaces the date-range items with the past-oriented or future-oriented list and selects
        /// the saved default for that list. IndexOf matches by equality; if nothing matches, the
        /// index is -1 and nothing is selected.
        /// </summary>
        private void loadDateRangeCombo(ReportDateRangeType RangeType)
        {
            // Set first, so selection events raised during the reload are saved under the correct
            // default.
            this.CurrentRangeType = RangeType;
            this.comboBoxDateRange.BeginUpdate();
            this.comboBoxDateRange.Items.Clear();
            this.comboBoxDateRange.DisplayMember = "DisplayValue";
            this.comboBoxDateRange.ValueMember = "Value";

            switch (RangeType)
            {
                case ReportDateRangeType.MixedPast:
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.AllDates));
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.ThisYear));
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.PreviousYear));
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.ThisMonth));
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.PreviousMonth));
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.Last30Days));
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.Last3Months));
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.Last6Months));
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.Last1Year));
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.Last10Years));
                    // Setting SelectedIndex raises the date-range handler, which saves this choice
                    // as the default and updates the pickers.
                    this.comboBoxDateRange.SelectedIndex = this.comboBoxDateRange.Items.IndexOf(new DateRange(AppSettings.Default.MixedPastDateDefault));                    
                    break;
                case ReportDateRangeType.MixedFuture:

                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.PreviousMonth));
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.ThisMonth));
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.NextMonth));
                    this.comboBoxDateRange.Items.Add(new DateRange(ReportDateRange.Next90Days));
                    this.comboBoxDateRange.SelectedIndex = this.comboBoxDateRange.Items.IndexOf(new DateRange(AppSettings.Default.MixedFutureDateDefault));
                    break;

            }
            // BeginUpdate and EndUpdate only stop redrawing during the refill; selection events
            // still fire.
            this.comboBoxDateRange.EndUpdate();
        }

        /// <summary>
        /// Hides the group, course, category and job-role filters and their search buttons. The
        /// record-type, action and source combos are moved onto their places and relabeled. The
        /// personnel combo stays.
        /// </summary>
        private void showAuditTrailReportOptions()
        {
            this.kryptonCheckBoxIncludeChildCategories.Visible = false;
            this.kryptonCheckBoxIncludeChildGroups.Visible = false;

            this.kryptonButtonCategorySearch.Visible = false;
            this.kryptonButtonGroupsSearch.Visible = false;
            this.kryptonButtonJobRolesSearch.Visible = false;
            this.kryptonButtonCoursesSearch.Visible = false;

            this.comboBoxGroups.Visible = false;
            this.comboBoxCourses.Visible = false;
            this.comboBoxCategory.Visible = false;
            this.kryptonComboBoxJobRoles.Visible = false;
            this.kryptonLabel1.Visible = false;
            this.comboBoxRecordType.Left = this.kryptonComboBoxJobRoles.Left;
            this.comboBoxRecordType.Top = this.kryptonComboBoxJobRoles.Top;
            this.kryptonLabelJobRoles.Text = "Record Type:";
            this.kryptonLabelJobRoles.Refresh();
            // Right-aligns each label one pixel left of its combo: with the combo at Left 77 and a
            // label width of 64, the label's Left becomes 12. Refresh runs after the text change
            // and before Width is read.
            this.kryptonLabelJobRoles.Left = this.comboBoxRecordType.Left - this.kryptonLabelJobRoles.Width - 1;
            this.comboBoxActionType.Left = comboBoxCourses.Left;
            this.comboBoxActionType.Top = comboBoxCourses.Top;
            this.kryptonLabelCourse.Text = "Action:";
            this.kryptonLabelCourse.Refresh();
            this.kryptonLabelCourse.Left = this.comboBoxActionType.Left - this.kryptonLabelCourse.Width - 1;
            this.comboBoxSource.Left = this.comboBoxCategory.Left;
            this.comboBoxSource.Top = this.comboBoxCategory.Top;
            this.kryptonLabel2.Text = "Source:";
            this.kryptonLabel2.Refresh();
            this.kryptonLabel2.Left = this.comboBoxSource.Left - this.kryptonLabel2.Width - 1;

            this.comboBoxRecordType.Visible = true;
            this.comboBoxActionType.Visible = true;
            this.comboBoxSource.Visible = true;



        }

        /// <summary>
        /// Restores the normal filters and labels after the audit layout. The three audit combos
        /// are hidden but keep their selections.
        /// </summary>
        private void hideAuditTrailReportOptions()
        {
            this.kryptonButtonCategorySearch.Visible = true;
            this.kryptonButtonGroupsSearch.Visible = true;
            this.kryptonButtonJobRolesSearch.Visible = true;
            this.kryptonButtonCoursesSearch.Visible = true;


            this.comboBoxRecordType.Visible = false;
            this.comboBoxActionType.Visible = false;
            this.comboBoxSource.Visible = false;

            this.kryptonLabelCourse.Text = "Course:";
            this.kryptonLabelJobRoles.Text = "Job Roles:";
            this.kryptonLabel2.Text = "Category:";
            this.kryptonLabelCourse.Refresh();
            this.kryptonLabel1.Refresh();
            this.kryptonLabel2.Refresh();

            // The job-role label is aligned against comboBoxGroups, and the two combos share the
            // same Left in the designer layout.
            this.kryptonLabelJobRoles.Left = this.comboBoxGroups.Left - this.kryptonLabelJobRoles.Width - 1;
            this.kryptonLabelCourse.Left = this.comboBoxCourses.Left - this.kryptonLabelCourse.Width - 1;
            this.kryptonLabel2.Left = this.comboBoxCategory.Left - this.kryptonLabel2.Width - 1;

            this.comboBoxGroups.Visible = true;
            this.comboBoxCourses.Visible = true;
            this.comboBoxCategory.Visible = true;
            this.kryptonComboBoxJobRoles.Visible = true;
            this.kryptonLabel1.Visible = true;
            this.kryptonCheckBoxIncludeChildCategories.Visible = true;
            this.kryptonCheckBoxIncludeChildGroups.Visible = true;


        }



        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer-created controls; InitializeComponent creates each one and sets its layout, and
        /// the code above reads and rearranges them at run time.
        /// </summary>
        private ToolStrip toolStripReports;
        private Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainerReportsUserControl;
        private Krypton.Toolkit.KryptonPanel kryptonPanelReportSelection;
        private Krypton.Toolkit.KryptonLabel kryptonLabelCourse;
        private TelreRo.Common.Forms.Controls.KZComboBox comboBoxCourses;
        private Krypton.Toolkit.KryptonLabel kryptonLabelPersonnel;
        private TelreRo.Common.Forms.Controls.KZComboBox comboBoxPersonnel;
        private TelreRo.Common.Forms.Controls.KZComboBox comboBoxRecordType;
        private TelreRo.Common.Forms.Controls.KZComboBox comboBoxActionType;
        private TelreRo.Common.Forms.Controls.KZComboBox comboBoxSource;

        /// <summary>
        /// Hosts the embedded preview. Its PrintingSystem is null until previewReport binds a
        /// report.
        /// </summary>
        private DocumentViewer documentViewer;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpenInNewWindow;
        /// <summary>
        /// Designer sets this button hidden and attaches no Click handler.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;

        private Krypton.Toolkit.KryptonHeader kryptonHeader1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private TelreRo.Common.Forms.Controls.KZComboBox comboBoxGroups;
        private Krypton.Toolkit.KryptonGroupBox groupBoxUpcomingOptions;
        private NumericUpDown numericUpDownUpcomingDays;
        private Krypton.Toolkit.KryptonButton kryptonButtonOptionRefresh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Krypton.Toolkit.KryptonGroupBox groupBoxDateFilter;
        private Krypton.Toolkit.KryptonButton kryptonButtonRefreshDateReport;
        public System.Windows.Forms.Label label3;
        private TelreRo.Common.Forms.Controls.KZComboBox comboBoxDateRange;
        /// <summary>
        /// The date pickers are public fields; loadSelectedReport's data reads their Value through
        /// setReportDataProperties.
        /// </summary>
        public DateTimePicker dateTimePickerBegin;
        public DateTimePicker dateTimePickerEnd;
        private Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxIncludeChildGroups;
        private Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxIncludeChildCategories;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonOptions;
        private Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private TelreRo.Common.Forms.Controls.KZComboBox comboBoxCategory;
        private Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxPageBreak;
        private Krypton.Toolkit.KryptonGroupBox kryptonGroupBoxReportList;
        private Krypton.Toolkit.KryptonListBox kryptonListBoxReports;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Holds exactly the PaperLetter and PaperA4 strings; the paper handlers rely on that text.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPaperSize;
        private Krypton.Toolkit.KryptonGroupBox kryptonGroupBoxOptions;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The designer fills the group-by choices, including "Default Trainer", which
        /// showHideReportFilterOptions adds back or removes per report.
        /// </summary>
        private TelreRo.Common.Forms.Controls.KZComboBox kryptonComboBoxGroupBy;
        private Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonSummary;
        private Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonDetail;
        private Krypton.Toolkit.KryptonLabel kryptonLabelJobRoles;
        private TelreRo.Common.Forms.Controls.KZComboBox kryptonComboBoxJobRoles;
        private Krypton.Toolkit.KryptonButton kryptonButtonCategorySearch;
        private Krypton.Toolkit.KryptonButton kryptonButtonCoursesSearch;
        private Krypton.Toolkit.KryptonButton kryptonButtonGroupsSearch;
        private Krypton.Toolkit.KryptonButton kryptonButtonJobRolesSearch;
        private Krypton.Toolkit.KryptonButton kryptonButtonPersonnelSearch;



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit Dispose; base.Dispose
            // then disposes the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportUserControl));
            this.toolStripReports = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonOpenInNewWindow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonOptions = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxPaperSize = new System.Windows.Forms.ToolStripComboBox();
            this.kryptonSplitContainerReportsUserControl = new Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonGroupBoxOptions = new Krypton.Toolkit.KryptonGroupBox();
            this.kryptonRadioButtonSummary = new Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonDetail = new Krypton.Toolkit.KryptonRadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.kryptonComboBoxGroupBy = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.kryptonGroupBoxReportList = new Krypton.Toolkit.KryptonGroupBox();
            this.kryptonListBoxReports = new Krypton.Toolkit.KryptonListBox();
            this.kryptonCheckBoxPageBreak = new Krypton.Toolkit.KryptonCheckBox();
            this.groupBoxDateFilter = new Krypton.Toolkit.KryptonGroupBox();
            this.kryptonButtonRefreshDateReport = new Krypton.Toolkit.KryptonButton();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxDateRange = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.groupBoxUpcomingOptions = new Krypton.Toolkit.KryptonGroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.kryptonButtonOptionRefresh = new Krypton.Toolkit.KryptonButton();
            this.numericUpDownUpcomingDays = new System.Windows.Forms.NumericUpDown();
            this.documentViewer = new DevExpress.XtraPrinting.Preview.DocumentViewer();
            this.kryptonPanelReportSelection = new Krypton.Toolkit.KryptonPanel();
            this.kryptonLabelJobRoles = new Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxJobRoles = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.comboBoxCategory = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.kryptonLabel2 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBoxIncludeChildGroups = new Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxIncludeChildCategories = new Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel1 = new Krypton.Toolkit.KryptonLabel();
            this.comboBoxGroups = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.kryptonLabelCourse = new Krypton.Toolkit.KryptonLabel();
            this.comboBoxCourses = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.kryptonLabelPersonnel = new Krypton.Toolkit.KryptonLabel();
            this.comboBoxPersonnel = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.comboBoxRecordType = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.comboBoxActionType = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.comboBoxSource = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.kryptonHeader1 = new Krypton.Toolkit.KryptonHeader();
            this.kryptonButtonPersonnelSearch = new Krypton.Toolkit.KryptonButton();
            this.kryptonButtonJobRolesSearch = new Krypton.Toolkit.KryptonButton();
            this.kryptonButtonGroupsSearch = new Krypton.Toolkit.KryptonButton();
            this.kryptonButtonCoursesSearch = new Krypton.Toolkit.KryptonButton();
            this.kryptonButtonCategorySearch = new Krypton.Toolkit.KryptonButton();
            this.toolStripReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerReportsUserControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerReportsUserControl.Panel1)).BeginInit();
            this.kryptonSplitContainerReportsUserControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerReportsUserControl.Panel2)).BeginInit();
            this.kryptonSplitContainerReportsUserControl.Panel2.SuspendLayout();
            this.kryptonSplitContainerReportsUserControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBoxOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBoxOptions.Panel)).BeginInit();
            this.kryptonGroupBoxOptions.Panel.SuspendLayout();
            this.kryptonGroupBoxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxGroupBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBoxReportList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBoxReportList.Panel)).BeginInit();
            this.kryptonGroupBoxReportList.Panel.SuspendLayout();
            this.kryptonGroupBoxReportList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDateFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDateFilter.Panel)).BeginInit();
            this.groupBoxDateFilter.Panel.SuspendLayout();
            this.groupBoxDateFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDateRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxUpcomingOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxUpcomingOptions.Panel)).BeginInit();
            this.groupBoxUpcomingOptions.Panel.SuspendLayout();
            this.groupBoxUpcomingOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpcomingDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelReportSelection)).BeginInit();
            this.kryptonPanelReportSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxJobRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCourses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPersonnel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRecordType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxActionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxSource)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripReports
            // 
            this.toolStripReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripReports.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripReports.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPrint,
            this.toolStripSeparator1,
            this.toolStripButtonOpenInNewWindow,
            this.toolStripSeparator3,
            this.toolStripButtonOptions,
            this.toolStripButtonExport,
            this.toolStripSeparator2,
            this.toolStripButtonRefresh,
            this.toolStripSeparator4,
            this.toolStripComboBoxPaperSize});
            this.toolStripReports.Location = new System.Drawing.Point(0, 26);
            this.toolStripReports.Name = "toolStripReports";
            this.toolStripReports.Size = new System.Drawing.Size(1000, 25);
            this.toolStripReports.TabIndex = 1;
            this.toolStripReports.Text = "toolStrip1";
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.Image = global::TrainingManagerWindows.Properties.Resources.fileprint;
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(48, 22);
            this.toolStripButtonPrint.Text = "&Print";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonOpenInNewWindow
            // 
            this.toolStripButtonOpenInNewWindow.Image = global::TrainingManagerWindows.Properties.Resources.window_new;
            this.toolStripButtonOpenInNewWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpenInNewWindow.Name = "toolStripButtonOpenInNewWindow";
            this.toolStripButtonOpenInNewWindow.Size = new System.Drawing.Size(132, 22);
            this.toolStripButtonOpenInNewWindow.Text = "Open In New Window";
            this.toolStripButtonOpenInNewWindow.Click += new System.EventHandler(this.toolStripButtonOpenInNewWindow_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonOptions
            // 
            this.toolStripButtonOptions.Image = global::TrainingManagerWindows.Properties.Resources.misc;
            this.toolStripButtonOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOptions.Name = "toolStripButtonOptions";
            this.toolStripButtonOptions.Size = new System.Drawing.Size(63, 22);
            this.toolStripButtonOptions.Text = "&Options";
            this.toolStripButtonOptions.Click += new System.EventHandler(this.toolStripButtonOptions_Click);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExport.Image")));
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(83, 22);
            this.toolStripButtonExport.Text = "E&xport Data";
            this.toolStripButtonExport.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.Image = global::TrainingManagerWindows.Properties.Resources.reload_page;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(64, 22);
            this.toolStripButtonRefresh.Text = "&Refresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripComboBoxPaperSize
            // 
            this.toolStripComboBoxPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxPaperSize.Items.AddRange(new object[] {
            "Paper: Letter",
            "Paper: A4"});
            this.toolStripComboBoxPaperSize.Name = "toolStripComboBoxPaperSize";
            this.toolStripComboBoxPaperSize.Size = new System.Drawing.Size(121, 25);
            this.toolStripComboBoxPaperSize.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxPaperSize_SelectedIndexChanged);
            // 
            // kryptonSplitContainerReportsUserControl
            // 
            this.kryptonSplitContainerReportsUserControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainerReportsUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainerReportsUserControl.Location = new System.Drawing.Point(0, 51);
            this.kryptonSplitContainerReportsUserControl.Name = "kryptonSplitContainerReportsUserControl";
            // 
            // kryptonSplitContainerReportsUserControl.Panel1
            // 
            this.kryptonSplitContainerReportsUserControl.Panel1.AutoScroll = true;
            this.kryptonSplitContainerReportsUserControl.Panel1.Controls.Add(this.kryptonGroupBoxOptions);
            this.kryptonSplitContainerReportsUserControl.Panel1.Controls.Add(this.kryptonGroupBoxReportList);
            this.kryptonSplitContainerReportsUserControl.Panel1.Controls.Add(this.kryptonCheckBoxPageBreak);
            this.kryptonSplitContainerReportsUserControl.Panel1.Controls.Add(this.groupBoxDateFilter);
            this.kryptonSplitContainerReportsUserControl.Panel1.Controls.Add(this.groupBoxUpcomingOptions);
            this.kryptonSplitContainerReportsUserControl.Panel1.PanelBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonSplitContainerReportsUserControl.Panel1MinSize = 270;
            // 
            // kryptonSplitContainerReportsUserControl.Panel2
            // 
            this.kryptonSplitContainerReportsUserControl.Panel2.Controls.Add(this.documentViewer);
            this.kryptonSplitContainerReportsUserControl.Panel2.Controls.Add(this.kryptonPanelReportSelection);
            this.kryptonSplitContainerReportsUserControl.SeparatorStyle = Krypton.Toolkit.SeparatorStyle.LowProfile;
            this.kryptonSplitContainerReportsUserControl.Size = new System.Drawing.Size(1000, 605);
            this.kryptonSplitContainerReportsUserControl.SplitterDistance = 270;
            this.kryptonSplitContainerReportsUserControl.TabIndex = 2;
            // 
            // kryptonGroupBoxOptions
            // 
            this.kryptonGroupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // kryptonGroupBoxOptions.Panel
            // 
            this.kryptonGroupBoxOptions.Panel.Controls.Add(this.kryptonRadioButtonSummary);
            this.kryptonGroupBoxOptions.Panel.Controls.Add(this.kryptonRadioButtonDetail);
            this.kryptonGroupBoxOptions.Panel.Controls.Add(this.label4);
            this.kryptonGroupBoxOptions.Panel.Controls.Add(this.kryptonComboBoxGroupBy);
            this.kryptonGroupBoxOptions.GroupBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonGroupBoxOptions.Location = new System.Drawing.Point(4, 249);
            this.kryptonGroupBoxOptions.MinimumSize = new System.Drawing.Size(225, 95);
            this.kryptonGroupBoxOptions.Name = "kryptonGroupBoxOptions";
            this.kryptonGroupBoxOptions.Size = new System.Drawing.Size(242, 107);
            this.kryptonGroupBoxOptions.TabIndex = 16;
            this.kryptonGroupBoxOptions.Text = "Report Options";
            this.kryptonGroupBoxOptions.Values.Heading = "Report Options";
            this.kryptonGroupBoxOptions.Visible = false;
            // 
            // kryptonRadioButtonSummary
            // 
            this.kryptonRadioButtonSummary.Location = new System.Drawing.Point(68, 60);
            this.kryptonRadioButtonSummary.Name = "kryptonRadioButtonSummary";
            this.kryptonRadioButtonSummary.Size = new System.Drawing.Size(108, 16);
            this.kryptonRadioButtonSummary.TabIndex = 20;
            this.kryptonRadioButtonSummary.Values.Text = "Summary Report";
            this.kryptonRadioButtonSummary.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonSummary_CheckedChanged);
            // 
            // kryptonRadioButtonDetail
            // 
            this.kryptonRadioButtonDetail.Checked = true;
            this.kryptonRadioButtonDetail.Location = new System.Drawing.Point(68, 38);
            this.kryptonRadioButtonDetail.Name = "kryptonRadioButtonDetail";
            this.kryptonRadioButtonDetail.Size = new System.Drawing.Size(88, 16);
            this.kryptonRadioButtonDetail.TabIndex = 19;
            this.kryptonRadioButtonDetail.Values.Text = "Detail Report";
            this.kryptonRadioButtonDetail.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonDetail_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(9, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Group by:";
            // 
            // kryptonComboBoxGroupBy
            // 
            this.kryptonComboBoxGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxGroupBy.DropDownWidth = 149;
            this.kryptonComboBoxGroupBy.FormattingEnabled = true;
            this.kryptonComboBoxGroupBy.Items.AddRange(new object[] {
            "Personnel Group",
            "Person",
            "Course",
            "Category",
            "Supervisor",
            "Default Trainer"});
            this.kryptonComboBoxGroupBy.Location = new System.Drawing.Point(68, 11);
            this.kryptonComboBoxGroupBy.MaxDropDownItems = 12;
            this.kryptonComboBoxGroupBy.Name = "kryptonComboBoxGroupBy";
            this.kryptonComboBoxGroupBy.Size = new System.Drawing.Size(149, 20);
            this.kryptonComboBoxGroupBy.TabIndex = 14;
            this.kryptonComboBoxGroupBy.Text = "Personnel Group";
            this.kryptonComboBoxGroupBy.SelectedIndexChanged += new System.EventHandler(this.kryptonComboBoxGroupBy_SelectedIndexChanged);
            // 
            // kryptonGroupBoxReportList
            // 
            this.kryptonGroupBoxReportList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // kryptonGroupBoxReportList.Panel
            // 
            this.kryptonGroupBoxReportList.Panel.Controls.Add(this.kryptonListBoxReports);
            this.kryptonGroupBoxReportList.GroupBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonGroupBoxReportList.Location = new System.Drawing.Point(4, 3);
            this.kryptonGroupBoxReportList.MinimumSize = new System.Drawing.Size(225, 354);
            this.kryptonGroupBoxReportList.Name = "kryptonGroupBoxReportList";
            this.kryptonGroupBoxReportList.Size = new System.Drawing.Size(241, 354);
            this.kryptonGroupBoxReportList.TabIndex = 15;
            this.kryptonGroupBoxReportList.Text = "Select a report";
            this.kryptonGroupBoxReportList.Values.Heading = "Select a report";
            // 
            // kryptonListBoxReports
            // 
            this.kryptonListBoxReports.BackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonListBoxReports.BorderStyle = Krypton.Toolkit.PaletteBorderStyle.InputControlCustom3;
            this.kryptonListBoxReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonListBoxReports.Location = new System.Drawing.Point(0, 0);
            this.kryptonListBoxReports.Name = "kryptonListBoxReports";
            this.kryptonListBoxReports.Size = new System.Drawing.Size(237, 334);
            this.kryptonListBoxReports.StateTracking.Item.Back.Color1 = System.Drawing.Color.Transparent;
            this.kryptonListBoxReports.StateTracking.Item.Back.Color2 = System.Drawing.Color.Transparent;
            this.kryptonListBoxReports.TabIndex = 0;
            this.kryptonListBoxReports.SelectedIndexChanged += new System.EventHandler(this.kryptonListBoxReports_SelectedIndexChanged);
            // 
            // kryptonCheckBoxPageBreak
            // 
            this.kryptonCheckBoxPageBreak.LabelStyle = Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxPageBreak.Location = new System.Drawing.Point(11, 369);
            this.kryptonCheckBoxPageBreak.Name = "kryptonCheckBoxPageBreak";
            this.kryptonCheckBoxPageBreak.Size = new System.Drawing.Size(198, 16);
            this.kryptonCheckBoxPageBreak.TabIndex = 14;
            this.kryptonCheckBoxPageBreak.Text = "Page Break between report groups";
            this.kryptonCheckBoxPageBreak.Values.Text = "Page Break between report groups";
            this.kryptonCheckBoxPageBreak.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxPageBreak_CheckedChanged);
            // 
            // groupBoxDateFilter
            // 
            this.groupBoxDateFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // groupBoxDateFilter.Panel
            // 
            this.groupBoxDateFilter.Panel.Controls.Add(this.kryptonButtonRefreshDateReport);
            this.groupBoxDateFilter.Panel.Controls.Add(this.label3);
            this.groupBoxDateFilter.Panel.Controls.Add(this.comboBoxDateRange);
            this.groupBoxDateFilter.Panel.Controls.Add(this.dateTimePickerBegin);
            this.groupBoxDateFilter.Panel.Controls.Add(this.dateTimePickerEnd);
            this.groupBoxDateFilter.GroupBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.groupBoxDateFilter.Location = new System.Drawing.Point(3, 474);
            this.groupBoxDateFilter.MinimumSize = new System.Drawing.Size(225, 95);
            this.groupBoxDateFilter.Name = "groupBoxDateFilter";
            this.groupBoxDateFilter.Size = new System.Drawing.Size(205, 107);
            this.groupBoxDateFilter.TabIndex = 13;
            this.groupBoxDateFilter.Text = "Filter by date";
            this.groupBoxDateFilter.Values.Heading = "Filter by date";
            this.groupBoxDateFilter.Visible = false;
            // 
            // kryptonButtonRefreshDateReport
            // 
            this.kryptonButtonRefreshDateReport.AutoSize = true;
            this.kryptonButtonRefreshDateReport.Location = new System.Drawing.Point(10, 57);
            this.kryptonButtonRefreshDateReport.Name = "kryptonButtonRefreshDateReport";
            this.kryptonButtonRefreshDateReport.Size = new System.Drawing.Size(94, 25);
            this.kryptonButtonRefreshDateReport.TabIndex = 17;
            this.kryptonButtonRefreshDateReport.Values.Text = "Refresh";
            this.kryptonButtonRefreshDateReport.Click += new System.EventHandler(this.kryptonButtonRefreshDateReport_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(108, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "-";
            // 
            // comboBoxDateRange
            // 
            this.comboBoxDateRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDateRange.DropDownWidth = 208;
            this.comboBoxDateRange.FormattingEnabled = true;
            this.comboBoxDateRange.Location = new System.Drawing.Point(10, 4);
            this.comboBoxDateRange.MaxDropDownItems = 12;
            this.comboBoxDateRange.Name = "comboBoxDateRange";
            this.comboBoxDateRange.Size = new System.Drawing.Size(208, 20);
            this.comboBoxDateRange.TabIndex = 14;
            this.comboBoxDateRange.SelectedIndexChanged += new System.EventHandler(this.comboBoxDateRange_SelectedIndexChanged);
            // 
            // dateTimePickerBegin
            // 
            this.dateTimePickerBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerBegin.Location = new System.Drawing.Point(10, 31);
            this.dateTimePickerBegin.Name = "dateTimePickerBegin";
            this.dateTimePickerBegin.Size = new System.Drawing.Size(94, 20);
            this.dateTimePickerBegin.TabIndex = 12;
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(124, 31);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(94, 20);
            this.dateTimePickerEnd.TabIndex = 13;
            // 
            // groupBoxUpcomingOptions
            // 
            this.groupBoxUpcomingOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // groupBoxUpcomingOptions.Panel
            // 
            this.groupBoxUpcomingOptions.Panel.Controls.Add(this.label2);
            this.groupBoxUpcomingOptions.Panel.Controls.Add(this.label1);
            this.groupBoxUpcomingOptions.Panel.Controls.Add(this.kryptonButtonOptionRefresh);
            this.groupBoxUpcomingOptions.Panel.Controls.Add(this.numericUpDownUpcomingDays);
            this.groupBoxUpcomingOptions.GroupBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.groupBoxUpcomingOptions.Location = new System.Drawing.Point(3, 391);
            this.groupBoxUpcomingOptions.MinimumSize = new System.Drawing.Size(225, 77);
            this.groupBoxUpcomingOptions.Name = "groupBoxUpcomingOptions";
            this.groupBoxUpcomingOptions.Size = new System.Drawing.Size(242, 77);
            this.groupBoxUpcomingOptions.TabIndex = 10;
            this.groupBoxUpcomingOptions.Text = "Filter by days until expiration";
            this.groupBoxUpcomingOptions.Values.Heading = "Filter by days until expiration";
            this.groupBoxUpcomingOptions.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(74, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Days";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Include training due to expire within:";
            // 
            // kryptonButtonOptionRefresh
            // 
            this.kryptonButtonOptionRefresh.AutoSize = true;
            this.kryptonButtonOptionRefresh.Location = new System.Drawing.Point(113, 29);
            this.kryptonButtonOptionRefresh.Name = "kryptonButtonOptionRefresh";
            this.kryptonButtonOptionRefresh.Size = new System.Drawing.Size(65, 20);
            this.kryptonButtonOptionRefresh.TabIndex = 10;
            this.kryptonButtonOptionRefresh.Values.Text = "Refresh";
            this.kryptonButtonOptionRefresh.Click += new System.EventHandler(this.kryptonButtonOptionRefresh_Click);
            // 
            // numericUpDownUpcomingDays
            // 
            this.numericUpDownUpcomingDays.Location = new System.Drawing.Point(10, 29);
            this.numericUpDownUpcomingDays.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownUpcomingDays.Name = "numericUpDownUpcomingDays";
            this.numericUpDownUpcomingDays.Size = new System.Drawing.Size(58, 20);
            this.numericUpDownUpcomingDays.TabIndex = 2;
            this.numericUpDownUpcomingDays.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownUpcomingDays.ValueChanged += new System.EventHandler(this.numericUpDownUpcomingDays_ValueChanged);
            this.numericUpDownUpcomingDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownUpcomingDays_KeyDown);
            // 
            // documentViewer
            // 
            this.documentViewer.AutoSize = true;
            this.documentViewer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.documentViewer.AutoZoom = true;
            this.documentViewer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.documentViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.documentViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentViewer.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.documentViewer.IsMetric = false;
            this.documentViewer.Location = new System.Drawing.Point(0, 113);
            this.documentViewer.Name = "printControlReport";
            this.documentViewer.ShowPageMargins = false;
            this.documentViewer.Size = new System.Drawing.Size(745, 492);
            this.documentViewer.TabIndex = 1;
            this.documentViewer.TooltipFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // kryptonPanelReportSelection
            // 
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonButtonCategorySearch);
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonButtonCoursesSearch);
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonButtonGroupsSearch);
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonButtonJobRolesSearch);
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonButtonPersonnelSearch);
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonLabelJobRoles);
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonComboBoxJobRoles);
            this.kryptonPanelReportSelection.Controls.Add(this.comboBoxCategory);
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonLabel2);
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonCheckBoxIncludeChildGroups);
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonCheckBoxIncludeChildCategories);
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonLabel1);
            this.kryptonPanelReportSelection.Controls.Add(this.comboBoxGroups);
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonLabelCourse);
            this.kryptonPanelReportSelection.Controls.Add(this.comboBoxCourses);
            this.kryptonPanelReportSelection.Controls.Add(this.kryptonLabelPersonnel);
            this.kryptonPanelReportSelection.Controls.Add(this.comboBoxPersonnel);
            this.kryptonPanelReportSelection.Controls.Add(this.comboBoxRecordType);
            this.kryptonPanelReportSelection.Controls.Add(this.comboBoxActionType);
            this.kryptonPanelReportSelection.Controls.Add(this.comboBoxSource);
            this.kryptonPanelReportSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanelReportSelection.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanelReportSelection.Name = "kryptonPanelReportSelection";
            this.kryptonPanelReportSelection.PanelBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonPanelReportSelection.Size = new System.Drawing.Size(745, 113);
            this.kryptonPanelReportSelection.TabIndex = 0;
            // 
            // kryptonLabelJobRoles
            // 
            this.kryptonLabelJobRoles.Location = new System.Drawing.Point(8, 39);
            this.kryptonLabelJobRoles.Name = "kryptonLabelJobRoles";
            this.kryptonLabelJobRoles.Size = new System.Drawing.Size(64, 16);
            this.kryptonLabelJobRoles.TabIndex = 12;
            this.kryptonLabelJobRoles.Values.Text = "Job Roles:";
            // 
            // kryptonComboBoxJobRoles
            // 
            this.kryptonComboBoxJobRoles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxJobRoles.DropDownWidth = 300;
            this.kryptonComboBoxJobRoles.FormattingEnabled = true;
            this.kryptonComboBoxJobRoles.Location = new System.Drawing.Point(77, 37);
            this.kryptonComboBoxJobRoles.Name = "kryptonComboBoxJobRoles";
            this.kryptonComboBoxJobRoles.Size = new System.Drawing.Size(194, 20);
            this.kryptonComboBoxJobRoles.TabIndex = 11;
            // 
            // comboBoxCategory
            // 
            this.comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategory.DropDownWidth = 300;
            this.comboBoxCategory.FormattingEnabled = true;
            this.comboBoxCategory.Location = new System.Drawing.Point(376, 39);
            this.comboBoxCategory.Name = "comboBoxCategory";
            this.comboBoxCategory.Size = new System.Drawing.Size(192, 20);
            this.comboBoxCategory.TabIndex = 9;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(315, 41);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(59, 16);
            this.kryptonLabel2.TabIndex = 10;
            this.kryptonLabel2.Values.Text = "Category:";
            // 
            // kryptonCheckBoxIncludeChildGroups
            // 
            this.kryptonCheckBoxIncludeChildGroups.Checked = true;
            this.kryptonCheckBoxIncludeChildGroups.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxIncludeChildGroups.LabelStyle = Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxIncludeChildGroups.Location = new System.Drawing.Point(76, 90);
            this.kryptonCheckBoxIncludeChildGroups.Name = "kryptonCheckBoxIncludeChildGroups";
            this.kryptonCheckBoxIncludeChildGroups.Size = new System.Drawing.Size(118, 16);
            this.kryptonCheckBoxIncludeChildGroups.TabIndex = 8;
            this.kryptonCheckBoxIncludeChildGroups.Text = "Include Subgroups";
            this.kryptonCheckBoxIncludeChildGroups.Values.Text = "Include Subgroups";
            this.kryptonCheckBoxIncludeChildGroups.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxIncludeChildGroups_CheckedChanged);
            // 
            // kryptonCheckBoxIncludeChildCategories
            // 
            this.kryptonCheckBoxIncludeChildCategories.Checked = true;
            this.kryptonCheckBoxIncludeChildCategories.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxIncludeChildCategories.LabelStyle = Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxIncludeChildCategories.Location = new System.Drawing.Point(376, 63);
            this.kryptonCheckBoxIncludeChildCategories.Name = "kryptonCheckBoxIncludeChildCategories";
            this.kryptonCheckBoxIncludeChildCategories.Size = new System.Drawing.Size(135, 16);
            this.kryptonCheckBoxIncludeChildCategories.TabIndex = 8;
            this.kryptonCheckBoxIncludeChildCategories.Text = "Include Subcategories";
            this.kryptonCheckBoxIncludeChildCategories.Values.Text = "Include Subcategories";
            this.kryptonCheckBoxIncludeChildCategories.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxIncludeChildCategories_CheckedChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(22, 66);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(50, 16);
            this.kryptonLabel1.TabIndex = 7;
            this.kryptonLabel1.Values.Text = "Groups:";
            // 
            // comboBoxGroups
            // 
            this.comboBoxGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroups.DropDownWidth = 300;
            this.comboBoxGroups.FormattingEnabled = true;
            this.comboBoxGroups.Location = new System.Drawing.Point(77, 64);
            this.comboBoxGroups.Name = "comboBoxGroups";
            this.comboBoxGroups.Size = new System.Drawing.Size(194, 20);
            this.comboBoxGroups.TabIndex = 6;
            // 
            // kryptonLabelCourse
            // 
            this.kryptonLabelCourse.Location = new System.Drawing.Point(319, 12);
            this.kryptonLabelCourse.Name = "kryptonLabelCourse";
            this.kryptonLabelCourse.Size = new System.Drawing.Size(55, 16);
            this.kryptonLabelCourse.TabIndex = 3;
            this.kryptonLabelCourse.Values.Text = "Courses:";
            // 
            // comboBoxCourses
            // 
            this.comboBoxCourses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCourses.DropDownWidth = 300;
            this.comboBoxCourses.FormattingEnabled = true;
            this.comboBoxCourses.Location = new System.Drawing.Point(376, 10);
            this.comboBoxCourses.Name = "comboBoxCourses";
            this.comboBoxCourses.Size = new System.Drawing.Size(192, 20);
            this.comboBoxCourses.TabIndex = 2;
            // 
            // kryptonLabelPersonnel
            // 
            this.kryptonLabelPersonnel.Location = new System.Drawing.Point(8, 12);
            this.kryptonLabelPersonnel.Name = "kryptonLabelPersonnel";
            this.kryptonLabelPersonnel.Size = new System.Drawing.Size(64, 16);
            this.kryptonLabelPersonnel.TabIndex = 1;
            this.kryptonLabelPersonnel.Values.Text = "Personnel:";
            // 
            // comboBoxPersonnel
            // 
            this.comboBoxPersonnel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPersonnel.DropDownWidth = 300;
            this.comboBoxPersonnel.FormattingEnabled = true;
            this.comboBoxPersonnel.Location = new System.Drawing.Point(77, 10);
            this.comboBoxPersonnel.Name = "comboBoxPersonnel";
            this.comboBoxPersonnel.Size = new System.Drawing.Size(194, 20);
            this.comboBoxPersonnel.TabIndex = 0;
            // 
            // comboBoxRecordType
            // 
            this.comboBoxRecordType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecordType.DropDownWidth = 194;
            this.comboBoxRecordType.FormattingEnabled = true;
            this.comboBoxRecordType.Location = new System.Drawing.Point(77, 10);
            this.comboBoxRecordType.Name = "comboBoxRecordType";
            this.comboBoxRecordType.Size = new System.Drawing.Size(194, 20);
            this.comboBoxRecordType.TabIndex = 0;
            this.comboBoxRecordType.Visible = false;
            // 
            // comboBoxActionType
            // 
            this.comboBoxActionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxActionType.DropDownWidth = 194;
            this.comboBoxActionType.FormattingEnabled = true;
            this.comboBoxActionType.Location = new System.Drawing.Point(77, 10);
            this.comboBoxActionType.Name = "comboBoxActionType";
            this.comboBoxActionType.Size = new System.Drawing.Size(194, 20);
            this.comboBoxActionType.TabIndex = 0;
            this.comboBoxActionType.Visible = false;
            // 
            // comboBoxSource
            // 
            this.comboBoxSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSource.DropDownWidth = 194;
            this.comboBoxSource.FormattingEnabled = true;
            this.comboBoxSource.Location = new System.Drawing.Point(77, 10);
            this.comboBoxSource.Name = "comboBoxSource";
            this.comboBoxSource.Size = new System.Drawing.Size(194, 20);
            this.comboBoxSource.TabIndex = 0;
            this.comboBoxSource.Visible = false;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(1000, 26);
            this.kryptonHeader1.TabIndex = 3;
            this.kryptonHeader1.Values.Description = "";
            this.kryptonHeader1.Values.Heading = "Reports";
            this.kryptonHeader1.Values.Image = null;
            // 
            // kryptonButtonPersonnelSearch
            // 
            this.kryptonButtonPersonnelSearch.Location = new System.Drawing.Point(277, 9);
            this.kryptonButtonPersonnelSearch.Name = "kryptonButtonPersonnelSearch";
            this.kryptonButtonPersonnelSearch.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonPersonnelSearch.TabIndex = 13;
            this.kryptonButtonPersonnelSearch.Values.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
            this.kryptonButtonPersonnelSearch.Values.Text = "";
            this.kryptonButtonPersonnelSearch.Click += new System.EventHandler(this.kryptonButtonPersonnelSearch_Click);
            // 
            // kryptonButtonJobRolesSearch
            // 
            this.kryptonButtonJobRolesSearch.Location = new System.Drawing.Point(277, 36);
            this.kryptonButtonJobRolesSearch.Name = "kryptonButtonJobRolesSearch";
            this.kryptonButtonJobRolesSearch.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonJobRolesSearch.TabIndex = 14;
            this.kryptonButtonJobRolesSearch.Values.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
            this.kryptonButtonJobRolesSearch.Values.Text = "";
            this.kryptonButtonJobRolesSearch.Click += new System.EventHandler(this.kryptonButtonJobRolesSearch_Click);
            // 
            // kryptonButtonGroupsSearch
            // 
            this.kryptonButtonGroupsSearch.Location = new System.Drawing.Point(277, 64);
            this.kryptonButtonGroupsSearch.Name = "kryptonButtonGroupsSearch";
            this.kryptonButtonGroupsSearch.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonGroupsSearch.TabIndex = 15;
            this.kryptonButtonGroupsSearch.Values.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
            this.kryptonButtonGroupsSearch.Values.Text = "";
            this.kryptonButtonGroupsSearch.Click += new System.EventHandler(this.kryptonButtonGroupsSearch_Click);
            // 
            // kryptonButtonCoursesSearch
            // 
            this.kryptonButtonCoursesSearch.Location = new System.Drawing.Point(574, 9);
            this.kryptonButtonCoursesSearch.Name = "kryptonButtonCoursesSearch";
            this.kryptonButtonCoursesSearch.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonCoursesSearch.TabIndex = 16;
            this.kryptonButtonCoursesSearch.Values.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
            this.kryptonButtonCoursesSearch.Values.Text = "";
            this.kryptonButtonCoursesSearch.Click += new System.EventHandler(this.kryptonButtonCoursesSearch_Click);
            // 
            // kryptonButtonCategorySearch
            // 
            this.kryptonButtonCategorySearch.Location = new System.Drawing.Point(574, 39);
            this.kryptonButtonCategorySearch.Name = "kryptonButtonCategorySearch";
            this.kryptonButtonCategorySearch.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonCategorySearch.TabIndex = 17;
            this.kryptonButtonCategorySearch.Values.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
            this.kryptonButtonCategorySearch.Values.Text = "";
            this.kryptonButtonCategorySearch.Click += new System.EventHandler(this.kryptonButtonCategorySearch_Click);
            // 
            // ReportUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonSplitContainerReportsUserControl);
            this.Controls.Add(this.toolStripReports);
            this.Controls.Add(this.kryptonHeader1);
            this.Name = "ReportUserControl";
            this.Size = new System.Drawing.Size(1000, 656);
            this.toolStripReports.ResumeLayout(false);
            this.toolStripReports.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerReportsUserControl.Panel1)).EndInit();
            this.kryptonSplitContainerReportsUserControl.Panel1.ResumeLayout(false);
            this.kryptonSplitContainerReportsUserControl.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerReportsUserControl.Panel2)).EndInit();
            this.kryptonSplitContainerReportsUserControl.Panel2.ResumeLayout(false);
            this.kryptonSplitContainerReportsUserControl.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerReportsUserControl)).EndInit();
            this.kryptonSplitContainerReportsUserControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBoxOptions.Panel)).EndInit();
            this.kryptonGroupBoxOptions.Panel.ResumeLayout(false);
            this.kryptonGroupBoxOptions.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBoxOptions)).EndInit();
            this.kryptonGroupBoxOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxGroupBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBoxReportList.Panel)).EndInit();
            this.kryptonGroupBoxReportList.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBoxReportList)).EndInit();
            this.kryptonGroupBoxReportList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDateFilter.Panel)).EndInit();
            this.groupBoxDateFilter.Panel.ResumeLayout(false);
            this.groupBoxDateFilter.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDateFilter)).EndInit();
            this.groupBoxDateFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDateRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxUpcomingOptions.Panel)).EndInit();
            this.groupBoxUpcomingOptions.Panel.ResumeLayout(false);
            this.groupBoxUpcomingOptions.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxUpcomingOptions)).EndInit();
            this.groupBoxUpcomingOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpcomingDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelReportSelection)).EndInit();
            this.kryptonPanelReportSelection.ResumeLayout(false);
            this.kryptonPanelReportSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxJobRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCourses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPersonnel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRecordType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxActionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
