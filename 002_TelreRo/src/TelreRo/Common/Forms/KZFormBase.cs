/*
 * Shared base form that derives from KryptonForm and adds no members.
 */
using Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    public class KZFormBase : KryptonForm
    {
    }
}
