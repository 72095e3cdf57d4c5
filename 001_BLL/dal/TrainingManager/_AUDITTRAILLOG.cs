/*
 * Maps the AUDITTRAILLOG table on Firebird dialect 3. Its rows hold an action, the record type, id
 * and description, the change details, the app user's id, login and display name, the computer and
 * OS account, a source, a transaction id and two timestamps. Each of the fifteen columns has a
 * constant name, a typed FbParameter factory, a property on the current row and a where parameter.
 * LoadByPrimaryKey and LoadAll fill the entity, and FlushData also drops the clause built by
 * Where.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _AUDITTRAILLOG : FirebirdSqlEntity
    {
        public _AUDITTRAILLOG() { QuerySource = "AUDITTRAILLOG"; MappingName = "AUDITTRAILLOG"; Dialect = 3; }
        /// <summary>
        /// Clearing _whereClause before the base flush keeps where conditions from one query out of
        /// the next.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The method is virtual, so a subclass can replace the key load. The id is passed with a
        /// {0} placeholder in the statement given to LoadFromRawSql.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int AUDITTRAILLOGID) => LoadFromRawSql("SELECT * FROM \"AUDITTRAILLOG\" WHERE \"AUDITTRAILLOGID\" = {0}", AUDITTRAILLOGID);
        protected class Parameters
        {
            /// <summary>
            /// Each property builds a new parameter on every read, so no parameter object is shared
            /// between queries. The third argument is the size: 0 for integers and timestamps, and
            /// the length for VarChar columns, such as 50 for ACTION and 255 for RECORDDESCRIPTION.
            /// </summary>
            public static FbParameter AUDITTRAILLOGID => new FbParameter("@AUDITTRAILLOGID", FbDbType.Integer, 0);
            public static FbParameter ACTION => new FbParameter("@ACTION", FbDbType.VarChar, 50);
            public static FbParameter RECORDTYPE => new FbParameter("@RECORDTYPE", FbDbType.VarChar, 50);
            public static FbParameter RECORDSYSTEMID => new FbParameter("@RECORDSYSTEMID", FbDbType.Integer, 0);
            public static FbParameter RECORDDESCRIPTION => new FbParameter("@RECORDDESCRIPTION", FbDbType.VarChar, 255);
            /// <summary>
            /// CHANGEDETAILS is typed Text with size 0 rather than VarChar, so unlike the other
            /// text columns it has no length here.
            /// </summary>
            public static FbParameter CHANGEDETAILS => new FbParameter("@CHANGEDETAILS", FbDbType.Text, 0);
            public static FbParameter AUDITTIMESTAMP => new FbParameter("@AUDITTIMESTAMP", FbDbType.TimeStamp, 0);
            public static FbParameter APPUSERSYSTEMID => new FbParameter("@APPUSERSYSTEMID", FbDbType.Integer, 0);
            public static FbParameter APPUSERLOGIN => new FbParameter("@APPUSERLOGIN", FbDbType.VarChar, 50);
            public static FbParameter APPUSERDISPLAYNAMEANDNUMBER => new FbParameter("@APPUSERDISPLAYNAMEANDNUMBER", FbDbType.VarChar, 255);
            public static FbParameter COMPUTERNAME => new FbParameter("@COMPUTERNAME", FbDbType.VarChar, 100);
            public static FbParameter OSACCOUNT => new FbParameter("@OSACCOUNT", FbDbType.VarChar, 100);
            public static FbParameter SOURCE => new FbParameter("@SOURCE", FbDbType.VarChar, 50);
            public static FbParameter TRANSACTIONID => new FbParameter("@TRANSACTIONID", FbDbType.Integer, 0);
            public static FbParameter CLIENTTIMESTAMP => new FbParameter("@CLIENTTIMESTAMP", FbDbType.TimeStamp, 0);
        }
        /// <summary>
        /// These constants name the columns for the properties and the where clause. A column
        /// renamed in the database needs its constant and its "@" name in Parameters changed
        /// together.
        /// </summary>
        public class ColumnNames
        {
            public const string AUDITTRAILLOGID = "AUDITTRAILLOGID";
            public const string ACTION = "ACTION";
            public const string RECORDTYPE = "RECORDTYPE";
            public const string RECORDSYSTEMID = "RECORDSYSTEMID";
            public const string RECORDDESCRIPTION = "RECORDDESCRIPTION";
            public const string CHANGEDETAILS = "CHANGEDETAILS";
            public const string AUDITTIMESTAMP = "AUDITTIMESTAMP";
            public const string APPUSERSYSTEMID = "APPUSERSYSTEMID";
            public const string APPUSERLOGIN = "APPUSERLOGIN";
            public const string APPUSERDISPLAYNAMEANDNUMBER = "APPUSERDISPLAYNAMEANDNUMBER";
            public const string COMPUTERNAME = "COMPUTERNAME";
            public const string OSACCOUNT = "OSACCOUNT";
            public const string SOURCE = "SOURCE";
            public const string TRANSACTIONID = "TRANSACTIONID";
            public const string CLIENTTIMESTAMP = "CLIENTTIMESTAMP";
        }
        /// <summary>
        /// Every property reads and writes the current row through the typed helpers, keyed by its
        /// ColumnNames constant. There are no s_ string wrappers here, so no setter turns an empty
        /// string into a null.
        /// </summary>
        public virtual int AUDITTRAILLOGID { get => Getint(ColumnNames.AUDITTRAILLOGID); set => Setint(ColumnNames.AUDITTRAILLOGID, value); }
        public virtual string ACTION { get => Getstring(ColumnNames.ACTION); set => Setstring(ColumnNames.ACTION, value); }
        public virtual string RECORDTYPE { get => Getstring(ColumnNames.RECORDTYPE); set => Setstring(ColumnNames.RECORDTYPE, value); }
        public virtual int RECORDSYSTEMID { get => Getint(ColumnNames.RECORDSYSTEMID); set => Setint(ColumnNames.RECORDSYSTEMID, value); }
        public virtual string RECORDDESCRIPTION { get => Getstring(ColumnNames.RECORDDESCRIPTION); set => Setstring(ColumnNames.RECORDDESCRIPTION, value); }
        public virtual string CHANGEDETAILS { get => Getstring(ColumnNames.CHANGEDETAILS); set => Setstring(ColumnNames.CHANGEDETAILS, value); }
        /// <summary>
        /// The timestamp properties use GetDateTime and SetDateTime, matching the TimeStamp type of
        /// their parameters.
        /// </summary>
        public virtual DateTime AUDITTIMESTAMP { get => GetDateTime(ColumnNames.AUDITTIMESTAMP); set => SetDateTime(ColumnNames.AUDITTIMESTAMP, value); }
        public virtual int APPUSERSYSTEMID { get => Getint(ColumnNames.APPUSERSYSTEMID); set => Setint(ColumnNames.APPUSERSYSTEMID, value); }
        public virtual string APPUSERLOGIN { get => Getstring(ColumnNames.APPUSERLOGIN); set => Setstring(ColumnNames.APPUSERLOGIN, value); }
        public virtual string APPUSERDISPLAYNAMEANDNUMBER { get => Getstring(ColumnNames.APPUSERDISPLAYNAMEANDNUMBER); set => Setstring(ColumnNames.APPUSERDISPLAYNAMEANDNUMBER, value); }
        public virtual string COMPUTERNAME { get => Getstring(ColumnNames.COMPUTERNAME); set => Setstring(ColumnNames.COMPUTERNAME, value); }
        public virtual string OSACCOUNT { get => Getstring(ColumnNames.OSACCOUNT); set => Setstring(ColumnNames.OSACCOUNT, value); }
        public virtual string SOURCE { get => Getstring(ColumnNames.SOURCE); set => Setstring(ColumnNames.SOURCE, value); }
        public virtual int TRANSACTIONID { get => Getint(ColumnNames.TRANSACTIONID); set => Setint(ColumnNames.TRANSACTIONID, value); }
        public virtual DateTime CLIENTTIMESTAMP { get => GetDateTime(ColumnNames.CLIENTTIMESTAMP); set => SetDateTime(ColumnNames.CLIENTTIMESTAMP, value); }
        public class WhereClause : WhereClauseBase
        {
            /// <summary>
            /// A clause belongs to the entity passed in; Where creates it with this entity.
            /// </summary>
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each where property pairs a column constant with a new parameter from Parameters and
            /// returns what Cached gives for them.
            /// </summary>
            public WhereParameter AUDITTRAILLOGID => Cached(ColumnNames.AUDITTRAILLOGID, Parameters.AUDITTRAILLOGID);
            public WhereParameter ACTION => Cached(ColumnNames.ACTION, Parameters.ACTION);
            public WhereParameter RECORDTYPE => Cached(ColumnNames.RECORDTYPE, Parameters.RECORDTYPE);
            public WhereParameter RECORDSYSTEMID => Cached(ColumnNames.RECORDSYSTEMID, Parameters.RECORDSYSTEMID);
            public WhereParameter RECORDDESCRIPTION => Cached(ColumnNames.RECORDDESCRIPTION, Parameters.RECORDDESCRIPTION);
            public WhereParameter CHANGEDETAILS => Cached(ColumnNames.CHANGEDETAILS, Parameters.CHANGEDETAILS);
            public WhereParameter AUDITTIMESTAMP => Cached(ColumnNames.AUDITTIMESTAMP, Parameters.AUDITTIMESTAMP);
            public WhereParameter APPUSERSYSTEMID => Cached(ColumnNames.APPUSERSYSTEMID, Parameters.APPUSERSYSTEMID);
            public WhereParameter APPUSERLOGIN => Cached(ColumnNames.APPUSERLOGIN, Parameters.APPUSERLOGIN);
            public WhereParameter APPUSERDISPLAYNAMEANDNUMBER => Cached(ColumnNames.APPUSERDISPLAYNAMEANDNUMBER, Parameters.APPUSERDISPLAYNAMEANDNUMBER);
            public WhereParameter COMPUTERNAME => Cached(ColumnNames.COMPUTERNAME, Parameters.COMPUTERNAME);
            public WhereParameter OSACCOUNT => Cached(ColumnNames.OSACCOUNT, Parameters.OSACCOUNT);
            public WhereParameter SOURCE => Cached(ColumnNames.SOURCE, Parameters.SOURCE);
            public WhereParameter TRANSACTIONID => Cached(ColumnNames.TRANSACTIONID, Parameters.TRANSACTIONID);
            public WhereParameter CLIENTTIMESTAMP => Cached(ColumnNames.CLIENTTIMESTAMP, Parameters.CLIENTTIMESTAMP);
        }
        /// <summary>
        /// The clause is built on first access and kept in _whereClause, so every access until
        /// FlushData sets it back to null returns the same clause object.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
