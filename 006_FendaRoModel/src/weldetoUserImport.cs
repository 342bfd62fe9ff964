/*
 * Flat row of member data for import: card number, name, mobile, principal and gift balances,
 * points, grade name, discount, and corp and store ids. Every property carries SugarColumn with
 * IsIgnore, so SqlSugar maps none of them to table columns.
 */
using SqlSugar;

namespace FendaRo.Model
{
    public class weldetoUserImport
    {
        /// <summary>
        /// 卡号
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string number { get; set; }

        /// <summary>
        /// 会员名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string userName { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string mobile { get; set; }

        /// <summary>
        /// 本金金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal balance { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal giftBalance { get; set; }

        /// <summary>
        /// 会员积分
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int point { get; set; }

        /// <summary>
        /// The grade is held by its name as text, not by an id.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string gradeName { get; set; }

        [SugarColumn(IsIgnore = true)]
        public int discount { get; set; }

        /// <summary>
        /// corpId and storeId stay 0 unless a caller sets them.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int corpId { get; set; } = 0;

        [SugarColumn(IsIgnore = true)]
        public int storeId { get; set; } = 0;
    } 
    
}
