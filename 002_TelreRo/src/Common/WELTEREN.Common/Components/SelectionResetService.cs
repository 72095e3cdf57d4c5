/*
 * Walks a control tree depth first and clears the text selection in editable combo boxes and text
 * boxes, so no text is left highlighted. Reset calls itself for every child that has children of
 * its own, and any exception anywhere ends the rest of the walk without notice.
 */
using System.Windows.Forms;
using TelreRo.Common.Forms.Controls;
using TelreRo.Common.Forms.Interfaces;
using Krypton.Toolkit;

namespace TelreRo.Common.Services;

public class SelectionResetService : ISelectionResetService
{
    public void Reset(Control parent)
    {
        try
        {
            foreach (Control control in parent.Controls)
            {
                switch (control)
                {
                    case KZComboBox comboBox:
                        {
                            // DropDownList combo boxes have no editable text, so only the other
                            // styles get their selection length cleared.
                            if (comboBox.DropDownStyle != ComboBoxStyle.DropDownList)
                            {
                                comboBox.SelectionLength = 0;
                            }

                            break;
                        }
                    case KZTextBox txtBox:
                            txtBox.SelectionLength = 0;
                            break;
                    case KryptonTextBox ktxtBox:
                            ktxtBox.SelectionLength = 0;
                            break;
                }

                if (control.HasChildren)
                {
                    Reset(control);
                }
            }
        }
        catch { } // dont really care if this doesnt work
    }
}
