/*
 * Maps a link row between a food and a side dish (taskId), with a default flag and the selection
 * limits for picking it; its shape mirrors weldetofooddetailfeed. Without a SugarTable attribute,
 * SqlSugar takes the class name as the table name. The IsIgnore properties hold name, price and
 * selection state for the front end, and the table never reads them or writes them.
 */
using System;

using SqlSugar;

namespace FendaRo.Model
{
    public class weldetofooddetailtask
    {
           [SugarColumn(ColumnName="id",IsPrimaryKey=true)]
           public long id {get;set;}

           [SugarColumn(ColumnName="corpId",IsNullable=false)]
           public int corpId {get;set;}

           [SugarColumn(ColumnName="storeId",IsNullable=false)]
           public int storeId {get;set;}

           [SugarColumn(ColumnName="foodId",IsNullable=false)]
           public long foodId {get;set;}

           [SugarColumn(ColumnName="isDefault",IsNullable=true)]
           public bool? isDefault {get;set;}
           /// <summary>
           /// Defaults to false so that inserts write false instead of NULL.
           /// </summary>
           [SugarColumn(ColumnName = "isDelete", IsNullable = true)]
           public bool? isDelete { get; set; } = false;

           /// <summary>
           /// Nullable, unlike feedId on the feed link, so a link row can be stored without a
           /// side-dish id.
           /// </summary>
           [SugarColumn(ColumnName="taskId",IsNullable=true)]
           public long? taskId {get;set;}

           [SugarColumn(ColumnName="createTime",IsNullable=true)]
           public DateTime? createTime {get;set;}

           /// <summary>
           /// selectType, minQuantity and maxQuantity are only stored here; nothing in this class
           /// checks that minQuantity is no greater than maxQuantity or that the values fit the
           /// chosen selectType.
           /// </summary>
           [SugarColumn(ColumnName="selectType",IsNullable=true)]
           public int? selectType {get;set;}

           [SugarColumn(ColumnName="minQuantity",IsNullable=true)]
           public int? minQuantity {get;set;}

           [SugarColumn(ColumnName="maxQuantity",IsNullable=true)]
           public int? maxQuantity {get;set;}

           [SugarColumn(ColumnName="updateTime",IsNullable=true)]
           public DateTime? updateTime {get;set;}

           [SugarColumn(ColumnName="modifyTime",IsNullable=true)]
           public long? modifyTime {get;set;}

           /// <summary>
           /// Desc:菜品本规格下的规格
           /// </summary>
           [SugarColumn(IsIgnore = true)]
           public long detailId { get; set; }
           /// <summary>
           /// Desc:配菜名称
           /// </summary>
           [SugarColumn(IsIgnore = true)]
           public string taskName { get; set; }
        /// <summary>
        /// Desc:单价
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal taskPrice { get; set; }
        /// <summary>
        /// Desc:是否已经被选择过
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool isSelected { get; set; }

        /// <summary>
        /// Desc:前端选择菜品类型使用
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool isSelectType { get; set; }
        /// <summary>
        /// Desc:前端删除节点使用
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string deleteTask { get; set; }
    }
}
