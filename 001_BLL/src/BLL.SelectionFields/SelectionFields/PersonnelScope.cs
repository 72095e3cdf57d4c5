/*
 * Defines personnel selection scopes numbered 0 to 5, and the last five names reuse earlier
 * values.
 */
namespace TelreRo.TrainingManager.BLL.SelectionFields
{
	public enum PersonnelScope
	{
		All = 0,
		AllSupervisors,
		AllTrainers,
		Active,
		ActiveSupervisors,
		ActiveTrainers,
		/// <summary>
		/// Employees equals ActiveTrainers, value 5.
		/// </summary>
		Employees = ActiveTrainers,
		AllPersonnel = All,
		EnabledPersonnel = Active,
		AllActiveSupervisors = ActiveSupervisors,
		ActiveOnly = Active
	}
}
