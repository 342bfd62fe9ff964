/*
 * Manages order header records for an ordering table: it creates headers, fills them from a desk's
 * preset foods, rebuilds their totals from the order lines, parks them, and reads them back in
 * several shapes. Every read and write goes through the repository base, either through
 * Change<T>() or through AsQueryable(). Headers with deskId 0 belong to one system user and get a
 * daily four-digit number taken from the highest number for deskId 0 in weldetofoodordermaster.
 * Parked orders keep their row but have deskId -1. GreateOrderingMaster inserts a header first,
 * then binds desk foods, then updates the desk tag, and finally re-reads the row, so the caller
 * gets back the stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using Newtonsoft.Json;
using SqlSugar;
using SqlSugar.Extensions;
using Yitter.IdGenerator;

namespace FendaRo.Services
{
    public class weldetofoodorderingmasterServices : Repository<weldetofoodorderingmaster>, IweldetofoodorderingmasterServices
    {
        /// <summary>
        /// Inserts through Change&lt;T&gt;() and returns the bool reported by Insert.
        /// </summary>
        public bool InsertAsync(weldetofoodorderingmaster entity)
        {
            return Change<weldetofoodorderingmaster>().Insert(entity);
        }

        //批量插入实体(速度快)
        public bool InsertOrUpdate(List<weldetofoodorderingmaster> entity)
        {
            // The call must go through base; without it this overload would resolve to itself and
            // recurse.
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetofoodorderingmaster entity)
        {
            // Writes only the listed columns to the row with a matching orderId. Columns that are
            // not listed, such as storeId, classId, person, sysUserId, createTime,
            // sumPresentAmount and sumReduceAmount, keep their stored values.
            return
            Change<weldetofoodorderingmaster>().Update(a => new weldetofoodorderingmaster()
            {
                orderNo = entity.orderNo,
                number = entity.number,
                orderDate = entity.orderDate,
                foodCount = entity.foodCount,
                sumQuantity = entity.sumQuantity,
                sumAmount = entity.sumAmount,
                sumRealAmount = entity.sumRealAmount,
                sumTaskAmount = entity.sumTaskAmount,
                sumFeedAmount = entity.sumFeedAmount,
                sumAllAmount = entity.sumAllAmount,
                sumAllAmount1 = entity.sumAllAmount1,
                sumFloorAmount = entity.sumFloorAmount,
                sumDiscountAmount = entity.sumDiscountAmount,
                sumFreeAmount = entity.sumFreeAmount,
                telephone = entity.telephone,
                ordertype = entity.ordertype,
                deskId = entity.deskId,
                userId = entity.userId,
                payStatus = entity.payStatus,
                status = entity.status
            }, a => a.orderId == entity.orderId);
        }
        /// <summary>
        /// Returns false if any update fails. An empty list returns true.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodorderingmaster> entity)
        {
            bool bResult = true;
            foreach (var item in entity)
            {
                // The non-short-circuit &= still sends every update after a failure. Unlike the
                // single-entity overload, this one leaves orderNo unchanged.
                bResult &=
                Change<weldetofoodorderingmaster>().Update(a => new weldetofoodorderingmaster()
                {
                    number = item.number,
                    orderDate = item.orderDate,
                    foodCount =item.foodCount,
                    sumQuantity = item.sumQuantity,
                    sumAmount = item.sumAmount,
                    sumRealAmount = item.sumRealAmount,
                    sumTaskAmount = item.sumTaskAmount,
                    sumFeedAmount = item.sumFeedAmount,
                    sumAllAmount = item.sumAllAmount,
                    sumAllAmount1 = item.sumAllAmount1,
                    sumFloorAmount = item.sumFloorAmount,
                    sumDiscountAmount = item.sumDiscountAmount,
                    sumFreeAmount = item.sumFreeAmount,
                    telephone = item.telephone,
                    ordertype = item.ordertype,
                    deskId = item.deskId,
                    userId = item.userId,
                    payStatus = item.payStatus,
                    status = item.status
                }, a => a.orderId == item.orderId);
            }
            return bResult;
        }

        /// <summary>
        /// Rebuilds every total of the order header from its lines and saves the header. Returns
        /// null when no header has this orderId or the totals cannot be rebuilt and saved. Once any line has itemStatus 1, a status
        /// below 3 is raised to 3.
        /// </summary>
        public weldetofoodorderingmaster GetForUpdateOrderingMaster(long orderId, int amountDecimal)
        {
            var master = Change<weldetofoodorderingmaster>().GetSingle(a => a.orderId == orderId);
            if (master == null) return null;

            // A failure while summing or saving returns null.
            try
            {
                // Reads every line of the order with the SQL Server NOLOCK table hint, so the read
                // does not wait on locks held by other transactions.
                var orderings = new weldetofoodorderingServices().AsQueryable().Where(p => p.orderId == orderId).With("WITH(NOLOCK) ").ToList();

                // Sums realAmount over lines whose dataType is not -1 without passing it through
                // GetSumAmount. Only the discount calculation below uses this raw value.
                var won = orderings.Where(p => p.dataType != -1).Sum(p => p.realAmount);
                var okingsList = orderings.Where(p => p.dataType != -1).ToList();
                // Lines with dataType 0 supply sumPresentAmount. They also stay in okingsList, so
                // they count in every other total.
                var dataType0 = orderings.Where(p => p.dataType == 0).ToList();

              
                // sumAllAmount1 keeps the plain sum of allAmount. The floor and payable amounts
                // below are derived from it.
                var sumAllAmount1 = okingsList.Sum(p => p.allAmount);
                var sumPresentAmount = CommFunc.GetSumAmount(dataType0.Sum(p => p.amount), amountDecimal);

                master.foodCount = okingsList.Sum(p => p.itemCount);

                master.sumQuantity = okingsList.Sum(p => p.quantity);
                master.sumAmount = okingsList.Sum(p => p.amount);
                master.sumRealAmount = CommFunc.GetSumAmount(okingsList.Sum(p => p.realAmount), amountDecimal);
                // Discount is the list amount minus what the lines actually charge minus the
                // present amount. For example, sumAmount 100, won 85 and present 10 give a
                // discount of 5.
                master.sumDiscountAmount = master.sumAmount - won - sumPresentAmount;
                master.sumTaskAmount = CommFunc.GetSumAmount(okingsList.Sum(p => p.taskAmount), amountDecimal);
                master.sumFeedAmount = CommFunc.GetSumAmount(okingsList.Sum(p => p.feedAmount), amountDecimal);

                //零头问题(FLOOR向下折损)0.05-0.1
                master.sumAllAmount1 = sumAllAmount1;
                // The floor amount is the part of sumAllAmount1 that GetSumAmount drops at
                // amountDecimal. If GetSumAmount turned 123.45 into 123.4, the floor amount would
                // be 0.05.
                master.sumFloorAmount = sumAllAmount1 - CommFunc.GetSumAmount(sumAllAmount1, amountDecimal);//保存存储

                // sumFreeAmount comes from the stored header, read through ObjToDecimal with 0 as
                // the fallback. The subtraction leaves the GetSumAmount result minus the free
                // amount; for example, 123.45 − 0.05 − 3 gives 120.4.
                master.sumAllAmount = sumAllAmount1 - master.sumFloorAmount - master.sumFreeAmount.ObjToDecimal(0);

                master.sumPresentAmount = sumPresentAmount;
                // Adds the free and task amounts back to the list amount and subtracts the payable
                // amount. For example, 130 + 3 + 0 − 120.4 gives 12.6.
                master.sumReduceAmount = master.sumAmount + master.sumFreeAmount + master.sumTaskAmount - master.sumAllAmount;

                //核销付款状态
                if (orderings.Any(p => p.itemStatus == 1) && master.status < 3)//1赠送2已下单3已结账4已反结账
                    master.status = 3;

                // The bool returned by InsertOrUpdate is not checked. Only an exception inside
                // this block makes the method return null.
                base.InsertOrUpdate(master);

                return master;
            }
            catch
            {
                return null;
            }
        }

        public bool DeleteByIdAsync(long id)
        {
            // Deletes by primary key through Change<T>() and passes the repository's bool straight
            // back.
            return Change<weldetofoodorderingmaster>().DeleteById(id);
        }
        /// <summary>
        /// As above, any failed delete makes the result false.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Each id is tried, even after an earlier delete has failed.
            var bResult = true;
            foreach (int key in ids)
            {
                bResult &= Change<weldetofoodorderingmaster>().DeleteById(key);
            }
            return bResult;
        }

        /// <summary>
        /// With deskId 0, returns the user's latest open counter order, creating one if none
        /// exists, and renumbers it if it dates from an earlier day. With any other deskId, returns
        /// the first header on that desk, or null; it never creates one.
        /// </summary>
        public weldetofoodorderingmaster GetOrderingMaster(long deskId, int sysUserId, long classId, int stockId, int serialNumberFirst = 0)
        {
            if (deskId == 0)
            {
                // Only the newest header for this user counts, ordered by orderDate descending;
                // First() yields null when there is none.
                var orderMaster = Change<weldetofoodorderingmaster>().AsQueryable().Where(a => a.deskId == deskId && a.sysUserId == sysUserId).OrderBy(a => a.orderDate, OrderByType.Desc).First();
                if (orderMaster == null)
                {
                    orderMaster = GreateOrderingMaster(stockId, deskId, sysUserId, 0, "", classId, serialNumberFirst: serialNumberFirst);
                }
                else
                {
              

                   

                    // Only calendar dates are compared, so an order created late yesterday is
                    // renumbered as soon as it is fetched today.
                    if(orderMaster.orderDate.Date < DateTime.Now.Date)
                    {
                        //查询当天最大编号
                        int number = 0;
                        // The day's highest number is read from the weldetofoodordermaster table,
                        // not from this one. Open orders that were numbered today but are not yet
                        // stored there are not counted, so two open orders can end up with the
                        // same number.
                        string maxNumber = Change<weldetofoodordermaster>().AsQueryable().Where(a => a.deskId == 0 && a.orderDate > Convert.ToDateTime(DateTime.Now.ToShortDateString())).Max(p => p.number);
                        // When today has no number, the count starts at 0, so the first order gets
                        // "0001", or serialNumberFirst if that is larger. A stored number that is
                        // not numeric makes int.Parse throw.
                        if (!string.IsNullOrEmpty(maxNumber))
                            number = int.Parse(maxNumber);

                        // serialNumberFirst acts as a minimum. With serialNumberFirst 100 and a
                        // maximum of 37 the number becomes "0100"; with a maximum of 120 it
                        // becomes "0121". PadLeft only pads, so numbers longer than four digits
                        // keep every digit.
                        if (serialNumberFirst > number)
                            orderMaster.number = serialNumberFirst.ToString().PadLeft(4, '0');
                        else
                            orderMaster.number = (number + 1).ToString().PadLeft(4, '0');
                        orderMaster.orderDate = DateTime.Now;
                        // Saves the whole entity with its new number and today's orderDate; the
                        // update result is ignored.
                        Change<weldetofoodorderingmaster>().Update(orderMaster);
                    }

                }
                return orderMaster;
            }
            else
            {
                var orderMaster = Change<weldetofoodorderingmaster>().GetFirst(a => a.deskId == deskId);
                return orderMaster;
            }
        }

        /// <summary>
        /// Parks the order by setting deskId to -1, which is the value QueryOrderingHangups reads
        /// back. It then opens a fresh deskId 0 order for the same user, store and class.
        /// </summary>
        public weldetofoodorderingmaster SetOrderingHangup(weldetofoodorderingmaster orderMaster, int sysUserId, long classId, int stockId)
        {
            //挂起
            Change<weldetofoodorderingmaster>().Update(a => new weldetofoodorderingmaster() { deskId = -1, orderNo = orderMaster.orderNo}, a => a.orderId == orderMaster.orderId);

            //新开临时订单
            return GreateOrderingMaster(stockId, 0, sysUserId, 0, "", classId);
        }

        /// <summary>
        /// orderId comes from CommFunc.GetCorpNextId, called with the store and the next Yitter id.
        /// The number argument is used only for desks other than 0; deskId 0 gets a daily number as
        /// in GetOrderingMaster.
        /// </summary>
        public weldetofoodorderingmaster GreateOrderingMaster(int storeId, long deskId, int sysUserId, int person, string number, long classId, string orderNo = "", bool isBindFoods = true, long memberId = 0, int serialNumberFirst = 0)
        {
            weldetofoodorderingmaster orderingmaster = new weldetofoodorderingmaster();
            orderingmaster.orderId = CommFunc.GetCorpNextId(storeId, YitIdHelper.NextId());
            orderingmaster.storeId = storeId;
            orderingmaster.classId = classId;
            orderingmaster.orderNo = orderNo;
            orderingmaster.number = number;
            if (deskId == 0)
            {
                //查询当天最大编号
                int iNumber = 0;
                string maxNumber = Change<weldetofoodordermaster>().AsQueryable().Where(a => a.deskId == 0 && a.orderDate > Convert.ToDateTime(DateTime.Now.ToShortDateString())).Max(p => p.number);
                if (!string.IsNullOrEmpty(maxNumber))
                    iNumber = int.Parse(maxNumber);

                if (serialNumberFirst > iNumber)
                    orderingmaster.number = serialNumberFirst.ToString().PadLeft(4, '0');
                else
                    orderingmaster.number = (iNumber + 1).ToString().PadLeft(4, '0');
            }
            orderingmaster.orderDate = DateTime.Now;
            orderingmaster.createTime = DateTime.Now;
            orderingmaster.foodCount = 0;
            orderingmaster.person = person;
            orderingmaster.sumQuantity = 0;
            orderingmaster.sumAmount = 0;
            orderingmaster.sumRealAmount = 0;
            orderingmaster.sumTaskAmount = 0;
            orderingmaster.sumFeedAmount = 0;
            orderingmaster.sumAllAmount = 0;
            orderingmaster.telephone = "";
            orderingmaster.ordertype = (int)GlobalEnumVars.ordertype.DineIn;
            orderingmaster.deskId = deskId;
            // memberId is stored as userId, and 0 is the default when no member is given.
            orderingmaster.userId = memberId;
            orderingmaster.payStatus = (int)GlobalEnumVars.OrderPayStatus.UnPay;
            orderingmaster.status = (int)GlobalEnumVars.TableStatus.TobePlaced;
            orderingmaster.sysUserId = sysUserId;
            var bResult = Change<weldetofoodorderingmaster>().Insert(orderingmaster);
            // Desk foods are bound only when the insert succeeded and the caller asked for them.
            if (bResult && isBindFoods)
                BindOrderingFoods(orderingmaster);

            // The desk tag is updated for any deskId, including 0, and whether or not the insert
            // succeeded.
            new weldetofooddesktagServices().UpdateDeskTag(deskId);

            // Re-reading the row picks up the totals that BindOrderingFoods wrote. The result is
            // null when the insert failed.
            var orderMaster = Change<weldetofoodorderingmaster>().GetSingle(a => a.orderId == orderingmaster.orderId);

            return orderMaster;
        }

        /// <summary>
        /// Turns the desk's JSON food list into order lines and stores them along with header
        /// totals. It returns the InsertRange result. It returns false when the desk is missing,
        /// has no foods, or yields no lines, and also when any exception occurs, which is caught
        /// silently.
        /// </summary>
        public bool BindOrderingFoods(weldetofoodorderingmaster orderingmaster)
        {
            try
            {
                var desk = new weldetofooddeskServices().GetById(orderingmaster.deskId);
                if (desk != null && !string.IsNullOrEmpty(desk.foods))
                {
                    var orderingList = new List<weldetofoodordering>(); ;
                    var deskFoodsList = JsonConvert.DeserializeObject<List<DeskFoodsDto>>(desk.foods);

                   
                    foreach (var item in deskFoodsList)
                    {
                        decimal quantity = item.quantity;
                        // Foods with withPerson 1 scale by the header's person count; for example,
                        // 2 per person at a table of 4 gives 8.
                        if (item.withPerson ==1)
                        {
                            quantity = orderingmaster.person * item.quantity;
                        }
                        var s = new weldetofoodorderingServices();
                        var ordering = s.CreateByFoodId(item.foodSpecId, quantity, orderingmaster.sysUserId.ObjToInt());

                        // Foods that CreateByFoodId cannot build into a line are skipped without
                        // failing the others.
                        if (ordering != null)
                        {
                            ordering.orderId = orderingmaster.orderId;
                            orderingList.Add(ordering);
                        }
                    }

                    if (orderingList != null && orderingList.Count > 0)
                    {
                        var bResult = new weldetofoodorderingServices().InsertRange(orderingList);
                        // These totals go through GetSumAmount with six decimals. Unlike
                        // GetForUpdateOrderingMaster, sumAllAmount is set straight from allAmount
                        // here, with no floor or free amount taken off.
                        int amountDecimal = 6;
                        orderingmaster.foodCount = orderingList.Sum(p => p.itemCount);
                        orderingmaster.sumQuantity = orderingList.Sum(p => p.quantity);
                        orderingmaster.sumAmount = orderingList.Sum(p => p.amount);
                        orderingmaster.sumRealAmount = CommFunc.GetSumAmount(orderingList.Sum(p => p.realAmount), amountDecimal);
                        orderingmaster.sumTaskAmount = CommFunc.GetSumAmount(orderingList.Sum(p => p.taskAmount), amountDecimal);
                        orderingmaster.sumFeedAmount = CommFunc.GetSumAmount(orderingList.Sum(p => p.feedAmount), amountDecimal);
                        orderingmaster.sumAllAmount = CommFunc.GetSumAmount(orderingList.Sum(p => p.allAmount), amountDecimal);
                        // The header is updated even when InsertRange reported false.
                        base.Update(orderingmaster);

                        return bResult;
                    }
                }
            }
            catch
            {
                
            }
            return false;
        }

        public weldetofoodorderingmaster QueryById(long id)
        {
            // Looks up the header by orderId and returns null when no row matches.
            var model = Change<weldetofoodorderingmaster>().GetSingle(a => a.orderId == id);
            return model;
        }
        public weldetofoodorderingmaster QueryByDeskId(long deskId, long orderId)
        {
            var expWhere = Expressionable.Create<weldetofoodorderingmaster>();
            expWhere = expWhere.And(a => a.deskId == deskId);

            // An orderId of 0 or less drops that filter, so any header on the desk can be
            // returned.
            if (orderId > 0)
                expWhere = expWhere.And(a => a.orderId == orderId);

            // The whole result is loaded before FirstOrDefault picks one, and no ordering is
            // applied.
            var model = AsQueryable().Where(expWhere.ToExpression()).ToList().FirstOrDefault();
            return model;
        }
        public List<weldetofoodorderingmaster> QueryListByDeskId(long deskId)
        {
            var expWhere = Expressionable.Create<weldetofoodorderingmaster>();
            expWhere = expWhere.And(a => a.deskId == deskId);

            // Returns every header on the desk; a desk of -1 returns all parked orders.
            return AsQueryable().Where(expWhere.ToExpression()).ToList();
        }

        /// <summary>
        /// 得到缓存数据
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodorderingmaster> GetCaChe()
        {
           
            // Reads through the base GetList; this method does no caching of its own.
            return GetList();
        }

        /// <summary>
        /// 分页返回用户符合条件的数据
        /// </summary>
        /// <param name="count">共返回了多少条数据</param>
        /// <param name="pageIndex">第几页</param>
        /// <param name="pageSize">每页几条数据</param>
        /// <param name="sName">查询参数</param>
        /// <returns></returns>
        public List<weldetofoodorderingmaster> QueryPageAsync(ref int count, int? pageIndex, int? pageSize,
            string sName)
        {
            List<weldetofoodorderingmaster> list = new List<weldetofoodorderingmaster>();
            var expWhere = Expressionable.Create<weldetofoodorderingmaster>();
            // SqlSugar translates Contains into a LIKE pattern, so the search matches any part of
            // number.
            if (!string.IsNullOrEmpty(sName))
            {
                //数据库中模糊搜索
                expWhere = expWhere.And(a => a.number.Contains(sName));
            }
            // A null pageIndex or pageSize makes the comparison false, so the whole list is
            // returned and count is left unchanged.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // Sorting is applied before paging, so pages are cut in number order.
                list = base.AsQueryable().WhereIF(true, expWhere.ToExpression()).OrderBy(a => a.number, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count)
                    .OrderBy(a => a.number)
                    .ToList();
            }
            else
            {
                // Unpaged results use the same filter and the same ascending order by number.
                list = base.AsQueryable().WhereIF(true, expWhere.ToExpression()).OrderBy(a => a.number, OrderByType.Asc).ToList();
            }

            return list;
        }
        /// <summary>
        /// 查询单据list
        /// </summary>
        /// <returns></returns>
        public List<OrderModel> QueryListByUnPay()
        {
            // The left join keeps orders whose sysUserId has no user row; their sysUserName is
            // then null. amount holds sumAllAmount, the payable total.
            var billModel = this.AsQueryable()
                .LeftJoin<sysuser>((p, u) => p.sysUserId == u.id)
                .Where((p, u) => p.payStatus == (int)GlobalEnumVars.OrderPayStatus.UnPay || p.status == (int)GlobalEnumVars.TableStatus.TobeSettled)
                .Select((p, u) => new OrderModel()
                {
                    orderId = p.orderId,
                    deskId = p.deskId,
                    number = p.number,
                    foodCount = p.foodCount,
                    person = p.person,
                    amount = p.sumAllAmount,
                    orderDate = p.orderDate,
                    sysUserName = u.nickName,
                    orderNo = p.orderNo
                })
                .ToList();
            return billModel;
        }
        /// <summary>
        /// 查询单据list
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodorderingmaster> QueryOrderingHangups()
        {
            var expWhere = Expressionable.Create<weldetofoodorderingmaster>();
            // deskId -1 is the marker that SetOrderingHangup writes.
            expWhere = expWhere.And(a => a.deskId == -1);

            var model = AsQueryable().Where(expWhere.ToExpression()).ToList().ToList();
            return model;
        }

        public weldetofoodorderingmaster QueryFirst()
        {
            // Finds the order line with the highest id, then returns that line's header. The
            // result is null when there are no lines, and it can also be null when the header row
            // is absent.
            var orderings = new weldetofoodorderingServices().AsQueryable().Where(a => a.id > 0).OrderBy(a => a.id, OrderByType.Desc).First();
            if (orderings == null) return null;

            var billModel = Change<weldetofoodorderingmaster>().AsQueryable()
                 .Where(a => a.orderId == orderings.orderId)
                 .OrderBy(a => a.orderDate, OrderByType.Desc)
                 .First();
            return billModel;
        }
    }
}
