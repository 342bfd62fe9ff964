/*
 * Builds restaurant report rows from orders, order lines, payments, member balance records and
 * shifts using SqlSugar queries read WITH NOLOCK. Most methods turn optional date and text
 * arguments into an Expressionable filter, join the order master to the detail, category, payment,
 * desk or user tables, and project into report rows. Some reports page in the database with
 * ToPageList. Others load every matching row, group or total them in memory, then slice with the
 * private Page helper, which also sets the ref count. PaidLines and PaymentRows are shared query
 * builders behind several public reports.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.UI;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services.Services.Report
{
    /// <summary>
    /// Queries other tables by creating their service objects and calling AsQueryable, not through
    /// the base repository's own entity.
    /// </summary>
    public class corereportServices : Repository<Model.Reportsweldetofoodordering>, IcorereportServices
    {
        /// <summary>
        /// 订餐统计
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="className"></param>
        /// <param name="foodType"> 订餐类型（0:全部、1: 预定、2: 在线支付、3 : 购买消费卷、 4.刷卡消费卷、 5.储值）</param>
        /// <param name="name"></param>
        public List<ReportOrderDetail> Getweldetofoodorderdetail(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate, string className, int foodType, string name)
        {
            // The six type parameters follow the join order below: master a, shift c, store s,
            // desk fd, user u, detail d. The baseline keeps orders with payStatus 1 and drops
            // detail lines with dataType -1.
            var where =  Expressionable.Create<weldetofoodordermaster, weldetofoodorderclass, weldetostore, weldetofooddesk, weldetouser, weldetofoodorderdetail>();
            where = where.And((a, c, s, fd, u, d) => a.payStatus ==1 && d.dataType != -1);

            // Both date bounds are inclusive; a missing bound leaves that side open.
            if (startDate.HasValue) where = where.And((a, c, s, fd, u, d) => a.orderDate >= startDate);
            if (endDate.HasValue)  where = where.And((a, c, s, fd, u, d) => a.orderDate <= endDate);
            // className is an exact match against either the order number or the shift number.
            if (!string.IsNullOrEmpty(className)) where = where.And((a, c, s, fd, u, d) => a.orderNo.Equals(className) || c.classNumber.Equals(className));

            // Only the user is left-joined, so orders without a member still appear with null
            // userNumber and userMobile. An order lacking its shift, store, desk or lines drops
            // out. foodType 0 or less lets every line type pass. reduceAmount is amount +
            // feedAmount - taskAmount - allAmount, e.g. 50 + 5 - 3 - 45 = 7. point is always 0.
            // pageIndex and pageSize must have values because .Value is read.
            var order = new weldetofoodordermasterServices().AsQueryable()
                .InnerJoin<weldetofoodorderclass>((a, c) => a.classId == c.id)
                .InnerJoin<weldetostore>((a, c, s) => a.storeId == s.id)
                .InnerJoin<weldetofooddesk>((a, c, s,fd) => a.deskId == fd.id)
                .LeftJoin<weldetouser>((a, c, s, fd, u) => a.userId == u.id)
                .InnerJoin<weldetofoodorderdetail>((a, c, s, fd, u, d) => a.orderId == d.orderId)
                .Where((a, c, s, fd, u, d) => foodType>0 ? d.foodTypeId == foodType :true)
                .WhereIF(true, where.ToExpression())
                .Select((a, c, s, fd, u, d) => new ReportOrderDetail
                {
                    classNumber = c.classNumber,
                    orderNo = a.orderNo,
                    number=d.number,
                    name=d.name,
                    createTime= a.createTime,
                    quantity=d.quantity,
                    specName=d.specName,
                    price= d.price,
                    discount= d.discount,
                    amount= d.amount,
                    taskAmount= d.taskAmount,
                    feedAmount= d.feedAmount,
                    reduceAmount= d.amount+d.feedAmount- d.taskAmount -d.allAmount,
                    realAmount= d.realAmount,
                    allAmount= d.allAmount,
                    storeName = s.storeName,
                    deskNo = fd.number,
                    userNumber = u.number,
                    userMobile = u.mobile,
                    point = 0,
                }).With(SqlWith.NoLock).ToPageList(pageIndex.Value, pageSize.Value, ref count);

              // count now holds the total number of matching lines across all pages.
              return order;
        }

        /// <summary>
        /// 已付单的明细行（一次查询），带分类名；单品、赠送、交班分类汇总在内存中按此分组
        /// </summary>
        private List<Reportsweldetofoodordering> PaidLines(Expressionable<weldetofoodorderdetail, weldetofoodordermaster, weldetofoodcategory> where)
        {
            // Only lines of paid orders come back, with the caller's filter added on top. The
            // category is left-joined, so a line with no matching category keeps a null
            // foodTypeName. All rows load into memory so callers can group them.
            int paid = (int)GlobalEnumVars.OrderPayStatus.IsPay;
            return new weldetofoodorderdetailServices().AsQueryable()
                .InnerJoin<weldetofoodordermaster>((a, b) => a.orderId == b.orderId)
                .LeftJoin<weldetofoodcategory>((a, b, c) => a.foodTypeId == c.id)
                .Where((a, b, c) => b.payStatus == paid)
                .WhereIF(true, where.ToExpression())
                .Select((a, b, c) => new Reportsweldetofoodordering
                {
                    foodId = a.foodId,
                    foodSpecId = a.foodSpecId,
                    foodTypeId = a.foodTypeId,
                    foodTypeName = c.name,
                    name = a.name,
                    specName = a.specName,
                    dataType = a.dataType,
                    price = a.price,
                    quantity = a.quantity,
                    amount = a.amount,
                    realAmount = a.realAmount
                }).With(SqlWith.NoLock).ToList();
        }

        /// <summary>
        /// 单品查询：期间内已付单按菜品(规格)汇总点菜、退菜、赠菜、销售与优惠；name 匹配菜名，foodType 匹配分类名
        /// </summary>
        public List<Reportsweldetofoodordering> GetWeldetofoodorderings(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate, string name, string foodType)
        {
            // Order dates are inclusive bounds. name and foodType are substring matches on the
            // line name and the category name.
            var where = Expressionable.Create<weldetofoodorderdetail, weldetofoodordermaster, weldetofoodcategory>();
            if (startDate.HasValue) where = where.And((a, b, c) => b.orderDate >= startDate);
            if (endDate.HasValue) where = where.And((a, b, c) => b.orderDate <= endDate);
            if (!string.IsNullOrEmpty(name)) where = where.And((a, b, c) => a.name.Contains(name));
            if (!string.IsNullOrEmpty(foodType)) where = where.And((a, b, c) => c.name.Contains(foodType));

            int refund = (int)GlobalEnumVars.OrderingDataType.Refund, present = (int)GlobalEnumVars.OrderingDataType.Present;
            // Refund (-1) and gift (0) lines hold their own quantity and list amount; the other
            // lines are what was sold, at realAmount.
            var rows = PaidLines(where)
                .GroupBy(p => new { p.foodId, p.foodSpecId, p.name, p.specName, p.foodTypeId, p.foodTypeName })
                .Select(g =>
                {
                    // Sold lines are those that are neither refund nor gift. For example, sold qty
                    // 2 amount 40 realAmount 36, refund qty 1 amount 20, and gift qty 1 amount 20
                    // give quantity 4, amount 80, refQuantity 1, giveQuantity 1, saleQuantity 2,
                    // saleAmount 36 and reduceAmount 4. quantity and amount include the refund and
                    // gift lines.
                    var sold = g.Where(p => p.dataType != refund && p.dataType != present).ToList();
                    // The key includes name and specName, so lines of one foodId under different
                    // names form separate rows. A null category name becomes "" so sorting does
                    // not meet nulls.
                    return new Reportsweldetofoodordering
                    {
                        foodId = g.Key.foodId,
                        foodSpecId = g.Key.foodSpecId,
                        name = g.Key.name,
                        specName = g.Key.specName,
                        foodTypeId = g.Key.foodTypeId,
                        foodTypeName = g.Key.foodTypeName ?? "",
                        quantity = g.Sum(p => p.quantity),
                        amount = g.Sum(p => p.amount),
                        refQuantity = g.Where(p => p.dataType == refund).Sum(p => p.quantity),
                        refAmount = g.Where(p => p.dataType == refund).Sum(p => p.amount),
                        giveQuantity = g.Where(p => p.dataType == present).Sum(p => p.quantity),
                        giveAmount = g.Where(p => p.dataType == present).Sum(p => p.amount),
                        saleQuantity = sold.Sum(p => p.quantity),
                        saleAmount = sold.Sum(p => p.realAmount),
                        reduceAmount = sold.Sum(p => p.amount - p.realAmount)
                    };
                })
                .OrderBy(p => p.foodTypeName).ThenBy(p => p.name).ThenBy(p => p.specName).ToList();
            // Paging runs after grouping, so count is the number of grouped rows, not raw lines.
            return Page(rows, ref count, pageIndex, pageSize);
        }

        /// <summary>
        /// 交班分类汇总：该班次已付单中未退的菜，按分类合计数量、金额、实收（typePrice 为均价）
        /// </summary>
        public List<ClassFoodType> GetClassFoodType(long classId)
        {
            // Lines of one shift are kept except refunds; gift lines stay in the totals.
            int refund = (int)GlobalEnumVars.OrderingDataType.Refund;
            var where = Expressionable.Create<weldetofoodorderdetail, weldetofoodordermaster, weldetofoodcategory>()
                .And((a, b, c) => b.classId == classId && a.dataType != refund);
            // Groups by category name rather than id, so categories sharing a name merge and
            // uncategorised lines share the "" group. typePrice is amount over quantity rounded to
            // 2 places, e.g. 100 / 3 = 33.33. Zero quantity yields 0 instead of dividing.
            return PaidLines(where).GroupBy(p => p.foodTypeName ?? "").Select(g => new ClassFoodType
            {
                typeName = g.Key,
                typeQuantity = g.Sum(p => p.quantity),
                typeAmount = g.Sum(p => p.amount),
                typeRealAmount = g.Sum(p => p.realAmount),
                typePrice = g.Sum(p => p.quantity) == 0 ? 0 : Math.Round(g.Sum(p => p.amount) / g.Sum(p => p.quantity), 2)
            }).OrderBy(p => p.typeName).ToList();
        }

        /// <summary>
        /// 期间内的付款行（一次查询），带单号与支付方式名；Payment 为 0 时不按支付方式过滤，Status 大于 0 时只取该支付状态的单
        /// </summary>
        private ISugarQueryable<Reportsweldetofoodorderpayment> PaymentRows(DateTime? startDate, DateTime? endDate, int Status, int Payment)
        {
            // Returns an unexecuted query so callers can either page in SQL or load everything. A
            // Payment or Status of 0 or less adds no filter on that column.
            var where = Expressionable.Create<weldetofoodorderpayment, weldetofoodordermaster, weldetopayments>();
            if (Payment > 0) where = where.And((a, b, c) => a.paymentId == Payment);
            if (Status > 0) where = where.And((a, b, c) => b.payStatus == Status);
            if (startDate.HasValue) where = where.And((a, b, c) => b.orderDate >= startDate);
            if (endDate.HasValue) where = where.And((a, b, c) => b.orderDate <= endDate);
            // The payment-method table is left-joined, so an unknown paymentId gives a null name.
            // getBackAmount is the change, takeAmount - payAmount, e.g. 100 taken for 86 gives 14.
            return new weldetofoodorderpaymentServices().AsQueryable()
                .InnerJoin<weldetofoodordermaster>((a, b) => a.orderId == b.orderId)
                .LeftJoin<weldetopayments>((a, b, c) => a.paymentId == c.id)
                .WhereIF(true, where.ToExpression())
                .OrderBy(a => a.orderId)
                .Select((a, b, c) => new Reportsweldetofoodorderpayment
                {
                    id = a.id,
                    orderId = a.orderId,
                    orderNo = b.orderNo,
                    paymentId = a.paymentId,
                    paymentCode = a.paymentCode,
                    paymentName = c.name,
                    payName = c.name,
                    payAmount = a.payAmount,
                    takeAmount = a.takeAmount,
                    getBackAmount = a.takeAmount - a.payAmount,
                    status = b.payStatus,
                    storeId = b.storeId,
                    corpId = b.corpId
                }).With(SqlWith.NoLock);
        }

        /// <summary>
        /// 付款明细（分页）
        /// </summary>
        public List<Reportsweldetofoodorderpayment> GetOrderPaymentDetail(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate, int Status, int Payment)
        {
            var query = PaymentRows(startDate, endDate, Status, Payment);
            // Pages in SQL only when pageIndex is at least 1 and pageSize is positive. A null
            // value fails these lifted comparisons, so all rows load and count is their number.
            if (pageIndex >= 1 && pageSize > 0) return query.ToPageList(pageIndex.Value, pageSize.Value, ref count);
            var list = query.ToList();
            count = list.Count;
            return list;
        }

        /// <summary>
        /// 付款汇总：按支付方式合计交易金额/笔数与退款金额/笔数（退款行：金额为负或所属单已退款）
        /// </summary>
        public List<Reportsweldetofoodorderpayment> GetOrderPaymentSum(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate, int Status, int Payment)
        {
            // Loads all matching payments and totals them per payment method in memory.
            int refunded = (int)GlobalEnumVars.OrderPayStatus.Refund;
            var rows = PaymentRows(startDate, endDate, Status, Payment).ToList()
                .GroupBy(p => p.paymentId)
                .Select(g =>
                {
                    // A row counts as a refund if its amount is negative or its order is refunded;
                    // the rest count as payments. For example, 50, 30, -20, and 10 on a refunded
                    // order give payAmount 80 with count 2, and refundAmount 30 with refundCount
                    // 2. A positive Status other than refunded leaves only negative rows as
                    // refunds.
                    var refunds = g.Where(p => p.payAmount < 0 || p.status == refunded).ToList();
                    var pays = g.Except(refunds).ToList();
                    return new Reportsweldetofoodorderpayment
                    {
                        paymentId = g.Key,
                        paymentName = g.First().paymentName,
                        payName = g.First().paymentName,
                        payAmount = pays.Sum(p => p.payAmount),
                        count = pays.Count,
                        refundAmount = refunds.Sum(p => Math.Abs(p.payAmount)),
                        refundCount = refunds.Count
                    };
                }).OrderBy(p => p.paymentId).ToList();
            // count is the number of payment methods, not payment rows.
            return Page(rows, ref count, pageIndex, pageSize);
        }

        /// <summary>
        /// 打印查询：期间内已付单的明细行（分页），type 为订单类型（0 全部），name 匹配菜名，typeName 匹配分类名
        /// </summary>
        public List<weldetofoodorderdetail> Getweldetofoodorder(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate, int type, string name, string typeName)
        {
            // Only paid orders are kept. A type of 0 or less keeps every order type. name and
            // typeName are substring matches on the line name and the category name.
            var where = Expressionable.Create<weldetofoodorderdetail, weldetofoodordermaster, weldetofoodcategory>();
            int paid = (int)GlobalEnumVars.OrderPayStatus.IsPay;
            where = where.And((a, b, c) => b.payStatus == paid);
            if (startDate.HasValue) where = where.And((a, b, c) => b.orderDate >= startDate);
            if (endDate.HasValue) where = where.And((a, b, c) => b.orderDate <= endDate);
            if (type > 0) where = where.And((a, b, c) => b.ordertype == type);
            if (!string.IsNullOrEmpty(name)) where = where.And((a, b, c) => a.name.Contains(name));
            if (!string.IsNullOrEmpty(typeName)) where = where.And((a, b, c) => c.name.Contains(typeName));
            // Returns detail entities with orderNo and typeName filled from the joins. The
            // category left join leaves typeName null when no category matches.
            var query = new weldetofoodorderdetailServices().AsQueryable()
                .InnerJoin<weldetofoodordermaster>((a, b) => a.orderId == b.orderId)
                .LeftJoin<weldetofoodcategory>((a, b, c) => a.foodTypeId == c.id)
                .WhereIF(true, where.ToExpression())
                .OrderBy(a => a.orderId)
                .Select((a, b, c) => new weldetofoodorderdetail
                {
                    id = a.id, orderId = a.orderId, orderNo = b.orderNo, entryNo = a.entryNo,
                    foodId = a.foodId, foodSpecId = a.foodSpecId, foodTypeId = a.foodTypeId, typeName = c.name,
                    number = a.number, name = a.name, specName = a.specName,
                    quantity = a.quantity, price = a.price, realPrice = a.realPrice, discount = a.discount,
                    amount = a.amount, realAmount = a.realAmount, taskAmount = a.taskAmount, feedAmount = a.feedAmount,
                    reduceAmount = a.reduceAmount, allAmount = a.allAmount, dataType = a.dataType, itemType = a.itemType,
                    taskTitle = a.taskTitle, feedTitle = a.feedTitle, parcel = a.parcel, remark = a.remark
                }).With(SqlWith.NoLock);
            // Uses the same paging rule as GetOrderPaymentDetail: without a valid page, every row
            // comes back and count is their number.
            if (pageIndex >= 1 && pageSize > 0) return query.ToPageList(pageIndex.Value, pageSize.Value, ref count);
            var list = query.ToList();
            count = list.Count;
            return list;
        }

        /// <summary>
        /// 所有订单列表：期间内的单（marketId 大于 0 时只取该市别班次的单），sumRow 为全部匹配行的合计
        /// </summary>
        public List<Reportsweldetofoodordermaster> Getweldetofoodordermaster(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate, int marketId, ref Reportsweldetofoodordermaster sumRow)
        {
            // No pay-status filter is applied, so orders of every status are listed.
            var where = Expressionable.Create<weldetofoodordermaster>();
            if (startDate.HasValue) where = where.And(a => a.orderDate >= startDate);
            if (endDate.HasValue) where = where.And(a => a.orderDate <= endDate);
            // The date filter is applied before the joins. Shift, desk and operator are
            // left-joined, so missing ones give null names without dropping the order.
            var query = new weldetofoodordermasterServices().AsQueryable().WhereIF(true, where.ToExpression())
                .LeftJoin<weldetofoodorderclass>((a, c) => a.classId == c.id)
                .LeftJoin<weldetofooddesk>((a, c, d) => a.deskId == d.id)
                .LeftJoin<sysuser>((a, c, d, u) => a.sysUserId == u.id);
            // Filtering on the joined shift's marketId drops orders that have no matching shift.
            if (marketId > 0) query = query.Where((a, c, d, u) => c.marketId == marketId);
            var rows = query.OrderBy(a => a.orderDate, OrderByType.Desc)
                .Select((a, c, d, u) => new Reportsweldetofoodordermaster
                {
                    orderId = a.orderId, orderNo = a.orderNo, number = a.number, orderDate = a.orderDate,
                    storeId = a.storeId, storeName = a.storeName, corpId = a.corpId, classId = a.classId,
                    deskId = a.deskId, deskName = d.name, person = a.person, ordertype = a.ordertype,
                    userId = a.userId, sysUserId = a.sysUserId, sysUserName = u.userName,
                    payStatus = a.payStatus, status = a.status, sourceType = a.sourceType, createTime = a.createTime, remark = a.remark,
                    sumQuantity = a.sumQuantity, sumAmount = a.sumAmount, sumRealAmount = a.sumRealAmount,
                    sumTaskAmount = a.sumTaskAmount, sumFeedAmount = a.sumFeedAmount, sumFreeAmount = a.sumFreeAmount,
                    sumReduceAmount = a.sumReduceAmount, sumPresentAmount = a.sumPresentAmount,
                    sumDiscountAmount = a.sumDiscountAmount, sumFloorAmount = a.sumFloorAmount, sumAllAmount = a.sumAllAmount,
                    orderAmount = a.sumAllAmount, orderCount = a.person
                }).With(SqlWith.NoLock).ToList();
            // The totals row is built from every matching order before paging, so it covers all
            // pages, not just the one returned.
            sumRow = new Reportsweldetofoodordermaster
            {
                orderNo = "合计",
                person = rows.Sum(p => p.person),
                sumQuantity = rows.Sum(p => p.sumQuantity),
                sumAmount = rows.Sum(p => p.sumAmount),
                sumRealAmount = rows.Sum(p => p.sumRealAmount),
                sumTaskAmount = rows.Sum(p => p.sumTaskAmount),
                sumFeedAmount = rows.Sum(p => p.sumFeedAmount),
                sumFreeAmount = rows.Sum(p => p.sumFreeAmount),
                sumReduceAmount = rows.Sum(p => p.sumReduceAmount),
                sumPresentAmount = rows.Sum(p => p.sumPresentAmount),
                sumDiscountAmount = rows.Sum(p => p.sumDiscountAmount),
                sumFloorAmount = rows.Sum(p => p.sumFloorAmount),
                sumAllAmount = rows.Sum(p => p.sumAllAmount),
                orderAmount = rows.Sum(p => p.sumAllAmount),
                orderCount = rows.Sum(p => p.person)
            };
            return Page(rows, ref count, pageIndex, pageSize);
        }

        /// <summary>
        /// 会员消费合计：该会员期间内已付单的金额、数量、人数与积分之和
        /// </summary>
        public ReportUserMaster GetReportUserMaster(long id, DateTime? startDate, DateTime? endDate)
        {
            // Only that member's paid orders within the inclusive dates count. A null userPoint
            // counts as 0, and with no orders every total is 0.
            int paid = (int)GlobalEnumVars.OrderPayStatus.IsPay;
            var where = Expressionable.Create<weldetofoodordermaster>().And(a => a.userId == id && a.payStatus == paid);
            if (startDate.HasValue) where = where.And(a => a.orderDate >= startDate);
            if (endDate.HasValue) where = where.And(a => a.orderDate <= endDate);
            var rows = new weldetofoodordermasterServices().AsQueryable().WhereIF(true, where.ToExpression()).With(SqlWith.NoLock).ToList();
            return new ReportUserMaster
            {
                userId = id,
                person = rows.Sum(p => p.person),
                sumQuantity = rows.Sum(p => p.sumQuantity),
                sumAmount = rows.Sum(p => p.sumAmount),
                sumRealAmount = rows.Sum(p => p.sumRealAmount),
                sumReduceAmount = rows.Sum(p => p.sumReduceAmount),
                sumDiscountAmount = rows.Sum(p => p.sumDiscountAmount),
                sumAllAmount = rows.Sum(p => p.sumAllAmount),
                userPoint = rows.Sum(p => p.userPoint ?? 0)
            };
        }

        /// <summary>
        /// 会员余额：该会员期间内最后一笔有效余额记录之后的余额及其操作员；期间内无记录时余额为空
        /// </summary>
        public ReportUserBalance GetReportUserBalance(long id, DateTime? startDate, DateTime? endDate)
        {
            // Only checked balance records of the member within the inclusive dates are
            // considered.
            int valid = (int)GlobalEnumVars.BalanceStatus.IsCheck;
            var where = Expressionable.Create<weldetouserbalance>().And(a => a.userId == id && a.status == valid);
            if (startDate.HasValue) where = where.And(a => a.createTime >= startDate);
            if (endDate.HasValue) where = where.And(a => a.createTime <= endDate);
            // Newest by createTime first, so the record taken is the latest one in the period.
            var last = new weldetouserbalanceServices().AsQueryable().WhereIF(true, where.ToExpression())
                .OrderBy(a => a.createTime, OrderByType.Desc).First();
            // A null result yields an empty ReportUserBalance with no balance or operator.
            return last == null ? new ReportUserBalance() : new ReportUserBalance { balance = last.balance, sysUserId = last.sysUserId };
        }

        /// <summary>
        /// 会员储值查询：期间内的充值与充值退款记录，txtNumber 匹配会员编号、手机或姓名；sumRow 为全部匹配行的合计
        /// </summary>
        public List<ReportBalance> Getweldetouserbalance(ref int count, int pageIndex, int pageSize, DateTime startDate, DateTime endDate, string txtNumber, ref ReportBalance sumRow)
        {
            // Only deposit and deposit-refund records are kept. Both dates are required and
            // inclusive, and records of every status are included.
            int deposit = (int)GlobalEnumVars.UserBalanceSourceTypes.Deposit, depositRefund = (int)GlobalEnumVars.UserBalanceSourceTypes.DepositRefund;
            var where = Expressionable.Create<weldetouserbalance, weldetouser, weldetopayments, sysuser>()
                .And((a, u, p, s) => (a.type == deposit || a.type == depositRefund) && a.createTime >= startDate && a.createTime <= endDate);
            // One text box matches member number, mobile or name by substring.
            if (!string.IsNullOrEmpty(txtNumber))
                where = where.And((a, u, p, s) => u.number.Contains(txtNumber) || u.mobile.Contains(txtNumber) || u.userName.Contains(txtNumber));
            // User, payment method and operator are left-joined, so records missing any of them
            // keep null names.
            var rows = new weldetouserbalanceServices().AsQueryable()
                .LeftJoin<weldetouser>((a, u) => a.userId == u.id)
                .LeftJoin<weldetopayments>((a, u, p) => a.paymentId == p.id)
                .LeftJoin<sysuser>((a, u, p, s) => a.sysUserId == s.id)
                .WhereIF(true, where.ToExpression())
                .OrderBy(a => a.createTime, OrderByType.Desc)
                .Select((a, u, p, s) => new ReportBalance
                {
                    id = a.id, createTime = a.createTime, paymentTime = a.paymentTime,
                    userName = u.userName, mobile = u.mobile, usernumber = u.number,
                    type = a.type, status = a.status, payment = p.name,
                    money = a.money, giftAmount = a.giftAmount, balance = a.balance, giftBalance = a.giftBalance,
                    sysUser = s.userName, memo = a.memo
                }).With(SqlWith.NoLock).ToList();
            // typeName and statusName are not columns, so the enum descriptions are filled in
            // memory after loading.
            rows.ForEach(r =>
            {
                r.typeName = EnumHelper.GetDescByValue<GlobalEnumVars.UserBalanceSourceTypes>(r.type);
                r.statusName = EnumHelper.GetDescByValue<GlobalEnumVars.BalanceStatus>(r.status);
            });
            // Null money or giftAmount counts as 0. The totals cover every matching record, not
            // just the returned page.
            sumRow = new ReportBalance
            {
                userName = "合计",
                money = rows.Sum(p => p.money ?? 0),
                giftAmount = rows.Sum(p => p.giftAmount ?? 0)
            };
            // pageIndex is an int here; 0 or a non-positive pageSize returns every row.
            return Page(rows, ref count, pageIndex, pageSize);
        }

        /// <summary>
        /// 交班查询：期间内开始的班次（分页），classnumber 匹配班次号；各班次的合计见 weldetofoodorderclassServices.FillTotals
        /// </summary>
        public List<ClassDataDto> GetclassOff(ref int count, int pageIndex, int pageSize, DateTime startDate, DateTime endDate, string classnumber)
        {
            // Shifts are selected by start date within the inclusive range. classnumber is a
            // substring match.
            var where = Expressionable.Create<weldetofoodorderclass>().And(a => a.starDate >= startDate && a.starDate <= endDate);
            if (!string.IsNullOrEmpty(classnumber)) where = where.And(a => a.classNumber.Contains(classnumber));
            // Market and operator are left-joined. A shift still open, with no endDate, shows the
            // current time as its end.
            var rows = new weldetofoodorderclassServices().AsQueryable().WhereIF(true, where.ToExpression())
                .LeftJoin<weldetostoremarket>((a, m) => a.marketId == m.id)
                .LeftJoin<sysuser>((a, m, u) => a.sysUserId == u.id)
                .OrderBy(a => a.starDate, OrderByType.Desc)
                .Select((a, m, u) => new ClassDataDto
                {
                    classId = a.id,
                    classNumber = a.classNumber,
                    userName = u.userName,
                    starDate = a.starDate,
                    endDate = a.endDate ?? DateTime.Now,
                    marketName = m.name,
                    cashBoxMoney = a.cashBoxMoney,
                    settlementUn = a.settlementUn
                }).With(SqlWith.NoLock).ToPageList(pageIndex, pageSize, ref count);
            // FillTotals receives only the current page's rows, so totals are filled for that page
            // alone.
            weldetofoodorderclassServices.FillTotals(rows);
            return rows;
        }

        /// <summary>
        /// 内存分页：count 为总行数；页码或页大小无效时返回全部
        /// </summary>
        private static List<TRow> Page<TRow>(List<TRow> rows, ref int count, int? pageIndex, int? pageSize)
        {
            // count is set before slicing, so it is always the full row count. For example, 25
            // rows with pageIndex 3 and pageSize 10 skip 20, return 5, and set count 25. A page
            // past the end returns an empty list, and a null or non-positive page returns all
            // rows.
            count = rows.Count;
            if (!(pageIndex >= 1 && pageSize > 0)) return rows;
            return rows.Skip((pageIndex.Value - 1) * pageSize.Value).Take(pageSize.Value).ToList();
        }
    }

}
