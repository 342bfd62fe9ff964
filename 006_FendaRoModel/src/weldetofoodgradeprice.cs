/*
 * Maps a row giving the price of a food spec (specId) for a grade (gradeId) in a store, with a
 * delete flag and modifyTime. Every property is a non-nullable mapped column, and without
 * SugarTable SqlSugar uses the class name as the table name.
 */
using SqlSugar;

namespace FendaRo.Model
{
    public class weldetofoodgradeprice
    {
           [SugarColumn(ColumnName="id",IsPrimaryKey=true)]
           public long id {get;set;}

           [SugarColumn(ColumnName="storeId")]
           public int storeId {get;set;}

           [SugarColumn(ColumnName="specId")]
           public long specId {get;set;}

           [SugarColumn(ColumnName="gradeId")]
           public long gradeId {get;set;}

           [SugarColumn(ColumnName="price")]
           public decimal price {get;set;}

           [SugarColumn(ColumnName="foodId")]
           public long foodId {get;set;}

           [SugarColumn(ColumnName="modifyTime")]
           public long modifyTime {get;set;}

           [SugarColumn(ColumnName="isDelete")]
           public bool isDelete {get;set;}
    }
}
