/*
 * Maps the PickList table onto a dOOdads entity for Firebird. It has an int key, a 50-character
 * PickListName and a SystemField column held as a Firebird SmallInt. Rows are loaded with LoadAll
 * or LoadByPrimaryKey and read through the typed properties. Conditions go on the Where builder,
 * which FlushData discards.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _PickList : FirebirdSqlEntity
    {
        public _PickList() { QuerySource = "PickList"; MappingName = "PickList"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The key fills the {0} placeholder of a query on the double-quoted PickList table and
        /// PickListID column.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int PickListID) => LoadFromRawSql("SELECT * FROM \"PickList\" WHERE \"PickListID\" = {0}", PickListID);
        protected class Parameters
        {
            public static FbParameter PickListID => new FbParameter("@PickListID", FbDbType.Integer, 0);
            public static FbParameter PickListName => new FbParameter("@PickListName", FbDbType.VarChar, 50);
            /// <summary>
            /// SystemField is a SmallInt parameter, which is why its entity property is a short and
            /// uses Getshort and Setshort rather than the int accessors.
            /// </summary>
            public static FbParameter SystemField => new FbParameter("@SystemField", FbDbType.SmallInt, 0);
        }
        public class ColumnNames
        {
            public const string PickListID = "PickListID";
            public const string PickListName = "PickListName";
            public const string SystemField = "SystemField";
        }
        public virtual int PickListID { get => Getint(ColumnNames.PickListID); set => Setint(ColumnNames.PickListID, value); }
        public virtual string PickListName { get => Getstring(ColumnNames.PickListName); set => Setstring(ColumnNames.PickListName, value); }
        public virtual short SystemField { get => Getshort(ColumnNames.SystemField); set => Setshort(ColumnNames.SystemField, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each property passes its column name and a newly built parameter to Cached.
            /// </summary>
            public WhereParameter PickListID => Cached(ColumnNames.PickListID, Parameters.PickListID);
            public WhereParameter PickListName => Cached(ColumnNames.PickListName, Parameters.PickListName);
            public WhereParameter SystemField => Cached(ColumnNames.SystemField, Parameters.SystemField);
        }
        /// <summary>
        /// Lazily created and kept in _whereClause until FlushData resets it.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
