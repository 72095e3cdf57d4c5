/*
 * Builds the class roster and certificate reports in code. ClassRosterReport groups roster rows by
 * session and adds a row of session fields to the group header. SetReportOptions shows a small
 * dialog for the "Extra Rows..." and "Blank Roster..." options, keeps the choices in AppSettings
 * and applies them through SetRows. CertificateReport prints one landscape page per trainee from a
 * stack of centered labels.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using TelreRo.Common;

namespace TelreRo.TrainingManager.Reports
{
    // Sign-in roster of a class session (view CLASSROSTERVIEW), with the class session form's roster options.
    public class ClassRosterReport : TabularReport
    {
        public ClassRosterReport() : base("Class Roster", "Class Roster")
        {
            // Groups by session ID and shows the course title as the caption.
            Group("Course: ", "COURSETITLE", "CLASSSESSIONID");
            // Adds 22 to the band's height so the info labels placed at y 27 with height 20 fit
            // under the existing content.
            inner.HeightF += 22;
            // Each entry holds a caption, a view column and a format suffix added after "{0"; ":g"
            // prints the general short date and time.
            string[][] info = { new[] { "Session ID: ", "CLASSSESSIONID", "" }, new[] { "Trainer: ", "TRAINER", "" }, new[] { "Location: ", "LOCATION", "" },
                new[] { "Begin: ", "STARTDATETIME", ":g" }, new[] { "End: ", "ENDDATETIME", ":g" } };
            for (int i = 0; i < info.Length; i++)
                Label(inner, "", i * 190, 27, 190, 20).DataBindings.Add("Text", null, "." + info[i][1]).FormatString = info[i][0] + "{0" + info[i][2] + "}";
            // The third value of each tuple is the column's relative width.
            Columns(("Personnel Name", "PERSONNELDISPLAYNAME", 2), ("Personnel Number", "PERSONNELNUMBER", 1), ("Personnel Group", "PERSONNELGROUPNAME", 1.5),
                ("Phone Number", "PERSONNELPHONENUMBER", 1), ("Signature", "SIGNATURE", 2.5));
            SortBy("PERSONNELDISPLAYNAME");
        }

        // "Extra Rows..." adds blank lines; "Blank Roster..." may also blank the session header and the student list.
        public static DialogResult SetReportOptions(XtraReport report, string option)
        {
            // Options are matched as literal strings; any other option returns OK without showing
            // a dialog or changing the report.
            bool blank = option == "Blank Roster...";
            if (!blank && option != "Extra Rows...") return DialogResult.OK;
            AppSettings settings = AppSettings.Default;
            using (var form = new Form { Text = option.TrimEnd('.'), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(280, 140) })
            {
                // The initial Value comes from settings, so the dialog opens with the last choice;
                // Maximum caps the count at 100.
                var rows = new NumericUpDown { Location = new Point(130, 10), Maximum = 100, Value = settings.ClassRosterExtraRows };
                // The two check boxes are shown only for "Blank Roster...", and only that option
                // reads them back.
                var header = new CheckBox { Text = "Blank header", Location = new Point(12, 40), AutoSize = true, Checked = settings.ClassRosterBlankHeader, Visible = blank };
                var students = new CheckBox { Text = "Blank student list", Location = new Point(12, 65), AutoSize = true, Checked = settings.ClassRosterBlankStudentList, Visible = blank };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(110, 105) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(195, 105) };
                form.Controls.AddRange(new Control[] { new Label { Text = "Extra rows:", Location = new Point(12, 12), AutoSize = true }, rows, header, students, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Cancel returns before any setting or the report is touched.
                if (form.ShowDialog() != DialogResult.OK) return DialogResult.Cancel;
                // The row count is stored for both options. Below, the blank flags are used only
                // when blank is true, so "Extra Rows..." never blanks anything even if earlier
                // settings say so. The report passed in must be a ClassRosterReport for the cast.
                // Settings are only changed in memory here; Save is not called.
                settings.ClassRosterExtraRows = (int)rows.Value;
                if (blank)
                {
                    settings.ClassRosterBlankHeader = header.Checked;
                    settings.ClassRosterBlankStudentList = students.Checked;
                }
            }
            ((ClassRosterReport)report).SetRows(settings.ClassRosterExtraRows, blank && settings.ClassRosterBlankHeader, blank && settings.ClassRosterBlankStudentList);
            return DialogResult.OK;
        }

        void SetRows(int extraRows, bool blankHeader, bool blankStudents)
        {
            // Hiding Detail drops every student row, which leaves an empty roster.
            Detail.Visible = !blankStudents;
            // With blankHeader set, only XRTable controls stay visible in the band; without it,
            // every control is visible.
            foreach (XRControl c in inner.Controls) c.Visible = !blankHeader || c is XRTable;
            // Each blank line takes 24 plus a margin of 8: 5 extra rows give a footer height of
            // 128.
            ReportFooter.HeightF = extraRows * 24 + 8;
            // Each blank line is a full-width empty label with only a bottom border, which prints
            // as a line for writing on.
            for (int i = 0; i < extraRows; i++) Label(ReportFooter, "", 0, i * 24, Width, 24).Borders = BorderSide.Bottom;
        }
    }

    // One certificate page per trainee (ClassRosterView.PrepareForCertificateReport).
    public class CertificateReport : TelreRoReport
    {
        /// <summary>
        /// Sets up one certificate page per detail row: a logo, fixed and bound text lines, and
        /// custom header and footer text.
        /// </summary>
        public CertificateReport()
        {
            Landscape = true;
            PageWidth = 1100;
            PageHeight = 850;
            // Margins of 75 on each side leave 950 of the 1100 width, which is the label width
            // used below.
            Margins = new DXMargins(75, 75, 75, 75);
            var detail = new DetailBand { HeightF = 700 };
            // Sorts the pages by trainee name.
            detail.SortFields.Add(new GroupField("FirstNameLastName"));
            Bands.Add(detail);
            // A width of 200 placed at x 375 centers the picture in the 950 width: (950 - 200) / 2
            // = 375.
            PictureBox = TabularReport.Place(detail, new XRPictureBox { Sizing = ImageSizeMode.ZoomImage }, 375, 0, 200, 80);
            // Must run before the lines table is built, because the table reads CustomHeader and
            // CustomFooter.
            LoadCustomLabels("Training Certificate");
            // Each entry holds fixed text or null, a bound column or null, and a font size.
            object[][] lines = { new object[] { CustomHeader, null, 12f }, new object[] { "Certificate of Completion", null, 28f }, new object[] { "This certifies that", null, 14f },
                new object[] { null, "FirstNameLastName", 24f }, new object[] { "has successfully completed", null, 14f }, new object[] { null, "COURSEVERSIONDISPLAYNAME", 20f },
                new object[] { null, "CERTIFICATEDATE", 14f }, new object[] { null, "TRAINER", 12f }, new object[] { CustomFooter, null, 10f } };
            for (int i = 0; i < lines.Length; i++)
            {
                XRLabel label = TabularReport.Label(detail, (string)lines[i][0] ?? "", 0, 100 + i * 62, 950, 50, new DXFont("Times New Roman", (float)lines[i][2], i == 1 ? DXFontStyle.Bold : DXFontStyle.Regular));
                label.TextAlignment = TextAlignment.MiddleCenter;
                if (lines[i][1] != null) label.DataBindings.Add("Text", null, "." + lines[i][1]).FormatString = i == 6 ? "on {0:D}" : i == 7 ? "Trainer: {0}" : null;
                FullWidthControls.Add(label);
            }
        }
    }
}
