/*
 * Maps one dining-table row of the weldetofooddesk table for SqlSugar, and also carries values
 * that never reach the database. SqlSugar reads and writes the properties that have a ColumnName.
 * It skips those marked IsIgnore in both directions, so they keep their initializer values until
 * calling code fills them after a query. Rows are scoped by the corpId and storeId pair.
 */
using System;

using SqlSugar;

namespace FendaRo.Model
{
    ///<summary>
    ///餐桌表
    ///</summary>
    [SugarTable("weldetofooddesk")]
    public class weldetofooddesk
    {
           /// <summary>
           /// Property initializers run before this empty body, so every new instance, including
           /// one SqlSugar builds from a query row, starts with 0 or an empty string in the ignored
           /// fields.
           /// </summary>
           public weldetofooddesk(){


           }
           /// <summary>
           /// IsPrimaryKey without IsIdentity, so on insert SqlSugar writes whatever id the object
           /// holds instead of reading one back from the database.
           /// </summary>
           [SugarColumn(ColumnName="id",IsPrimaryKey=true)]
           public long id {get;set;}

           [SugarColumn(ColumnName="corpId",IsNullable=false)]
           public int corpId {get;set;}

           [SugarColumn(ColumnName="storeId",IsNullable=false)]
           public int storeId {get;set;}

           [SugarColumn(ColumnName="typeId",IsNullable=true)]
           public long typeId {get;set;}

           [SugarColumn(ColumnName="number",IsNullable=true)]
           public string number {get;set;}

           [SugarColumn(ColumnName="name",IsNullable=true)]
           public string name {get;set;}

           /// <summary>
           /// Nullable, so a missing count reads as null rather than 0, and lifted arithmetic on it
           /// yields null while it is null.
           /// </summary>
           [SugarColumn(ColumnName="manQty",IsNullable=true)]
           public int? manQty {get;set;}

           [SugarColumn(ColumnName="useQty",IsNullable=true)]
           public int? useQty {get;set;}
           /// <summary>
           /// Desc:1未开台，2已开台，3预定,4未配送，5已配送
           /// </summary>     
           [SugarColumn(IsIgnore =true)]
           public int deskStatus { get; set; } = 0;
           /// <summary>
           /// Desc:餐桌人数
           /// </summary>
           [SugarColumn(IsIgnore = true)]
           public int person { get; set; } = 0;
           /// <summary>
           /// Non-nullable bool, so a newly built object inserts false unless it is set.
           /// </summary>
           [SugarColumn(ColumnName="isDelete",IsNullable=false)]
           public bool isDelete {get;set;}

           [SugarColumn(ColumnName="modifyTime",IsNullable=true)]
           public long? modifyTime {get;set;}

           [SugarColumn(ColumnName="remark",IsNullable=true)]
           public string remark {get;set;}

           [SugarColumn(ColumnName="createTime",IsNullable=true)]
           public DateTime? createTime {get;set;}

           [SugarColumn(ColumnName="updateTime",IsNullable=true)]
           public DateTime? updateTime {get;set;}

           [SugarColumn(ColumnName="modifyBy",IsNullable=true)]
           public int? modifyBy {get;set;}

           [SugarColumn(ColumnName="status",IsNullable=true)]
           public int? status {get;set;}

           [SugarColumn(ColumnName="sort",IsNullable=true)]
           public int? sort {get;set;}

           [SugarColumn(ColumnName="foods",IsNullable=true)]
           public string foods {get;set;}

           [SugarColumn(ColumnName = "fastFood", IsNullable = true)]
           public int fastFood { get; set; }
          [SugarColumn(IsIgnore = true)]
          public string amount { get; set; }
          /// <summary>
          /// Desc:会员全名
          /// </summary>
          [SugarColumn(IsIgnore = true)]
          public string fullName { get; set; } = "";
        /// <summary>
        /// Desc:开台时间
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string timeName { get; set; } = "";
        /// <summary>
        /// Desc:开台人
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string personName { get; set; } = "";
        /// <summary>
        /// Ignored by SqlSugar and defaults to 0; nothing in this class assigns it.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int operateType { get; set; } = 0;

        [SugarColumn(IsIgnore = true)]
        public int times { get; set; } = 0;
    }
}
