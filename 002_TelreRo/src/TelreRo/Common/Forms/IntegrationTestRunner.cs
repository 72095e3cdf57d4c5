/*
 * Lists the given integration tests and shows the selected test's display result and debug result
 * in a read-only text box. The list items are the test objects themselves, captioned through
 * DisplayMember "Name". Selecting an item, or clearing every test's results, redraws the text
 * through ShowResult.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.Services.IntegrationTests;

namespace TelreRo.Common.Forms
{
    // Lists the integration tests with their results.
    public class IntegrationTestRunner : TwoPanelFormBase
    {
        private readonly ListBox list = new ListBox { Name = "list", Dock = DockStyle.Left, Width = 220, DisplayMember = "Name" };
        private readonly TextBox result = new TextBox { Name = "result", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };

        public IntegrationTestRunner(IEnumerable<IIntegrationTest> tests)
        {
            Text = "Integration Tests";
            ClientSize = new Size(700, 400);
            // result is added first, so it is docked last and fills the space left of the
            // left-docked list.
            panelMiddle.Controls.AddRange(new Control[] { result, list });
            list.Items.AddRange(tests.Cast<object>().ToArray());
            list.SelectedIndexChanged += (s, e) => ShowResult();
            buttonCancel.Text = "Clear Results";
            // With no DialogResult, Clear Results leaves the dialog open.
            buttonCancel.DialogResult = DialogResult.None;
            buttonCancel.Click += (s, e) => { foreach (IIntegrationTest t in list.Items) t.ClearResults(); ShowResult(); };
            buttonOk.Text = "Close";
            buttonOk.Click += (s, e) => Close();
            // Selecting the first test raises SelectedIndexChanged, so its result shows at once;
            // with no tests the text stays empty.
            if (list.Items.Count > 0) list.SelectedIndex = 0;
        }

        private void ShowResult()
        {
            var test = list.SelectedItem as IIntegrationTest;
            result.Text = test == null ? string.Empty : test.DisplayResult + System.Environment.NewLine + System.Environment.NewLine + test.DebugResult;
        }
    }
}
