/*
 * SqlSugar entity for a user point record: the user, corp and store, the point type, the points
 * amount num with its balance, remarks and a creation time. Every mapped value except id, remarks
 * and createTime uses a nullable type, so an empty column comes back as null rather than 0.
 * sourceId is marked IsIgnore even though it names a column, so it is neither stored nor loaded
 * and must be filled in code.
 */
using SqlSugar;
using System;

namespace FendaRo.Model
{
    ///<summary>
    ///weldeto_user_point
    ///</summary>
    public class weldetouserpoint
    {
        /// <summary>
        /// Primary key without IsIdentity, so the caller supplies id before insert.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public long id { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>           
        [SugarColumn(ColumnName = "userId", IsNullable = true)]
        public long? userId { get; set; }

        /// <summary>
        /// 总店ID
        /// </summary>           
        [SugarColumn(ColumnName = "corpId", IsNullable = true)]
        public int? corpId { get; set; }

        /// <summary>
        /// 子店ID
        /// </summary>           
        [SugarColumn(ColumnName = "storeId", IsNullable = true)]
        public int? storeId { get; set; }

        /// <summary>
        /// 积分类型
        /// </summary>           
        [SugarColumn(ColumnName = "type", IsNullable = true)]
        public int? type { get; set; }

        /// <summary>
        /// 积分
        /// </summary>           
        [SugarColumn(ColumnName = "num", IsNullable = true)]
        public int? num { get; set; }

        /// <summary>
        /// 积分余额
        /// </summary>           
        [SugarColumn(ColumnName = "balance", IsNullable = true)]
        public int? balance { get; set; }


        /// <summary>
        /// 描述
        /// </summary>           
        [SugarColumn(ColumnName = "remarks", IsNullable = true)]
        public string remarks { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>           
        [SugarColumn(ColumnName = "createTime", IsNullable = true)]
        public DateTime createTime { get; set; }


        ///不存入数据库更换兼容库
        ///修改操作获取原始数据库数据

        /// <summary>
        /// 源Id
        /// </summary>           
        [SugarColumn(ColumnName = "sourceId", IsIgnore = true)]
        public long sourceId { get; set; }

       
    }
}
