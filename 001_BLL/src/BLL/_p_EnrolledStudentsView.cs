// dOOdads BusinessEntityCustomizationFileGenerator
// Dated 1/4/2016

using TelreRo.Common.DAL;
using TelreRo.TrainingManager.DAL;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
	public class EnrolledStudentsView : _ENROLLEDSTUDENTSVIEW
	{
        public EnrolledStudentsView()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// For already issued certiciations where the user is later marked as exempt, this clears completion dates in the dataview in memory
        /// </summary>
        public void UpdateCompletionDateBasedOnStatus()
        {
            // Changes stay in memory and are never saved here. Only the exact text "Exempt"
            // matches. Rewinding before and after leaves callers at the first row.
            if (base.RowCount == 0) { return; }

            base.Rewind();
            do
            {
                if (this.STATUSDISPLAY == "Exempt")
                {
                    this.SetColumnNull(EnrolledStudentsView.ColumnNames.COMPLETIONDATE);
                }
            } while (base.MoveNext());
            base.Rewind();
        }
	}
}
