using System;
using SqlSugar;
using System.Collections.Generic;

namespace FendaRo.Model
{
    /// <summary>
    /// A priced variant of a dish. Prices are stored with two decimal places, and the grade price
    /// list is kept in memory only.
    /// </summary>
    public class weldetofoodspec
    {
        /// <summary>
        /// The constructor makes an empty list so callers can add grade prices without a null
        /// check.
        /// </summary>
        public weldetofoodspec()
        {
            // An empty list here, rather than null, means a variant with no grade prices can be
            // looped over safely.
            this.gradePriceList = new List<weldetofoodgradeprice>();
        }

        /// <summary>
        /// This is a public field, not a property, so SqlSugar does not map it to a column; the
        /// grade prices must be saved separately.
        /// </summary>
        public List<weldetofoodgradeprice> gradePriceList;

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
		[SugarColumn(ColumnName="storeId",IsNullable = false)]      
      	public int storeId{get;set;}

        /// <summary>
		/// Desc:商品ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="foodId",IsNullable = false)]      
      public long foodId{get;set;}

		/// <summary>
		/// Desc:编码
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="code",IsNullable = true)]      
      public string code{get;set;}

		/// <summary>
		/// Desc:规格名称
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="specName",IsNullable = false)]      
      public string specName{get;set;}

        /// <summary>
        /// Desc:是否上线（true上线，false下线
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "onLine", IsNullable = true)]
        public bool onLine { get; set; }

        /// <summary>
        /// Desc:是否共享
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "isShare", IsNullable = true)]
        public bool isShare { get; set; }

        /// <summary>
        /// Desc:是否属于已删除的数据0【正常】，1【已删除】
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "isDelete", IsNullable = false)]
        public bool isDelete { get; set; }

        /// <summary>
        /// Desc:称重
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "weighType", IsNullable = false)]
        public int? weighType { get; set; }

        /// <summary>
        /// Desc:零售价
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnDescription = "零售价", DecimalDigits = 2, IsNullable = true)]
        public decimal posPrice { get; set; }

        /// <summary>
        /// Desc:会员价
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnDescription = "会员价", DecimalDigits = 2, IsNullable = true)]
        public decimal vipPrice { get; set; }

        /// <summary>
        /// Desc:成本价
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnDescription = "成本价", DecimalDigits = 2, IsNullable = true)]
        public decimal purPrice { get; set; }

        /// <summary>
        /// Desc:配送价
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnDescription = "配送价", DecimalDigits = 2, IsNullable = true)]
        public decimal rmoPrice { get; set; }


        /// <summary>
        /// Desc:修改日期
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "modifyTime", IsNullable = true)]
        public long modifyTime { get; set; }
    }
}
