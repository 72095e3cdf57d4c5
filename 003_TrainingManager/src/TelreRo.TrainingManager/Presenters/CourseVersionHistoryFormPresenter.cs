/*
 * Shows a modal version dialog for one course, fills in the parent course's title and number, and
 * on OK saves the version record and raises CourseVersionSaved. A DuplicateVersionException raised
 * while the dialog runs or while it saves becomes an information message instead of reaching the
 * caller.
 */
using System;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.Common.Forms;


namespace TelreRo.TrainingManager.Presenters
{
    class CourseVersionHistoryFormPresenter
    {
        private int courseid;
        /// <summary>
        /// Keeps -1 unless the two-argument constructor sets it, and is passed unchanged to
        /// ShowDialog.
        /// </summary>
        private int courseversionhistoryid = -1;
        private CourseVersionForm courseVersionForm;
        public event System.EventHandler CourseVersionSaved;

        public CourseVersionHistoryFormPresenter(int courseID)
        {
            courseid = courseID;
            
        }
        public CourseVersionHistoryFormPresenter(int courseID, int courseVersionHistoryID)
        {
            courseid = courseID;
            courseversionhistoryid = courseVersionHistoryID;

        }
        
        public void OpenForm(CourseForm courseForm)
        {
            try
            {
                // The using block disposes the dialog on exit, so the field still refers to a
                // disposed form after OpenForm returns.
                using (this.courseVersionForm = new CourseVersionForm())
                {
                    this.courseVersionForm.Owner = courseForm;
                    this.courseVersionForm.CourseTitle = courseForm.DataSource.CourseTitle;
                    this.courseVersionForm.CourseNumber = courseForm.DataSource.CourseNumber;
                    if (courseVersionForm.ShowDialog(courseid, courseversionhistoryid) == System.Windows.Forms.DialogResult.OK)
                    {
                        // A null RetrainingRequired column is saved as true rather than left null.
                        if (courseVersionForm.DataSource.IsColumnNull("RetrainingRequired"))
                        {
                            courseVersionForm.DataSource.RetrainingRequired = true;
                        }
                        this.courseVersionForm.DataSource.Save();
                        // Subscribers receive the dialog itself as sender and null event args, and
                        // are only notified after Save returns without throwing.
                        if (this.CourseVersionSaved != null)
                            this.CourseVersionSaved(this.courseVersionForm, null);
                    }
                }
            }
            catch (DuplicateVersionException)
            {
                // Only a duplicate version is handled here; any other exception from the dialog or
                // the save propagates to the caller.
                string message = "The proposed version already exists for this course.  Please enter a unique version for this course.";
                string caption = "Duplicate course version";
                MessageBoxInformation.Show(message, caption);
            }
        }
    }
}
