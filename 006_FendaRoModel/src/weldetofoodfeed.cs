/*
 * Maps one feed row: price, department fields, help code and pinyin for lookup, warranty settings,
 * and print, price-change and discount flags. With no SugarTable attribute, SqlSugar uses the
 * class name as the table name. The IsIgnore properties at the end hold per-order state, such as
 * whether the feed is selected and how many are used. Calling code fills them, and SqlSugar leaves
 * them at their defaults.
 */
using System;

using SqlSugar;

namespace FendaRo.Model
{
    ///<summary>
    ///做法表
    ///</summary>
    public class weldetofoodfeed
    {
           /// <summary>
           /// Primary key without IsIdentity; the id set on the object is the one that gets
           /// inserted.
           /// </summary>
           [SugarColumn(ColumnName="id",IsPrimaryKey=true)]
           public long id {get;set;}

           [SugarColumn(ColumnName="corpId",IsNullable=false)]
           public int? corpId {get;set;}

           [SugarColumn(ColumnName="storeId",IsNullable=false)]
           public int? storeId {get;set;}

           [SugarColumn(ColumnName="feedTypeId",IsNullable=true)]
           public long feedTypeId {get;set;}

           [SugarColumn(ColumnName="name",IsNullable=false)]
           public string name {get;set;}

           /// <summary>
           /// Non-nullable, so a new object is priced at 0 until set, whereas purPrice below is
           /// nullable and stays null instead.
           /// </summary>
           [SugarColumn(ColumnName="price")]
           public decimal price {get;set;}

           [SugarColumn(ColumnName="purPrice")]
           public decimal? purPrice {get;set;}

           [SugarColumn(ColumnName="departAsType",IsNullable=true)]
           public int? departAsType {get;set;}

           [SugarColumn(ColumnName="departId",IsNullable=true)]
           public long? departId {get;set;}

           /// <summary>
           /// helpCode and pinYin are declared NOT NULL, but a string property defaults to null, so
           /// both need a value before an insert.
           /// </summary>
           [SugarColumn(ColumnName="helpCode",IsNullable=false)]
           public string helpCode {get;set;}

           [SugarColumn(ColumnName="pinYin",IsNullable=false)]
           public string pinYin {get;set;}

           [SugarColumn(ColumnName="warrantyDate",IsNullable=true)]
           public  int?  warrantyDate {get;set;}

           [SugarColumn(ColumnName="warrantyType",IsNullable=true)]
           public int? warrantyType {get;set;}

           [SugarColumn(ColumnName="code",IsNullable=true)]
           public string code {get;set;}

           /// <summary>
           /// These three flags are bool?, so a plain if on one of them does not compile; use ==
           /// true or GetValueOrDefault(), and null then counts as false.
           /// </summary>
           [SugarColumn(ColumnName="isPrint",IsNullable=false)]
           public bool?  isPrint {get;set;}

           [SugarColumn(ColumnName="changePrice",IsNullable=false)]
           public bool? changePrice {get;set;}

           [SugarColumn(ColumnName="discounts",IsNullable=false)]
           public bool? discounts {get;set;}

           [SugarColumn(ColumnName="status",IsNullable=true)]
           public int? status {get;set;}

           [SugarColumn(ColumnName="image",IsNullable=true)]
           public string image {get;set;}

           /// <summary>
           /// Unlike the link classes, isDelete has no initializer here, so a new feed object
           /// carries null until it is set.
           /// </summary>
           [SugarColumn(ColumnName="isDelete",IsNullable=false)]
           public bool? isDelete {get;set;}

           [SugarColumn(ColumnName="currencyFlag",IsNullable=true)]
           public int? currencyFlag {get;set;}

           [SugarColumn(ColumnName="createTime",IsNullable=false)]
           public DateTime?  createTime {get;set;}

           [SugarColumn(ColumnName="updateTime",IsNullable=true)]
           public DateTime? updateTime {get;set;}

           [SugarColumn(ColumnName="modifyTime",IsNullable=true)]
           public long? modifyTime {get;set;}
        /// <summary>
        /// Desc:点餐菜品的做法序列
        /// </summary>
        [SugarColumn(IsIgnore =true)]
        public long orderingFeedId { get; set; } = 0;
        /// <summary>
        /// Desc:做法分类名称
        /// </summary>       
        [SugarColumn(IsIgnore = true)]
        public string feedTypeName { get; set; }
        /// <summary>
        /// Desc:是否被选中
        /// </summary>       
        [SugarColumn(IsIgnore = true)]
        public bool selectedFlag { get; set; } = false;

        /// <summary>
        /// Desc:使用数量
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int quantity { get; set; } = 0;
    }
}
