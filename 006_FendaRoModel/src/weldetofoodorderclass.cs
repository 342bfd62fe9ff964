/*
 * Maps one record per classNumber for a store and user, with a start date, an optional end date,
 * the cash box amount and the classOff and isUpload flags. Without SugarTable, SqlSugar uses the
 * class name as the table name. markName is the only ignored property, and calling code fills it.
 */
using System;

using SqlSugar;

namespace FendaRo.Model
{
    public class weldetofoodorderclass
    {
           [SugarColumn(ColumnName="id",IsPrimaryKey=true)]
           public long id {get;set;}

           [SugarColumn(ColumnName="storeId",IsNullable=true)]
           public int storeId {get;set;}
           /// <summary>
           /// Desc:卡点账表班号，外部差异化方式排列
           /// </summary>          
           [SugarColumn(ColumnName="classNumber",IsNullable=true)]
           public string classNumber {get;set;}

           [SugarColumn(ColumnName="sysUserId",IsNullable=true)]
           public int sysUserId {get;set;}

           [SugarColumn(ColumnName="marketId",IsNullable=true)]
           public int? marketId {get;set;}

           /// <summary>
           /// starDate is a non-nullable DateTime, so a new object inserts DateTime.MinValue unless
           /// it is set; endDate stays null until a value is assigned.
           /// </summary>
           [SugarColumn(ColumnName="starDate")]
           public DateTime starDate {get;set;}

           [SugarColumn(ColumnName="endDate",IsNullable=true)]
           public DateTime? endDate {get;set;}

           [SugarColumn(ColumnName="createTime",IsNullable=false)]
           public DateTime createTime {get;set;}

           /// <summary>
           /// Nullable flag, and null differs from false, so a filter on classOff = false skips
           /// rows where it is NULL.
           /// </summary>
           [SugarColumn(ColumnName="classOff",IsNullable=true)]
           public bool? classOff {get;set;}
        /// <summary>
        /// Desc:是否返结算标识
        /// </summary>          
        [SugarColumn(ColumnName="settlementUn",IsNullable=true)]
        public int settlementUn {get;set;}=0;

           [SugarColumn(ColumnName="isUpload",IsNullable=true)]
           public bool? isUpload {get;set;}

           /// <summary>
           /// Desc:钱箱现金
           /// </summary>          
           [SugarColumn(ColumnName="cashBoxMoney",IsNullable=true)]
           public decimal? cashBoxMoney {get;set;}
        /// <summary>
        /// Desc:操作员
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string markName { get; set; }

    }
}
