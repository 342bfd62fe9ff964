using SqlSugar;
using System;

namespace FendaRo.Model
{
    ///<summary>
    ///weldeto_printtaskdetail
    ///</summary>
    public class weldetoprinttaskdetail
    {
        /// <summary>
        /// 打印数量
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal sumQuantity { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal sumAmount { get; set; }
        /// <summary>
        /// 总优惠后金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal sumRealAmount { get; set; }
        /// <summary>
        /// 做法金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal sumTaskAmount { get; set; }
        /// <summary>
        /// 加料金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal sumFeedAmount { get; set; }
        /// <summary>
        /// 明细减免
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal sumDisAmount { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal sumAllAmount { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public weldetoprintbilltemplate labeltemplate { get; set; }

        /// <summary>
        /// Id
        /// </summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public long id { get; set; }

        /// <summary>
        /// 账单Id
        /// </summary>           
        [SugarColumn(ColumnName = "batchId", IsPrimaryKey = true)]
        public long batchId { get; set; }

        /// <summary>
        /// 账单详情Id
        /// </summary>           
        [SugarColumn(ColumnName = "detailId", IsNullable = true)]
        public long detailId { get; set; }

        /// <summary>
        /// 退菜数量(正负数)
        /// </summary>           
        [SugarColumn(ColumnName = "quantity", IsNullable = true)]
        public decimal quantity { get; set; }

        /// <summary>
        /// 菜品价格
        /// </summary>           
        [SugarColumn(ColumnName = "price")]
        public decimal price { get; set; }

        /// <summary>
        /// 实际菜品价格
        /// </summary>           
        [SugarColumn(ColumnName = "realPrice")]
        public decimal realPrice { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>           
        [SugarColumn(ColumnName = "discount")]
        public decimal discount { get; set; }

        /// <summary>
        /// 菜品单价
        /// </summary>           
        [SugarColumn(ColumnName = "amount")]
        public decimal amount { get; set; }

        /// <summary>
        /// 实际菜品单价
        /// </summary>           
        [SugarColumn(ColumnName = "realAmount")]
        public decimal realAmount { get; set; }

        /// <summary>
        /// 做法价格
        /// </summary>           
        [SugarColumn(ColumnName = "taskAmount")]
        public decimal taskAmount { get; set; }

        /// <summary>
        /// 加料价格
        /// </summary>           
        [SugarColumn(ColumnName = "feedAmount")]
        public decimal feedAmount { get; set; }

        /// <summary>
        /// 总价格
        /// </summary>           
        [SugarColumn(ColumnName = "allAmount")]
        public decimal allAmount { get; set; }

        /// <summary>
        /// 在单据方案中的Id
        /// </summary>           
        [SugarColumn(ColumnName = "printSchemeId", IsNullable = true)]
        public int printSchemeId { get; set; }

        /// <summary>
        /// 菜品Id
        /// </summary>           
        [SugarColumn(ColumnName = "foodId", IsNullable = true)]
        public long foodId { get; set; }

        /// <summary>
        /// 规格Id
        /// </summary>           
        [SugarColumn(ColumnName = "foodSpecId", IsNullable = true)]
        public long foodSpecId { get; set; }

        /// <summary>
        /// 类型Id
        /// </summary>           
        [SugarColumn(ColumnName = "foodTypeId", IsNullable = true)]
        public long foodTypeId { get; set; }

        /// <summary>
        /// 编码
        /// </summary>           
        [SugarColumn(ColumnName = "number", IsNullable = true)]
        public string number { get; set; }

        /// <summary>
        /// 菜名
        /// </summary>           
        [SugarColumn(ColumnName = "name", IsNullable = true)]
        public string name { get; set; }


        /// <summary>
        /// 规格名
        /// </summary>           
        [SugarColumn(ColumnName = "specName", IsNullable = true)]
        public string specName { get; set; }


        /// <summary>
        /// 做法标题
        /// </summary>           
        [SugarColumn(ColumnName = "taskTitle", IsNullable = true)]
        public string taskTitle { get; set; }


        /// <summary>
        /// 加料标题
        /// </summary>           
        [SugarColumn(ColumnName = "feedTitle", IsNullable = true)]
        public string feedTitle { get; set; }

        /// <summary>
        /// 备用1
        /// </summary>           
        [SugarColumn(ColumnName = "parcel", IsNullable = true)]
        public string parcel { get; set; }

        /// <summary>
        /// 打包费菜品编码
        /// </summary>           
        [SugarColumn(ColumnName = "foodPackId", IsNullable = true)]
        public long foodPackId { get; set; }

        /// <summary>
        /// 打包名
        /// </summary>           
        [SugarColumn(ColumnName = "foodPackName", IsNullable = true)]
        public string foodPackName { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>           
        [SugarColumn(ColumnName = "createTime", IsNullable = true)]
        public DateTime createTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>           
        [SugarColumn(ColumnName = "updataTime", IsNullable = true)]
        public DateTime? updataTime { get; set; }

        /// <summary>
        /// 备注(_x_x_x_x_x)
        /// </summary>           
        [SugarColumn(ColumnName = "remark", IsNullable = true)]
        public string remark { get; set; }



        /// <summary>
        /// 属性描述
        /// </summary>           
        [SugarColumn(ColumnName = "detailRemark", IsIgnore = true)]
        public string detailAttribute { get; set; } = "";

        /// <summary>
        /// 桌台名
        /// </summary>           
        [SugarColumn(ColumnName = "deskName", IsNullable = true)]
        public string deskName { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>           
        [SugarColumn(ColumnName = "orderNo", IsNullable = true)]
        public string orderNo { get; set; }

        /// <summary>
        /// 单号
        /// </summary>           
        [SugarColumn(ColumnName = "orderNumber", IsNullable = true)]
        public string orderNumber { get; set; }

        /// <summary>
        /// 人数
        /// </summary>           
        [SugarColumn(ColumnName = "person", IsNullable = true)]
        public int? person { get; set; }

        /// <summary>
        /// 状态
        /// </summary>           
        [SugarColumn(ColumnName = "printStatus", IsNullable = true)]
        public int printStatus { get; set; }

        /// <summary>
        /// 打印状态名称
        /// </summary>      
        [SugarColumn(IsIgnore = true)]
        public string printStatusName { get; set; } = "";

        /// <summary>
        /// 单据类型Id
        /// </summary>           
        [SugarColumn(ColumnName = "billtypeId", IsNullable = true)]
        public int billtypeId { get; set; }

        /// <summary>
        /// 打印方案名名称
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string printschemeName { get; set; } = "";

        /// <summary>
        /// 单据名称
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string billTypeName { get; set; } = "";


        /// <summary>
        /// 点菜人
        /// </summary>           
        [SugarColumn(ColumnName = "billerName", IsNullable = true)]
        public string billerName { get; set; }

        /// <summary>
        /// 模板Id
        /// </summary>           
        [SugarColumn(ColumnName = "templateId", IsNullable = true)]
        public int templateId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>           
        [SugarColumn(ColumnName = "detailRemark", IsNullable = true)]
        public string detailRemark { get; set; }

        /// <summary>
        /// 叫人方式
        /// </summary>           
        [SugarColumn(ColumnName = "callType", IsNullable = true)]
        public string callType { get; set; }

        /// <summary>
        /// 菜品标题
        /// </summary>           
        [SugarColumn(ColumnName = "billTitle", IsNullable = true)]
        public string billTitle { get; set; }

        /// <summary>
        /// 菜品信息
        /// </summary>           
        [SugarColumn(ColumnName = "foodInfo", IsNullable = true,IsIgnore =true)]
        public string foodInfo { get; set; }

        /// <summary>
        /// 勾选标识
        /// </summary>       
        [SugarColumn(IsIgnore = true)]
        public int? Selected { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int dataType { get; set; }

        /// <summary>
        /// 组序号
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int rowId { get; set; } = 0;
        /// <summary>
        /// 页面主题
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string pageName { get; set; } = "";

        /// <summary>
        /// 账单Id
        /// </summary>           
        [SugarColumn(ColumnName = "orderId", IsNullable = true, IsIgnore = true)]
        public long orderId { get; set; }
    }
}
