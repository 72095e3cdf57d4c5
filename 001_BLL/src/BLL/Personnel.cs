/*
 * Holds personnel rows and adds rules on top of the data-layer base: display names built from the
 * shared format strings in PersonnelDataView, Yes/No and nullable column adapters, notes stored as
 * bytes, and lookups that each run on a fresh instance. Save is the central path: it checks write
 * access, fills in an automatic barcode (for a new row this takes an interim save), rejects
 * duplicate or missing personnel numbers, stamps DateUpdated, flags cached personnel data for
 * reload, saves, and raises PersonnelSaved. Asset check-in and history clearing act on the Assets
 * and AssetHistory tables for the current PersonnelID.
 */
namespace AssetManager.BLL
{
    using System;
    using System.Collections;
    using System.Data;
    using TelreRo.Common;
    using TelreRo.Common.DAL;

    public class Personnel : AssetManager.DAL._Personnel
    {
        public enum Status
        {
            Active = 15,
            Inactive = 16
        }

        /// <summary>
        /// Raised at the end of Save, after the base save returns, with null event arguments.
        /// </summary>
        public event EventHandler? PersonnelSaved;

        /// <summary>
        /// Upper bound used by GetIdFromBarcode to reject a barcode before any query is run.
        /// </summary>
        private const int maxPersonnelBarcodeLength = 50;

        public Personnel()
        {
            base.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Runs a COUNT over PersonnelID on a throwaway instance and reads the single cell of the
        /// one-row result.
        /// </summary>
        public static int TotalRecordCount
        {
            get
            {
                var personnel = new Personnel();
                string schemaName = "Personnel";
                string fieldName = "PersonnelID";

                string rawSql = $"SELECT COUNT(\"{fieldName}\") FROM \"{schemaName}\"";
                personnel.LoadFromRawSql(rawSql);
                return Convert.ToInt32(personnel.DefaultView.Table.Rows[0][0]);
            }
        }

        public string DisplayName
        {
            get
            {
                // With the default format "{1}, {0}", first name Ann and last name Lee give "Lee,
                // Ann".
                string formatString = PersonnelDataView.DisplayNameFormatString;
                // When either name is empty every comma is dropped from the format, so with last
                // name Lee alone "{1} {0}" gives "Lee " and the final Trim leaves "Lee" rather
                // than "Lee,".
                if (string.IsNullOrEmpty(this.s_FirstName) || string.IsNullOrEmpty(this.s_LastName))
                {
                    formatString = PersonnelDataView.DisplayNameFormatString.Replace(",", string.Empty);
                }

                return string.Format(formatString, FirstName.Trim(), LastName.Trim()).Trim();
            }
        }

        public string LongDisplayName
        {
            get
            {
                // Same rule as DisplayName, with the barcode as argument {2}; the default format
                // yields "Lee, Ann (PSN0000042)".
                string formatString = PersonnelDataView.DisplayNameAndNumberFormatString;
                if (string.IsNullOrEmpty(this.s_FirstName) || string.IsNullOrEmpty(this.s_LastName))
                {
                    formatString = PersonnelDataView.DisplayNameAndNumberFormatString.Replace(",", string.Empty);
                }

                return string.Format(formatString, FirstName.Trim(), LastName.Trim(), PersonnelBarcode.Trim()).Trim();
            }
        }

        /// <summary>
        /// Stored as the strings "Yes" and "No"; an empty stored value counts as true, and any
        /// other text counts as false.
        /// </summary>
        public bool AutoBarcode
        {
            get
            {
                if (string.IsNullOrEmpty(this.s_AutoBarcode))
                {
                    return true;
                }

                return base.AutoBarcode == "Yes";
            }
            set
            {
                if (value)
                {
                    base.AutoBarcode = "Yes";
                }
                else
                {
                    base.AutoBarcode = "No";
                }
            }
        }

        /// <summary>
        /// Inverse view of AutoBarcode, written through the same Yes/No column.
        /// </summary>
        public bool NotAutoBarcode
        {
            get => !AutoBarcode;
            set => AutoBarcode = !value;
        }

        /// <summary>
        /// Reads a database null as 0, and a null or empty value assigned here also stores 0 in the
        /// column instead of a null; anything else is converted to an int.
        /// </summary>
        public object NullablePersonnelGroupID
        {
            get
            {
                return this.IsColumnNull("PersonnelGroup_ID") ? 0 : PersonnelGroup_ID;
            }
            set
            {
                if (value == null || value.ToString() == string.Empty)
                {
                    base.SetColumn("PersonnelGroup_ID", 0);
                    return;
                }

                PersonnelGroup_ID = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Unlike NullablePersonnelGroupID, null maps to a real column null in both directions;
        /// other values go through Convert.ToInt32, so non-numeric text throws.
        /// </summary>
        public object? NullableJobTitleID
        {
            get
            {
                return this.IsColumnNull("JobTitle_ID") ? null : JobTitle_ID;
            }
            set
            {
                if (value == null || value.ToString() == string.Empty)
                {
                    SetColumnNull("JobTitle_ID");
                    return;
                }

                JobTitle_ID = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Returns a placeholder until the row has a PersonnelID, then uses a fixed "Last, First
        /// (Barcode)" layout rather than the configured format strings.
        /// </summary>
        public string DisplayNameAndNumber
        {
            get
            {
                if (this.IsColumnNull("PersonnelID"))
                {
                    return "[New Person]";
                }

                return $"{this.s_LastName}, {this.s_FirstName} ({this.s_PersonnelBarcode})";
            }
        }

        /// <summary>
        /// The column holds bytes; this exposes them as a string through the shared byte-array
        /// conversion in both directions.
        /// </summary>
        public string? NOTES
        {
            get => TelreRo.Common.Utilities.ConvertByteArrayToString(base.NOTES);

            set => base.NOTES = TelreRo.Common.Utilities.ConvertStringToByteArray(value);
        }

        /// <summary>
        /// Ignores the current row and loads only the NOTES column for the given id into a new
        /// instance; zero matches or more than one throw MissingPersonException.
        /// </summary>
        public string? GetNotes(int personId)
        {
            var sql = $"SELECT \"NOTES\" FROM \"Personnel\" WHERE \"PersonnelID\" = {personId}";

            var person = new Personnel();
            person.LoadFromRawSql(sql);
            if (person.RowCount != 1)
            {
                throw new MissingPersonException();
            }

            return person.NOTES;
        }

        public int GetNotesSize(int personId)
        {
            // An id of -1 returns 0 without touching the database.
            if (personId == -1)
            {
                return 0;
            }

            var sql = $"SELECT OCTET_LENGTH(\"NOTES\") AS blob_size FROM \"Personnel\" WHERE \"PersonnelID\" = {personId}";

            var person = new Personnel();
            object? result = person.LoadFromSqlScalar(sql);
            // A null NOTES column gives a null OCTET_LENGTH, which is reported here as size 0.
            if (result == DBNull.Value)
            {
                return 0;
            }

            return Convert.ToInt32(result);
        }

        /// <summary>
        /// Maps PersonnelID to EmailAddress for every person with a non-empty address. Returns
        /// null, not an empty table, when there are no personnel rows at all.
        /// </summary>
        public Hashtable? GetPersonnelEmailHashTable()
        {
            Hashtable? personnelTable = null;

            var personnel = new Personnel();
            personnel.LoadAll();
            if (personnel.RowCount > 0)
            {
                personnelTable = new Hashtable(personnel.RowCount);
                do
                {
                    if (!string.IsNullOrEmpty(personnel.s_EmailAddress))
                    {
                        personnelTable.Add(personnel.PersonnelID, personnel.EmailAddress);
                    }
                } while (personnel.MoveNext());
            }

            return personnelTable;
        }

        /// <summary>
        /// With cloneData the result is a separate table with the view's schema, in which only the
        /// barcode and display name are filled; the source cursor is rewound and left past the last
        /// row. Without it the view's own table is returned, so changes made to it reach the
        /// source.
        /// </summary>
        public static DataTable PersonnelBarcodeDataTable(PersonnelDataView personnelData, bool cloneData)
        {
            if (cloneData)
            {
                var printDataTable = personnelData.DefaultView.Table.Clone();
                if (personnelData.RowCount > 0)
                {
                    personnelData.Rewind();
                    do
                    {
                        var newRow = printDataTable.NewRow();
                        newRow["PERSONNELBARCODE"] = personnelData.PERSONNELBARCODE;
                        newRow["DISPLAYNAME"] = personnelData.DISPLAYNAME;
                        printDataTable.Rows.Add(newRow);
                        printDataTable.AcceptChanges();
                    } while (personnelData.MoveNext());
                }
                return printDataTable;
            }

            return personnelData.DefaultView.Table;
        }

        public int? GetIdFromBarcode(string? personnelBarcode)
        {
            // Restricts the loaded columns, so after a match this instance holds a row with only
            // PersonnelID and PersonnelBarcode.
            this.Query.AddResultColumn("PersonnelID");
            this.Query.AddResultColumn("PersonnelBarcode");

            // Null or over-long input returns null before the query runs, so the length test below
            // always passes when it is reached.
            if (personnelBarcode == null || personnelBarcode.Length > maxPersonnelBarcodeLength)
            {
                return null;
            }

            if (personnelBarcode.Length <= maxPersonnelBarcodeLength)
            {
                this.Where.PersonnelBarcode.Value = personnelBarcode;
                this.Where.PersonnelBarcode.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            }

            // No matching barcode also returns null; otherwise the id of the current loaded row is
            // returned.
            if (!this.Query.Load())
            {
                return null;
            }

            return this.PersonnelID;
        }

        /// <summary>
        /// New rows get both timestamps set to the current local time.
        /// </summary>
        public override void AddNew()
        {
            base.AddNew();

            DateCreated = System.DateTime.Now;
            DateUpdated = System.DateTime.Now;
        }

        /// <summary>
        /// Loads assets whose custodian is this person and whose IsCheckedOut column holds the
        /// string "true".
        /// </summary>
        public Assets CheckedOutAssets()
        {
            var assets = new Assets
            {
                Where =
                {
                    Custodian_Personnel_ID =
                    {
                        Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal,
                        Value = PersonnelID,
                        Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And
                    },
                    IsCheckedOut =
                    {
                        Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal,
                        Value = "true"
                    }
                }
            };
            assets.Query.Load();
            return assets;
        }

        /// <summary>
        /// For each checked-out asset, writes a CheckIn history entry and then clears the checkout
        /// flag and due date on the asset row and sets its status to CheckInStatus.
        /// </summary>
        public void CheckInAllCheckedOutAssets(string CheckInComment, int CheckInStatus)
        {
            Assets assets = CheckedOutAssets();
            var assetHistory = new AssetHistory();

            int rowCount = 0;
            if (assets.RowCount > 0)
            {
                do
                {
                    assetHistory.AddNew();
                    assetHistory.Asset_ID = assets.AssetID;
                    assetHistory.Personnel_ID = assets.Custodian_Personnel_ID;
                    assetHistory.DateCreated = System.DateTime.Now;
                    assetHistory.EntryType = "CheckIn";
                    assetHistory.Description = "Automatic check-in of asset number: " + assets.AssetBarcode + " (" + assets.AssetName + ").";
                    assetHistory.Comments = CheckInComment;
                    // History entries are saved one at a time inside the loop, while the asset
                    // changes are saved together after it.
                    assetHistory.Save();

                    assets.IsCheckedOut = "false";
                    assets.DueDate = DBNull.Value;
                    assets.Status_ID = CheckInStatus;
                    rowCount++;
                } while (assets.MoveNext());

                assets.Save();
            }
        }

        /// <summary>
        /// Keeps the person's history rows but sets their Personnel_ID to null, so the entries no
        /// longer point to this person.
        /// </summary>
        public void ClearActivityHistory()
        {
            var assetHistory = new AssetHistory();

            assetHistory.Where.Personnel_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            assetHistory.Where.Personnel_ID.Value = PersonnelID;
            int rowCount = 0;
            if (assetHistory.Query.Load())
            {
                do
                {
                    // rowCount advances in step with MoveNext, so it indexes the row the cursor is
                    // on.
                    assetHistory.DefaultView.Table.Rows[rowCount]["Personnel_ID"] = DBNull.Value;
                    rowCount++;
                } while (assetHistory.MoveNext());

                assetHistory.Save();
            }
        }

        /// <summary>
        /// True when at least one row has exactly this barcode; only that column is loaded.
        /// </summary>
        public static bool PersonnelNumberAlreadyExists(string personnelNumber)
        {
            var personnel = new Personnel();

            personnel.Query.AddResultColumn("PersonnelBarcode");
            personnel.Where.PersonnelBarcode.Value = personnelNumber;
            personnel.Where.PersonnelBarcode.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;

            return personnel.Query.Load();
        }

        public override void Save()
        {
            if (!DatabaseSecurity.CheckAuthorizationToModify())
            {
                throw new AuthorizationFailedException("Cannot save Personnel record while logged in with read-only access");
            }

            // An object with no loaded row cannot be saved unless its row is marked for deletion.
            if (RowCount == 0 && DataRow.RowState != DataRowState.Deleted)
            {
                throw new NullPersonnelException("Cannot save an empty personnel object.");
            }

            // Barcode generation, validation and the update stamp are skipped for deletions.
            if (DataRow.RowState != DataRowState.Deleted)
            {
                // Must run before validation, because it may assign the barcode that
                // validatePersonnelNumber checks.
                handleAutoBarcode();
                validatePersonnelNumber();
                DateUpdated = System.DateTime.Now;
            }

            // The reload flag is set before the save itself, so it is raised even if base.Save
            // then throws.
            global::BLL.TimeStamps.SetReloadFlag(AppDataChangeType.PersonnelRowsChanged);
            base.Save();

            if (this.PersonnelSaved != null)
            {
                this.PersonnelSaved(this, null);
            }
        }

        /// <summary>
        /// Exposes the state of the current row, such as Added or Deleted.
        /// </summary>
        public System.Data.DataRowState RowState => DataRow.RowState;

        /// <summary>
        /// Generate a random 7-digit number, then make sure it doesn't
        /// already exist as a personnel number in the database.
        /// </summary>
        private string tempUniqueNumber
        {
            get
            {
                string tempNumber;
                do
                {
                    var rnd = new System.Random();
                    // Next(9999999) gives 0 to 9999998, so the text has at most seven digits and
                    // may be shorter; the loop repeats while the database already holds that
                    // barcode.
                    tempNumber = rnd.Next(9999999).ToString();
                } while (PersonnelNumberAlreadyExists(tempNumber));

                return tempNumber;
            }
        }

        /// <summary>
        /// The returned number is the string "PSN" followed by the personnel id
        /// padded with 0s to total of 7 characters, and prefixed with "PSN".
        /// </summary>
        private string autoUniqueNumber
        {
            get
            {
                // PersonnelID 42 gives "PSN0000042"; if that is taken, a random number padded to
                // seven digits is used instead, so 12345 becomes "PSN0012345".
                var tempCode = "PSN" + PersonnelID.ToString().PadLeft(7, '0');
                if (!PersonnelNumberAlreadyExists(tempCode))
                {
                    return tempCode;
                }

                return "PSN" + tempUniqueNumber.PadLeft(7, '0');
            }
        }

        /// <summary>
        /// If the record is new, then save it once to get the personnel id, then
        /// set the barcode to a temp value, since the barcode cannot be null.
        /// The auto-barcode then be set to the new generated barcode.
        /// </summary>
        private void handleAutoBarcode()
        {
            if (AutoBarcode)
            {
                // A row not yet written to the database has no PersonnelID to build the PSN code
                // from.
                if (DataRow.RowState == DataRowState.Added)
                {
                    PersonnelBarcode = tempUniqueNumber;
                    // Calls base.Save, so the interim write skips the authorization, validation
                    // and reload steps of this class's Save.
                    base.Save();
                    PersonnelBarcode = autoUniqueNumber;
                }

                // Runs when the barcode is null or empty, for example on an existing row whose
                // barcode was cleared.
                if (!string.IsNullOrEmpty(PersonnelBarcode) == false)
                {
                    PersonnelBarcode = autoUniqueNumber;
                }
            }
        }

        private void validatePersonnelNumber()
        {
            // Runs only for new rows or when the barcode column has changed, so an unchanged
            // existing barcode is not matched against its own row.
            if ((DataRow.RowState == DataRowState.Added) || Utilities.DataColumnChanged(DataRow, "PersonnelBarcode"))
            {
                if (PersonnelNumberAlreadyExists(PersonnelBarcode))
                {
                    throw new InvalidPersonnelNumberException("Cannot add duplicate personnel numbers.  " + "Personnel Number '" + PersonnelBarcode + "' has already been added.");
                }

                if (IsColumnNull("PersonnelBarcode"))
                {
                    throw new MissingPersonnelNumberException("The personnel number is a required field.");
                }
            }
        }
    }

    /// <summary>
    /// Thrown by Personnel.Save when the object has no row to save.
    /// </summary>
    public class NullPersonnelException : ApplicationException
    {
        public NullPersonnelException()
        {
        }

        public NullPersonnelException(string s)
            : base(s)
        {
        }

        public NullPersonnelException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }

    /// <summary>
    /// Thrown by Personnel.Save when the personnel number is already in use.
    /// </summary>
    public class InvalidPersonnelNumberException : ApplicationException
    {
        public InvalidPersonnelNumberException()
        {
        }

        public InvalidPersonnelNumberException(string s)
            : base(s)
        {
        }

        public InvalidPersonnelNumberException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }

    /// <summary>
    /// Thrown by Personnel.Save when the personnel number column is null.
    /// </summary>
    public class MissingPersonnelNumberException : ApplicationException
    {
        public MissingPersonnelNumberException()
        {
        }

        public MissingPersonnelNumberException(string s)
            : base(s)
        {
        }

        public MissingPersonnelNumberException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }

    /// <summary>
    /// Thrown by Personnel.GetNotes when the id matches no row or more than one.
    /// </summary>
    public class MissingPersonException : ApplicationException
    {
        public MissingPersonException()
        {
        }

        public MissingPersonException(string s)
            : base(s)
        {
        }

        public MissingPersonException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }
}
