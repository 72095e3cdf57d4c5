/*
 * Reports whether a record count has reached a fixed trial limit, and shows the trial view as a
 * dialog. The same limit applies whatever recordType is passed, and a count equal to the limit
 * counts as reached: with a limit of 50, a count of 50 returns true.
 */
using TelreRo.Common.Forms.Interfaces;

namespace TelreRo.Common.Services;

public class TrialManagerService : ITrialManagerService
{
    private readonly IViewShower _trialForm;
    private readonly int _recordLimit;

    public TrialManagerService(IViewShower trialForm, int recordLimit)
    {
        _trialForm = trialForm;
        _recordLimit = recordLimit;
    }

    public bool IsTrialLimitReached(string recordType, int recordCount)
    {
        return recordCount >= _recordLimit;
    }

    public void ShowTrialMessage()
    {
        _trialForm.ShowViewDialog();
    }
}
