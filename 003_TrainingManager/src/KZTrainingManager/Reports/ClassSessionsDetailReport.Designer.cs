using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using TelreRo.Common;

namespace TelreRo.TrainingManager.Reports
{
	public partial class ClassSessionsDetailReport : TelreRo.Common.TelreRoReport
	{
		private System.DateTime beginDate;

		private System.DateTime endDate;

		private ReportData customDataSource;

		private IContainer components = null;

		private XRControlStyle EvenStyle;

		private XRControlStyle OddStyle;

		private DetailBand Detail;

		private PageHeaderBand PageHeader;

		private PageFooterBand PageFooter;

		private XRPageInfo xrPageInfo1;

		private XRLabel xrLabel1;

		private XRPageInfo xrPageInfoDate;

		private GroupHeaderBand GroupHeader1;

		private XRLabel xrLabelReportHeader;

		private XRTable xrTable1;

		private XRTableRow xrTableRow2;

		private XRTableCell xrTableCellPersonnelNameHeader;

		private XRTableCell xrTableCellStatusLabel;

		private XRTable xrTable2;

		private XRTableRow xrTableRow1;

		private XRTableCell xrTableCellPersonnelName;

		private XRTableCell xrTableCellStatus;

		private GroupFooterBand GroupFooter1;

		private GroupHeaderBand GroupHeader2;

		private XRLabel xrLabel3;

		private XRLabel xrLabelCourseNameValue;

		private XRLabel xrLabel4;

		private XRLabel xrLabelDateTimeBeginValue;

		private XRLabel xrLabel5;

		private XRLabel xrLabelLocationValue;

		private GroupFooterBand GroupFooter2;

		private XRLine xrLine1;

		private XRLabel xrLabel11;

		private XRLabel xrLabel10;

		private XRLabel xrLabel9;

		private XRLabel xrLabelCapacityValue;

		private XRLabel xrLabelTrainerValue;

		private XRLabel xrLabelCourseNumberValue;

		private XRLabel xrLabelDateTimeEndValue;

		private XRLabel xrLabel6;

		private XRTableCell xrTableCellPersonnelNumber;

		private XRTableCell xrTableCellGroup;

		private XRTableCell xrTableCell3;

		private XRTableCell xrTableCell4;

		private XRLabel xrLabelCourseVersion;

		private XRLabel xrLabel2;

		private XRTableCell xrTableCellPhoneNumber;

		private XRTableCell xrTableCell1;

		private XRLabel xrLabelEnrollment;

		private XRLabel xrLabel7;

		private XRLabel xrLabel12;

		private XRLabel xrLabelDocumentVersion;

		private XRLabel xrLabelCustomFooter;

		private XRLabel xrLabelCustomHeader;

		private XRPictureBox xrPictureBoxLogo;

		private XRLabel xrLabelSessionID;

		private XRLabel xrLabel13;

		public ClassSessionsDetailReport()
		{
			InitializeComponent();
			FullWidthControls.Add(xrLine1);
			FullWidthControls.Add(xrTable1);
			FullWidthControls.Add(xrTable2);
			RightAlignedControls.Add(xrPageInfoDate);
			RightAlignedControls.Add(xrPictureBoxLogo);
			PictureBox = xrPictureBoxLogo;
			LoadCustomLabels("Class Session Details");
			xrLabelCustomFooter.Text = CustomFooter;
			xrLabelCustomHeader.Text = CustomHeader;
			ShowPreviewMarginLines = false;
			GroupHeader2.GroupFields.Add(new GroupField("STARTDATETIME"));
			GroupHeader2.GroupFields.Add(new GroupField("CLASSSESSIONID"));
			xrTableCellPersonnelName.DataBindings.Add("Text", base.DataSource, base.DataMember + ".PERSONNELDISPLAYNAME");
			xrTableCellStatus.DataBindings.Add("Text", base.DataSource, base.DataMember + ".TRAININGSTATUS");
			xrLabelCourseNameValue.DataBindings.Add("Text", base.DataSource, base.DataMember + ".COURSETITLE");
			xrLabelDateTimeBeginValue.DataBindings.Add("Text", base.DataSource, base.DataMember + ".STARTDATETIME");
			xrLabelDateTimeEndValue.DataBindings.Add("Text", base.DataSource, base.DataMember + ".ENDDATETIME");
			xrLabelLocationValue.DataBindings.Add("Text", base.DataSource, base.DataMember + ".LOCATION");
			xrLabelCourseNumberValue.DataBindings.Add("Text", base.DataSource, base.DataMember + ".COURSENUMBER");
			xrLabelTrainerValue.DataBindings.Add("Text", base.DataSource, base.DataMember + ".TRAINER");
			xrLabelCapacityValue.DataBindings.Add("Text", base.DataSource, base.DataMember + ".CAPACITY");
			xrTableCellPersonnelNumber.DataBindings.Add("Text", base.DataSource, base.DataMember + ".PERSONNELNUMBER");
			xrTableCellGroup.DataBindings.Add("Text", base.DataSource, base.DataMember + ".PERSONNELGROUPNAME");
			xrLabelCourseVersion.DataBindings.Add("Text", base.DataSource, base.DataMember + ".COURSEVERSION");
			xrLabelDocumentVersion.DataBindings.Add("Text", base.DataSource, base.DataMember + ".DOCUMENTVERSION");
			xrTableCellPhoneNumber.DataBindings.Add("Text", base.DataSource, base.DataMember + ".PERSONNELPHONENUMBER");
			xrLabelEnrollment.DataBindings.Add("Text", base.DataSource, base.DataMember + ".PERSONNELNUMBER");
			xrLabelSessionID.DataBindings.Add("Text", base.DataSource, base.DataMember + ".CLASSSESSIONID");
			xrLabelDateTimeBeginValue.DataBindings[0].FormatString = "{0:" + System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern + "}";
			xrLabelDateTimeEndValue.DataBindings[0].FormatString = "{0:" + System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern + "}";
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ReportData CustomDataSource
		{
			get
			{
				return customDataSource;
			}
			set
			{
				customDataSource = value;
				base.DataSource = value.DefaultView;
				BeginDate = value.BeginDate;
				EndDate = value.EndDate;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.DateTime BeginDate
		{
			get
			{
				return beginDate;
			}
			set
			{
				beginDate = value;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.DateTime EndDate
		{
			get
			{
				return endDate;
			}
			set
			{
				endDate = value;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool PageBreak
		{
			get
			{
				return GroupFooter2.PageBreak == DevExpress.XtraReports.UI.PageBreak.AfterBand;
			}
			set
			{
				if (value)
					GroupFooter2.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
				else
					GroupFooter2.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
			EvenStyle = new XRControlStyle();
			OddStyle = new XRControlStyle();
			Detail = new DetailBand();
			xrTable2 = new XRTable();
			xrTableRow1 = new XRTableRow();
			xrTableCellPersonnelName = new XRTableCell();
			xrTableCellPersonnelNumber = new XRTableCell();
			xrTableCellPhoneNumber = new XRTableCell();
			xrTableCellGroup = new XRTableCell();
			xrTableCellStatus = new XRTableCell();
			PageHeader = new PageHeaderBand();
			xrPictureBoxLogo = new XRPictureBox();
			xrLabelCustomHeader = new XRLabel();
			xrLine1 = new XRLine();
			xrLabelReportHeader = new XRLabel();
			PageFooter = new PageFooterBand();
			xrLabelCustomFooter = new XRLabel();
			xrPageInfoDate = new XRPageInfo();
			xrPageInfo1 = new XRPageInfo();
			xrLabel1 = new XRLabel();
			GroupHeader1 = new GroupHeaderBand();
			xrTable1 = new XRTable();
			xrTableRow2 = new XRTableRow();
			xrTableCellPersonnelNameHeader = new XRTableCell();
			xrTableCell3 = new XRTableCell();
			xrTableCell1 = new XRTableCell();
			xrTableCell4 = new XRTableCell();
			xrTableCellStatusLabel = new XRTableCell();
			GroupFooter1 = new GroupFooterBand();
			xrLabel7 = new XRLabel();
			xrLabelEnrollment = new XRLabel();
			GroupHeader2 = new GroupHeaderBand();
			xrLabel12 = new XRLabel();
			xrLabelDocumentVersion = new XRLabel();
			xrLabelCourseVersion = new XRLabel();
			xrLabel2 = new XRLabel();
			xrLabel6 = new XRLabel();
			xrLabelDateTimeEndValue = new XRLabel();
			xrLabel11 = new XRLabel();
			xrLabel10 = new XRLabel();
			xrLabel9 = new XRLabel();
			xrLabelCapacityValue = new XRLabel();
			xrLabelTrainerValue = new XRLabel();
			xrLabelCourseNumberValue = new XRLabel();
			xrLabel3 = new XRLabel();
			xrLabelCourseNameValue = new XRLabel();
			xrLabel4 = new XRLabel();
			xrLabelDateTimeBeginValue = new XRLabel();
			xrLabel5 = new XRLabel();
			xrLabelLocationValue = new XRLabel();
			GroupFooter2 = new GroupFooterBand();
			xrLabelSessionID = new XRLabel();
			xrLabel13 = new XRLabel();
			((System.ComponentModel.ISupportInitialize)xrTable2).BeginInit();
			((System.ComponentModel.ISupportInitialize)xrTable1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();

			this.EvenStyle.BackColor = Color.FromArgb(239, 243, 250);
			this.EvenStyle.BorderColor = Color.FromArgb(199, 209, 228);
			this.EvenStyle.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
			this.EvenStyle.Borders = ((DevExpress.XtraPrinting.BorderSide) ((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.EvenStyle.BorderWidth = 1F;
			this.EvenStyle.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F);
			this.EvenStyle.ForeColor = Color.Black;
			this.EvenStyle.Name = "EvenStyle";
			this.OddStyle.BackColor = Color.Transparent;
			this.OddStyle.BorderColor = Color.FromArgb(199, 209, 228);
			this.OddStyle.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
			this.OddStyle.Borders = ((DevExpress.XtraPrinting.BorderSide) ((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.OddStyle.BorderWidth = 1F;
			this.OddStyle.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F);
			this.OddStyle.ForeColor = Color.Black;
			this.OddStyle.Name = "OddStyle";

			Detail.Controls.AddRange(new XRControl[]
			{
				xrTable2
			});
			Detail.HeightF = 25F;
			Detail.Name = "Detail";
			Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			Detail.SortFields.AddRange(new GroupField[]
			{
				new GroupField("PERSONNELDISPLAYNAME", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)
			});
			Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrTable2.BackColor = Color.Empty;
			xrTable2.EvenStyleName = "EvenStyle";
			xrTable2.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			xrTable2.Name = "xrTable2";
			xrTable2.OddStyleName = "OddStyle";
			xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
			xrTable2.Rows.AddRange(new XRTableRow[]
			{
				xrTableRow1
			});
			xrTable2.SizeF = new System.Drawing.SizeF(950F, 25F);
			xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableRow1.Cells.AddRange(new XRTableCell[]
			{
				xrTableCellPersonnelName,
				xrTableCellPersonnelNumber,
				xrTableCellPhoneNumber,
				xrTableCellGroup,
				xrTableCellStatus
			});
			xrTableRow1.Name = "xrTableRow1";
			xrTableRow1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
			xrTableRow1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			xrTableRow1.Weight = 1;

			xrTableCellPersonnelName.CanGrow = false;
			xrTableCellPersonnelName.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 8.25F);
			xrTableCellPersonnelName.Multiline = true;
			xrTableCellPersonnelName.Name = "xrTableCellPersonnelName";
			xrTableCellPersonnelName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
			xrTableCellPersonnelName.Text = "Personnel Name";
			xrTableCellPersonnelName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCellPersonnelName.Weight = 0.24526315789473685D;

			xrTableCellPersonnelNumber.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 8.25F);
			xrTableCellPersonnelNumber.Multiline = true;
			xrTableCellPersonnelNumber.Name = "xrTableCellPersonnelNumber";
			xrTableCellPersonnelNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCellPersonnelNumber.Text = "Number";
			xrTableCellPersonnelNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCellPersonnelNumber.Weight = 0.14947368421052631D;

			xrTableCellPhoneNumber.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 8.25F);
			xrTableCellPhoneNumber.Name = "xrTableCellPhoneNumber";
			xrTableCellPhoneNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCellPhoneNumber.Text = "Phone Number";
			xrTableCellPhoneNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCellPhoneNumber.Weight = 0.17578947368421052D;

			xrTableCellGroup.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 8.25F);
			xrTableCellGroup.Multiline = true;
			xrTableCellGroup.Name = "xrTableCellGroup";
			xrTableCellGroup.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCellGroup.Text = "Group";
			xrTableCellGroup.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCellGroup.Weight = 0.3063157894736842D;

			xrTableCellStatus.CanGrow = false;
			xrTableCellStatus.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 8.25F);
			xrTableCellStatus.Multiline = true;
			xrTableCellStatus.Name = "xrTableCellStatus";
			xrTableCellStatus.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
			xrTableCellStatus.Text = "Status";
			xrTableCellStatus.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCellStatus.Weight = 0.1231578947368421D;

			PageHeader.Controls.AddRange(new XRControl[]
			{
				xrPictureBoxLogo,
				xrLabelCustomHeader,
				xrLine1,
				xrLabelReportHeader
			});
			PageHeader.HeightF = 53F;
			PageHeader.Name = "PageHeader";
			PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrPictureBoxLogo.LocationFloat = new DevExpress.Utils.PointFloat(750F, 0F);
			xrPictureBoxLogo.Name = "xrPictureBoxLogo";
			xrPictureBoxLogo.SizeF = new System.Drawing.SizeF(200F, 50F);
			xrPictureBoxLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;

			xrLabelCustomHeader.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Italic);
			xrLabelCustomHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			xrLabelCustomHeader.Name = "xrLabelCustomHeader";
			xrLabelCustomHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelCustomHeader.SizeF = new System.Drawing.SizeF(650F, 25F);
			xrLabelCustomHeader.Text = "Company Name";
			xrLabelCustomHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

			xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
			xrLine1.Name = "xrLine1";
			xrLine1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			xrLine1.SizeF = new System.Drawing.SizeF(950F, 3F);

			xrLabelReportHeader.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 15.75F);
			xrLabelReportHeader.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
			xrLabelReportHeader.Name = "xrLabelReportHeader";
			xrLabelReportHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelReportHeader.SizeF = new System.Drawing.SizeF(650F, 25F);
			xrLabelReportHeader.Text = "Class Sessions Detail Report";
			xrLabelReportHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			PageFooter.Controls.AddRange(new XRControl[]
			{
				xrLabelCustomFooter,
				xrPageInfoDate,
				xrPageInfo1,
				xrLabel1
			});
			PageFooter.HeightF = 35F;
			PageFooter.Name = "PageFooter";
			PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabelCustomFooter.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F, DevExpress.Drawing.DXFontStyle.Italic);
			xrLabelCustomFooter.LocationFloat = new DevExpress.Utils.PointFloat(117F, 7.999992F);
			xrLabelCustomFooter.Name = "xrLabelCustomFooter";
			xrLabelCustomFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelCustomFooter.SizeF = new System.Drawing.SizeF(610F, 25F);
			xrLabelCustomFooter.Text = "Disclaimer";
			xrLabelCustomFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

			xrPageInfoDate.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F);
			xrPageInfoDate.LocationFloat = new DevExpress.Utils.PointFloat(727F, 8F);
			xrPageInfoDate.Name = "xrPageInfoDate";
			xrPageInfoDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrPageInfoDate.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
			xrPageInfoDate.SizeF = new System.Drawing.SizeF(223F, 25F);
			xrPageInfoDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;

			xrPageInfo1.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F);
			xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(50F, 8F);
			xrPageInfo1.Name = "xrPageInfo1";
			xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrPageInfo1.SizeF = new System.Drawing.SizeF(58F, 25F);
			xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

			xrLabel1.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9F);
			xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8F);
			xrLabel1.Name = "xrLabel1";
			xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel1.SizeF = new System.Drawing.SizeF(50F, 25F);
			xrLabel1.Text = "Page ";
			xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

			GroupHeader1.Controls.AddRange(new XRControl[]
			{
				xrTable1
			});
			GroupHeader1.HeightF = 25F;
			GroupHeader1.Name = "GroupHeader1";
			GroupHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			GroupHeader1.RepeatEveryPage = true;
			GroupHeader1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrTable1.BackColor = Color.FromArgb(235, 227, 214);
			xrTable1.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
			xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			xrTable1.Name = "xrTable1";
			xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
			xrTable1.Rows.AddRange(new XRTableRow[]
			{
				xrTableRow2
			});
			xrTable1.SizeF = new System.Drawing.SizeF(950F, 25F);
			xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableRow2.Cells.AddRange(new XRTableCell[]
			{
				xrTableCellPersonnelNameHeader,
				xrTableCell3,
				xrTableCell1,
				xrTableCell4,
				xrTableCellStatusLabel
			});
			xrTableRow2.Name = "xrTableRow2";
			xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
			xrTableRow2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			xrTableRow2.Weight = 1;

			xrTableCellPersonnelNameHeader.Borders = DevExpress.XtraPrinting.BorderSide.None;
			xrTableCellPersonnelNameHeader.CanGrow = false;
			xrTableCellPersonnelNameHeader.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
			xrTableCellPersonnelNameHeader.Name = "xrTableCellPersonnelNameHeader";
			xrTableCellPersonnelNameHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCellPersonnelNameHeader.Text = "Personnel Name";
			xrTableCellPersonnelNameHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCellPersonnelNameHeader.Weight = 0.24526315789473685D;

			xrTableCell3.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
			xrTableCell3.Name = "xrTableCell3";
			xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCell3.Text = "Personnel Number";
			xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell3.Weight = 0.14947368421052631D;

			xrTableCell1.Name = "xrTableCell1";
			xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCell1.Text = "Phone Number";
			xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell1.Weight = 0.17578947368421052D;

			xrTableCell4.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
			xrTableCell4.Name = "xrTableCell4";
			xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCell4.Text = "Group";
			xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell4.Weight = 0.3063157894736842D;

			xrTableCellStatusLabel.CanGrow = false;
			xrTableCellStatusLabel.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
			xrTableCellStatusLabel.Name = "xrTableCellStatusLabel";
			xrTableCellStatusLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrTableCellStatusLabel.Text = "Status";
			xrTableCellStatusLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCellStatusLabel.Weight = 0.1231578947368421D;
			GroupFooter1.BorderColor = Color.FromArgb(199, 209, 228);
			GroupFooter1.HeightF = 0F;
			GroupFooter1.Name = "GroupFooter1";
			GroupFooter1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			GroupFooter1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabel7.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(683F, 69F);
			xrLabel7.Name = "xrLabel7";
			xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel7.SizeF = new System.Drawing.SizeF(100F, 17F);
			xrLabel7.Text = "Total Enrolled:";
			xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabelEnrollment.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabelEnrollment.LocationFloat = new DevExpress.Utils.PointFloat(783F, 69F);
			xrLabelEnrollment.Name = "xrLabelEnrollment";
			xrLabelEnrollment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelEnrollment.SizeF = new System.Drawing.SizeF(159F, 17F);
			xrSummary1.Func = DevExpress.XtraReports.UI.SummaryFunc.Count;
			xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
			this.xrLabelEnrollment.Summary = xrSummary1;
			xrLabelEnrollment.Text = "Enrollment";
			xrLabelEnrollment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			GroupHeader2.BorderColor = Color.Black;
			GroupHeader2.Controls.AddRange(new XRControl[]
			{
				xrLabelSessionID,
				xrLabel13,
				xrLabel12,
				xrLabelDocumentVersion,
				xrLabelEnrollment,
				xrLabel7,
				xrLabelCourseVersion,
				xrLabel2,
				xrLabel6,
				xrLabelDateTimeEndValue,
				xrLabel11,
				xrLabel10,
				xrLabel9,
				xrLabelCapacityValue,
				xrLabelTrainerValue,
				xrLabelCourseNumberValue,
				xrLabel3,
				xrLabelCourseNameValue,
				xrLabel4,
				xrLabelDateTimeBeginValue,
				xrLabel5,
				xrLabelLocationValue
			});
			GroupHeader2.HeightF = 97F;
			GroupHeader2.KeepTogether = true;
			GroupHeader2.Level = 1;
			GroupHeader2.Name = "GroupHeader2";
			GroupHeader2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			GroupHeader2.RepeatEveryPage = true;
			GroupHeader2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabel12.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(0F, 67F);
			xrLabel12.Name = "xrLabel12";
			xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel12.SizeF = new System.Drawing.SizeF(125F, 21F);
			xrLabel12.Text = "Document Version:";
			xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabelDocumentVersion.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabelDocumentVersion.LocationFloat = new DevExpress.Utils.PointFloat(125F, 69F);
			xrLabelDocumentVersion.Name = "xrLabelDocumentVersion";
			xrLabelDocumentVersion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelDocumentVersion.SizeF = new System.Drawing.SizeF(200F, 19F);
			xrLabelDocumentVersion.Text = "Document Version";
			xrLabelDocumentVersion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabelCourseVersion.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabelCourseVersion.LocationFloat = new DevExpress.Utils.PointFloat(125F, 48F);
			xrLabelCourseVersion.Name = "xrLabelCourseVersion";
			xrLabelCourseVersion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelCourseVersion.SizeF = new System.Drawing.SizeF(201F, 18F);
			xrLabelCourseVersion.Text = "Course Version";
			xrLabelCourseVersion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabel2.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
			xrLabel2.Name = "xrLabel2";
			xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel2.SizeF = new System.Drawing.SizeF(125F, 16F);
			xrLabel2.Text = "Course Version:";
			xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabel6.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(350F, 69F);
			xrLabel6.Name = "xrLabel6";
			xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel6.SizeF = new System.Drawing.SizeF(75F, 18F);
			xrLabel6.Text = "End:";
			xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabelDateTimeEndValue.CanGrow = false;
			xrLabelDateTimeEndValue.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabelDateTimeEndValue.LocationFloat = new DevExpress.Utils.PointFloat(425F, 69F);
			xrLabelDateTimeEndValue.Name = "xrLabelDateTimeEndValue";
			xrLabelDateTimeEndValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelDateTimeEndValue.SizeF = new System.Drawing.SizeF(233F, 19F);
			xrLabelDateTimeEndValue.Text = "Date/Time";
			xrLabelDateTimeEndValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabel11.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(0F, 30F);
			xrLabel11.Name = "xrLabel11";
			xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel11.SizeF = new System.Drawing.SizeF(125F, 17F);
			xrLabel11.Text = "Course Number:";
			xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabel10.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(350F, 30F);
			xrLabel10.Name = "xrLabel10";
			xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel10.SizeF = new System.Drawing.SizeF(75F, 18F);
			xrLabel10.Text = "Trainer:";
			xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabel9.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(683F, 50F);
			xrLabel9.Name = "xrLabel9";
			xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel9.SizeF = new System.Drawing.SizeF(100F, 17F);
			xrLabel9.Text = "Capacity:";
			xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabelCapacityValue.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabelCapacityValue.LocationFloat = new DevExpress.Utils.PointFloat(783F, 50F);
			xrLabelCapacityValue.Name = "xrLabelCapacityValue";
			xrLabelCapacityValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelCapacityValue.SizeF = new System.Drawing.SizeF(159F, 17F);
			xrLabelCapacityValue.Text = "Capacity";
			xrLabelCapacityValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			xrLabelTrainerValue.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabelTrainerValue.LocationFloat = new DevExpress.Utils.PointFloat(425F, 30F);
			xrLabelTrainerValue.Name = "xrLabelTrainerValue";
			xrLabelTrainerValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelTrainerValue.SizeF = new System.Drawing.SizeF(233F, 18F);
			xrLabelTrainerValue.Text = "Trainer";
			xrLabelTrainerValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabelCourseNumberValue.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabelCourseNumberValue.LocationFloat = new DevExpress.Utils.PointFloat(125F, 30F);
			xrLabelCourseNumberValue.Name = "xrLabelCourseNumberValue";
			xrLabelCourseNumberValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelCourseNumberValue.SizeF = new System.Drawing.SizeF(200F, 17F);
			xrLabelCourseNumberValue.Text = "Course Number";
			xrLabelCourseNumberValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			xrLabel3.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
			xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 11F);
			xrLabel3.Name = "xrLabel3";
			xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel3.SizeF = new System.Drawing.SizeF(125F, 17F);
			xrLabel3.Text = "Course Name:";
			xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabelCourseNameValue.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
			xrLabelCourseNameValue.LocationFloat = new DevExpress.Utils.PointFloat(125F, 11F);
			xrLabelCourseNameValue.Name = "xrLabelCourseNameValue";
			xrLabelCourseNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelCourseNameValue.SizeF = new System.Drawing.SizeF(533F, 17F);
			xrLabelCourseNameValue.Text = "Course Name";
			xrLabelCourseNameValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabel4.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(350F, 50F);
			xrLabel4.Name = "xrLabel4";
			xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel4.SizeF = new System.Drawing.SizeF(75F, 18F);
			xrLabel4.Text = "Begin:";
			xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabelDateTimeBeginValue.CanGrow = false;
			xrLabelDateTimeBeginValue.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabelDateTimeBeginValue.LocationFloat = new DevExpress.Utils.PointFloat(425F, 50F);
			xrLabelDateTimeBeginValue.Name = "xrLabelDateTimeBeginValue";
			xrLabelDateTimeBeginValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelDateTimeBeginValue.SizeF = new System.Drawing.SizeF(233F, 18F);
			xrLabelDateTimeBeginValue.Text = "Date/Time";
			xrLabelDateTimeBeginValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabel5.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(683F, 30F);
			xrLabel5.Name = "xrLabel5";
			xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel5.SizeF = new System.Drawing.SizeF(100F, 18F);
			xrLabel5.Text = "Location:";
			xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabelLocationValue.CanGrow = false;
			xrLabelLocationValue.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabelLocationValue.LocationFloat = new DevExpress.Utils.PointFloat(783F, 30F);
			xrLabelLocationValue.Name = "xrLabelLocationValue";
			xrLabelLocationValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelLocationValue.SizeF = new System.Drawing.SizeF(159F, 18F);
			xrLabelLocationValue.Text = "Location";
			xrLabelLocationValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			GroupFooter2.HeightF = 21F;
			GroupFooter2.Level = 1;
			GroupFooter2.Name = "GroupFooter2";
			GroupFooter2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			GroupFooter2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabelSessionID.CanGrow = false;
			xrLabelSessionID.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabelSessionID.LocationFloat = new DevExpress.Utils.PointFloat(783F, 11F);
			xrLabelSessionID.Name = "xrLabelSessionID";
			xrLabelSessionID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabelSessionID.SizeF = new System.Drawing.SizeF(159F, 18F);
			xrLabelSessionID.Text = "SessionID";
			xrLabelSessionID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

			xrLabel13.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);
			xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(683F, 11F);
			xrLabel13.Name = "xrLabel13";
			xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			xrLabel13.SizeF = new System.Drawing.SizeF(100F, 18F);
			xrLabel13.Text = "Session ID:";
			xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			Bands.AddRange(new Band[]
			{
				Detail,
				PageHeader,
				PageFooter,
				GroupHeader1,
				GroupFooter1,
				GroupHeader2,
				GroupFooter2
			});
			Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 9.75F);

			Landscape = true;
			Margins = new DevExpress.Drawing.DXMargins(75, 75, 75, 75);
			PageHeight = 850;
			PageWidth = 1100;
			StyleSheet.AddRange(new XRControlStyle[]
			{
				EvenStyle,
				OddStyle
			});
			Version = "18.2";
			Watermark.Font = new DevExpress.Drawing.DXFont("Microsoft Sans Serif", 36F);
			((System.ComponentModel.ISupportInitialize)xrTable2).EndInit();
			((System.ComponentModel.ISupportInitialize)xrTable1).EndInit();
			((System.ComponentModel.ISupportInitialize)this).EndInit();
		}
	}
}
