using Krypton.Toolkit;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>Base of the record forms (course, person, class session): the mode they were opened in.</summary>
    public class TrainingManagerFormBase : KryptonForm
    {
        public FormMode Mode { get; set; }
    }
}
