/*
 * A NumericUpDown subclass with an empty body, so it behaves exactly as the base control.
 */
using System.Windows.Forms;

namespace TelreRo.Common.Forms.Controls
{
    public class KZNumericUpDown : NumericUpDown
    {
    }
}
