using SqlSugar;
using System;
using System.Collections.Generic;

namespace FendaRo.Model
{
    /// <summary>
    /// A combo group belonging to one dish (foodId). selectType and plateType decide how its items
    /// are chosen, and quantityStar to quantityEnd bound how many may be picked.
    /// </summary>
    public class weldetofoodpack
    {
        /// <summary>
        /// Desc:自增ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public long id { get; set; }
        /// <summary>
        /// Desc:集团ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "corpId", IsNullable = false)]
        public int corpId { get; set; }

        /// <summary>
        /// Desc:门店ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "storeId", IsNullable = false)]
        public int storeId { get; set; }

        /// <summary>
        /// Desc:商品ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "foodId", IsNullable = false)]
        public long foodId { get; set; }


        /// <summary>
        /// Desc:名称
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "name", IsNullable = true)]
        public string name { get; set; }

        /// <summary>
        /// Desc:组合类型 0【固定组合】，1【自选组合】
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "selectType")]
        public int selectType { get; set; }

        /// <summary>
        /// Desc:选择分类 0【单品名】，1【主类别】，2【单品类】，3【明细项】
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "plateType", IsNullable = true)]
        public int? plateType { get; set; }

        /// <summary>
        /// Desc:数量下线
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "quantityStar")]
        public int quantityStar { get; set; }

        /// <summary>
        /// Desc:数量上限
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "quantityEnd")]
        public int quantityEnd { get; set; }

        /// <summary>
        /// Desc:允许重复点菜 true【允许】，false【不允许】
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "isSelectSame")]
        public bool isSelectSame { get; set; }


        /// <summary>
        /// Desc:是否属于已删除的数据0【正常】，1【被删除】
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "isDelete")]
        public bool isDelete { get; set; }

        /// <summary>
        /// Desc:排序（零表示自动）
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "sort")]
        public int sort { get; set; }

        /// <summary>
        /// Desc:同步时间戳
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "modifyTime")]
        public long modifyTime { get; set; }

        /// <summary>
        /// Child rows are not loaded by SqlSugar because the property is ignored; it stays null
        /// until a caller fills it, so code reading it must allow for null.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public List<weldetofoodpackdetail> packdetails { get; set; }
    }
}
