/*
 * Describes a request to apply a coupon to an order. It names the store, the user and WeChat user
 * ids, the coupon code and the channel code, and carries the cart lines the coupon is checked
 * against. Each OrderCouponItem gives a food spec, its food type, a decimal quantity and an amount
 * for that line.
 */
using System.Collections.Generic;

namespace FendaRo.Model.FromBody
{
    /// <summary>
    /// 订单使用优惠券，下单图使用
    /// </summary>
    public class OrderCouponPost
    {
        public int storeId { get; set; }
        public long userId { get; set; }
        public long wxUserId { get; set; }
        public string couponCode { get; set; }
        //下单渠道 页面的data内容为分类
        //0=scan,1=h5,2=miniapp,3=dinein,4=takeout,5=pickup
        public int channel { get; set; }
        public List<OrderCouponItem> items { get; set; }

    }

    public class OrderCouponItem
    {
        public long foodSpecId { get; set; }
        public long foodTypeId { get; set; }
        public decimal quantity { get; set; }
        public decimal allAmount { get; set; }

    }
}
