using System.ComponentModel;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls.Assignments
{
    public class AssigmentsGrid : GridBase { }

    /// <summary>The Assignments tab of a course: the assignments that require it.</summary>
    public class AssignmentsForCourse : UserControl
    {
        public AssignmentsForCourse() => Controls.Add(Grid);

        public GridBase Grid { get; } = new() { Dock = DockStyle.Fill };

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TabPage TabPageControl { get; set; }
    }
}
