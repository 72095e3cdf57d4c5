/*
 * Declares the service contracts the forms depend on. They cover showing a view as a dialog,
 * appending, overwriting and checking text files, message boxes with several button sets,
 * resetting selections under a parent control, and a record-count trial limit with its message.
 */
using System.Windows.Forms;

namespace TelreRo.Common.Forms.Interfaces
{
    public interface IViewShower
    {
        DialogResult ShowViewDialog();
    }

    public interface IFileSystem
    {
        void AppendTextToFile(string path, string text);
        void OverwriteFile(string path, string text);
        long GetFileSize(string path);
        bool DoesFileExist(string path);
    }

    public interface IMessageBoxService
    {
        void ShowInformation(string message, string title);
        void ShowWarning(string message, string title);
        void ShowError(string message, string title);
        DialogResult ShowYesNoQuestion(string message, string title);
        DialogResult ShowYesNoWarning(string message, string title);
        DialogResult ShowYesNoCancelQuestion(string message, string title);
    }

    public interface ISelectionResetService
    {
        void Reset(Control parent);
    }

    public interface ITrialManagerService
    {
        bool IsTrialLimitReached(string recordType, int recordCount);
        void ShowTrialMessage();
    }
}
