namespace FendaRo.Model
{
    /// <summary>
    /// Dictionary entry whose type is 0 unknown, 1 dining area table or 2 dish type.
    /// </summary>
    public class DataTypeModel
    {
        /// <summary>
        /// 数据字典ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 数据字典类型（0.未知;1.餐区桌台;2.菜品类型）
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// 名字
        /// </summary>
        public string name { get; set; }
    }
}
