/*
 * SqlSugar repository for T that can also run raw SQL on a separate client built from the shared
 * connection string.
 */
using SqlSugar;

namespace FendaRo.Repository
{
    public class Repository<T> : SimpleClient<T> where T : class, new()
    {
        public Repository(ISqlSugarClient context = null) : base(context)
        {
            // A passed client is used as is and gets no error hook.
            if (context == null)
            {
                Context = new SqlSugar.SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = MySqlHelper.GetMysqlString(),
                    DbType = DbType.MySql,
                    IsAutoCloseConnection = true,
                });
                Context.Aop.OnError = (ex) =>
                {
                };
            }
        }

        /// <summary>
        /// Each call builds a new client apart from Context, so its commands run outside any
        /// transaction opened on Context.
        /// </summary>
        public SqlSugarClient GetInstance() {
            SqlSugarClient client = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = MySqlHelper.GetMysqlString(),
                DbType = DbType.MySql,
                IsAutoCloseConnection = true,
            });
            return client;
        }

        /// <summary>
        /// Any failure, including a bad command or connection, is passed on to the caller, so callers
        /// can tell whether it ran.
        /// </summary>
        public void ExecuteCommand(string msql)
        {
            // The catch only rethrows, so exceptions reach the caller unchanged, and the
            // affected-row count is discarded.
            try 
            {
                var client = GetInstance();
                client.Ado.ExecuteCommand(msql);
            } catch { throw; }
        }
    }
}
