/*
 * Maps rows of the PersonnelGroups table in a Firebird database onto a dOOdads entity, with typed
 * and string accessors for its six columns and a where-clause builder created on demand. Data is
 * loaded with LoadAll or LoadByPrimaryKey, and the column properties then read and write the
 * current row by column name. Conditions are placed on the object returned by Where. That object
 * is kept in _whereClause and reused until FlushData sets the field back to null.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so it is used through a derived class. The constructor points the query source and
    /// mapping name at the table and sets dialect 3, which Firebird needs for the double-quoted
    /// identifiers used in LoadByPrimaryKey.
    /// </summary>
    public abstract class _PersonnelGroups : FirebirdSqlEntity
    {
        public _PersonnelGroups() { QuerySource = "PersonnelGroups"; MappingName = "PersonnelGroups"; Dialect = 3; }
        /// <summary>
        /// Drops the cached where clause before the base flush, so the next read of Where builds a
        /// new builder instead of returning the old one with its conditions.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Table and column names are double-quoted, so they keep their mixed case. The key is
        /// passed as the argument for the {0} placeholder, so a call with 7 asks for the row whose
        /// PersonnelGroupID is 7. It is virtual, so a derived class can replace the lookup.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int PersonnelGroupID) => LoadFromRawSql("SELECT * FROM \"PersonnelGroups\" WHERE \"PersonnelGroupID\" = {0}", PersonnelGroupID);
        /// <summary>
        /// Each property is expression-bodied and calls new, so every read returns a separate
        /// FbParameter. Only the VarChar parameter carries a nonzero size, 50; the integer and
        /// timestamp parameters pass 0.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter PersonnelGroupID => new FbParameter("@PersonnelGroupID", FbDbType.Integer, 0);
            public static FbParameter PersonnelGroupName => new FbParameter("@PersonnelGroupName", FbDbType.VarChar, 50);
            public static FbParameter ParentPersonnelGroup_ID => new FbParameter("@ParentPersonnelGroup_ID", FbDbType.Integer, 0);
            public static FbParameter DateCreated => new FbParameter("@DateCreated", FbDbType.TimeStamp, 0);
            public static FbParameter DateUpdated => new FbParameter("@DateUpdated", FbDbType.TimeStamp, 0);
            public static FbParameter TransactionID => new FbParameter("@TransactionID", FbDbType.Integer, 0);
        }
        /// <summary>
        /// These constants are the single spelling of each column name, shared by the properties,
        /// the parameters in the where clause and outside callers.
        /// </summary>
        public class ColumnNames
        {
            public const string PersonnelGroupID = "PersonnelGroupID";
            public const string PersonnelGroupName = "PersonnelGroupName";
            public const string ParentPersonnelGroup_ID = "ParentPersonnelGroup_ID";
            public const string DateCreated = "DateCreated";
            public const string DateUpdated = "DateUpdated";
            public const string TransactionID = "TransactionID";
        }
        public virtual int PersonnelGroupID { get => Getint(ColumnNames.PersonnelGroupID); set => Setint(ColumnNames.PersonnelGroupID, value); }
        public virtual string PersonnelGroupName { get => Getstring(ColumnNames.PersonnelGroupName); set => Setstring(ColumnNames.PersonnelGroupName, value); }
        public virtual int ParentPersonnelGroup_ID { get => Getint(ColumnNames.ParentPersonnelGroup_ID); set => Setint(ColumnNames.ParentPersonnelGroup_ID, value); }
        public virtual DateTime DateCreated { get => GetDateTime(ColumnNames.DateCreated); set => SetDateTime(ColumnNames.DateCreated, value); }
        public virtual DateTime DateUpdated { get => GetDateTime(ColumnNames.DateUpdated); set => SetDateTime(ColumnNames.DateUpdated, value); }
        public virtual int TransactionID { get => Getint(ColumnNames.TransactionID); set => Setint(ColumnNames.TransactionID, value); }
        /// <summary>
        /// String forms of the columns. An empty string stores a database null. Any other text goes
        /// through the matching ...AsString setter, and its result is assigned through the typed
        /// property. Five columns have this form; TransactionID has none.
        /// </summary>
        public virtual string s_PersonnelGroupID { get => GetintAsString(ColumnNames.PersonnelGroupID); set { if (value == "") SetColumnNull(ColumnNames.PersonnelGroupID); else PersonnelGroupID = SetintAsString(ColumnNames.PersonnelGroupID, value); } }
        public virtual string s_PersonnelGroupName { get => GetstringAsString(ColumnNames.PersonnelGroupName); set { if (value == "") SetColumnNull(ColumnNames.PersonnelGroupName); else PersonnelGroupName = value; } }
        public virtual string s_ParentPersonnelGroup_ID { get => GetintAsString(ColumnNames.ParentPersonnelGroup_ID); set { if (value == "") SetColumnNull(ColumnNames.ParentPersonnelGroup_ID); else ParentPersonnelGroup_ID = SetintAsString(ColumnNames.ParentPersonnelGroup_ID, value); } }
        public virtual string s_DateCreated { get => GetDateTimeAsString(ColumnNames.DateCreated); set { if (value == "") SetColumnNull(ColumnNames.DateCreated); else DateCreated = SetDateTimeAsString(ColumnNames.DateCreated, value); } }
        public virtual string s_DateUpdated { get => GetDateTimeAsString(ColumnNames.DateUpdated); set { if (value == "") SetColumnNull(ColumnNames.DateUpdated); else DateUpdated = SetDateTimeAsString(ColumnNames.DateUpdated, value); } }
        /// <summary>
        /// Each property hands Cached its column name together with a newly built parameter from
        /// Parameters, so the type and size of the parameter come from Parameters.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter PersonnelGroupID => Cached(ColumnNames.PersonnelGroupID, Parameters.PersonnelGroupID);
            public WhereParameter PersonnelGroupName => Cached(ColumnNames.PersonnelGroupName, Parameters.PersonnelGroupName);
            public WhereParameter ParentPersonnelGroup_ID => Cached(ColumnNames.ParentPersonnelGroup_ID, Parameters.ParentPersonnelGroup_ID);
            public WhereParameter DateCreated => Cached(ColumnNames.DateCreated, Parameters.DateCreated);
            public WhereParameter DateUpdated => Cached(ColumnNames.DateUpdated, Parameters.DateUpdated);
            public WhereParameter TransactionID => Cached(ColumnNames.TransactionID, Parameters.TransactionID);
        }
        /// <summary>
        /// Created on the first read and kept in _whereClause. Later reads return the same builder
        /// until FlushData clears the field.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
