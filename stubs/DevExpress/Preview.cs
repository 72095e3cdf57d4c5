// Stand-in for DevExpress.XtraPrinting.Preview (written from the callers' use): a plain page viewer with a
// small toolbar (print, paper, zoom) and a preview window.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrinting.Preview
{
    public class DocumentViewer : UserControl
    {
        readonly PagePanel pages = new PagePanel();
        PrintingSystemBase printingSystem;
        float zoom = 1f;
        internal readonly ToolStrip ToolBar = new ToolStrip { Visible = false, GripStyle = ToolStripGripStyle.Hidden };

        public DocumentViewer()
        {
            pages.Viewer = this;
            pages.Dock = DockStyle.Fill;
            Controls.Add(pages);
            Controls.Add(ToolBar);
        }

        public PrintingSystemBase PrintingSystem
        {
            get => printingSystem;
            set
            {
                if (printingSystem != null) printingSystem.DocumentChanged -= OnDocumentChanged;
                printingSystem = value;
                if (printingSystem != null) printingSystem.DocumentChanged += OnDocumentChanged;
                OnDocumentChanged(this, EventArgs.Empty);
            }
        }

        public float Zoom { get => zoom; set { zoom = Math.Max(0.1f, Math.Min(5f, value)); OnDocumentChanged(this, EventArgs.Empty); } }
        public string Status { get; set; }
        /// <summary>
        /// AutoZoom, IsMetric, ShowPageMargins and TooltipFont are only stored, and nothing in this
        /// stub reads them, unlike DevExpress, where they change how the viewer shows pages.
        /// </summary>
        public bool AutoZoom { get; set; }
        public bool IsMetric { get; set; }
        public bool ShowPageMargins { get; set; }
        public Font TooltipFont { get; set; }

        void OnDocumentChanged(object sender, EventArgs e) => pages.UpdateSize();

        class PagePanel : Panel
        {
            const int Gap = 16;
            internal DocumentViewer Viewer;
            public PagePanel() { AutoScroll = true; DoubleBuffered = true; }
            float Scale => Viewer.zoom * 0.96f;

            internal void UpdateSize()
            {
                var ps = Viewer.printingSystem;
                int n = ps?.Pages.Count ?? 0;
                AutoScrollMinSize = n == 0 ? Size.Empty : new Size((int)(ps.PageSize.Width * Scale) + 2 * Gap, (int)(n * (ps.PageSize.Height * Scale + Gap)) + Gap);
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var ps = Viewer.printingSystem;
                Graphics g = e.Graphics;
                g.Clear(Viewer.BackColor);
                if (ps == null || ps.Pages.Count == 0)
                {
                    TextRenderer.DrawText(g, Viewer.Status ?? "", Font, new Point(Gap, Gap), Color.DimGray);
                    return;
                }
                float s = Scale, h = ps.PageSize.Height * s + Gap;
                for (int i = 0; i < ps.Pages.Count; i++)
                {
                    float top = AutoScrollPosition.Y + Gap + i * h;
                    if (top > ClientSize.Height || top + h < 0) continue;
                    var state = g.Save();
                    g.TranslateTransform(AutoScrollPosition.X + Gap, top);
                    g.ScaleTransform(s, s);
                    g.FillRectangle(Brushes.White, 0, 0, ps.PageSize.Width, ps.PageSize.Height);
                    g.DrawRectangle(Pens.Gray, 0, 0, ps.PageSize.Width, ps.PageSize.Height);
                    ps.DrawPage(g, i);
                    g.Restore(state);
                }
            }
        }
    }

    public class DocumentViewerBarManager : Component
    {
        DocumentViewer viewer;
        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public bool AutoSaveInRegistry { get; set; }
        public Control Form { get; set; }
        public ToolStrip MainMenu { get; } = new ToolStrip();
        public BarItems Items { get; private set; }

        public void Initialize(DocumentViewer documentViewer)
        {
            viewer = documentViewer;
            ToolStrip bar = viewer.ToolBar;
            Items = new BarItems(bar);
            Add(PrintingSystemCommand.Print, "Print...", () =>
            {
                // A printer that can't be reached is told in a message, as a print dialog does.
                try { if (viewer.PrintingSystem != null) new PrintTool(viewer.PrintingSystem).PrintDialog(); }
                catch (Win32Exception e) { MessageBox.Show(viewer, e.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            });
            // The Paper button here offers only Letter and A4 and sets the paper at once, whereas
            // the DevExpress PageSetup command opens a page setup dialog.
            var paper = new ToolStripDropDownButton("Paper") { Tag = PrintingSystemCommand.PageSetup };
            foreach (PaperKind k in new[] { PaperKind.Letter, PaperKind.A4 })
                paper.DropDownItems.Add(k.ToString(), null, (s, e) => viewer.PrintingSystem?.SetPaperKind(k));
            bar.Items.Add(paper);
            Add(PrintingSystemCommand.ZoomIn, "Zoom In", () => viewer.Zoom *= 1.25f);
            Add(PrintingSystemCommand.ZoomOut, "Zoom Out", () => viewer.Zoom /= 1.25f);
            bar.Visible = true;
        }

        void Add(PrintingSystemCommand cmd, string text, Action click) =>
            viewer.ToolBar.Items.Add(new ToolStripButton(text, null, (s, e) => click()) { Tag = cmd });

        /// <summary>
        /// Only Print, PageSetup, ZoomIn and ZoomOut have items, so any other command gives null
        /// here, while the DevExpress bar manager builds its full preview toolbar.
        /// </summary>
        public ToolStripItem GetBarItemByCommand(PrintingSystemCommand command)
        {
            foreach (ToolStripItem i in viewer.ToolBar.Items) if (Equals(i.Tag, command)) return i;
            return null;
        }

        public class BarItems
        {
            readonly ToolStrip bar;
            internal BarItems(ToolStrip bar) { this.bar = bar; }
            public void Remove(ToolStripItem item) { if (item != null) bar.Items.Remove(item); }
        }
    }

    public class PrintPreviewFormExBase : Form
    {
        public PrintPreviewFormExBase()
        {
            Text = "Print Preview";
            Size = new Size(1000, 750);
            Viewer = new DocumentViewer { Dock = DockStyle.Fill, BackColor = SystemColors.AppWorkspace };
            Controls.Add(Viewer);
            new DocumentViewerBarManager { Form = this }.Initialize(Viewer);
        }
        public DocumentViewer Viewer { get; }
        public bool SaveState { get; set; }
    }

    public class PrintPreviewFormEx : PrintPreviewFormExBase
    {
        public PrintPreviewFormEx() { }
        public PrintPreviewFormEx(PrintingSystemBase printingSystem) { Viewer.PrintingSystem = printingSystem; }
    }
}
