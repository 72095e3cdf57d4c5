/*
 * Declares the contract for an asset record set in the dOOdads style, using its DynamicQuery,
 * WhereClause and AggregateClause types. Its members form groups: loading all rows, by key or by
 * raw SQL; a row cursor with Rewind, MoveNext and EOF; accepting, rejecting and getting changes;
 * XML round-tripping; column access by name; and one property per asset column. Many columns
 * appear typed and again as a string under an s_ prefix, and some also as object under a NULLABLE
 * name, such as Vendor_ID, s_Vendor_ID and NULLABLEVENDOR_ID.
 */
using System;
using System.Data;

using MyGeneration.dOOdads;

using AssetManager.BLL;
using AssetManager.DAL;

namespace BLL.Entities
{
    public interface IAssetsEntity
    {
        /// <summary>
        /// Loads one asset by id and returns nothing, unlike LoadByPrimaryKey below, which declares
        /// a bool result.
        /// </summary>
        void LoadByPrimaryKeyWithoutNotes(int assetId);
        bool SetDefaultsWhenGroupChanges { get; set; }

        string DisplayNameAndNumber { get; }
        DataRowState RowState { get; }
        /// <summary>
        /// AutoBarcode and NotAutoBarcode are two separate settable flags, and nothing in the
        /// interface links their values.
        /// </summary>
        bool AutoBarcode { get; set; }
        bool NotAutoBarcode { get; set; }
        int Location_ID { get; set; }
        int AssetGroup_ID { get; set; }
        /// <summary>
        /// Condition_ID, Status_ID and NULLABLELoanAgreement_ID are typed as object, while
        /// LoanAgreement_ID beside them is an int, so callers must cast on read.
        /// </summary>
        object Condition_ID { get; set; }
        int LoanAgreement_ID { get; set; }
        object NULLABLELoanAgreement_ID { get; set; }
        object Status_ID { get; set; }
        /// <summary>
        /// LastAudited is read-only, whereas DateAudited below is a settable object.
        /// </summary>
        DateTime LastAudited { get; }

        Personnel Custodian { get; }
        Personnel CustodianForDisplayNameOnly { get; }

        decimal CurrentValue { get; set; }
        decimal ScrapValue { get; set; }
        decimal PurchasePrice { get; set; }

        object DueDate { get; set; }
        /// <summary>
        /// There are read-only IsNotNull checks for the due, in-service, purchase and warranty
        /// dates, which a caller can test before reading the matching date member.
        /// </summary>
        bool DueDateIsNotNull { get; }
        bool InServiceDateIsNotNull { get; }
        bool PurchaseDateIsNotNull { get; }
        bool WarrantyExpiresDateIsNotNull { get; }
        object DateAudited { get; set; }

        string Notes { get; set; }
        string ADDITIONALNOTES { get; set; }
        object NULLABLEVENDOR_ID { get; set; }
        object NULLABLEDATEINSERVICE { get; set; }
        object NULLABLEDATEPURCHASED { get; set; }
        object NULLABLEDATEWARRANTYEXPIRES { get; set; }
        bool IncludeInAudit { get; set; }
        object NULLABLEDEPRECIATIONMETHOD_ID { get; set; }
        decimal RECOVERYPERIOD { get; set; }

        /// <summary>
        /// Query plumbing: source and schema names, connection settings, and Filter and Sort
        /// strings, next to the RowCount, EOF and DefaultView results.
        /// </summary>
        string QuerySource { get; set; }
        string MappingName { get; set; }
        string SchemaGlobal { get; set; }
        string SchemaTableView { get; set; }
        string SchemaStoredProcedure { get; set; }
        IDbConnection NotRecommendedConnection { get; set; }
        string ConnectionString { get; set; }
        string ConnectionStringConfig { get; set; }
        string Filter { get; set; }
        string Sort { get; set; }
        int RowCount { get; }
        bool EOF { get; }
        DataView DefaultView { get; }
        DynamicQuery Query { get; }

        #region Properties that represent the underlying database columns
        int AssetID { get; set; }
        int ParentAsset_ID { get; set; }
        int Vendor_ID { get; set; }
        int Owner_PersonnelGroup_ID { get; set; }
        int Owner_Personnel_ID { get; set; }
        int ServiceAgreement_ID { get; set; }
        int Custodian_Personnel_ID { get; set; }
        string AssetBarcode { get; set; }
        string SerialNumber { get; set; }
        string Model { get; set; }
        DateTime DatePurchased { get; set; }
        DateTime DateInService { get; set; }
        DateTime DateCreated { get; set; }
        DateTime DateUpdated { get; set; }
        DateTime DateWarrantyExpires { get; set; }
        int Department_ID { get; set; }
        string AccountCode { get; set; }
        string PurchaseOrderNumber { get; set; }
        string IsCheckedOut { get; set; }
        DateTime CheckOutDate { get; set; }
        string AssetName { get; set; }
        string Brand { get; set; }
        string Manufacturer { get; set; }
        DateTime NextServiceDueDate { get; set; }
        int DEPRECIATIONMETHOD_ID { get; set; }
        #endregion

        #region String Properties that represent the underlying database columns
        /// <summary>
        /// String forms of the columns, one per s_ name; several have no twin in the typed region
        /// above and are declared elsewhere in the interface as int, object, decimal or bool.
        /// </summary>
        string s_AssetID { get; set; }
        string s_ParentAsset_ID { get; set; }
        string s_AssetGroup_ID { get; set; }
        string s_Location_ID { get; set; }
        string s_Vendor_ID { get; set; }
        string s_Owner_PersonnelGroup_ID { get; set; }
        string s_Owner_Personnel_ID { get; set; }
        string s_ServiceAgreement_ID { get; set; }
        string s_Custodian_Personnel_ID { get; set; }
        string s_Status_ID { get; set; }
        string s_AssetBarcode { get; set; }
        string s_SerialNumber { get; set; }
        string s_Model { get; set; }
        string s_DatePurchased { get; set; }
        string s_DateInService { get; set; }
        string s_DateCreated { get; set; }
        string s_DateUpdated { get; set; }
        string s_DateAudited { get; set; }
        string s_DateWarrantyExpires { get; set; }
        string s_Department_ID { get; set; }
        string s_Condition_ID { get; set; }
        string s_ScrapValue { get; set; }
        string s_CurrentValue { get; set; }
        string s_PurchasePrice { get; set; }
        string s_AccountCode { get; set; }
        string s_PurchaseOrderNumber { get; set; }
        string s_IsCheckedOut { get; set; }
        string s_CheckOutDate { get; set; }
        string s_DueDate { get; set; }
        string s_AssetName { get; set; }
        string s_Brand { get; set; }
        string s_Manufacturer { get; set; }
        string s_AutoBarcode { get; set; }
        string s_IncludeInAudit { get; set; }
        string s_NextServiceDueDate { get; set; }
        string s_LoanAgreement_ID { get; set; }
        string s_RECOVERYPERIOD { get; set; }
        string s_DEPRECIATIONMETHOD_ID { get; set; }
        #endregion

        /// <summary>
        /// Where and Aggregate return clause types nested in _Assets, which ties this contract to
        /// that class.
        /// </summary>
        _Assets.WhereClause Where { get; }
        _Assets.AggregateClause Aggregate { get; }

        event EventHandler AssetSaved;

        void AddNew();
        void UpdateNextServiceDueDate();
        void Save();
        void Save(bool requiresAuthorization);
        DataColumn AddColumn(string name, Type dataType);
        string ToXml();
        string Serialize();
        void Deserialize(string xml);
        /// <summary>
        /// XML comes in two pairs: ToXml and FromXml, with optional XmlWriteMode and XmlReadMode
        /// from System.Data, and a separate Serialize and Deserialize pair.
        /// </summary>
        string ToXml(XmlWriteMode mode);
        void FromXml(string xml);
        void FromXml(string xml, XmlReadMode mode);

        void Rewind();
        bool MoveNext();
        void FlushData();

        void MarkAsDeleted();
        void DeleteAll();

        void RejectChanges();
        void AcceptChanges();
        void GetChanges();
        void GetChanges(DataRowState rowStates);

        /// <summary>
        /// Column access by name string, apart from the typed properties; SetColumnNull pairs with
        /// IsColumnNull.
        /// </summary>
        bool IsColumnNull(string columnName);
        void SetColumnNull(string columnName);
        void SetColumn(string columnName, object Value);
        object GetColumn(string columnName);

        /// <summary>
        /// LoadAll and LoadByPrimaryKey return bool, and LoadFromRawSql returns nothing.
        /// </summary>
        bool LoadAll();
        bool LoadByPrimaryKey(int AssetID);
        void LoadFromRawSql(string sql);
    }
}
