// Stand-in for the SqlSugar ORM (not served by the package registry): a small working
// replacement written from this project's call sites, handing on to MySqlConnector.
using System;
using System.Data;
using MySqlConnector;

namespace SqlSugar
{
    public enum DbType { MySql }

    public enum InitKeyType { Attribute, SystemTable }

    public class ConnectionConfig
    {
        public string ConnectionString { get; set; }
        public DbType DbType { get; set; }
        public bool IsAutoCloseConnection { get; set; }
        public InitKeyType InitKeyType { get; set; }
    }

    public class SqlSugarException : Exception
    {
        public SqlSugarException(string message, Exception inner) : base(message, inner) { }
        public string Sql { get; set; }
    }

    /// <summary>Hooks of a client; OnError only observes a failure, which still propagates.</summary>
    public class AopProvider
    {
        public Action<SqlSugarException> OnError { get; set; }
    }

    public interface ISqlSugarClient
    {
        ConnectionConfig CurrentConnectionConfig { get; }
        AdoProvider Ado { get; }
        AopProvider Aop { get; }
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
    }

    /// <summary>Plain SQL on the client's connection: opened per command, or held while a transaction runs.</summary>
    public class AdoProvider
    {
        private readonly SqlSugarClient client;
        private MySqlConnection connection;
        private MySqlTransaction transaction;

        public AdoProvider(SqlSugarClient client) { this.client = client; }

        /// <summary>Runs fn on an open connection; every failure goes to Aop.OnError and on to the caller.</summary>
        internal TResult Run<TResult>(string sql, Func<MySqlCommand, TResult> fn)
        {
            var conn = connection ?? new MySqlConnection(client.CurrentConnectionConfig.ConnectionString);
            try
            {
                if (conn.State != ConnectionState.Open) conn.Open();
                using (var cmd = new MySqlCommand(sql, conn, transaction))
                {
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

        public int ExecuteCommand(string sql)
        {
            return Run(sql, cmd => cmd.ExecuteNonQuery());
        }
    }
}
