using System;
using SqlSugar;

namespace FendaRo.Model
{
	/// <summary>
	/// One line of a combo set, linked to its parent by packId. The first four properties are
	/// ignored by SqlSugar, so they never reach the table and must be filled by the caller for
	/// display or editing.
	/// </summary>
	public class weldetofoodpackdetail
	{
       


		/// <summary>
		/// Desc:自增ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		      	 [SugarColumn(IsIgnore =true)]            
      public long detailId{get;set;}

        /// <summary>
        /// Display-only name of the dish; not read from or written to the database.
        /// </summary>
        [SugarColumn(IsIgnore = true)]      
        public string foodName { get; set; }

        /// <summary>
        /// Display-only name of the dish variant; not persisted.
        /// </summary>
        [SugarColumn(IsIgnore = true)]      
        public string specName { get; set; }

        /// <summary>
        /// Carries an edit marker between layers only; SqlSugar skips it on insert, update and
        /// query.
        /// </summary>
        [SugarColumn(IsIgnore = true)]      
        public string operate { get; set; }



        /// <summary>
		/// Desc:自增ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		      	 [SugarColumn(ColumnName="id",IsPrimaryKey=true)]            
      public long id{get;set;}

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
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="foodId")]      
      public long foodId{get;set;}

		/// <summary>
		/// Desc:规格ID 
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="foodSpecId")]      
      public long foodSpecId{get;set;}

		/// <summary>
		/// Desc:组合id
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="packId")]      
		public long packId{get;set;}

        /// <summary>
        /// Desc:数量
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "quantity")]
        public decimal quantity { get; set; }



        /// <summary>
        /// Desc:组合套餐价格(忽略 套餐加价)
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "setPrice", IsNullable = true)]
        public decimal? setPrice { get; set; }

        /// <summary>
        /// Desc:组合加价
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "addPrice", IsNullable = true)]
        public decimal? addPrice { get; set; }

        /// <summary>
        /// Desc:组合减价
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "cutPrice", IsNullable = true)]
        public decimal? cutPrice { get; set; }


        /// <summary>
        /// Desc:是否属于已删除的数据0【正常】，1【已删除】
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "isDelete", IsNullable = true)]
        public bool? isDelete { get; set; }

        /// <summary>
        /// Desc:排序
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "sort", IsNullable = true)]
        public int? sort { get; set; }

		/// <summary>
		/// Desc:修改日期
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="modifyTime",IsNullable = true)]      
      public long? modifyTime{get;set;}


    }
}
