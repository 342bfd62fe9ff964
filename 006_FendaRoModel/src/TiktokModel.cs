using System.Collections.Generic;

namespace FendaRo.Model
{
    /// <summary>
    /// 抖音验券返回数据
    /// </summary>
    public  class TiktokPostModel
    {
        /// <summary>
        /// error_code非0能力检测请求返回的错误码，商家收到返回码非0的能力检测请求即认定能力检测失败,返回的错误码（可参考3.2）
        /// </summary>
        public string error_code { set; get; }
        /// <summary>
        /// 因未知错误导致能力检测请求失败的描述信息
        /// </summary>
        public string description { set; get; }
        /// <summary>
        /// 仅在能力检测中返回，用于证明能力检测请求确实来自开放平台
        /// </summary>
        public string verify_token { set; get; }
        /// <summary>
        /// 订单ID传入单个order_id：visday22至多传入50个（用英文逗号隔开）循环依次传入多个order_id:[“visday22”,”visday33”]
        /// </summary>
        public string order_id { set; get; }
        /// <summary>
        /// 至多传入50个sku与部分核销时不同，核销当前订单全部券时，券（sku）完全相同
        /// </summary>
        public List<CertificateModel> certificates { set; get; }
    }
    /// <summary>
    /// One voucher returned to the checking service; amount is only filled when the order is partly
    /// used, and an expire_time of 0 means no expiry.
    /// </summary>
    public  class CertificateModel
    {
        /// <summary>
        /// 券码19位支持与开发者约定明文传输或对称密钥加密传输见附录3.1。
        /// </summary>
        public string encrypted_code { set; get; }
        /// <summary>
        /// 券有效期时间戳（秒级，若为0，则无过期时间）
        /// </summary>
        public long expire_time { set; get; }
        /// <summary>
        /// 券可核销SKU详情对象详见表2）
        /// </summary>
        public SkuModel sku { set; get; }
        /// <summary>
        /// 若当前订单部分核销时，返回券额度信息对象（详见表3）。当前订单全部核销时，不需要传此字段。
        /// </summary>
        public AmountModel amount { set; get; }
    }
    /// <summary>
    /// Voucher item details; market_price is in cents, and sold_start_time is a unix timestamp.
    /// </summary>
    public class SkuModel
    {
        /// <summary>
        /// sku的ID未使用可传空字符“”
        /// </summary>
        public string sku_id { set; get; }
        /// <summary>
        /// 券名称最多支持返回40字超出可能被截断
        /// </summary>
        public string title { set; get; }
        /// <summary>
        /// 团购券类型 0:一般团购券 1:自动退款券 2:通用兑换券
        /// </summary>
        public int groupon_type { set; get; }
        /// <summary>
        /// 团购券市场价单位：分
        /// </summary>
        public decimal market_price { set; get; }
        /// <summary>
        /// 开售时间 unix timestamp
        /// </summary>
        public long sold_start_time { set; get; }
        /// <summary>
        /// 团购券在接入团做的账户ID
        /// </summary>
        public string account_id { set; get; }
        /// <summary>
        /// 美团服务端skuid 离线文件名
        /// </summary>
        public string third_sku_id { set; get; }
    }
    /// <summary>
    /// Both amounts are in cents; with original_amount 500 and coupon_pay_amount 100, 1.00 of a
    /// 5.00 face value is used this time.
    /// </summary>
    public class AmountModel
    {
        /// <summary>
        /// 券额度面值单位：分比如：500
        /// </summary>
        public decimal original_amount { set; get; }
        /// <summary>
        /// 本次预约面值抵扣金额单位：分比如：100
        /// </summary>
        public decimal coupon_pay_amount { set; get; }
    }
    /// <summary>
    /// 验券结果Model
    /// </summary>
    public class VerifyResultModel
    {
        /// <summary>
        /// 核销结果1成功，-1失败
        /// </summary>
        public int result { set; get; }
        /// <summary>
        /// 核销接口提示信息
        /// </summary>
        public string msg { set; get; }
        /// <summary>
        /// 开发者自定义错误码字段
        /// </summary>
        public string code { set; get; }
        /// <summary>
        /// 核销流水记录ID
        /// </summary>
        public string verify_id { set; get; }
        /// <summary>
        /// 券ID
        /// </summary>
        public string certificate_id { set; get; }
        /// <summary>
        /// 原始加密Code
        /// </summary>
        public string origin_code { set; get; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public string account_id { set; get; }
        /// <summary>
        /// Order id the verification result belongs to.
        /// </summary>
        public string order_id { set; get; }
    }
}
