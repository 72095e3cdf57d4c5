/*
 * Lists three retraining modes with the fixed values 0 to 2.
 */
namespace TelreRo.TrainingManager.BLL
{
	public enum RetrainingFrequency
	{
		OneTime = 0,
		CalendarBased = 1,
		VersionBased = 2
	}
}
