namespace FendaRo.Model
{
    /// <summary>
    /// Id, number and name of one database entry.
    /// </summary>
    public class DatabaseModel
    {
        /// <summary>
        /// 数据库ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 数据库编号
        /// </summary>
        public string number { get; set; }
        /// <summary>
        /// 数据库名字
        /// </summary>
        public string name { get; set; }
    }
}
