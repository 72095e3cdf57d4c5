/*
 * Windows Forms user control with no child controls. Its designer method only creates the
 * component container, which Dispose releases, and sets font-based scaling.
 */
namespace TelreRo.TrainingManager.UserControls.Personnel;

public class PersonnelNotes : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components = null;

    public PersonnelNotes()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }

    #endregion
}
