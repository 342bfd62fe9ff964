using SqlSugar;
using System;

namespace FendaRo.Model
{
    /// <summary>
    /// Every property carries IsIgnore, so SqlSugar maps none of them to a column and this type is
    /// never read from or written to a table directly. specName starts as "份", so a spec posted
    /// without a name still has one; goodsProductsId and foodShopPriceId start at 0.
    /// </summary>
    public class weldetofoodspecPost
    {
        /// <summary>
        /// id
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long id { get; set; }

        /// <summary>
        /// 总部
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int corpId { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int storeId { get; set; }

        /// <summary>
        /// Id of the dish this spec belongs to; it has no summary of its own.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long foodId { get; set; }

        /// <summary>
        /// 规格名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string specName { get; set; } = "份";
        /// <summary>
        /// 编码
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string code { get; set; }

        /// <summary>
        /// POS售价
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal posPrice { get; set; }

        /// <summary>
        /// VIP售价
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal vipPrice { get; set; }

        /// <summary>
        /// 外卖售价
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal purPrice { get; set; }
        /// <summary>
        /// 扫码售价
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal rmoPrice { get; set; }

        /// <summary>
        /// 商城售价
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal mallPrice { get; set; }
        /// <summary>
        /// 是否售卖(<see cref="dd_isselling"/>)
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool onLine { get; set; } = false;
        /// <summary>
        /// 是否公用(<see cref="dd_isselling"/>)
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool isShare { get; set; } = false;

        /// <summary>
        /// 是否删除
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool isDelete { get; set; } = false;
        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime createTime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime? updateTime { get; set; }
        /// <summary>
        /// 门店商品Id
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long goodsProductsId { get; set; } = 0;

        /// <summary>
        /// 门店规格价格ID
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long foodShopPriceId { get; set; } = 0;
        /// <summary>
        /// 是否默认规格
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool isDefault { get; set; } = false;

        /// <summary>
        /// 当前门店价格
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal price { get; set; }

        /// <summary>
        /// 临时规格的返回标准
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool isSelected { get; set; } = false;

        /// <summary>
        /// pos不显示普通规格只显示临时规格
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool isExclusive { get; set; } = false;

        /// <summary>
        /// 菜品名字
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string name { get; set; } = "";
    }
}
