/*
 * Plain data holder, without SqlSugar attributes, for the figures of one classId: userName,
 * classNumber, a starDate to endDate range, counts, amount totals, and breakdown lists by
 * consumption, deposit, payment, food type and depart. It does no calculation. Every total,
 * avgBillPrice and avgPersonPrice included, is whatever the filling code assigns. The row types
 * Consumption, userDeposit, ClassPayment, ClassFoodType and ClassDeparts are separate classes, and
 * only some of them link back through fields such as classId.
 */
using System;
using System.Collections.Generic;

namespace FendaRo.Model
{
    public class ClassDataDto
    {
        /// <summary>
        /// Consumption and userDeposit rows also carry a long classId, so their entries can be
        /// matched against this value.
        /// </summary>
        public long classId { get; set; }
        public string userName { get; set; }
        public string classNumber { get; set; }


        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime starDate { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime endDate { get; set; }
        public string marketName { get; set; }


        /// <summary>
        /// 总桌数
        /// </summary>
        public decimal allCount { get; set; }
        /// <summary>
        /// 总人数
        /// </summary>
        public decimal allPerson { get; set; }
        /// <summary>
        /// 总菜数
        /// </summary>
        public decimal allFoodCount { get; set; }
        /// <summary>
        /// 退款食物数
        /// </summary>
        public decimal refundFoodCount { get; set; }
        /// <summary>
        /// 应收金额
        /// </summary>
        public decimal sumShouldAmount { get; set; }
        /// <summary>
        ///实收(赠送+充值+换菜+消费
        /// </summary>
        public decimal sumRealAmount { get; set; }
        /// <summary>
        ///总计(实收+舍单)
        /// </summary>
        public decimal sumAllAmount { get; set; }
        /// <summary>
        /// 总减免
        /// </summary>
        public decimal sunReduceAmount { get; set; }

        /// <summary>
        /// 钱箱
        /// </summary>
        public decimal? cashBoxMoney { get; set; }
        /// <summary>
        /// 未结账
        /// </summary>
        public int settlementUn { get; set; }
        /// <summary>
        /// 充值数
        /// </summary>
        public int sum_depCount { get; set; }
        /// <summary>
        ///消费数
        /// </summary>
        public int Sum_consumeCount { get; set; }
        /// <summary>
        /// 消费金额
        /// </summary>
        public decimal sum_consumeAmount { get; set; }
        /// <summary>
        /// 优惠合计
        /// </summary>
        public decimal sumDiscountAmount { get; set; }
        /// <summary>
        /// 抹零
        /// </summary>
        public decimal sumFloorAmount { get; set; }
        /// <summary>
        /// 退款
        /// </summary>
        public decimal sumFreeAmount { get; set; }

        /// <summary>
        /// The class creates none of these lists, so each one stays null until the filling code
        /// assigns it, and readers must check for null before iterating.
        /// </summary>
        public List<Consumption> Consumption { get; set; }
        public List<userDeposit> userDeposits { get; set; }
        public List<ClassPayment> payments { get; set; }
        public List<ClassFoodType> foodTypes { get; set; }

        public List<ClassDeparts> departList { get; set; }

        /// <summary>
        /// This is the backing field for avgBillPrice and starts at 0. Nothing here derives it from
        /// totals and counts, so it reads 0 unless a caller sets it.
        /// </summary>
        private decimal _avgBillPrice = 0;

        /// <summary>
        /// These share names with the per-row posAmount, depAmount and allAmount on ClassPayment,
        /// but nothing here adds the payments rows up.
        /// </summary>
        public decimal sum_posAmount { get; set; }
        public decimal sum_depAmount { get; set; }
        public decimal sum_allAmount { get; set; }

        /// <summary>
        /// 客户赠送
        /// </summary>
        public decimal userGiftAmount { get; set; }


        private decimal _avgPersonPrice = 0;

        public decimal presentCount { get; set; }
        public decimal presentAmount { get; set; }

        /// <summary>
        /// 客单价
        /// </summary>
        public decimal avgBillPrice
        {
            get { return _avgBillPrice; }
            set { _avgBillPrice = value; }
        }
        /// <summary>
        /// 人均消费
        /// </summary>
        public decimal avgPersonPrice
        {
            get { return _avgPersonPrice; }
            set { _avgPersonPrice = value; }
        }
        /// <summary>
        /// Like allCount and the other counts, refundQuantity is decimal, so it can hold fractional
        /// quantities.
        /// </summary>
        public decimal refundQuantity { get; set; }
        public decimal refundAmount { get; set; }
    }
}
