/*
 * Keeps pre-order master rows (weldetofoodorderingmaster) in step with their item rows
 * (weldetofoodordering). It creates masters, fills them from a desk's default foods, recomputes
 * their totals from the item rows, parks masters as hang-ups and queries them by desk, id, page or
 * pay status. Masters are written through Change<weldetofoodorderingmaster>() or the base
 * Repository, and item rows are reached through a new weldetofoodorderingServices on each call. A
 * master created with deskId 0 is numbered from a count of today's weldetofoodordermaster rows.
 * After the insert it may be bound to desk foods, UpdateDeskTag is called, and the row is read
 * back. A hang-up sets deskId to -1, which is the value QueryOrderingHangups filters on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Library;
using FendaRo.Repository;
using SqlSugar.Extensions;
using SqlSugar;
using Newtonsoft.Json;

namespace FendaRo.Services
{
    public class weldetofoodorderingmasterServices : Repository<weldetofoodorderingmaster>, IweldetofoodorderingmasterServices
    {
        /// <summary>
        /// Inserts the entity through the Change repository and returns the insert's bool result.
        /// </summary>
        public bool InsertAsync(weldetofoodorderingmaster entity)
        {
            return Change<weldetofoodorderingmaster>().Insert(entity);
        }
        /// <summary>
        /// The base. prefix is needed: this method has the same signature, so an unqualified call
        /// would call itself.
        /// </summary>
        public bool InsertOrUpdate(List<weldetofoodorderingmaster> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Only the listed columns are written, on the row whose orderId matches. person, storeId,
        /// classId, sysUserId, createTime, sumPresentAmount and sumReduceAmount keep their stored
        /// values.
        /// </summary>
        public bool UpdateAsync(weldetofoodorderingmaster entity)
        {
            return Change<weldetofoodorderingmaster>().Update(a => new weldetofoodorderingmaster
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
            },
                a => a.orderId == entity.orderId
            );
        }
        /// <summary>
        /// Same column set as the single-row overload except orderNo, which is not written here.
        /// Each row is updated on its own, and an empty list returns true.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodorderingmaster> entity)
        {
            bool result = true;
            foreach (var item in entity)
            {
                result &= Change<weldetofoodorderingmaster>().Update(a => new weldetofoodorderingmaster
                {
                    number = item.number,
                    orderDate = item.orderDate,
                    foodCount = item.foodCount,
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
                },
                    a => a.orderId == item.orderId
                );
            }
            // True only when every row's update succeeded.
            return result;
        }

        #region 同步中间数据
        /// <summary>
        /// 同步中间数据
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public weldetofoodorderingmaster GetForUpdateOrderingMaster(long orderId, int amountDecimal)
        {
            // Returns null at once when no master has this orderId.
            var orderMaster = Change<weldetofoodorderingmaster>().GetSingle(a => a.orderId == orderId);
            if (orderMaster == null) return null;
            try
            {
                // Loads every item row of the order with a NOLOCK table hint, so the read takes no
                // shared locks and can see uncommitted rows.
                var canqiimasters = new weldetofoodorderingServices().AsQueryable().Where(p => p.orderId == orderId).With("WITH(NOLOCK) ").ToList();

                // Sum of realAmount over all rows except dataType -1. It is used below as the
                // amount actually charged when deriving the discount.
                var sumdiverAlreadyOutAmount = canqiimasters.Where(p => p.dataType != -1).Sum(p => p.realAmount); //沽清无法出售修正金额

                var foods = canqiimasters.Where(p => p.dataType != -1).ToList();//真实菜肴数量
                // Rows with dataType 0 are also in foods, since only -1 is excluded there, so
                // present amounts count in both sums.
                var presents = canqiimasters.Where(p => p.dataType == 0).ToList(); //赠送菜品

                //实点总额
                var sumAllAmount1 = foods.Sum(p => p.allAmount);
                //赠送金额
                var sumPresentAmount = CommFunc.GetSumAmount(presents.Sum(p => p.amount), amountDecimal);

                orderMaster.foodCount = foods.Sum(p => p.itemCount); //菜肴数量
                orderMaster.sumQuantity = foods.Sum(p => p.quantity); //菜肴数量
                orderMaster.sumAmount = foods.Sum(p => p.amount);//菜品小计
                orderMaster.sumRealAmount = CommFunc.GetSumAmount(foods.Sum(p => p.realAmount), amountDecimal);//菜品实价小计
                // Discount is list price minus charged price minus presents. For example sumAmount
                // 100, realAmount total 80 and presents 10 give a discount of 10.
                orderMaster.sumDiscountAmount = orderMaster.sumAmount - sumdiverAlreadyOutAmount - sumPresentAmount;//折扣金额
                orderMaster.sumTaskAmount = CommFunc.GetSumAmount(foods.Sum(p => p.taskAmount), amountDecimal);
                orderMaster.sumFeedAmount = CommFunc.GetSumAmount(foods.Sum(p => p.feedAmount), amountDecimal);
                orderMaster.sumAllAmount1 = sumAllAmount1;//实点总额
                // The part of the raw total that GetSumAmount drops at amountDecimal places. If
                // GetSumAmount turned 12.37 into 12.30, sumFloorAmount would be 0.07.
                orderMaster.sumFloorAmount = sumAllAmount1 - CommFunc.GetSumAmount(sumAllAmount1, amountDecimal);//让货
                // Equals GetSumAmount(sumAllAmount1) minus the stored free amount, because the
                // floor amount was just taken off the raw total.
                orderMaster.sumAllAmount = sumAllAmount1 - orderMaster.sumFloorAmount - orderMaster.sumFreeAmount.ObjToDecimal();
                orderMaster.sumPresentAmount = sumPresentAmount;
                // Adds free and service amounts back onto the list price and subtracts the payable
                // total, giving everything not collected.
                orderMaster.sumReduceAmount = orderMaster.sumAmount + orderMaster.sumFreeAmount + orderMaster.sumTaskAmount - orderMaster.sumAllAmount;//已点菜沽清、赠送收入回置

                // Any item with itemStatus 1 lifts the status to 3. A status already at 3 or
                // higher is left unchanged.
                var isUnSettlement = canqiimasters.Any(p => p.itemStatus == 1);
                if (isUnSettlement && orderMaster.status < 3)//更新状态
                {
                    orderMaster.status = 3;
                }

                // Saves the whole recomputed entity, including sumPresentAmount and
                // sumReduceAmount, which the UpdateAsync overloads never write.
                base.InsertOrUpdate(orderMaster);
                return orderMaster;
            }
            catch
            {
                // On any failure null is returned; nothing recomputed here was saved.
                return null;
            }
        }
        #endregion


        /// <summary>
        /// 删除 预点菜主单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // Deletes one master by primary key; its item rows are not touched here.
            return Change<weldetofoodorderingmaster>().DeleteById(id);
        }

        /// <summary>
        /// 批量删除 预点菜主单
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // An empty array returns true; any failed delete makes the result false.
            bool result = true;
            // Ids are deleted one by one, so a failure part way leaves the earlier deletes in
            // place.
            foreach (var id in ids)
            {
                result &= Change<weldetofoodorderingmaster>().DeleteById(id);
            }
            return result;
        }

        /// <summary>
        /// 获取预点菜工单台卡信息
        /// </summary>
        /// <param name="deskId"></param>
        /// <param name="sysUserId">服务员Id</param>
        /// <returns></returns>
        public weldetofoodorderingmaster GetOrderingMaster(long deskId, int sysUserId, long classId, int stockId)
        {
            // With deskId 0 the latest desk-0 master of this user is reused, or one is created.
            // With any other desk the first master on that desk is returned, or null.
            if (deskId == 0)
            {
                var orderMaster = Change<weldetofoodorderingmaster>().AsQueryable().Where(a => a.deskId == deskId && a.sysUserId == sysUserId).OrderBy(a => a.orderDate, OrderByType.Desc).First();
                if (orderMaster == null)
                {
                    // A new master gets person 0 and an empty number; GreateOrderingMaster then
                    // assigns the daily number because deskId is 0.
                    orderMaster = GreateOrderingMaster(stockId, deskId, sysUserId, 0, "", classId);
                }
                else
                {
                    // An order left over from an earlier day is renumbered, and its orderDate is
                    // moved to now.
                    if (orderMaster.orderDate.Date < DateTime.Now.Date)
                    {
                        // Counts orders dated after the start of today. With 6 such orders the
                        // number becomes "0007".
                        var num = Change<FendaRo.Model.weldetofoodordermaster>().Count(a => a.orderDate > Convert.ToDateTime(DateTime.Now.ToShortDateString()));
                        orderMaster.number = (num + 1).ToString().PadLeft(4, '0');
                        orderMaster.orderDate = DateTime.Now;
                        // Writes the whole entity back, not only number and orderDate.
                        Change<weldetofoodorderingmaster>().Update(orderMaster);
                    }
                }
                return orderMaster;
            }
            else
            {
                var weldetofoodorderingmaster = Change<weldetofoodorderingmaster>().GetFirst(a => a.deskId == deskId);
                return weldetofoodorderingmaster;
            }

        }

        /// <summary>
        /// Parks the given master by setting deskId to -1 and writing the passed orderNo. A fresh
        /// desk-0 master for the same user is then created and returned. The result of the update
        /// is not checked.
        /// </summary>
        public weldetofoodorderingmaster SetOrderingHangup(weldetofoodorderingmaster orderMaster, int sysUserId, long classId, int stockId)
        {
            Change<weldetofoodorderingmaster>().Update(
                        a => new weldetofoodorderingmaster
                        {
                            deskId = -1,
                            orderNo = orderMaster.orderNo
                        },
                          a => a.orderId == orderMaster.orderId
                    );

            return GreateOrderingMaster(stockId, 0, sysUserId, 0, "", classId);
        }

        /// <summary>
        /// 创建预点菜工单
        /// </summary>
        /// <param name="storeId">门店Id</param>
        /// <param name="deskId">台号Id</param>
        /// <returns></returns>
        public weldetofoodorderingmaster GreateOrderingMaster(int storeId, long deskId, int sysUserId, int person, string number, long classId, string orderNo = "", bool isBindFoods = true, long memberId = 0)
        {
            var orderingmaster = new weldetofoodorderingmaster();
            // The id combines storeId with a new Yitter IdGenerator id through GetCorpNextId.
            orderingmaster.orderId = CommFunc.GetCorpNextId(storeId, Yitter.IdGenerator.YitIdHelper.NextId());
            orderingmaster.storeId = storeId;
            orderingmaster.classId = classId;
            orderingmaster.orderNo = orderNo;
            orderingmaster.number = number;
            // Only desk-0 masters get the daily sequence number; others keep the number argument,
            // often an empty string.
            if (deskId == 0)
            {
                var num = Change<FendaRo.Model.weldetofoodordermaster>().Count(a => a.orderDate > Convert.ToDateTime(DateTime.Now.ToShortDateString()));
                orderingmaster.number = (num + 1).ToString().PadLeft(4, '0');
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
            // New masters start as ordertype 1, payStatus 0 (unpaid) and status 2, with userId
            // taken from memberId.
            orderingmaster.ordertype = 1;
            orderingmaster.deskId = deskId;
            orderingmaster.userId = memberId;
            orderingmaster.payStatus = 0;
            orderingmaster.status = 2;
            orderingmaster.sysUserId = sysUserId;

            var result = Change<weldetofoodorderingmaster>().Insert(orderingmaster);
            // Desk foods are bound only when the insert succeeded and isBindFoods is true.
            if (result && isBindFoods) BindOrderingFoods(orderingmaster);
            // Called whether or not the insert succeeded.
            new weldetofooddesktagServices().UpdateDeskTag(deskId);

            // Re-reading returns the stored row, including totals BindOrderingFoods wrote. The
            // result is null if the row is not found.
            return orderingmaster = Change<weldetofoodorderingmaster>().GetSingle(a => a.orderId == orderingmaster.orderId);
        }

        /// <summary>
        /// 点菜屋，未开台自动获取工位菜谱
        /// </summary>
        /// <param name="orderingmaster"></param>
        /// <returns></returns>
        public bool BindOrderingFoods(FendaRo.Model.weldetofoodorderingmaster orderingmaster)
        {
            try
            {
                // The desk's foods column holds a JSON list of DeskFoodsDto. A missing desk or an
                // empty list makes the method return false.
                var desk = new weldetofooddeskServices().GetById(orderingmaster.deskId);
                if (desk != null && !string.IsNullOrEmpty(desk.foods))
                {
                    List<FendaRo.Model.weldetofoodordering> deskfoods = new List<weldetofoodordering>();
                    var foodJson = JsonConvert.DeserializeObject<List<DeskFoodsDto>>(desk.foods);
                    foreach (var item in foodJson)
                    {
                        var qty = item.quantity;
                        // withPerson 1 scales the quantity by head count: 2 per person with 4
                        // people gives 8.
                        if (item.withPerson == 1)
                        {
                            qty = (decimal)orderingmaster.person * item.quantity;
                        }
                        var orderfood = new weldetofoodorderingServices();
                        // Items that CreateByFoodId cannot build (null) are skipped and the rest
                        // are kept.
                        var foodordering = orderfood.CreateByFoodId(item.foodSpecId, qty, orderingmaster.sysUserId.ObjToInt());
                        if (foodordering != null)
                        {
                            foodordering.orderId = orderingmaster.orderId;
                            deskfoods.Add(foodordering);
                        }

                    }
                    // deskfoods is never null here; the check that counts is Count() > 0, so no
                    // item built means false.
                    if (deskfoods != null && deskfoods.Count() > 0)
                    {
                        var isupdate = new weldetofoodorderingServices().InsertRange(deskfoods);
                        // Totals are taken to a fixed 6 decimals instead of a caller's
                        // amountDecimal. sumAllAmount is rounded directly, with no floor or free
                        // split as in GetForUpdateOrderingMaster.
                        var decimalCnt = 6;
                        orderingmaster.foodCount = deskfoods.Sum(p => p.itemCount);
                        orderingmaster.sumQuantity = deskfoods.Sum(p => p.quantity);
                        orderingmaster.sumAmount = deskfoods.Sum(p => p.amount);
                        orderingmaster.sumRealAmount = CommFunc.GetSumAmount(deskfoods.Sum(p => p.realAmount), decimalCnt);
                        orderingmaster.sumTaskAmount = CommFunc.GetSumAmount(deskfoods.Sum(p => p.taskAmount), decimalCnt);
                        orderingmaster.sumFeedAmount = CommFunc.GetSumAmount(deskfoods.Sum(p => p.feedAmount), decimalCnt);
                        orderingmaster.sumAllAmount = CommFunc.GetSumAmount(deskfoods.Sum(p => p.allAmount), decimalCnt);
                        // The master's update result is ignored; the method returns the result of
                        // inserting the items.
                        Update(orderingmaster);
                        return isupdate;
                    }
                }
            }
            catch
            {

            }
            // Reached after any exception as well, because the catch block is empty.
            return false;
        }

        /// <summary>
        /// 获取预点菜工单信息
        /// </summary>
        /// <param name="id">预点菜单ID</param>
        /// <returns></returns>
        public weldetofoodorderingmaster QueryById(long id)
        {
            var orderinfo = Change<weldetofoodorderingmaster>().GetSingle(a => a.orderId == id);
            return orderinfo;
        }

        /// <summary>
        /// 通过台号返回预点菜工单信息
        /// </summary>
        /// <param name="deskId">台号Id</param>
        /// <param name="orderId">预点菜单ID</param>
        /// <returns></returns>
        public weldetofoodorderingmaster QueryByDeskId(long deskId, long orderId)
        {
            // deskId is always filtered. orderId is added only when positive, so 0 gives any
            // master on the desk.
            var where = Expressionable.Create<weldetofoodorderingmaster>();
            where = where.And(a => a.deskId == deskId);
            if (orderId > 0) where = where.And(a => a.orderId == orderId);
            // All matching rows are loaded before the first is taken.
            var query = Change<weldetofoodorderingmaster>().AsQueryable().Where(where.ToExpression()).ToList().FirstOrDefault();

            return query;
        }

        public List<weldetofoodorderingmaster> QueryListByDeskId(long deskId)
        {
            var where = Expressionable.Create<weldetofoodorderingmaster>();
            where = where.And(a => a.deskId == deskId);
            return Change<weldetofoodorderingmaster>().AsQueryable().Where(where.ToExpression()).ToList();
        }

        /// <summary>
        /// 获取全部预点菜工单
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodorderingmaster> GetCaChe()
        {
            // Returns every master row with no filter, through the base GetList.
            return GetList();
        }


        /// <summary>
        /// 分页获取预点菜工单列表
        /// </summary>
        /// <param name="count">总条数</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页多少条</param>
        /// <param name="sName">流水号</param>
        /// <returns></returns>
        public List<weldetofoodorderingmaster> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodorderingmaster> joinquery = new List<weldetofoodorderingmaster>();
            var where = Expressionable.Create<weldetofoodorderingmaster>();
            // An empty or null sName applies no filter; otherwise number must contain it.
            if (!string.IsNullOrEmpty(sName))
            {
                where = where.And(a => a.number.Contains(sName));
            }

            // Paging needs both values set and positive. A null or invalid value takes the else
            // branch, which returns all rows and leaves count unchanged.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The number ordering is applied before the page is fetched, so pages follow
                // one overall order.
                joinquery = Change<weldetofoodorderingmaster>().AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.number, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count).ToList();
            }
            else
            {
                joinquery = Change<weldetofoodorderingmaster>().AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.number, OrderByType.Asc).ToList();
            }
            return joinquery;
        }

        public List<OrderModel> QueryListByUnPay()
        {
            // The left join keeps orders without a matching sysuser, whose sysUserName is then
            // null.
            var unPayList = Change<weldetofoodorderingmaster>().AsQueryable().LeftJoin<sysuser>((p, u) =>
            p.sysUserId == u.id)
            .Where((p, u) => p.payStatus == 0 || p.status == 3)
            .Select((p, u) => new OrderModel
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
            }).ToList();
            return unPayList;

        }

        /// <summary>
        /// 获取挂单列表
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodorderingmaster> QueryOrderingHangups()
        {
            // deskId -1 is the hang-up marker set by SetOrderingHangup.
            var where = Expressionable.Create<weldetofoodorderingmaster>();
            where = where.And(a => a.deskId == -1);

            var itenms = Change<weldetofoodorderingmaster>().AsQueryable().Where(where.ToExpression()).ToList();
            return itenms;
        }

        /// <summary>
        /// 获取最近一条点菜记录所属的预点菜工单
        /// </summary>
        /// <returns></returns>
        public weldetofoodorderingmaster QueryFirst()
        {
            // Takes the item row with the highest id and returns its master, or null when there
            // are no item rows.
            var orderings = new weldetofoodorderingServices().AsQueryable().Where(a => a.id > 0).OrderBy(a => a.id, OrderByType.Desc).First();
            if (orderings == null) return null;
            return Change<weldetofoodorderingmaster>().AsQueryable().Where(a => a.orderId == orderings.orderId).OrderBy(a => a.orderDate, OrderByType.Desc).First();
        }
    }
}
