// Stand-in for DevExpress.XtraReports.UI (written from the callers' use): the report object model.
// Bindings are resolved late, by the last segment of the data member, case-insensitively (see ReportRenderer).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraReports.UI
{
    public delegate void BeforePrintEventHandler(object sender, CancelEventArgs e);
    public delegate void SummaryGetResultHandler(object sender, SummaryGetResultEventArgs e);
    public enum PageBreak { None, BeforeBand, AfterBand }
    public enum XRColumnSortOrder { None, Ascending, Descending }
    public enum SummaryRunning { None, Group, Page, Report }
    public enum SummaryFunc { Sum, Avg, Count, Max, Min, Custom }

    public class SummaryGetResultEventArgs : EventArgs
    {
        public object Result { get; set; }
        public bool Handled { get; set; }
        public IList<object> CalculatedValues { get; internal set; }
    }

    public class StylePriority
    {
        public bool UseTextAlignment { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseFont { get; set; } = true;
        public bool UseBorders { get; set; } = true;
    }

    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) { PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; }
        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; set; }
        public string FieldName => DataMember == null ? "" : DataMember.Substring(DataMember.LastIndexOf('.') + 1);
    }

    public class XRBindingCollection : List<XRBinding>
    {
        public XRBinding Add(string propertyName, object dataSource, string dataMember)
        {
            var b = new XRBinding(propertyName, dataSource, dataMember);
            int i = FindIndex(x => x.PropertyName == propertyName);
            if (i >= 0) this[i] = b; else Add(b);
            return b;
        }
        public XRBinding this[string propertyName] => Find(x => x.PropertyName == propertyName);
    }

    public class XRCollection<T> : Collection<T> where T : XRControl
    {
        readonly XRControl owner;
        public XRCollection(XRControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, T item) { item.Parent = owner; base.InsertItem(index, item); }
        public void AddRange(T[] items) { foreach (T t in items) Add(t); }
    }
    public class XRControlCollection : XRCollection<XRControl> { public XRControlCollection(XRControl o) : base(o) { } }
    public class BandCollection : XRCollection<Band> { public BandCollection(XRControl o) : base(o) { } }
    public class XRTableRowCollection : XRCollection<XRTableRow> { public XRTableRowCollection(XRControl o) : base(o) { } }
    public class XRTableCellCollection : XRCollection<XRTableCell> { public XRTableCellCollection(XRControl o) : base(o) { } }

    public class XRControl : Component
    {
        public XRControl() { Controls = new XRControlCollection(this); }
        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get; }
        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public object Tag { get; set; }
        public DXFont Font { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; } = 1;
        public BorderDashStyle BorderDashStyle { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public virtual float LeftF { get => LocationFloat.X; set => LocationFloat = new PointFloat(value, LocationFloat.Y); }
        public float TopF { get => LocationFloat.Y; set => LocationFloat = new PointFloat(LocationFloat.X, value); }
        public virtual float WidthF { get => SizeF.Width; set => SizeF = new SizeF(value, SizeF.Height); }
        public virtual float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        /// <summary>
        /// CanGrow, CanShrink, Multiline, WordWrap, KeepTogether, Padding, BorderWidth and
        /// BorderDashStyle are only stored; this stub's renderer never reads them, while DevExpress
        /// uses them in layout and drawing.
        /// </summary>
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool KeepTogether { get; set; }
        /// <summary>
        /// The StylePriority flags are stored but never read, and styles reach the page here only
        /// as even and odd table row backgrounds, whereas DevExpress applies styles to controls
        /// according to these flags.
        /// </summary>
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public event BeforePrintEventHandler BeforePrint;

        internal bool RaiseBeforePrint()
        {
            var e = new CancelEventArgs();
            BeforePrint?.Invoke(this, e);
            return !e.Cancel;
        }
        internal DXFont EffectiveFont => Font ?? Parent?.EffectiveFont ?? new DXFont("Microsoft Sans Serif", 9.75f);
        internal Color EffectiveForeColor => !ForeColor.IsEmpty ? ForeColor : Parent?.EffectiveForeColor ?? Color.Black;
        internal Color EffectiveBorderColor => !BorderColor.IsEmpty ? BorderColor : Parent?.EffectiveBorderColor ?? Color.Black;
        internal XtraReport Report => this as XtraReport ?? Parent?.Report;
    }

    public class XRSummary
    {
        internal object Result;
        public string FormatString { get; set; }
        public bool IgnoreNullValues { get; set; }
        public SummaryRunning Running { get; set; }
        public SummaryFunc Func { get; set; }
        public object GetResult() => Result;
    }

    public class XRLabel : XRControl
    {
        public XRSummary Summary { get; set; } = new XRSummary();
        public event SummaryGetResultHandler SummaryGetResult;
        internal object RaiseSummaryGetResult(IList<object> values)
        {
            var e = new SummaryGetResultEventArgs { CalculatedValues = values };
            SummaryGetResult?.Invoke(this, e);
            return e.Result;
        }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1;
        XRTableRow Row => Parent as XRTableRow;
        XRControl Table => Row?.Parent;
        double Before => Row == null ? 0 : Row.Cells.TakeWhile(c => c != this).Sum(c => c.Weight);
        double Total => Row == null ? 1 : Math.Max(Row.Cells.Sum(c => c.Weight), 1e-9);
        public override float LeftF { get => Table == null ? base.LeftF : Table.LeftF + (float)(Before / Total * Table.WidthF); set { } }
        public override float WidthF { get => Table == null ? base.WidthF : (float)(Weight / Total * Table.WidthF); set => base.WidthF = value; }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRTableCellCollection(this); }
        public XRTableCellCollection Cells { get; }
        public double Weight { get; set; } = 1;
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable() { Rows = new XRTableRowCollection(this); }
        public XRTableRowCollection Rows { get; }
        public string EvenStyleName { get; set; }
        public string OddStyleName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XRLine : XRControl { }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        /// <summary>
        /// Sizing is stored but not read, so the image size mode has no effect in this stub, unlike
        /// DevExpress.
        /// </summary>
        public ImageSizeMode Sizing { get; set; }
    }

    public class XRPageInfo : XRControl
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
        public string Format { get; set; }
    }

    public class XRControlStyle : XRControl { }

    public class XRControlStyleSheet : List<XRControlStyle>
    {
        public XRControlStyle this[string name] => name == null ? null : Find(s => s.Name == name);
    }

    public class XRWatermark : DevExpress.XtraPrinting.Drawing.PageWatermark { }

    public class GroupField
    {
        public GroupField() { }
        public GroupField(string fieldName, XRColumnSortOrder sortOrder = XRColumnSortOrder.Ascending) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; } = XRColumnSortOrder.Ascending;
    }

    public class GroupFieldCollection : List<GroupField> { }

    public abstract class Band : XRControl
    {
        public override float HeightF { get; set; }
    }
    public class DetailBand : Band { public GroupFieldCollection SortFields { get; } = new GroupFieldCollection(); }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class GroupHeaderBand : Band
    {
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
        public int Level { get; set; }
        public bool RepeatEveryPage { get; set; }
    }
    public class GroupFooterBand : Band
    {
        public int Level { get; set; }
        public PageBreak PageBreak { get; set; }
    }

    public class XtraReport : Band, ISupportInitialize
    {
        PrintingSystemBase printingSystem;
        PaperKind paperKind = PaperKind.Letter;
        public XtraReport() { Bands = new BandCollection(this); }
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public BandCollection Bands { get; }
        /// <summary>
        /// Landscape here takes effect only when PaperKind is set after it; setting it alone leaves
        /// PageWidth and PageHeight as they are, whereas in DevExpress it turns the page by itself.
        /// </summary>
        public bool Landscape { get; set; }
        public DXMargins Margins { get; set; } = new DXMargins(100, 100, 100, 100);
        public int PageHeight { get; set; } = 1100;
        public int PageWidth { get; set; } = 850;
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        public string Version { get; set; }
        /// <summary>
        /// The watermark is kept but never drawn by this stub's renderer, while DevExpress prints
        /// it on the pages.
        /// </summary>
        public XRWatermark Watermark { get; } = new XRWatermark();
        public bool ShowPreviewMarginLines { get; set; }

        // Setting the paper sets the page size (1/100 inch), turned for Landscape.
        public PaperKind PaperKind
        {
            get => paperKind;
            set
            {
                paperKind = value;
                Size s = PaperSizeOf(value);
                if (s.IsEmpty) return;
                PageWidth = Landscape ? s.Height : s.Width;
                PageHeight = Landscape ? s.Width : s.Height;
            }
        }

        /// <summary>
        /// Only A4, Legal and Letter have sizes here, so any other paper kind is stored but leaves
        /// the page size unchanged, while DevExpress knows the sizes of the standard paper kinds.
        /// </summary>
        public static Size PaperSizeOf(PaperKind kind) =>
            kind == PaperKind.A4 ? new Size(827, 1169) : kind == PaperKind.Legal ? new Size(850, 1400) : kind == PaperKind.Letter ? new Size(850, 1100) : Size.Empty;

        public PrintingSystemBase PrintingSystem
        {
            get
            {
                if (printingSystem == null)
                {
                    printingSystem = new PrintingSystem();
                    printingSystem.ChangePaper = k => { PaperKind = k; CreateDocument(); };
                }
                return printingSystem;
            }
        }

        public void CreateDocument() => CreateDocument(false);
        /// <summary>
        /// buildPagesInBackground is ignored, and pages are always built at once on the calling
        /// thread, unlike DevExpress, which can build them in the background.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
            new ReportRenderer(this).Run();
            PrintingSystem.OnDocumentChanged();
        }

        public void ShowPreview() => new ReportPrintTool(this).ShowPreview();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class ReportPrintTool : PrintTool
    {
        readonly XtraReport report;
        PrintPreviewFormEx previewForm;
        public ReportPrintTool(XtraReport report, bool trackPageCount = true) : base(report.PrintingSystem) { this.report = report; }
        public XtraReport Report => report;
        public PrintPreviewFormEx PreviewForm => previewForm ?? (previewForm = new PrintPreviewFormEx(report.PrintingSystem));
        public void ShowPreview()
        {
            if (PrintingSystem.Pages.Count == 0) report.CreateDocument(false);
            PreviewForm.Show();
        }
    }
}
