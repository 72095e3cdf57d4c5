using System;
using System.Data;
using BLL.DooDads;

namespace BLL.Entities
{
    /// <summary>
    /// Wraps one AssetsWithOptionalNotes instance, and nearly every member forwards to it. The
    /// loaded rows, the row cursor and pending changes therefore live in that inner object and are
    /// shared by every call made on one manager.
    /// </summary>
    public class AssetsManager : IAssetsEntity, ITotalRecordCounter
    {
        private readonly AssetsWithOptionalNotes _assets;
        public int GetTotalRecordCount()
        {
            // Reads a static count on AssetManager.BLL.Assets rather than anything on this
            // instance, so it does not reflect what this manager has loaded.
            return AssetManager.BLL.Assets.TotalRecordCount;
        }
        public AssetsManager()
        {
            _assets = new AssetsWithOptionalNotes();
            // Subscribed once for the life of the wrapper. The handler re-raises the event with
            // this manager as sender, so subscribers see the AssetsManager rather than the inner
            // object.
            _assets.AssetSaved += Assets_AssetSaved;
        }
        void Assets_AssetSaved(object sender, EventArgs e)
        {
            OnAssetSaved(e);
        }
        /// <summary>
        /// Virtual so a subclass can intercept the re-raised save notification; nothing is raised
        /// when no handler is attached.
        /// </summary>
        protected virtual void OnAssetSaved(EventArgs e)
        { AssetSaved?.Invoke(this, e); }
        public event EventHandler AssetSaved;

        /// <summary>
        /// Calls the same loader as LoadByPrimaryKey, but discards whether a row was found.
        /// </summary>
        public void LoadByPrimaryKeyWithoutNotes(int assetId)
        {
            _assets.LoadByPrimaryKey(assetId);
        }
        public bool SetDefaultsWhenGroupChanges { get { return _assets.SetDefaultsWhenGroupChanges; } set { _assets.SetDefaultsWhenGroupChanges = value; } }
        public string DisplayNameAndNumber { get { return _assets.DisplayNameAndNumber; } }
        public DataRowState RowState { get { return _assets.RowState; } }
        public bool AutoBarcode { get { return _assets.AutoBarcode; } set { _assets.AutoBarcode = value; } }
        public bool NotAutoBarcode { get { return _assets.NotAutoBarcode; } set { _assets.NotAutoBarcode = value; } }
        public int Location_ID { get { return _assets.Location_ID; } set { _assets.Location_ID = value; } }
        public int AssetGroup_ID { get { return _assets.AssetGroup_ID; } set { _assets.AssetGroup_ID = value; } }
        public object Condition_ID { get { return _assets.Condition_ID; } set { _assets.Condition_ID = value; } }
        public int LoanAgreement_ID { get { return _assets.LoanAgreement_ID; } set { _assets.LoanAgreement_ID = value; } }
        public object NULLABLELoanAgreement_ID { get { return _assets.NULLABLELoanAgreement_ID; } set { _assets.NULLABLELoanAgreement_ID = value; } }
        public object Status_ID { get { return _assets.Status_ID; } set { _assets.Status_ID = value; } }
        public DateTime LastAudited { get { return _assets.LastAudited; } }
        public AssetManager.BLL.Personnel Custodian { get { return _assets.Custodian; } }
        public AssetManager.BLL.Personnel CustodianForDisplayNameOnly { get { return _assets.CustodianForDisplayNameOnly; } }
        public decimal CurrentValue { get { return _assets.CurrentValue; } set { _assets.CurrentValue = value; } }
        public decimal ScrapValue { get { return _assets.ScrapValue; } set { _assets.ScrapValue = value; } }
        public decimal PurchasePrice { get { return _assets.PurchasePrice; } set { _assets.PurchasePrice = value; } }
        public object DueDate { get { return _assets.DueDate; } set { _assets.DueDate = value; } }
        public bool DueDateIsNotNull { get { return _assets.DueDateIsNotNull; } }
        public bool InServiceDateIsNotNull { get { return _assets.InServiceDateIsNotNull; } }
        public bool PurchaseDateIsNotNull { get { return _assets.PurchaseDateIsNotNull; } }
        public bool WarrantyExpiresDateIsNotNull { get { return _assets.WarrantyExpiresDateIsNotNull; } }
        public object DateAudited { get { return _assets.DateAudited; } set { _assets.DateAudited = value; } }
        public string Notes { get { return _assets.Notes; } set { _assets.Notes = value; } }
        public string ADDITIONALNOTES { get { return _assets.ADDITIONALNOTES; } set { _assets.ADDITIONALNOTES = value; } }
        public object NULLABLEVENDOR_ID { get { return _assets.NULLABLEVENDOR_ID; } set { _assets.NULLABLEVENDOR_ID = value; } }
        public object NULLABLEDATEINSERVICE { get { return _assets.NULLABLEDATEINSERVICE; } set { _assets.NULLABLEDATEINSERVICE = value; } }
        public object NULLABLEDATEPURCHASED { get { return _assets.NULLABLEDATEPURCHASED; } set { _assets.NULLABLEDATEPURCHASED = value; } }
        public object NULLABLEDATEWARRANTYEXPIRES { get { return _assets.NULLABLEDATEWARRANTYEXPIRES; } set { _assets.NULLABLEDATEWARRANTYEXPIRES = value; } }
        public bool IncludeInAudit { get { return _assets.IncludeInAudit; } set { _assets.IncludeInAudit = value; } }
        public object NULLABLEDEPRECIATIONMETHOD_ID { get { return _assets.NULLABLEDEPRECIATIONMETHOD_ID; } set { _assets.NULLABLEDEPRECIATIONMETHOD_ID = value; } }
        public decimal RECOVERYPERIOD { get { return _assets.RECOVERYPERIOD; } set { _assets.RECOVERYPERIOD = value; } }
        public int AssetID { get { return _assets.AssetID; } set { _assets.AssetID = value; } }
        public int ParentAsset_ID { get { return _assets.ParentAsset_ID; } set { _assets.ParentAsset_ID = value; } }
        public int Vendor_ID { get { return _assets.Vendor_ID; } set { _assets.Vendor_ID = value; } }
        public int Owner_PersonnelGroup_ID { get { return _assets.Owner_PersonnelGroup_ID; } set { _assets.Owner_PersonnelGroup_ID = value; } }
        public int Owner_Personnel_ID { get { return _assets.Owner_Personnel_ID; } set { _assets.Owner_Personnel_ID = value; } }
        public int ServiceAgreement_ID { get { return _assets.ServiceAgreement_ID; } set { _assets.ServiceAgreement_ID = value; } }
        public int Custodian_Personnel_ID { get { return _assets.Custodian_Personnel_ID; } set { _assets.Custodian_Personnel_ID = value; } }
        public string AssetBarcode { get { return _assets.AssetBarcode; } set { _assets.AssetBarcode = value; } }
        public string SerialNumber { get { return _assets.SerialNumber; } set { _assets.SerialNumber = value; } }
        public string Model { get { return _assets.Model; } set { _assets.Model = value; } }
        public DateTime DatePurchased { get { return _assets.DatePurchased; } set { _assets.DatePurchased = value; } }
        public DateTime DateInService { get { return _assets.DateInService; } set { _assets.DateInService = value; } }
        public DateTime DateCreated { get { return _assets.DateCreated; } set { _assets.DateCreated = value; } }
        public DateTime DateUpdated { get { return _assets.DateUpdated; } set { _assets.DateUpdated = value; } }
        public DateTime DateWarrantyExpires { get { return _assets.DateWarrantyExpires; } set { _assets.DateWarrantyExpires = value; } }
        public int Department_ID { get { return _assets.Department_ID; } set { _assets.Department_ID = value; } }
        public string AccountCode { get { return _assets.AccountCode; } set { _assets.AccountCode = value; } }
        public string PurchaseOrderNumber { get { return _assets.PurchaseOrderNumber; } set { _assets.PurchaseOrderNumber = value; } }
        public string IsCheckedOut { get { return _assets.IsCheckedOut; } set { _assets.IsCheckedOut = value; } }
        public DateTime CheckOutDate { get { return _assets.CheckOutDate; } set { _assets.CheckOutDate = value; } }
        public string AssetName { get { return _assets.AssetName; } set { _assets.AssetName = value; } }
        public string Brand { get { return _assets.Brand; } set { _assets.Brand = value; } }
        public string Manufacturer { get { return _assets.Manufacturer; } set { _assets.Manufacturer = value; } }
        public DateTime NextServiceDueDate { get { return _assets.NextServiceDueDate; } set { _assets.NextServiceDueDate = value; } }
        public int DEPRECIATIONMETHOD_ID { get { return _assets.DEPRECIATIONMETHOD_ID; } set { _assets.DEPRECIATIONMETHOD_ID = value; } }
        public string s_AssetID { get { return _assets.s_AssetID; } set { _assets.s_AssetID = value; } }
        public string s_ParentAsset_ID { get { return _assets.s_ParentAsset_ID; } set { _assets.s_ParentAsset_ID = value; } }
        public string s_AssetGroup_ID { get { return _assets.s_AssetGroup_ID; } set { _assets.s_AssetGroup_ID = value; } }
        public string s_Location_ID { get { return _assets.s_Location_ID; } set { _assets.s_Location_ID = value; } }
        public string s_Vendor_ID { get { return _assets.s_Vendor_ID; } set { _assets.s_Vendor_ID = value; } }
        public string s_Owner_PersonnelGroup_ID { get { return _assets.s_Owner_PersonnelGroup_ID; } set { _assets.s_Owner_PersonnelGroup_ID = value; } }
        public string s_Owner_Personnel_ID { get { return _assets.s_Owner_Personnel_ID; } set { _assets.s_Owner_Personnel_ID = value; } }
        public string s_ServiceAgreement_ID { get { return _assets.s_ServiceAgreement_ID; } set { _assets.s_ServiceAgreement_ID = value; } }
        public string s_Custodian_Personnel_ID { get { return _assets.s_Custodian_Personnel_ID; } set { _assets.s_Custodian_Personnel_ID = value; } }
        public string s_Status_ID { get { return _assets.s_Status_ID; } set { _assets.s_Status_ID = value; } }
        public string s_AssetBarcode { get { return _assets.s_AssetBarcode; } set { _assets.s_AssetBarcode = value; } }
        public string s_SerialNumber { get { return _assets.s_SerialNumber; } set { _assets.s_SerialNumber = value; } }
        public string s_Model { get { return _assets.s_Model; } set { _assets.s_Model = value; } }
        public string s_DatePurchased { get { return _assets.s_DatePurchased; } set { _assets.s_DatePurchased = value; } }
        public string s_DateInService { get { return _assets.s_DateInService; } set { _assets.s_DateInService = value; } }
        public string s_DateCreated { get { return _assets.s_DateCreated; } set { _assets.s_DateCreated = value; } }
        public string s_DateUpdated { get { return _assets.s_DateUpdated; } set { _assets.s_DateUpdated = value; } }
        public string s_DateAudited { get { return _assets.s_DateAudited; } set { _assets.s_DateAudited = value; } }
        public string s_DateWarrantyExpires { get { return _assets.s_DateWarrantyExpires; } set { _assets.s_DateWarrantyExpires = value; } }
        public string s_Department_ID { get { return _assets.s_Department_ID; } set { _assets.s_Department_ID = value; } }
        public string s_Condition_ID { get { return _assets.s_Condition_ID; } set { _assets.s_Condition_ID = value; } }
        public string s_ScrapValue { get { return _assets.s_ScrapValue; } set { _assets.s_ScrapValue = value; } }
        public string s_CurrentValue { get { return _assets.s_CurrentValue; } set { _assets.s_CurrentValue = value; } }
        public string s_PurchasePrice { get { return _assets.s_PurchasePrice; } set { _assets.s_PurchasePrice = value; } }
        public string s_AccountCode { get { return _assets.s_AccountCode; } set { _assets.s_AccountCode = value; } }
        public string s_PurchaseOrderNumber { get { return _assets.s_PurchaseOrderNumber; } set { _assets.s_PurchaseOrderNumber = value; } }
        public string s_IsCheckedOut { get { return _assets.s_IsCheckedOut; } set { _assets.s_IsCheckedOut = value; } }
        public string s_CheckOutDate { get { return _assets.s_CheckOutDate; } set { _assets.s_CheckOutDate = value; } }
        public string s_DueDate { get { return _assets.s_DueDate; } set { _assets.s_DueDate = value; } }
        public string s_AssetName { get { return _assets.s_AssetName; } set { _assets.s_AssetName = value; } }
        public string s_Brand { get { return _assets.s_Brand; } set { _assets.s_Brand = value; } }
        public string s_Manufacturer { get { return _assets.s_Manufacturer; } set { _assets.s_Manufacturer = value; } }
        public string s_AutoBarcode { get { return _assets.s_AutoBarcode; } set { _assets.s_AutoBarcode = value; } }
        public string s_IncludeInAudit { get { return _assets.s_IncludeInAudit; } set { _assets.s_IncludeInAudit = value; } }
        public string s_NextServiceDueDate { get { return _assets.s_NextServiceDueDate; } set { _assets.s_NextServiceDueDate = value; } }
        public string s_LoanAgreement_ID { get { return _assets.s_LoanAgreement_ID; } set { _assets.s_LoanAgreement_ID = value; } }
        public string s_RECOVERYPERIOD { get { return _assets.s_RECOVERYPERIOD; } set { _assets.s_RECOVERYPERIOD = value; } }
        public string s_DEPRECIATIONMETHOD_ID { get { return _assets.s_DEPRECIATIONMETHOD_ID; } set { _assets.s_DEPRECIATIONMETHOD_ID = value; } }
        public AssetManager.DAL._Assets.WhereClause Where { get { return _assets.Where; } }
        public AssetManager.DAL._Assets.AggregateClause Aggregate { get; }

        string IAssetsEntity.QuerySource { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        string IAssetsEntity.MappingName { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        string IAssetsEntity.SchemaGlobal { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        string IAssetsEntity.SchemaTableView { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        string IAssetsEntity.SchemaStoredProcedure { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        System.Data.IDbConnection IAssetsEntity.NotRecommendedConnection { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        string IAssetsEntity.ConnectionString { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        string IAssetsEntity.ConnectionStringConfig { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        string IAssetsEntity.Filter { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        string IAssetsEntity.Sort { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        int IAssetsEntity.RowCount { get => _assets.RowCount; }
        bool IAssetsEntity.EOF { get => throw new NotImplementedException(); }
        DataView IAssetsEntity.DefaultView { get => _assets.DefaultView; }
        MyGeneration.dOOdads.DynamicQuery IAssetsEntity.Query { get => throw new NotImplementedException(); }

        public void LoadFromRawSql(string sql)
        { _assets.LoadFromRawSql(sql); }
        public void AddNew()
        { _assets.AddNew(); }
        public void UpdateNextServiceDueDate()
        { _assets.UpdateNextServiceDueDate(); }
        public void Save()
        { _assets.Save(); }
        public void Save(bool requiresAuthorization)
        { _assets.Save(requiresAuthorization); }
        public DataColumn AddColumn(string name, Type dataType)
        {
            return _assets.AddColumn(name, dataType);
        }
        public void Rewind()
        { _assets.Rewind(); }
        public bool MoveNext()
        {
            return _assets.MoveNext();
        }
        public void FlushData()
        { _assets.FlushData(); }
        public string Serialize()
        {
            return _assets.Serialize();
        }
        public void Deserialize(string xml)
        { _assets.Deserialize(xml); }
        public string ToXml()
        {
            return _assets.ToXml();
        }
        public string ToXml(XmlWriteMode mode)
        {
            return _assets.ToXml(mode);
        }
        public void FromXml(string xml)
        { _assets.FromXml(xml); }
        public void FromXml(string xml, XmlReadMode mode)
        { _assets.FromXml(xml, mode); }
        public void MarkAsDeleted()
        { _assets.MarkAsDeleted(); }
        public void DeleteAll()
        { _assets.DeleteAll(); }
        public void RejectChanges()
        { _assets.RejectChanges(); }
        public void AcceptChanges()
        { _assets.AcceptChanges(); }
        public void GetChanges()
        { _assets.GetChanges(); }
        public void GetChanges(DataRowState rowStates)
        { _assets.GetChanges(rowStates); }
        public bool IsColumnNull(string columnName)
        {
            return _assets.IsColumnNull(columnName);
        }
        public void SetColumnNull(string columnName)
        { _assets.SetColumnNull(columnName); }
        public void SetColumn(string columnName, object value)
        { _assets.SetColumn(columnName, value); }
        public object GetColumn(string columnName)
        {
            return _assets.GetColumn(columnName);
        }
        public bool LoadAll()
        {
            return _assets.LoadAll();
        }
        public bool LoadByPrimaryKey(int assetID)
        {
            return _assets.LoadByPrimaryKey(assetID);
        }

        /// <summary>
        /// This method is used where it is necessary to validate whether or not an already selected
        /// group of assets belong to a given checkout status.
        /// PARAMETERS
        ///     * int[] selectedAssetIDs: Contains the AssetIDs of the assets to check.
        ///     * bool isCheckedOut: This represents the checkout status, from the perspective of
        ///         the caller, that will be checked for with the relevant assets. For instance,
        ///         if the caller wants to know if any of the selected assets are checked out,
        ///         then this parameter should be set to true.
        /// RETURNS
        ///     * bool: If at least one of the provided assets have a checkout status of either 
        ///         true or false (Based on the value that was provided by the isCheckedOut
        ///         parameter), then this method will return true. Otherwise it will return false.
        /// EXCEPTIONS
        ///     * MissingAssetException: This exception will be thrown when the query returns none of the assets whose ids are specified in selectedAssetIDs.
        /// </summary>
        public static bool IncludesAssetsWithCheckOutStatus(int[] selectedAssetIDs, bool isCheckedOut)
        {
            // Only AssetID and IsCheckedOut are fetched. Each id adds an equality test on AssetID
            // joined with OR, so ids {3, 7} match rows with AssetID 3 or 7, and a repeated id
            // still yields one row.
            var assets = new AssetManager.BLL.Assets();
            assets.Query.AddResultColumn("AssetID");
            assets.Query.AddResultColumn("IsCheckedOut");
            foreach (var id in selectedAssetIDs)
            {
                var whereParam = assets.Where.TearOff.AssetID;
                whereParam.Value = id;
                whereParam.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                whereParam.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.Or;
            }
            assets.Query.Load();
            // Thrown only when no row comes back at all. If some ids match and others do not, the
            // unmatched ones are ignored and no exception is raised.
            if (assets.RowCount == 0)
            {
                throw new AssetManager.BLL.MissingAssetException("One or more of the specified assets are missing.");
            }
            // At least one row is guaranteed by the check above, so the do-while reads the current
            // row before the first MoveNext. It stops at the first row whose status matches.
            do
            {
                // Only the exact lowercase string "true" counts as checked out. "True", null or
                // any other value compares as not checked out, so isCheckedOut = false matches
                // those rows.
                if ((assets.IsCheckedOut == "true") == isCheckedOut)
                {
                    return true;
                }
            }
            while (assets.MoveNext());
            return false;
        }

        /// <summary>
        /// This method returns the Assets (Barcodes) for the specified asset IDs passed as parameter
        /// </summary>
        /// <param name="assetIDs">The AssetIDs of the assets whose Assets(Barcode) are wanted.</param>
        /// <returns></returns>
        public static string[] GetAssetNumbersByIds(int[] assetIDs)
        {
            // Holds one barcode per returned row, not one per id. Unmatched ids add nothing and
            // duplicates within a batch collapse to one row, so positions do not line up with
            // assetIDs.
            var assetsNumbers = new string[] { };
            // A null assetIDs throws here; an empty one skips the query and returns the empty
            // array.
            var assetsCount = assetIDs.Length;
            //To avoid having this method perform unecessary computation we check whether or not we have assets (query parameters) to work with.
            if (assetsCount > 0)
            {
                //We prepare the business object we'd use to retrieve the data/assets from the database.
                var assets = new AssetManager.BLL.Assets();
                // The barcode column must be among the result columns, because
                // ConvertDooDadPropertyToStringArray reads it by name.
                assets.Query.AddResultColumn("AssetID");
                assets.Query.AddResultColumn("AssetBarcode");
                // The asset IDs are read in batches;
                // here we specify some startRange \and\ endRange counter/numbers as a signal for when the next read will start.
                var startRange = 0;
                // endRange is the index of the current id and is used only to detect the last one;
                // startRange counts ids added since the last load.
                var endRange = 0;
                // We currently follow the rule that; no more than about 1000 items will be in a range, 
                // so whenever our startRange reaches 1000, we read the assets, else we skip reading.
                foreach (var assetID in assetIDs)
                {
                    //for each of the Asset IDs, we add a where param to get the data
                    var whereParam = assets.Where.TearOff.AssetID;
                    // A load fires when startRange has reached 1000, i.e. on the 1001st id of a
                    // batch, so full batches carry 1001 parameters. For 2500 ids, loads run at
                    // indexes 1000, 2001 and 2499, covering 1001, 1001 and 498 ids. A single id
                    // loads at once because index 0 is also the last index.
                    whereParam.Value = assetID;
                    whereParam.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                    whereParam.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.Or;
                    //then we check whether we have reached the threshold for reading. i.e 1000 Asset at once
                    //or we have reached the last item.
                    if (startRange == 1000 || endRange == (assetsCount - 1))
                    {
                        // Since given the current 1000 asset count, we have a threshold,
                        // We need to prepare the count for the array of assetsNumbers
                        var existingAssetNumberCount = assetsNumbers.Length;
                        //we execute the load command of the dOOdad object
                        assets.Query.Load();

                        //and we resize the array using the row count returned by the number of rows in the assets dooDad.
                        System.Array.Resize(ref assetsNumbers, existingAssetNumberCount + assets.RowCount);
                        //having specified the total item count for the array, we convert the assets dooDads (items) so far read to string (assets/numbers) and copy to the array using the 'CopyTo' function in C#
                        ConvertDooDadPropertyToStringArray(assets, "AssetBarcode")
                        .CopyTo(assetsNumbers, existingAssetNumberCount);

                        // and release some used resource
                        assets.Query.FlushWhereParameters();
                        // Clearing the where parameters keeps each batch's query limited to its
                        // own ids. Without it, every load would repeat all earlier ids and their
                        // barcodes would be appended again. FlushData drops the rows already
                        // copied out.
                        assets.FlushData();

                        // Then we set the start range to default 0, in preparation for the next 1000 or less items to return.
                        startRange = 0;
                    }
                    else
                    {
                        // if we havenot reached the threshold read, then simply increment the startRange, so when we eventually reach 1000, we load the assets.
                        startRange += 1;
                    }
                    // Advances on every id, including one that triggered a load, so it always
                    // equals the next index.
                    endRange += 1;
                }
            }

            return assetsNumbers;
        }
        public static string[] ConvertDooDadPropertyToStringArray(
            MyGeneration.dOOdads.BusinessEntity dooDad,
            string columnName)
        {
            // Sized from RowCount and read by position from DefaultView, while MoveNext only paces
            // the loop. This assumes the cursor starts on the first row, and it leaves the cursor
            // past the last row.
            var array = new string[dooDad.RowCount];
            // Needed because the do-while below would read row 0 even when there are no rows.
            if (array.Length == 0)
            {
                return array;
            }
            var count = 0;
            do
            {
                // A DBNull value becomes an empty string through ToString.
                array[count] = dooDad.DefaultView[count][columnName].ToString();
                count += 1;
            }
            while (dooDad.MoveNext());
            return array;
        }
    }
}
