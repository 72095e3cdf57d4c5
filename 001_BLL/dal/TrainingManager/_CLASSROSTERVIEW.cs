/*
 * Maps CLASSROSTERVIEW on Firebird dialect 3. Its 23 columns cover the class session, the course
 * and its category, title, number and versions, the person with number, phone, group, status and
 * job-role ids, the training status and completion date, the session start and end, location,
 * trainer and capacity. Each column has a constant name, a typed FbParameter factory, a property
 * on the current row and a where parameter. Six columns also have s_ string wrappers, and five
 * have TearOff where parameters that go through Add.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _CLASSROSTERVIEW : FirebirdSqlEntity
    {
        public _CLASSROSTERVIEW() { QuerySource = "CLASSROSTERVIEW"; MappingName = "CLASSROSTERVIEW"; Dialect = 3; }
        /// <summary>
        /// Nulling _whereClause before the base flush means the next access to Where starts a new
        /// clause instead of returning the earlier one.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// LoadAll is the only load method defined on this entity.
        /// </summary>
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            /// <summary>
            /// Parameters are created anew on each read, with size 0 for integer and timestamp
            /// columns and the text length for VarChar columns.
            /// </summary>
            public static FbParameter CLASSSESSIONID => new FbParameter("@CLASSSESSIONID", FbDbType.Integer, 0);
            public static FbParameter COURSE_ID => new FbParameter("@COURSE_ID", FbDbType.Integer, 0);
            public static FbParameter COURSECATEGORY_ID => new FbParameter("@COURSECATEGORY_ID", FbDbType.Integer, 0);
            public static FbParameter COURSETITLE => new FbParameter("@COURSETITLE", FbDbType.VarChar, 100);
            public static FbParameter COURSENUMBER => new FbParameter("@COURSENUMBER", FbDbType.VarChar, 50);
            public static FbParameter COURSEVERSION => new FbParameter("@COURSEVERSION", FbDbType.Integer, 0);
            /// <summary>
            /// The three version columns differ in type: COURSEVERSION is an integer,
            /// COURSEDOCVERSION a VarChar of 80 and DOCUMENTVERSION a VarChar of 50, so a where
            /// value for each must match that type.
            /// </summary>
            public static FbParameter COURSEDOCVERSION => new FbParameter("@COURSEDOCVERSION", FbDbType.VarChar, 80);
            public static FbParameter DOCUMENTVERSION => new FbParameter("@DOCUMENTVERSION", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELID => new FbParameter("@PERSONNELID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELDISPLAYNAME => new FbParameter("@PERSONNELDISPLAYNAME", FbDbType.VarChar, 110);
            public static FbParameter PERSONNELNUMBER => new FbParameter("@PERSONNELNUMBER", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELPHONENUMBER => new FbParameter("@PERSONNELPHONENUMBER", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELGROUPID => new FbParameter("@PERSONNELGROUPID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELGROUPNAME => new FbParameter("@PERSONNELGROUPNAME", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELSTATUS => new FbParameter("@PERSONNELSTATUS", FbDbType.VarChar, 50);
            /// <summary>
            /// PERSONNELJOBROLEIDS is a single VarChar of length 2000, the largest parameter size
            /// in this class.
            /// </summary>
            public static FbParameter PERSONNELJOBROLEIDS => new FbParameter("@PERSONNELJOBROLEIDS", FbDbType.VarChar, 2000);
            public static FbParameter TRAININGSTATUS => new FbParameter("@TRAININGSTATUS", FbDbType.VarChar, 50);
            public static FbParameter COMPLETIONDATE => new FbParameter("@COMPLETIONDATE", FbDbType.TimeStamp, 0);
            public static FbParameter STARTDATETIME => new FbParameter("@STARTDATETIME", FbDbType.TimeStamp, 0);
            public static FbParameter ENDDATETIME => new FbParameter("@ENDDATETIME", FbDbType.TimeStamp, 0);
            public static FbParameter LOCATION => new FbParameter("@LOCATION", FbDbType.VarChar, 50);
            public static FbParameter TRAINER => new FbParameter("@TRAINER", FbDbType.VarChar, 110);
            public static FbParameter CAPACITY => new FbParameter("@CAPACITY", FbDbType.Integer, 0);
        }
        /// <summary>
        /// These constants match the view's column names and are used by every property and where
        /// parameter below.
        /// </summary>
        public class ColumnNames
        {
            public const string CLASSSESSIONID = "CLASSSESSIONID";
            public const string COURSE_ID = "COURSE_ID";
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string COURSETITLE = "COURSETITLE";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSEVERSION = "COURSEVERSION";
            public const string COURSEDOCVERSION = "COURSEDOCVERSION";
            public const string DOCUMENTVERSION = "DOCUMENTVERSION";
            public const string PERSONNELID = "PERSONNELID";
            public const string PERSONNELDISPLAYNAME = "PERSONNELDISPLAYNAME";
            public const string PERSONNELNUMBER = "PERSONNELNUMBER";
            public const string PERSONNELPHONENUMBER = "PERSONNELPHONENUMBER";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string PERSONNELJOBROLEIDS = "PERSONNELJOBROLEIDS";
            public const string TRAININGSTATUS = "TRAININGSTATUS";
            public const string COMPLETIONDATE = "COMPLETIONDATE";
            public const string STARTDATETIME = "STARTDATETIME";
            public const string ENDDATETIME = "ENDDATETIME";
            public const string LOCATION = "LOCATION";
            public const string TRAINER = "TRAINER";
            public const string CAPACITY = "CAPACITY";
        }
        /// <summary>
        /// The typed properties get and set the current row by column constant. Ints use Getint and
        /// Setint, text uses Getstring and Setstring, and the three date columns use GetDateTime
        /// and SetDateTime.
        /// </summary>
        public virtual int CLASSSESSIONID { get => Getint(ColumnNames.CLASSSESSIONID); set => Setint(ColumnNames.CLASSSESSIONID, value); }
        public virtual int COURSE_ID { get => Getint(ColumnNames.COURSE_ID); set => Setint(ColumnNames.COURSE_ID, value); }
        public virtual int COURSECATEGORY_ID { get => Getint(ColumnNames.COURSECATEGORY_ID); set => Setint(ColumnNames.COURSECATEGORY_ID, value); }
        public virtual string COURSETITLE { get => Getstring(ColumnNames.COURSETITLE); set => Setstring(ColumnNames.COURSETITLE, value); }
        public virtual string COURSENUMBER { get => Getstring(ColumnNames.COURSENUMBER); set => Setstring(ColumnNames.COURSENUMBER, value); }
        public virtual int COURSEVERSION { get => Getint(ColumnNames.COURSEVERSION); set => Setint(ColumnNames.COURSEVERSION, value); }
        public virtual string COURSEDOCVERSION { get => Getstring(ColumnNames.COURSEDOCVERSION); set => Setstring(ColumnNames.COURSEDOCVERSION, value); }
        public virtual string DOCUMENTVERSION { get => Getstring(ColumnNames.DOCUMENTVERSION); set => Setstring(ColumnNames.DOCUMENTVERSION, value); }
        public virtual int PERSONNELID { get => Getint(ColumnNames.PERSONNELID); set => Setint(ColumnNames.PERSONNELID, value); }
        public virtual string PERSONNELDISPLAYNAME { get => Getstring(ColumnNames.PERSONNELDISPLAYNAME); set => Setstring(ColumnNames.PERSONNELDISPLAYNAME, value); }
        public virtual string PERSONNELNUMBER { get => Getstring(ColumnNames.PERSONNELNUMBER); set => Setstring(ColumnNames.PERSONNELNUMBER, value); }
        public virtual string PERSONNELPHONENUMBER { get => Getstring(ColumnNames.PERSONNELPHONENUMBER); set => Setstring(ColumnNames.PERSONNELPHONENUMBER, value); }
        public virtual int PERSONNELGROUPID { get => Getint(ColumnNames.PERSONNELGROUPID); set => Setint(ColumnNames.PERSONNELGROUPID, value); }
        public virtual string PERSONNELGROUPNAME { get => Getstring(ColumnNames.PERSONNELGROUPNAME); set => Setstring(ColumnNames.PERSONNELGROUPNAME, value); }
        public virtual string PERSONNELSTATUS { get => Getstring(ColumnNames.PERSONNELSTATUS); set => Setstring(ColumnNames.PERSONNELSTATUS, value); }
        public virtual string PERSONNELJOBROLEIDS { get => Getstring(ColumnNames.PERSONNELJOBROLEIDS); set => Setstring(ColumnNames.PERSONNELJOBROLEIDS, value); }
        public virtual string TRAININGSTATUS { get => Getstring(ColumnNames.TRAININGSTATUS); set => Setstring(ColumnNames.TRAININGSTATUS, value); }
        public virtual DateTime COMPLETIONDATE { get => GetDateTime(ColumnNames.COMPLETIONDATE); set => SetDateTime(ColumnNames.COMPLETIONDATE, value); }
        public virtual DateTime STARTDATETIME { get => GetDateTime(ColumnNames.STARTDATETIME); set => SetDateTime(ColumnNames.STARTDATETIME, value); }
        public virtual DateTime ENDDATETIME { get => GetDateTime(ColumnNames.ENDDATETIME); set => SetDateTime(ColumnNames.ENDDATETIME, value); }
        public virtual string LOCATION { get => Getstring(ColumnNames.LOCATION); set => Setstring(ColumnNames.LOCATION, value); }
        public virtual string TRAINER { get => Getstring(ColumnNames.TRAINER); set => Setstring(ColumnNames.TRAINER, value); }
        public virtual int CAPACITY { get => Getint(ColumnNames.CAPACITY); set => Setint(ColumnNames.CAPACITY, value); }
        /// <summary>
        /// Only these six columns have s_ wrappers. An empty string sets the column to null, and
        /// other text is converted by SetintAsString or SetDateTimeAsString and then stored through
        /// the typed property. The other integer columns and COMPLETIONDATE have no wrapper.
        /// </summary>
        public virtual string s_CLASSSESSIONID { get => GetintAsString(ColumnNames.CLASSSESSIONID); set { if (value == "") SetColumnNull(ColumnNames.CLASSSESSIONID); else CLASSSESSIONID = SetintAsString(ColumnNames.CLASSSESSIONID, value); } }
        public virtual string s_COURSE_ID { get => GetintAsString(ColumnNames.COURSE_ID); set { if (value == "") SetColumnNull(ColumnNames.COURSE_ID); else COURSE_ID = SetintAsString(ColumnNames.COURSE_ID, value); } }
        public virtual string s_PERSONNELID { get => GetintAsString(ColumnNames.PERSONNELID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELID); else PERSONNELID = SetintAsString(ColumnNames.PERSONNELID, value); } }
        public virtual string s_PERSONNELGROUPID { get => GetintAsString(ColumnNames.PERSONNELGROUPID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELGROUPID); else PERSONNELGROUPID = SetintAsString(ColumnNames.PERSONNELGROUPID, value); } }
        public virtual string s_STARTDATETIME { get => GetDateTimeAsString(ColumnNames.STARTDATETIME); set { if (value == "") SetColumnNull(ColumnNames.STARTDATETIME); else STARTDATETIME = SetDateTimeAsString(ColumnNames.STARTDATETIME, value); } }
        public virtual string s_ENDDATETIME { get => GetDateTimeAsString(ColumnNames.ENDDATETIME); set { if (value == "") SetColumnNull(ColumnNames.ENDDATETIME); else ENDDATETIME = SetDateTimeAsString(ColumnNames.ENDDATETIME, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each access to TearOff makes a new wrapper over this clause.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                /// <summary>
                /// _clause is readonly and set once in the constructor, so a wrapper always adds to
                /// the clause it was made from.
                /// </summary>
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// The tear-off properties go through Add instead of Cached on every read, and
                /// cover only COURSECATEGORY_ID, PERSONNELID, PERSONNELGROUPID, PERSONNELJOBROLEIDS
                /// and TRAININGSTATUS. The plain where properties below cover all 23 columns.
                /// </summary>
                public WhereParameter COURSECATEGORY_ID => _clause.Add(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
                public WhereParameter PERSONNELID => _clause.Add(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
                public WhereParameter PERSONNELGROUPID => _clause.Add(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
                public WhereParameter PERSONNELJOBROLEIDS => _clause.Add(ColumnNames.PERSONNELJOBROLEIDS, Parameters.PERSONNELJOBROLEIDS);
                public WhereParameter TRAININGSTATUS => _clause.Add(ColumnNames.TRAININGSTATUS, Parameters.TRAININGSTATUS);
            }
            /// <summary>
            /// Each plain where property passes its column constant and a new parameter from
            /// Parameters to Cached.
            /// </summary>
            public WhereParameter CLASSSESSIONID => Cached(ColumnNames.CLASSSESSIONID, Parameters.CLASSSESSIONID);
            public WhereParameter COURSE_ID => Cached(ColumnNames.COURSE_ID, Parameters.COURSE_ID);
            public WhereParameter COURSECATEGORY_ID => Cached(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
            public WhereParameter COURSETITLE => Cached(ColumnNames.COURSETITLE, Parameters.COURSETITLE);
            public WhereParameter COURSENUMBER => Cached(ColumnNames.COURSENUMBER, Parameters.COURSENUMBER);
            public WhereParameter COURSEVERSION => Cached(ColumnNames.COURSEVERSION, Parameters.COURSEVERSION);
            public WhereParameter COURSEDOCVERSION => Cached(ColumnNames.COURSEDOCVERSION, Parameters.COURSEDOCVERSION);
            public WhereParameter DOCUMENTVERSION => Cached(ColumnNames.DOCUMENTVERSION, Parameters.DOCUMENTVERSION);
            public WhereParameter PERSONNELID => Cached(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            public WhereParameter PERSONNELDISPLAYNAME => Cached(ColumnNames.PERSONNELDISPLAYNAME, Parameters.PERSONNELDISPLAYNAME);
            public WhereParameter PERSONNELNUMBER => Cached(ColumnNames.PERSONNELNUMBER, Parameters.PERSONNELNUMBER);
            public WhereParameter PERSONNELPHONENUMBER => Cached(ColumnNames.PERSONNELPHONENUMBER, Parameters.PERSONNELPHONENUMBER);
            public WhereParameter PERSONNELGROUPID => Cached(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
            public WhereParameter PERSONNELGROUPNAME => Cached(ColumnNames.PERSONNELGROUPNAME, Parameters.PERSONNELGROUPNAME);
            public WhereParameter PERSONNELSTATUS => Cached(ColumnNames.PERSONNELSTATUS, Parameters.PERSONNELSTATUS);
            public WhereParameter PERSONNELJOBROLEIDS => Cached(ColumnNames.PERSONNELJOBROLEIDS, Parameters.PERSONNELJOBROLEIDS);
            public WhereParameter TRAININGSTATUS => Cached(ColumnNames.TRAININGSTATUS, Parameters.TRAININGSTATUS);
            public WhereParameter COMPLETIONDATE => Cached(ColumnNames.COMPLETIONDATE, Parameters.COMPLETIONDATE);
            public WhereParameter STARTDATETIME => Cached(ColumnNames.STARTDATETIME, Parameters.STARTDATETIME);
            public WhereParameter ENDDATETIME => Cached(ColumnNames.ENDDATETIME, Parameters.ENDDATETIME);
            public WhereParameter LOCATION => Cached(ColumnNames.LOCATION, Parameters.LOCATION);
            public WhereParameter TRAINER => Cached(ColumnNames.TRAINER, Parameters.TRAINER);
            public WhereParameter CAPACITY => Cached(ColumnNames.CAPACITY, Parameters.CAPACITY);
        }
        /// <summary>
        /// The clause is created on first access and kept in _whereClause, so every later access
        /// returns the same clause until FlushData sets it back to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
