/*
 * Exposes the pick-list table. The enum's declaration order gives the integer PickList_ID values,
 * so JobRole is 3.
 */
using TelreRo.TrainingManager.DAL;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.BLL
{
	public class PickList : _PickList
	{
		public enum PickListTypeOfValues
		{
			TrainingStatus,
			PersonnelStatus,
			PersonnelClassification,
			JobRole,
			CourseStatus,
			TrainingLocation,
			SystemRole
		}

		public PickList()
		{
			this.ConnectionString = TelreRoDatabase.ConnectionString;
		}
	}
}
