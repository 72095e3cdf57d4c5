/*
 * Shows the SYSTEMLOG table, newest entry first, in a read-only grid. The grid is filled once in
 * the constructor through a Firebird data adapter, before the form is shown, and only the Close
 * button stays visible.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using TelreRo.Common.DAL;

namespace TelreRo.Common.Forms
{
    public class SystemLogViewer : TwoPanelFormBase
    {
        private readonly DataGridView grid = new DataGridView { Name = "grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };

        public SystemLogViewer()
        {
            Text = "System Log";
            ClientSize = new Size(800, 450);
            panelMiddle.Controls.Add(grid);
            buttonCancel.Visible = false;
            buttonOk.Text = "Close";
            var log = new DataTable();
            using (var adapter = new FbDataAdapter("SELECT CREATEDDATETIME, LOGTYPE, LOGVALUE, APPUSER, MACHINENAME, MACHINEUSER FROM SYSTEMLOG ORDER BY CREATEDDATETIME DESC", TelreRoDatabase.ConnectionString))
                adapter.Fill(log);
            grid.DataSource = log;
        }
    }
}
