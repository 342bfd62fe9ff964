/*
 * Maps a link row between a food and a feed (feedId), holding whether the link is a default and
 * the selection limits that go with it. No SugarTable attribute is present, so SqlSugar uses the
 * class name as the table name. The IsIgnore properties carry the feed's name, price and selection
 * state for display; they are filled outside SqlSugar and never stored.
 */
using System;

using SqlSugar;

namespace FendaRo.Model
{
    public class weldetofooddetailfeed
    {
           [SugarColumn(ColumnName="id",IsPrimaryKey=true)]
           public long id {get;set;}

           [SugarColumn(ColumnName="corpId",IsNullable=false)]
           public int corpId {get;set;}

           [SugarColumn(ColumnName="storeId",IsNullable=false)]
           public int storeId {get;set;}

           /// <summary>
           /// foodId and feedId are both required and together say which feed is linked to which
           /// food; the id column is separate from that pair.
           /// </summary>
           [SugarColumn(ColumnName="foodId",IsNullable=false)]
           public long foodId {get;set;}

           [SugarColumn(ColumnName="isDefault",IsNullable=true)]
           public bool? isDefault {get;set;}

           [SugarColumn(ColumnName="feedId",IsNullable=false)]
           public long feedId {get;set;}

           /// <summary>
           /// The attribute declares the column NOT NULL while the property is DateTime?, so for an
           /// insert to succeed a value has to be set first.
           /// </summary>
           [SugarColumn(ColumnName="createTime",IsNullable=false)]
           public DateTime? createTime {get;set;}

           [SugarColumn(ColumnName="updateTime",IsNullable=true)]
           public DateTime? updateTime {get;set;}

           /// <summary>
           /// Desc:1数量不限，2必选数量，3必选范围
           /// </summary>          
           [SugarColumn(ColumnName="selectType",IsNullable=true)]
           public int? selectType {get;set;}

           /// <summary>
           /// Desc:必选数量
           /// </summary>          
           [SugarColumn(ColumnName="minQuantity",IsNullable=true)]
           public int? minQuantity {get;set;}

           /// <summary>
           /// Desc:最多可选数量
           /// </summary>          
           [SugarColumn(ColumnName="maxQuantity",IsNullable=true)]
           public int? maxQuantity {get;set;}

           /// <summary>
           /// Initialized to false so that a newly built link inserts false rather than NULL, even
           /// though the property type allows null.
           /// </summary>
           [SugarColumn(ColumnName="isDelete",IsNullable=false)]
           public bool? isDelete {get;set;} =false;

           [SugarColumn(ColumnName="modifyTime",IsNullable=true)]
           public long? modifyTime {get;set;}

           /// <summary>
           /// Desc:菜品本规格下的规格
           /// </summary>
           [SugarColumn(IsIgnore = true)]
           public long detailId { get; set; }
           /// <summary>
           /// Desc:做法名称
           /// </summary>
           [SugarColumn(IsIgnore = true)]
           public string feedName { get; set; }
        /// <summary>
        /// Desc:单价
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal feedPrice { get; set; }
        /// <summary>
        /// Desc:是否已经被选择过
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool isSelected { get; set; }
        /// <summary>
        /// Desc:前端删除节点使用
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string deleteFeed { get; set; }
    }
}
