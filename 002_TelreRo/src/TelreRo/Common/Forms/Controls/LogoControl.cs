/*
 * Edits the report logo kept in the FileAttachments table. It loads the stored image when the
 * control loads, lets the user pick a new image file or remove the current one, and writes to the
 * database only when SaveChanges is called. logoData holds the raw bytes and LogoName the file
 * name. LogoChanged becomes true after Browse or Remove and false after a save.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using TelreRo.Common.DAL;

namespace TelreRo.Common.Forms.Controls
{
    // The company logo printed on reports: one FILEATTACHMENTS row with RECORDTYPE 'Logo'.
    public class LogoControl : UserControl
    {
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private byte[] logoData;

        public LogoControl()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 90, FlowDirection = FlowDirection.TopDown };
            var browse = new Button { Text = "Browse..." };
            var remove = new Button { Text = "Remove" };
            browse.Click += (s, e) => Browse();
            // Removing only clears the in-memory logo; the stored row is deleted when SaveChanges
            // later runs with logoData null.
            remove.Click += (s, e) => { logoData = null; LogoName = null; picture.Image = null; LogoChanged = true; };
            buttons.Controls.AddRange(new Control[] { browse, remove });
            Controls.AddRange(new Control[] { picture, buttons });
            // The load is skipped in the designer and when no connection string is set, so the
            // control can be shown without a database.
            Load += (s, e) => { if (!DesignMode && TelreRoDatabase.ConnectionString != null) LoadLogo(); };
        }

        public bool LogoChanged { get; set; }
        public string LogoName { get; set; }

        private void Browse()
        {
            using var dialog = new OpenFileDialog { Filter = "Images (*.png;*.jpg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp" };
            if (dialog.ShowDialog() != DialogResult.OK) return;
            // The file is kept as raw bytes so SaveChanges can store it unchanged, and the picture
            // is decoded from those same bytes.
            logoData = File.ReadAllBytes(dialog.FileName);
            LogoName = Path.GetFileName(dialog.FileName);
            picture.Image = Image.FromStream(new MemoryStream(logoData));
            LogoChanged = true;
        }

        private void LoadLogo()
        {
            using var connection = new FbConnection(TelreRoDatabase.ConnectionString);
            connection.Open();
            using var reader = new FbCommand("SELECT \"FileName\", \"FileData\" FROM \"FileAttachments\" WHERE \"RecordType\" = 'Logo'", connection).ExecuteReader();
            // Only the first matching row is read; if there is no row or FileData is null, the
            // control stays empty.
            if (!reader.Read() || reader.IsDBNull(1)) return;
            LogoName = reader.GetString(0);
            logoData = (byte[])reader[1];
            picture.Image = Image.FromStream(new MemoryStream(logoData));
        }

        public void SaveChanges()
        {
            using var connection = new FbConnection(TelreRoDatabase.ConnectionString);
            connection.Open();
            using var transaction = connection.BeginTransaction();
            // Every Logo row is deleted before the optional insert, inside one transaction, so at
            // most one Logo row remains once this commits. If the insert throws, nothing is
            // committed.
            new FbCommand("DELETE FROM \"FileAttachments\" WHERE \"RecordType\" = 'Logo'", connection, transaction).ExecuteNonQuery();
            if (logoData != null)
            {
                // The row is flagged as a picture and linked to no record (Record_ID 0).
                var insert = new FbCommand("INSERT INTO \"FileAttachments\" (\"FileName\", \"FileData\", \"IsPicture\", \"Record_ID\", \"RecordType\") VALUES (@name, @data, 1, 0, 'Logo')", connection, transaction);
                insert.Parameters.AddWithValue("@name", LogoName);
                insert.Parameters.AddWithValue("@data", logoData);
                insert.ExecuteNonQuery();
            }
            transaction.Commit();
            // Reached only after a successful commit; if any step throws, LogoChanged stays true.
            LogoChanged = false;
        }
    }
}
