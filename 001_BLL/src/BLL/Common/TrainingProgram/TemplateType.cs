/*
 * Values start at 3, so a default of 0 names no member.
 */
namespace TelreRo.TrainingManager.BLL
{
	public enum TemplateType
	{
		JobRole = 3,
		Individual = 4,
		GroupLegacy = 5,
		GroupOnly = 6,
		GroupWithSubGroups = 7
	}
}
