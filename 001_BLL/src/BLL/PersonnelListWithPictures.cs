/*
 * Personnel list with pictures whose display names are formatted with the shared PersonnelDataView
 * format strings, plus helpers that write those names into each row and turn the byte Notes column
 * into a NotesString text column.
 */
namespace AssetManager.BLL
{
    using TelreRo.Common;
    using TelreRo.Common.DAL;

    public class PersonnelListWithPictures : AssetManager.DAL._PERSONNELLISTWITHPICTURES
    {
        public PersonnelListWithPictures()
        {
            base.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public override string? DISPLAYNAME
        {
            get
            {
                // Unlike PersonnelDataView, neither the names nor the result are trimmed, and
                // commas are kept when a name is empty.
                return string.Format(BLL.PersonnelDataView.DisplayNameFormatString, FIRSTNAME, LASTNAME);
            }

            set
            {
                base.DISPLAYNAME = value;
            }
        }

        public override string? DISPLAYNAMEANDNUMBER
        {
            get
            {
                return string.Format(BLL.PersonnelDataView.DisplayNameAndNumberFormatString, FIRSTNAME, LASTNAME, PERSONNELBARCODE);
            }

            set
            {
                base.DISPLAYNAMEANDNUMBER = value;
            }
        }

        /// <summary>
        /// Assumes both name columns exist; it leaves the cursor past the last row.
        /// </summary>
        public void UpdateDisplayNameColumn()
        {
            if (this.RowCount == 0)
            {
                return;
            }

            this.Rewind();
            do
            {
                this.DataRow["DISPLAYNAME"] = this.DISPLAYNAME;
                this.DataRow["DISPLAYNAMEANDNUMBER"] = this.DISPLAYNAMEANDNUMBER;
            } while (this.MoveNext());
        }

        public void ConvertNotesFromBlobsToStrings()
        {
            if (!this.DefaultView.Table.Columns.Contains("NotesString"))
            {
                this.AddColumn("NotesString", System.Type.GetType("System.String"));
            }

            if (this.RowCount > 0)
            {
                foreach (System.Data.DataRow row in this.DataTable.Rows)
                {
                    // Null or DBNull notes become an empty string, so every row gets a NotesString
                    // value.
                    if (row["Notes"] is not System.DBNull && row["Notes"] != null)
                    {
                        row["NotesString"] = Utilities.ConvertByteArrayToString((byte[])row["Notes"]);
                    }
                    else
                    {
                        row["NotesString"] = string.Empty;
                    }
                }
            }
        }
    }
}
