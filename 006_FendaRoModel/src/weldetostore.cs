/*
 * Maps one store row for SqlSugar. There is no SugarTable attribute, so the table name comes from
 * the class name, and renaming the class points it at another table. Every column is named
 * explicitly except syncFlag, which takes its property name. Location is kept as text in
 * coordinate, latitude and longitude, and opening and closing times are text too, so any distance
 * maths or time check must parse these strings first.
 */
using System;
using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// 分店信息
    /// </summary>
    public class weldetostore
    {
        /// <summary>
        /// Not marked IsIdentity, so SqlSugar writes whatever id the caller sets instead of letting
        /// the database generate one.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public int id { get; set; }
        [SugarColumn(ColumnName = "mainStore", IsNullable = true)]
        public int mainStore { get; set; }

        /// <summary>
        /// 投放渠道【0 = 普通门店，1 = 美团外卖，2 = 饿了么】
        /// </summary>
        [SugarColumn(ColumnName = "corpId", IsNullable = true)]
        public int corpId { get; set; }

        /// <summary>
        /// 分账平台id
        /// </summary>
        [SugarColumn(ColumnName = "splitId", IsNullable = true)]
        public int splitId { get; set; }

        /// <summary>
        /// 分账分组Id
        /// </summary>
        [SugarColumn(ColumnName = "splitGroupId", IsNullable = true)]
        public int splitGroupId { get; set; }

        [SugarColumn(ColumnName = "storeName", IsNullable = true)]
        public string storeName { get; set; }

        [SugarColumn(ColumnName = "mobile", IsNullable = true)]
        public string mobile { get; set; }

        [SugarColumn(ColumnName = "linkMan", IsNullable = true)]
        public string linkMan { get; set; }

        [SugarColumn(ColumnName = "logoImage", IsNullable = true)]
        public string logoImage { get; set; }

        /// <summary>
        /// Neither money column sets DecimalDigits, so this class does not fix the scale of the
        /// columns SqlSugar creates.
        /// </summary>
        [SugarColumn(ColumnName = "earnestAmount", IsNullable = true)]
        public decimal earnestAmount { get; set; }

        [SugarColumn(ColumnName = "earnestBalance", IsNullable = true)]
        public decimal earnestBalance { get; set; }

        /// <summary>
        /// IsNullable shapes only the columns SqlSugar creates from this class; the int property
        /// itself can never hold null.
        /// </summary>
        [SugarColumn(ColumnName = "areaId", IsNullable = false)]
        public int areaId { get; set; }

        [SugarColumn(ColumnName = "cityId", IsNullable = true)]
        public int cityId { get; set; }

        [SugarColumn(ColumnName = "provinceId", IsNullable = true)]
        public int provinceId { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        [SugarColumn(ColumnName = "address", IsNullable = true)]
        public string address { get; set; }

        /// <summary>
        /// Coordinate text sits beside the separate latitude and longitude strings, and nothing in
        /// this class keeps them in step.
        /// </summary>
        [SugarColumn(ColumnName = "coordinate", IsNullable = true)]
        public string coordinate { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [SugarColumn(ColumnName = "latitude", IsNullable = true)]
        public string latitude { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        [SugarColumn(ColumnName = "longitude", IsNullable = true)]
        public string longitude { get; set; }

        [SugarColumn(ColumnName = "isDefault", IsNullable = false)]
        public bool isDefault { get; set; }

        [SugarColumn(ColumnName = "createTime", IsNullable = false)]
        public DateTime createTime { get; set; }

        /// <summary>
        /// This is the only nullable value type in the class, so it alone can hand a NULL database
        /// value back as null.
        /// </summary>
        [SugarColumn(ColumnName = "updateTime", IsNullable = true)]
        public DateTime? updateTime { get; set; }

        [SugarColumn(ColumnName = "distance", IsNullable = false)]
        public decimal distance { get; set; }

        /// <summary>
        /// Held as free text, and this class checks no format.
        /// </summary>
        [SugarColumn(ColumnName = "openingTime", IsNullable = true)]
        public string openingTime { get; set; }

        [SugarColumn(ColumnName = "closingTime", IsNullable = true)]
        public string closingTime { get; set; }

        [SugarColumn(ColumnName = "appId", IsNullable = true)]
        public string appId { get; set; }

        [SugarColumn(ColumnName = "appSecret", IsNullable = true)]
        public string appSecret { get; set; }

        [SugarColumn(ColumnName = "payAccount", IsNullable = true)]
        public string payAccount { get; set; }

        [SugarColumn(ColumnName = "mallType", IsNullable = true)]
        public int mallType { get; set; }

        [SugarColumn(ColumnName = "sharingCode", IsNullable = true)]
        public string sharingCode { get; set; }

        [SugarColumn(ColumnName = "isDelete", IsNullable = true)]
        public bool isDelete { get; set; }

        /// <summary>
        /// 门店渠道 ： 0 传统门店 ; 8 微信门店
        /// </summary>
        [SugarColumn(ColumnName = "channel", IsNullable = true)]
        public int channel { get; set; }

        /// <summary>
        /// 门店同步通知地址
        /// </summary>
        [SugarColumn(ColumnName = "syncUrl", IsNullable = true)]
        public string syncUrl { get; set; }

        /// <summary>
        /// ColumnDescription only adds a comment to created tables; the column itself is named
        /// syncFlag after the property.
        /// </summary>
        [SugarColumn(ColumnDescription = "是否同步")]
        public bool syncFlag { get; set; }

    }
}
