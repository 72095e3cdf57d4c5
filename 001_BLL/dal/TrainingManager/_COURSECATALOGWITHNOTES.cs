/*
 * Maps the COURSECATALOGWITHNOTES source onto a Firebird entity with twenty-two typed column
 * properties. Each column name in ColumnNames is paired with an FbParameter whose type and size
 * describe the column when it is used in a condition. Property getters and setters read and write
 * the current row through the base class's typed helpers, keyed by those names. Conditions are
 * gathered in a WhereClause that is created on first use of Where and discarded by FlushData. Only
 * COURSEID and COURSECATEGORY_ID are also offered through TearOff.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _COURSECATALOGWITHNOTES : FirebirdSqlEntity
    {
        /// <summary>
        /// The constructor fixes the query source and mapping name to the same name and selects
        /// Firebird SQL dialect 3, so every subclass instance targets this source without further
        /// setup.
        /// </summary>
        public _COURSECATALOGWITHNOTES() { QuerySource = "COURSECATALOGWITHNOTES"; MappingName = "COURSECATALOGWITHNOTES"; Dialect = 3; }
        /// <summary>
        /// The clause is reset before the base flush, so the next read of Where creates a new
        /// WhereClause bound to this entity instead of carrying over old conditions.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// Takes no arguments and returns whatever Query.Load reports.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Each property returns a newly built FbParameter on every read, so callers never share or
        /// mutate one instance. VarChar entries carry a length, for example 100 for COURSETITLE and
        /// 255 for CURRENTDOCUMENTTITLE. Integer, decimal, date, timestamp and binary entries pass
        /// 0.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter COURSEID => new FbParameter("@COURSEID", FbDbType.Integer, 0);
            public static FbParameter COURSECATEGORY_ID => new FbParameter("@COURSECATEGORY_ID", FbDbType.Integer, 0);
            public static FbParameter COURSENUMBER => new FbParameter("@COURSENUMBER", FbDbType.VarChar, 50);
            public static FbParameter COURSETITLE => new FbParameter("@COURSETITLE", FbDbType.VarChar, 100);
            public static FbParameter DEFAULTLOCATION_ID => new FbParameter("@DEFAULTLOCATION_ID", FbDbType.Integer, 0);
            public static FbParameter DEFAULTTRAINER_ID => new FbParameter("@DEFAULTTRAINER_ID", FbDbType.Integer, 0);
            public static FbParameter STATUS_ID => new FbParameter("@STATUS_ID", FbDbType.Integer, 0);
            /// <summary>
            /// DATECREATED and DATEUPDATED are TimeStamp parameters, while the CURRENTEFFECTIVEDATE
            /// and CURRENTDOCUMENTEXPIRATIONDATE parameters further down are Date, so only the
            /// former carry a time of day into a condition.
            /// </summary>
            public static FbParameter DATECREATED => new FbParameter("@DATECREATED", FbDbType.TimeStamp, 0);
            public static FbParameter DATEUPDATED => new FbParameter("@DATEUPDATED", FbDbType.TimeStamp, 0);
            public static FbParameter CREDITS => new FbParameter("@CREDITS", FbDbType.Decimal, 0);
            public static FbParameter CURRENTCOURSEVERSION => new FbParameter("@CURRENTCOURSEVERSION", FbDbType.Integer, 0);
            public static FbParameter CURRENTEFFECTIVEDATE => new FbParameter("@CURRENTEFFECTIVEDATE", FbDbType.Date, 0);
            public static FbParameter CURRENTDOCUMENTNUMBER => new FbParameter("@CURRENTDOCUMENTNUMBER", FbDbType.VarChar, 100);
            public static FbParameter CURRENTDOCUMENTTITLE => new FbParameter("@CURRENTDOCUMENTTITLE", FbDbType.VarChar, 255);
            public static FbParameter CURRENTDOCUMENTVERSION => new FbParameter("@CURRENTDOCUMENTVERSION", FbDbType.VarChar, 50);
            public static FbParameter CURRENTDOCUMENTEXPIRATIONDATE => new FbParameter("@CURRENTDOCUMENTEXPIRATIONDATE", FbDbType.Date, 0);
            public static FbParameter COURSECATEGORY => new FbParameter("@COURSECATEGORY", FbDbType.VarChar, 50);
            /// <summary>
            /// The source holds both DEFAULTTRAINER_ID as an integer and DEFAULTTRAINER as text up
            /// to 110 characters; a filter on one does not filter on the other.
            /// </summary>
            public static FbParameter DEFAULTTRAINER => new FbParameter("@DEFAULTTRAINER", FbDbType.VarChar, 110);
            public static FbParameter DEFAULTLOCATION => new FbParameter("@DEFAULTLOCATION", FbDbType.VarChar, 50);
            public static FbParameter DEFAULTFIXEDCOST => new FbParameter("@DEFAULTFIXEDCOST", FbDbType.Decimal, 0);
            public static FbParameter DEFAULTSTUDENTCOST => new FbParameter("@DEFAULTSTUDENTCOST", FbDbType.Decimal, 0);
            /// <summary>
            /// NOTES is declared Binary with size 0 and matches the byte[] property below.
            /// </summary>
            public static FbParameter NOTES => new FbParameter("@NOTES", FbDbType.Binary, 0);
        }
        /// <summary>
        /// These constants are the single source of column names for the properties, the where
        /// parameters and TearOff, so changing one string changes how every one of them reaches
        /// that column.
        /// </summary>
        public class ColumnNames
        {
            public const string COURSEID = "COURSEID";
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSETITLE = "COURSETITLE";
            public const string DEFAULTLOCATION_ID = "DEFAULTLOCATION_ID";
            public const string DEFAULTTRAINER_ID = "DEFAULTTRAINER_ID";
            public const string STATUS_ID = "STATUS_ID";
            public const string DATECREATED = "DATECREATED";
            public const string DATEUPDATED = "DATEUPDATED";
            public const string CREDITS = "CREDITS";
            public const string CURRENTCOURSEVERSION = "CURRENTCOURSEVERSION";
            public const string CURRENTEFFECTIVEDATE = "CURRENTEFFECTIVEDATE";
            public const string CURRENTDOCUMENTNUMBER = "CURRENTDOCUMENTNUMBER";
            public const string CURRENTDOCUMENTTITLE = "CURRENTDOCUMENTTITLE";
            public const string CURRENTDOCUMENTVERSION = "CURRENTDOCUMENTVERSION";
            public const string CURRENTDOCUMENTEXPIRATIONDATE = "CURRENTDOCUMENTEXPIRATIONDATE";
            public const string COURSECATEGORY = "COURSECATEGORY";
            public const string DEFAULTTRAINER = "DEFAULTTRAINER";
            public const string DEFAULTLOCATION = "DEFAULTLOCATION";
            public const string DEFAULTFIXEDCOST = "DEFAULTFIXEDCOST";
            public const string DEFAULTSTUDENTCOST = "DEFAULTSTUDENTCOST";
            public const string NOTES = "NOTES";
        }
        /// <summary>
        /// Every column property is virtual and delegates to a typed base helper keyed by its
        /// ColumnNames entry, so a subclass can override the accessor without touching the stored
        /// row.
        /// </summary>
        public virtual int COURSEID { get => Getint(ColumnNames.COURSEID); set => Setint(ColumnNames.COURSEID, value); }
        public virtual int COURSECATEGORY_ID { get => Getint(ColumnNames.COURSECATEGORY_ID); set => Setint(ColumnNames.COURSECATEGORY_ID, value); }
        public virtual string COURSENUMBER { get => Getstring(ColumnNames.COURSENUMBER); set => Setstring(ColumnNames.COURSENUMBER, value); }
        public virtual string COURSETITLE { get => Getstring(ColumnNames.COURSETITLE); set => Setstring(ColumnNames.COURSETITLE, value); }
        public virtual int DEFAULTLOCATION_ID { get => Getint(ColumnNames.DEFAULTLOCATION_ID); set => Setint(ColumnNames.DEFAULTLOCATION_ID, value); }
        public virtual int DEFAULTTRAINER_ID { get => Getint(ColumnNames.DEFAULTTRAINER_ID); set => Setint(ColumnNames.DEFAULTTRAINER_ID, value); }
        public virtual int STATUS_ID { get => Getint(ColumnNames.STATUS_ID); set => Setint(ColumnNames.STATUS_ID, value); }
        public virtual DateTime DATECREATED { get => GetDateTime(ColumnNames.DATECREATED); set => SetDateTime(ColumnNames.DATECREATED, value); }
        public virtual DateTime DATEUPDATED { get => GetDateTime(ColumnNames.DATEUPDATED); set => SetDateTime(ColumnNames.DATEUPDATED, value); }
        /// <summary>
        /// CREDITS and the two cost columns use decimal on both the property and the parameter
        /// side, so their values are not passed through a floating-point type here.
        /// </summary>
        public virtual decimal CREDITS { get => Getdecimal(ColumnNames.CREDITS); set => Setdecimal(ColumnNames.CREDITS, value); }
        public virtual int CURRENTCOURSEVERSION { get => Getint(ColumnNames.CURRENTCOURSEVERSION); set => Setint(ColumnNames.CURRENTCOURSEVERSION, value); }
        /// <summary>
        /// The property is DateTime even though the matching parameter is Date, so any time part
        /// set here is not described by the parameter used in conditions on this column.
        /// </summary>
        public virtual DateTime CURRENTEFFECTIVEDATE { get => GetDateTime(ColumnNames.CURRENTEFFECTIVEDATE); set => SetDateTime(ColumnNames.CURRENTEFFECTIVEDATE, value); }
        public virtual string CURRENTDOCUMENTNUMBER { get => Getstring(ColumnNames.CURRENTDOCUMENTNUMBER); set => Setstring(ColumnNames.CURRENTDOCUMENTNUMBER, value); }
        public virtual string CURRENTDOCUMENTTITLE { get => Getstring(ColumnNames.CURRENTDOCUMENTTITLE); set => Setstring(ColumnNames.CURRENTDOCUMENTTITLE, value); }
        public virtual string CURRENTDOCUMENTVERSION { get => Getstring(ColumnNames.CURRENTDOCUMENTVERSION); set => Setstring(ColumnNames.CURRENTDOCUMENTVERSION, value); }
        public virtual DateTime CURRENTDOCUMENTEXPIRATIONDATE { get => GetDateTime(ColumnNames.CURRENTDOCUMENTEXPIRATIONDATE); set => SetDateTime(ColumnNames.CURRENTDOCUMENTEXPIRATIONDATE, value); }
        public virtual string COURSECATEGORY { get => Getstring(ColumnNames.COURSECATEGORY); set => Setstring(ColumnNames.COURSECATEGORY, value); }
        public virtual string DEFAULTTRAINER { get => Getstring(ColumnNames.DEFAULTTRAINER); set => Setstring(ColumnNames.DEFAULTTRAINER, value); }
        public virtual string DEFAULTLOCATION { get => Getstring(ColumnNames.DEFAULTLOCATION); set => Setstring(ColumnNames.DEFAULTLOCATION, value); }
        public virtual decimal DEFAULTFIXEDCOST { get => Getdecimal(ColumnNames.DEFAULTFIXEDCOST); set => Setdecimal(ColumnNames.DEFAULTFIXEDCOST, value); }
        public virtual decimal DEFAULTSTUDENTCOST { get => Getdecimal(ColumnNames.DEFAULTSTUDENTCOST); set => Setdecimal(ColumnNames.DEFAULTSTUDENTCOST, value); }
        /// <summary>
        /// NOTES is read and written whole as a byte array through GetByteArray and SetByteArray.
        /// </summary>
        public virtual byte[] NOTES { get => GetByteArray(ColumnNames.NOTES); set => SetByteArray(ColumnNames.NOTES, value); }
        /// <summary>
        /// Each instance is bound to the entity passed to its constructor, and every condition
        /// property resolves against that entity.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// A new TearOffWhereParameter is built on every read, but each one wraps the same
            /// clause, so conditions added through it land on this WhereClause.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Reading this property calls _clause.Add every time rather than going through
                /// Cached, so two reads make two Add calls on the clause.
                /// </summary>
                public WhereParameter COURSEID => _clause.Add(ColumnNames.COURSEID, Parameters.COURSEID);
                public WhereParameter COURSECATEGORY_ID => _clause.Add(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
            }
            /// <summary>
            /// Each of these properties passes its column name and a new parameter from Parameters
            /// to Cached; the column name string is the key tying the condition back to the row
            /// data.
            /// </summary>
            public WhereParameter COURSEID => Cached(ColumnNames.COURSEID, Parameters.COURSEID);
            public WhereParameter COURSECATEGORY_ID => Cached(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
            public WhereParameter COURSENUMBER => Cached(ColumnNames.COURSENUMBER, Parameters.COURSENUMBER);
            public WhereParameter COURSETITLE => Cached(ColumnNames.COURSETITLE, Parameters.COURSETITLE);
            public WhereParameter DEFAULTLOCATION_ID => Cached(ColumnNames.DEFAULTLOCATION_ID, Parameters.DEFAULTLOCATION_ID);
            public WhereParameter DEFAULTTRAINER_ID => Cached(ColumnNames.DEFAULTTRAINER_ID, Parameters.DEFAULTTRAINER_ID);
            public WhereParameter STATUS_ID => Cached(ColumnNames.STATUS_ID, Parameters.STATUS_ID);
            public WhereParameter DATECREATED => Cached(ColumnNames.DATECREATED, Parameters.DATECREATED);
            public WhereParameter DATEUPDATED => Cached(ColumnNames.DATEUPDATED, Parameters.DATEUPDATED);
            public WhereParameter CREDITS => Cached(ColumnNames.CREDITS, Parameters.CREDITS);
            public WhereParameter CURRENTCOURSEVERSION => Cached(ColumnNames.CURRENTCOURSEVERSION, Parameters.CURRENTCOURSEVERSION);
            public WhereParameter CURRENTEFFECTIVEDATE => Cached(ColumnNames.CURRENTEFFECTIVEDATE, Parameters.CURRENTEFFECTIVEDATE);
            public WhereParameter CURRENTDOCUMENTNUMBER => Cached(ColumnNames.CURRENTDOCUMENTNUMBER, Parameters.CURRENTDOCUMENTNUMBER);
            public WhereParameter CURRENTDOCUMENTTITLE => Cached(ColumnNames.CURRENTDOCUMENTTITLE, Parameters.CURRENTDOCUMENTTITLE);
            public WhereParameter CURRENTDOCUMENTVERSION => Cached(ColumnNames.CURRENTDOCUMENTVERSION, Parameters.CURRENTDOCUMENTVERSION);
            public WhereParameter CURRENTDOCUMENTEXPIRATIONDATE => Cached(ColumnNames.CURRENTDOCUMENTEXPIRATIONDATE, Parameters.CURRENTDOCUMENTEXPIRATIONDATE);
            public WhereParameter COURSECATEGORY => Cached(ColumnNames.COURSECATEGORY, Parameters.COURSECATEGORY);
            public WhereParameter DEFAULTTRAINER => Cached(ColumnNames.DEFAULTTRAINER, Parameters.DEFAULTTRAINER);
            public WhereParameter DEFAULTLOCATION => Cached(ColumnNames.DEFAULTLOCATION, Parameters.DEFAULTLOCATION);
            public WhereParameter DEFAULTFIXEDCOST => Cached(ColumnNames.DEFAULTFIXEDCOST, Parameters.DEFAULTFIXEDCOST);
            public WhereParameter DEFAULTSTUDENTCOST => Cached(ColumnNames.DEFAULTSTUDENTCOST, Parameters.DEFAULTSTUDENTCOST);
            /// <summary>
            /// A condition on NOTES uses the Binary parameter, so any comparison value is supplied
            /// as bytes.
            /// </summary>
            public WhereParameter NOTES => Cached(ColumnNames.NOTES, Parameters.NOTES);
        }
        /// <summary>
        /// The clause is created on the first read and reused until FlushData clears _whereClause,
        /// so all conditions set between two flushes go into one object.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        /// <summary>
        /// This field is protected so subclasses can read it, and FlushData resets it to null.
        /// </summary>
        protected WhereClause _whereClause = null;
    }
}
