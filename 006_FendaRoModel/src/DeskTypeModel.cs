using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// Area or table entry; categoryId only names the parent dining area when the entry is a table.
    /// </summary>
    public class DeskTypeModel
    {
        /// <summary>
        /// 餐区桌台ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 数据字典类型（1.餐位区划;2.餐区桌台;3.菜品类目）
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// 如果是餐区桌台，则是餐区id
        /// </summary>
        public long categoryId { get; set; }
        /// <summary>
        /// 名字
        /// </summary>
        public string name { get; set; }
    }
}
