using SqlSugar;

namespace FendaRo.Model
{
    //组织机构(总店、门店或用户与组织机构的关系)
    public class weldetostoreorganization
    {
        /// <summary>
        /// id号
        /// </summary>        
        [SugarColumn(ColumnDescription = "id号", IsPrimaryKey = true)]
        public long id { get; set; }

        /// <summary>
        /// 组织机构Id
        /// </summary>        
        [SugarColumn(ColumnDescription = "组织机构Id", IsNullable = true)]
        public int? organizationId { get; set; }

        /// <summary>
        /// 总店Id
        /// </summary>        
        [SugarColumn(ColumnDescription = "总店Id", IsNullable = true)]
        public int? corpId { get; set; }

        /// <summary>
        /// 门店Id
        /// </summary>        
        [SugarColumn(ColumnDescription = "门店Id", IsNullable = true)]
        public int? storeId { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>        
        [SugarColumn(ColumnDescription = "是否删除")]
        public bool isDelete { get; set; }

        /// <summary>
        /// 修改时间戳
        /// </summary>        
        [SugarColumn(ColumnDescription = "修改时间戳", IsNullable = true)]
        public long modifyTime { get; set; }

        /// <summary>
        /// 组织机构类型
        /// </summary>        
        [SugarColumn(ColumnDescription = "组织机构类型")]
        public int orgType { get; set; }

    }
}
