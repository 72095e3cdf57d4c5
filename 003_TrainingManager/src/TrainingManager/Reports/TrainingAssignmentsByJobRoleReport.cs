/*
 * Builds a landscape training-assignment report that groups rows by job role (REQNAME) and lists
 * each course and person assigned under that role. The constructor runs the designer layout first,
 * then passes controls to the base report and binds each cell to a field of DataMember. Status
 * cells turn red through a per-row BeforePrint handler. An outer group band above the job-role
 * group shows a count, a summary of UpToDateCounter and its average as a percentage.
 */
using System;
using System.ComponentModel;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.Drawing;
using System.Drawing;
using DevExpress.XtraPrinting.BarCode;
namespace TelreRo.TrainingManager.Reports {
    public class TrainingAssignmentsByJobRoleReport : TrainingManagerReport
    {
        private IContainer components;
        private XRControlStyle EvenStyle;
        private XRControlStyle OddStyle;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private PageFooterBand PageFooter;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel1;
        private XRPageInfo xrPageInfoDate;
        private GroupHeaderBand GroupHeader1;
        private GroupFooterBand GroupFooter1;
        private XRLabel xrLabelReportTitle;
        /// <summary>
        /// Column header row for the detail table; each of its cell weights equals the weight of
        /// the matching cell in xrTable2, so editing one width without the other misaligns the
        /// columns.
        /// </summary>
        private XRTable xrTable1;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell8;
        private XRTable xrTable2;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCellRetrainingSchedule;
        private XRTableCell xrTableCellTrainedVersion;
        private XRTableCell xrTableCellCompletionDate;
        private GroupHeaderBand GroupHeader2;
        private GroupFooterBand GroupFooter2;
        private XRLine xrLine1;
        private XRLabel xrLabel7;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCellCourseTitle;
        private XRTableCell xrTableCellPersonnelName;
        private XRLabel xrLabelTrainingCompliance;
        private XRLabel xrLabelCompletedTrainingCount;
        private XRLabel xrLabelRequiredTrainingCount;
        private XRLabel xrLabel10;
        private XRLabel xrLabel9;
        private XRLabel xrLabel8;
        private XRTableCell xrTableCellStatus;
        private XRTableCell xrTableCellStatusLabel;
        private XRTableCell xrTableCellExpiresValue;
        private XRTableCell xrTableCellExpiresLabel;
        private XRTableCell xrTableCellEnrolled;
        private XRTableCell xrTableCell4;
        private XRLabel xrLabelCustomHeader;
        private XRLabel xrLabelCustomFooter;
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCellJobRole;
        private XRPictureBox xrPictureBoxLogo;
        private XRLabel xrLabelReportHeaderInformation;

        /// <summary>
        /// Order matters: the controls exist only after InitializeComponent, so every later
        /// assignment and binding depends on running it first.
        /// </summary>
        public TrainingAssignmentsByJobRoleReport()
            : base()
        {
            InitializeComponent();

            FilterLabel = xrLabelReportHeaderInformation;
            GroupFooter = GroupFooter1;
            IncludeDateFilter = false;

            FullWidthControls.Add(xrLine1);
            FullWidthControls.Add(xrTable1);
            FullWidthControls.Add(xrTable2);
            FullWidthControls.Add(xrTable3);
            RightAlignedControls.Add(xrPageInfoDate);
            RightAlignedControls.Add(xrPictureBoxLogo);

            PictureBox = xrPictureBoxLogo;
            // CustomHeader and CustomFooter are copied into their labels only after this call.
            LoadCustomLabels("Training Assignments By Job Role");

            xrLabelCustomFooter.Text = CustomFooter;
            xrLabelCustomHeader.Text = CustomHeader;
            // The row handler is attached here rather than in InitializeComponent, so designer
            // regeneration will not drop it.
            xrTableRow1.BeforePrint += new BeforePrintEventHandler(xrTableRow1_BeforePrint);

            ShowPreviewMarginLines = false;

            // Each binding path is DataMember plus a field name; for a DataMember of "T" this
            // yields "T.REQNAME". The path is built from whatever DataSource and DataMember hold
            // at this point in construction.
            xrTableCellJobRole.DataBindings.Add("Text", DataSource, DataMember + ".REQNAME");
            xrTableCellCourseTitle.DataBindings.Add("Text", DataSource, DataMember + ".CourseNameAndNumber");
            xrTableCellPersonnelName.DataBindings.Add("Text", DataSource, DataMember + ".PERSONNELNAMEANDNUMBER");
            xrTableCellRetrainingSchedule.DataBindings.Add("Text", DataSource, DataMember + ".RETRAININGSCHEDULE");
            
            xrTableCellTrainedVersion.DataBindings.Add("Text", DataSource, DataMember + ".MAXCOMPLETEDVERSION");
            
            xrTableCellCompletionDate.DataBindings.Add("Text", DataSource, DataMember + ".MAXCOMPLETIONDATE");
            // Builds the format from the current culture's short date pattern; for "M/d/yyyy" this
            // gives "{0:M/d/yyyy}".
            xrTableCellCompletionDate.DataBindings[0].FormatString = "{0:" + System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + "}";
            xrTableCellStatus.DataBindings.Add("Text", DataSource, DataMember + ".Status");
            
            xrTableCellExpiresValue.DataBindings.Add("Text", DataSource, DataMember + ".ExpirationDisplayValue");
            xrTableCellEnrolled.DataBindings.Add("Text", DataSource, DataMember + ".EnrolledDisplayValue");
            // The completed count and the compliance label share this field. The compliance
            // summary averages it, so if the counter is 1 for up-to-date rows and 0 otherwise, 3
            // of 4 rows gives 0.75, shown as "75.0%".
            xrLabelCompletedTrainingCount.DataBindings.Add("Text", DataSource, DataMember + ".UpToDateCounter");
            xrLabelTrainingCompliance.DataBindings.Add("Text", DataSource, DataMember + ".UpToDateCounter");
        }

        /// <summary>
        /// Runs once for each detail row before it prints, after the Status text has been bound.
        /// </summary>
        private void xrTableRow1_BeforePrint(object sender, CancelEventArgs e)
        {
            // The match is exact and case-sensitive. The else branch resets the color because this
            // single cell is reused for every row; without it, red would carry over to the rows
            // that follow an overdue one.
            if (xrTableCellStatus.Text == "Overdue") xrTableCellStatus.ForeColor = System.Drawing.Color.Red;
            else xrTableCellStatus.ForeColor = System.Drawing.Color.Black;
        }

        #region Parameters

        /// <summary>
        /// Hidden from designer serialization so the title is not written into generated code; the
        /// value lives only in the label's Text.
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public string ReportTitle { get { return xrLabelReportTitle.Text; } set { xrLabelReportTitle.Text = value; }}

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: the job-role header repeats on every page and sorts
        /// ascending, and detail rows sort by COURSETITLE and then PERSONNELNAME within it.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            EvenStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            OddStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCellCourseTitle = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellPersonnelName = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellRetrainingSchedule = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellTrainedVersion = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellCompletionDate = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellExpiresValue = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellStatus = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellEnrolled = new DevExpress.XtraReports.UI.XRTableCell();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrLabelReportHeaderInformation = new DevExpress.XtraReports.UI.XRLabel();
            xrPictureBoxLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            xrLabelCustomHeader = new DevExpress.XtraReports.UI.XRLabel();
            xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            xrLabelCustomFooter = new DevExpress.XtraReports.UI.XRLabel();
            xrPageInfoDate = new DevExpress.XtraReports.UI.XRPageInfo();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellJobRole = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellExpiresLabel = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCellStatusLabel = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrLabelTrainingCompliance = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelCompletedTrainingCount = new DevExpress.XtraReports.UI.XRLabel();
            xrLabelRequiredTrainingCount = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            GroupFooter2 = new DevExpress.XtraReports.UI.GroupFooterBand();
            ((System.ComponentModel.ISupportInitialize)(xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // EvenStyle
            // 
            EvenStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(250)))));
            EvenStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(209)))), ((int)(((byte)(228)))));
            EvenStyle.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            EvenStyle.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            EvenStyle.BorderWidth = 1F;
            EvenStyle.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F);
            EvenStyle.ForeColor = System.Drawing.Color.Black;
            EvenStyle.Name = "EvenStyle";
            // 
            // OddStyle
            // 
            OddStyle.BackColor = System.Drawing.Color.Transparent;
            OddStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(209)))), ((int)(((byte)(228)))));
            OddStyle.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            OddStyle.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            OddStyle.BorderWidth = 1F;
            OddStyle.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F);
            OddStyle.ForeColor = System.Drawing.Color.Black;
            OddStyle.Name = "OddStyle";
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {xrTable2});
            Detail.HeightF = 25F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.SortFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("COURSETITLE", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("PERSONNELNAME", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            xrTable2.BackColor = System.Drawing.Color.Empty;
            xrTable2.EvenStyleName = "EvenStyle";
            xrTable2.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F);
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable2.Name = "xrTable2";
            xrTable2.OddStyleName = "OddStyle";
            xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {xrTableRow1});
            xrTable2.SizeF = new System.Drawing.SizeF(945F, 25F);
            xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {xrTableCellCourseTitle, xrTableCellPersonnelName, xrTableCellRetrainingSchedule, xrTableCellTrainedVersion, xrTableCellCompletionDate, xrTableCellExpiresValue, xrTableCellStatus, xrTableCellEnrolled});
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            xrTableRow1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableRow1.Weight = 1;
            // 
            // xrTableCellCourseTitle
            // 
            xrTableCellCourseTitle.Name = "xrTableCellCourseTitle";
            xrTableCellCourseTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCourseTitle.Text = "Course Title";
            xrTableCellCourseTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCourseTitle.Weight = 0.22962962962962963D;
            // 
            // xrTableCellPersonnelName
            // 
            xrTableCellPersonnelName.Name = "xrTableCellPersonnelName";
            xrTableCellPersonnelName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellPersonnelName.Text = "Personnel Name";
            xrTableCellPersonnelName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellPersonnelName.Weight = 0.18518518518518517D;
            // 
            // xrTableCellRetrainingSchedule
            // 
            xrTableCellRetrainingSchedule.Name = "xrTableCellRetrainingSchedule";
            xrTableCellRetrainingSchedule.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellRetrainingSchedule.Text = "Frequency";
            xrTableCellRetrainingSchedule.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellRetrainingSchedule.Weight = 0.13597883597883598D;
            // 
            // xrTableCellTrainedVersion
            // 
            xrTableCellTrainedVersion.Name = "xrTableCellTrainedVersion";
            xrTableCellTrainedVersion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellTrainedVersion.Text = "Trained Version";
            xrTableCellTrainedVersion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellTrainedVersion.Weight = 0.10321871641451719D;
            // 
            // xrTableCellCompletionDate
            // 
            xrTableCellCompletionDate.Name = "xrTableCellCompletionDate";
            xrTableCellCompletionDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellCompletionDate.Text = "Completion Date";
            xrTableCellCompletionDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellCompletionDate.Weight = 0.0918871036913029D;
            // 
            // xrTableCellExpiresValue
            // 
            xrTableCellExpiresValue.Name = "xrTableCellExpiresValue";
            xrTableCellExpiresValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellExpiresValue.Text = "Expires";
            xrTableCellExpiresValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellExpiresValue.Weight = 0.08743386243386243D;
            // 
            // xrTableCellStatus
            // 
            xrTableCellStatus.Name = "xrTableCellStatus";
            xrTableCellStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellStatus.Text = "Status";
            xrTableCellStatus.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellStatus.Weight = 0.07724867724867725D;
            // 
            // xrTableCellEnrolled
            // 
            xrTableCellEnrolled.Name = "xrTableCellEnrolled";
            xrTableCellEnrolled.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellEnrolled.Text = "Enrolled";
            xrTableCellEnrolled.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellEnrolled.Weight = 0.08941798941798942D;
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {xrLabelReportHeaderInformation, xrPictureBoxLogo, xrLabelCustomHeader, xrLine1, xrLabelReportTitle});
            PageHeader.HeightF = 78F;
            PageHeader.Name = "PageHeader";
            PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelReportHeaderInformation
            // 
            xrLabelReportHeaderInformation.CanShrink = true;
            xrLabelReportHeaderInformation.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F);
            xrLabelReportHeaderInformation.LocationFloat = new DevExpress.Utils.PointFloat(0F, 53F);
            xrLabelReportHeaderInformation.Name = "xrLabelReportHeaderInformation";
            xrLabelReportHeaderInformation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 3, 100F);
            xrLabelReportHeaderInformation.SizeF = new System.Drawing.SizeF(942F, 25F);
            xrLabelReportHeaderInformation.StylePriority.UsePadding = false;
            xrLabelReportHeaderInformation.Text = "Report header information";
            xrLabelReportHeaderInformation.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPictureBoxLogo
            // 
            xrPictureBoxLogo.LocationFloat = new DevExpress.Utils.PointFloat(750F, 0F);
            xrPictureBoxLogo.Name = "xrPictureBoxLogo";
            xrPictureBoxLogo.SizeF = new System.Drawing.SizeF(200F, 50F);
            xrPictureBoxLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabelCustomHeader
            // 
            xrLabelCustomHeader.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Italic);
            xrLabelCustomHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabelCustomHeader.Name = "xrLabelCustomHeader";
            xrLabelCustomHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCustomHeader.SizeF = new System.Drawing.SizeF(650F, 25F);
            xrLabelCustomHeader.Text = "Company Name";
            xrLabelCustomHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLine1
            // 
            xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            xrLine1.Name = "xrLine1";
            xrLine1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrLine1.SizeF = new System.Drawing.SizeF(945F, 3F);
            // 
            // xrLabelReportTitle
            // 
            xrLabelReportTitle.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 15.75F);
            xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            xrLabelReportTitle.Name = "xrLabelReportTitle";
            xrLabelReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelReportTitle.SizeF = new System.Drawing.SizeF(650F, 25F);
            xrLabelReportTitle.Text = "Training Assignments By Job Role";
            xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {xrLabelCustomFooter, xrPageInfoDate, xrPageInfo1, xrLabel1});
            PageFooter.HeightF = 35F;
            PageFooter.Name = "PageFooter";
            PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelCustomFooter
            // 
            xrLabelCustomFooter.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Italic);
            xrLabelCustomFooter.LocationFloat = new DevExpress.Utils.PointFloat(150F, 8F);
            xrLabelCustomFooter.Name = "xrLabelCustomFooter";
            xrLabelCustomFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCustomFooter.SizeF = new System.Drawing.SizeF(600F, 25F);
            xrLabelCustomFooter.Text = "Disclaimer";
            xrLabelCustomFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPageInfoDate
            // 
            xrPageInfoDate.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F);
            xrPageInfoDate.LocationFloat = new DevExpress.Utils.PointFloat(750F, 8F);
            xrPageInfoDate.Name = "xrPageInfoDate";
            xrPageInfoDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfoDate.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfoDate.SizeF = new System.Drawing.SizeF(192F, 25F);
            xrPageInfoDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F);
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(50F, 8F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.SizeF = new System.Drawing.SizeF(100F, 25F);
            xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1
            // 
            xrLabel1.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(50F, 25F);
            xrLabel1.Text = "Page ";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {xrTable3, xrTable1});
            GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("REQNAME", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            GroupHeader1.HeightF = 50F;
            GroupHeader1.KeepTogether = true;
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            GroupHeader1.RepeatEveryPage = true;
            GroupHeader1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable3
            // 
            xrTable3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(214)))), ((int)(((byte)(237)))));
            xrTable3.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable3.Name = "xrTable3";
            xrTable3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {xrTableRow3});
            xrTable3.SizeF = new System.Drawing.SizeF(945F, 25F);
            xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow3
            // 
            xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {xrTableCell6, xrTableCellJobRole});
            xrTableRow3.Name = "xrTableRow3";
            xrTableRow3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            xrTableRow3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableRow3.Weight = 1D;
            // 
            // xrTableCell6
            // 
            xrTableCell6.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell6.Text = "Job Role:";
            xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell6.Weight = 0.07936507936507936D;
            // 
            // xrTableCellJobRole
            // 
            xrTableCellJobRole.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCellJobRole.Name = "xrTableCellJobRole";
            xrTableCellJobRole.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellJobRole.Text = "Job Role";
            xrTableCellJobRole.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellJobRole.Weight = 0.9206349206349206D;
            // 
            // xrTable1
            // 
            xrTable1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(227)))), ((int)(((byte)(214)))));
            xrTable1.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            xrTable1.Name = "xrTable1";
            xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {xrTableRow2});
            xrTable1.SizeF = new System.Drawing.SizeF(945F, 25F);
            xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {xrTableCell1, xrTableCell3, xrTableCell5, xrTableCell2, xrTableCell8, xrTableCellExpiresLabel, xrTableCellStatusLabel, xrTableCell4});
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            xrTableRow2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableRow2.Weight = 1D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell1.Text = "Course Title";
            xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell1.Weight = 0.22962962962962963D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell3.Text = "Personnel Name";
            xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell3.Weight = 0.18518518518518517D;
            // 
            // xrTableCell5
            // 
            xrTableCell5.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell5.Text = "Frequency";
            xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell5.Weight = 0.13597883597883598D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell2.Text = "Trained Version";
            xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell2.Weight = 0.10321871641451719D;
            // 
            // xrTableCell8
            // 
            xrTableCell8.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell8.Text = "Trained Date";
            xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell8.Weight = 0.0918871036913029D;
            // 
            // xrTableCellExpiresLabel
            // 
            xrTableCellExpiresLabel.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCellExpiresLabel.Name = "xrTableCellExpiresLabel";
            xrTableCellExpiresLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellExpiresLabel.Text = "Expires";
            xrTableCellExpiresLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellExpiresLabel.Weight = 0.08743386243386243D;
            // 
            // xrTableCellStatusLabel
            // 
            xrTableCellStatusLabel.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCellStatusLabel.Name = "xrTableCellStatusLabel";
            xrTableCellStatusLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCellStatusLabel.Text = "Status";
            xrTableCellStatusLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCellStatusLabel.Weight = 0.07724867724867725D;
            // 
            // xrTableCell4
            // 
            xrTableCell4.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell4.Text = "Enrolled";
            xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell4.Weight = 0.08941798941798942D;
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {xrLabel7});
            GroupFooter1.HeightF = 17F;
            GroupFooter1.Name = "GroupFooter1";
            GroupFooter1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            GroupFooter1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel7
            // 
            xrLabel7.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.SizeF = new System.Drawing.SizeF(83F, 17F);
            xrLabel7.Text = " ";
            xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupHeader2
            // 
            GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {xrLabelTrainingCompliance, xrLabelCompletedTrainingCount, xrLabelRequiredTrainingCount, xrLabel10, xrLabel9, xrLabel8});
            GroupHeader2.HeightF = 76F;
            GroupHeader2.KeepTogether = true;
            GroupHeader2.Level = 1;
            GroupHeader2.Name = "GroupHeader2";
            GroupHeader2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            GroupHeader2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelTrainingCompliance
            // 
            xrLabelTrainingCompliance.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F, DevExpress.Drawing.DXFontStyle.Italic);
            xrLabelTrainingCompliance.LocationFloat = new DevExpress.Utils.PointFloat(142F, 46F);
            xrLabelTrainingCompliance.Name = "xrLabelTrainingCompliance";
            xrLabelTrainingCompliance.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelTrainingCompliance.SizeF = new System.Drawing.SizeF(63.58333F, 17F);
            xrSummary1.FormatString = "{0:0.0%}";
            xrSummary1.Func = DevExpress.XtraReports.UI.SummaryFunc.Avg;
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            xrLabelTrainingCompliance.Summary = xrSummary1;
            xrLabelTrainingCompliance.Text = "0";
            xrLabelTrainingCompliance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelCompletedTrainingCount
            // 
            xrLabelCompletedTrainingCount.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
            xrLabelCompletedTrainingCount.LocationFloat = new DevExpress.Utils.PointFloat(142F, 28F);
            xrLabelCompletedTrainingCount.Name = "xrLabelCompletedTrainingCount";
            xrLabelCompletedTrainingCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelCompletedTrainingCount.SizeF = new System.Drawing.SizeF(49F, 17F);
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            xrLabelCompletedTrainingCount.Summary = xrSummary3;
            xrLabelCompletedTrainingCount.Text = "0";
            xrLabelCompletedTrainingCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelRequiredTrainingCount
            // 
            xrLabelRequiredTrainingCount.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
            xrLabelRequiredTrainingCount.LocationFloat = new DevExpress.Utils.PointFloat(142F, 11F);
            xrLabelRequiredTrainingCount.Name = "xrLabelRequiredTrainingCount";
            xrLabelRequiredTrainingCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelRequiredTrainingCount.SizeF = new System.Drawing.SizeF(49F, 17F);
            xrSummary2.Func = DevExpress.XtraReports.UI.SummaryFunc.Count;
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            xrLabelRequiredTrainingCount.Summary = xrSummary2;
            xrLabelRequiredTrainingCount.Text = "0";
            xrLabelRequiredTrainingCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel10
            // 
            xrLabel10.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F, DevExpress.Drawing.DXFontStyle.Italic);
            xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(0F, 46F);
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel10.SizeF = new System.Drawing.SizeF(133F, 17F);
            xrLabel10.Text = "Training Compliance:";
            xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel9
            // 
            xrLabel9.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
            xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(0F, 28F);
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel9.SizeF = new System.Drawing.SizeF(133F, 17F);
            xrLabel9.Text = "Current Training:";
            xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel8
            // 
            xrLabel8.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(0F, 11F);
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.SizeF = new System.Drawing.SizeF(133F, 17F);
            xrLabel8.Text = "Required Training:";
            xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupFooter2
            // 
            GroupFooter2.HeightF = 21F;
            GroupFooter2.Level = 1;
            GroupFooter2.Name = "GroupFooter2";
            GroupFooter2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            GroupFooter2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TrainingAssignmentsByJobRoleReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {Detail, PageHeader, PageFooter, GroupHeader1, GroupFooter1, GroupHeader2, GroupFooter2});
            StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            EvenStyle,
            OddStyle});
            Version = "10.2";
            Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
            Landscape = true;
            Margins = new DevExpress.Drawing.DXMargins(75, 75, 75, 75);
            PageHeight = 850;
            PageWidth = 1100;
            ((DevExpress.XtraPrinting.Drawing.PageWatermark)(Watermark)).Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 36F);
            ((System.ComponentModel.ISupportInitialize)(xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
