// Stand-in for the SqlSugar ORM (not served by the package registry): a small working
// replacement written from this project's call sites, handing on to MySqlConnector.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using MySqlConnector;

namespace SqlSugar
{
    /// <summary>
    /// Only MySql is defined here, while SqlSugar's DbType also lists other databases such as
    /// SqlServer, Sqlite, Oracle and PostgreSQL.
    /// </summary>
    public enum DbType { MySql }

    public enum InitKeyType { Attribute, SystemTable }

    public enum OrderByType { Asc, Desc }

    /// <summary>SQL Server table hints; MariaDB has none, so queryables ignore them.</summary>
    public static class SqlWith
    {
        public const string NoLock = "WITH(NOLOCK)";
    }

    public class ConnectionConfig
    {
        public string ConnectionString { get; set; }
        public DbType DbType { get; set; }
        public bool IsAutoCloseConnection { get; set; }
        public InitKeyType InitKeyType { get; set; }
    }

    /// <summary>A named value for Ado SQL text, e.g. new SugarParameter("@table_name", name).</summary>
    public class SugarParameter
    {
        public SugarParameter(string name, object value) { ParameterName = name; Value = value; }
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class SqlSugarException : Exception
    {
        public SqlSugarException(string message, Exception inner) : base(message, inner) { }
        public string Sql { get; set; }
    }

    /// <summary>Hooks of a client; OnError only observes a failure, which still propagates.</summary>
    public class AopProvider
    {
        /// <summary>
        /// OnError is the only hook in this stub; SqlSugar's Aop also has others such as
        /// OnLogExecuting.
        /// </summary>
        public Action<SqlSugarException> OnError { get; set; }
    }

    public interface ISqlSugarClient
    {
        ConnectionConfig CurrentConnectionConfig { get; }
        AdoProvider Ado { get; }
        AopProvider Aop { get; }
        /// <summary>
        /// This interface carries only the config, Ado, Aop and Updateable; SqlSugar's
        /// ISqlSugarClient also offers Queryable, Insertable, Deleteable and more.
        /// </summary>
        IUpdateable<T> Updateable<T>(T entity) where T : class, new();
    }

    public class SqlSugarClient : ISqlSugarClient
    {
        public SqlSugarClient(ConnectionConfig config)
        {
            CurrentConnectionConfig = config;
            Aop = new AopProvider();
            Ado = new AdoProvider(this);
        }

        public ConnectionConfig CurrentConnectionConfig { get; }
        public AdoProvider Ado { get; }
        public AopProvider Aop { get; }

        /// <summary>Writes every column of the entity; Where chooses the rows (by default its primary key).</summary>
        public IUpdateable<T> Updateable<T>(T entity) where T : class, new()
        {
            return new Updateable<T>(Ado, entity);
        }
    }

    public interface IUpdateable<T> where T : class, new()
    {
        IUpdateable<T> Where(Expression<Func<T, bool>> where);
        int ExecuteCommand();
    }

    public interface IDeleteable<T> where T : class, new()
    {
        IDeleteable<T> Where(Expression<Func<T, bool>> where);
        int ExecuteCommand();
    }

    internal class Updateable<T> : IUpdateable<T> where T : class, new()
    {
        private readonly AdoProvider ado;
        private readonly T entity;
        private Expression<Func<T, bool>> where;

        public Updateable(AdoProvider ado, T entity) { this.ado = ado; this.entity = entity; }

        public IUpdateable<T> Where(Expression<Func<T, bool>> where) { this.where = where; return this; }

        public int ExecuteCommand()
        {
            if (where == null) return Crud.UpdateByKey(ado, entity);
            var info = EntityInfo.Of(typeof(T));
            var tr = new SqlTranslator();
            var set = info.Columns.Where(c => !c.IsKey && !c.IsIdentity)
                .Select(c => $"{Sql.Quote(c.Name)} = {tr.Param(c.Get(entity))}").ToList();
            string sql = $"UPDATE {Sql.Quote(info.Table)} SET {string.Join(", ", set)} WHERE {tr.Where(where)}";
            return ado.Execute(sql, tr.Pars);
        }
    }

    internal class Deleteable<T> : IDeleteable<T> where T : class, new()
    {
        private readonly AdoProvider ado;
        private readonly List<LambdaExpression> wheres = new List<LambdaExpression>();

        public Deleteable(AdoProvider ado) { this.ado = ado; }

        public IDeleteable<T> Where(Expression<Func<T, bool>> where) { wheres.Add(where); return this; }

        public int ExecuteCommand()
        {
            var tr = new SqlTranslator();
            string cond = wheres.Count == 0 ? "1=1" : string.Join(" AND ", wheres.Select(w => tr.Where(w)));
            return ado.Execute($"DELETE FROM {Sql.Quote(EntityInfo.Of(typeof(T)).Table)} WHERE {cond}", tr.Pars);
        }
    }

    /// <summary>Plain SQL on the client's connection: opened per command, or held while a transaction runs.</summary>
    public class AdoProvider
    {
        private readonly SqlSugarClient client;
        private MySqlConnection connection;
        private MySqlTransaction transaction;

        public AdoProvider(SqlSugarClient client) { this.client = client; }

        /// <summary>Runs fn on an open connection; every failure goes to Aop.OnError and on to the caller.</summary>
        internal TResult Run<TResult>(string sql, IEnumerable<MySqlParameter> pars, Func<MySqlCommand, TResult> fn)
        {
            // Outside a transaction, each command opens and disposes its own connection, and
            // IsAutoCloseConnection is never read here. In SqlSugar, setting it to false keeps the
            // connection open between commands.
            var conn = connection ?? new MySqlConnection(client.CurrentConnectionConfig.ConnectionString);
            try
            {
                if (conn.State != ConnectionState.Open) conn.Open();
                using (var cmd = new MySqlCommand(sql, conn, transaction))
                {
                    if (pars != null) foreach (var p in pars) cmd.Parameters.Add(p);
                    return fn(cmd);
                }
            }
            catch (Exception ex)
            {
                var error = new SqlSugarException(ex.Message, ex) { Sql = sql };
                client.Aop.OnError?.Invoke(error);
                throw error;
            }
            finally
            {
                if (connection == null) conn.Dispose();
            }
        }

        internal int Execute(string sql, IEnumerable<MySqlParameter> pars)
        {
            return Run(sql, pars, cmd => cmd.ExecuteNonQuery());
        }

        public int ExecuteCommand(string sql)
        {
            return Execute(sql, null);
        }

        public DataTable GetDataTable(string sql)
        {
            return GetDataTable(sql, null);
        }

        public DataTable GetDataTable(string sql, List<SugarParameter> pars)
        {
            var mysqlPars = pars?.Select(p => new MySqlParameter(p.ParameterName, p.Value ?? DBNull.Value));
            return Run(sql, mysqlPars, cmd =>
            {
                var table = new DataTable();
                using (var reader = cmd.ExecuteReader()) table.Load(reader);
                return table;
            });
        }

        /// <summary>Opens the connection that every command of this client uses until CommitTran or RollbackTran.</summary>
        public void BeginTran()
        {
            if (transaction != null) return;
            var conn = new MySqlConnection(client.CurrentConnectionConfig.ConnectionString);
            try
            {
                conn.Open();
                transaction = conn.BeginTransaction();
                connection = conn;
            }
            catch (Exception ex)
            {
                conn.Dispose();
                var error = new SqlSugarException(ex.Message, ex) { Sql = "BEGIN" };
                client.Aop.OnError?.Invoke(error);
                throw error;
            }
        }

        public void CommitTran()
        {
            EndTran(true);
        }

        public void RollbackTran()
        {
            EndTran(false);
        }

        private void EndTran(bool commit)
        {
            if (transaction == null) return;
            try
            {
                if (commit) transaction.Commit(); else transaction.Rollback();
            }
            finally
            {
                connection.Dispose();
                connection = null;
                transaction = null;
            }
        }
    }
}
