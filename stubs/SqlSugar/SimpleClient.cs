// Stand-in for the SqlSugar ORM (not served by the package registry): a small working
// replacement written from this project's call sites, handing on to MySqlConnector.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace SqlSugar
{
    /// <summary>Repository base of one entity type on a client. Insert/Update/Delete return true when
    /// at least one row was affected; lookups return null when no row matches.</summary>
    public class SimpleClient<T> where T : class, new()
    {
        public SimpleClient(ISqlSugarClient context)
        {
            Context = context;
        }

        public ISqlSugarClient Context { get; set; }

        private AdoProvider Ado => Context.Ado;

        /// <summary>A client of another entity on the same Context, so it takes part in its transaction.</summary>
        public SimpleClient<X> Change<X>() where X : class, new()
        {
            return new SimpleClient<X>(Context);
        }

        public ISugarQueryable<T> AsQueryable()
        {
            return new Queryable<T>(new QueryCore(Ado, typeof(T)));
        }

        public IDeleteable<T> AsDeleteable()
        {
            return new Deleteable<T>(Ado);
        }

        /// <summary>it => it.key == id, on the first primary key column (for the composite batchId + id key
        /// of weldetoprinttaskdetail that is id, declared first).</summary>
        private static Expression<Func<T, bool>> ById(object id)
        {
            var key = EntityInfo.Of(typeof(T)).RequireKeys()[0].Prop;
            var it = Expression.Parameter(typeof(T), "it");
            var value = Expression.Constant(Sql.Convert(id, key.PropertyType), key.PropertyType);
            return Expression.Lambda<Func<T, bool>>(Expression.Equal(Expression.Property(it, key), value), it);
        }

        public T GetById(object id)
        {
            return AsQueryable().Where(ById(id)).First();
        }

        public List<T> GetList()
        {
            return AsQueryable().ToList();
        }

        public List<T> GetList(Expression<Func<T, bool>> whereExpression)
        {
            return AsQueryable().Where(whereExpression).ToList();
        }

        public T GetSingle(Expression<Func<T, bool>> whereExpression)
        {
            return AsQueryable().Where(whereExpression).First();
        }

        public T GetFirst(Expression<Func<T, bool>> whereExpression)
        {
            return AsQueryable().Where(whereExpression).First();
        }

        public bool IsAny(Expression<Func<T, bool>> whereExpression)
        {
            return AsQueryable().Where(whereExpression).Any();
        }

        public int Count(Expression<Func<T, bool>> whereExpression)
        {
            var tr = new SqlTranslator();
            string sql = $"SELECT COUNT(*) FROM {Sql.Quote(EntityInfo.Of(typeof(T)).Table)} WHERE {tr.Where(whereExpression)}";
            return Convert.ToInt32(Ado.Run(sql, tr.Pars, cmd => cmd.ExecuteScalar()));
        }

        public bool Insert(T insertObj)
        {
            return Crud.Insert(Ado, new[] { insertObj }, out _) > 0;
        }

        public virtual bool InsertRange(List<T> insertObjs)
        {
            return Crud.Insert(Ado, insertObjs, out _) > 0;
        }

        /// <summary>Inserts without the identity column and returns the id the database gave it.</summary>
        public virtual long InsertReturnBigIdentity(T insertObj)
        {
            Crud.Insert(Ado, new[] { insertObj }, out long id);
            return id;
        }

        public bool InsertOrUpdate(T data)
        {
            return Crud.InsertOrUpdate(Ado, data) > 0;
        }

        public bool InsertOrUpdate(List<T> datas)
        {
            return datas.Sum(d => Crud.InsertOrUpdate(Ado, d)) > 0;
        }

        public async Task<bool> InsertOrUpdateAsync(T data)
        {
            return InsertOrUpdate(data);
        }

        /// <summary>Writes every column to the row with the entity's primary key.</summary>
        public bool Update(T updateObj)
        {
            return Crud.UpdateByKey(Ado, updateObj) > 0;
        }

        /// <summary>UPDATE ... SET only the members listed in columns (a => new T { x = ..., y = a.y + 1 }) WHERE whereExpression.</summary>
        public bool Update(Expression<Func<T, T>> columns, Expression<Func<T, bool>> whereExpression)
        {
            var init = columns.Body as MemberInitExpression ?? throw new NotSupportedException("Update columns must be a => new T { ... }");
            var tr = new SqlTranslator();
            tr.Bind(columns, i => null);
            var set = init.Bindings.Cast<MemberAssignment>().Select(b => $"{Sql.Quote(Sql.ColumnOf(b.Member))} = {tr.Sql(b.Expression)}").ToList();
            string sql = $"UPDATE {Sql.Quote(EntityInfo.Of(typeof(T)).Table)} SET {string.Join(", ", set)} WHERE {tr.Where(whereExpression)}";
            return Ado.Execute(sql, tr.Pars) > 0;
        }

        public bool UpdateRange(List<T> updateObjs)
        {
            return updateObjs.Sum(e => Crud.UpdateByKey(Ado, e)) > 0;
        }

        public async Task<bool> UpdateAsync(T updateObj)
        {
            return Update(updateObj);
        }

        public async Task<bool> UpdateAsync(Expression<Func<T, T>> columns, Expression<Func<T, bool>> whereExpression)
        {
            return Update(columns, whereExpression);
        }

        public async Task<bool> UpdateRangeAsync(List<T> updateObjs)
        {
            return UpdateRange(updateObjs);
        }

        public bool Delete(Expression<Func<T, bool>> whereExpression)
        {
            return AsDeleteable().Where(whereExpression).ExecuteCommand() > 0;
        }

        public bool Delete(T deleteObj)
        {
            return Crud.DeleteByKey(Ado, deleteObj) > 0;
        }

        public bool Delete(List<T> deleteObjs)
        {
            return deleteObjs.Sum(e => Crud.DeleteByKey(Ado, e)) > 0;
        }

        public bool DeleteById(object id)
        {
            return Delete(ById(id));
        }
    }
}
