/*
 * Shows the add/edit dialog for one person's training record and saves the record together with
 * the class session it points to. In Edit mode it loads the transcript by key and stops with a
 * message if the row is gone; in New mode it fills a fresh transcript with defaults. It then binds
 * the course list, the status pick list and the transcript to the form, and reloads the version
 * list each time the course changes. On OK it either keeps the record's session or makes a new
 * one, saves the session first and then stores its ID on the transcript.
 */
using System;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>Adds or edits one training record of a person from the Transcript tab; its class session is kept with it.</summary>
    internal static class TrainingRecordFormPresenter
    {
        public static void openTrainingRecordForm(PersonnelForm owner, FormMode mode, int transcriptID)
        {
            var transcript = new Transcript();
            // The && short-circuits, so New mode never calls LoadByPrimaryKey, and a failed load
            // in Edit mode returns before any form is built.
            if (mode == FormMode.Edit && !transcript.LoadByPrimaryKey(transcriptID))
            {
                MessageBoxInformation.Show("The training record could not be found. It may have been deleted by another user.", "Record not found");
                return;
            }
            if (mode == FormMode.New)
            {
                transcript.AddNew();
                transcript.Personnel_ID = owner.PersonnelID;
                transcript.Status_ID = (int)Transcript.Status.Completed;
                transcript.CompletionDate = DateTime.Today;
                transcript.ClassSession_ID = 0; // the form shows it; the session is made on OK
            }
            using var form = new TrainingRecordForm(owner.PersonnelID) { Mode = mode };
            var courses = new CourseSelectionValues();
            courses.LoadAll();
            courses.AddStatusAndSortColumns();
            // The sender carries the selected course ID, so each course change replaces the
            // version list with that course's rows from Versions.
            form.SelectedCourseChanged += (s, e) => form.CourseVersionsDataSource = Versions(Convert.ToInt32(s));
            form.CoursesDataSource = courses;
            form.StatusDataSource = PickListValues.PickListDataSource(0, false);
            form.Datasource = transcript;
            var saved = new ClassSessions();
            // Hours is filled only when the linked session loads and its Hours column is not null;
            // otherwise the form keeps its own Hours value.
            if (mode == FormMode.Edit && saved.LoadByPrimaryKey(transcript.ClassSession_ID) && !saved.IsColumnNull("Hours")) form.Hours = saved.Hours.ToString();
            if (form.ShowDialog(owner) != DialogResult.OK)
                return;
            try
            {
                // a record keeps its class session while course and version stay; otherwise it gets a session of its own
                var session = new ClassSessions();
                // Edit mode makes a new session when the stored session can't be loaded or its
                // course or version differs from the form. For example, moving a record from
                // version 2 to version 3 gives it a new session and leaves the old session row as
                // it is.
                if (mode == FormMode.New || !session.LoadByPrimaryKey(transcript.ClassSession_ID) || session.Course_ID != form.CourseID || session.CourseVersion != form.CourseVersion)
                {
                    session = new ClassSessions();
                    session.AddNew();
                    session.Course_ID = form.CourseID;
                    session.CourseVersion = form.CourseVersion;
                    // Only a new session gets dates, and both are the completion date; a kept
                    // session keeps its dates even if the completion date was changed.
                    session.StartDateTime = session.EndDateTime = form.CompletionDate;
                }
                // Empty or unparsable text leaves session.Hours as it was.
                if (decimal.TryParse(form.Hours, out decimal hours)) session.Hours = hours;
                // The session is saved before the transcript so that ClassSessionID is set when it
                // is copied below.
                session.Save();
                transcript.Course_ID = form.CourseID;
                transcript.ClassSession_ID = session.ClassSessionID;
                transcript.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                // Either Save can throw this; if only transcript.Save throws, the session saved
                // above stays saved.
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        /// <summary>
        /// Loads the CourseDocumentVersions rows whose COURSE_ID equals courseID, using a dOOdads
        /// Where clause with an Equal operator.
        /// </summary>
        private static CourseDocumentVersions Versions(int courseID)
        {
            var versions = new CourseDocumentVersions();
            versions.Where.COURSE_ID.Value = courseID;
            versions.Where.COURSE_ID.Operator = WhereParameter.Operand.Equal;
            versions.Query.Load();
            return versions;
        }
    }
}
