using System;
using SqlSugar;

namespace FendaRo.Model
{
	/// <summary>
	/// A text tag for dishes, scoped to one corp and store. A null isDelete is read differently
	/// from false only by code that compares it explicitly.
	/// </summary>
	public class weldetofoodtag
	{
           
		/// <summary>
		/// Desc:自增ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="id",IsPrimaryKey=true)]      
      public long id{get;set;}
      /// <summary>
      /// Desc:菜品标签类型
      /// Default:
      /// Nullable:True
      /// </summary>           
      [SugarColumn(ColumnName = "type", IsNullable = true)]      
      public int? type{get;set;}           
      /// <summary>
      /// Desc:标签内容
      /// Default:
      /// Nullable:False
      /// </summary>           
      [SugarColumn(ColumnName ="content")]          
      public string content{get;set;}           
      /// <summary>
      /// Desc:修改时间（时间戳）
      /// Default:
      /// Nullable:True
      /// </summary>           
      [SugarColumn(ColumnDescription="modifyTime",IsNullable = true)]          
      public long? modifyTime{get;set;}

        /// <summary>
        /// Desc:集团id
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "corpId")]
        public int corpId { get; set; }
        /// <summary>
        /// Desc:门店id
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "storeId")]
        public int storeId { get; set; }
        /// <summary>
        /// Desc:是否删除 0.否，1.是
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "isDelete")]
        public bool? isDelete { get; set; }
    }
}
