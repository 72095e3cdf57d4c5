/*
 * Maps the COURSEGRIDVIEW view of a Firebird database to a dOOdads-style entity, with typed
 * accessors for its nineteen columns and a where clause built on demand for filtering. The
 * constructor points QuerySource and MappingName at the view and sets SQL dialect 3, and LoadAll
 * hands loading to Query.Load. Each typed property reads or writes one column through the base
 * Get/Set helpers, keyed by a ColumnNames constant. Each WhereClause property pairs the same
 * constant with a newly built FbParameter from Parameters. Where and FlushData share the clause
 * stored in _whereClause, so a flush discards any filters and the next Where read starts a new
 * clause.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so it is used through a derived class; every column property is virtual, so that
    /// subclass can override any read or write.
    /// </summary>
    public abstract class _COURSEGRIDVIEW : FirebirdSqlEntity
    {
        /// <summary>
        /// In dialect 3, double-quoted identifiers keep their case and a DATE value holds no time
        /// of day. The view name here is upper case, which is also how Firebird stores unquoted
        /// names.
        /// </summary>
        public _COURSEGRIDVIEW() { QuerySource = "COURSEGRIDVIEW"; MappingName = "COURSEGRIDVIEW"; Dialect = 3; }
        /// <summary>
        /// Clears the stored where clause before the base flush, so the next read of Where builds a
        /// new WhereClause instead of reusing filters set against the flushed data.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// Returns whatever Query.Load reports. This view class declares no key-based loader, so
        /// rows come from here or from queries built on Where.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Each entry is an expression-bodied property, so every read builds a new FbParameter and
        /// no two callers share one parameter object. VarChar parameters carry the column length,
        /// for example 50 for COURSENUMBER and 255 for DOCUMENTTITLE; numeric, date and timestamp
        /// parameters use size 0.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter COURSEID => new FbParameter("@COURSEID", FbDbType.Integer, 0);
            public static FbParameter COURSECATEGORY_ID => new FbParameter("@COURSECATEGORY_ID", FbDbType.Integer, 0);
            public static FbParameter COURSENUMBER => new FbParameter("@COURSENUMBER", FbDbType.VarChar, 50);
            public static FbParameter COURSETITLE => new FbParameter("@COURSETITLE", FbDbType.VarChar, 100);
            public static FbParameter STATUS_ID => new FbParameter("@STATUS_ID", FbDbType.Integer, 0);
            public static FbParameter STATUS => new FbParameter("@STATUS", FbDbType.VarChar, 50);
            public static FbParameter COURSECATEGORY => new FbParameter("@COURSECATEGORY", FbDbType.VarChar, 50);
            public static FbParameter DEFAULTTRAINER => new FbParameter("@DEFAULTTRAINER", FbDbType.VarChar, 110);
            public static FbParameter DEFAULTLOCATION => new FbParameter("@DEFAULTLOCATION", FbDbType.VarChar, 50);
            public static FbParameter CREDITS => new FbParameter("@CREDITS", FbDbType.Decimal, 0);
            public static FbParameter COURSEVERSION => new FbParameter("@COURSEVERSION", FbDbType.Integer, 0);
            /// <summary>
            /// EFFECTIVEDATE binds as Firebird DATE, while DATECREATED and DATEUPDATED bind as
            /// TIMESTAMP, so filters on EFFECTIVEDATE work with calendar dates.
            /// </summary>
            public static FbParameter EFFECTIVEDATE => new FbParameter("@EFFECTIVEDATE", FbDbType.Date, 0);
            public static FbParameter DOCUMENTNUMBER => new FbParameter("@DOCUMENTNUMBER", FbDbType.VarChar, 100);
            public static FbParameter DOCUMENTTITLE => new FbParameter("@DOCUMENTTITLE", FbDbType.VarChar, 255);
            public static FbParameter DOCUMENTVERSION => new FbParameter("@DOCUMENTVERSION", FbDbType.VarChar, 50);
            public static FbParameter DEFAULTFIXEDCOST => new FbParameter("@DEFAULTFIXEDCOST", FbDbType.Decimal, 0);
            public static FbParameter DEFAULTSTUDENTCOST => new FbParameter("@DEFAULTSTUDENTCOST", FbDbType.Decimal, 0);
            public static FbParameter DATECREATED => new FbParameter("@DATECREATED", FbDbType.TimeStamp, 0);
            public static FbParameter DATEUPDATED => new FbParameter("@DATEUPDATED", FbDbType.TimeStamp, 0);
        }
        /// <summary>
        /// Every property and where parameter below uses these strings as keys. Each must match the
        /// view's column name, so renaming a view column means changing its constant here.
        /// </summary>
        public class ColumnNames
        {
            public const string COURSEID = "COURSEID";
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSETITLE = "COURSETITLE";
            public const string STATUS_ID = "STATUS_ID";
            public const string STATUS = "STATUS";
            public const string COURSECATEGORY = "COURSECATEGORY";
            public const string DEFAULTTRAINER = "DEFAULTTRAINER";
            public const string DEFAULTLOCATION = "DEFAULTLOCATION";
            public const string CREDITS = "CREDITS";
            public const string COURSEVERSION = "COURSEVERSION";
            public const string EFFECTIVEDATE = "EFFECTIVEDATE";
            public const string DOCUMENTNUMBER = "DOCUMENTNUMBER";
            public const string DOCUMENTTITLE = "DOCUMENTTITLE";
            public const string DOCUMENTVERSION = "DOCUMENTVERSION";
            public const string DEFAULTFIXEDCOST = "DEFAULTFIXEDCOST";
            public const string DEFAULTSTUDENTCOST = "DEFAULTSTUDENTCOST";
            public const string DATECREATED = "DATECREATED";
            public const string DATEUPDATED = "DATEUPDATED";
        }
        /// <summary>
        /// Typed accessors read and write the current row through Getint, Getstring, Getdecimal,
        /// GetDateTime and the matching setters. This view class declares no s_ string accessors.
        /// </summary>
        public virtual int COURSEID { get => Getint(ColumnNames.COURSEID); set => Setint(ColumnNames.COURSEID, value); }
        public virtual int COURSECATEGORY_ID { get => Getint(ColumnNames.COURSECATEGORY_ID); set => Setint(ColumnNames.COURSECATEGORY_ID, value); }
        public virtual string COURSENUMBER { get => Getstring(ColumnNames.COURSENUMBER); set => Setstring(ColumnNames.COURSENUMBER, value); }
        public virtual string COURSETITLE { get => Getstring(ColumnNames.COURSETITLE); set => Setstring(ColumnNames.COURSETITLE, value); }
        public virtual int STATUS_ID { get => Getint(ColumnNames.STATUS_ID); set => Setint(ColumnNames.STATUS_ID, value); }
        public virtual string STATUS { get => Getstring(ColumnNames.STATUS); set => Setstring(ColumnNames.STATUS, value); }
        public virtual string COURSECATEGORY { get => Getstring(ColumnNames.COURSECATEGORY); set => Setstring(ColumnNames.COURSECATEGORY, value); }
        public virtual string DEFAULTTRAINER { get => Getstring(ColumnNames.DEFAULTTRAINER); set => Setstring(ColumnNames.DEFAULTTRAINER, value); }
        public virtual string DEFAULTLOCATION { get => Getstring(ColumnNames.DEFAULTLOCATION); set => Setstring(ColumnNames.DEFAULTLOCATION, value); }
        public virtual decimal CREDITS { get => Getdecimal(ColumnNames.CREDITS); set => Setdecimal(ColumnNames.CREDITS, value); }
        public virtual int COURSEVERSION { get => Getint(ColumnNames.COURSEVERSION); set => Setint(ColumnNames.COURSEVERSION, value); }
        public virtual DateTime EFFECTIVEDATE { get => GetDateTime(ColumnNames.EFFECTIVEDATE); set => SetDateTime(ColumnNames.EFFECTIVEDATE, value); }
        public virtual string DOCUMENTNUMBER { get => Getstring(ColumnNames.DOCUMENTNUMBER); set => Setstring(ColumnNames.DOCUMENTNUMBER, value); }
        public virtual string DOCUMENTTITLE { get => Getstring(ColumnNames.DOCUMENTTITLE); set => Setstring(ColumnNames.DOCUMENTTITLE, value); }
        public virtual string DOCUMENTVERSION { get => Getstring(ColumnNames.DOCUMENTVERSION); set => Setstring(ColumnNames.DOCUMENTVERSION, value); }
        public virtual decimal DEFAULTFIXEDCOST { get => Getdecimal(ColumnNames.DEFAULTFIXEDCOST); set => Setdecimal(ColumnNames.DEFAULTFIXEDCOST, value); }
        public virtual decimal DEFAULTSTUDENTCOST { get => Getdecimal(ColumnNames.DEFAULTSTUDENTCOST); set => Setdecimal(ColumnNames.DEFAULTSTUDENTCOST, value); }
        public virtual DateTime DATECREATED { get => GetDateTime(ColumnNames.DATECREATED); set => SetDateTime(ColumnNames.DATECREATED, value); }
        public virtual DateTime DATEUPDATED { get => GetDateTime(ColumnNames.DATEUPDATED); set => SetDateTime(ColumnNames.DATEUPDATED, value); }
        /// <summary>
        /// Filter builder bound to the entity passed to its constructor; Where keeps one instance
        /// per entity.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each read of TearOff builds a new TearOffWhereParameter around this clause. It holds
            /// only the clause reference, so creating it again and again loses nothing.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Unlike the plain properties, which go through Cached, these call Add on the
                /// clause every time they are read. Only COURSEID and COURSECATEGORY_ID are offered
                /// this way.
                /// </summary>
                public WhereParameter COURSEID => _clause.Add(ColumnNames.COURSEID, Parameters.COURSEID);
                public WhereParameter COURSECATEGORY_ID => _clause.Add(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
            }
            /// <summary>
            /// Each property passes its column constant to Cached, together with a newly built
            /// parameter whose type and size come from the Parameters entry of the same name.
            /// </summary>
            public WhereParameter COURSEID => Cached(ColumnNames.COURSEID, Parameters.COURSEID);
            public WhereParameter COURSECATEGORY_ID => Cached(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
            public WhereParameter COURSENUMBER => Cached(ColumnNames.COURSENUMBER, Parameters.COURSENUMBER);
            public WhereParameter COURSETITLE => Cached(ColumnNames.COURSETITLE, Parameters.COURSETITLE);
            public WhereParameter STATUS_ID => Cached(ColumnNames.STATUS_ID, Parameters.STATUS_ID);
            public WhereParameter STATUS => Cached(ColumnNames.STATUS, Parameters.STATUS);
            public WhereParameter COURSECATEGORY => Cached(ColumnNames.COURSECATEGORY, Parameters.COURSECATEGORY);
            public WhereParameter DEFAULTTRAINER => Cached(ColumnNames.DEFAULTTRAINER, Parameters.DEFAULTTRAINER);
            public WhereParameter DEFAULTLOCATION => Cached(ColumnNames.DEFAULTLOCATION, Parameters.DEFAULTLOCATION);
            public WhereParameter CREDITS => Cached(ColumnNames.CREDITS, Parameters.CREDITS);
            public WhereParameter COURSEVERSION => Cached(ColumnNames.COURSEVERSION, Parameters.COURSEVERSION);
            public WhereParameter EFFECTIVEDATE => Cached(ColumnNames.EFFECTIVEDATE, Parameters.EFFECTIVEDATE);
            public WhereParameter DOCUMENTNUMBER => Cached(ColumnNames.DOCUMENTNUMBER, Parameters.DOCUMENTNUMBER);
            public WhereParameter DOCUMENTTITLE => Cached(ColumnNames.DOCUMENTTITLE, Parameters.DOCUMENTTITLE);
            public WhereParameter DOCUMENTVERSION => Cached(ColumnNames.DOCUMENTVERSION, Parameters.DOCUMENTVERSION);
            public WhereParameter DEFAULTFIXEDCOST => Cached(ColumnNames.DEFAULTFIXEDCOST, Parameters.DEFAULTFIXEDCOST);
            public WhereParameter DEFAULTSTUDENTCOST => Cached(ColumnNames.DEFAULTSTUDENTCOST, Parameters.DEFAULTSTUDENTCOST);
            public WhereParameter DATECREATED => Cached(ColumnNames.DATECREATED, Parameters.DATECREATED);
            public WhereParameter DATEUPDATED => Cached(ColumnNames.DATEUPDATED, Parameters.DATEUPDATED);
        }
        /// <summary>
        /// The first read stores a new WhereClause in _whereClause, and later reads return that
        /// same clause until FlushData sets the field back to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        /// <summary>
        /// Protected, so a derived entity can read or reset the clause. Null means no clause has
        /// been built since construction or the last flush.
        /// </summary>
        protected WhereClause _whereClause = null;
    }
}
