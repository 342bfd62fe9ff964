/*
 * Reads and writes the payment rows recorded against food orders through the inherited repository.
 * Insert, update and delete each go through Change<weldetofoodorderpayment>(), while the read
 * methods build queries from AsQueryable(). Two of the read methods join payments to a table that
 * supplies payName. QueryOrderPayment also folds an order's rows into one summary row for display.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace FendaRo.Services
{
    /// <summary>
    /// weldetofoodorderpayment
    /// </summary>
    public  class weldetofoodorderpaymentServices : Repository<weldetofoodorderpayment>,IweldetofoodorderpaymentServices
    {
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodorderpayment entity)
        {
            return Change<weldetofoodorderpayment>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetofoodorderpayment> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 修改 
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodorderpayment entity)
        {
            // Only orderId, paymentId, paymentCode and payAmount are written, for the row whose id
            // matches entity.id; every other column keeps its stored value.
            return Change<weldetofoodorderpayment>().Update(a => new weldetofoodorderpayment() {orderId = entity.orderId ,paymentId= entity.paymentId,paymentCode = entity.paymentCode,payAmount= entity.payAmount}, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<weldetofoodorderpayment> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                result = Change<weldetofoodorderpayment>().Update(a => new weldetofoodorderpayment() {orderId = item.orderId ,paymentId= item.paymentId,paymentCode = item.paymentCode,payAmount= item.payAmount},a => a.id == item.id);
            }
            return result;
        }

       /// <summary>
       /// 删除
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetofoodorderpayment>().DeleteById(id);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (var item in ids)
            {
                result = Change<weldetofoodorderpayment>().DeleteById(item);
            }
            return result;
        }


        /// <summary>
        /// 查詢
        /// </summary>
        /// <param name="orderIds"></param>
        /// <returns></returns>
        public List<weldetofoodorderpayment> SelectByOrderId(List<long> orderIds)
        {
            var list = AsQueryable();
            // The orderId filter is part of the query, so only matching rows come back rather than
            // the whole table.
            var result = list.Where(p => orderIds.Contains(p.orderId)).ToList();
            return result;
        }
        public List<weldetofoodorderpayment> GetCaChe()
        {
            // Returns the result of base.GetList() unchanged; no caching happens in this class.
            return base.GetList();
        }

        public List<weldetofoodorderpayment> QueryAsync(long orderId)
        {
            var data = new List<weldetofoodorderpayment>();

            var whereExpression = SqlSugar.Expressionable.Create<weldetofoodorderpayment>();
            // An orderId of zero or less adds no condition, so the query returns every payment
            // row, ordered by id.
            if (orderId > 0)
            {
                whereExpression = whereExpression.And(a => a.orderId == orderId);
            }
            // WhereIF(true, …) always applies the built expression, which is empty when no
            // condition was added.
            data = AsQueryable().WhereIF(true, whereExpression.ToExpression())
                  .OrderBy(a => a.id, SqlSugar.OrderByType.Asc)
                  .ToList();
            return data;
        }
        /// <summary>
        /// 查订单付款情况
        /// </summary>
        /// <param name="orderIds"></param>
        /// <returns></returns>
        public List<weldetofoodorderpayment> QueryOrderpayments(List<long> orderIds, sysuser sysUser)
        {
            // The join to weldetofoodordermaster supplies storeId and corpId, and the join to
            // weldetopayments supplies payName. Because both are left joins, payment rows with no
            // matching order or payment method are still returned. The query carries a
            // WITH(NOLOCK) hint.
            var data = AsQueryable().LeftJoin<weldetofoodordermaster>((a, b) => a.orderId == b.orderId)
                                    .LeftJoin<weldetopayments>((a,b,c) => a.paymentId == c.id)
                                    .Where((a, b, c) => orderIds.Contains(a.orderId))
                .Select((a, b, c) => new weldetofoodorderpayment
                {
                    id = a.id,
                    orderId = a.orderId,
                    paymentId = a.paymentId,
                    paymentCode = a.paymentCode,
                    payAmount = a.payAmount,
                    payName = c.name, 
                    storeId = b.storeId,
                    corpId = b.corpId
                }).With("WITH(NOLOCK) ")
                .ToList();

            return data;
        }


        public weldetofoodorderpayment QueryOrderPayment(long orderId,int cashPay, ref List<weldetofoodorderpayment> paymentList)
        {
            // The caller's list is replaced with this order's rows, each joined to its payment
            // name. Each row's getBackAmount is takeAmount minus payAmount; for example, take 100
            // and pay 80 gives 20.
            paymentList = AsQueryable().LeftJoin<weldetopayments>((a, b) => a.paymentId == b.id)
                .Where((a, b) => a.orderId == orderId)
                .Select((a, b) => new weldetofoodorderpayment
                {
                    id = a.id,
                    orderId = a.orderId,
                    paymentId = a.paymentId,
                    paymentCode = a.paymentCode,
                    payAmount = a.payAmount,
                    payName = b.name,
                    takeAmount = a.takeAmount,
                    getBackAmount = a.takeAmount - a.payAmount
                }).With("WITH(NOLOCK) ")
                .ToList();

            // On the summary row only orderId, payName and getBackAmount are filled in; payAmount
            // stays 0.
            weldetofoodorderpayment payment = new weldetofoodorderpayment();
            payment.orderId = orderId;
            payment.payAmount = 0;
            payment.payName = "";
            payment.getBackAmount = 0;

            foreach (var item in paymentList)
            {
                // Each row adds text containing a colon, so payName is never empty after the first
                // row, and every later row is preceded by ";".
                if (!string.IsNullOrEmpty(payment.payName))
                    payment.payName += ";";

                payment.payName += $"{item.payName}:{item.payAmount}";

                // Change is summed only over rows whose paymentId equals cashPay. With Cash (pay
                // 80, take 100) and Card (pay 20, take 20), and cashPay set to Cash's id, payName
                // is "Cash:80;Card:20" and getBackAmount is 20.
                if (item.paymentId == cashPay)
                    payment.getBackAmount += item.takeAmount - item.payAmount;
            }

            return payment;
        }
    }
}
