/*
 * Shows class sessions in a grid and keeps the grid in step with the database. The constructor
 * attaches handlers to the view, the grid and business-layer events, then sets up the grid
 * columns. All state is held in static fields, so every instance and every static method share one
 * cached data view, binding source and view. The constructor must run before any static method,
 * because they all use `classSessionsView`. `ReloadListView` loads sessions for the current date
 * filter, sorts and filters them, binds them and records a cache time. The merge methods then
 * patch that cache in place, using rows changed since the cache time and rows that have
 * disappeared from the server.
 */
using System;
using Environment = System.Environment;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using TelreRo.Common;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.Common.Presenters;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Reports;
using TelreRo.TrainingManager.UserControls;
using TelreRo.TrainingManager.UserControls.Reports;
using TelreRo.TrainingManager.ViewForms.ViewTabs;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// Handles the view's toolbar and grid events: reports, deleting, exporting, enrolment and
    /// email reminders, each acting on the grid's selected rows.
    /// </summary>
    internal class ClassSessionListPresenter
    {
        /// <summary>
        /// Cached session data behind the grid. It is null until the first load, and the
        /// ClassSessionsData property reloads it on demand.
        /// </summary>
        private static ClassSessionsDataView classSessionsData;
        /// <summary>
        /// Replaced on every full reload; filterResults and UpdateRowByDbKey act on whichever
        /// instance is current.
        /// </summary>
        private static BindingSource bindingSource;
        private static CurrencyManager currencyManager;
        private static ClassSessionsView classSessionsView;
        /// <summary>
        /// Row sort applied after each reload. It is saved in AppSettings so it survives restarts.
        /// </summary>
        private static string sortExpression;
        /// <summary>
        /// Time of the previous Refresh click; classSessionsView_RefreshClicked compares against
        /// it.
        /// </summary>
        private static DateTime lastTimeRefreshButtonClicked;

        public ClassSessionListPresenter()
        {
            classSessionsView = Program.MainView.ClassSessionsView;
            classSessionsView.ClassSessionListRowCountChanged += classSessionsView_ClassSessionListRowCountChanged;
            classSessionsView.NewFilterSelected += classSessionsView_NewFilterSelected;
            classSessionsView.Grid.BeginSearchRequested += Grid_BeginSearchRequested;

            classSessionsView.EnrollStudentsClicked += classSessionsView_EnrollStudentsClicked;
            classSessionsView.DeleteClassSessionClicked += classSessionsView_DeleteClassSessionClicked;
            classSessionsView.ExportSessionsClicked += classSessionsView_ExportSessionsClicked;

            classSessionsView.ClassRosterButtonClicked += classSessionsView_ClassRosterButtonClicked;
            classSessionsView.PrintCertificatesButtonClicked += classSessionsView_PrintCertificatesButtonClicked;
            classSessionsView.EmailReminderClicked += classSessionsView_EmailReminderClicked;
            classSessionsView.Grid.GridView.Sorted += GridView_Sorted;

            classSessionsView.RefreshClicked += classSessionsView_RefreshClicked;

            Courses.CourseDeleted += Courses_CourseDeleted;
            ClassSessions.AggregateFieldsUpdated += ClassSessions_EnrolledStudentsCountUpdated;
            ClassSessions.ClassSessionListChanged += ClassSessions_ClassSessionListChanged;

            CourseVersionHistory.CourseVersionsDeleted += CourseVersionHistory_CourseVersionsDeleted;
            // Read the saved sort before any load, so the first ReloadListView applies it.
            sortExpression = AppSettings.Default.SortExpressionClassSessions;

            configureClassSessionsView();

            // Starts the refresh clock, so a Refresh within 10 seconds of construction does a full
            // reload instead of a merge.
            lastTimeRefreshButtonClicked = DateTime.Now;
        }

        #region Report

        /// <summary>
        /// Binds a report to the table behind the data view, sizes it to the default paper, and
        /// opens a non-modal preview. The report must also be a TelreRoReport, or the casts below
        /// throw InvalidCastException.
        /// </summary>
        private void loadReport(DataView dataView, XtraReport report, string option)
        {
            // The finally block restores the cursor on every path, including the early return when
            // the roster options dialog is cancelled.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                report.DataSource = dataView.Table;
                report.DataMember = dataView.Table.TableName;
                report.PaperKind = AppSettings.Default.DefaultPaperKind;
                report.PageHeight = ((TelreRoReport)(object)report).DefaultPageHeight;
                report.PageWidth = ((TelreRoReport)(object)report).DefaultPageWidth;
                ((TelreRoReport)(object)report).SizeControlsToFitWidth();

                // Only reports whose string form contains "ClassRoster" get the extra options
                // dialog; certificates go straight to preview.
                if (report.ToString().Contains("ClassRoster"))
                {
                    var response = ClassRosterReport.SetReportOptions(report, option);
                    //if the user cancels select report options then don't show the report.
                    if (response == DialogResult.Cancel) return;
                }
                var printTool = new ReportPrintTool(report, false);
                // The preview form is disposed when it closes, in PreviewForm_FormClosed.
                printTool.PreviewForm.FormClosed += PreviewForm_FormClosed;
                printTool.PreviewForm.SaveState = ReportUserControl.SaveReportState;
                printTool.ShowPreview();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion
        #region Delete

        /// <summary>
        /// Deletes each selected session after a single confirmation. One ClassSessions object is
        /// reloaded for each row, and each deleted row is also removed from the binding source so
        /// the grid updates without a reload.
        /// </summary>
        private void deleteSelectedClassSession()
        {
            if (userCancelled())
                return;

            var classSession = new ClassSessions();
            var grid = classSessionsView.Grid.GridView;

            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                var dataRow = (DataRowView)row.DataBoundItem;
                //Get the record to delete
                classSession.LoadByPrimaryKey(Convert.ToInt32(dataRow.Row["CLASSSESSIONID"]));
                try
                {
                    // A session that no longer exists in the database is not saved, but its row is
                    // still removed from the grid below.
                    if (classSession.RowCount > 0)
                    {
                        classSession.MarkAsDeleted();
                        classSession.Save();
                    }
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    Authorization.DisplayAccessDeniedMessage();
                    break;
                }
                bindingSource.Remove(row.DataBoundItem);
            }
        }

        /// <summary>
        /// Returns true when the user declines. If the selection has related transcripts, a warning
        /// dialog with a delete-all button is shown; otherwise a plain Yes/No question. Example:
        /// two selected sessions with 3 and 0 transcripts give a count of 3, so the warning dialog
        /// appears.
        /// </summary>
        private bool userCancelled()
        {
            string dialogMessage;
            string messageBoxTitle;

            var attendanceRecordsCount = relatedAttendanceRecordsCount();
            if (attendanceRecordsCount > 0)
            {
                //Display the multiple delete dialog; CANCEL, DELETE ALL (sessions and transcripts)
                messageBoxTitle = "Delete related records?";
                dialogMessage =
                    "The selected class session(s) contain " + attendanceRecordsCount + " related Transcript records. " +
                    "Deleting the class session(s) will delete the related Transcript records also." + Environment.NewLine +
                        Environment.NewLine + "Are you sure you want to delete the selected Class Session(s) and related Transcript records?";
                var confirmDelete = new ConfirmRecordDelete(KZDialogType.Warning)
                {
                    HeaderText = dialogMessage,
                    HeaderSummaryText = messageBoxTitle,
                    DeleteAllButtonText = "Yes, delete the Class Session(s) and all related records."
                };
                confirmDelete.DisplayCancelButton(true);
                confirmDelete.DisplayDeleteAllButton(true);
                confirmDelete.DisplaySetInactiveButton(false);
                // Any result except Yes, including closing the dialog, counts as a cancel.
                if (confirmDelete.ShowDialog() != DialogResult.Yes)
                    return true;
            }
            else //Display the single delete Yes/No confirmation:
            {
                dialogMessage = "Are you sure you want to delete the selected session(s)?";
                messageBoxTitle = "Confirm Delete";
                if (MessageBoxYesNoQuestion.Show(dialogMessage, messageBoxTitle) != DialogResult.Yes)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Adds up the transcript counts of the selected sessions that still exist in the database;
        /// sessions already gone add nothing.
        /// </summary>
        private int relatedAttendanceRecordsCount()
        {
            var recordCount = 0;
            var classSessions = new ClassSessions();
            var transcriptRecords = new Transcript();
            var grid = classSessionsView.Grid.GridView;

            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                var dataRow = (DataRowView)row.DataBoundItem;
                //get the record to delete
                classSessions.LoadByPrimaryKey(Convert.ToInt32(dataRow.Row["CLASSSESSIONID"]));
                if (classSessions.RowCount > 0)
                {
                    //Count the related records
                    recordCount = recordCount + ClassSessions.GetTranscriptCount(classSessions.ClassSessionID);
                }
            }
            return recordCount;
        }
        #endregion

        #region configureUserControl

        /// <summary>
        /// Grid identity values must be set before SetColumns, which builds the columns from them.
        /// </summary>
        private static void configureClassSessionsView()
        {
            classSessionsView.Grid.GridID = 2;
            classSessionsView.Grid.GridItemType = "Class Session";
            classSessionsView.Grid.RecordType = "ClassSessionsView";
            classSessionsView.Grid.SetColumns();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// A click more than 10 seconds after the previous one does an incremental merge of changes
        /// and deletions. A quicker repeat click forces a full reload. Example: clicks at 0 s and 5
        /// s give a merge, then a reload. The clock is reset before the branch, so each click is
        /// measured from the one before.
        /// </summary>
        private void classSessionsView_RefreshClicked(object sender, EventArgs e)
        {
            var timeSinceLastRefresh = DateTime.Now.Subtract(lastTimeRefreshButtonClicked);
            lastTimeRefreshButtonClicked = DateTime.Now;
            if (timeSinceLastRefresh.TotalSeconds > 10)
            {
                MergeChangesFromDatabase();
                MergeDeletedRecordsFromDatabase(false);
            }
            else ReloadListView();
        }

        private void ClassSessions_ClassSessionListChanged(object sender, EventArgs e)
        {
            // Another part of the program changed the session list, so only rows updated since the
            // cache time are pulled in.
            MergeChangesFromDatabase();
        }

        /// <summary>
        /// Saves the sort the grid just applied. It is read back from the data view's Sort, so it
        /// is in DataView syntax and can be reapplied directly.
        /// </summary>
        private void GridView_Sorted(object sender, EventArgs e)
        {
            if (ClassSessionsData != null)
            {
                sortExpression = ClassSessionsData.Sort;
                AppSettings.Default.SortExpressionClassSessions = sortExpression;
            }
        }

        private void ClassSessions_EnrolledStudentsCountUpdated(object sender, EventArgs e)
        {
            // The event passes the session ID as the sender; any sender that is not a boxed int
            // makes this cast throw.
            UpdateRowByDbKey((int)sender);
        }

        /// <summary>
        /// Only the first selected row is used. The sender carries the roster option chosen in the
        /// view, and it reaches loadReport as text.
        /// </summary>
        private void classSessionsView_ClassRosterButtonClicked(object sender, EventArgs e)
        {
            if (classSessionsView.Grid.GridView.SelectedRows.Count > 0)
            {
                var processOptionIndex = sender;
                int classSessionId = Convert.ToInt32(((DataRowView)classSessionsView.Grid.GridView.SelectedRows[0].DataBoundItem)["CLASSSESSIONID"]);
                var classRoster = new ClassRosterView();
                // Loads the roster rows for this one session, sorted by display name for printing.
                classRoster.Where.CLASSSESSIONID.Value = classSessionId;
                classRoster.Where.CLASSSESSIONID.Operator = WhereParameter.Operand.Equal;
                classRoster.Query.Load();
                classRoster.Sort = "PERSONNELDISPLAYNAME";
                var report = new ClassRosterReport();

                loadReport(classRoster.DefaultView, report, processOptionIndex.ToString());
            }
        }

        /// <summary>
        /// Builds certificate data for the first selected session only, then previews it the same
        /// way as the roster.
        /// </summary>
        private void classSessionsView_PrintCertificatesButtonClicked(object sender, EventArgs e)
        {
            if (classSessionsView.Grid.GridView.SelectedRows.Count > 0)
            {
                int classSessionId = Convert.ToInt32(((DataRowView)classSessionsView.Grid.GridView.SelectedRows[0].DataBoundItem)["CLASSSESSIONID"]);

                var certificates = new ClassRosterView();
                certificates.PrepareForCertificateReport(classSessionId);
                var report = new CertificateReport();
                loadReport(certificates.DefaultView, report, sender.ToString());
            }
        }

        private void CourseVersionHistory_CourseVersionsDeleted(object sender, EventArgs e)
        {
        }

        private void Courses_CourseDeleted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the export form on the whole database connection with a suggested file name; the
        /// grid selection is not used.
        /// </summary>
        private void classSessionsView_ExportSessionsClicked(object sender, EventArgs e)
        {
            const string altentativeFilename = "Class Sessions";
            var exportData = new ExportDataPresenter(new ExportDataSource(TelreRoDatabase.ConnectionString, null));
            exportData.OpenForm(altentativeFilename);
        }

        private void classSessionsView_DeleteClassSessionClicked(object sender, EventArgs e)
        {
            deleteSelectedClassSession();
        }

        /// <summary>
        /// Sends one reminder for each selected session, one after another.
        /// </summary>
        private void classSessionsView_EmailReminderClicked(object sender, EventArgs e)
        {
            foreach (var row in classSessionsView.Grid.GridView.SelectedRows)
            {
                var rowView = ((DataGridViewRow)row).DataBoundItem as DataRowView;
                var classSessionId = Convert.ToInt32(rowView.Row["CLASSSESSIONID"]);

                var reminder = new ClassSessionReminder
                {
                    ClassSessionID = classSessionId
                };
                reminder.Send();
            }

        }

        /// <summary>
        /// Opens student selection for the first selected session. The dialog starts with the
        /// currently enrolled students and returns the edited table, which EnrollStudents then
        /// applies at the course's default student cost.
        /// </summary>
        private void classSessionsView_EnrollStudentsClicked(object sender, EventArgs e)
        {
            if (classSessionsView.Grid.GridView.SelectedRows.Count == 0)
                return;
            try
            {
                var studentSelect = new SelectStudents();
                var dataRow = (DataRowView)classSessionsView.Grid.GridView.SelectedRows[0].DataBoundItem;
                studentSelect.CourseID = Convert.ToInt32(dataRow["COURSE_ID"]);
                studentSelect.CourseTitle = dataRow["COURSETITLE"].ToString();
                studentSelect.CourseSession = dataRow["STARTDATETIME"]?.ToString() + " - " + dataRow["ENDDATETIME"]?.ToString();
                // A session with no recorded capacity is treated as having room for 10 students.
                if (dataRow["CAPACITY"] != DBNull.Value)
                {
                    studentSelect.Capacity = Convert.ToInt32(dataRow["CAPACITY"]);
                }
                else
                {
                    studentSelect.Capacity = 10;
                }

                studentSelect.StudentsToEnrollDataTable = ClassSessions.EnrolledStudentsTable(Convert.ToInt32(dataRow["CLASSSESSIONID"]));
                var result = studentSelect.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The wait cursor is only set for the enrolment save; the finally block resets
                    // it.
                    Cursor.Current = Cursors.WaitCursor;
                   ClassSessions.EnrollStudents(studentSelect.StudentsToEnrollDataTable, Convert.ToInt32(dataRow["CLASSSESSIONID"]), Convert.ToDecimal(dataRow["DefaultStudentCost"]));
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxInformation.Show("You do not have access to change the enrollments.", "Access denied");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void Grid_BeginSearchRequested(object sender, EventArgs e)
        {
            classSessionsView.SearchBox.Focus();
        }

        private void classSessionsView_NewFilterSelected(object sender, EventArgs e)
        {
            // A quick search only refilters the rows already loaded. Every other filter change,
            // such as a new date filter, needs a new query, so it reloads.
            switch (sender.ToString())
            {
                case "PreDefinedFilter":
                    ReloadListView();
                    break;
                case "QuickSearch":
                    filterResults();
                    break;
                default:
                    ReloadListView();
                    break;
            }
        }

        private void classSessionsView_ClassSessionListRowCountChanged(object sender, EventArgs e)
        {
            // The view passes the new row count as the sender.
            Program.MainView.SetCurrentRowCount(Convert.ToInt32(sender));
        }

        private static void classSessionForm_ClassSessionSaved(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attached to import forms by AddImportListener, so imported sessions are merged into the
        /// grid.
        /// </summary>
        private static void importProcess1_ImportCompleted(object sender, EventArgs e)
        {
            MergeChangesFromDatabase();
        }

        private void PreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                ((PrintPreviewFormEx) sender)?.Dispose();
            }
            catch { }
        }
        #endregion

        #region Filter

        /// <summary>
        /// Full reload. It remembers the index of the first selected row, reloads and sorts the
        /// data, rebinds with the current search filter, and records a new cache time. The finally
        /// block resets the cursor even if the retry below fails.
        /// </summary>
        public static void ReloadListView()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var selectedIndex = -1;

                if (classSessionsView.Grid.GridView.SelectedRows.Count > 0)
                {
                    selectedIndex = classSessionsView.Grid.GridView.SelectedRows[0].Index;
                }
                // A failed load is retried once after 2 seconds; a second failure propagates to
                // the caller.
                try
                {
                    reloadClassSessionData();
                }
                catch
                {
                    System.Threading.Thread.Sleep(2000);
                    reloadClassSessionData();
                }
                try
                {
                    // A saved sort that no longer applies, for example one naming a missing
                    // column, throws here. It is then cleared both in memory and in settings.
                    ClassSessionsData.Sort = sortExpression;
                }
                catch
                {
                    sortExpression = string.Empty;
                    AppSettings.Default.SortExpressionClassSessions = string.Empty;
                }
                
                setBindingSource();
                bindingSource.Filter = searchText;
                
                classSessionsView.Grid.DataSource = bindingSource;

                // Selection is restored by position, not by session ID, so after a reload it may
                // land on a different session. If the old index is now past the last row, nothing
                // is selected.
                if (selectedIndex != -1 && classSessionsView.Grid.GridView.Rows.Count > (selectedIndex))
                {
                    classSessionsView.Grid.GridView.ClearSelection();
                    classSessionsView.Grid.GridView.Rows[selectedIndex].Selected = true;
                }
                //Update the column headers count, so it is proportional to the datagrid length.
                classSessionsView.Grid.FillColumnsEvenly();

                // Stamps the cache with the server clock in UTC; the incremental merges compare
                // DATEUPDATED against this time.
                LastClassSessionCacheTime = SchemaVersion.GetDatabaseServerTime().ToUniversalTime();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Assigns the field before using the ClassSessionsData property, so the property sees a
        /// non-null value and does not re-enter ReloadListView. A filter name that is not listed
        /// loads all sessions.
        /// </summary>
        private static void reloadClassSessionData()
        {
            classSessionsData = new ClassSessionsDataView();
            switch (classSessionsView.DateFilter)
            {
                case "All Sessions":
                    classSessionsData.LoadAll();
                    break;
                case "Upcoming Sessions":
                    ClassSessionsData.LoadUpcoming();
                    break;
                case "Recent Sessions":
                    ClassSessionsData.LoadRecent();
                    break;
                case "Enrolled Sessions":
                    ClassSessionsData.LoadIncompleteStatus();
                    break;
                default:
                    classSessionsData.LoadAll();
                    break;
            }
            // Dates are stored in UTC and converted once here, before binding.
            ClassSessionsData.ConvertUTCToLocalTime();
        }

        /// <summary>
        /// Refilters the current binding source in place, without a query. It requires a prior
        /// ReloadListView so that the grid's DataSource is a BindingSource.
        /// </summary>
        private static void filterResults()
        {
            var filter = searchText;
            ((BindingSource)classSessionsView.Grid.GridView.DataSource).Filter = filter;
            
            if (classSessionsView.Grid.GridView.Rows.Count == 0)
                classSessionsView.ShowNoResultsMessage(true);
            else
                classSessionsView.ShowNoResultsMessage(false);

        }

        /// <summary>
        /// Builds a DataView RowFilter expression from the search box. It is empty, meaning no
        /// filter, when there is no box, the box is empty, or it shows its default placeholder
        /// text. Example: typing "Safety" gives "(COURSETITLE LIKE '%Safety%' OR COURSENUMBER LIKE
        /// '%Safety%' OR ...)".
        /// </summary>
        private static string searchText
        {
            get
            {
                var searchString = string.Empty;
                var filter = string.Empty;
                if (classSessionsView.SearchBox == null)
                    return filter;
                if ((classSessionsView.SearchBox.Text.Length > 0) && (classSessionsView.SearchBox.Text.Trim() != classSessionsView.SearchBox.DefaultText.Trim()))
                {
                    searchString = classSessionsView.SearchBox.Text.Trim();
                    // Special characters are escaped before the text is embedded in the LIKE
                    // patterns.
                    searchString = TelreRo.Common.Utilities.EscapeSpecialCharactersFilter(searchString);

                    // The ID is converted to a string so a partial number can match, for example
                    // "12" matches session 312.
                    filter = "(COURSETITLE LIKE '%" + searchString + "%' OR COURSENUMBER LIKE '%" + searchString + "%' OR LOCATION LIKE '%" + searchString + "%' OR TRAINER LIKE '%" + searchString + "%' OR Convert(CLASSSESSIONID, 'System.String') LIKE '%" + searchString + "%')";
                }
                return filter;
            }
        }

        private static void setBindingSource()
        {
            // Binds to the data view's DefaultView member; the currency manager is exposed so
            // other code can follow the current row.
            bindingSource = new BindingSource(ClassSessionsData, "DefaultView");
            currencyManager = bindingSource.CurrencyManager;         
        }
        public static CurrencyManager CurrencyManager => currencyManager;

        #endregion

        #region Import

        /// <summary>
        /// Lets an import form notify this presenter when its import completes.
        /// </summary>
        public static void AddImportListener(ImportForm importForm)
        {
            importForm.importProcess1.ImportCompleted += importProcess1_ImportCompleted;
        }

        #endregion

        #region Merge

        /// <summary>
        /// Incremental refresh. It fetches rows whose DATEUPDATED is at or after the cache time,
        /// within the current date filter, and merges them into the cache by session ID. Changed
        /// rows are overwritten and new rows are added. If nothing is cached yet, it does a full
        /// reload.
        /// </summary>
        public static void MergeChangesFromDatabase()
        {
            if (classSessionsData == null)
            {
                ReloadListView();
                return;
            }

            var Changes = new ClassSessionsDataView();
            // The cache time comes back 10 minutes earlier than stored, so the window overlaps the
            // previous fetch. Rows fetched twice simply merge again by key.
            Changes.Where.DATEUPDATED.Value = LastClassSessionCacheTime;
            Changes.Where.DATEUPDATED.Operator = WhereParameter.Operand.GreaterThanOrEqual;
            var optionalWhereClause = "DATEUPDATED >= '" + LastClassSessionCacheTime.ToString(CultureInfo.InvariantCulture) + "'";
            addQueryParamsAndLoad(Changes, string.Empty);
            
            if (Changes.RowCount > 0)
            {
                Changes.ConvertUTCToLocalTime();
                // Rows must be Unchanged before SetModified below, or SetModified throws.
                Changes.AcceptChanges();
                var updatedChanges = Changes.DefaultView.Table;

                var classSessionsTable = ClassSessionsData.DefaultView.Table;
                // Column 0 (the session ID) becomes the primary key on both tables, so Merge
                // matches rows by ID instead of appending duplicates.
                classSessionsTable.PrimaryKey = new[]
                 {
                   classSessionsTable.Columns[0]
                 };
                Changes.DefaultView.Table.PrimaryKey = new[]
                {
                  Changes.DefaultView.Table.Columns[0]
                };
                foreach (DataRow row in Changes.DefaultView.Table.Rows)
                    row.SetModified();
                // With preserveChanges false, the incoming values replace the cached ones.
                classSessionsTable.Merge(updatedChanges, false);
            }
            // Moves the cache time forward even when nothing changed, so the next merge only looks
            // at newer updates.
            LastClassSessionCacheTime = SchemaVersion.GetDatabaseServerTime().ToUniversalTime();
        }

        /// <summary>
        /// Removes cached rows whose IDs are no longer returned for the current date filter. When
        /// the flag is set, it does nothing if the server's session count equals the cached row
        /// count.
        /// </summary>
        public static void MergeDeletedRecordsFromDatabase(bool MergeOnlyIfRowCountDiffers)
        {
            var DbKeys = new Hashtable();
            if (ClassSessionsData == null)
            {
                ReloadListView();
                return;
            }
            // The count comes from a stored procedure and is compared with the number of cached
            // rows.
            var RealCountOfSessions = SchemaVersion.ExecuteStoredProc("GETCLASSSESSIONSCOUNT", null);
            var SessionCache = ClassSessionsData.RowCount;
            if (MergeOnlyIfRowCountDiffers)
            {
                if (RealCountOfSessions == SessionCache)
                    return;
            }
            else if (RealCountOfSessions - SessionCache > 1000)
                //IF so many records are being deleted it's faster to reload everything.
                //This method will take a very long time with large tables.
            {
                ReloadListView();
                return;
            }
            var Changes = new ClassSessionsDataView();
            // Only the ID column is requested, because the IDs are only used to check whether each
            // session still exists.
            Changes.Query.AddResultColumn(ClassSessionsDataView.ColumnNames.CLASSSESSIONID);
            addQueryParamsAndLoad(Changes, string.Empty);

            if (Changes.RowCount > 0)
            {
                Changes.AcceptChanges();
                var updatedChanges = Changes.DefaultView.Table;

                Changes.Rewind();
                do
                {
                    // The Hashtable works as a set of IDs present on the server; the values are
                    // unused.
                    DbKeys.Add(Changes.CLASSSESSIONID, null);
                } while (Changes.MoveNext());
            }
            // If the server returned no IDs, the set is empty and every cached row is removed.
            if (ClassSessionsData.RowCount > 0)
            {
                // Accepting first makes each MarkAsDeleted a pending delete. The final
                // AcceptChanges commits them, removing the rows from the table and the grid.
                ClassSessionsData.AcceptChanges();
                ClassSessionsData.Rewind();
                do
                {
                    if (!DbKeys.ContainsKey(ClassSessionsData.CLASSSESSIONID))
                        ClassSessionsData.MarkAsDeleted();

                } while (ClassSessionsData.MoveNext());
                ClassSessionsData.AcceptChanges();
            }
        }

        /// <summary>
        /// Refreshes one session. If the server still returns it under the current date filter,
        /// that one row is merged by ID. If not, for example a session that is no longer upcoming,
        /// the deletion pass drops it from the cache.
        /// </summary>
        public static void MergeChangesFromDatabase(int ClassSessionID)
        {
            var ChangedRow = new ClassSessionsDataView();
            ChangedRow.Where.CLASSSESSIONID.Value = ClassSessionID;
            ChangedRow.Where.CLASSSESSIONID.Operator = WhereParameter.Operand.Equal;
            // The ID condition is also sent as raw SQL, because the Enrolled Sessions query
            // ignores the Where object.
            var optionalWhereClause = "CLASSSESSIONID = " + ClassSessionID;
            addQueryParamsAndLoad(ChangedRow, optionalWhereClause);
            if (ChangedRow.RowCount > 0)
            {
                ChangedRow.ConvertUTCToLocalTime();

                var updatedChange = ChangedRow.DefaultView.Table;

                updatedChange.AcceptChanges();
                var classSessionsTable = ClassSessionsData.DefaultView.Table;
                classSessionsTable.PrimaryKey = new[] {
                  classSessionsTable.Columns[0]
                };
                ChangedRow.DefaultView.Table.PrimaryKey = new[]
                {
                  ChangedRow.DefaultView.Table.Columns[0]
                };
                // The single fetched row is marked Modified so Merge applies its values over the
                // cached copy.
                ChangedRow.DefaultView.Table.Rows[0].SetModified();
                classSessionsTable.Merge(updatedChange, false);
            }
            else
                MergeDeletedRecordsFromDatabase(false);
        }

        /// <summary>
        /// Adds the current date filter to the query and loads it. Query.Load uses the Where
        /// conditions already set by the caller together with the date condition added here.
        /// </summary>
        static private void addQueryParamsAndLoad(ClassSessionsDataView Changes, string OptionalWhereClause)
        {
            switch (classSessionsView.DateFilter)
            {
                case "All Sessions":
                    Changes.Query.Load();
                    break;
                case "Upcoming Sessions":
                    // Upcoming means starting today or later, with today taken from the local
                    // clock.
                    Changes.Where.STARTDATETIME.Value = DateTime.Today;
                    Changes.Where.STARTDATETIME.Operator = WhereParameter.Operand.GreaterThanOrEqual;
                    Changes.Query.Load();
                    break;
                case "Recent Sessions":
                    // Recent is a 61-day window from 30 days before today to 30 days after. A
                    // session starting 20 days ago qualifies; one that started 31 days ago does
                    // not.
                    Changes.Where.STARTDATETIME.BetweenBeginValue = DateTime.Today.AddDays(-30);
                    Changes.Where.STARTDATETIME.Operator = WhereParameter.Operand.Between;
                    Changes.Where.STARTDATETIME.BetweenEndValue = DateTime.Today.AddDays(30);
                    Changes.Query.Load();
                    break;
                case "Enrolled Sessions":
                    // Enrolled Sessions selects sessions that have a transcript with status 0,
                    // pending or wait-listed; the caller's optional clause is ANDed on.
                    var sql = @"select * from classsessionsview where classsessionsview.classsessionid in ( select ""ClassSession_ID"" from ""Transcript"" where ""Status_ID"" = 0 or ""Status_ID"" = " + PickListValues.TrainingStatusPending + " or \"Status_ID\" = " + PickListValues.TrainingStatusWaitListed + ")";
                    if (!String.IsNullOrEmpty(OptionalWhereClause)) sql += " AND (" + OptionalWhereClause + ")";
                    var orderByClauseParameter = string.Empty;
                    Changes.LoadFromRawSql(sql, orderByClauseParameter);
                    break;
            }
        }

        /// <summary>
        /// Refreshes one row after its aggregate fields change, then moves the binding position to
        /// that session if it is still listed.
        /// </summary>
        public static void UpdateRowByDbKey(int ClassSessionID)
        {
            //While adding or deleting many records at once (batch insert or delete)
            //it is faster to do one merge at the end then many single row merges.
            if (ClassSessions.BatchUpdateInProgress) return;

            MergeChangesFromDatabase(ClassSessionID);

            var selectedRowIndex = -1;
            if (classSessionsView.Grid.GridView.DataSource != null)
                selectedRowIndex = ((BindingSource)classSessionsView.Grid.GridView.DataSource).Find("CLASSSESSIONID", ClassSessionID);

            // Find returns -1 when the session was removed by the merge, and the position is then
            // left unchanged.
            if (selectedRowIndex != -1)
            {                
                bindingSource.Position = selectedRowIndex;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Lazily loaded: the first access runs a full ReloadListView, which uses the view, so the
        /// constructor must have run first.
        /// </summary>
        public static ClassSessionsDataView ClassSessionsData
        {
            get
            {
                if (classSessionsData == null)
                    ReloadListView();
                return classSessionsData;
            }
        }

        /// <summary>
        /// Read from AppSettings. When the setting is unset (MinValue), it is initialised from the
        /// server's UTC time and saved. The getter returns 10 minutes earlier than the stored
        /// value; the setter stores the exact value. Example: stored 12:00 UTC gives 11:50.
        /// </summary>
        public static DateTime LastClassSessionCacheTime
        {
            get
            {
                DateTime value;
                if (AppSettings.Default.LastCacheTimeClassSessions > DateTime.MinValue)
                {
                    value = AppSettings.Default.LastCacheTimeClassSessions;
                }
                else
                {
                    value = SchemaVersion.GetDatabaseServerTime().ToUniversalTime();
                    AppSettings.Default.LastCacheTimeClassSessions = value;
                }
                return value.Subtract(new TimeSpan(0, 0, 10, 0, 0));
            }
            set
            {
                AppSettings.Default.LastCacheTimeClassSessions = value;
            }
        }
        #endregion
    }
}
