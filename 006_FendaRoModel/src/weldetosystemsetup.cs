using System;
using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// 系统参数配置
    /// </summary>
    [SugarTable("weldetosystemsetup")]
    public class weldetosystemsetup
    {
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public int id { get; set; } = 1;

        /// <summary>
        /// 分店ID
        /// </summary>
        [SugarColumn(ColumnName = "storeId")]
        public int storeId { get; set; }

        /// <summary>
        /// 单号类型，0 = 默认YYMMDDNNN，1 = 分店号YYMMDDNNNNNN
        /// </summary>
        [SugarColumn(ColumnName = "orderNumberType")]
        public int orderNumberType { get; set; } = 0;

        /// <summary>
        /// 是否多店铺
        /// </summary>
        [SugarColumn(ColumnName = "isMoreSite")]
        public bool isMoreSite { get; set; } = false;

        /// <summary>
        /// 轮播地址
        /// </summary>
        [SugarColumn(ColumnName = "carouselUrl")]
        public string carouselUrl { get; set; }

        /// <summary>
        /// 显示菜单图片
        /// </summary>
        [SugarColumn(ColumnName = "showFoodImg")]
        public bool showFoodImg { get; set; } = false;

        /// <summary>
        /// 整单折扣
        /// </summary>
        [SugarColumn(ColumnName = "isDiscountAll")]
        public bool isDiscountAll { get; set; } = true;

        /// <summary>
        /// 流水号流水前缀
        /// </summary>
        [SugarColumn(ColumnName = "billNumberFirst")]
        public int billNumberFirst { get; set; } = 4;

        /// <summary>
        /// 流水号后缀
        /// </summary>
        [SugarColumn(ColumnName = "billNumberLast")]
        public int billNumberLast { get; set; } = 3;

        /// <summary>
        /// 是否分时段
        /// </summary>
        [SugarColumn(ColumnName = "billNumberTime")]
        public int billNumberTime { get; set; } = 0;

        /// <summary>
        /// 抹零到单项小数点
        /// </summary>
        [SugarColumn(ColumnName = "rowAmountDecimal")]
        public int rowAmountDecimal { get; set; } = 3;

        /// <summary>
        /// 抹零到小计小数点
        /// </summary>
        [SugarColumn(ColumnName = "sumAmountDecimal")]
        public int sumAmountDecimal { get; set; } = 6;

        /// <summary>
        /// 手机端支付类型，0 = 总开关控制，1 = 支付盒子独立部署
        /// </summary>
        [SugarColumn(ColumnName = "mobilePayType")]
        public int mobilePayType { get; set; } = 0;

        /// <summary>
        /// 每日自动退款时间，0 = 关闭
        /// </summary>
        [SugarColumn(ColumnName = "refundPayTime")]
        public int refundPayTime { get; set; } = 0;

        /// <summary>
        /// 商户号
        /// </summary>
        [SugarColumn(ColumnName = "sxfMno")]
        public string sxfMno { get; set; } = "";

        /// <summary>
        /// 设备号
        /// </summary>
        [SugarColumn(ColumnName = "sxfDeviceNo")]
        public string sxfDeviceNo { get; set; } = "";

        /// <summary>
        /// 门店号
        /// </summary>
        [SugarColumn(ColumnName = "sxfStoreNum")]
        public string sxfStoreNum { get; set; } = "";

        /// <summary>
        /// 管理后台API地址
        /// </summary>
        [SugarColumn(ColumnName = "adminApiUrl")]
        public string adminApiUrl { get; set; } = "http://adminapi.example";

        /// <summary>
        /// corehub接口地址
        /// </summary>
        [SugarColumn(ColumnName = "corehubUrl")]
        public string corehubUrl { get; set; } = "http://corehub.example";

        /// <summary>
        /// 会员支付结账提醒
        /// </summary>
        [SugarColumn(ColumnName = "memberPayTip")]
        public int memberPayTip { get; set; } = 0;

        /// <summary>
        /// 优惠券同款重复使用 0=是;1=否
        /// </summary>
        [SugarColumn(ColumnName = "couponUsage")]
        public int couponUsage { get; set; } = 0;

        /// <summary>
        /// 基础数据定时下载更新，单位：小时
        /// </summary>
        [SugarColumn(ColumnName = "downBaseTimes")]
        public int downBaseTimes { get; set; } = 5;

        /// <summary>
        /// 营业数据上传，单位：秒
        /// </summary>
        [SugarColumn(ColumnName = "uploadTimes")]
        public int uploadTimes { get; set; } = 5;

        /// <summary>
        /// POS版本
        /// </summary>
        [SugarColumn(ColumnName = "posVersion")]
        public int posVersion { get; set; } = 5;

        /// <summary>
        /// 打印任务队列有效性天数
        /// </summary>
        [SugarColumn(ColumnName = "printTaskDays")]
        public int printTaskDays { get; set; } = 1;

        /// <summary>
        /// 下单模式。0=点餐模式；1=零售模式
        /// </summary>
        [SugarColumn(ColumnName = "orderingMode")]
        public int orderingMode { get; set; } = 0;

        /// <summary>
        /// 折扣1。默认80
        /// </summary>
        [SugarColumn(ColumnName = "discount1")]
        public decimal discount1 { get; set; } = 80M;

        /// <summary>
        /// 折扣2。默认88
        /// </summary>
        [SugarColumn(ColumnName = "discount2")]
        public decimal discount2 { get; set; } = 88M;


        /// <summary>
        /// 折扣3。默认95
        /// </summary>
        [SugarColumn(ColumnName = "discount3")]
        public decimal discount3 { get; set; } = 95M;

        /// <summary>
        /// 折扣4。默认98
        /// </summary>
        [SugarColumn(ColumnName = "discount4")]
        public decimal discount4 { get; set; } = 98M;

        /// <summary>
        /// 是否优先销账外卖平台订单，0先销账后收款，1先收款后销账
        /// </summary>
        [SugarColumn(ColumnName = "orderSetType")]
        public int orderSetType { get; set; } = 1;

        /// <summary>
        /// 自定义规格色
        /// </summary>
        [SugarColumn(ColumnName = "specName1")]
        public String specName1 { get; set; } = "";

        /// <summary>
        /// 自定义规格品牌
        /// </summary>
        [SugarColumn(ColumnName = "specName2")]
        public String specName2 { get; set; } = "";

        /// <summary>
        /// 自定义规格产地
        /// </summary>
        [SugarColumn(ColumnName = "specName3")]
        public String specName3 { get; set; } = "";

        /// <summary>
        /// 是否后厨打印
        /// </summary>
        [SugarColumn(ColumnName = "isKitchen")]
        public bool isKitchen { get; set; } = true;

        /// <summary>
        /// 是否展示蓝牙数字键盘
        /// </summary>
        [SugarColumn(ColumnName = "showKeyboard")]
        public bool showKeyboard { get; set; } = false;

        /// <summary>
        /// 自动下班时间
        /// </summary>
        [SugarColumn(ColumnName = "classOffTime")]
        public int classOffTime { get; set; } = 0;

        /// <summary>
        /// 是否开启语音收款
        /// </summary>
        [SugarColumn(ColumnName = "speechPayInfo")]
        public int speechPayInfo { get; set; } = 0;

        /// <summary>
        /// 语音播放速度
        /// </summary>
        [SugarColumn(ColumnName = "speechRate")]
        public int speechRate { get; set; } = 1;

        /// <summary>
        /// 开启强提醒音
        /// </summary>
        [SugarColumn(ColumnName = "orderPlaySound")]
        public int orderPlaySound { get; set; } = 0;

        /// <summary>
        /// 菜品区域打印
        /// </summary>
        [SugarColumn(ColumnName = "isRegionPrint")]
        public bool isRegionPrint { get; set; } = false;

        /// <summary>
        /// AI客户端类型
        /// </summary>
        [SugarColumn(ColumnName = "aiType")]
        public int aiType { get; set; } = 0;

        /// <summary>
        /// 登录激活码
        /// </summary>
        [SugarColumn(ColumnName = "aiActivateCode")]
        public string aiActivateCode { get; set; }

        /// <summary>
        /// 好评权重【0 大于等于4.5星都显示】
        /// </summary>
        [SugarColumn(ColumnName = "starWeight")]
        public int starWeight { get; set; } = 0;

        /// <summary>
        /// 抖音店铺ID
        /// </summary>
        [SugarColumn(ColumnName = "tiktokShopID")]
        public String tiktokShopID { get; set; }

        /// <summary>
        /// AI云端数据同步
        /// </summary>
        [SugarColumn(ColumnName = "aiSyncData")]
        public int aiSyncData { get; set; } = 0;

        /// <summary>
        /// xyx序列号
        /// </summary>
        [SugarColumn(ColumnName = "xyxSn")]
        public String xyxSn { get; set; }

        /// <summary>
        /// 单号流水开始数字
        /// </summary>
        [SugarColumn(ColumnName = "serialNumberFirst")]
        public int serialNumberFirst { get; set; }
    }
}
