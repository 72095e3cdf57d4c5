// Stand-in for the DevExpress report engine: no layout engine; bands are stacked as fixed-height rows of
// bricks, controls keep their designed places. Grouping, sorting, summaries and BeforePrint as the callers use them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    internal class ReportRenderer
    {
        readonly XtraReport r;
        readonly PrintingSystemBase ps;
        List<DataRowView> rows;
        List<Brick> page;
        float y, bottom;
        bool breakPending, inPageStart;
        readonly List<Tuple<GroupHeaderBand, int, int>> repeat = new List<Tuple<GroupHeaderBand, int, int>>();

        public ReportRenderer(XtraReport report) { r = report; ps = report.PrintingSystem; }

        T Band<T>() where T : Band => r.Bands.OfType<T>().FirstOrDefault();

        public void Run()
        {
            ps.Pages.Clear();
            ps.PageSize = new SizeF(r.PageWidth, r.PageHeight);
            ps.PageSettings.PaperKind = r.PaperKind;
            ps.PageSettings.Landscape = r.PageWidth > r.PageHeight;
            rows = SourceRows(r.DataSource, r.DataMember);
            var groups = r.Bands.OfType<GroupHeaderBand>().OrderByDescending(g => g.Level).ToList();
            var footers = groups.Select(g => r.Bands.OfType<GroupFooterBand>().FirstOrDefault(f => f.Level == g.Level)).ToList();
            var detail = Band<DetailBand>();
            var sorts = groups.SelectMany(g => g.GroupFields).Concat(detail?.SortFields ?? new GroupFieldCollection())
                .Where(f => f.SortOrder != XRColumnSortOrder.None).ToList();
            IEnumerable<DataRowView> sorted = rows;
            for (int k = sorts.Count - 1; k >= 0; k--)
            {
                var f = sorts[k];
                sorted = f.SortOrder == XRColumnSortOrder.Descending
                    ? sorted.OrderByDescending(v => Value(v, f.FieldName), Comparer.Instance)
                    : sorted.OrderBy(v => Value(v, f.FieldName), Comparer.Instance);
            }
            rows = sorted.ToList();
            int n = groups.Count, all = rows.Count;
            string[][] keys = rows.Select(v => groups.Select(g => string.Join("\u0001", g.GroupFields.Select(f => Convert.ToString(Value(v, f.FieldName))))).ToArray()).ToArray();
            var starts = new int[n];
            bottom = r.PageHeight - r.Margins.Bottom - (Band<PageFooterBand>()?.HeightF ?? 0);
            NewPage();
            Print(Band<ReportHeaderBand>(), 0, 0, all);
            for (int i = 0; i < all; i++)
            {
                int j = 0;
                if (i > 0)
                {
                    while (j < n && keys[i][j] == keys[i - 1][j]) j++;
                    for (int g = n - 1; g >= j; g--) Print(footers[g], i - 1, starts[g], i);
                }
                if (repeat.Count > j) repeat.RemoveRange(j, repeat.Count - j);
                for (int g = j; g < n; g++)
                {
                    int end = i + 1;
                    while (end < all && Enumerable.Range(0, g + 1).All(k => keys[end][k] == keys[i][k])) end++;
                    starts[g] = i;
                    Print(groups[g], i, i, end);
                    repeat.Add(Tuple.Create(groups[g], i, end));
                }
                Print(detail, i, n > 0 ? starts[n - 1] : 0, n > 0 ? EndOf(keys, i, n - 1) : all, i);
            }
            for (int g = n - 1; g >= 0 && all > 0; g--) Print(footers[g], all - 1, starts[g], all);
            repeat.Clear();
            Print(Band<ReportFooterBand>(), Math.Max(all - 1, 0), 0, all);
            EndPage();
            int count = ps.Pages.Count;
            // Page numbers ignore XRPageInfo.Format here: Number shows the bare number and
            // NumberOfTotal always reads "n of total", whereas DevExpress applies the control's
            // format to them.
            for (int p = 0; p < count; p++)
                foreach (Brick b in ps.Pages[p].Where(b => b.Info == PageInfo.Number || b.Info == PageInfo.NumberOfTotal))
                    b.Text = b.Info == PageInfo.Number ? (p + 1).ToString() : (p + 1) + " of " + count;
        }

        static int EndOf(string[][] keys, int i, int g)
        {
            int s = i, e = i + 1;
            while (s > 0 && Enumerable.Range(0, g + 1).All(k => keys[s - 1][k] == keys[i][k])) s--;
            while (e < keys.Length && Enumerable.Range(0, g + 1).All(k => keys[e][k] == keys[i][k])) e++;
            return e;
        }

        static List<DataRowView> SourceRows(object ds, string member)
        {
            if (ds is DataSet set) ds = set.Tables.Contains(member ?? "") ? set.Tables[member] : set.Tables.Cast<DataTable>().FirstOrDefault();
            if (ds is DataTable t) ds = t.DefaultView;
            return ds is DataView v ? v.Cast<DataRowView>().ToList() : new List<DataRowView>();
        }

        internal static object Value(DataRowView v, string member)
        {
            if (v == null || string.IsNullOrEmpty(member)) return null;
            string f = member.Substring(member.LastIndexOf('.') + 1);
            DataColumnCollection cols = v.Row.Table.Columns;
            return cols.Contains(f) ? v.Row[cols[f]] : null;
        }

        void NewPage()
        {
            EndPage();
            page = new List<Brick>();
            ps.Pages.Add(page);
            y = r.Margins.Top;
            breakPending = false;
            inPageStart = true;
            Print(Band<PageHeaderBand>(), -1, 0, 0);
            foreach (var h in repeat.Where(t => t.Item1.RepeatEveryPage).ToList()) Print(h.Item1, h.Item2, h.Item2, h.Item3);
            inPageStart = false;
        }

        void EndPage()
        {
            if (page == null) return;
            float keep = y;
            y = bottom;
            Print(Band<PageFooterBand>(), -1, 0, 0);
            y = keep;
        }

        void Print(Band band, int row, int from, int to, int index = -1)
        {
            if (band == null || !band.Visible) return;
            if (!(band is PageHeaderBand || band is PageFooterBand || inPageStart) && band.HeightF > 0 && (breakPending || y + band.HeightF > bottom && y > r.Margins.Top + 1)) NewPage();
            DataRowView v = row >= 0 && row < rows.Count ? rows[row] : null;
            var all = Flatten(band).ToList();
            foreach (XRControl c in all) Bind(c, v);
            var labels = all.OfType<XRLabel>().Where(l => l.Summary.Running != SummaryRunning.None).ToList();
            foreach (var l in labels)
            {
                // A Page running summary is taken over every row of the report here, not over the
                // rows on the current page as in DevExpress.
                bool report = l.Summary.Running == SummaryRunning.Report || l.Summary.Running == SummaryRunning.Page;
                l.Summary.Result = Summarize(l, report ? 0 : from, report ? rows.Count : to);
            }
            foreach (var l in labels.Where(l => l.Summary.Func == SummaryFunc.Custom))
                l.Summary.Result = l.RaiseSummaryGetResult(Values(l, from, to));
            foreach (var l in labels) l.Text = Format(l.Summary.FormatString ?? l.DataBindings["Text"]?.FormatString, l.Summary.Result);
            if (!band.RaiseBeforePrint()) return;
            foreach (XRControl c in band.Controls) Emit(c, 0, index);
            y += band.HeightF;
            // Of the page breaks, only a group footer's AfterBand is acted on; BeforeBand does
            // nothing in this stub, while DevExpress starts a new page before such a band.
            if (band is GroupFooterBand gf && gf.PageBreak == PageBreak.AfterBand) breakPending = true;
        }

        static IEnumerable<XRControl> Flatten(XRControl c)
        {
            IEnumerable<XRControl> kids = c is XRTable t ? t.Rows : c is XRTableRow tr ? tr.Cells : (IEnumerable<XRControl>)c.Controls;
            foreach (XRControl k in kids)
            {
                yield return k;
                foreach (XRControl d in Flatten(k)) yield return d;
            }
        }

        static void Bind(XRControl c, DataRowView v)
        {
            // Only the binding named Text is applied, and bindings of other properties are never
            // read, unlike DevExpress, which binds each bound property.
            XRBinding b = c.DataBindings["Text"];
            if (b != null && v != null) c.Text = Format(b.FormatString, Value(v, b.DataMember));
        }

        internal static string Format(string format, object value)
        {
            if (value == null || value is DBNull) return "";
            return string.IsNullOrEmpty(format) ? Convert.ToString(value) : string.Format(format, value);
        }

        List<object> Values(XRLabel l, int from, int to)
        {
            XRBinding b = l.DataBindings["Text"];
            var list = new List<object>();
            for (int i = from; i < to; i++) list.Add(b == null ? (object)1 : Value(rows[i], b.DataMember));
            return list;
        }

        object Summarize(XRLabel l, int from, int to)
        {
            var vals = Values(l, from, to).Where(o => o != null && !(o is DBNull)).ToList();
            if (l.Summary.Func == SummaryFunc.Count) return vals.Count;
            var nums = vals.Select(o => double.TryParse(Convert.ToString(o, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out double d) ? (double?)d : null)
                .Where(d => d.HasValue).Select(d => d.Value).ToList();
            switch (l.Summary.Func)
            {
                case SummaryFunc.Avg: return nums.Count == 0 ? (object)null : nums.Average();
                case SummaryFunc.Max: return nums.Count == 0 ? (object)null : nums.Max();
                case SummaryFunc.Min: return nums.Count == 0 ? (object)null : nums.Min();
                default: return nums.Sum();
            }
        }

        void Emit(XRControl c, float top, int index)
        {
            if (!c.Visible || !c.RaiseBeforePrint()) return;
            float x = r.Margins.Left + c.LeftF, cy = y + top + c.TopF;
            if (c is XRTable t)
            {
                XRControlStyle st = index < 0 ? null : r.StyleSheet[index % 2 == 0 ? t.EvenStyleName : t.OddStyleName];
                double total = Math.Max(t.Rows.Sum(w => w.Weight), 1e-9);
                float ry = cy;
                foreach (XRTableRow row in t.Rows)
                {
                    float h = (float)(row.Weight / total * t.HeightF);
                    if (row.Visible && row.RaiseBeforePrint())
                    {
                        if (st != null) page.Add(new Brick { Rect = new RectangleF(x, ry, t.WidthF, h), BackColor = st.BackColor, Borders = st.Borders, BorderColor = st.BorderColor });
                        foreach (XRTableCell cell in row.Cells)
                            if (cell.Visible && cell.RaiseBeforePrint()) Add(cell, r.Margins.Left + cell.LeftF, ry, cell.WidthF, h);
                    }
                    ry += h;
                }
                return;
            }
            Add(c, x, cy, c.WidthF, c.HeightF);
            foreach (XRControl k in c.Controls) Emit(k, cy - y, index);
        }

        void Add(XRControl c, float x, float top, float w, float h)
        {
            var b = new Brick
            {
                Rect = new RectangleF(x, top, w, h), Font = c.EffectiveFont, ForeColor = c.EffectiveForeColor, BackColor = c.BackColor,
                Borders = c.Borders, BorderColor = c.EffectiveBorderColor, Alignment = c.TextAlignment, IsLine = c is XRLine,
                Text = c is XRLine || c is XRPictureBox ? null : c.Text, Image = (c as XRPictureBox)?.Image
            };
            if (c is XRPageInfo pi)
            {
                b.Info = pi.PageInfo;
                if (pi.PageInfo == PageInfo.DateTime) b.Text = Format(string.IsNullOrEmpty(pi.Format) ? "{0:g}" : pi.Format, DateTime.Now);
            }
            page.Add(b);
        }

        class Comparer : IComparer<object>
        {
            public static readonly Comparer Instance = new Comparer();
            public int Compare(object a, object b)
            {
                bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
                if (na || nb) return na == nb ? 0 : na ? -1 : 1;
                if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
                return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase);
            }
        }
    }
}
