/*
 * Maps one feed category row scoped by corpId and storeId, with a name, a delete flag and
 * timestamps; without SugarTable, SqlSugar uses the class name as the table name.
 */
using System;

using SqlSugar;

namespace FendaRo.Model
{
    public class weldetofoodfeedcategory
    {
           [SugarColumn(ColumnName="id",IsPrimaryKey=true)]
           public long id {get;set;}

           [SugarColumn(ColumnName="corpId",IsNullable=false)]
           public int corpId {get;set;}

           [SugarColumn(ColumnName="storeId",IsNullable=false)]
           public int storeId {get;set;}

           [SugarColumn(ColumnName="name",IsNullable=true)]
           public string name {get;set;}

           /// <summary>
           /// isDelete and createTime are non-nullable types, so a new object inserts false and
           /// DateTime.MinValue unless they are set.
           /// </summary>
           [SugarColumn(ColumnName="isDelete",IsNullable=true)]
           public bool isDelete {get;set;}

           [SugarColumn(ColumnName="createTime",IsNullable=true)]
           public DateTime createTime {get;set;}

           [SugarColumn(ColumnName="updateTime",IsNullable=true)]
           public DateTime? updateTime {get;set;}

           [SugarColumn(ColumnName="modifyTime",IsNullable=true)]
           public long? modifyTime {get;set;}
    }
}
