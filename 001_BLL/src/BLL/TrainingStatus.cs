/*
 * Turns one training record's versions and dates into a status label: "Untrained", "Overdue", "Up
 * to date" or "Exempt". A record with no trained and no exempt version is judged only by its
 * initial due date. Any other record is judged by the rule its retraining type selects.
 */
using System;

namespace TelreRo.TrainingManager.BLL
{
	public class TrainingStatus
	{
		public static string GetStatus(int retrainingType, int unitType, int unitValue, int requiredVersion,
			int trainedVersion, DateTime trainedDate,
			DateTime expirationDate, DateTime initialDueDate, DateTime exemptDate, int exemptVersion)
		{
			string overDue = "Overdue";
			string upToDate = "Up to date";
			string untrained = "Untrained";
			string exempt = "Exempt";

			// A version of -1 means none is recorded.
			bool isUntrained = exemptVersion == -1 && trainedVersion == -1;

			if (isUntrained && initialDueDate >= DateTime.Today)
				return untrained;

			if (isUntrained && initialDueDate < DateTime.Today)
				return overDue;

			switch (retrainingType)
			{
				case (int) Constants.RetrainingType.Days:
					if (exemptVersion >= trainedVersion && exemptVersion > -1)
					{
						return exempt;
					}
					else if (initialDueDate >= DateTime.Today && trainedVersion == -1)
					{
						return untrained;
					}
					else if (trainedVersion > -1)
					{
						// Day-based retraining checks no date here, so any recorded training
						// version counts as up to date.
						return upToDate;
					}
					else
					{
						return overDue;
					}
				case (int) Constants.RetrainingType.Competent_Performer:
					// For example, required 3, exempt 3 and trained 2 gives Exempt.
					if (exemptVersion >= requiredVersion && exemptVersion >= trainedVersion)
					{
						return exempt;
					}
					else if (exemptVersion >= trainedVersion && expirationDate >= DateTime.Today)
					{
						return exempt;
					}
					else if (trainedVersion >= requiredVersion || expirationDate >= DateTime.Today)
					{
						// Training below the required version still counts as up to date until the
						// expiration date passes.
						return upToDate;
					}
					else
					{
						return overDue;
					}
				case (int) Constants.RetrainingType.NA:
					// The exemption counts only while unexpired and dated between training and
					// expiration.
					if (expirationDate >= DateTime.Today && expirationDate >= exemptDate && exemptDate >= trainedDate)
					{
						return exempt;
					}
					if (expirationDate >= DateTime.Today)
					{
						return upToDate;
					}
					else
					{
						return overDue;
					}
				default:
					// An unrecognised retraining type is reported as overdue.
					return overDue;
			}
		}
	}
}
