/*
 * Lays out the shared shell of the main window's tabs. A split container holds
 * kryptonHeaderLeftPane over kryptonPanel2 on the left and kryptonHeaderRightPane over
 * kryptonPanel1 on the right, with an optional instructions strip above it. Subclasses fill the
 * panels through the protected fields, and InstructionText shows or hides the strip.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager
{
    /// <summary>Base of the main window's tabs: a header and panel on the left, a header and panel on the right.</summary>
    public class TwoPanelViewBase : UserControl
    {
        protected KryptonSplitContainer kryptonSplitContainer1 = new() { Dock = DockStyle.Fill };
        protected KryptonHeader kryptonHeaderLeftPane = new() { Dock = DockStyle.Top };
        protected KryptonHeader kryptonHeaderRightPane = new() { Dock = DockStyle.Top };
        protected KryptonPanel kryptonPanel1 = new() { Dock = DockStyle.Fill };
        protected KryptonPanel kryptonPanel2 = new() { Dock = DockStyle.Fill };
        private readonly Label labelInstructions = new() { Dock = DockStyle.Top, AutoSize = false, Height = 20, Visible = false };

        public TwoPanelViewBase()
        {
            // Each Fill panel is added before its Top header because WinForms docks in reverse
            // z-order. The header, added later, takes the top edge first, and the panel fills what
            // is left.
            kryptonSplitContainer1.Panel1.Controls.Add(kryptonPanel2);
            kryptonSplitContainer1.Panel1.Controls.Add(kryptonHeaderLeftPane);
            kryptonSplitContainer1.Panel2.Controls.Add(kryptonPanel1);
            kryptonSplitContainer1.Panel2.Controls.Add(kryptonHeaderRightPane);
            // The same rule applies here: the instructions label, added last, claims the top strip
            // before the split container fills the rest.
            Controls.Add(kryptonSplitContainer1);
            Controls.Add(labelInstructions);
        }

        public string InstructionText
        {
            get => labelInstructions.Text;
            set
            {
                labelInstructions.Text = value;
                // Null, empty or blank text hides the label, so the split container gets its 20
                // pixels back.
                labelInstructions.Visible = !string.IsNullOrWhiteSpace(value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolStripTextSearchBox SearchBox { get; set; }

        public KryptonHeader LeftHeader => kryptonHeaderLeftPane;
        public KryptonHeader RightHeader => kryptonHeaderRightPane;
    }
}
