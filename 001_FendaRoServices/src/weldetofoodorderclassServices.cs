/*
 * Keeps cashier shift records: shift number, user, market, start and end dates, off-duty flag,
 * cash box amount and upload state. Unlike the other services, deletes here remove rows physically
 * through DeleteById. QueryUpdataOrderClass gathers the shifts whose isUpload flag is still false
 * and joins each one to its store market to fill markName. Setting isUpload through UpdateAsync is
 * what takes a shift out of that set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Repository;
using FendaRo.Model;
using FendaRo.Library;
using FendaRo.Services.Services.Report;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetofoodorderclassServices : Repository<weldetofoodorderclass>,IweldetofoodorderclassServices
    {
        /// <summary>
        /// 新增班次信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodorderclass entity)
        {
            return Change<weldetofoodorderclass>().Insert(entity);
        }

        /// <summary>
        ///批量添加或修改班次信息
        /// </summary>
        /// <param name="entity"></param>
        public bool InsertOrUpdate(List<weldetofoodorderclass> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新班次信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodorderclass entity)
        {
            // storeId is not among the copied columns, so updating a shift never changes its
            // store.
            return Change<weldetofoodorderclass>().Update(a => new weldetofoodorderclass
            {
                classNumber = entity.classNumber,
                sysUserId = entity.sysUserId,
                marketId = entity.marketId,
                starDate = entity.starDate,
                endDate = entity.endDate,
                createTime = entity.createTime,
                classOff = entity.classOff,
                isUpload=entity.isUpload,
                cashBoxMoney = entity.cashBoxMoney
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// 批量更新班次信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofoodorderclass> entity)
        {
            // res is false if any item's update fails, and an empty list returns true.
            bool res = true;
            foreach (var item in entity)
            {
                res &= Change<weldetofoodorderclass>().Update(a => new weldetofoodorderclass
                {
                    classNumber = item.classNumber,
                    sysUserId = item.sysUserId,
                    marketId = item.marketId,
                    starDate = item.starDate,
                    endDate = item.endDate,
                    createTime = item.createTime,
                    classOff = item.classOff,
                    isUpload = item.isUpload,
                    cashBoxMoney = item.cashBoxMoney
                }, a => a.id == item.id);
            }
            return res;
        }
        /// <summary>
        /// 删除班次信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // This is a physical delete, so the shift row is removed rather than flagged.
            return Change<weldetofoodorderclass>().DeleteById(id);
        }

        /// <summary>
        /// 批量删除班次信息
        /// </summary>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Each id is deleted separately. bl is false if any delete fails, and an empty array
            // returns true.
            bool bl = true;
            foreach (int id in ids)
            {
                bl &= Change<weldetofoodorderclass>().DeleteById(id);
            }
            return bl;
        }
        /// <summary>
        /// 得到所有班次信息
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodorderclass> GetCaChe()
        {
            return GetList();
        }
        /// <summary>
        /// 查询班次信息（包含分页）
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetofoodorderclass> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetofoodorderclass>();
            var where = Expressionable.Create<weldetofoodorderclass>();
            // There is no isDelete filter here. With an empty sName there is no condition at all,
            // so every shift is listed.
            if (!string.IsNullOrEmpty(sName))
            {
                where = where.And(a => a.classNumber.Contains(sName));
            }
            // Paging applies only when pageIndex is at least 1 and pageSize is positive. Then
            // count receives the total number of matches, and the rows are sorted by id before the
            // page is cut.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToList();
            }
            return list;
        }
        /// <summary>
        /// 交班数据：班次信息、已付单合计、付款方式、充值、菜品类别和出品部门汇总
        /// </summary>
        public ClassDataDto GetClassData(long classId)
        {
            ClassDataDto data = AsQueryable()
                .LeftJoin<weldetostoremarket>((a, m) => a.marketId == m.id)
                .LeftJoin<sysuser>((a, m, u) => a.sysUserId == u.id)
                .Where((a, m, u) => a.id == classId)
                .Select((a, m, u) => new ClassDataDto
                {
                    classId = a.id,
                    classNumber = a.classNumber,
                    userName = u.userName,
                    starDate = a.starDate,
                    endDate = a.endDate ?? DateTime.Now,
                    marketName = m.name,
                    cashBoxMoney = a.cashBoxMoney
                }).First();
            if (data == null) return null;
            FillTotals(new List<ClassDataDto> { data });

            // Orders still open on this shift are the ones not yet settled.
            data.settlementUn = Change<weldetofoodorderingmaster>().Count(p => p.classId == classId);
            // One line per payment method, order payments and top-ups side by side.
            data.payments = data.Consumption.Select(p => p.payMentName)
                .Union(data.userDeposits.Select(p => p.payMentName))
                .Select(name => new ClassPayment
                {
                    payName = name,
                    posAmount = data.Consumption.Where(p => p.payMentName == name).Sum(p => p.Amount),
                    payCount = data.Consumption.Where(p => p.payMentName == name).Sum(p => p.payCount)
                               + data.userDeposits.Where(p => p.payMentName == name).Sum(p => p.Count),
                    depAmount = data.userDeposits.Where(p => p.payMentName == name).Sum(p => p.Amount)
                }).ToList();
            data.payments.ForEach(p => p.allAmount = p.posAmount + p.depAmount);
            data.foodTypes = new corereportServices().GetClassFoodType(classId);

            // Paid, not refunded lines per producing department of the dish.
            var lines = Change<weldetofoodorderdetail>().AsQueryable()
                .InnerJoin<weldetofoodordermaster>((a, b) => a.orderId == b.orderId)
                .LeftJoin<weldetofood>((a, b, f) => a.foodId == f.id)
                .LeftJoin<weldetodepartment>((a, b, f, d) => f.departId == d.id)
                .Where((a, b, f, d) => b.classId == classId && b.payStatus == (int)GlobalEnumVars.OrderPayStatus.IsPay
                                       && a.dataType != (int)GlobalEnumVars.OrderingDataType.Refund)
                .Select((a, b, f, d) => new ClassDeparts
                {
                    dptName = d.name,
                    dptQuantity = a.quantity,
                    dptAmount = a.amount,
                    dptRealAmount = a.realAmount
                }).ToList();
            data.departList = lines.GroupBy(p => p.dptName ?? "").Select(g => new ClassDeparts
            {
                dptName = g.Key,
                dptQuantity = g.Sum(p => p.dptQuantity),
                dptAmount = g.Sum(p => p.dptAmount),
                dptRealAmount = g.Sum(p => p.dptRealAmount),
                dptPrice = g.Sum(p => p.dptQuantity) == 0 ? 0 : Math.Round(g.Sum(p => p.dptAmount) / g.Sum(p => p.dptQuantity), 2)
            }).OrderBy(p => p.dptName).ToList();
            return data;
        }

        /// <summary>
        /// 为各班次汇总已付单、付款、会员充值与消费（一次查询各表，按班次在内存中分组）
        /// </summary>
        internal static void FillTotals(List<ClassDataDto> rows)
        {
            if (rows.Count == 0) return;
            List<long> ids = rows.Select(p => p.classId).ToList();
            int paid = (int)GlobalEnumVars.OrderPayStatus.IsPay;
            var orders = new weldetofoodordermasterServices().AsQueryable()
                .Where(p => ids.Contains(p.classId) && p.payStatus == paid).ToList();
            var pays = new weldetofoodorderpaymentServices().AsQueryable()
                .InnerJoin<weldetofoodordermaster>((a, b) => a.orderId == b.orderId)
                .LeftJoin<weldetopayments>((a, b, c) => a.paymentId == c.id)
                .Where((a, b, c) => ids.Contains(b.classId) && b.payStatus == paid)
                .Select((a, b, c) => new Consumption { classId = b.classId, paymentId = a.paymentId, payMentName = c.name, payCount = 1, Amount = a.payAmount })
                .ToList();
            int valid = (int)GlobalEnumVars.BalanceStatus.IsCheck;
            var balances = new weldetouserbalanceServices().AsQueryable()
                .Where(p => ids.Contains(p.classId) && p.status == valid).ToList();
            var payNames = new weldetopaymentsService().AsQueryable().ToList();
            var lines = new weldetofoodorderdetailServices().AsQueryable()
                .InnerJoin<weldetofoodordermaster>((a, b) => a.orderId == b.orderId)
                .Where((a, b) => ids.Contains(b.classId) && b.payStatus == paid && a.dataType != (int)GlobalEnumVars.OrderingDataType.Normal)
                .Select((a, b) => new weldetofoodorderdetail { orderId = b.classId, dataType = a.dataType, quantity = a.quantity, amount = a.amount })
                .ToList();

            foreach (var row in rows)
            {
                var o = orders.Where(p => p.classId == row.classId).ToList();
                row.allCount = o.Count;
                row.allPerson = o.Sum(p => p.person);
                row.allFoodCount = o.Sum(p => p.sumQuantity);
                row.sunReduceAmount = o.Sum(p => p.sumReduceAmount);
                row.sumShouldAmount = o.Sum(p => p.sumAllAmount) + row.sunReduceAmount;
                row.sumRealAmount = o.Sum(p => p.sumAllAmount);
                row.sumFloorAmount = o.Sum(p => p.sumFloorAmount);
                row.sumAllAmount = row.sumRealAmount + row.sumFloorAmount;
                row.sumDiscountAmount = o.Sum(p => p.sumDiscountAmount);
                row.sumFreeAmount = o.Sum(p => p.sumFreeAmount);
                row.presentAmount = o.Sum(p => p.sumPresentAmount);
                row.avgBillPrice = row.allCount == 0 ? 0 : Math.Round(row.sumRealAmount / row.allCount, 2);
                row.avgPersonPrice = row.allPerson == 0 ? 0 : Math.Round(row.sumRealAmount / row.allPerson, 2);

                // Lines carry the shift id in orderId (see the projection above).
                var l = lines.Where(p => p.orderId == row.classId).ToList();
                row.presentCount = l.Where(p => p.dataType == (int)GlobalEnumVars.OrderingDataType.Present).Sum(p => p.quantity);
                row.refundQuantity = l.Where(p => p.dataType == (int)GlobalEnumVars.OrderingDataType.Refund).Sum(p => p.quantity);
                row.refundFoodCount = row.refundQuantity;
                row.refundAmount = l.Where(p => p.dataType == (int)GlobalEnumVars.OrderingDataType.Refund).Sum(p => p.amount);

                row.Consumption = pays.Where(p => p.classId == row.classId).GroupBy(p => new { p.paymentId, p.payMentName })
                    .Select(g => new Consumption { classId = row.classId, paymentId = g.Key.paymentId, payMentName = g.Key.payMentName, payCount = g.Count(), Amount = g.Sum(p => p.Amount) })
                    .ToList();
                var b = balances.Where(p => p.classId == row.classId).ToList();
                var deposits = b.Where(p => p.type == (int)GlobalEnumVars.UserBalanceSourceTypes.Deposit).ToList();
                row.userDeposits = deposits.GroupBy(p => p.paymentId).Select(g => new userDeposit
                {
                    classId = row.classId,
                    paymentId = g.Key,
                    payMentName = payNames.Where(p => p.id == g.Key).Select(p => p.name).FirstOrDefault(),
                    Count = g.Count(),
                    Amount = g.Sum(p => p.money),
                    giftAmount = g.Sum(p => p.giftAmount)
                }).ToList();
                row.sum_depCount = deposits.Count;
                row.userGiftAmount = deposits.Sum(p => p.giftAmount);
                var consumes = b.Where(p => p.type == (int)GlobalEnumVars.UserBalanceSourceTypes.Consume).ToList();
                row.Sum_consumeCount = consumes.Count;
                row.sum_consumeAmount = consumes.Sum(p => p.money);
                row.sum_posAmount = row.Consumption.Sum(p => p.Amount);
                row.sum_depAmount = row.userDeposits.Sum(p => p.Amount);
                row.sum_allAmount = row.sum_posAmount + row.sum_depAmount;
            }
        }

        public List<weldetofoodorderclass> QueryUpdataOrderClass( )
        {
            // A left join keeps a shift even when no market matches its marketId; in that case
            // markName stays null. Only shifts with isUpload false are returned.
            return new weldetofoodorderclassServices().AsQueryable()
                 .LeftJoin<weldetostoremarket>((a, m) => a.marketId == m.id)
                    .Where((a, m) => a.isUpload == false)
                .Select((a, m) => new weldetofoodorderclass  {
                id = a.id,
                storeId = a.storeId,
                classNumber = a.classNumber,
                sysUserId = a.sysUserId,
                marketId = a.marketId,
                markName = m.name,
                starDate = a.starDate,
                endDate = a.endDate,
                createTime = a.createTime,
                classOff = a.classOff,
                isUpload = a.isUpload,
                cashBoxMoney = a.cashBoxMoney
                }).ToList();


        }

    }
}
