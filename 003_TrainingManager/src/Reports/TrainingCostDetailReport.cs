/*
 * Builds a landscape training-cost report that groups rows by one chosen field and shows each
 * row's share of fixed cost and individual student cost, with subtotals per group and grand totals
 * at the end. The constructor binds table cells and summary labels to columns of the data source.
 * Callers then assign CustomDataSource, which sets the data, the date range and the header text,
 * and GroupByField, which picks the grouping column, drops that column from the detail and header
 * rows, and retitles the report. At print time, event handlers prefix the group caption, line the
 * subtotal and grand-total labels up under the cost columns, and add the two cost sums into a
 * total cost.
 */
using TelreRo.Common;
using System.Windows.Forms;
using System;
using System.Globalization;

namespace TelreRo.TrainingManager.Reports
{
    /// <summary>
    /// Report with one group level (GroupHeader1 and GroupFooter1) whose grouping column is chosen
    /// at run time through GroupByField.
    /// </summary>
    public class TrainingCostDetailReport : TelreRoReport
    {
        public TrainingCostDetailReport()
        {
            //
            // Required for Designer support
            //
            InitializeComponent();
            // These controls are registered with base-class lists. The full-width controls are the
            // header line, the footer line, both tables and the group caption, and the
            // right-aligned controls are the date and the logo.
            FullWidthControls.Add(xrLine1);
            FullWidthControls.Add(xrLine2);
            FullWidthControls.Add(xrTable1);
            FullWidthControls.Add(xrTable2);
            FullWidthControls.Add(xrLabelGroupByField);
            RightAlignedControls.Add(xrPageInfoDate);
            RightAlignedControls.Add(xrPictureBoxLogo);
            PictureBox = xrPictureBoxLogo;
            LoadCustomLabels("Training Costs");
            xrLabelCustomFooter.Text = CustomFooter;
            xrLabelCustomHeader.Text = CustomHeader;
            ShowPreviewMarginLines = false;
            // The group caption starts out bound to the person column, and GroupByField binds it
            // to its chosen column.
            xrLabelGroupByField.DataBindings.Add("Text", DataSource, DataMember + ".PERSONNELNAMEANDNUMBER");
            xrTableCellCourse.DataBindings.Add("Text", DataSource, DataMember + ".COURSETITLEANDNUMBER");
            xrTableCellCategory.DataBindings.Add("Text", DataSource, DataMember + ".COURSECATEGORY");
            xrTableCellDate.DataBindings.Add("Text", DataSource, DataMember + ".ENDDATETIME");
            xrTableCellPersonnel.DataBindings.Add("Text", DataSource, DataMember + ".PERSONNELNAMEANDNUMBER");
            xrTableCellPersonnelGroup.DataBindings.Add("Text", DataSource, DataMember + ".PERSONNELGROUPNAME");
            xrTableCellShareOfFixedCost.DataBindings.Add("Text", DataSource, DataMember + ".SHAREOFFIXEDCOST");
            xrTableCellIndividualCost.DataBindings.Add("Text", DataSource, DataMember + ".INDIVIDUALSTUDENTCOST");
            // The date pattern comes from the current culture at construction, so under en-US the
            // format string becomes "{0:M/d/yyyy}".
            xrTableCellDate.DataBindings[0].FormatString = "{0:" + DateTimeFormatInfo.CurrentInfo.ShortDatePattern + "}";
            xrTableCellShareOfFixedCost.DataBindings[0].FormatString = "{0:c}";
            xrTableCellIndividualCost.DataBindings[0].FormatString = "{0:c}";

            // The four total labels bind to the same two cost columns as the detail cells, and
            // their summaries set in InitializeComponent turn each into a sum over the group or
            // the whole report.
            xrLabelIndividualCostTotal.DataBindings.Add("Text", DataSource, DataMember + ".INDIVIDUALSTUDENTCOST");
            xrLabelShareOfFixedCostTotal.DataBindings.Add("Text", DataSource, DataMember + ".SHAREOFFIXEDCOST");
            xrLabelGrandIndividualCostTotal.DataBindings.Add("Text", DataSource, DataMember + ".INDIVIDUALSTUDENTCOST");
            xrLabelGrandShareOfFixedCosts.DataBindings.Add("Text", DataSource, DataMember + ".SHAREOFFIXEDCOST");
            xrLabelIndividualCostTotal.DataBindings[0].FormatString = "{0:c}";
            xrLabelShareOfFixedCostTotal.DataBindings[0].FormatString = "{0:c}";
            xrLabelGrandIndividualCostTotal.DataBindings[0].FormatString = "{0:c}";
            xrLabelIndividualCostTotal.DataBindings[0].FormatString = "{0:c}";
        }

        #region Fields

        /// <summary>
        /// Holds the last value given to GroupByField and is null until then.
        /// xrLabelGroupByField_BeforePrint reads it to choose the caption prefix.
        /// </summary>
        private string groupByField;

        #endregion

        #region Properties

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public string GroupByField
        {
            // Write-only. It removes the grouped column from both the detail row and the header
            // row, so the two tables keep the same cell count and stay lined up.
            // SUPERVISORNAMEANDNUMBER removes nothing because neither row has a supervisor cell. A
            // value not in the switch still binds and groups, but it keeps the default title.
            set
            {
                groupByField = value;

                xrLabelGroupByField.DataBindings.Add("Text", DataSource, DataMember + "." + value);

                switch (value)
                {
                    case ("PERSONNELNAMEANDNUMBER"):
                        xrTableRow1.Cells.Remove(xrTableCellPersonnel);
                        xrTableRow2.Cells.Remove(xrTableCellPersonnelHeader);
                        xrLabelReportHeader.Text = "Training Cost by Person";
                        break;
                    case ("PERSONNELGROUPNAME"):
                        xrTableRow1.Cells.Remove(xrTableCellPersonnelGroup);
                        xrTableRow2.Cells.Remove(xrTableCellPersonnelGroupHeader);
                        xrLabelReportHeader.Text = "Training Cost by Personnel Group";
                        break;
                    case ("COURSECATEGORY"):
                        xrTableRow1.Cells.Remove(xrTableCellCategory);
                        xrTableRow2.Cells.Remove(xrTableCellCategoryHeader);
                        xrLabelReportHeader.Text = "Training Cost by Course Category";
                        break;
                    case ("COURSETITLEANDNUMBER"):
                        xrTableRow1.Cells.Remove(xrTableCellCourse);
                        xrTableRow2.Cells.Remove(xrTableCellCourseHeader);
                        xrLabelReportHeader.Text = "Training Cost by Course";
                        break;
                    case ("SUPERVISORNAMEANDNUMBER"):
                        xrLabelReportHeader.Text = "Training Cost by Supervisor";
                        break;
                }

                // Each assignment appends a group field and does not replace earlier ones. Within
                // a group, detail rows are then sorted by ENDDATETIME and then
                // PERSONNELNAMEANDNUMBER, as set on Detail.SortFields.
                GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[]
                    {new DevExpress.XtraReports.UI.GroupField(value, DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            }
        }

        private ReportData customDataSource;

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public ReportData CustomDataSource
        {
            get { return customDataSource; }
            // The order matters here: BeginDate and EndDate must be copied before
            // UpdateReportHeader reads them. A null value throws at value.DefaultView after the
            // field has already been stored.
            set
            {
                customDataSource = value;
                DataSource = value.DefaultView;
                BeginDate = value.BeginDate;
                EndDate = value.EndDate;
                UpdateReportHeader();
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool PageBreak
        {
            // Reports true only when the group footer breaks the page after itself. Any other
            // PageBreak setting on GroupFooter1 reads as false.
            get { return GroupFooter1.PageBreak == DevExpress.XtraReports.UI.PageBreak.AfterBand; }
            set
            {
                if (value)
                {
                    GroupFooter1.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
                }
                else
                {
                    GroupFooter1.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
                }
            }
        }

        /// <summary>
        /// Supplies the custom summary on xrLabelTotalCost by adding the two group subtotals. For
        /// example, a fixed-cost share of 120.00 plus a student cost of 80.00 gives 200.00, which
        /// xrSummary1 formats as currency. Setting Handled keeps the library from computing its own
        /// result.
        /// </summary>
        private void xrLabelTotalCost_SummaryGetResult(
            object sender, DevExpress.XtraReports.UI.SummaryGetResultEventArgs e)
        {
            e.Result = Convert.ToDouble(xrLabelShareOfFixedCostTotal.Summary.GetResult()) +
                       Convert.ToDouble(xrLabelIndividualCostTotal.Summary.GetResult());
            e.Handled = true;
        }

        /// <summary>
        /// Same as the group total, but it reads the report-wide summaries, so it gives the grand
        /// total cost once at the report footer.
        /// </summary>
        private void xrLabelGrandTotalCost_SummaryGetResult(
            object sender, DevExpress.XtraReports.UI.SummaryGetResultEventArgs e)
        {
            e.Result = Convert.ToDouble(xrLabelGrandShareOfFixedCosts.Summary.GetResult()) +
                       Convert.ToDouble(xrLabelGrandIndividualCostTotal.Summary.GetResult());
            e.Handled = true;
        }

        /// <summary>
        /// Runs for each group header and puts a label in front of the bound value, for example
        /// "Course: " plus the course text. When groupByField is null or unknown, the text is left
        /// as bound.
        /// </summary>
        private void xrLabelGroupByField_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            switch (groupByField)
            {
                case ("PERSONNELNAMEANDNUMBER"):
                    xrLabelGroupByField.Text = "Person: " + xrLabelGroupByField.Text;
                    break;
                case ("PERSONNELGROUPNAME"):
                    xrLabelGroupByField.Text = "Group: " + xrLabelGroupByField.Text;
                    break;
                case ("COURSECATEGORY"):
                    xrLabelGroupByField.Text = "Category: " + xrLabelGroupByField.Text;
                    break;
                case ("COURSETITLEANDNUMBER"):
                    xrLabelGroupByField.Text = "Course: " + xrLabelGroupByField.Text;
                    break;
                case ("SUPERVISORNAMEANDNUMBER"):
                    xrLabelGroupByField.Text = "Supervisor: " + xrLabelGroupByField.Text;
                    break;
            }
        }

        /// <summary>
        /// The designer fixes the subtotal positions, but removing a cell in GroupByField can shift
        /// the cost columns. This handler moves the subtotals under the live cells and puts "Sub
        /// Totals:" 5 units to the left of the fixed-cost subtotal. With the fixed-cost subtotal at
        /// 687.2 and a label width of 100, the label lands at 582.2.
        /// </summary>
        private void GroupFooter1_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            xrLabelIndividualCostTotal.LeftF = xrTableCellIndividualCost.LeftF;
            xrLabelShareOfFixedCostTotal.LeftF = xrTableCellShareOfFixedCost.LeftF;
            xrLabelTotalsLabel.LeftF = xrLabelShareOfFixedCostTotal.LeftF - xrLabelTotalsLabel.WidthF - 5f;
        }

        /// <summary>
        /// Copies the positions that GroupFooter1_BeforePrint computed, so the grand totals line up
        /// with the last group's subtotals. It relies on a group footer having printed before the
        /// report footer.
        /// </summary>
        private void ReportFooter_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            xrLabelGrandShareOfFixedCosts.LeftF = xrLabelShareOfFixedCostTotal.LeftF;
            xrLabelGrandIndividualCostTotal.LeftF = xrLabelIndividualCostTotal.LeftF;
            xrLabelGrandTotalsLabel.LeftF = xrLabelTotalsLabel.LeftF;
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public string ReportHeaderInformation
        {
            get { return xrLabelReportHeaderInformation.Text; }
            set { xrLabelReportHeaderInformation.Text = value; }
        }

        /// <summary>
        /// A BeginDate equal to DateTimePicker.MinimumDateTime means no lower bound, and EndDate is
        /// then ignored. Otherwise both dates are shown in the current culture's short date format.
        /// </summary>
        public void UpdateReportHeader()
        {
            if (BeginDate == DateTimePicker.MinimumDateTime)
            {
                ReportHeaderInformation = "This report includes training data for all dates.";
            }
            else
            {
                ReportHeaderInformation = "This report includes training data between " + BeginDate.ToShortDateString() + " and " +
                                          EndDate.ToShortDateString() + ".";
            }
        }

        /// <summary>
        /// Plain storage: setting BeginDate or EndDate does not refresh the header text until
        /// UpdateReportHeader runs.
        /// </summary>
        private DateTime beginDate;

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public DateTime BeginDate
        {
            get { return beginDate; }
            set { beginDate = value; }
        }

        private DateTime endDate;

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        #endregion

        #region Disposal

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary5 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary6 = new DevExpress.XtraReports.UI.XRSummary();
            this.EvenStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.OddStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellCourse = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellCategory = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPersonnel = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPersonnelGroup = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellShareOfFixedCost = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellIndividualCost = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrLabelReportHeaderInformation = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabelCustomHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelReportHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabelCustomFooter = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfoDate = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrLabelGroupByField = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellCourseHeader = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellCategoryHeader = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPersonnelHeader = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellPersonnelGroupHeader = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7a = new DevExpress.XtraReports.UI.XRTableCell();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrLabelTotalCost = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalCostLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTotalsLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelIndividualCostTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelShareOfFixedCostTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelGrandTotalCostLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelGrandTotalCost = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelGrandTotalsLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelGrandShareOfFixedCosts = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelGrandIndividualCostTotal = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // EvenStyle
            // 
            this.EvenStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(250)))));
            this.EvenStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(209)))), ((int)(((byte)(228)))));
            this.EvenStyle.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.EvenStyle.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.EvenStyle.BorderWidth = 1F;
            this.EvenStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.EvenStyle.ForeColor = System.Drawing.Color.Black;
            this.EvenStyle.Name = "EvenStyle";
            // 
            // OddStyle
            // 
            this.OddStyle.BackColor = System.Drawing.Color.Transparent;
            this.OddStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(209)))), ((int)(((byte)(228)))));
            this.OddStyle.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.OddStyle.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.OddStyle.BorderWidth = 1F;
            this.OddStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.OddStyle.ForeColor = System.Drawing.Color.Black;
            this.OddStyle.Name = "OddStyle";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
            this.Detail.HeightF = 25F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.SortFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("ENDDATETIME", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("PERSONNELNAMEANDNUMBER", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            this.xrTable2.BackColor = System.Drawing.Color.Empty;
            this.xrTable2.EvenStyleName = "EvenStyle";
            this.xrTable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.OddStyleName = "OddStyle";
            this.xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable2.SizeF = new System.Drawing.SizeF(945F, 25F);
            this.xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellDate,
            this.xrTableCellCourse,
            this.xrTableCellCategory,
            this.xrTableCellPersonnel,
            this.xrTableCellPersonnelGroup,
            this.xrTableCellShareOfFixedCost,
            this.xrTableCellIndividualCost});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableRow1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow1.Weight = 1D;
            // 
            // xrTableCellDate
            // 
            this.xrTableCellDate.Name = "xrTableCellDate";
            this.xrTableCellDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCellDate.StylePriority.UseTextAlignment = false;
            this.xrTableCellDate.Text = "Date";
            this.xrTableCellDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellDate.Weight = 0.054667425907718416D;
            // 
            // xrTableCellCourse
            // 
            this.xrTableCellCourse.Name = "xrTableCellCourse";
            this.xrTableCellCourse.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellCourse.StylePriority.UseTextAlignment = false;
            this.xrTableCellCourse.Text = "Course";
            this.xrTableCellCourse.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellCourse.Weight = 0.20452466853711971D;
            // 
            // xrTableCellCategory
            // 
            this.xrTableCellCategory.Name = "xrTableCellCategory";
            this.xrTableCellCategory.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellCategory.StylePriority.UseTextAlignment = false;
            this.xrTableCellCategory.Text = "Category";
            this.xrTableCellCategory.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellCategory.Weight = 0.097068942015463608D;
            // 
            // xrTableCellPersonnel
            // 
            this.xrTableCellPersonnel.Name = "xrTableCellPersonnel";
            this.xrTableCellPersonnel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCellPersonnel.StylePriority.UseTextAlignment = false;
            this.xrTableCellPersonnel.Text = "Person";
            this.xrTableCellPersonnel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellPersonnel.Weight = 0.15553873574892924D;
            // 
            // xrTableCellPersonnelGroup
            // 
            this.xrTableCellPersonnelGroup.Name = "xrTableCellPersonnelGroup";
            this.xrTableCellPersonnelGroup.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellPersonnelGroup.StylePriority.UseTextAlignment = false;
            this.xrTableCellPersonnelGroup.Text = "Personnel Group";
            this.xrTableCellPersonnelGroup.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellPersonnelGroup.Weight = 0.12723605747275767D;
            // 
            // xrTableCellShareOfFixedCost
            // 
            this.xrTableCellShareOfFixedCost.Name = "xrTableCellShareOfFixedCost";
            this.xrTableCellShareOfFixedCost.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellShareOfFixedCost.StylePriority.UseTextAlignment = false;
            this.xrTableCellShareOfFixedCost.Text = "Share of Fixed Cost";
            this.xrTableCellShareOfFixedCost.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellShareOfFixedCost.Weight = 0.1124380932205058D;
            // 
            // xrTableCellIndividualCost
            // 
            this.xrTableCellIndividualCost.Name = "xrTableCellIndividualCost";
            this.xrTableCellIndividualCost.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellIndividualCost.StylePriority.UseTextAlignment = false;
            this.xrTableCellIndividualCost.Text = "Student Cost";
            this.xrTableCellIndividualCost.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellIndividualCost.Weight = 0.086621315192743784D;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelReportHeaderInformation,
            this.xrPictureBoxLogo,
            this.xrLabelCustomHeader,
            this.xrLine1,
            this.xrLabelReportHeader});
            this.PageHeader.HeightF = 83F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelReportHeaderInformation
            // 
            this.xrLabelReportHeaderInformation.CanShrink = true;
            this.xrLabelReportHeaderInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrLabelReportHeaderInformation.LocationFloat = new DevExpress.Utils.PointFloat(0F, 53F);
            this.xrLabelReportHeaderInformation.Name = "xrLabelReportHeaderInformation";
            this.xrLabelReportHeaderInformation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 3, 100F);
            this.xrLabelReportHeaderInformation.SizeF = new System.Drawing.SizeF(942F, 29.99999F);
            this.xrLabelReportHeaderInformation.StylePriority.UsePadding = false;
            this.xrLabelReportHeaderInformation.Text = "Report header information";
            this.xrLabelReportHeaderInformation.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPictureBoxLogo
            // 
            this.xrPictureBoxLogo.LocationFloat = new DevExpress.Utils.PointFloat(745F, 0F);
            this.xrPictureBoxLogo.Name = "xrPictureBoxLogo";
            this.xrPictureBoxLogo.SizeF = new System.Drawing.SizeF(200F, 50F);
            this.xrPictureBoxLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabelCustomHeader
            // 
            this.xrLabelCustomHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.xrLabelCustomHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelCustomHeader.Name = "xrLabelCustomHeader";
            this.xrLabelCustomHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCustomHeader.SizeF = new System.Drawing.SizeF(650F, 25F);
            this.xrLabelCustomHeader.Text = "Company Name";
            this.xrLabelCustomHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLine1
            // 
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLine1.SizeF = new System.Drawing.SizeF(945F, 3F);
            // 
            // xrLabelReportHeader
            // 
            this.xrLabelReportHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.xrLabelReportHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrLabelReportHeader.Name = "xrLabelReportHeader";
            this.xrLabelReportHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReportHeader.SizeF = new System.Drawing.SizeF(650F, 25F);
            this.xrLabelReportHeader.Text = "Training Cost";
            this.xrLabelReportHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelCustomFooter,
            this.xrPageInfoDate,
            this.xrPageInfo1,
            this.xrLabel1});
            this.PageFooter.HeightF = 35F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelCustomFooter
            // 
            this.xrLabelCustomFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.xrLabelCustomFooter.LocationFloat = new DevExpress.Utils.PointFloat(158F, 8F);
            this.xrLabelCustomFooter.Name = "xrLabelCustomFooter";
            this.xrLabelCustomFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelCustomFooter.SizeF = new System.Drawing.SizeF(592F, 25F);
            this.xrLabelCustomFooter.Text = "Disclaimer";
            this.xrLabelCustomFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPageInfoDate
            // 
            this.xrPageInfoDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrPageInfoDate.LocationFloat = new DevExpress.Utils.PointFloat(750F, 8F);
            this.xrPageInfoDate.Name = "xrPageInfoDate";
            this.xrPageInfoDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfoDate.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfoDate.SizeF = new System.Drawing.SizeF(192F, 25F);
            this.xrPageInfoDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(50F, 8F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(50F, 25F);
            this.xrLabel1.Text = "Page ";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelGroupByField,
            this.xrTable1});
            this.GroupHeader1.HeightF = 50F;
            this.GroupHeader1.KeepTogether = true;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupHeader1.RepeatEveryPage = true;
            this.GroupHeader1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelGroupByField
            // 
            this.xrLabelGroupByField.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(214)))), ((int)(((byte)(237)))));
            this.xrLabelGroupByField.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(190)))), ((int)(((byte)(216)))));
            this.xrLabelGroupByField.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabelGroupByField.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelGroupByField.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabelGroupByField.Name = "xrLabelGroupByField";
            this.xrLabelGroupByField.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelGroupByField.SizeF = new System.Drawing.SizeF(945F, 25F);
            this.xrLabelGroupByField.StylePriority.UseBorders = false;
            this.xrLabelGroupByField.Text = "Personnel";
            this.xrLabelGroupByField.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabelGroupByField.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrLabelGroupByField_BeforePrint);
            // 
            // xrTable1
            // 
            this.xrTable1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(227)))), ((int)(((byte)(214)))));
            this.xrTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable1.SizeF = new System.Drawing.SizeF(945F, 25F);
            this.xrTable1.StylePriority.UseTextAlignment = false;
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell9,
            this.xrTableCellCourseHeader,
            this.xrTableCellCategoryHeader,
            this.xrTableCellPersonnelHeader,
            this.xrTableCellPersonnelGroupHeader,
            this.xrTableCell2,
            this.xrTableCell7a});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTableRow2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow2.Weight = 1D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell9.StylePriority.UseTextAlignment = false;
            this.xrTableCell9.Text = "Date";
            this.xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell9.Weight = 0.054667425907718416D;
            // 
            // xrTableCellCourseHeader
            // 
            this.xrTableCellCourseHeader.Name = "xrTableCellCourseHeader";
            this.xrTableCellCourseHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellCourseHeader.StylePriority.UseTextAlignment = false;
            this.xrTableCellCourseHeader.Text = "Course";
            this.xrTableCellCourseHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellCourseHeader.Weight = 0.20452466853711971D;
            // 
            // xrTableCellCategoryHeader
            // 
            this.xrTableCellCategoryHeader.Name = "xrTableCellCategoryHeader";
            this.xrTableCellCategoryHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellCategoryHeader.StylePriority.UseTextAlignment = false;
            this.xrTableCellCategoryHeader.Text = "Category";
            this.xrTableCellCategoryHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellCategoryHeader.Weight = 0.097068942015463608D;
            // 
            // xrTableCellPersonnelHeader
            // 
            this.xrTableCellPersonnelHeader.Name = "xrTableCellPersonnelHeader";
            this.xrTableCellPersonnelHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellPersonnelHeader.StylePriority.UseTextAlignment = false;
            this.xrTableCellPersonnelHeader.Text = "Person";
            this.xrTableCellPersonnelHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellPersonnelHeader.Weight = 0.15553873574892924D;
            // 
            // xrTableCellPersonnelGroupHeader
            // 
            this.xrTableCellPersonnelGroupHeader.Name = "xrTableCellPersonnelGroupHeader";
            this.xrTableCellPersonnelGroupHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellPersonnelGroupHeader.StylePriority.UseTextAlignment = false;
            this.xrTableCellPersonnelGroupHeader.Text = "Personnel Group";
            this.xrTableCellPersonnelGroupHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellPersonnelGroupHeader.Weight = 0.12723605747275767D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "Share of Fixed Cost";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell2.Weight = 0.1124380932205058D;
            // 
            // xrTableCell7a
            // 
            this.xrTableCell7a.Name = "xrTableCell7a";
            this.xrTableCell7a.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell7a.StylePriority.UseTextAlignment = false;
            this.xrTableCell7a.Text = "Student Cost";
            this.xrTableCell7a.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell7a.Weight = 0.086621315192743784D;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelTotalCost,
            this.xrLabelTotalCostLabel,
            this.xrLabelTotalsLabel,
            this.xrLabelIndividualCostTotal,
            this.xrLabelShareOfFixedCostTotal});
            this.GroupFooter1.HeightF = 36.87503F;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupFooter1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.GroupFooter1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.GroupFooter1_BeforePrint);
            // 
            // xrLabelTotalCost
            // 
            this.xrLabelTotalCost.LocationFloat = new DevExpress.Utils.PointFloat(82.29166F, 7.208347F);
            this.xrLabelTotalCost.Name = "xrLabelTotalCost";
            this.xrLabelTotalCost.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTotalCost.SizeF = new System.Drawing.SizeF(154.6212F, 22.99999F);
            xrSummary1.FormatString = "{0:c}";
            xrSummary1.Func = DevExpress.XtraReports.UI.SummaryFunc.Custom;
            xrSummary1.IgnoreNullValues = true;
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.xrLabelTotalCost.Summary = xrSummary1;
            this.xrLabelTotalCost.Text = "TotalSum";
            this.xrLabelTotalCost.SummaryGetResult += new DevExpress.XtraReports.UI.SummaryGetResultHandler(this.xrLabelTotalCost_SummaryGetResult);
            // 
            // xrLabelTotalCostLabel
            // 
            this.xrLabelTotalCostLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelTotalCostLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 7.208347F);
            this.xrLabelTotalCostLabel.Name = "xrLabelTotalCostLabel";
            this.xrLabelTotalCostLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTotalCostLabel.SizeF = new System.Drawing.SizeF(82.29166F, 23F);
            this.xrLabelTotalCostLabel.StylePriority.UseFont = false;
            this.xrLabelTotalCostLabel.StylePriority.UseTextAlignment = false;
            this.xrLabelTotalCostLabel.Text = "Total Cost:";
            this.xrLabelTotalCostLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelTotalsLabel
            // 
            this.xrLabelTotalsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelTotalsLabel.LocationFloat = new DevExpress.Utils.PointFloat(577.0833F, 7.208347F);
            this.xrLabelTotalsLabel.Name = "xrLabelTotalsLabel";
            this.xrLabelTotalsLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelTotalsLabel.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.xrLabelTotalsLabel.StylePriority.UseFont = false;
            this.xrLabelTotalsLabel.StylePriority.UseTextAlignment = false;
            this.xrLabelTotalsLabel.Text = "Sub Totals:";
            this.xrLabelTotalsLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelIndividualCostTotal
            // 
            this.xrLabelIndividualCostTotal.LocationFloat = new DevExpress.Utils.PointFloat(828.5795F, 7.208315F);
            this.xrLabelIndividualCostTotal.Name = "xrLabelIndividualCostTotal";
            this.xrLabelIndividualCostTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelIndividualCostTotal.SizeF = new System.Drawing.SizeF(91.42047F, 23F);
            xrSummary2.FormatString = "{0:c}";
            xrSummary2.IgnoreNullValues = true;
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.xrLabelIndividualCostTotal.Summary = xrSummary2;
            this.xrLabelIndividualCostTotal.Text = "xrLabelShareOfFixedCostTotal";
            // 
            // xrLabelShareOfFixedCostTotal
            // 
            this.xrLabelShareOfFixedCostTotal.LocationFloat = new DevExpress.Utils.PointFloat(687.2159F, 7.208332F);
            this.xrLabelShareOfFixedCostTotal.Name = "xrLabelShareOfFixedCostTotal";
            this.xrLabelShareOfFixedCostTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelShareOfFixedCostTotal.SizeF = new System.Drawing.SizeF(126.7803F, 23F);
            xrSummary3.FormatString = "{0:c}";
            xrSummary3.IgnoreNullValues = true;
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.xrLabelShareOfFixedCostTotal.Summary = xrSummary3;
            this.xrLabelShareOfFixedCostTotal.Text = "xrLabelShareOfFixedCostTotal";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine2,
            this.xrLabelGrandTotalCostLabel,
            this.xrLabelGrandTotalCost,
            this.xrLabelGrandTotalsLabel,
            this.xrLabelGrandShareOfFixedCosts,
            this.xrLabelGrandIndividualCostTotal});
            this.ReportFooter.HeightF = 41.33332F;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.ReportFooter_BeforePrint);
            // 
            // xrLine2
            // 
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLine2.SizeF = new System.Drawing.SizeF(945F, 3F);
            // 
            // xrLabelGrandTotalCostLabel
            // 
            this.xrLabelGrandTotalCostLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelGrandTotalCostLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00001F);
            this.xrLabelGrandTotalCostLabel.Name = "xrLabelGrandTotalCostLabel";
            this.xrLabelGrandTotalCostLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelGrandTotalCostLabel.SizeF = new System.Drawing.SizeF(126.0417F, 23F);
            this.xrLabelGrandTotalCostLabel.StylePriority.UseFont = false;
            this.xrLabelGrandTotalCostLabel.StylePriority.UseTextAlignment = false;
            this.xrLabelGrandTotalCostLabel.Text = "Grand Total Cost:";
            this.xrLabelGrandTotalCostLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelGrandTotalCost
            // 
            this.xrLabelGrandTotalCost.LocationFloat = new DevExpress.Utils.PointFloat(126.0417F, 10.00001F);
            this.xrLabelGrandTotalCost.Name = "xrLabelGrandTotalCost";
            this.xrLabelGrandTotalCost.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelGrandTotalCost.SizeF = new System.Drawing.SizeF(153.8637F, 22.99998F);
            xrSummary4.FormatString = "{0:c}";
            xrSummary4.Func = DevExpress.XtraReports.UI.SummaryFunc.Custom;
            xrSummary4.IgnoreNullValues = true;
            xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.xrLabelGrandTotalCost.Summary = xrSummary4;
            this.xrLabelGrandTotalCost.Text = "TotalSum";
            this.xrLabelGrandTotalCost.SummaryGetResult += new DevExpress.XtraReports.UI.SummaryGetResultHandler(this.xrLabelGrandTotalCost_SummaryGetResult);
            // 
            // xrLabelGrandTotalsLabel
            // 
            this.xrLabelGrandTotalsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabelGrandTotalsLabel.LocationFloat = new DevExpress.Utils.PointFloat(577.0833F, 10.00001F);
            this.xrLabelGrandTotalsLabel.Name = "xrLabelGrandTotalsLabel";
            this.xrLabelGrandTotalsLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelGrandTotalsLabel.SizeF = new System.Drawing.SizeF(100F, 23.00002F);
            this.xrLabelGrandTotalsLabel.StylePriority.UseFont = false;
            this.xrLabelGrandTotalsLabel.StylePriority.UseTextAlignment = false;
            this.xrLabelGrandTotalsLabel.Text = "Grand Totals:";
            this.xrLabelGrandTotalsLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabelGrandShareOfFixedCosts
            // 
            this.xrLabelGrandShareOfFixedCosts.LocationFloat = new DevExpress.Utils.PointFloat(689.5833F, 10F);
            this.xrLabelGrandShareOfFixedCosts.Name = "xrLabelGrandShareOfFixedCosts";
            this.xrLabelGrandShareOfFixedCosts.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelGrandShareOfFixedCosts.SizeF = new System.Drawing.SizeF(126.7803F, 23F);
            xrSummary5.FormatString = "{0:c}";
            xrSummary5.IgnoreNullValues = true;
            xrSummary5.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.xrLabelGrandShareOfFixedCosts.Summary = xrSummary5;
            this.xrLabelGrandShareOfFixedCosts.Text = "xrLabelShareOfFixedCostTotal";
            // 
            // xrLabelGrandIndividualCostTotal
            // 
            this.xrLabelGrandIndividualCostTotal.LocationFloat = new DevExpress.Utils.PointFloat(827.0833F, 10.00001F);
            this.xrLabelGrandIndividualCostTotal.Name = "xrLabelGrandIndividualCostTotal";
            this.xrLabelGrandIndividualCostTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelGrandIndividualCostTotal.SizeF = new System.Drawing.SizeF(92.91663F, 22.99998F);
            xrSummary6.FormatString = "{0:c}";
            xrSummary6.IgnoreNullValues = true;
            xrSummary6.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.xrLabelGrandIndividualCostTotal.Summary = xrSummary6;
            this.xrLabelGrandIndividualCostTotal.Text = "xrLabelShareOfFixedCostTotal";
            // 
            // TrainingCostDetailReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.GroupHeader1,
            this.GroupFooter1,
            this.ReportFooter});
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(75, 75, 75, 75);
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.EvenStyle,
            this.OddStyle});
            this.Version = "10.2";
            this.Watermark.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
        #region Designer Generated Variables

        /// <summary>
        /// Group total-cost label whose custom summary is filled by
        /// xrLabelTotalCost_SummaryGetResult.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalCost;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRControlStyle EvenStyle;
        private DevExpress.XtraReports.UI.XRControlStyle OddStyle;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfoDate;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelGroupByField;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelReportHeader;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        /// <summary>
        /// Header row whose cells mirror xrTableRow1 one for one with equal weights, which is why
        /// GroupByField removes from both rows together.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPersonnelHeader;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        /// <summary>
        /// Detail row. Its cell weights set the relative column widths across the 945-unit table.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPersonnelGroup;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPersonnelGroupHeader;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellShareOfFixedCost;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCourse;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCategory;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCourseHeader;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellCategoryHeader;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellIndividualCost;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7a;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCustomHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCustomFooter;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBoxLogo;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellPersonnel;
        /// <summary>
        /// The group subtotal labels, which are repositioned at print time and read by the group
        /// total-cost handler.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelIndividualCostTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabelShareOfFixedCostTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalCostLabel;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTotalsLabel;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLabel xrLabelGrandTotalCostLabel;
        /// <summary>
        /// Grand total-cost label, computed from xrLabelGrandShareOfFixedCosts and
        /// xrLabelGrandIndividualCostTotal.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelGrandTotalCost;
        private DevExpress.XtraReports.UI.XRLabel xrLabelGrandTotalsLabel;
        private DevExpress.XtraReports.UI.XRLabel xrLabelGrandShareOfFixedCosts;
        private DevExpress.XtraReports.UI.XRLabel xrLabelGrandIndividualCostTotal;
        /// <summary>
        /// Text is written through ReportHeaderInformation, usually by UpdateReportHeader.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelReportHeaderInformation;
        #endregion
    }
}
