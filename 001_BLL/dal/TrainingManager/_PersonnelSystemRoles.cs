/*
 * Maps the PersonnelSystemRoles table onto a dOOdads entity for Firebird. Each row carries its own
 * key, a Personnel_ID, a SystemRole_ID and a TransactionID, all as int properties. The table is
 * read through LoadAll or LoadByPrimaryKey. Conditions go on the shared Where builder, which lives
 * in _whereClause until FlushData discards it. The where clause also has a TearOff wrapper whose
 * Personnel_ID goes through Add instead of Cached.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _PersonnelSystemRoles : FirebirdSqlEntity
    {
        public _PersonnelSystemRoles() { QuerySource = "PersonnelSystemRoles"; MappingName = "PersonnelSystemRoles"; Dialect = 3; }
        /// <summary>
        /// Nulling the where clause before the base flush means a later read of Where gets a new
        /// builder, not one still holding earlier conditions.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Passes the int key as the argument for {0}; for 3 the lookup targets
        /// PersonnelSystemRoleID 3. The double-quoted names depend on dialect 3.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int PersonnelSystemRoleID) => LoadFromRawSql("SELECT * FROM \"PersonnelSystemRoles\" WHERE \"PersonnelSystemRoleID\" = {0}", PersonnelSystemRoleID);
        protected class Parameters
        {
            /// <summary>
            /// New FbParameter instances on each read, all integer-typed with size 0.
            /// </summary>
            public static FbParameter PersonnelSystemRoleID => new FbParameter("@PersonnelSystemRoleID", FbDbType.Integer, 0);
            public static FbParameter Personnel_ID => new FbParameter("@Personnel_ID", FbDbType.Integer, 0);
            public static FbParameter SystemRole_ID => new FbParameter("@SystemRole_ID", FbDbType.Integer, 0);
            public static FbParameter TransactionID => new FbParameter("@TransactionID", FbDbType.Integer, 0);
        }
        public class ColumnNames
        {
            public const string PersonnelSystemRoleID = "PersonnelSystemRoleID";
            public const string Personnel_ID = "Personnel_ID";
            public const string SystemRole_ID = "SystemRole_ID";
            public const string TransactionID = "TransactionID";
        }
        public virtual int PersonnelSystemRoleID { get => Getint(ColumnNames.PersonnelSystemRoleID); set => Setint(ColumnNames.PersonnelSystemRoleID, value); }
        public virtual int Personnel_ID { get => Getint(ColumnNames.Personnel_ID); set => Setint(ColumnNames.Personnel_ID, value); }
        public virtual int SystemRole_ID { get => Getint(ColumnNames.SystemRole_ID); set => Setint(ColumnNames.SystemRole_ID, value); }
        public virtual int TransactionID { get => Getint(ColumnNames.TransactionID); set => Setint(ColumnNames.TransactionID, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Returns a new wrapper around this clause every time; the wrapper keeps only that
            /// reference.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Goes through Add on the owning clause on each read, unlike the Personnel_ID
                /// property below, which goes through Cached.
                /// </summary>
                public WhereParameter Personnel_ID => _clause.Add(ColumnNames.Personnel_ID, Parameters.Personnel_ID);
            }
            public WhereParameter PersonnelSystemRoleID => Cached(ColumnNames.PersonnelSystemRoleID, Parameters.PersonnelSystemRoleID);
            public WhereParameter Personnel_ID => Cached(ColumnNames.Personnel_ID, Parameters.Personnel_ID);
            public WhereParameter SystemRole_ID => Cached(ColumnNames.SystemRole_ID, Parameters.SystemRole_ID);
            public WhereParameter TransactionID => Cached(ColumnNames.TransactionID, Parameters.TransactionID);
        }
        /// <summary>
        /// Created on first use and returned unchanged after that, until FlushData resets the field
        /// to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
