/*
 * A KryptonComboBox subclass with an empty body, adding no members or behaviour.
 */
using Krypton.Toolkit;

namespace TelreRo.Common.Forms.Controls
{
    public class KZComboBox : KryptonComboBox
    {
    }
}
