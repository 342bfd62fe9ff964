/*
 * Maps a system user to a SqlSugar table through the SugarTable attribute. It holds login data
 * (phone, passWord, ccessToken, loginTime), personal fields, links to corpId, storeId and
 * organizationId, a roleIds string and a modifyTime value. Most properties name their column
 * explicitly. modifyTime gives no ColumnName, so SqlSugar uses the property name. The class has no
 * logic.
 */
using SqlSugar;
using System;

namespace FendaRo.Model
{
    /// <summary>
    /// 	
    ///系统用户表
    /// </summary>
    [SugarTable("weldetosystemuserinfo")]
    public class sysuser
    {
        /// <summary>
        /// storeName, channel and corehubUrl are IsIgnore. They exist only on the object and are
        /// never read from or written to the table.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string storeName { get; set; }

        [SugarColumn(IsIgnore = true)]
        public int channel { get; set; }


        [SugarColumn(IsIgnore = true)]
        public string corehubUrl { get; set; }


        /// <summary>
        /// Maps to the weldetosystemuserinfo table named in SugarTable, with id as the key.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public int id { get; set; }


        [SugarColumn(ColumnName = "corpId", IsNullable = true)]
        public int corpId { get; set; }


        [SugarColumn(ColumnName = "storeId", IsNullable = true)]
        public int storeId { get; set; }


        [SugarColumn(ColumnName = "userName", IsNullable = true)]
        public string userName { get; set; }


        /// <summary>
        /// phone, state and deleted are the only columns here marked IsNullable = false. Everything
        /// else, apart from the key, is declared nullable.
        /// </summary>
        [SugarColumn(ColumnName = "phone", IsNullable = false)]
        public string phone { get; set; }


        [SugarColumn(ColumnName = "passWord", IsNullable = true)]
        public string passWord { get; set; }


        [SugarColumn(ColumnName = "nickName", IsNullable = true)]
        public string nickName { get; set; }


        /// <summary>
        /// userType, sex, organizationId and registerFlag are int?, so a null column value stays
        /// null instead of turning into 0.
        /// </summary>
        [SugarColumn(ColumnName = "userType", IsNullable = true)]
        public int? userType { get; set; }


        [SugarColumn(ColumnName = "sex", IsNullable = true)]
        public int? sex { get; set; }


        [SugarColumn(ColumnName = "email", IsNullable = true)]
        public string email { get; set; }


        [SugarColumn(ColumnName = "trueName", IsNullable = true)]
        public string trueName { get; set; }


        [SugarColumn(ColumnName = "organizationId", IsNullable = true)]
        public int? organizationId { get; set; }


        [SugarColumn(ColumnName = "state", IsNullable = false)]
        public int state { get; set; }


        [SugarColumn(ColumnName = "deleted", IsNullable = false)]
        public bool deleted { get; set; }


        [SugarColumn(ColumnName = "registerFlag", IsNullable = true)]
        public int? registerFlag { get; set; }


        /// <summary>
        /// The property and the column are both spelled ccessToken, so queries and mappings must
        /// use that exact name.
        /// </summary>
        [SugarColumn(ColumnName = "ccessToken", IsNullable = true)]
        public string ccessToken { get; set; }


        /// <summary>
        /// loginTime is a plain DateTime even though its column is nullable, so the object itself
        /// cannot represent a missing value.
        /// </summary>
        [SugarColumn(ColumnName = "loginTime", IsNullable = true)]
        public DateTime loginTime { get; set; }


        /// <summary>
        /// roleIds is kept as one string. This class does not split it into separate ids.
        /// </summary>
        [SugarColumn(ColumnName = "roleIds", IsNullable = true)]
        public string roleIds { get; set; }

        /// <summary>
        /// 修改时间截
        /// </summary>        
        [SugarColumn(ColumnDescription = "修改时间截",IsNullable = true)]
        public long? modifyTime { get; set; }
    }
}
