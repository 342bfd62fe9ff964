/*
 * Generic SqlSugar repository for T that, when no client is passed, creates an auto-closing MySQL
 * client from the shared connection string, with keys read from entity attributes.
 */
using SqlSugar;
using System;

namespace FendaRo.Repository
{
    public class MysqlRepository<T> : SimpleClient<T> where T : class, new()
    {
        public MysqlRepository(ISqlSugarClient context = null) : base(context)
        {
            if (context == null)
            {
                Context = new SqlSugar.SqlSugarClient(new ConnectionConfig()
                {
                    DbType = DbType.MySql,
                    InitKeyType = InitKeyType.Attribute,
                    IsAutoCloseConnection = true,
                    ConnectionString = MySqlHelper.GetMysqlString()
                });
                // The handler leaves reported errors unused.
                Context.Aop.OnError = (ex) =>
                {
                };
                
            }
        }

    }
}
