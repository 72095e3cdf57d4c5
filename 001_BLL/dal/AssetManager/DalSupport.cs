// Shared parts of the generated AssetManager.DAL classes: their nested Where, TearOff and Aggregate clauses.
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;

namespace AssetManager.DAL
{
    public abstract class WhereClauseBase
    {
        private readonly Dictionary<string, WhereParameter> _cache = new Dictionary<string, WhereParameter>();
        protected WhereClauseBase(BusinessEntity entity) { Entity = entity; }
        internal BusinessEntity Entity { get; }

        /// <summary>The column's parameter, added to the query's where list at its first use.</summary>
        protected WhereParameter Get(string column) => _cache.TryGetValue(column, out var w) ? w : _cache[column] = New(Entity, column);

        internal static WhereParameter New(BusinessEntity entity, string column)
        {
            var where = new WhereParameter(column, new FbParameter("@" + column, null));
            entity.Query.AddWhereParameter(where);
            return where;
        }

        public void WhereClauseReset() { _cache.Clear(); Entity.Query.FlushWhereParameters(); }
    }

    public abstract class TearOffWhereParameterBase
    {
        private readonly WhereClauseBase _clause;
        protected TearOffWhereParameterBase(WhereClauseBase clause) { _clause = clause; }

        /// <summary>A new parameter, added to the where list at every use.</summary>
        protected WhereParameter Add(string column) => WhereClauseBase.New(_clause.Entity, column);
    }

    public abstract class AggregateClauseBase
    {
        private readonly BusinessEntity _entity;
        protected AggregateClauseBase(BusinessEntity entity) { _entity = entity; }
        public void AggregateClauseReset() => _entity.Query.FlushAggregateParameters();
    }
}
