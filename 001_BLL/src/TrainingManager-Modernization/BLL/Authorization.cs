/*
 * Centralises permission checks for editing training records and the standard access-denied
 * messages. CheckModifyPriviliges throws, and the Display methods only inform the user. The
 * members are static, so callers use them without an instance.
 */
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.BLL;

public class Authorization
{
    public Authorization()
    {
    }

    /// <summary>
    /// Passes when the current user holds either administrator role, and throws
    /// TrainingRecordAccessDeniedException when neither is held. ClassSessions.Save calls this
    /// before writing.
    /// </summary>
    public static void CheckModifyPriviliges()
    {
        if (!Personnel.CurrentUser.IsTrainingRecordsAdministrator && !Personnel.CurrentUser.IsSystemAdministrator)
            throw new TrainingRecordAccessDeniedException();
    }

    /// <summary>
    ///     Generic member that displays the standard "Access Denied" message for users
    ///     that do not have adequate access privileges.
    /// </summary>
    public static void DisplayAccessDeniedMessage()
    {
        var strAccessDenied = "Access Denied";
        MessageBoxInformation.Show(
            "This operation requires System Administrator or Training Records Administrator permission. Please contact your administrator to request permission to update training records.",
            strAccessDenied);
    }

    /// <summary>
    /// Used where only the System Administrator role suffices, such as turning the audit trail on
    /// or off.
    /// </summary>
    public static void DisplayAccessDeniedSystemAdministratorMessage()
    {
        var strAccessDenied = "Access Denied";
        MessageBoxInformation.Show(
            "This operation requires System Administrator permission. Please contact your system administrator to make the change or to request System Administrator permission.",
            strAccessDenied);
    }
}
