/*
 * Reads MaxTrainingView rows: for a Course_ID and Personnel_ID pair, a MaxTrainedCourseVersion and
 * a MaxTrainedCompletionDate. It also builds filters on these columns. LoadAll is the only loader
 * declared. Course_ID has a string form that maps "" to null, and WhereClause offers a TearOff
 * path for the two ID columns through Add alongside the usual Cached members.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _MaxTrainingView : FirebirdSqlEntity
    {
        /// <summary>
        /// Names MaxTrainingView for querying and mapping and sets Dialect to 3.
        /// </summary>
        public _MaxTrainingView() { QuerySource = "MaxTrainingView"; MappingName = "MaxTrainingView"; Dialect = 3; }
        /// <summary>
        /// Clearing the clause first means the next Where read starts from a new WhereClause.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            public static FbParameter Course_ID => new FbParameter("@Course_ID", FbDbType.Integer, 0);
            public static FbParameter Personnel_ID => new FbParameter("@Personnel_ID", FbDbType.Integer, 0);
            public static FbParameter MaxTrainedCourseVersion => new FbParameter("@MaxTrainedCourseVersion", FbDbType.Integer, 0);
            /// <summary>
            /// TimeStamp pairs with the DateTime property below.
            /// </summary>
            public static FbParameter MaxTrainedCompletionDate => new FbParameter("@MaxTrainedCompletionDate", FbDbType.TimeStamp, 0);
        }
        public class ColumnNames
        {
            public const string Course_ID = "Course_ID";
            public const string Personnel_ID = "Personnel_ID";
            public const string MaxTrainedCourseVersion = "MaxTrainedCourseVersion";
            public const string MaxTrainedCompletionDate = "MaxTrainedCompletionDate";
        }
        public virtual int Course_ID { get => Getint(ColumnNames.Course_ID); set => Setint(ColumnNames.Course_ID, value); }
        public virtual int Personnel_ID { get => Getint(ColumnNames.Personnel_ID); set => Setint(ColumnNames.Personnel_ID, value); }
        public virtual int MaxTrainedCourseVersion { get => Getint(ColumnNames.MaxTrainedCourseVersion); set => Setint(ColumnNames.MaxTrainedCourseVersion, value); }
        /// <summary>
        /// Read and written as DateTime through GetDateTime and SetDateTime.
        /// </summary>
        public virtual DateTime MaxTrainedCompletionDate { get => GetDateTime(ColumnNames.MaxTrainedCompletionDate); set => SetDateTime(ColumnNames.MaxTrainedCompletionDate, value); }
        /// <summary>
        /// Only the exact empty string nulls Course_ID; any other value is passed to SetintAsString
        /// and its result is stored through Course_ID. Personnel_ID has no such string form.
        /// </summary>
        public virtual string s_Course_ID { get => GetintAsString(ColumnNames.Course_ID); set { if (value == "") SetColumnNull(ColumnNames.Course_ID); else Course_ID = SetintAsString(ColumnNames.Course_ID, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each read makes a new TearOffWhereParameter holding only a reference to this clause.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Calls _clause.Add on every read, unlike the Cached member of the same name
                /// further down.
                /// </summary>
                public WhereParameter Course_ID => _clause.Add(ColumnNames.Course_ID, Parameters.Course_ID);
                /// <summary>
                /// Personnel_ID follows the same Add route as Course_ID.
                /// </summary>
                public WhereParameter Personnel_ID => _clause.Add(ColumnNames.Personnel_ID, Parameters.Personnel_ID);
            }
            public WhereParameter Course_ID => Cached(ColumnNames.Course_ID, Parameters.Course_ID);
            public WhereParameter Personnel_ID => Cached(ColumnNames.Personnel_ID, Parameters.Personnel_ID);
            public WhereParameter MaxTrainedCourseVersion => Cached(ColumnNames.MaxTrainedCourseVersion, Parameters.MaxTrainedCourseVersion);
            public WhereParameter MaxTrainedCompletionDate => Cached(ColumnNames.MaxTrainedCompletionDate, Parameters.MaxTrainedCompletionDate);
        }
        /// <summary>
        /// Lazily created and kept until FlushData nulls the backing field.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
