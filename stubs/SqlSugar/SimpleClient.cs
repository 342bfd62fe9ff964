// Stand-in for the SqlSugar ORM (not served by the package registry): a small working
// replacement written from this project's call sites, handing on to MySqlConnector.
namespace SqlSugar
{
    /// <summary>Repository base of one entity type on a client.</summary>
    public class SimpleClient<T> where T : class, new()
    {
        public SimpleClient(ISqlSugarClient context)
        {
            Context = context;
        }

        public ISqlSugarClient Context { get; set; }
    }
}
