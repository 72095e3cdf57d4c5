/*
 * Label whose UseAlternateForeColor flag switches ForeColor between white and a fixed RGB color;
 * setting ForeColor directly does not update the flag.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TelreRo.Common.Forms.Controls
{
    public class KZLabel : Label
    {
        private bool useAlternateForeColor;

        public bool UseAlternateForeColor
        {
            get => useAlternateForeColor;
            set
            {
                useAlternateForeColor = value;
                ForeColor = value ? Color.White : Color.FromArgb(30, 57, 91);
            }
        }
    }
}
