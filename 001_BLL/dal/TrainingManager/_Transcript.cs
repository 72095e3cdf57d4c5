/*
 * Gives typed access to rows of the Transcript table through the dOOdads entity base. The
 * constructor fixes the table, and LoadAll or LoadByPrimaryKey fill the rows. Typed properties
 * read and write columns by name, and a lazily built Where clause holds filters until FlushData
 * discards it. StudentCost and Score come through as decimal and Notes as Firebird text. Several
 * columns also have string forms for text input.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract: only a derived class can be created, and it inherits all the column mapping
    /// defined here.
    /// </summary>
    public abstract class _Transcript : FirebirdSqlEntity
    {
        /// <summary>
        /// QuerySource and MappingName get the same table name. Dialect 3 makes the double-quoted
        /// names in LoadByPrimaryKey match case exactly.
        /// </summary>
        public _Transcript() { QuerySource = "Transcript"; MappingName = "Transcript"; Dialect = 3; }
        /// <summary>
        /// Resetting _whereClause before the base flush makes the next Where read start from an
        /// empty clause.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// LoadFromRawSql fills {0} with the key, so 15 gives SELECT * FROM "Transcript" WHERE
        /// "TranscriptID" = 15. Its bool result is returned unchanged.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int TranscriptID) => LoadFromRawSql("SELECT * FROM \"Transcript\" WHERE \"TranscriptID\" = {0}", TranscriptID);
        protected class Parameters
        {
            public static FbParameter TranscriptID => new FbParameter("@TranscriptID", FbDbType.Integer, 0);
            public static FbParameter ClassSession_ID => new FbParameter("@ClassSession_ID", FbDbType.Integer, 0);
            public static FbParameter Personnel_ID => new FbParameter("@Personnel_ID", FbDbType.Integer, 0);
            public static FbParameter Course_ID => new FbParameter("@Course_ID", FbDbType.Integer, 0);
            public static FbParameter Status_ID => new FbParameter("@Status_ID", FbDbType.Integer, 0);
            /// <summary>
            /// Decimal parameters are given size 0, which leaves precision to the provider; Score
            /// is built the same way.
            /// </summary>
            public static FbParameter StudentCost => new FbParameter("@StudentCost", FbDbType.Decimal, 0);
            public static FbParameter Score => new FbParameter("@Score", FbDbType.Decimal, 0);
            public static FbParameter CompletionDate => new FbParameter("@CompletionDate", FbDbType.TimeStamp, 0);
            /// <summary>
            /// Text is Firebird's blob text type, so Notes is given size 0 rather than a VarChar
            /// length.
            /// </summary>
            public static FbParameter Notes => new FbParameter("@Notes", FbDbType.Text, 0);
            public static FbParameter DateCreated => new FbParameter("@DateCreated", FbDbType.TimeStamp, 0);
            public static FbParameter DateUpdated => new FbParameter("@DateUpdated", FbDbType.TimeStamp, 0);
            public static FbParameter TransactionID => new FbParameter("@TransactionID", FbDbType.Integer, 0);
        }
        public class ColumnNames
        {
            public const string TranscriptID = "TranscriptID";
            public const string ClassSession_ID = "ClassSession_ID";
            public const string Personnel_ID = "Personnel_ID";
            public const string Course_ID = "Course_ID";
            public const string Status_ID = "Status_ID";
            public const string StudentCost = "StudentCost";
            public const string Score = "Score";
            public const string CompletionDate = "CompletionDate";
            public const string Notes = "Notes";
            public const string DateCreated = "DateCreated";
            public const string DateUpdated = "DateUpdated";
            public const string TransactionID = "TransactionID";
        }
        public virtual int TranscriptID { get => Getint(ColumnNames.TranscriptID); set => Setint(ColumnNames.TranscriptID, value); }
        public virtual int ClassSession_ID { get => Getint(ColumnNames.ClassSession_ID); set => Setint(ColumnNames.ClassSession_ID, value); }
        public virtual int Personnel_ID { get => Getint(ColumnNames.Personnel_ID); set => Setint(ColumnNames.Personnel_ID, value); }
        public virtual int Course_ID { get => Getint(ColumnNames.Course_ID); set => Setint(ColumnNames.Course_ID, value); }
        public virtual int Status_ID { get => Getint(ColumnNames.Status_ID); set => Setint(ColumnNames.Status_ID, value); }
        /// <summary>
        /// Decimal columns map to decimal through Getdecimal and Setdecimal. CompletionDate is a
        /// TimeStamp, so it keeps the time of day.
        /// </summary>
        public virtual decimal StudentCost { get => Getdecimal(ColumnNames.StudentCost); set => Setdecimal(ColumnNames.StudentCost, value); }
        public virtual decimal Score { get => Getdecimal(ColumnNames.Score); set => Setdecimal(ColumnNames.Score, value); }
        public virtual DateTime CompletionDate { get => GetDateTime(ColumnNames.CompletionDate); set => SetDateTime(ColumnNames.CompletionDate, value); }
        public virtual string Notes { get => Getstring(ColumnNames.Notes); set => Setstring(ColumnNames.Notes, value); }
        public virtual DateTime DateCreated { get => GetDateTime(ColumnNames.DateCreated); set => SetDateTime(ColumnNames.DateCreated, value); }
        public virtual DateTime DateUpdated { get => GetDateTime(ColumnNames.DateUpdated); set => SetDateTime(ColumnNames.DateUpdated, value); }
        public virtual int TransactionID { get => Getint(ColumnNames.TransactionID); set => Setint(ColumnNames.TransactionID, value); }
        /// <summary>
        /// An empty string nulls the primary key column. Other text is parsed by SetintAsString and
        /// assigned through TranscriptID, so "120" sets it to 120.
        /// </summary>
        public virtual string s_TranscriptID { get => GetintAsString(ColumnNames.TranscriptID); set { if (value == "") SetColumnNull(ColumnNames.TranscriptID); else TranscriptID = SetintAsString(ColumnNames.TranscriptID, value); } }
        public virtual string s_Course_ID { get => GetintAsString(ColumnNames.Course_ID); set { if (value == "") SetColumnNull(ColumnNames.Course_ID); else Course_ID = SetintAsString(ColumnNames.Course_ID, value); } }
        public virtual string s_Status_ID { get => GetintAsString(ColumnNames.Status_ID); set { if (value == "") SetColumnNull(ColumnNames.Status_ID); else Status_ID = SetintAsString(ColumnNames.Status_ID, value); } }
        /// <summary>
        /// "" stores null in DateCreated; other text is first turned into a DateTime by
        /// SetDateTimeAsString.
        /// </summary>
        public virtual string s_DateCreated { get => GetDateTimeAsString(ColumnNames.DateCreated); set { if (value == "") SetColumnNull(ColumnNames.DateCreated); else DateCreated = SetDateTimeAsString(ColumnNames.DateCreated, value); } }
        public virtual string s_DateUpdated { get => GetDateTimeAsString(ColumnNames.DateUpdated); set { if (value == "") SetColumnNull(ColumnNames.DateUpdated); else DateUpdated = SetDateTimeAsString(ColumnNames.DateUpdated, value); } }
        /// <summary>
        /// Filter container for Transcript. Every property below passes a column name and a new
        /// typed parameter to Cached.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Each tear-off property calls _clause.Add with a new parameter on every read, so
                /// two reads mean two Add calls. Only TranscriptID, Personnel_ID and Course_ID are
                /// offered this way.
                /// </summary>
                public WhereParameter TranscriptID => _clause.Add(ColumnNames.TranscriptID, Parameters.TranscriptID);
                public WhereParameter Personnel_ID => _clause.Add(ColumnNames.Personnel_ID, Parameters.Personnel_ID);
                public WhereParameter Course_ID => _clause.Add(ColumnNames.Course_ID, Parameters.Course_ID);
            }
            public WhereParameter TranscriptID => Cached(ColumnNames.TranscriptID, Parameters.TranscriptID);
            public WhereParameter ClassSession_ID => Cached(ColumnNames.ClassSession_ID, Parameters.ClassSession_ID);
            public WhereParameter Personnel_ID => Cached(ColumnNames.Personnel_ID, Parameters.Personnel_ID);
            public WhereParameter Course_ID => Cached(ColumnNames.Course_ID, Parameters.Course_ID);
            public WhereParameter Status_ID => Cached(ColumnNames.Status_ID, Parameters.Status_ID);
            public WhereParameter StudentCost => Cached(ColumnNames.StudentCost, Parameters.StudentCost);
            public WhereParameter Score => Cached(ColumnNames.Score, Parameters.Score);
            public WhereParameter CompletionDate => Cached(ColumnNames.CompletionDate, Parameters.CompletionDate);
            public WhereParameter Notes => Cached(ColumnNames.Notes, Parameters.Notes);
            public WhereParameter DateCreated => Cached(ColumnNames.DateCreated, Parameters.DateCreated);
            public WhereParameter DateUpdated => Cached(ColumnNames.DateUpdated, Parameters.DateUpdated);
            public WhereParameter TransactionID => Cached(ColumnNames.TransactionID, Parameters.TransactionID);
        }
        /// <summary>
        /// One clause per entity: made on first read and shared by later reads until FlushData sets
        /// the field back to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
