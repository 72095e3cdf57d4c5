using System.Collections.Generic;
using System.Data;
using MyGeneration.dOOdads;

namespace TelreRo.Common.DAL
{
    /// <summary>Shared part of the generated WhereClause classes: a column's WhereParameter joins the query on first use.</summary>
    public abstract class WhereClauseBase
    {
        private readonly BusinessEntity _entity;
        private readonly Dictionary<string, WhereParameter> _cache = new Dictionary<string, WhereParameter>();

        protected WhereClauseBase(BusinessEntity entity) { _entity = entity; }

        protected WhereParameter Add(string column, IDataParameter param)
        {
            var where = new WhereParameter(column, param);
            _entity.Query.AddWhereParameter(where);
            return where;
        }

        protected WhereParameter Cached(string column, IDataParameter param)
        {
            // Query.FlushWhereParameters() empties the where list: the parameters cached before it are no longer in it.
            if (_entity.Query.ParameterCount == 0) _cache.Clear();
            return _cache.TryGetValue(column, out var where) ? where : (_cache[column] = Add(column, param));
        }

        public void WhereClauseReset()
        {
            _cache.Clear();
            _entity.Query.FlushWhereParameters();
        }
    }
}
