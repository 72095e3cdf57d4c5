/*
 * Exposes the personnel view with display names computed in code from process-wide format strings,
 * which are read from the PersonnelNameFormat system parameter and cached in static fields.
 * Loading through LoadAll or LoadAllWithoutNotes then writes the computed names back into the
 * DISPLAYNAME and DISPLAYNAMEANDNUMBER columns, so bound tables show them. ConvertRtfNotesToText
 * replaces the byte NOTES column with a plain-text Notes column.
 */
namespace AssetManager.BLL
{
    using TelreRo.Common;
    using TelreRo.Common.DAL;
    using TelreRo.Common.Extensions;

    public class PersonnelDataView : AssetManager.DAL._PERSONNELVIEW
    {
        public PersonnelDataView()
        {
            base.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// An empty cached value triggers UpdateDisplayNameFormat, so assigning an empty string
        /// forces a reload on the next read.
        /// </summary>
        public static string DisplayNameFormatString
        {
            get
            {
                if (string.IsNullOrEmpty(displayNameFormatString))
                {
                    UpdateDisplayNameFormat();
                }

                return displayNameFormatString;
            }

            // Setting this directly leaves DisplayNameAndNumberFormatString unchanged;
            // UpdateDisplayNameFormat rebuilds both.
            set
            {
                displayNameFormatString = value;
            }
        }

        public static string DisplayNameAndNumberFormatString
        {
            get
            {
                if (string.IsNullOrEmpty(displayNameAndNumberFormatString))
                {
                    UpdateDisplayNameFormat();
                }

                return displayNameAndNumberFormatString;
            }

            set
            {
                displayNameAndNumberFormatString = value;
            }
        }

        /// <summary>
        /// Computed from the names on every read, ignoring what the column holds, with commas
        /// removed from the format when either name is empty.
        /// </summary>
        public override string? DISPLAYNAME
        {
            get
            {
                string formatString = PersonnelDataView.DisplayNameFormatString;
                if (string.IsNullOrEmpty(this.s_FIRSTNAME) || string.IsNullOrEmpty(this.s_LASTNAME))
                {
                    formatString = PersonnelDataView.DisplayNameFormatString.Replace(",", string.Empty);
                }

                return string.Format(formatString, this.FIRSTNAME.Trim(), this.LASTNAME.Trim()).Trim();
            }

            set
            {
                base.DISPLAYNAME = value;
            }
        }

        /// <summary>
        /// Same computation as DISPLAYNAME, with the barcode added as argument {2}.
        /// </summary>
        public override string? DISPLAYNAMEANDNUMBER
        {
            get
            {
                string formatString = PersonnelDataView.DisplayNameAndNumberFormatString;
                if (string.IsNullOrEmpty(this.s_FIRSTNAME) || string.IsNullOrEmpty(this.s_LASTNAME))
                {
                    formatString = PersonnelDataView.DisplayNameAndNumberFormatString.Replace(",", string.Empty);
                }

                return string.Format(formatString, this.FIRSTNAME.Trim(), this.LASTNAME.Trim(), this.PERSONNELBARCODE.Trim()).Trim();
            }

            set
            {
                base.DISPLAYNAMEANDNUMBER = value;
            }
        }

        public System.Data.DataRow DataRow => base.DataRow;

        /// <summary>
        /// Hides the base LoadAll so that every full load also refreshes the computed name columns.
        /// </summary>
        public new bool LoadAll()
        {
            bool loaded = base.LoadAll();
            this.UpdateDisplayNameColumn();
            return loaded;
        }

        public void LoadAllWithoutNotes()
        {
            // Clearing first stops columns or filters from an earlier query on this instance from
            // carrying over.
            this.Query.ResultColumnsClear();
            this.Query.FlushWhereParameters();

            this.AddNonNotesColumns();
            this.Query.Load();

            this.UpdateDisplayNameColumn();
        }

        /// <summary>
        /// Selects the view columns used for listing without the raw NOTES bytes, taking NOTESTEXT
        /// instead.
        /// </summary>
        public void AddNonNotesColumns()
        {
            this.Query.AddResultColumn("PERSONNELID");
            this.Query.AddResultColumn("AUTOBARCODE");
            this.Query.AddResultColumn("DATECREATED");
            this.Query.AddResultColumn("DATEUPDATED");
            this.Query.AddResultColumn("DISPLAYNAME");
            this.Query.AddResultColumn("DISPLAYNAMEANDNUMBER");
            this.Query.AddResultColumn("EMAILADDRESS");
            this.Query.AddResultColumn("FIRSTNAME");
            this.Query.AddResultColumn("HOMEPHONENUMBER");
            this.Query.AddResultColumn("JOBTITLE");
            this.Query.AddResultColumn("JOBTITLE_ID");
            this.Query.AddResultColumn("LASTNAME");
            this.Query.AddResultColumn("MOBILEPHONENUMBER");
            this.Query.AddResultColumn("PAGERNUMBER");
            this.Query.AddResultColumn("PERSONNELBARCODE");
            this.Query.AddResultColumn("PERSONNELGROUP");
            this.Query.AddResultColumn("PERSONNELGROUP_ID");
            this.Query.AddResultColumn("PERSONNELSTATUS");
            this.Query.AddResultColumn("STATUS_ID");
            this.Query.AddResultColumn("WORKPHONENUMBER");
            this.Query.AddResultColumn("NOTESTEXT");
        }

        /// <summary>
        /// Adds a NotesText column if it is missing, fills it from each row's NOTES bytes converted
        /// from RTF, then removes NOTES and renames NotesText to Notes. An empty result returns
        /// before any column is touched.
        /// </summary>
        public void ConvertRtfNotesToText(bool convertLineBreaksToHtml)
        {
            if (this.RowCount == 0)
            {
                return;
            }

            if (!this.DefaultView.Table.Columns.Contains("NotesText"))
            {
                this.DefaultView.Table.Columns.Add("NotesText", System.Type.GetType("System.String"));
            }

            this.Rewind();
            do
            {
                string? rawNotes = Utilities.ConvertByteArrayToString(this.NOTES);
                this.DataRow["NotesText"] = rawNotes!.ConvertRtfToText(convertLineBreaksToHtml);
            } while (this.MoveNext());

            if (this.DefaultView.Table.Columns.Contains("NOTES"))
            {
                this.DefaultView.Table.Columns.Remove("NOTES");
            }

            if (this.DefaultView.Table.Columns.Contains("NotesText"))
            {
                this.DefaultView.Table.Columns["NotesText"].ColumnName = "Notes";
            }
        }

        /// <summary>
        /// Does nothing unless both name columns exist and there is at least one row; otherwise
        /// copies the computed names into every row and leaves the cursor past the last row.
        /// </summary>
        public void UpdateDisplayNameColumn()
        {
            if (!this.DataTable.Columns.Contains("DISPLAYNAME"))
            {
                return;
            }

            if (!this.DataTable.Columns.Contains("DISPLAYNAMEANDNUMBER"))
            {
                return;
            }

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

        public static void UpdateDisplayNameFormat()
        {
            var systemParams = new SystemParams();
            systemParams.Where.ParameterKey.Value = "PersonnelNameFormat";
            // A missing parameter row or an empty value falls back to last name, comma, first
            // name.
            if (systemParams.Query.Load() && !string.IsNullOrEmpty(systemParams.ParameterValue))
            {
                DisplayNameFormatString = systemParams.ParameterValue;
            }
            else
            {
                DisplayNameFormatString = "{1}, {0}";
            }

            // With the default format this yields "{1}, {0} ({2})".
            DisplayNameAndNumberFormatString = DisplayNameFormatString + " ({2})";
        }

        /// <summary>
        /// Both start empty, so the first read of either format string loads it.
        /// </summary>
        private static string displayNameFormatString = string.Empty;
        private static string displayNameAndNumberFormatString = string.Empty;
    }
}
