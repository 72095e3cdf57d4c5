/*
 * Maps FileAttachments rows onto typed properties and builds filters over them, including a binary
 * FileData column handled as a byte array. It follows the shared pattern of table-naming
 * constructor, LoadAll, LoadByPrimaryKey, per-column accessors and a lazily held WhereClause. It
 * adds two things: string forms of FileAttachmentID and Record_ID that turn an empty string into a
 * database null, and a TearOff accessor on WhereClause that reaches FileName through Add instead
 * of Cached.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _FileAttachments : FirebirdSqlEntity
    {
        public _FileAttachments() { QuerySource = "FileAttachments"; MappingName = "FileAttachments"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The FileAttachmentID fills the {0} placeholder, and the quoted names must match the
        /// table's casing.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int FileAttachmentID) => LoadFromRawSql("SELECT * FROM \"FileAttachments\" WHERE \"FileAttachmentID\" = {0}", FileAttachmentID);
        protected class Parameters
        {
            public static FbParameter FileAttachmentID => new FbParameter("@FileAttachmentID", FbDbType.Integer, 0);
            public static FbParameter FileName => new FbParameter("@FileName", FbDbType.VarChar, 255);
            /// <summary>
            /// FileData is declared as Binary with size 0 and pairs with the byte[] property below.
            /// </summary>
            public static FbParameter FileData => new FbParameter("@FileData", FbDbType.Binary, 0);
            public static FbParameter IsPicture => new FbParameter("@IsPicture", FbDbType.SmallInt, 0);
            public static FbParameter Record_ID => new FbParameter("@Record_ID", FbDbType.Integer, 0);
            public static FbParameter RecordType => new FbParameter("@RecordType", FbDbType.VarChar, 50);
            public static FbParameter TransactionID => new FbParameter("@TransactionID", FbDbType.Integer, 0);
        }
        public class ColumnNames
        {
            public const string FileAttachmentID = "FileAttachmentID";
            public const string FileName = "FileName";
            public const string FileData = "FileData";
            public const string IsPicture = "IsPicture";
            public const string Record_ID = "Record_ID";
            public const string RecordType = "RecordType";
            public const string TransactionID = "TransactionID";
        }
        public virtual int FileAttachmentID { get => Getint(ColumnNames.FileAttachmentID); set => Setint(ColumnNames.FileAttachmentID, value); }
        public virtual string FileName { get => Getstring(ColumnNames.FileName); set => Setstring(ColumnNames.FileName, value); }
        /// <summary>
        /// Reads and writes the binary column through GetByteArray and SetByteArray instead of the
        /// string or int accessors.
        /// </summary>
        public virtual byte[] FileData { get => GetByteArray(ColumnNames.FileData); set => SetByteArray(ColumnNames.FileData, value); }
        public virtual short IsPicture { get => Getshort(ColumnNames.IsPicture); set => Setshort(ColumnNames.IsPicture, value); }
        public virtual int Record_ID { get => Getint(ColumnNames.Record_ID); set => Setint(ColumnNames.Record_ID, value); }
        public virtual string RecordType { get => Getstring(ColumnNames.RecordType); set => Setstring(ColumnNames.RecordType, value); }
        public virtual int TransactionID { get => Getint(ColumnNames.TransactionID); set => Setint(ColumnNames.TransactionID, value); }
        /// <summary>
        /// The getter formats through GetintAsString. The setter treats only the exact empty string
        /// as null via SetColumnNull; any other value, including null, is handed to SetintAsString,
        /// and its int result is stored through FileAttachmentID. For example, "" clears the
        /// column, while "42" goes through SetintAsString.
        /// </summary>
        public virtual string s_FileAttachmentID { get => GetintAsString(ColumnNames.FileAttachmentID); set { if (value == "") SetColumnNull(ColumnNames.FileAttachmentID); else FileAttachmentID = SetintAsString(ColumnNames.FileAttachmentID, value); } }
        /// <summary>
        /// Same rule as s_FileAttachmentID: "" nulls Record_ID, and anything else is converted by
        /// SetintAsString and stored through the Record_ID setter.
        /// </summary>
        public virtual string s_Record_ID { get => GetintAsString(ColumnNames.Record_ID); set { if (value == "") SetColumnNull(ColumnNames.Record_ID); else Record_ID = SetintAsString(ColumnNames.Record_ID, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Every read constructs a new TearOffWhereParameter bound to this clause; the clause
            /// is the only thing it holds.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Calls _clause.Add on each read instead of going through Cached like the FileName
                /// member below, so two reads make two Add calls.
                /// </summary>
                public WhereParameter FileName => _clause.Add(ColumnNames.FileName, Parameters.FileName);
            }
            public WhereParameter FileAttachmentID => Cached(ColumnNames.FileAttachmentID, Parameters.FileAttachmentID);
            public WhereParameter FileName => Cached(ColumnNames.FileName, Parameters.FileName);
            public WhereParameter FileData => Cached(ColumnNames.FileData, Parameters.FileData);
            public WhereParameter IsPicture => Cached(ColumnNames.IsPicture, Parameters.IsPicture);
            public WhereParameter Record_ID => Cached(ColumnNames.Record_ID, Parameters.Record_ID);
            public WhereParameter RecordType => Cached(ColumnNames.RecordType, Parameters.RecordType);
            public WhereParameter TransactionID => Cached(ColumnNames.TransactionID, Parameters.TransactionID);
        }
        /// <summary>
        /// Built on the first read and kept until FlushData clears the backing field.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
