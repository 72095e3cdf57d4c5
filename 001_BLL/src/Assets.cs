/*
 * Wraps the generated asset table class so callers read nullable columns as plain defaults or
 * nulls, and read yes/no flags and note blobs as bools and strings. Save(bool) is the main write
 * path. It checks modify rights, assigns an automatic barcode (saving once first when the row is
 * new), rejects duplicate or missing barcodes and stamps dates. It then writes the row, raises
 * AssetSaved and logs a location change. Foreign key failures are turned into specific Missing
 * exceptions. Helper lookups load separate instances so the row held here is left alone, except
 * GetIdFromBarcode, which queries and loads this instance itself.
 */
using System;
using System.Data;

using DAL = AssetManager.DAL;
using TelreRo.Common;
using TelreRo.Common.DAL;
using MyGeneration.dOOdads;
using BLL;

namespace AssetManager.BLL
{
    public class Assets : DAL._Assets
    {
        /// <summary>
        /// Raised with null event args after each successful base.Save made through Save(bool).
        /// </summary>
        public event EventHandler AssetSaved;
        /// <summary>
        /// Static, so handlers see updates from every Assets instance; the sender is the asset
        /// whose next service date was cleared or changed.
        /// </summary>
        public static event EventHandler NextServiceDueDateUpdated;
        /// <summary>
        /// When true, assigning AssetGroup_ID also copies that group's DefaultAccountCode into
        /// AccountCode; set it false to change the group without touching AccountCode.
        /// </summary>
        public bool SetDefaultsWhenGroupChanges { get; set; } = true;
        /// <summary>
        /// GetIdFromBarcode returns null without a query for barcodes longer than this.
        /// </summary>
        private const int MaxAssetBarcodeLength = 50;

        public Assets() : base()
        {
            ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Reads, for example, "Drill (AST0000042)".
        /// </summary>
        public string DisplayNameAndNumber
        {
            get
            {
                return AssetName + " (" + AssetBarcode + ")";
            }
        }

        /// <summary>
        /// Runs a COUNT over AssetID on a throwaway instance and reads the single cell of the
        /// result.
        /// </summary>
        public static int TotalRecordCount
        {
            get
            {
                Assets tempAssets = new Assets();
                string table = "Assets";
                string primarykey = "AssetID";

                tempAssets.LoadFromRawSql("SELECT COUNT(\"" + primarykey + "\") FROM \"" + table + "\"");
                return Convert.ToInt32(tempAssets.DefaultView.Table.Rows[0][0]);
            }
        }

        public DataRowState RowState
        {
            get
            {
                return DataRow.RowState;
            }
        }

        /// <summary>
        /// Stored as the text "Yes" or "No"; a null column reads as true, and any other stored text
        /// reads as false.
        /// </summary>
        public bool AutoBarcode
        {
            get
            {
                if (IsColumnNull("AutoBarcode"))
                {
                    return true;
                }

                return (base.AutoBarcode == "Yes");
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
        /// Reads 0 instead of calling the base getter when s_Location_ID is empty; the same pattern
        /// is used for AssetGroup_ID and LoanAgreement_ID.
        /// </summary>
        public override int Location_ID
        {
            get
            {
                if (s_Location_ID.Length == 0) return 0;
                return base.Location_ID;
            }
            set
            {
                base.Location_ID = value;
            }
        }

        public override int AssetGroup_ID
        {
            get
            {
                if (s_AssetGroup_ID.Length == 0) return 0;
                return base.AssetGroup_ID;
            }
            set
            {
                // The new ID is stored before the group lookup, so AccountCode is only overwritten
                // when the group row has a non-null DefaultAccountCode.
                base.AssetGroup_ID = value;
                if (SetDefaultsWhenGroupChanges)
                {
                    var group = new AssetGroupsRepository();
                    group.LoadByPrimaryKey(value);
                    if (!group.IsColumnNull("DefaultAccountCode"))
                    {
                        this.AccountCode = group.DefaultAccountCode;
                    }
                }
            }
        }

        public object Condition_ID
        {
            get
            {
                if (IsColumnNull("Condition_ID"))
                {
                    return null;
                }

                return base.Condition_ID;
            }

            set
            {
                base.Condition_ID = Convert.ToInt32(value);
            }
        }

        public override int LoanAgreement_ID
        {
            get
            {
                if (s_LoanAgreement_ID.Length == 0) return 0;
                return base.LoanAgreement_ID;
            }
            set
            {
                base.LoanAgreement_ID = value;
            }
        }

        /// <summary>
        /// The getter yields null for a null column, but the setter clears the column only when
        /// given DBNull.Value; any other value must be a boxed int, and a null value fails at
        /// GetType. The other NULLABLE properties follow the same rules.
        /// </summary>
        public object NULLABLELoanAgreement_ID
        {
            get
            {
                if (IsColumnNull("LoanAgreement_ID"))
                {
                    return null;
                }

                return base.LoanAgreement_ID;
            }
            set
            {
                if (value.GetType() != typeof(DBNull))
                {
                    LoanAgreement_ID = (int)value;
                }
                else
                {
                    SetColumnNull("LoanAgreement_ID");
                }
            }
        }

        public object Status_ID
        {
            get
            {
                if (IsColumnNull("Status_ID"))
                {
                    return null;
                }

                return base.Status_ID;
            }
            set
            {
                base.Status_ID = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Returns the DateCreated of the newest "Audit" history entry for this asset, or
        /// DateTime.MinValue when the asset has no ID yet or has no such entry.
        /// </summary>
        public DateTime LastAudited
        {
            get
            {
                if (!IsColumnNull("AssetID"))
                {
                    var history = new AssetHistory();
                    history.Where.Asset_ID.Operator = WhereParameter.Operand.Equal;
                    history.Where.Asset_ID.Value = this.AssetID;
                    history.Where.Asset_ID.Conjuction = WhereParameter.Conj.And;
                    history.Where.EntryType.Operator = WhereParameter.Operand.Equal;
                    history.Where.EntryType.Value = "Audit";
                    history.Query.AddOrderBy("DateCreated", WhereParameter.Dir.DESC);
                    if (history.Query.Load())
                    {
                        return history.DateCreated;
                    }
                }
                return DateTime.MinValue;
            }
        }

        public Personnel Custodian
        {
            get
            {
                if (!IsColumnNull("Custodian_Personnel_ID"))
                {
                    Personnel cust = new Personnel();
                    cust.LoadByPrimaryKey(Custodian_Personnel_ID);
                    return (cust);
                }

                return null;
            }
        }

        /// <summary>
        /// Loads only name, barcode and ID columns, so other Personnel columns are not filled on
        /// the returned object.
        /// </summary>
        public Personnel CustodianForDisplayNameOnly
        {
            get
            {
                if (!IsColumnNull("Custodian_Personnel_ID"))
                {
                    var cust = new Personnel();
                    cust.Query.AddResultColumn("FirstName");
                    cust.Query.AddResultColumn("LastName");
                    cust.Query.AddResultColumn("PersonnelBarcode");
                    cust.Query.AddResultColumn("PersonnelID");
                    cust.Where.PersonnelID.Value = this.Custodian_Personnel_ID;
                    cust.Where.PersonnelID.Operator = WhereParameter.Operand.Equal;
                    cust.Query.Load();
                    return cust;
                }
                return null;
            }
        }

        /// <summary>
        /// A null CurrentValue reads as zero; ScrapValue and PurchasePrice do the same.
        /// </summary>
        public override decimal CurrentValue
        {
            get
            {
                if (IsColumnNull("CurrentValue"))
                {
                    return decimal.Zero;
                }

                return (base.CurrentValue);
            }

            set
            {
                base.CurrentValue = value;
            }
        }

        public override decimal ScrapValue
        {
            get
            {
                if (IsColumnNull("ScrapValue"))
                {
                    return decimal.Zero;
                }

                return (base.ScrapValue);
            }

            set
            {
                base.ScrapValue = value;
            }
        }

        public override decimal PurchasePrice
        {
            get
            {
                if (IsColumnNull("PurchasePrice"))
                {
                    return decimal.Zero;
                }
                return (base.PurchasePrice);
            }
            set
            {
                base.PurchasePrice = value;
            }
        }

        /// <summary>
        /// Unlike the NULLABLE properties, a null column reads as DBNull.Value here, which matches
        /// what the setter accepts for clearing.
        /// </summary>
        public object DueDate
        {
            get
            {
                if (IsColumnNull("DueDate"))
                {
                    return DBNull.Value;
                }

                return base.DueDate;
            }

            set
            {
                if (value.GetType() != typeof(DBNull))
                {
                    base.DueDate = (DateTime)value;
                }
                else
                {
                    SetColumnNull("DueDate");
                }
            }
        }

        public bool DueDateIsNotNull
        {
            get
            {
                return !IsColumnNull("DueDate");
            }
        }

        public bool InServiceDateIsNotNull
        {
            get
            {
                return !IsColumnNull("DateInService");
            }
        }

        public bool PurchaseDateIsNotNull
        {
            get
            {
                return !IsColumnNull("DatePurchased");
            }
        }

        public bool WarrantyExpiresDateIsNotNull
        {
            get
            {
                return !IsColumnNull("DateWarrantyExpires");
            }
        }

        public Object DateAudited
        {
            get
            {
                throw new NotImplementedException("DateAudited property has not been implemented.");
            }
            set
            {
                throw new NotImplementedException("DateAudited property has not been implemented.");
            }
        }

        public string Notes
        {
            get
            {
                return Utilities.ConvertByteArrayToString(base.Notes);
            }
            set
            {
                base.Notes = Utilities.ConvertStringToByteArray(value);
            }
        }

        public string ADDITIONALNOTES
        {
            get
            {
                return Utilities.ConvertByteArrayToString(base.ADDITIONALNOTES);
            }
            set
            {
                // A null or empty value leaves the stored notes unchanged rather than clearing
                // them.
                if (!string.IsNullOrEmpty(value))
                {
                    base.ADDITIONALNOTES = Utilities.ConvertStringToByteArray(value);
                }
            }
        }

        public object NULLABLEVENDOR_ID
        {
            get
            {
                if (IsColumnNull("Vendor_ID"))
                {
                    return null;
                }

                return base.Vendor_ID;
            }
            set
            {
                if (value.GetType() != typeof(DBNull))
                {
                    Vendor_ID = (int)value;
                }
                else
                {
                    SetColumnNull("Vendor_ID");
                }
            }
        }

        public object NULLABLEDATEINSERVICE
        {
            get
            {
                if (IsColumnNull("DateInService"))
                {
                    return null;
                }

                return base.DateInService;
            }
            set
            {
                if (value.GetType() != typeof(DBNull))
                {
                    DateInService = (DateTime)value;
                }
                else
                {
                    SetColumnNull("DateInService");
                }
            }
        }
        public object NULLABLEDATEPURCHASED
        {
            get
            {
                if (IsColumnNull("DatePurchased"))
                {
                    return null;
                }

                return base.DatePurchased;
            }
            set
            {
                if (value.GetType() != typeof(DBNull))
                {
                    DatePurchased = (DateTime)value;
                }
                else
                {
                    SetColumnNull("DatePurchased");
                }
            }
        }
        public object NULLABLEDATEWARRANTYEXPIRES
        {
            get
            {
                if (IsColumnNull("DateWarrantyExpires"))
                {
                    return null;
                }

                return base.DateWarrantyExpires;
            }
            set
            {
                if (value.GetType() != typeof(DBNull))
                {
                    DateWarrantyExpires = (DateTime)value;
                }
                else
                {
                    SetColumnNull("DateWarrantyExpires");
                }
            }
        }

        /// <summary>
        /// A null column reads as true; writes store 1 or 0 through Convert.ToInt16.
        /// </summary>
        public bool IncludeInAudit
        {
            get
            {
                if (IsColumnNull("IncludeInAudit"))
                {
                    return true;
                }
                return Convert.ToBoolean(base.IncludeInAudit);
            }
            set
            {
                base.IncludeInAudit = Convert.ToInt16(value);
            }
        }

        public object NULLABLEDEPRECIATIONMETHOD_ID
        {
            get
            {
                if (IsColumnNull("DEPRECIATIONMETHOD_ID"))
                {
                    return null;
                }
                return base.DEPRECIATIONMETHOD_ID;
            }
            set
            {
                if (value.GetType() != typeof(DBNull))
                {
                    DEPRECIATIONMETHOD_ID = (int)value;
                }
                else
                {
                    SetColumnNull("DEPRECIATIONMETHOD_ID");
                }
            }
        }

        public override decimal RECOVERYPERIOD
        {
            get
            {
                return base.RECOVERYPERIOD;
            }
            set
            {
                // Math.Round uses banker's rounding by default, so 2.5 is stored as 2 and 3.5 as
                // 4.
                base.RECOVERYPERIOD = Math.Round(value, 0);
            }
        }

        #region Public Methods

        public string GetAdditionalNotes(int assetId)
        {
            // Loads into a separate instance so the row held by this object is not replaced;
            // anything other than exactly one row raises MissingAssetException.
            var sql = $"SELECT \"ADDITIONALNOTES\" FROM \"Assets\" WHERE \"AssetID\" = {assetId}";
            var asset = new Assets();
            asset.LoadFromRawSql(sql);
            if (asset.RowCount != 1)
            {
                throw new MissingAssetException();
            }

            return asset.ADDITIONALNOTES;
        }

        public int GetAdditionalNotesSize(int assetId)
        {
            // -1 returns 0 without a query; OCTET_LENGTH gives the size in bytes, and a null blob
            // comes back as DBNull and also reads as 0.
            if (assetId == -1) return 0;
            var sql = $"SELECT OCTET_LENGTH(\"ADDITIONALNOTES\") AS blob_size FROM \"Assets\" WHERE \"AssetID\" = {assetId}";

            object result = new Assets().LoadFromSqlScalar(sql);
            if (result == DBNull.Value) return 0;

            return Convert.ToInt32(result);
        }
        public bool LoadFromRawSql(string sql)
        {
            return base.LoadFromRawSql(sql, []);
        }

        /// <summary>
        /// With cloneData, copies only the schema, then fills barcode and name for each row,
        /// leaving other columns null; the cursor of assetData is left past its last row. Without
        /// cloneData, the live table of assetData is returned.
        /// </summary>
        public static DataTable AssetBarcodeDataTable(AllAssetsFieldsView assetData, bool cloneData)
        {
            if (cloneData)
            {
                var dt = assetData.DefaultView.Table.Clone();
                if (assetData.RowCount > 0)
                {
                    assetData.Rewind();
                    do
                    {
                        var newRow = dt.NewRow();
                        newRow["ASSETBARCODE"] = assetData.ASSETBARCODE;
                        newRow["ASSETNAME"] = assetData.ASSETNAME;
                        dt.Rows.Add(newRow);
                        dt.AcceptChanges();
                    }
                    while (assetData.MoveNext());
                }
                return dt;
            }

            return assetData.DefaultView.Table;
        }

        /// <summary>
        /// Same as the overload above, but uses this class's mixed-case column names.
        /// </summary>
        public static DataTable AssetBarcodeDataTable(Assets assetData, bool cloneData)
        {
            if (cloneData)
            {
                var dt = assetData.DefaultView.Table.Clone();
                if (assetData.RowCount > 0)
                {
                    assetData.Rewind();
                    do
                    {
                        var newRow = dt.NewRow();
                        newRow["AssetBarcode"] = assetData.AssetBarcode;
                        newRow["AssetName"] = assetData.AssetName;
                        dt.Rows.Add(newRow);
                        dt.AcceptChanges();
                    }
                    while (assetData.MoveNext());
                }
                return dt;
            }

            return assetData.DefaultView.Table;
        }

        /// <summary>
        /// Adds its result columns and filter to this instance's own Query and Where, and loads the
        /// match into this instance, so it returns the AssetID of the first row loaded.
        /// </summary>
        public int? GetIdFromBarcode(string assetBarcode)
        {
            Query.AddResultColumn("AssetID");
            Query.AddResultColumn("AssetBarcode");

            // Sending the hugely long barcode to the server causes an "integer overflow" exception
            // It can return the wrong number also.  So if the barcode is too long, we don't
            // need to send it to the sql server.  
            if (assetBarcode != null && assetBarcode.Length <= MaxAssetBarcodeLength)
            {
                Where.AssetBarcode.Value = assetBarcode;
                Where.AssetBarcode.Operator = WhereParameter.Operand.Equal;
            }
            else
            {
                return null;
            }

            if (Query.Load())
            {
                return AssetID;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// New rows get creation and update stamps and are included in audits unless changed before
        /// saving.
        /// </summary>
        public override void AddNew()
        {
            base.AddNew();
            DateCreated = DateTime.Now;
            DateUpdated = DateTime.Now;
            IncludeInAudit = true;
        }

        /// <summary>
        /// Finds the earliest non-null NextDueDate among this asset's service records. If there are
        /// none, it clears the column, saves and raises the event. Otherwise it saves and raises
        /// the event only when the date differs from the stored one. A stored null compares as
        /// MinValue, so any real date counts as a change. Saving goes through Save(), so modify
        /// rights are checked.
        /// </summary>
        public void UpdateNextServiceDueDate()
        {
            var service = new Service();
            service.Where.Asset_ID.Value = AssetID;
            service.Where.Asset_ID.Operator = WhereParameter.Operand.Equal;
            service.Where.Asset_ID.Conjuction = WhereParameter.Conj.And;
            service.Where.NextDueDate.Operator = WhereParameter.Operand.IsNotNull;
            service.Query.AddResultColumn("Asset_ID");
            service.Query.AddResultColumn("NextDueDate");
            service.Query.AddOrderBy("NextDueDate", WhereParameter.Dir.ASC);
            service.Query.Top = 1;
            service.Query.Load();

            if (service.RowCount == 0)
            {
                SetColumnNull("NextServiceDueDate");
                Save();
                if (NextServiceDueDateUpdated != null)
                {
                    NextServiceDueDateUpdated(this, EventArgs.Empty);
                }
                return;
            }

            DateTime origNextServiceDueDate = DateTime.MinValue;
            if (!IsColumnNull("NextServiceDueDate"))
            {
                origNextServiceDueDate = NextServiceDueDate;
            }

            if (origNextServiceDueDate != service.NextDueDate)
            {
                NextServiceDueDate = service.NextDueDate;
                Save();
                if (NextServiceDueDateUpdated != null)
                {
                    NextServiceDueDateUpdated(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// For a new row, a first base.Save with a random placeholder barcode produces the AssetID
        /// that the "AST" number is built from; an empty barcode on an existing row also gets an
        /// automatic number.
        /// </summary>
        private void SetBarcodeValue()
        {
            if (AutoBarcode)
            {
                if (DataRow.RowState == DataRowState.Added)
                {
                    // Temporarily set the barcode to a random number because
                    // we don't know the assetID yet
                    AssetBarcode = TempUniqueNumber;
                    base.Save();
                    AssetBarcode = AutoUniqueNumber;
                }
                if (string.IsNullOrEmpty(AssetBarcode))
                {
                    AssetBarcode = AutoUniqueNumber;
                }
            }
        }

        /// <summary>
        /// Runs only for new rows or when the barcode changed; the duplicate check comes first,
        /// then the null check.
        /// </summary>
        private void CheckForDuplicateAssetNumber()
        {
            if (DataRow.RowState == DataRowState.Added || Utilities.DataColumnChanged(DataRow, "AssetBarcode"))
            {
                if (AssetNumberExists(AssetBarcode))
                {
                    throw new InvalidAssetNumberException("Cannot add duplicate asset numbers.  Asset Number '" + AssetBarcode + "' has already been added.");
                }
                else
                {
                    if (IsColumnNull("AssetBarcode"))
                    {
                        throw new MissingAssetNumberException("The asset number is a required field.");
                    }
                }
            }
        }

        /// <summary>
        /// Random.Next(9999999) yields 0 to 9999998; the loop retries until the number is not used
        /// by another asset.
        /// </summary>
        private string TempUniqueNumber
        {
            get
            {
                string tempNumber;
                do
                {
                    tempNumber = new Random().Next(9999999).ToString();
                } while (AssetNumberExists(tempNumber));
                return tempNumber;
            }
        }

        /// <summary>
        /// AssetID 42 gives "AST0000042"; if that is taken by another asset, a random number such
        /// as 123 gives "AST0000123".
        /// </summary>
        private string AutoUniqueNumber
        {
            get
            {
                string autoNumber = "AST" + this.AssetID.ToString().PadLeft(7, '0');
                if (!AssetNumberExists(autoNumber))
                {
                    return autoNumber;
                }

                return "AST" + TempUniqueNumber.PadLeft(7, '0');
            }
        }

        private bool AssetNumberExists(string assetNumber)
        {
            var where = new Assets();
            where.Query.AddResultColumn("AssetID");
            where.Query.AddResultColumn("AssetBarcode");
            where.Where.AssetBarcode.Value = assetNumber;
            where.Where.AssetBarcode.Operator = WhereParameter.Operand.Equal;
            where.Query.Load();
            // A row without an ID counts any match as a duplicate; otherwise only a match whose
            // first loaded row has a different AssetID counts.
            if (IsColumnNull("AssetID"))
            {
                return (where.RowCount > 0);
            }

            return (where.RowCount > 0 && where.AssetID != this.AssetID);
        }

        #endregion
        #region OverridenDataObject methods

        /// <summary>
        /// Always requires modify authorization; call Save(false) to skip that check.
        /// </summary>
        public override void Save()
        {
            Save(true);
        }

        public void Save(bool requiresAuthorization)
        {
            if (requiresAuthorization && !DatabaseSecurity.CheckAuthorizationToModify())
            {
                throw new AuthorizationFailedException("Cannot save Asset record while logged in with read-only access");
            }
            // Barcode assignment, validation and date stamps are skipped for deleted rows, which
            // are just written.
            if (DataRow.RowState != DataRowState.Deleted)
            {
                SetBarcodeValue();

                CheckForDuplicateAssetNumber();

                // s_DateCreated is empty when no creation date was set, for example on rows not
                // created through AddNew.
                if (string.IsNullOrEmpty(s_DateCreated))
                {
                    DateCreated = DateTime.Now;
                }

                if (IsColumnNull("IsCheckedOut"))
                {
                    IsCheckedOut = "false";
                }

                DateUpdated = DateTime.Now;
            }

            // The location change is detected before base.Save, and the audit entry is written
            // only after the save succeeds, using the AssetID then held.
            RecordAuditor auditor = new RecordAuditor(DataRow, "Location_ID");

            bool LocationChanged = auditor.CheckForChanges();
            // The reload flag is set before the write, so it is set even when the save then
            // throws.
            TimeStamps.SetReloadFlag(AppDataChangeType.AssetRowsChanged);
            try
            {
                base.Save();
                if (AssetSaved != null)
                {
                    AssetSaved(this, null);
                }

                if (LocationChanged)
                {
                    auditor.AddAuditEntry(AssetID);
                }
            }
            catch (Exception e)
            {
                // Make sure that any foreign key exceptions are translated into a MissingXXX exceptions
                // so that the caller can display a friendly error message.
                if (e.Message.Contains("violation of FOREIGN KEY constraint"))
                {
                    // Throws a specific Missing exception when a referenced row is absent; if none
                    // is found, the original exception is rethrown by the next line.
                    ThrowForeignKeyException();
                    throw;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Checks location, group, vendor, custodian and loan agreement in that order, and only the
        /// first missing one is reported; null foreign keys are skipped.
        /// </summary>
        private void ThrowForeignKeyException()
        {
            // Since a foreign key violation can occur for any of our foreign keys,
            // we need to find out which one caused it, and throw a corresponding "MissingXXX" exception

            var location = new AssetLocationsRepository();
            if (!IsColumnNull("Location_ID"))
            {
                location.LoadByPrimaryKey(Location_ID);
                if (location.RowCount == 0)
                {
                    throw new MissingLocationException("Missing Location");
                }
            }

            var group = new AssetGroupsRepository();
            if (!IsColumnNull("AssetGroup_ID"))
            {
                group.LoadByPrimaryKey(AssetGroup_ID);
                if (group.RowCount == 0)
                {
                    throw new MissingGroupException("Missing Asset Group");
                }
            }

            var vendor = new Vendors();
            if (!IsColumnNull("Vendor_ID"))
            {
                vendor.LoadByPrimaryKey(Vendor_ID);
                if (vendor.RowCount == 0)
                {
                    throw new MissingVendorException("Missing Vendor");
                }
            }

            var custodian = new Personnel();
            if (!IsColumnNull("Custodian_Personnel_ID"))
            {
                custodian.LoadByPrimaryKey(Custodian_Personnel_ID);
                if (custodian.RowCount == 0)
                {
                    throw new MissingCustodianException("Missing Custodian");
                }
            }

            var loan = new LoanAgreements();
            if (!IsColumnNull("LoanAgreement_ID"))
            {
                loan.LoadByPrimaryKey(LoanAgreement_ID);
                if (loan.RowCount == 0)
                {
                    throw new MissingLoanAgreementException("Missing Loan Agreement");
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Thrown by Save when another asset already has the same barcode.
    /// </summary>
    public class InvalidAssetNumberException : ApplicationException
    {
        public InvalidAssetNumberException()
        {
        }

        public InvalidAssetNumberException(string s)
            : base(s)
        {
        }

        public InvalidAssetNumberException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }

    /// <summary>
    /// Thrown by Save when a new or changed barcode is null.
    /// </summary>
    public class MissingAssetNumberException : ApplicationException
    {
        public MissingAssetNumberException()
        {
        }

        public MissingAssetNumberException(string s)
            : base(s)
        {
        }

        public MissingAssetNumberException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }

    /// <summary>
    /// Thrown by GetAdditionalNotes when the asset ID does not match exactly one row.
    /// </summary>
    public class MissingAssetException : ApplicationException
    {
        public MissingAssetException()
        {
        }

        public MissingAssetException(string s)
            : base(s)
        {
        }

        public MissingAssetException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }

    /// <summary>
    /// Thrown by Save after a foreign key failure when the Location_ID row is absent.
    /// </summary>
    public class MissingLocationException : ApplicationException
    {
        public MissingLocationException()
        {
        }

        public MissingLocationException(string s)
            : base(s)
        {
        }

        public MissingLocationException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }

    /// <summary>
    /// Thrown by Save after a foreign key failure when the AssetGroup_ID row is absent.
    /// </summary>
    public class MissingGroupException : ApplicationException
    {
        public MissingGroupException()
        {
        }

        public MissingGroupException(string s)
            : base(s)
        {
        }

        public MissingGroupException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }

    /// <summary>
    /// Thrown by Save after a foreign key failure when the custodian's Personnel row is absent.
    /// </summary>
    public class MissingCustodianException : ApplicationException
    {
        public MissingCustodianException()
        {
        }

        public MissingCustodianException(string s)
            : base(s)
        {
        }

        public MissingCustodianException(string s, Exception ex)
            : base(s, ex)
        {
        }

    }

    /// <summary>
    /// Thrown by Save after a foreign key failure when the LoanAgreement_ID row is absent.
    /// </summary>
    public class MissingLoanAgreementException : ApplicationException
    {
        public MissingLoanAgreementException()
        {
        }

        public MissingLoanAgreementException(string s)
            : base(s)
        {
        }

        public MissingLoanAgreementException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }
}
