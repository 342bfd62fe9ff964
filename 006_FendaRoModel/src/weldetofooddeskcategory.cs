/*
 * Maps one row of the weldetofooddeskcategory table for SqlSugar; each property is a mapped column
 * and none is marked IsIgnore, so the object carries exactly what the table stores.
 */
using System;

using SqlSugar;

namespace FendaRo.Model
{
    ///<summary>
    ///餐桌类型表
    ///</summary>
    [SugarTable("weldetofooddeskcategory")]
    public class weldetofooddeskcategory
    {
           /// <summary>
           /// Maps the table category referenced by the typeId of weldetofooddesk.
           /// </summary>
           public weldetofooddeskcategory(){


           }
           [SugarColumn(ColumnName="id",IsPrimaryKey=true)]
           public long id {get;set;}

           [SugarColumn(ColumnName="corpId",IsNullable=false)]
           public int corpId {get;set;}

           /// <summary>
           /// storeId is int? here but int on weldetofooddesk, so copying from this class into a
           /// desk needs a cast or .Value, while the reverse converts implicitly.
           /// </summary>
           [SugarColumn(ColumnName="storeId",IsNullable=false)]
           public int? storeId {get;set;}

           [SugarColumn(ColumnName="number",IsNullable=true)]
           public string number {get;set;}

           [SugarColumn(ColumnName="name",IsNullable=true)]
           public string name {get;set;}

           /// <summary>
           /// bool? allows a NULL flag, and in SQL an equality test against false does not match
           /// NULL, so such rows drop out of a filter on isDelete = false.
           /// </summary>
           [SugarColumn(ColumnName="isDelete",IsNullable=true)]
           public bool? isDelete {get;set;}

           [SugarColumn(ColumnName="modifyTime",IsNullable=true)]
           public long? modifyTime {get;set;}

           [SugarColumn(ColumnName="createTime",IsNullable=true)]
           public DateTime? createTime {get;set;}

           [SugarColumn(ColumnName="updateTime",IsNullable=true)]
           public DateTime? updateTime {get;set;}

           [SugarColumn(ColumnName="modifyBy",IsNullable=true)]
           public int? modifyBy {get;set;}

           [SugarColumn(ColumnName="sort",IsNullable=true)]
           public int? sort {get;set;}
    }
}
