using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelreRo.TrainingManager.UserControls.Reports;
using Xunit;
using Xunit.Abstractions;
using static TrainingManager.Tests.Bll.BllFixture;
namespace TrainingManager.Tests.Fixes
{
    [Collection("Bll")]
    public class TmpDebug : IClassFixture<ReportsTab.ReportsFixture>
    {
        readonly ITestOutputHelper o; public TmpDebug(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void Dbg()
        {
            var tab = new ReportUserControl { Dock = DockStyle.Fill };
            var form = new Form(); form.Controls.Add(tab); form.Show();
            var cb = (ComboBox)tab.GetType().GetField("comboBoxCourses", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tab);
            var dv = (DataView)cb.DataSource;
            o.WriteLine($"before items={cb.Items.Count} dv={dv.Count} sel={cb.SelectedValue} idx={cb.SelectedIndex} cols={dv.Table.Columns.Count}");
            try { NewCourse(0); } catch (Exception e) { o.WriteLine(e.Message); }
            o.WriteLine($"after items={cb.Items.Count} dv={dv.Count} sel={cb.SelectedValue} idx={cb.SelectedIndex} cols={dv.Table.Columns.Count} ds={cb.DataSource==dv} vm={cb.ValueMember}");
            var list = (ListControl)tab.Controls.Find("kryptonListBoxReports", true).FirstOrDefault() ?? (ListControl)tab.GetType().GetField("kryptonListBoxReports", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tab);
            foreach (int id in ((DataView)list.DataSource).Cast<DataRowView>().Select(r => (int)r["REPORTID"]).ToList())
            {
                o.WriteLine($"rep {id} items={cb.Items.Count} sel={cb.SelectedValue} idx={cb.SelectedIndex} filter={dv.RowFilter} dv={dv.Count}");
                try { list.SelectedValue = id; } catch (Exception e) { o.WriteLine(e.GetType().Name); }
            }
            try { cb.SelectedValue = -1; } catch (Exception e) { o.WriteLine(e.ToString()); }
            o.WriteLine($"set items={cb.Items.Count} sel={cb.SelectedValue} idx={cb.SelectedIndex} item0={(cb.Items.Count>0?cb.Items[0]:null)} {string.Join(",", dv.Cast<DataRowView>().Take(3).Select(r => r["CourseID"] + ":" + r["CourseTitleAndNumberWithStatus"]))}");
        }
    }
}
