/*
 * Maps a store's menu item row in the weldetofood table. The stored columns place the item within
 * a brand and store (corpId, storeId) and give its grouping (foodTypeId, foodSpecId, departId),
 * its selling switches, its points settings and its stock. Most columns declared nullable use
 * nullable types or strings; minDiscount and organizationId are plain value types with a 0
 * default. The IsIgnore members at the end carry spec, sold-out, price and category values that
 * this table does not hold, so they stay at their defaults after a load unless code fills them in.
 */
using SqlSugar;



namespace FendaRo.Model
{
    /// <summary>
    /// 门店菜品
    /// </summary>
    [SqlSugar.SugarTable("weldetofood")]
    public class weldetofood
    {
        /// <summary>
        /// Primary key without IsIdentity, so the caller must supply a unique id before inserting.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public long id { get; set; }

        [SugarColumn(ColumnName = "corpId", IsNullable = false)]
        public int corpId { get; set; }

        [SugarColumn(ColumnName = "storeId", IsNullable = false)]
        public int storeId { get; set; }

        [SugarColumn(ColumnName = "foodTypeId", IsNullable = false)]
        public long foodTypeId { get; set; }

        /// <summary>
        /// Stored spec id. Compare foodSpecIds below, which has a near-identical name but is never
        /// stored.
        /// </summary>
        [SugarColumn(ColumnName = "foodSpecId")]
        public long foodSpecId { get; set; }

        [SugarColumn(ColumnName = "type", IsNullable = false)]
        public int type { get; set; }

        [SugarColumn(ColumnName = "number", IsNullable = false)]
        public string number { get; set; }

        [SugarColumn(ColumnName = "name", IsNullable = false)]
        public string name { get; set; }

        [SugarColumn(ColumnName = "byName", IsNullable = false)]
        public string byName { get; set; }

        [SugarColumn(ColumnName = "businessType", IsNullable = true)]
        public string businessType { get; set; }

        /// <summary>
        /// Kept as a string rather than a number or flag; this class sets no allowed values.
        /// </summary>
        [SugarColumn(ColumnName = "sellStatus", IsNullable = false)]
        public string  sellStatus { get; set; }

        [SugarColumn(ColumnName = "specFlag", IsNullable = false)]
        public bool specFlag { get; set; }

        [SugarColumn(ColumnName = "isDelete", IsNullable = false)]
        public bool isDelete { get; set; }

        [SugarColumn(ColumnName = "isHeft", IsNullable = true)]
        public bool? isHeft { get; set; }

        [SugarColumn(ColumnName = "helpCode", IsNullable = true)]
        public string helpCode { get; set; }

        /// <summary>
        /// The column name is PinYin while the property is pinYin; ColumnName keeps the mapping
        /// exact despite the different case.
        /// </summary>
        [SugarColumn(ColumnName = "PinYin", IsNullable = true)]
        public string pinYin { get; set; }

        [SugarColumn(ColumnName = "warrantyValue", IsNullable = true)]
        public int? warrantyValue { get; set; }

        [SugarColumn(ColumnName = "warrantyType", IsNullable = true)]
        public int? warrantyType { get; set; }

        [SugarColumn(ColumnName = "isPrint", IsNullable = true)]
        public bool? isPrint { get; set; }

        [SugarColumn(ColumnName = "isChangePrice", IsNullable = true)]
        public bool? isChangePrice { get; set; }

        [SugarColumn(ColumnName = "isDiscount", IsNullable = true)]
        public bool? isDiscount { get; set; }

        /// <summary>
        /// Allows NULL in the column, but the property is a plain decimal starting at 0, so a new
        /// object writes 0 rather than NULL.
        /// </summary>
        [SugarColumn(ColumnName = "minDiscount", IsNullable = true)]
        public decimal minDiscount { get; set; } = 0M;

        [SugarColumn(ColumnName = "upSell", IsNullable = true)]
        public int? upSell { get; set; }

        [SugarColumn(ColumnName = "addSell", IsNullable = true)]
        public int? addSell { get; set; }

        [SugarColumn(ColumnName = "image", IsNullable = true)]
        public string image { get; set; }

        [SugarColumn(ColumnName = "departId", IsNullable = true)]
        public long? departId { get; set; }

        [SugarColumn(ColumnName = "remark", IsNullable = true)]
        public string remark { get; set; }

        /// <summary>
        /// Nullable long change time, the same type as modifyTime on weldetofoodcategory.
        /// </summary>
        [SugarColumn(ColumnName = "modifyTime", IsNullable = true)]
        public long? modifyTime { get; set; }

        [SugarColumn(ColumnName = "sort", IsNullable = true)]
        public int? sort { get; set; }


        /// <summary>
        /// 积分类型（1：固定积分，2：销售额百分比）
        /// </summary>
        [SugarColumn(ColumnDescription = "积分类型（1：固定积分，2：销售额百分比）", IsNullable = true)]
        public int? pointType { get; set; }

        /// <summary>
        /// 积分值（-1表示不参与）
        /// </summary>
        [SugarColumn(ColumnDescription = "积分值（-1表示不参与）", IsNullable = true)]
        public decimal? pointValue { get; set; }

        /// <summary>
        /// 库存数量
        /// </summary>
        [SqlSugar.SugarColumn(ColumnDescription = "库存数量", IsNullable = true)]
        public decimal? quantity { get; set; }

        /// <summary>
        /// 组织机构Id
        /// </summary>
        [SqlSugar.SugarColumn(ColumnDescription = "组织机构Id", IsNullable = true)]
        public int organizationId { get; set; } = 0;

        /// <summary>
        /// Not mapped. It is a separate in-memory value from the stored foodSpecId above and is 0
        /// until set.
        /// </summary>
        [SqlSugar.SugarColumn(IsIgnore = true)]
        public long foodSpecIds { get; set; }

        [SqlSugar.SugarColumn(IsIgnore = true)]
        public string foodSpecName { get; set; }

        /// <summary>
        /// Not mapped. It starts false, so an item counts as not sold out unless code marks it.
        /// </summary>
        [SqlSugar.SugarColumn(IsIgnore = true)]
        public bool IsSoldout { get; set; } = false;

        /// <summary>
        /// Not mapped. Here it is a string, while the code property on weldetoexchange is an int.
        /// </summary>
        [SqlSugar.SugarColumn(IsIgnore = true)]
        public string code { get; set; } 

        /// <summary>
        /// The four price properties from here down are not mapped, so none is loaded from this
        /// table; each stays 0 until assigned.
        /// </summary>
        [SqlSugar.SugarColumn(IsIgnore = true)]
        public decimal posPrice { get; set; }

        [SqlSugar.SugarColumn(IsIgnore = true)]
        public decimal vipPrice { get; set; }

        [SqlSugar.SugarColumn(IsIgnore = true)]
        public decimal purPrice { get; set; }

        [SqlSugar.SugarColumn(IsIgnore = true)]
        public decimal rmoPrice { get; set; }

        /// <summary>
        /// Not mapped; the category name is not in this table, so it is null after a load unless
        /// set.
        /// </summary>
        [SqlSugar.SugarColumn(IsIgnore = true)]
        public string categoryName { get; set; }
    }
}
