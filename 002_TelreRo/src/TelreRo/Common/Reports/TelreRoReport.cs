/*
 * Base report that reads a per-report header, footer and logo choice from the REPORTS table, and
 * stretches or right-aligns registered controls to the printable width. Callers assign PictureBox
 * and fill FullWidthControls and RightAlignedControls. They then call LoadCustomLabels with the
 * report name, and SizeControlsToFitWidth once the page settings are final.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using DevExpress.XtraReports.UI;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.BLL;
using TelreRo.Common.DAL;

namespace TelreRo.Common
{
    // Base of the reports: custom header/footer/logo (table REPORTS), page size of the paper, width fitting.
    public class TelreRoReport : XtraReport
    {
        public List<XRControl> FullWidthControls { get; } = new List<XRControl>();
        public List<XRControl> RightAlignedControls { get; } = new List<XRControl>();
        public XRPictureBox PictureBox { get; set; }
        public string CustomHeader { get; private set; } = "";
        public string CustomFooter { get; private set; } = "";

        /// <summary>
        /// In landscape the two paper dimensions swap, so the paper's width becomes the page
        /// height.
        /// </summary>
        public int DefaultPageHeight => Landscape ? PaperSizeOf(PaperKind).Width : PaperSizeOf(PaperKind).Height;
        public int DefaultPageWidth => Landscape ? PaperSizeOf(PaperKind).Height : PaperSizeOf(PaperKind).Width;

        public void LoadCustomLabels(string reportName)
        {
            // Without a connection string, the header and footer stay empty and the picture is
            // left alone.
            if (string.IsNullOrEmpty(TelreRoDatabase.ConnectionString)) return;
            Reports reports = new Reports(TelreRoDatabase.ConnectionString);
            reports.Where.REPORTNAME.Value = reportName;
            reports.Where.REPORTNAME.Operator = WhereParameter.Operand.Equal;
            reports.Query.Load();
            // When no REPORTS row matches the name, the defaults stay and the picture is
            // untouched.
            if (reports.RowCount == 0) return;
            CustomHeader = reports.HEADER ?? "";
            CustomFooter = reports.FOOTER ?? "";
            // A false SHOWLOGO clears any image already in the picture box.
            if (PictureBox != null) PictureBox.Image = Convert.ToBoolean(reports.SHOWLOGO) ? LoadLogo() : null;
        }

        private static Image LoadLogo()
        {
            using (var connection = new FbConnection(TelreRoDatabase.ConnectionString))
            {
                connection.Open();
                object data = new FbCommand("SELECT \"FileData\" FROM \"FileAttachments\" WHERE \"RecordType\" = 'Logo'", connection).ExecuteScalar();
                // ExecuteScalar returns the first row's value. A null or non-byte value gives no
                // logo.
                return data is byte[] bytes ? Image.FromStream(new MemoryStream(bytes)) : null;
            }
        }

        public void SizeControlsToFitWidth()
        {
            // Example: PageWidth 850 with margins of 100 each gives 650. A full-width control at
            // left 20 becomes 630 wide, and a right-aligned control 150 wide moves to left 500.
            float width = PageWidth - Margins.Left - Margins.Right;
            foreach (XRControl c in FullWidthControls) c.WidthF = width - c.LeftF;
            foreach (XRControl c in RightAlignedControls) c.LeftF = width - c.WidthF;
        }
    }
}
