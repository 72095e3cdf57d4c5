/*
 * Gives typed access to TRAININGCOST rows through a dOOdads entity on Firebird dialect 3. The
 * columns are integer identifiers, descriptive text, a start and an end timestamp, and two decimal
 * amounts. Properties read and write each column through inherited Get/Set helpers keyed by
 * ColumnNames, while filters built through Where carry their values in new FbParameter objects
 * typed per column. Five columns also have string forms in which an empty string means NULL. The
 * where clause is created lazily and dropped by FlushData, so its conditions apply until the next
 * flush.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _TRAININGCOST : FirebirdSqlEntity
    {
        /// <summary>
        /// The source and the mapping name are the same identifier, and dialect 3 is the Firebird
        /// dialect in which quoted names keep their case.
        /// </summary>
        public _TRAININGCOST() { QuerySource = "TRAININGCOST"; MappingName = "TRAININGCOST"; Dialect = 3; }
        /// <summary>
        /// Nulling the field before the base flush makes Where hand out a fresh clause afterwards
        /// instead of one still holding earlier conditions.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// No lookup by key is defined, so LoadAll is the one load method here; it returns what the
        /// inherited Query.Load reports.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Each member is a static expression-bodied getter, so every read builds a new
        /// FbParameter. The text widths range from 50 to 170, and the integer, timestamp and
        /// decimal parameters pass size 0.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter TRANSCRIPTID => new FbParameter("@TRANSCRIPTID", FbDbType.Integer, 0);
            public static FbParameter CLASSSESSIONID => new FbParameter("@CLASSSESSIONID", FbDbType.Integer, 0);
            public static FbParameter COURSEID => new FbParameter("@COURSEID", FbDbType.Integer, 0);
            public static FbParameter COURSECATEGORYID => new FbParameter("@COURSECATEGORYID", FbDbType.Integer, 0);
            public static FbParameter COURSECATEGORY => new FbParameter("@COURSECATEGORY", FbDbType.VarChar, 50);
            public static FbParameter COURSETITLEANDNUMBER => new FbParameter("@COURSETITLEANDNUMBER", FbDbType.VarChar, 160);
            public static FbParameter PERSONNELID => new FbParameter("@PERSONNELID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELNAMEANDNUMBER => new FbParameter("@PERSONNELNAMEANDNUMBER", FbDbType.VarChar, 170);
            public static FbParameter PERSONNELGROUPID => new FbParameter("@PERSONNELGROUPID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELGROUPNAME => new FbParameter("@PERSONNELGROUPNAME", FbDbType.VarChar, 50);
            public static FbParameter SUPERVISORNAMEANDNUMBER => new FbParameter("@SUPERVISORNAMEANDNUMBER", FbDbType.VarChar, 170);
            public static FbParameter STARTDATETIME => new FbParameter("@STARTDATETIME", FbDbType.TimeStamp, 0);
            public static FbParameter ENDDATETIME => new FbParameter("@ENDDATETIME", FbDbType.TimeStamp, 0);
            /// <summary>
            /// The two amounts bind as FbDbType.Decimal with size 0, and no precision or scale is
            /// set on the parameter here.
            /// </summary>
            public static FbParameter SHAREOFFIXEDCOST => new FbParameter("@SHAREOFFIXEDCOST", FbDbType.Decimal, 0);
            public static FbParameter INDIVIDUALSTUDENTCOST => new FbParameter("@INDIVIDUALSTUDENTCOST", FbDbType.Decimal, 0);
        }
        public class ColumnNames
        {
            public const string TRANSCRIPTID = "TRANSCRIPTID";
            public const string CLASSSESSIONID = "CLASSSESSIONID";
            public const string COURSEID = "COURSEID";
            public const string COURSECATEGORYID = "COURSECATEGORYID";
            public const string COURSECATEGORY = "COURSECATEGORY";
            public const string COURSETITLEANDNUMBER = "COURSETITLEANDNUMBER";
            public const string PERSONNELID = "PERSONNELID";
            public const string PERSONNELNAMEANDNUMBER = "PERSONNELNAMEANDNUMBER";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string SUPERVISORNAMEANDNUMBER = "SUPERVISORNAMEANDNUMBER";
            public const string STARTDATETIME = "STARTDATETIME";
            public const string ENDDATETIME = "ENDDATETIME";
            public const string SHAREOFFIXEDCOST = "SHAREOFFIXEDCOST";
            public const string INDIVIDUALSTUDENTCOST = "INDIVIDUALSTUDENTCOST";
        }
        /// <summary>
        /// Each property is a thin wrapper over the typed Get/Set helper for its CLR type and holds
        /// no value of its own; being virtual, any of them can be overridden by a derived class.
        /// </summary>
        public virtual int TRANSCRIPTID { get => Getint(ColumnNames.TRANSCRIPTID); set => Setint(ColumnNames.TRANSCRIPTID, value); }
        public virtual int CLASSSESSIONID { get => Getint(ColumnNames.CLASSSESSIONID); set => Setint(ColumnNames.CLASSSESSIONID, value); }
        public virtual int COURSEID { get => Getint(ColumnNames.COURSEID); set => Setint(ColumnNames.COURSEID, value); }
        public virtual int COURSECATEGORYID { get => Getint(ColumnNames.COURSECATEGORYID); set => Setint(ColumnNames.COURSECATEGORYID, value); }
        public virtual string COURSECATEGORY { get => Getstring(ColumnNames.COURSECATEGORY); set => Setstring(ColumnNames.COURSECATEGORY, value); }
        public virtual string COURSETITLEANDNUMBER { get => Getstring(ColumnNames.COURSETITLEANDNUMBER); set => Setstring(ColumnNames.COURSETITLEANDNUMBER, value); }
        public virtual int PERSONNELID { get => Getint(ColumnNames.PERSONNELID); set => Setint(ColumnNames.PERSONNELID, value); }
        public virtual string PERSONNELNAMEANDNUMBER { get => Getstring(ColumnNames.PERSONNELNAMEANDNUMBER); set => Setstring(ColumnNames.PERSONNELNAMEANDNUMBER, value); }
        public virtual int PERSONNELGROUPID { get => Getint(ColumnNames.PERSONNELGROUPID); set => Setint(ColumnNames.PERSONNELGROUPID, value); }
        public virtual string PERSONNELGROUPNAME { get => Getstring(ColumnNames.PERSONNELGROUPNAME); set => Setstring(ColumnNames.PERSONNELGROUPNAME, value); }
        public virtual string SUPERVISORNAMEANDNUMBER { get => Getstring(ColumnNames.SUPERVISORNAMEANDNUMBER); set => Setstring(ColumnNames.SUPERVISORNAMEANDNUMBER, value); }
        public virtual DateTime STARTDATETIME { get => GetDateTime(ColumnNames.STARTDATETIME); set => SetDateTime(ColumnNames.STARTDATETIME, value); }
        public virtual DateTime ENDDATETIME { get => GetDateTime(ColumnNames.ENDDATETIME); set => SetDateTime(ColumnNames.ENDDATETIME, value); }
        /// <summary>
        /// The amounts surface as decimal through Getdecimal and Setdecimal and have no string form
        /// here.
        /// </summary>
        public virtual decimal SHAREOFFIXEDCOST { get => Getdecimal(ColumnNames.SHAREOFFIXEDCOST); set => Setdecimal(ColumnNames.SHAREOFFIXEDCOST, value); }
        public virtual decimal INDIVIDUALSTUDENTCOST { get => Getdecimal(ColumnNames.INDIVIDUALSTUDENTCOST); set => Setdecimal(ColumnNames.INDIVIDUALSTUDENTCOST, value); }
        /// <summary>
        /// For CLASSSESSIONID, PERSONNELID and PERSONNELGROUPID, only the exact empty string stores
        /// NULL. Other text, including a single space, goes to SetintAsString with the column name,
        /// and the result is written through the typed setter. So s_CLASSSESSIONID = "" clears the
        /// column, while any other value takes the conversion path.
        /// </summary>
        public virtual string s_CLASSSESSIONID { get => GetintAsString(ColumnNames.CLASSSESSIONID); set { if (value == "") SetColumnNull(ColumnNames.CLASSSESSIONID); else CLASSSESSIONID = SetintAsString(ColumnNames.CLASSSESSIONID, value); } }
        public virtual string s_PERSONNELID { get => GetintAsString(ColumnNames.PERSONNELID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELID); else PERSONNELID = SetintAsString(ColumnNames.PERSONNELID, value); } }
        public virtual string s_PERSONNELGROUPID { get => GetintAsString(ColumnNames.PERSONNELGROUPID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELGROUPID); else PERSONNELGROUPID = SetintAsString(ColumnNames.PERSONNELGROUPID, value); } }
        /// <summary>
        /// The two timestamp columns follow the same rule with the DateTime helpers: "" stores NULL
        /// in STARTDATETIME or ENDDATETIME. Other text goes through SetDateTimeAsString before
        /// being assigned to the DateTime property, and the getters return GetDateTimeAsString of
        /// the stored value.
        /// </summary>
        public virtual string s_STARTDATETIME { get => GetDateTimeAsString(ColumnNames.STARTDATETIME); set { if (value == "") SetColumnNull(ColumnNames.STARTDATETIME); else STARTDATETIME = SetDateTimeAsString(ColumnNames.STARTDATETIME, value); } }
        public virtual string s_ENDDATETIME { get => GetDateTimeAsString(ColumnNames.ENDDATETIME); set { if (value == "") SetColumnNull(ColumnNames.ENDDATETIME); else ENDDATETIME = SetDateTimeAsString(ColumnNames.ENDDATETIME, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Every read builds a new TearOffWhereParameter over this clause. Its four properties
            /// call Add with a fresh parameter on each access instead of Cached, and they cover
            /// only COURSEID, COURSECATEGORYID, PERSONNELID and PERSONNELGROUPID.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                public WhereParameter COURSEID => _clause.Add(ColumnNames.COURSEID, Parameters.COURSEID);
                public WhereParameter COURSECATEGORYID => _clause.Add(ColumnNames.COURSECATEGORYID, Parameters.COURSECATEGORYID);
                public WhereParameter PERSONNELID => _clause.Add(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
                public WhereParameter PERSONNELGROUPID => _clause.Add(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
            }
            /// <summary>
            /// There is one cached filter per column, 15 in all, each pairing its ColumnNames
            /// constant with the matching Parameters entry so the value is bound with that column's
            /// type and size.
            /// </summary>
            public WhereParameter TRANSCRIPTID => Cached(ColumnNames.TRANSCRIPTID, Parameters.TRANSCRIPTID);
            public WhereParameter CLASSSESSIONID => Cached(ColumnNames.CLASSSESSIONID, Parameters.CLASSSESSIONID);
            public WhereParameter COURSEID => Cached(ColumnNames.COURSEID, Parameters.COURSEID);
            public WhereParameter COURSECATEGORYID => Cached(ColumnNames.COURSECATEGORYID, Parameters.COURSECATEGORYID);
            public WhereParameter COURSECATEGORY => Cached(ColumnNames.COURSECATEGORY, Parameters.COURSECATEGORY);
            public WhereParameter COURSETITLEANDNUMBER => Cached(ColumnNames.COURSETITLEANDNUMBER, Parameters.COURSETITLEANDNUMBER);
            public WhereParameter PERSONNELID => Cached(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            public WhereParameter PERSONNELNAMEANDNUMBER => Cached(ColumnNames.PERSONNELNAMEANDNUMBER, Parameters.PERSONNELNAMEANDNUMBER);
            public WhereParameter PERSONNELGROUPID => Cached(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
            public WhereParameter PERSONNELGROUPNAME => Cached(ColumnNames.PERSONNELGROUPNAME, Parameters.PERSONNELGROUPNAME);
            public WhereParameter SUPERVISORNAMEANDNUMBER => Cached(ColumnNames.SUPERVISORNAMEANDNUMBER, Parameters.SUPERVISORNAMEANDNUMBER);
            public WhereParameter STARTDATETIME => Cached(ColumnNames.STARTDATETIME, Parameters.STARTDATETIME);
            public WhereParameter ENDDATETIME => Cached(ColumnNames.ENDDATETIME, Parameters.ENDDATETIME);
            public WhereParameter SHAREOFFIXEDCOST => Cached(ColumnNames.SHAREOFFIXEDCOST, Parameters.SHAREOFFIXEDCOST);
            public WhereParameter INDIVIDUALSTUDENTCOST => Cached(ColumnNames.INDIVIDUALSTUDENTCOST, Parameters.INDIVIDUALSTUDENTCOST);
        }
        /// <summary>
        /// The clause is created on first read and kept in the protected field, so derived classes
        /// share it. FlushData resets it to null, and the next read starts empty.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
