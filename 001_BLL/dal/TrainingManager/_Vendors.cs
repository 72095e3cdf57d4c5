/*
 * Typed access to the Firebird "Vendors" table. The constructor points queries at that table. The
 * properties read and write its columns through the ColumnNames constants. Where builds one filter
 * object per entity on first access, and FlushData discards that filter along with the base data.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _Vendors : FirebirdSqlEntity
    {
        public _Vendors() { QuerySource = "Vendors"; MappingName = "Vendors"; Dialect = 3; }
        /// <summary>
        /// Clearing _whereClause here means the next Where access starts a new filter instead of
        /// keeping conditions set before the flush.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// VendorID is passed to LoadFromRawSql as the {0} argument of the query text.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int VendorID) => LoadFromRawSql("SELECT * FROM \"Vendors\" WHERE \"VendorID\" = {0}", VendorID);
        protected class Parameters
        {
            /// <summary>
            /// These are expression-bodied properties, so each access returns a new FbParameter and
            /// no caller shares an instance with another.
            /// </summary>
            public static FbParameter VendorID => new FbParameter("@VendorID", FbDbType.Integer, 0);
            public static FbParameter VendorName => new FbParameter("@VendorName", FbDbType.VarChar, 100);
        }
        public class ColumnNames
        {
            public const string VendorID = "VendorID";
            public const string VendorName = "VendorName";
        }
        public virtual int VendorID { get => Getint(ColumnNames.VendorID); set => Setint(ColumnNames.VendorID, value); }
        public virtual string VendorName { get => Getstring(ColumnNames.VendorName); set => Setstring(ColumnNames.VendorName, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter VendorID => Cached(ColumnNames.VendorID, Parameters.VendorID);
            public WhereParameter VendorName => Cached(ColumnNames.VendorName, Parameters.VendorName);
        }
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
