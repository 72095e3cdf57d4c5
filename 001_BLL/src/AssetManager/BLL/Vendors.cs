/*
 * Adds vendor rules on top of the generated _Vendors and _VendorsView entities: trimmed string
 * reads, a Yes/No auto-barcode flag, byte-array notes exposed as strings, and RTF-to-text
 * conversion of notes. Vendors.Save checks write access; for rows not being deleted it then
 * numbers, validates and stamps them. It then flags vendor data as changed, writes, and raises
 * VendorSaved. A new auto-barcode vendor is first inserted with a random number to obtain its
 * VendorID, then renumbered as VND plus the padded ID. VendorsWithOptionalNotes loads empty notes
 * and, when notes are empty, updates without the Notes column.
 */
#region Using directives

using System;
using System.Data;
using System.Windows.Forms;
using TelreRo.Common.Logger;
using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
    /// <summary>
    /// Thrown by ValidateVendorNumber when an added or changed vendor number matches one already
    /// stored.
    /// </summary>
    public class InvalidVendorNumberException : ApplicationException
    {
        public InvalidVendorNumberException()
            : base()
        {

        }

        public InvalidVendorNumberException(string s)
            : base(s)
        {
        }

        public InvalidVendorNumberException(string s, Exception ex)
            : base(s, ex)
        {

        }
    }

    /// <summary>
    /// Thrown by ValidateVendorNumber when the VendorNumber column is null on an added or changed
    /// row.
    /// </summary>
    public class MissingVendorNumberException : ApplicationException
    {
        public MissingVendorNumberException()
            : base()
        {
        }

        public MissingVendorNumberException(string s)
            : base(s)
        {
        }

        public MissingVendorNumberException(string s, Exception ex)
            : base(s, ex)
        {

        }
    }

    /// <summary>
    /// Thrown by GetNotes when its query does not return exactly one row.
    /// </summary>
    public class MissingVendorException : ApplicationException
    {
        public MissingVendorException()
            : base()
        {

        }

        public MissingVendorException(string s)
            : base(s)
        {
        }

        public MissingVendorException(string s, Exception ex)
            : base(s, ex)
        {

        }
    }
    /// <summary>
    /// Entity over _VendorsView that uses the shared TelreRo connection string.
    /// </summary>
    public class VendorsView : AssetManager.DAL._VendorsView
    {
        public VendorsView()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString; ;
        }


        /// <summary>
        /// Clears earlier result columns and filters, then loads every row with only the listed
        /// columns. NotesText is selected in place of Notes, so the binary notes are not fetched.
        /// </summary>
        public void LoadAllWithoutNotes()
        {
            this.Query.ResultColumnsClear();
            this.Query.FlushWhereParameters();

            this.Query.AddResultColumn("VendorID");
            this.Query.AddResultColumn("Address1");
            this.Query.AddResultColumn("Address2");
            this.Query.AddResultColumn("AutoBarcode");
            this.Query.AddResultColumn("City");
            this.Query.AddResultColumn("ContactName");
            this.Query.AddResultColumn("Country");
            this.Query.AddResultColumn("DateCreated");
            this.Query.AddResultColumn("DateUpdated");
            this.Query.AddResultColumn("Email");
            this.Query.AddResultColumn("PhoneNumber");
            this.Query.AddResultColumn("PostalCode");
            this.Query.AddResultColumn("State");
            this.Query.AddResultColumn("VendorName");
            this.Query.AddResultColumn("VendorNumber");
            this.Query.AddResultColumn("Website");
            this.Query.AddResultColumn("NotesText");

            this.Query.Load();
        }
    }

    /// <summary>
    /// Vendor entity whose Save runs numbering, validation and date stamping in a fixed order
    /// before the base write.
    /// </summary>
    public class Vendors : AssetManager.DAL._Vendors
    {
        #region Events

        /// <summary>
        /// Raised only after base.Save in Save returns, so handlers see the row already written; it
        /// is not raised when an earlier step throws.
        /// </summary>
        public event EventHandler VendorSaved;

        #endregion

        public Vendors()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString; ;
        }


        /// <summary>
        /// Makes the inherited current row public, for callers and for RowState.
        /// </summary>
        public DataRow DataRow
        {
            get { return base.DataRow; }
        }

        /// <summary>
        /// Counts vendors with a throwaway Vendors instance, so this object's rows stay untouched.
        /// COUNT always yields one row, and Convert.ToInt32 accepts whatever integer type the
        /// provider returns for it.
        /// </summary>
        public static int TotalRecordCount
        {
            get
            {
                Vendors table = new Vendors();

                string sourceTable = "Vendors";
                string appKey = "VendorID";

                string db2SqlStr = "SELECT COUNT(\"" + appKey + "\") FROM \"" + sourceTable + "\"";

                table.LoadFromRawSql(db2SqlStr);

                int recordCount = System.Convert.ToInt32(table.DefaultView.Table.Rows[0][0]);
                return recordCount;
            }
        }




        /// <summary>
        /// Each string override trims on read but stores exactly what is set, so a value set as "
        /// North " reads back as "North" while the row itself keeps the spaces.
        /// </summary>
        public override string Address1
        {
            get
            {
                return base.Address1.Trim();
            }
            set
            {
                base.Address1 = value;
            }
        }

        public override string Address2
        {
            get
            {
                return base.Address2.Trim();
            }
            set
            {
                base.Address2 = value;
            }
        }

        public override string City
        {
            get
            {
                return base.City.Trim();
            }
            set
            {
                base.City = value;
            }
        }

        public override string ContactName
        {
            get
            {
                return base.ContactName.Trim();
            }
            set
            {
                base.ContactName = value;
            }
        }

        public override string Country
        {
            get
            {
                return base.Country.Trim();

            }
            set
            {
                base.Country = value;
            }
        }

        public override string Email
        {
            get
            {
                return base.Email.Trim();

            }
            set
            {
                base.Email = value;
            }
        }

        public override string PhoneNumber
        {
            get
            {
                return base.PhoneNumber.Trim();

            }
            set
            {
                base.PhoneNumber = value;
            }
        }

        public override string PostalCode
        {
            get
            {
                return base.PostalCode.Trim();
            }
            set
            {
                base.PostalCode = value;
            }
        }

        public override string State
        {
            get
            {
                return base.State.Trim();

            }
            set
            {
                base.State = value;
            }
        }

        public override string VendorName
        {
            get
            {
                return base.VendorName.Trim();

            }
            set
            {
                base.VendorName = value;
            }
        }

        public override string VendorNumber
        {
            get
            {
                return base.VendorNumber.Trim();

            }
            set
            {
                base.VendorNumber = value;
            }
        }

        public override string Website
        {
            get
            {
                return base.Website.Trim();

            }
            set
            {
                base.Website = value;
            }
        }

        /// <summary>
        /// Treats "Yes" and a null or empty stored value as true; any other value, including "No"
        /// or "yes" with different case, is false. The setter writes only "Yes" or "No".
        /// </summary>
        public bool AutoBarcode
        {
            get
            {
                if (base.AutoBarcode == "Yes" || String.IsNullOrEmpty(base.AutoBarcode))
                    return true;
                else
                    return false;
            }

            set
            {
                if (value)
                    base.AutoBarcode = "Yes";
                else
                    base.AutoBarcode = "No";
            }
        }

        /// <summary>
        /// Inverse of AutoBarcode; setting it writes the opposite Yes/No value through that
        /// property's setter.
        /// </summary>
        public bool NotAutoBarcode
        {
            get
            {
                return !AutoBarcode;
            }

            set
            {
                AutoBarcode = !value;
            }
        }

        /// <summary>
        /// Converts between the stored byte array and a string through the shared Utilities helpers
        /// on every get and set.
        /// </summary>
        public string Notes
        {
            get
            {
                return TelreRo.Common.Utilities.ConvertByteArrayToString(base.Notes);
            }

            set
            {
                base.Notes = TelreRo.Common.Utilities.ConvertStringToByteArray(value);
            }
        }

        /// <summary>
        /// Loads only the Notes column for the given ID into a separate Vendors instance and
        /// returns it as a string, leaving this object's rows and position unchanged.
        /// </summary>
        public string GetNotes(int vendorId)
        {
            string db2NotesByIdStr = $"SELECT \"Notes\" FROM \"Vendors\" WHERE \"VendorID\" = {vendorId}";

            Vendors vendor = new Vendors();
            vendor.LoadFromRawSql(db2NotesByIdStr);

            // Zero rows, or more than one, raise MissingVendorException rather than returning
            // empty text.
            if (vendor.RowCount != 1)
                throw new MissingVendorException();
            
            return vendor.Notes;
        }

        /// <summary>
        /// Returns the stored notes length in bytes, as reported by OCTET_LENGTH, without fetching
        /// the notes themselves.
        /// </summary>
        public int GetNotesSize(int vendorId)
        {
            // An ID of -1 returns 0 at once, with no query.
            if (vendorId == -1)
                return 0;
            else
            {
                string db2NotesSizeStr = $"SELECT OCTET_LENGTH(\"Notes\") AS blob_size FROM \"Vendors\" WHERE \"VendorID\" = {vendorId}";
                Vendors locVendors = new Vendors();
                object notesSize = locVendors.LoadFromSqlScalar(db2NotesSizeStr);
                
                // A null Notes value makes OCTET_LENGTH give DBNull, which counts as size 0.
                if (notesSize == DBNull.Value)
                    return 0;
                
                return Convert.ToInt32(notesSize);
            }
        }

        /// <summary>
        /// New rows get DateCreated and DateUpdated from two separate DateTime.Now reads, so the
        /// two can differ by a few ticks.
        /// </summary>
        public override void AddNew()
        {
            base.AddNew();
            base.DateCreated = DateTime.Now;
            base.DateUpdated = DateTime.Now;
        }

        /// <summary>
        /// Runs an exact-match query on VendorNumber in a fresh instance. Query.Load's result is
        /// the answer: true when at least one row matched.
        /// </summary>
        public static bool VendorNumberAlreadyExists(string vendorNumber)
        {
            Vendors locVendors = new Vendors();
            locVendors.Query.AddResultColumn("VendorNumber");
            locVendors.Where.VendorNumber.Value = vendorNumber;
            locVendors.Where.VendorNumber.Operator = WhereParameter.Operand.Equal;

            return locVendors.Query.Load();
        }

        /// <summary>
        /// Order matters here: HandleAutoBarcode may insert the row and assign its final number,
        /// ValidateVendorNumber then checks that number, and DateUpdated is stamped just before the
        /// write.
        /// </summary>
        public override void Save()
        {

            // Read-only sessions fail here, before any field is changed or written.
            if (!DatabaseSecurity.CheckAuthorizationToModify())
                throw new AuthorizationFailedException("Cannot save Vendor record while logged in with read-only access");

            // Deleted rows skip numbering, validation and stamping, because ADO.NET throws when
            // column values of a deleted row are read.
            if (DataRow.RowState != DataRowState.Deleted)
            {
                HandleAutoBarcode();
                ValidateVendorNumber();
                DateUpdated = DateTime.Now;
            }
            // Marks vendor data as changed through BLL.TimeStamps on every save, deletes included.
            global::BLL.TimeStamps.SetReloadFlag(AppDataChangeType.VendorRowsChanged);
            

            base.Save();

            // Handlers run synchronously, after the write.
            if (VendorSaved != null)
                VendorSaved(this, EventArgs.Empty);

        }

        /// <summary>
        /// Clears earlier result columns and filters, then loads every vendor with the listed
        /// columns, leaving out both Notes and NotesText.
        /// </summary>
        public void LoadAllWithoutNotes()
        {
            this.Query.ResultColumnsClear();
            this.Query.FlushWhereParameters();

            this.Query.AddResultColumn("VendorID");
            this.Query.AddResultColumn("Address1");
            this.Query.AddResultColumn("Address2");
            this.Query.AddResultColumn("AutoBarcode");
            this.Query.AddResultColumn("City");
            this.Query.AddResultColumn("ContactName");
            this.Query.AddResultColumn("Country");
            this.Query.AddResultColumn("DateCreated");
            this.Query.AddResultColumn("DateUpdated");
            this.Query.AddResultColumn("Email");
            this.Query.AddResultColumn("PhoneNumber");
            this.Query.AddResultColumn("PostalCode");
            this.Query.AddResultColumn("State");
            this.Query.AddResultColumn("VendorName");
            this.Query.AddResultColumn("VendorNumber");
            this.Query.AddResultColumn("Website");

            this.Query.Load();
        }


        /// <summary>
        /// Replaces the loaded Notes column with a plain-text string column of the same name, row
        /// by row. Call it after a load that included Notes, because each row is read through the
        /// Notes property.
        /// </summary>
        public void ConvertRtfNotesToText(bool convertLineBreaksToHtml)
        {
            // An empty result returns before the new column is added, so the table keeps its
            // original Notes column.
            if (RowCount == 0)
                return;

            if (!this.DefaultView.Table.Columns.Contains("NotesText"))
                this.DefaultView.Table.Columns.Add("NotesText",Type.GetType("System.String"));
            
            // Rewind returns to the first row, so the loop covers every row whatever the earlier
            // navigation.
            this.Rewind();

            do
            {
                string rtfNotes = Notes;                
                this.DataRow["NotesText"] = ConvertRtfToText(rtfNotes,convertLineBreaksToHtml);
            } while (MoveNext());

            // Swapping the columns only after the loop lets it still read the original bytes; from
            // here on, Notes holds text, not bytes.
            if (this.DefaultView.Table.Columns.Contains("Notes"))
                this.DefaultView.Table.Columns.Remove("Notes");
            
            if (this.DefaultView.Table.Columns.Contains("NotesText"))
                this.DefaultView.Table.Columns["NotesText"].ColumnName = "Notes";


        }

        /// <summary>
        /// A RichTextBox parses the RTF, and its Text property gives the plain text. When
        /// requested, line breaks become "&lt;br/&gt;" tags, and one trailing tag is dropped.
        /// </summary>
        private string ConvertRtfToText(string rtfText, bool convertLineBreaksToHtml)
        {
            RichTextBox richTextBox = new RichTextBox
            {
                Rtf = rtfText
            };

            string returnValue = richTextBox.Text;

            if (convertLineBreaksToHtml)
            {
                // CRLF is replaced before lone LF, so each Windows line break becomes one tag, not
                // two: "a\r\nb\n" becomes "a<br/>b<br/>", then "a<br/>b" once the trailing tag is
                // removed.
                returnValue = returnValue.Replace("\r\n", "<br/>");
                returnValue = returnValue.Replace("\n", "<br/>");
                returnValue = returnValue.Replace(Environment.NewLine, "<br/>");
            }

            // Removing from the last index cuts only the final tag. This check runs even when
            // line-break conversion is off.
            if (returnValue.EndsWith("<br/>"))
            {
                returnValue = returnValue.Remove(returnValue.LastIndexOf("<br/>"));
            }

            return returnValue;
        }

        /// <summary>
        /// State of the current row, for example Added before its first save.
        /// </summary>
        public DataRowState RowState
        {
            get
            {
                return DataRow.RowState;
            }
        }

        /// <summary>
        /// Draws random integers from 0 to 9,999,998 and repeats until no stored vendor number
        /// equals the string form, so each attempt costs one query; a draw of 42 gives "42".
        /// </summary>
        private string TempUniqueNumber
        {
            get
            {
                Random random = new Random();
                string randomString;
                do
                {
                    int randomInt = random.Next(9999999);
                    randomString = randomInt.ToString();
                } while (VendorNumberAlreadyExists(randomString));

                return randomString;
            }
        }

        /// <summary>
        /// Builds "VND" plus the VendorID left-padded with zeros to seven digits, so ID 123 gives
        /// "VND0000123". IDs longer than seven digits are not cut, since PadLeft only adds
        /// characters.
        /// </summary>
        private string AutoUniqueNumber
        {
            get
            {
                string uniqueString = "VND" + VendorID.ToString().PadLeft(7, '0');

                //don't expect duplicate barcodes with above method but keep this just to be safe
                if (VendorNumberAlreadyExists(uniqueString))
                {
                    // On a clash, falls back to a random number padded the same way, for example
                    // "VND0000042".
                    return ("VND" + TempUniqueNumber.PadLeft(7, '0'));
                }
                else
                {
                    return uniqueString;
                }
            }
        }

        /// <summary>This method puts a temporary 'unique number' in the vendor number
        /// field so that the VendorID can become available.  It then updates the barcode
        /// to the vendor id.</summary>
        private void HandleAutoBarcode()
        {
            // Applies only when AutoBarcode is true, which includes rows whose flag is null or
            // empty.
            if (AutoBarcode)
            {
                //check to see if it is an adding operation
                if (DataRow.RowState == DataRowState.Added)
                {
                    //set it to a temporary number so that we can then get the vendorid to set the barcode
                    VendorNumber = TempUniqueNumber;
                    // base.Save writes the row directly, skipping this class's Save checks and
                    // event, so the insert yields the database-assigned VendorID that
                    // AutoUniqueNumber needs.
                    base.Save();
                    // The final number is written by the base.Save call at the end of Save.
                    VendorNumber = AutoUniqueNumber;
                }
                // Existing rows with the flag set but no vendor number also get a generated one.
                if (String.IsNullOrEmpty(VendorNumber))
                {
                    VendorNumber = AutoUniqueNumber;
                }
            }
        }

        /// <summary>
        /// Runs only for added rows or when VendorNumber changed. The duplicate check comes before
        /// the null check, and each failure throws rather than returning a result.
        /// </summary>
        private void ValidateVendorNumber()
        {
            //check to see if it is an adding operation
            if ((DataRow.RowState == DataRowState.Added) || (TelreRo.Common.Utilities.DataColumnChanged(DataRow, "VendorNumber")))
            {
                //validate the passed in existing barcode
                if (VendorNumberAlreadyExists(VendorNumber))
                    throw new InvalidVendorNumberException("Cannot add duplicate vendor numbers.  Vendor Number '" + VendorNumber + "' has already been added.");
                else if (IsColumnNull("VendorNumber"))
                    throw new MissingVendorNumberException("The vendor number is a required field.");
            }
        }

    }

    /// <summary>
    /// Vendors variant that never fetches notes on load and, when Notes is empty, updates without
    /// touching the stored notes.
    /// </summary>
    public class VendorsWithOptionalNotes : Vendors
    {
        /// <summary>
        /// Positional ? markers bind in the order parameters are added: the fifteen SET columns,
        /// then VendorID. CreateParametersWithNoAdditionalNotes adds them in that same order, and
        /// Notes is absent, so its stored value is kept.
        /// </summary>
        readonly string _updateCommandText = @"
            UPDATE ""Vendors""
            SET
                ""VendorName"" = ?,
                ""PhoneNumber"" = ?,
                ""Website"" = ?,
                ""ContactName"" = ?,
                ""Email"" = ?,
                ""Address1"" = ?,
                ""Address2"" = ?,
                ""City"" = ?,
                ""State"" = ?,
                ""PostalCode"" = ?,
                ""Country"" = ?,
                ""DateCreated"" = ?,
                ""DateUpdated"" = ?,
                ""VendorNumber"" = ?,
                ""AutoBarcode"" = ?
            WHERE
                ""VendorID"" = ?;
            ";

        /// <summary>
        /// Selects every vendor column but returns an empty binary blob in place of Notes, so the
        /// notes bytes are not transferred; the int vendorId is written straight into the SQL text.
        /// </summary>
        public override bool LoadByPrimaryKey(int vendorId)
        {
            string loadNoteCommandText =
                $@"
                SELECT
                    ""VendorID"",
                ""VendorName"",
                ""PhoneNumber"",
                ""Website"",
                ""ContactName"",
                ""Email"",
                ""Address1"",
                ""Address2"",
                ""City"",
                ""State"",
                ""PostalCode"",
                ""Country"",
                CAST('' AS BLOB SUB_TYPE 0) AS ""Notes"",
                ""DateCreated"",
                ""DateUpdated"",
                ""VendorNumber"",
                ""AutoBarcode""
                FROM
                    ""Vendors""
                WHERE 
                ""VendorID"" = {vendorId}";

            return LoadFromRawSql(loadNoteCommandText);
        }
        /// <summary>
        /// Same column list as LoadByPrimaryKey without the ID filter, loading all vendors with
        /// empty Notes.
        /// </summary>
        public bool LoadAll()
        {
            string loadNoteCommandText =
                @"
                SELECT
                    ""VendorID"",
                ""VendorName"",
                ""PhoneNumber"",
                ""Website"",
                ""ContactName"",
                ""Email"",
                ""Address1"",
                ""Address2"",
                ""City"",
                ""State"",
                ""PostalCode"",
                ""Country"",
                CAST('' AS BLOB SUB_TYPE 0) AS ""Notes"",
                ""DateCreated"",
                ""DateUpdated"",
                ""VendorNumber"",
                ""AutoBarcode""
                FROM
                    ""Vendors""
                ";

            return LoadFromRawSql(loadNoteCommandText);
        }

        /// <summary>
        /// Chooses the update statement from the current row's Notes: empty notes use the statement
        /// without Notes, and any other value uses the inherited update command.
        /// </summary>
        protected override IDbCommand GetUpdateCommand()
        {
            if (string.IsNullOrEmpty(Notes))
            {
                FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
                cmd.CommandText = _updateCommandText;
                cmd.CommandType = CommandType.Text;

                CreateParametersWithNoAdditionalNotes(cmd);

                return cmd;
            }
            else
            {
                return base.GetUpdateCommand();
            }

        }

        /// <summary>
        /// Binds each parameter to its source column's current row version, in the exact order of
        /// the placeholders in _updateCommandText. Reordering either side would write values into
        /// the wrong columns.
        /// </summary>
        protected IDbCommand CreateParametersWithNoAdditionalNotes(FirebirdSql.Data.FirebirdClient.FbCommand cmd)
        {
            System.Data.Common.DbParameter param;
            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.VendorName);
            param.SourceColumn = "VendorName";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.PhoneNumber);
            param.SourceColumn = "PhoneNumber";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.Website);
            param.SourceColumn = "Website";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.ContactName);
            param.SourceColumn = "ContactName";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.Email);
            param.SourceColumn = "Email";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.Address1);
            param.SourceColumn = "Address1";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.Address2);
            param.SourceColumn = "Address2";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.City);
            param.SourceColumn = "City";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.State);
            param.SourceColumn = "State";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.PostalCode);
            param.SourceColumn = "PostalCode";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.Country);
            param.SourceColumn = "Country";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.DateCreated);
            param.SourceColumn = "DateCreated";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.DateUpdated);
            param.SourceColumn = "DateUpdated";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.VendorNumber);
            param.SourceColumn = "VendorNumber";
            param.SourceVersion = DataRowVersion.Current;

            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.AutoBarcode);
            param.SourceColumn = "AutoBarcode";
            param.SourceVersion = DataRowVersion.Current;

            // VendorID is added last to match the WHERE placeholder.
            param = cmd.Parameters.Add(AssetManager.DAL._Vendors.Parameters.VendorID);
            param.SourceColumn = "VendorID";
            param.SourceVersion = DataRowVersion.Current;

            return cmd;
        }
    }
}
