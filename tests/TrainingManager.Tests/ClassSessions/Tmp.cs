using System.IO;
using System.Windows.Forms;
using TelreRo.TrainingManager.Forms;
using Xunit;
using static TrainingManager.Tests.PersonnelTab.PersonnelFixture;
namespace TrainingManager.Tests.SessionsTab
{
    [Collection("Bll")]
    public class TmpTests : IClassFixture<SessionsFixture>
    {
        [Fact]
        public void TmpDialog()
        {
            TelreRo.TrainingManager.Program.ClassSessionFormPresenter.openClassSessionForm(FormMode.Edit, 3);
            Answer(DialogResult.OK);
            var a = new Form().ShowDialog();
            Answer(DialogResult.OK);
            a = new Form().ShowDialog();
            var s = new SelectStudents();
            s.CourseTitle = "x"; s.CourseSession = "y"; s.Capacity = 10; s.CourseID = 1;
            s.StudentsToEnrollDataTable = TelreRo.TrainingManager.BLL.ClassSessions.EnrolledStudentsTable(29);
            File.AppendAllText("/tmp/dbg3", a + " " + s.DialogResult + " " + s.Visible + " " + s.IsHandleCreated);
            Answer(DialogResult.OK);
            try { File.AppendAllText("/tmp/dbg3", " " + s.ShowDialog()); } catch (System.Exception x) { File.AppendAllText("/tmp/dbg3", x.ToString()); }
        }
    }
}
