/*
 * Enums for a form's open mode and dialog kind; Add equals New.
 */
namespace TelreRo.TrainingManager.Forms
{
    public enum FormMode
    {
        New = 0,
        Add = New,
        Edit = 1
    }

    public enum KZDialogType
    {
        Warning = 0,
        Information = 1
    }
}
