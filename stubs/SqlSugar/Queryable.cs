// Stand-in for the SqlSugar ORM (not served by the package registry): a small working
// replacement written from this project's call sites, handing on to MySqlConnector.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace SqlSugar
{
    /// <summary>State of one query chain. Lambdas are kept as they come and turned into SQL when the query
    /// runs, when all joined tables are known: parameter i of a lambda is table i (alias t0, t1, ...).</summary>
    internal class QueryCore
    {
        private class Clause
        {
            public LambdaExpression Exp;
            public bool Desc, AfterSelect;
            public int Table = -1;
        }

        private readonly AdoProvider ado;
        private readonly List<Type> tables = new List<Type>();
        private readonly List<string> joinKinds = new List<string>();
        private readonly List<LambdaExpression> joinOns = new List<LambdaExpression>();
        private readonly List<Clause> wheres = new List<Clause>();
        private readonly List<Clause> orders = new List<Clause>();
        private LambdaExpression groupBy, select;

        public QueryCore(AdoProvider ado, Type table) { this.ado = ado; tables.Add(table); }

        public void Join(string kind, Type table, LambdaExpression on)
        {
            tables.Add(table); joinKinds.Add(kind); joinOns.Add(on);
        }

        public void Where(LambdaExpression e) { wheres.Add(new Clause { Exp = e, AfterSelect = select != null }); }

        /// <summary>tableType names the table a generic OrderBy&lt;TX&gt; sorts on; after Select, a name of
        /// the projection sorts on that result column.</summary>
        public void OrderBy(LambdaExpression e, OrderByType type, Type tableType = null)
        {
            orders.Add(new Clause { Exp = e, Desc = type == OrderByType.Desc, AfterSelect = select != null, Table = tableType == null ? -1 : tables.IndexOf(tableType) });
        }

        public void GroupBy(LambdaExpression e) { groupBy = e; }

        public void Select(LambdaExpression e) { select = e; }

        private static string Alias(int i) { return "t" + i; }

        private string Lambda(SqlTranslator tr, LambdaExpression e, bool cond, int table = -1)
        {
            tr.Bind(e, i => Alias(table >= 0 ? table : i));
            return tr.Sql(e.Body, cond);
        }

        /// <summary>Columns of the projection as (sql, name); without Select, every mapped column of table 0.</summary>
        private List<KeyValuePair<string, string>> Projection(SqlTranslator tr)
        {
            var cols = new List<KeyValuePair<string, string>>();
            if (select == null)
            {
                foreach (var c in EntityInfo.Of(tables[0]).Columns)
                    cols.Add(new KeyValuePair<string, string>($"`t0`.{Sql.Quote(c.Name)}", c.Prop.Name));
                return cols;
            }
            tr.Bind(select, Alias);
            switch (select.Body)
            {
                case MemberInitExpression init:
                    foreach (var b in init.Bindings.Cast<MemberAssignment>())
                        cols.Add(new KeyValuePair<string, string>(tr.Sql(b.Expression), b.Member.Name));
                    break;
                case NewExpression n when n.Arguments.Count > 0:
                    for (int i = 0; i < n.Arguments.Count; i++)
                        cols.Add(new KeyValuePair<string, string>(tr.Sql(n.Arguments[i]), n.Members?[i].Name ?? "c" + i));
                    break;
                default:
                    cols.Add(new KeyValuePair<string, string>(tr.Sql(select.Body), "c0"));
                    break;
            }
            return cols;
        }

        /// <summary>SELECT {columns or the projection} FROM ... JOIN ... WHERE ... GROUP BY ... [ORDER BY ...] [LIMIT skip, take].</summary>
        private string Build(SqlTranslator tr, string columns, bool ordered, int take = 0, int skip = 0)
        {
            var proj = Projection(tr);
            var sql = new List<string> { "SELECT " + (columns ?? string.Join(", ", proj.Select(c => $"{c.Key} AS {Sql.Quote(c.Value)}"))) };
            sql.Add($"FROM {Sql.Quote(EntityInfo.Of(tables[0]).Table)} `t0`");
            for (int i = 1; i < tables.Count; i++)
                sql.Add($"{joinKinds[i - 1]} {Sql.Quote(EntityInfo.Of(tables[i]).Table)} {Sql.Quote(Alias(i))} ON {Lambda(tr, joinOns[i - 1], true)}");
            if (wheres.Count > 0) sql.Add("WHERE " + string.Join(" AND ", wheres.Select(w => Lambda(tr, w.Exp, true))));
            if (groupBy != null)
            {
                tr.Bind(groupBy, Alias);
                var keys = groupBy.Body is NewExpression n ? n.Arguments : (IEnumerable<Expression>)new[] { groupBy.Body };
                sql.Add("GROUP BY " + string.Join(", ", keys.Select(k => tr.Sql(k))));
            }
            if (ordered && orders.Count > 0) sql.Add("ORDER BY " + string.Join(", ", orders.Select(o => OrderSql(tr, o, proj))));
            if (take > 0) sql.Add($"LIMIT {tr.Param(skip)}, {tr.Param(take)}");
            return string.Join(" ", sql);
        }

        private string OrderSql(SqlTranslator tr, Clause o, List<KeyValuePair<string, string>> proj)
        {
            var body = o.Exp.Body is UnaryExpression u && u.NodeType == ExpressionType.Convert ? u.Operand : o.Exp.Body;
            bool named = o.AfterSelect && body is MemberExpression m && m.Expression is ParameterExpression && proj.Any(c => c.Value == m.Member.Name);
            string sql = named ? Sql.Quote(((MemberExpression)body).Member.Name) : Lambda(tr, o.Exp, false, o.Table);
            return sql + (o.Desc ? " DESC" : " ASC");
        }

        private ConstructorInfo Constructor()
        {
            return select?.Body is NewExpression n && n.Arguments.Count > 0 ? n.Constructor : null;
        }

        public List<TResult> ToList<TResult>(int take = 0, int skip = 0)
        {
            var tr = new SqlTranslator();
            string sql = Build(tr, null, true, take, skip);
            return ado.Run(sql, tr.Pars, cmd => { using (var r = cmd.ExecuteReader()) return Sql.Read<TResult>(r, Constructor()); });
        }

        public List<TResult> ToPageList<TResult>(int pageIndex, int pageSize, ref int totalCount)
        {
            var tr = new SqlTranslator();
            string countSql = $"SELECT COUNT(*) FROM ({Build(tr, null, false)}) `c`";
            totalCount = Convert.ToInt32(ado.Run(countSql, tr.Pars, cmd => cmd.ExecuteScalar()));
            return ToList<TResult>(pageSize, (Math.Max(pageIndex, 1) - 1) * pageSize);
        }

        public TResult First<TResult>()
        {
            return ToList<TResult>(1).FirstOrDefault();
        }

        public bool Any()
        {
            var tr = new SqlTranslator();
            return ado.Run(Build(tr, "1", false, 1), tr.Pars, cmd => cmd.ExecuteScalar() != null);
        }

        /// <summary>MAX of the expression; no rows give the default (0 for numbers).</summary>
        public TResult Max<TResult>(LambdaExpression e)
        {
            var tr = new SqlTranslator();
            string sql = Build(tr, $"MAX({Lambda(tr, e, false)})", false);
            return (TResult)Sql.Convert(ado.Run(sql, tr.Pars, cmd => cmd.ExecuteScalar()), typeof(TResult));
        }
    }

    public interface ISugarQueryable<T>
    {
        ISugarQueryable<T> Where(Expression<Func<T, bool>> where);
        ISugarQueryable<T> WhereIF(bool isWhere, Expression<Func<T, bool>> where);
        ISugarQueryable<T> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc);
        ISugarQueryable<T> OrderBy<TX>(Expression<Func<TX, object>> expression, OrderByType type = OrderByType.Asc);
        ISugarQueryable<T> OrderByDescending(Expression<Func<T, object>> expression);
        ISugarQueryable<T> GroupBy(Expression<Func<T, object>> expression);
        ISugarQueryable<T> With(string lockString);
        ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, TResult>> expression);
        ISugarQueryable<T, T2> LeftJoin<T2>(Expression<Func<T, T2, bool>> on);
        ISugarQueryable<T, T2> InnerJoin<T2>(Expression<Func<T, T2, bool>> on);
        List<T> ToList();
        List<T> ToPageList(int pageIndex, int pageSize, ref int totalCount);
        T First();
        bool Any();
        TResult Max<TResult>(Expression<Func<T, TResult>> expression);
    }

    public interface ISugarQueryable<T, T2>
    {
        ISugarQueryable<T, T2> Where(Expression<Func<T, T2, bool>> where);
        ISugarQueryable<T, T2> Where(Expression<Func<T, bool>> where);
        ISugarQueryable<T, T2> WhereIF(bool isWhere, Expression<Func<T, T2, bool>> where);
        ISugarQueryable<T, T2> WhereIF(bool isWhere, Expression<Func<T, bool>> where);
        ISugarQueryable<T, T2> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc);
        ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, TResult>> expression);
        ISugarQueryable<T, T2, T3> LeftJoin<T3>(Expression<Func<T, T2, T3, bool>> on);
        ISugarQueryable<T, T2, T3> InnerJoin<T3>(Expression<Func<T, T2, T3, bool>> on);
    }

    public interface ISugarQueryable<T, T2, T3>
    {
        ISugarQueryable<T, T2, T3> Where(Expression<Func<T, T2, T3, bool>> where);
        ISugarQueryable<T, T2, T3> Where(Expression<Func<T, bool>> where);
        ISugarQueryable<T, T2, T3> WhereIF(bool isWhere, Expression<Func<T, T2, T3, bool>> where);
        ISugarQueryable<T, T2, T3> WhereIF(bool isWhere, Expression<Func<T, bool>> where);
        ISugarQueryable<T, T2, T3> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc);
        ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, T3, TResult>> expression);
        ISugarQueryable<T, T2, T3, T4> LeftJoin<T4>(Expression<Func<T, T2, T3, T4, bool>> on);
        ISugarQueryable<T, T2, T3, T4> InnerJoin<T4>(Expression<Func<T, T2, T3, T4, bool>> on);
    }

    public interface ISugarQueryable<T, T2, T3, T4>
    {
        ISugarQueryable<T, T2, T3, T4> Where(Expression<Func<T, T2, T3, T4, bool>> where);
        ISugarQueryable<T, T2, T3, T4> Where(Expression<Func<T, bool>> where);
        ISugarQueryable<T, T2, T3, T4> WhereIF(bool isWhere, Expression<Func<T, T2, T3, T4, bool>> where);
        ISugarQueryable<T, T2, T3, T4> WhereIF(bool isWhere, Expression<Func<T, bool>> where);
        ISugarQueryable<T, T2, T3, T4> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc);
        ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, T3, T4, TResult>> expression);
        ISugarQueryable<T, T2, T3, T4, T5> LeftJoin<T5>(Expression<Func<T, T2, T3, T4, T5, bool>> on);
        ISugarQueryable<T, T2, T3, T4, T5> InnerJoin<T5>(Expression<Func<T, T2, T3, T4, T5, bool>> on);
    }

    public interface ISugarQueryable<T, T2, T3, T4, T5>
    {
        ISugarQueryable<T, T2, T3, T4, T5> Where(Expression<Func<T, T2, T3, T4, T5, bool>> where);
        ISugarQueryable<T, T2, T3, T4, T5> Where(Expression<Func<T, bool>> where);
        ISugarQueryable<T, T2, T3, T4, T5> WhereIF(bool isWhere, Expression<Func<T, T2, T3, T4, T5, bool>> where);
        ISugarQueryable<T, T2, T3, T4, T5> WhereIF(bool isWhere, Expression<Func<T, bool>> where);
        ISugarQueryable<T, T2, T3, T4, T5> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc);
        ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, T3, T4, T5, TResult>> expression);
        ISugarQueryable<T, T2, T3, T4, T5, T6> LeftJoin<T6>(Expression<Func<T, T2, T3, T4, T5, T6, bool>> on);
        ISugarQueryable<T, T2, T3, T4, T5, T6> InnerJoin<T6>(Expression<Func<T, T2, T3, T4, T5, T6, bool>> on);
    }

    public interface ISugarQueryable<T, T2, T3, T4, T5, T6>
    {
        ISugarQueryable<T, T2, T3, T4, T5, T6> Where(Expression<Func<T, T2, T3, T4, T5, T6, bool>> where);
        ISugarQueryable<T, T2, T3, T4, T5, T6> Where(Expression<Func<T, bool>> where);
        ISugarQueryable<T, T2, T3, T4, T5, T6> WhereIF(bool isWhere, Expression<Func<T, T2, T3, T4, T5, T6, bool>> where);
        ISugarQueryable<T, T2, T3, T4, T5, T6> WhereIF(bool isWhere, Expression<Func<T, bool>> where);
        ISugarQueryable<T, T2, T3, T4, T5, T6> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc);
        ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, T3, T4, T5, T6, TResult>> expression);
    }

    /// <summary>The queryables of every arity share one QueryCore; each call adds to it and returns a view.</summary>
    internal class Queryable<T> : ISugarQueryable<T>
    {
        internal readonly QueryCore Core;
        internal Queryable(QueryCore core) { Core = core; }

        public ISugarQueryable<T> Where(Expression<Func<T, bool>> where) { Core.Where(where); return this; }
        public ISugarQueryable<T> WhereIF(bool isWhere, Expression<Func<T, bool>> where) { if (isWhere) Core.Where(where); return this; }
        public ISugarQueryable<T> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc) { Core.OrderBy(expression, type); return this; }
        public ISugarQueryable<T> OrderBy<TX>(Expression<Func<TX, object>> expression, OrderByType type = OrderByType.Asc) { Core.OrderBy(expression, type, typeof(TX)); return this; }
        public ISugarQueryable<T> OrderByDescending(Expression<Func<T, object>> expression) { Core.OrderBy(expression, OrderByType.Desc); return this; }
        public ISugarQueryable<T> GroupBy(Expression<Func<T, object>> expression) { Core.GroupBy(expression); return this; }
        /// <summary>
        /// lockString is ignored in this stub and never reaches the SQL; SqlSugar writes it into
        /// the query as a table hint where the database takes one.
        /// </summary>
        public ISugarQueryable<T> With(string lockString) { return this; }
        public ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, TResult>> expression) { Core.Select(expression); return new Queryable<TResult>(Core); }
        public ISugarQueryable<T, T2> LeftJoin<T2>(Expression<Func<T, T2, bool>> on) { Core.Join("LEFT JOIN", typeof(T2), on); return new Queryable<T, T2>(Core); }
        public ISugarQueryable<T, T2> InnerJoin<T2>(Expression<Func<T, T2, bool>> on) { Core.Join("INNER JOIN", typeof(T2), on); return new Queryable<T, T2>(Core); }
        public List<T> ToList() { return Core.ToList<T>(); }
        public List<T> ToPageList(int pageIndex, int pageSize, ref int totalCount) { return Core.ToPageList<T>(pageIndex, pageSize, ref totalCount); }
        public T First() { return Core.First<T>(); }
        public bool Any() { return Core.Any(); }
        public TResult Max<TResult>(Expression<Func<T, TResult>> expression) { return Core.Max<TResult>(expression); }
    }

    internal class Queryable<T, T2> : ISugarQueryable<T, T2>
    {
        private readonly QueryCore core;
        internal Queryable(QueryCore core) { this.core = core; }

        public ISugarQueryable<T, T2> Where(Expression<Func<T, T2, bool>> where) { core.Where(where); return this; }
        public ISugarQueryable<T, T2> Where(Expression<Func<T, bool>> where) { core.Where(where); return this; }
        public ISugarQueryable<T, T2> WhereIF(bool isWhere, Expression<Func<T, T2, bool>> where) { if (isWhere) core.Where(where); return this; }
        public ISugarQueryable<T, T2> WhereIF(bool isWhere, Expression<Func<T, bool>> where) { if (isWhere) core.Where(where); return this; }
        public ISugarQueryable<T, T2> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc) { core.OrderBy(expression, type); return this; }
        public ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, TResult>> expression) { core.Select(expression); return new Queryable<TResult>(core); }
        public ISugarQueryable<T, T2, T3> LeftJoin<T3>(Expression<Func<T, T2, T3, bool>> on) { core.Join("LEFT JOIN", typeof(T3), on); return new Queryable<T, T2, T3>(core); }
        public ISugarQueryable<T, T2, T3> InnerJoin<T3>(Expression<Func<T, T2, T3, bool>> on) { core.Join("INNER JOIN", typeof(T3), on); return new Queryable<T, T2, T3>(core); }
    }

    internal class Queryable<T, T2, T3> : ISugarQueryable<T, T2, T3>
    {
        private readonly QueryCore core;
        internal Queryable(QueryCore core) { this.core = core; }

        public ISugarQueryable<T, T2, T3> Where(Expression<Func<T, T2, T3, bool>> where) { core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3> Where(Expression<Func<T, bool>> where) { core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3> WhereIF(bool isWhere, Expression<Func<T, T2, T3, bool>> where) { if (isWhere) core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3> WhereIF(bool isWhere, Expression<Func<T, bool>> where) { if (isWhere) core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc) { core.OrderBy(expression, type); return this; }
        public ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, T3, TResult>> expression) { core.Select(expression); return new Queryable<TResult>(core); }
        public ISugarQueryable<T, T2, T3, T4> LeftJoin<T4>(Expression<Func<T, T2, T3, T4, bool>> on) { core.Join("LEFT JOIN", typeof(T4), on); return new Queryable<T, T2, T3, T4>(core); }
        public ISugarQueryable<T, T2, T3, T4> InnerJoin<T4>(Expression<Func<T, T2, T3, T4, bool>> on) { core.Join("INNER JOIN", typeof(T4), on); return new Queryable<T, T2, T3, T4>(core); }
    }

    internal class Queryable<T, T2, T3, T4> : ISugarQueryable<T, T2, T3, T4>
    {
        private readonly QueryCore core;
        internal Queryable(QueryCore core) { this.core = core; }

        public ISugarQueryable<T, T2, T3, T4> Where(Expression<Func<T, T2, T3, T4, bool>> where) { core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3, T4> Where(Expression<Func<T, bool>> where) { core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3, T4> WhereIF(bool isWhere, Expression<Func<T, T2, T3, T4, bool>> where) { if (isWhere) core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3, T4> WhereIF(bool isWhere, Expression<Func<T, bool>> where) { if (isWhere) core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3, T4> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc) { core.OrderBy(expression, type); return this; }
        public ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, T3, T4, TResult>> expression) { core.Select(expression); return new Queryable<TResult>(core); }
        public ISugarQueryable<T, T2, T3, T4, T5> LeftJoin<T5>(Expression<Func<T, T2, T3, T4, T5, bool>> on) { core.Join("LEFT JOIN", typeof(T5), on); return new Queryable<T, T2, T3, T4, T5>(core); }
        public ISugarQueryable<T, T2, T3, T4, T5> InnerJoin<T5>(Expression<Func<T, T2, T3, T4, T5, bool>> on) { core.Join("INNER JOIN", typeof(T5), on); return new Queryable<T, T2, T3, T4, T5>(core); }
    }

    internal class Queryable<T, T2, T3, T4, T5> : ISugarQueryable<T, T2, T3, T4, T5>
    {
        private readonly QueryCore core;
        internal Queryable(QueryCore core) { this.core = core; }

        public ISugarQueryable<T, T2, T3, T4, T5> Where(Expression<Func<T, T2, T3, T4, T5, bool>> where) { core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3, T4, T5> Where(Expression<Func<T, bool>> where) { core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3, T4, T5> WhereIF(bool isWhere, Expression<Func<T, T2, T3, T4, T5, bool>> where) { if (isWhere) core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3, T4, T5> WhereIF(bool isWhere, Expression<Func<T, bool>> where) { if (isWhere) core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3, T4, T5> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc) { core.OrderBy(expression, type); return this; }
        public ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, T3, T4, T5, TResult>> expression) { core.Select(expression); return new Queryable<TResult>(core); }
        public ISugarQueryable<T, T2, T3, T4, T5, T6> LeftJoin<T6>(Expression<Func<T, T2, T3, T4, T5, T6, bool>> on) { core.Join("LEFT JOIN", typeof(T6), on); return new Queryable<T, T2, T3, T4, T5, T6>(core); }
        public ISugarQueryable<T, T2, T3, T4, T5, T6> InnerJoin<T6>(Expression<Func<T, T2, T3, T4, T5, T6, bool>> on) { core.Join("INNER JOIN", typeof(T6), on); return new Queryable<T, T2, T3, T4, T5, T6>(core); }
    }

    internal class Queryable<T, T2, T3, T4, T5, T6> : ISugarQueryable<T, T2, T3, T4, T5, T6>
    {
        private readonly QueryCore core;
        internal Queryable(QueryCore core) { this.core = core; }

        public ISugarQueryable<T, T2, T3, T4, T5, T6> Where(Expression<Func<T, T2, T3, T4, T5, T6, bool>> where) { core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3, T4, T5, T6> Where(Expression<Func<T, bool>> where) { core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3, T4, T5, T6> WhereIF(bool isWhere, Expression<Func<T, T2, T3, T4, T5, T6, bool>> where) { if (isWhere) core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3, T4, T5, T6> WhereIF(bool isWhere, Expression<Func<T, bool>> where) { if (isWhere) core.Where(where); return this; }
        public ISugarQueryable<T, T2, T3, T4, T5, T6> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc) { core.OrderBy(expression, type); return this; }
        public ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, T3, T4, T5, T6, TResult>> expression) { core.Select(expression); return new Queryable<TResult>(core); }
    }
}
