/*
 * Loads transcript records, either all of them or only those for one personnel ID, and binds them
 * to the grid of one attendance-by-student view. All state is static, so every presenter instance
 * shares the same view, record set, binding source and currency manager. The constructor sets up
 * the grid, forwards row-count changes and loads every record; a later filter replaces the record
 * set and rebinds the grid.
 */
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.UserControls;
using TelreRo.TrainingManager.UserControls.Attendance;
using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    class AttendanceListPresenter
    {
        /// <summary>
        /// Each load replaces this with a new instance rather than reloading it.
        /// </summary>
        static TranscriptView transcriptView;
        static BindingSource bindingSource;
        static CurrencyManager currencyManager;

        static AttendanceByStudentView attendanceByStudentView;

        public AttendanceListPresenter()
        {
            // Created once, then reused by later presenters.
            if (attendanceByStudentView == null)
            {
                attendanceByStudentView = new AttendanceByStudentView();
            }
            attendanceByStudentView.Grid.GridID = 3;
            attendanceByStudentView.Grid.GridItemType = "Attendance Record";
            attendanceByStudentView.Grid.RecordType = "TranscriptView";
            // The grid settings are assigned before SetColumns so the columns are built for them.
            attendanceByStudentView.Grid.SetColumns();
            attendanceByStudentView.AttendanceListRowCountChanged += new EventHandler(attendanceView_AttendanceListRowCountChanged);
            loadAll();
        }

        void attendanceView_AttendanceListRowCountChanged(object sender, EventArgs e)
        {
            // The sender carries the row count itself, which is converted to an integer for the
            // main view.
            Program.MainView.SetCurrentRowCount(Convert.ToInt32(sender));
        }

        void attendanceView_SelectedPersonnelChanged(object sender, EventArgs e)
        {
            // The selected node's Tag holds the personnel ID, where -1 means no filter.
            filterAttendanceListByPersonnelID(Convert.ToInt32(((TreeView)sender).SelectedNode.Tag));
        }

        static void filterAttendanceListByPersonnelID(int personnelID)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // A personnel ID of -1 shows all records instead of filtering.
                if (personnelID == -1)
                {
                    loadAll();
                    return;
                }
                loadByPersonnelID(personnelID);
            }
            finally
            {
                // This runs even if loading throws, so the wait cursor is always reset.
                Cursor.Current = Cursors.Default;
            }
        }

        static void loadAll()
        {
            transcriptView = new TranscriptView();
            transcriptView.LoadAll();
            setBindingSource();
            attendanceByStudentView.Grid.DataSource = bindingSource;
        }

        static void loadByPersonnelID(int personnelID)
        {
            if (attendanceByStudentView == null)
            {
                attendanceByStudentView = new AttendanceByStudentView();
            }

            transcriptView = new TranscriptView();
            transcriptView.Where.PERSONNELID.Value = personnelID;
            // The Equal operator loads only rows whose PERSONNELID matches.
            transcriptView.Where.PERSONNELID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            transcriptView.Query.Load();
            setBindingSource();
            attendanceByStudentView.Grid.DataSource = bindingSource;
        }

        static void setBindingSource()
        {
            // Binds to the record set's DefaultView member and caches its currency manager, so the
            // static property gives the latest binding.
            bindingSource = new BindingSource(transcriptView, "DefaultView");
            currencyManager = bindingSource.CurrencyManager;
        }

        public static CurrencyManager CurrencyManager
        {
            get
            {
                return currencyManager;
            }
        }

        static void classSessionForm_AttendanceSaved(object sender, System.EventArgs e)
        {
        }
    }
}
