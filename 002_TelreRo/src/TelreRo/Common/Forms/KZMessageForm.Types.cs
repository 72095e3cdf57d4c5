namespace TelreRo.Common.Forms
{
    public enum KZDialogResultType { OkCancel, YesNo, OkOnly }

    public partial class KZMessageForm
    {
        // Nested so that it does not clash with TelreRo.TrainingManager.Forms.KZDialogType in files importing both namespaces.
        public enum KZDialogType { Information, InformationAlert, CriticalWarning }
    }
}
