using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls.Curriculum
{
    /// <summary>The curriculum tree of the Curriculum tab (the tab is removed at start by Main; no presenter fills it).</summary>
    public class CurriculumTreeView : UserControl
    {
        public CurriculumTreeView() => Controls.Add(new TreeView { Dock = DockStyle.Fill });
    }
}

namespace TelreRo.TrainingManager.UserControls.Attendance
{
    /// <summary>A person's attendance list, as AttendanceListPresenter drives it (nothing creates that presenter).</summary>
    public class AttendanceByStudentView : UserControl
    {
        public event EventHandler AttendanceListRowCountChanged;

        public AttendanceByStudentView()
        {
            Controls.Add(Grid);
            Grid.RowCountChanged += (s, e) => AttendanceListRowCountChanged?.Invoke(s, e);
        }

        public GridBase Grid { get; } = new() { Dock = DockStyle.Fill };
    }
}
