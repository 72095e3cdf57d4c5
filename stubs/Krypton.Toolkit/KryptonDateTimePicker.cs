// Stand-in for Krypton.Toolkit's KryptonDateTimePicker: a plain DateTimePicker.
using System;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    public class KryptonDateTimePicker : DateTimePicker
    {
        public DateTime CalendarTodayDate { get; set; }
    }
}
