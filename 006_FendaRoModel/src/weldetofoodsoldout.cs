using System;
using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// Sold-out tracking for one dish variant. The four ignored display fields at the top are never
    /// persisted, and deletion is an int flag here rather than a bool.
    /// </summary>
    public class weldetofoodsoldout
    {

        /// <summary>
        /// Display-only dish number; not mapped to a column.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string foodNumber { get; set; }
        /// <summary>
        /// Display-only dish name; not mapped to a column.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string foodName { get; set; }
        /// <summary>
        /// Display-only title for the autoSoldout mode; filled outside this class.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string autoSoldoutTitle { get; set; }
        /// <summary>
        /// Display-only variant name; not mapped to a column.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string specName { get; set; }

        /// <summary>
        /// Desc:自增ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]

        public long id { get; set; }

        /// <summary>
        /// Desc:集团Id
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
		/// Desc:规格ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="foodSpecId",IsNullable = false)]      
      public long foodSpecId{get;set;}

		/// <summary>
		/// Desc:沽清数量
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="soldout",IsNullable = true)]      
      public decimal soldout{get;set;}

		/// <summary>
		/// Desc:销售状态（1沽清中，2已沽清，3售卖中
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="soldoutType",IsNullable = true)]      
      public int soldoutType{get;set;}

		/// <summary>
		/// Desc:自动沽清(0,1,2,3)
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="autoSoldout",IsNullable = true)]      
      public int autoSoldout{get;set;}

		/// <summary>
		/// Desc:沽清时间
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="soldoutTime",IsNullable = true)]      
      public DateTime? soldoutTime{get;set;}

		/// <summary>
		/// Desc:恢复时间
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="recoveryTime",IsNullable = true)]      
      public DateTime? recoveryTime{get;set;}

		/// <summary>
		/// Desc:自动恢复销售量
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="recoveryQty",IsNullable = true)]      
      public decimal recoveryQty{get;set;}

		/// <summary>
		/// Desc:是否删除(0未删除，1已经删除
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="deleted",IsNullable = true)]      
      public int? deleted{get;set;}

		/// <summary>
		/// Desc:同步时间戳
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="modifyTime",IsNullable = true)]      
      public long? modifyTime{get;set;}


    }
}
