/*
 * Builds the class-sessions tab as a passive view whose toolbar buttons, filter combo, search box
 * and grid only raise events for a presenter to handle. It exposes the grid, the chosen filter and
 * a no-results label. The filter choice is restored from application settings and written back to
 * them. An Application.Idle handler keeps the selection-dependent buttons in step with the grid.
 * Once the tab is selected, the same handler merges database changes into the list a single time,
 * guarded by the static Refreshed flag; the flag is public, so clearing it allows another merge.
 */
using System;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.Presenters;
using TrainingManagerWindows.Properties;

namespace TelreRo.TrainingManager.UserControls
{
    /// <summary>The Class Sessions tab: the session list with its date filter, search and commands; loads itself when first shown.</summary>
    public class ClassSessionsView : TwoPanelViewBase
    {
        /// <summary>
        /// Static, so every instance shares it; once Application_Idle sets it, the merge is skipped
        /// until the flag is cleared again.
        /// </summary>
        public static bool Refreshed = false;
        private readonly GridBase grid = new() { Dock = DockStyle.Fill, IncludeCopyToNewContextMenu = true };
        private readonly ToolStrip toolStrip = new() { GripStyle = ToolStripGripStyle.Hidden, Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F) };
        private readonly ToolStripComboBox comboDateFilter = new() { DropDownStyle = ComboBoxStyle.DropDownList, Size = new System.Drawing.Size(120, 21) };
        private readonly ToolStripTextSearchBox searchBox = new() { DefaultText = " Search Class Sessions", Size = new System.Drawing.Size(110, 21) };
        private readonly Label labelNoResults = new() { Dock = DockStyle.Top, Text = "No matching class sessions found.", Visible = false };
        /// <summary>
        /// These four act on one chosen session; Application_Idle enables them only while the grid
        /// has a selected row.
        /// </summary>
        private readonly ToolStripButton buttonEdit, buttonCopy, buttonDelete, buttonEnroll;

        /// <summary>
        /// Each event only relays a UI action and the view does no data work itself.
        /// NewFilterSelected sends a string as its sender ("PreDefinedFilter" or "QuickSearch") so
        /// the handler can tell which filter changed.
        /// </summary>
        public event EventHandler ClassSessionListRowCountChanged, NewFilterSelected, EnrollStudentsClicked, DeleteClassSessionClicked,
            ExportSessionsClicked, ClassRosterButtonClicked, PrintCertificatesButtonClicked, EmailReminderClicked, RefreshClicked,
            NewClassSessionClicked, ClassSessionClicked, CopyToNewClicked;

        public ClassSessionsView()
        {
            kryptonSplitContainer1.Panel1Collapsed = true;
            kryptonHeaderRightPane.Values.Heading = "Class Sessions";
            comboDateFilter.Items.AddRange(new object[] { "Upcoming Sessions", "Recent Sessions", "Enrolled Sessions", "All Sessions" });
            // If the saved text matches none of the four items, nothing is selected and
            // SelectedIndex stays -1, so the next line falls back to "Upcoming Sessions".
            comboDateFilter.SelectedItem = AppSettings.Default.DefaultClassSessionsFilter;
            if (comboDateFilter.SelectedIndex < 0) comboDateFilter.SelectedIndex = 0;
            // Subscribed after the initial selection, so restoring the saved filter neither writes
            // it back nor raises NewFilterSelected during construction.
            comboDateFilter.SelectedIndexChanged += (s, e) =>
            {
                AppSettings.Default.DefaultClassSessionsFilter = DateFilter;
                NewFilterSelected?.Invoke("PreDefinedFilter", e);
            };
            searchBox.TextChanged += (s, e) => NewFilterSelected?.Invoke("QuickSearch", e);
            var roster = new ToolStripDropDownButton("Roster", Resources.preview16);
            // All three roster entries raise the same event, with the clicked menu item as sender
            // so the handler can tell them apart.
            foreach (var option in new[] { "Class Roster", "Blank Roster...", "Extra Rows..." })
                roster.DropDownItems.Add(option, null, (s, e) => ClassRosterButtonClicked?.Invoke(s, e));
            // Items appear left to right in this order; the assignments inside the initializer
            // capture the buttons that Application_Idle enables and disables.
            toolStrip.Items.AddRange(new ToolStripItem[]
            {
                Button("&New", Resources.NewDocument16, (s, e) => NewClassSessionClicked?.Invoke(s, e)),
                buttonEdit = Button("&Edit", Resources.EditTable16, (s, e) => ClassSessionClicked?.Invoke(s, e)),
                buttonCopy = Button("Copy", null, (s, e) => CopyToNewClicked?.Invoke(s, e)),
                buttonDelete = Button("&Delete", Resources.Delete16, (s, e) => DeleteClassSessionClicked?.Invoke(s, e)),
                buttonEnroll = Button("Enroll", Resources.personal16, (s, e) => EnrollStudentsClicked?.Invoke(s, e)),
                roster,
                Button("Certificates", null, (s, e) => PrintCertificatesButtonClicked?.Invoke(s, e)),
                Button("Reminder", Resources.mail_send16, (s, e) => EmailReminderClicked?.Invoke(s, e)),
                Button("Export", Resources.Export22a, (s, e) => ExportSessionsClicked?.Invoke(s, e)),
                new ToolStripSeparator(), comboDateFilter, searchBox,
                Button("Refresh", Resources.reload_page, (s, e) => RefreshClicked?.Invoke(s, e))
            });
            // Docking is applied in reverse add order: the toolbar, added last, docks at the top
            // first, the label sits below it, and the grid fills the rest.
            kryptonPanel1.Controls.Add(grid);
            kryptonPanel1.Controls.Add(labelNoResults);
            kryptonPanel1.Controls.Add(toolStrip);
            SearchBox = searchBox;
            // Grid clicks and context-menu actions raise the same events as the toolbar buttons,
            // so one handler serves both paths.
            grid.ItemClicked += (s, e) => ClassSessionClicked?.Invoke(s, e);
            grid.NewItemClicked += (s, e) => NewClassSessionClicked?.Invoke(s, e);
            grid.CopyToNewItemClicked += (s, e) => CopyToNewClicked?.Invoke(s, e);
            grid.DeleteItemClicked += (s, e) => DeleteClassSessionClicked?.Invoke(s, e);
            grid.RowCountChanged += (s, e) => ClassSessionListRowCountChanged?.Invoke(s, e);
            // Idle fires very often, so the handler must stay cheap. Application.Idle is a static
            // event, so it is unhooked on Dispose; otherwise it would keep this view alive and
            // keep calling it.
            Application.Idle += Application_Idle;
            Disposed += (s, e) => Application.Idle -= Application_Idle;
        }

        private static ToolStripButton Button(string text, System.Drawing.Image image, EventHandler click) => new(text, image, click);

        public GridBase Grid => grid;

        /// <summary>
        /// Falls back to "All Sessions" when nothing is selected.
        /// </summary>
        public string DateFilter => comboDateFilter.SelectedItem?.ToString() ?? "All Sessions";

        public void ShowNoResultsMessage(bool displayMessage) => labelNoResults.Visible = displayMessage;

        /// <summary>Loads the list (through ClassSessionsData) when the tab first shows, and merges changes each time it is selected again.</summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            // Runs on every idle pass, before the early return, so the buttons follow the
            // selection even when no merge is due.
            buttonEdit.Enabled = buttonCopy.Enabled = buttonDelete.Enabled = buttonEnroll.Enabled = grid.GridView.SelectedRows.Count > 0;
            // Each idle pass returns here until the presenter exists and the main window shows the
            // class-sessions tab.
            if (Refreshed || Program.ClassSessionListPresenter == null || Program.MainView?.SelectedTab?.Name != "tabPageClassSessions")
                return;
            // Set before merging, so later idle passes return early even if a merge call throws.
            Refreshed = true;
            // Changed records are merged first, then deleted ones are taken out.
            ClassSessionListPresenter.MergeChangesFromDatabase();
            ClassSessionListPresenter.MergeDeletedRecordsFromDatabase(true);
        }
    }
}
