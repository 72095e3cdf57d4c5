/*
 * Gives callers a static way to get a new ReassignDirectReportsForm; the constructor keeps no
 * state and opening the form needs no instance.
 */
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    class ReassignDirectReportsFormPresenter
    {
        public ReassignDirectReportsFormPresenter()
        {
        }

        /// <summary>
        /// Opens the ReassignDirectReportsForm.
        /// </summary>
        /// <returns>Returns the assignment form</returns>
        public static ReassignDirectReportsForm OpenReassignmentForm()
        {
            return new ReassignDirectReportsForm();
        }
    }
}
