/*
 * Stores and reads order master rows and assembles whole orders from their parts. CreateFoodOrder
 * takes a request of masters, details, tastes, feeds, payments, balances and a takeout record. It
 * replaces each child set for the given order ids inside one transaction on base.Context.Ado,
 * fills cost, name and spec data on the details, and gives new orders a number from GetNumberPos
 * and points from GetUserintegral. SaveOrderData copies a pending ordering record through JSON
 * into the stored-order types, gives details and payments new ids, writes every part and then
 * deletes the pending rows. SetOrderDetailPrint builds print tasks per print scheme and lowers
 * sold-out counts. The remaining methods are single-table reads and writes on the inherited
 * repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Library;
using SqlSugar;
using SqlSugar.Extensions;
using FendaRo.Repository;
using Newtonsoft.Json;
using Yitter.IdGenerator;
using System.Linq.Expressions;

namespace FendaRo.Services
{
    /// <summary>
    /// Repository for the order master table. base.Change&lt;T&gt;() reaches the other tables, and
    /// base.Context.Ado carries the transaction that CreateFoodOrder and SaveOrderData open, commit
    /// or roll back.
    /// </summary>
    public class weldetofoodordermasterServices : Repository<weldetofoodordermaster>, IweldetofoodordermasterServices
    {
        /// <summary>
        /// Inserts one master row through the repository switched to the master type and returns
        /// the boolean the insert gives back; it runs synchronously.
        /// </summary>
        public bool InsertAsync(weldetofoodordermaster entity)
        {
            return base.Change<weldetofoodordermaster>().Insert(entity);
        }

        /// <summary>
        /// Passes the whole list to the inherited InsertOrUpdate in one call, so the base class
        /// decides per row whether to insert or update.
        /// </summary>
        public bool InsertOrUpdate(List<weldetofoodordermaster> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Writes only the columns listed in the object below into the row whose orderId equals
        /// entity.orderId. Columns not listed, such as cost sums, person or classId, keep their
        /// stored values, and when no row matches nothing is written.
        /// </summary>
        public bool UpdateAsync(weldetofoodordermaster entity)
        {
            return base.Change<weldetofoodordermaster>().Update(a => new weldetofoodordermaster()
            {
                orderId = entity.orderId,
                orderNo = entity.orderNo,
                number = entity.number,
                orderDate = entity.orderDate,
                storeId = entity.storeId,
                corpId = entity.corpId,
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
                status = entity.status,
                sysUserId = entity.sysUserId,
                isUpload = entity.isUpload
            }, a => a.orderId == entity.orderId);
        }

        /// <summary>
        /// Runs the same column-limited update once per item, each as its own statement, with no
        /// transaction opened here.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodordermaster> entity)
        {
            // Starts true, so an empty list returns true; each pass overwrites r, so the result
            // reflects only the last item's update.
            bool r = true;
            foreach (var item in entity)
            {
                r = base.Change<weldetofoodordermaster>().Update(a => new weldetofoodordermaster()
                {
                    orderId = item.orderId,
                    orderNo = item.orderNo,
                    number = item.number,
                    orderDate = item.orderDate,
                    storeId = item.storeId,
                    corpId = item.corpId,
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
                    status = item.status,
                    sysUserId = item.sysUserId,
                    isUpload = item.isUpload
                }, a => a.orderId == item.orderId);
            }
            return r;
        }

        /// <summary>
        /// Deletes the master row with this primary key; rows in the detail, payment, feed or taste
        /// tables are not touched here.
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return base.Change<weldetofoodordermaster>().DeleteById(id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            // As in the list update, an empty array returns true and otherwise r holds the outcome
            // of the last id only.
            bool r = true;
            foreach (var item in ids)
            {
                r = base.Change<weldetofoodordermaster>().DeleteById(item);
            }
            return r;
        }
        /// <summary>
        /// 根据店铺id加载
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodordermaster> SelectByCorpId(int corpId, int storeId)
        {
            // Only rows still marked isUpload == false are returned, so uploaded orders drop out
            // even when corp and store match.
            return base.GetList(a => a.corpId == corpId && a.storeId == storeId && a.isUpload == false).ToList();
        }

        public List<weldetofoodordermaster> GetCaChe()
        {
            // Returns every master row with no filter or ordering.
            return base.GetList();
        }

        /// <summary>
        /// Filters on number containing sName and returns either one page or all rows, both ordered
        /// by number ascending.
        /// </summary>
        public List<weldetofoodordermaster> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodordermaster> list = new List<weldetofoodordermaster>();
            // With no sName the expression stays empty and adds no restriction, so every row
            // matches.
            Expressionable<weldetofoodordermaster> expressionable = Expressionable.Create<weldetofoodordermaster>();

            if (!string.IsNullOrEmpty(sName))
            {
                expressionable.And(a => a.number.Contains(sName));
            }
            var exp = expressionable.ToExpression();
            // Paging applies only when the index is at least 1 and the size is above 0. The rows
            // are sorted by number before the page is cut.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // count receives the total match count only in this branch; the else branch leaves
                // the caller's value as passed. Example: pageIndex 2 and pageSize 20 return rows
                // 21 to 40 of the sorted set.
                list = base.AsQueryable().WhereIF(true, exp).OrderBy(a => a.number).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // A null pageIndex or pageSize makes the comparison above false, so all matching
                // rows are returned unpaged.
                list = base.AsQueryable().WhereIF(true, exp).OrderBy(a => a.number, OrderByType.Asc).ToList();
            }
            return list;
        }


        /// <summary>
        /// Joins each master to the user on sysUserId, to the desk and its category, and to sysuser
        /// on userId, filters with the caller's five-table predicate and projects into a sale
        /// master view. storeName comes from the passed sysUser, not from a joined table.
        /// </summary>
        public List<weldetofoodsalemaster> QueryUpdataMaster(sysuser sysUser, Expression<Func<weldetofoodordermaster, weldetouser, weldetofooddesk, weldetofooddeskcategory, sysuser, bool>> predicate)
        {
            // Receives the total match count from ToPageList, but the method does not return it.
            var count = 0;
            // Only the first page of ten rows is fetched, read with a NOLOCK hint. The OrderBy on
            // orderId runs afterwards in memory on those ten rows, so it sorts them but does not
            // decide which ten are fetched.
            var list = new weldetofoodordermasterServices().AsQueryable()
                   .LeftJoin<weldetouser>((a, u) => u.id == a.sysUserId)
                   .LeftJoin<weldetofooddesk>((a, u, d) => a.deskId == d.id)
                   .LeftJoin<weldetofooddeskcategory>((a, u, d, c) => d.typeId == c.id)
                   .LeftJoin<sysuser>((a, u, d, c, su) => a.userId == su.id)
                   .Where(predicate)
                   .Select((a, u, d, c, su) => new weldetofoodsalemaster
                   {
                       orderId = a.orderId,
                       orderNo = a.orderNo,
                       number = a.number,
                       orderDate = a.orderDate,
                       corpId = a.corpId,
                       storeId = a.storeId,
                       storeName = sysUser.storeName,
                       sumQuantity = a.sumQuantity,
                       sumAmount = a.sumAmount,
                       sumRealAmount = a.sumRealAmount,
                       sumTaskAmount = a.sumTaskAmount,
                       sumFeedAmount = a.sumFeedAmount,
                       sumReduceAmount = a.sumReduceAmount,
                       sumAllAmount = a.sumAllAmount,
                       telephone = a.telephone ?? "",
                       ordertype = a.ordertype,
                       deskId = a.deskId,
                       deskName = d.name,
                       deskCategoryId = c.id,
                       deskCategoryName = c.name,
                       userId = (long)a.userId,
                       userName = u.userName ?? "",
                       payStatus = a.payStatus,
                       status = a.status,
                       sysUserId = (int)a.sysUserId,
                       sysUserName = su.userName,
                       isUpload = (bool)a.isUpload,
                       person = a.person,
                       userPoint = a.userPoint,
                       sourceType = a.sourceType,
                       sumCostAmount = a.sumCostAmount,
                       sumAllCostAmount = a.sumAllCostAmount,
                       sumFeedCostAamount = a.sumFeedCostAmount,
                       isCredit = a.isCredit,
                       writtenOff = a.writtenOff
                   }).With(SqlWith.NoLock).ToPageList(1, 10, ref count).OrderBy(a => a.orderId).ToList();
            return list;
        }

        /// <summary>
        /// Saves one or more orders sent as a full request. On success it returns a FromBodyModel
        /// with status 0 and the first master's orderNo and row; when the transaction is rolled
        /// back it returns status 1 with a message.
        /// </summary>
        public object CreateFoodOrder(OrderReqModel model)
        {
            try
            {
                // Every write below lies between this BeginTran and the CommitTran near the end;
                // the catch and the takeout check both roll back.
                base.Context.Ado.BeginTran();
                // Ids of all orders in the request. Each child table's stored rows for these ids
                // are deleted before the incoming rows are written, so the request replaces
                // children rather than merging with them.
                List<Int64> orderIds = model.orderMasterList.Select(a => a.orderId).ToList();
                var taskArr = new List<weldetofoodtask>();
                if (model.orderTaskList.Any())
                {
                    // Taste rows are loaded so their names can be joined into taskTitle later. An
                    // empty orderTaskList skips both the load and the delete, leaving stored taste
                    // rows in place.
                    taskArr = base.Change<weldetofoodtask>().GetList(p => model.orderTaskList.Select(ot => ot.tasteId as Int64?).Contains(p.id));

                    base.Change<weldetofoodordertask>().Delete(p => orderIds.Contains(p.orderId));
                    base.Change<weldetofoodordertask>().InsertOrUpdate(model.orderTaskList);
                }

                var feedArr = new List<weldetofoodfeed>();
                if (model.orderFeedList.Any())
                {
                    // Feed rows are read for the feedTitle text below, and the order feed table
                    // gets the same delete-then-write.
                    feedArr = base.Change<weldetofoodfeed>().GetList(p => model.orderFeedList.Select(ot => ot.feedId as Int64?).Contains(p.id));

                    base.Change<weldetofoodorderfeed>().Delete(p => orderIds.Contains(p.orderId));
                    base.Change<weldetofoodorderfeed>().InsertOrUpdate(model.orderFeedList);
                }

                // Payments are replaced only when the request carries some; otherwise stored
                // payments stay.
                if (model.orderPaymentList.Any())
                {
                    base.Change<weldetofoodorderpayment>().Delete(p => orderIds.Contains(p.orderId));
                    base.Change<weldetofoodorderpayment>().InsertOrUpdate(model.orderPaymentList);
                }

                var foodspecList = new List<weldetofoodspec>();
                var foodList = new List<weldetofood>();
                if (model.orderDetailList.Any())
                {
                    // Spec and food rows for every detail, used below for cost price, spec name,
                    // food name, number and type.
                    foodspecList = base.Change<weldetofoodspec>().GetList(p => model.orderDetailList.Select(ot => ot.foodSpecId).Contains(p.id));
                    foodList = base.Change<weldetofood>().GetList(p => model.orderDetailList.Select(ot => ot.foodId).Contains(p.id));
                }
                var balanceList = new List<weldetouserbalance>();
                // A null or empty balance list leaves stored balance rows unchanged. orderId on
                // balance rows is converted to Int64 for the match.
                if (model.userBalanceList != null)
                {
                    if (model.userBalanceList.Count > 0)
                    {
                        balanceList = base.Change<weldetouserbalance>().GetList(p => orderIds.Contains(Convert.ToInt64(p.orderId)));
                        base.Change<weldetouserbalance>().Delete(p => orderIds.Contains(Convert.ToInt64(p.orderId)));
                        base.Change<weldetouserbalance>().InsertOrUpdate(model.userBalanceList);
                    }
                }

                if (model.takeoutdetail != null)
                {
                    // The takeout record is upserted without deleting earlier ones.
                    base.Change<weldetotakeoutdetail>().InsertOrUpdate(model.takeoutdetail);
                }
                // Fills derived fields on each incoming detail before all details are saved at the
                // end.
                foreach (var item in model.orderDetailList)
                {
                    var specInfo = foodspecList.Find(p => p.id == item.foodSpecId);
                    if (specInfo != null)
                    {
                        // Cost comes from the spec's purPrice: purPrice 12.5 with quantity 2 gives
                        // costAmount 25.
                        item.costPrice = specInfo.purPrice;
                        item.costAmount = item.costPrice.Value * item.quantity;
                    }
                    // dataType is reset to 1 for every detail and becomes -1 when its master's
                    // status is 5. SaveOrderData passes GetUserintegral only details whose
                    // dataType is not -1.
                    item.dataType = 1;
                    // Each detail must belong to a master in the request. Otherwise Find returns
                    // null, reading status throws, and the catch rolls everything back.
                    var orderMaster = model.orderMasterList.Find(p => p.orderId == item.orderId);
                    if (orderMaster.status == 5)
                    {
                        item.dataType = -1;
                    }
                    //获取规格
                    if (string.IsNullOrEmpty(item.specName))
                    {
                        var foodSpecInfo = foodspecList.Find(p => p.id == item.foodSpecId);
                        if (foodSpecInfo != null)
                        {
                            item.specName = foodSpecInfo.specName;
                        }
                    }
                    //获取菜谱信息
                    var foodinfo = foodList.Find(p => p.id == item.foodId);
                    if (foodinfo != null)
                    {
                        if (string.IsNullOrEmpty(item.name))
                            item.name = foodinfo.name;
                        item.number = foodinfo.number;
                        item.foodTypeId = foodinfo.foodTypeId;
                    }

                    // Details of itemType 5 take foodPackName from the row in the same request
                    // with the same sourceId and foodPackId 0.
                    if (item.itemType == 5)
                        item.foodPackName = model.orderDetailList.Find(p => p.sourceId == item.sourceId && p.foodPackId == 0).name;


                    // feedTitle is built only when the request has feed rows and the detail has no
                    // title. The names of the feeds linked by orderId and detailId are joined with
                    // commas, so feeds named A and B give A,B.
                    if (feedArr.Count > 0)
                    {
                        //如果备注为空 则从备注表获取
                        if (string.IsNullOrEmpty(item.feedTitle))
                        {
                            var detailFeedList = model.orderFeedList.Where(p => p.orderId == item.orderId && p.detailId == item.id).ToList();
                            if (detailFeedList.Count > 0)
                                item.feedTitle = string.Join(",", feedArr.Where(p => detailFeedList.Select(d => d.feedId).Contains(p.id)).Select(p => p.name));
                        }

                    }
                    // taskTitle is built the same way, matching orderTaskList rows by tasteId
                    // against the loaded taste rows.
                    if (taskArr.Count > 0)
                    {
                        //如果备注为空 则从备注表获取
                        if (string.IsNullOrEmpty(item.taskTitle))
                        {
                            var detailTaskList = model.orderTaskList.Where(p => p.orderId == item.orderId && p.detailId == item.id).ToList();
                            if (detailTaskList.Count > 0)
                                item.taskTitle = string.Join(",", taskArr.Where(p => detailTaskList.Select(d => d.tasteId).Contains(p.id)).Select(p => p.name));
                        }

                    }
                }
                // The stored masters for these ids decide below whether each incoming master is
                // new or an edit.
                var orderInfo = base.Change<weldetofoodordermaster>().GetList(p => orderIds.Contains(p.orderId));
                foreach (var item in model.orderMasterList)
                {
                    //赋值成本价
                    var detailList = model.orderDetailList.Where(p => p.orderId == item.orderId);
                    // Both cost sums take the total costAmount of that order's details; details
                    // with no spec match count with the costAmount they arrived with.
                    item.sumCostAmount = item.sumAllCostAmount = detailList.Sum(p => p.costAmount);
                    //中餐默认1人
                    item.person = 1;
                    // createTime is set on every save, including edits of stored orders.
                    item.createTime = DateTime.Now;

                    var master = orderInfo.Find(p => p.orderId == item.orderId);
                    // A new order is numbered using the newest class whose classOff is false,
                    // given points, and assigned that class when its classId is 0.
                    if (master == null)
                    {
                        //班次
                        var classInfo = new weldetofoodorderclassServices().AsQueryable().OrderByDescending(p => p.createTime).Where(p => p.classOff == false).First();
                        var splitNumberPlaceinfo = new weldetosystemsetupService().SelectDataFirst();
                        // sourceType 2 and 3 keep the orderNo they came with; other orders draw a
                        // number from GetNumberPos, with class id 0 when no open class exists.
                        if (item.sourceType != 2 && item.sourceType != 3)
                            item.orderNo = GetNumberPos(splitNumberPlaceinfo, classInfo?.id ?? 0);
                        var detailinfo = model.orderDetailList.Where(p => p.orderId == item.orderId).ToList();
                        item.userPoint = GetUserintegral(item, detailinfo);
                        if (item.classId == 0 && classInfo != null) item.classId = classInfo.id;
                    }
                    else
                    {
                        // For stored orders of sourceType 2 or 3, a request that would move
                        // takeOutStatus from 1 back to 0 is refused. The transaction is rolled
                        // back and a status 1 message naming the order number is returned.
                        if (master.sourceType == 2 || master.sourceType == 3)
                        {
                            if (master.takeOutStatus == 1 && item.takeOutStatus == 0)
                            {
                                base.Context.Ado.RollbackTran();
                                var resModel = new FromBodyModel() { msg = $"{master.orderNo}已接单", status = 1 };
                                return resModel;
                            }
                        }
                        // Edits keep the stored orderNo, isPrint, status and payStatus, so a
                        // request cannot change them through this path.
                        item.orderNo = master.orderNo;
                        item.isPrint = master.isPrint;
                        item.status = master.status;
                        item.payStatus = master.payStatus;
                    }
                    // Each master is upserted on its own inside the transaction.
                    base.InsertOrUpdate(item);
                }
                // Details are replaced last, after the masters. Unlike the other child tables,
                // this delete runs even when orderDetailList is empty, which removes every stored
                // detail for these ids.
                base.Change<weldetofoodorderdetail>().Delete(p => orderIds.Contains(p.orderId));
                base.Change<weldetofoodorderdetail>().InsertOrUpdate(model.orderDetailList);
                base.Context.Ado.CommitTran();
            }
            catch (Exception ex)
            {
                // Any exception in the try rolls back every write and returns its message with
                // status 1.
                base.Context.Ado.RollbackTran();
                var resModel = new FromBodyModel() { msg = ex.Message, status = 1 };
                return resModel;
            }
            // Only the first master is reported back, with the orderNo it received above.
            var resModels = new FromBodyModel() { msg = model.orderMasterList[0].orderNo, status = 0, data = model.orderMasterList[0] };
            return resModels;
        }

        /// <summary>
        /// Produces the next bill number by the mode in setup.billNumberFirst, using the counter
        /// row that SelectDataById(8) loads. Each numbered case advances or resets lastNumber,
        /// saves it, then pads it on the left with zeros to billNumberLast digits.
        /// </summary>
        private string GetNumberPos(weldetosystemsetup setup, long classId)
        {
            string number = "";
            weldetonumberdetailService numberdetailService = new weldetonumberdetailService();
            var detailinfo = numberdetailService.SelectDataById(8);
            switch (setup.billNumberFirst)
            {
                case 1://如果班次和上一张单一致 则递增
                    // Case 1 counts within a class. The same class id as the stored one continues
                    // the count, while a different class restarts at 1 and records the new class
                    // and date.
                    if (CommFunc.ConvertToBigInt(detailinfo.classId) == classId)
                    {
                        detailinfo.lastNumber += 1;
                    }
                    else
                    {
                        detailinfo.classId = classId;
                        detailinfo.numberDate = DateTime.Now;
                        detailinfo.lastNumber = 1;
                    }
                    numberdetailService.Update(detailinfo);

                    // Example: lastNumber 7 and billNumberLast 4 give 0007. PadLeft never cuts, so
                    // a longer counter keeps all its digits.
                    number = detailinfo.lastNumber.ToString().PadLeft(setup.billNumberLast, '0');
                    break;
                // Cases 2, 3 and 5 compare the stored numberDate with today as yyyyMMdd integers,
                // so the counter restarts at 1 on the first bill of a new day.
                case 2://2.按工作日，从起始日开始，第二天自动跳转为零开始
                       //和上一张单日期一致 则在原来基础上+1
                    if (detailinfo.numberDate.ToString("yyyyMMdd").ObjToInt(0) == DateTime.Now.ToString("yyyyMMdd").ObjToInt(1))
                    {
                        detailinfo.lastNumber += 1;
                    }
                    else
                    {
                        detailinfo.numberDate = DateTime.Now;
                        detailinfo.lastNumber = 1;
                    }
                    numberdetailService.Update(detailinfo);
                    // Case 2 returns the padded counter alone, with no date prefix.
                    number = detailinfo.lastNumber.ToString().PadLeft(setup.billNumberLast, '0');
                    break;
                case 3://3.按年月日+序号
                       //和上一张单日期一致 则在原来基础上+1
                    if (detailinfo.numberDate.ToString("yyyyMMdd").ObjToInt(0) == DateTime.Now.ToString("yyyyMMdd").ObjToInt(1))
                    {
                        detailinfo.lastNumber += 1;
                    }
                    else
                    {
                        detailinfo.numberDate = DateTime.Now;
                        detailinfo.lastNumber = 1;
                    }
                    numberdetailService.Update(detailinfo);

                    // Case 3 prefixes the six-digit yyMMdd date, so counter 12 with billNumberLast
                    // 3 gives those six digits followed by 012.
                    number = DateTime.Now.ToString("yyMMdd") + detailinfo.lastNumber.ToString().PadLeft(setup.billNumberLast, '0');
                    break;
                // Cases 4 and 6 compare year and month only, so the counter runs through a whole
                // month and restarts when the month changes.
                case 4://4.按年月+序号
                       //和上一张单日期一致 则在原来基础上+1
                    if (detailinfo.numberDate.ToString("yyyyMM").ObjToInt(0) == DateTime.Now.ToString("yyyyMM").ObjToInt(1))
                    {
                        detailinfo.lastNumber += 1;
                    }
                    else
                    {
                        detailinfo.numberDate = DateTime.Now;
                        detailinfo.lastNumber = 1;
                    }
                    numberdetailService.Update(detailinfo);

                    // Case 4 prefixes yyMM; cases 5 and 6 below use four-digit years, yyyyMMdd and
                    // yyyyMM.
                    number = DateTime.Now.ToString("yyMM") + detailinfo.lastNumber.ToString().PadLeft(setup.billNumberLast, '0');
                    break;
                case 5://5.按年月日+序号
                       //和上一张单日期一致 则在原来基础上+1
                    if (detailinfo.numberDate.ToString("yyyyMMdd").ObjToInt(0) == DateTime.Now.ToString("yyyyMMdd").ObjToInt(1))
                    {
                        detailinfo.lastNumber += 1;
                    }
                    else
                    {
                        detailinfo.numberDate = DateTime.Now;
                        detailinfo.lastNumber = 1;
                    }
                    numberdetailService.Update(detailinfo);

                    number = DateTime.Now.ToString("yyyyMMdd") + detailinfo.lastNumber.ToString().PadLeft(setup.billNumberLast, '0');

                    break;
                case 6://6.按年月+序号
                       //和上一张单日期一致 则在原来基础上+1
                    if (detailinfo.numberDate.ToString("yyyyMM").ObjToInt(0) == DateTime.Now.ToString("yyyyMM").ObjToInt(1))
                    {
                        detailinfo.lastNumber += 1;
                    }
                    else
                    {
                        detailinfo.numberDate = DateTime.Now;
                        detailinfo.lastNumber = 1;
                    }
                    numberdetailService.Update(detailinfo);

                    number = DateTime.Now.ToString("yyyyMM") + detailinfo.lastNumber.ToString().PadLeft(setup.billNumberLast, '0');
                    break;
                // Any other mode builds the number from the current time alone, and the counter
                // row is neither changed nor saved.
                default:
                    number = DateTime.Now.ToString("yyyyMMddHHssmmfff");
                    break;
            }
            return number;
        }

        /// <summary>
        /// Creates print tasks for the dishes of one order and lowers sold-out counts by the
        /// ordered quantities. It returns the result of saving the print tasks; the sold-out update
        /// does not affect it.
        /// </summary>
        public bool SetOrderDetailPrint(weldetofoodordermaster orderMaster, List<weldetofoodorderdetail> orderDetails)
        {
            // Details and master are copied into the ordering types by a JSON round-trip. Fields
            // are matched by name, and fields missing on the target type are dropped.
            string foodListStr = JsonConvert.SerializeObject(orderDetails);
            List<weldetofoodordering> orderingDetail = JsonConvert.DeserializeObject<List<weldetofoodordering>>(foodListStr);
            string orderMasterStr = JsonConvert.SerializeObject(orderMaster);
            var model = JsonConvert.DeserializeObject<weldetofoodorderingmaster>(orderMasterStr);
            bool result = false; ;
            List<long> foodIds = orderingDetail.Select(p => p.foodId).ToList();
            string billType = "点 菜 单";
            // Links between the ordered foods and print schemes. Their scheme ids select the
            // scheme details that have selectedFlag true and billtypeId 4.
            var foodPrintSchemeList = new weldetofoodprintschemeServices().AsQueryable().Where(p => foodIds.Contains(p.foodId)).ToList();
            var schemeIds = new HashSet<int>(foodPrintSchemeList.Select(p => p.printSchemeId).ToList());
            var schemeDetailList = new weldetoprintschemedetailServices().AsQueryable().Where(p => schemeIds.Contains(p.printSchemeId) && p.selectedFlag == true && p.billtypeId == 4).ToList();
            var userInfo = new sysuserServices().GetById(orderMaster.sysUserId);
            var foodSoldoutService = new weldetofoodsoldoutServices();
            var foodSoldoutList = foodSoldoutService.QueryFoodSoldoutByIds(foodIds);
            // A missing desk falls back to an empty desk object so deskName can still be set. For
            // sourceType 2 and 3, the desk name is replaced by that source type's enum
            // description.
            var deskInfo = new weldetofooddeskServices().GetById(orderMaster.deskId) ?? new weldetofooddesk();
            if (orderMaster.sourceType == 2 || orderMaster.sourceType == 3)
            {
                deskInfo.name = EnumHelper.GetDescByValue<GlobalEnumVars.FoodOrderSourceType>(orderMaster.sourceType);
            }
            weldetofoodorderingServices weldetoFoodOrderingServices = new weldetofoodorderingServices();
            long taskId = YitIdHelper.NextId();

            List<weldetoprinttaskdetail> printTask = new List<weldetoprinttaskdetail>();
            // Each scheme detail gets a new task id, shared by all lines created for it.
            foreach (var schemeInfo in schemeDetailList)
            {
                taskId = YitIdHelper.NextId();
                foreach (var item in orderingDetail)
                {
                    item.deskName = deskInfo.name;

                    // A line goes to a scheme only when a link exists for that scheme and that
                    // food, so a food linked to two schemes yields two task rows.
                    var printScheme = foodPrintSchemeList.Find(p => p.printSchemeId == schemeInfo.printSchemeId && p.foodId == item.foodId);
                    if (printScheme != null)
                    {
                        var taskItem = weldetoFoodOrderingServices.GePrintTaskItem(model, schemeInfo, item, taskId,
                            userInfo, deskInfo, 4, billType);
                        printTask.Add(taskItem);
                    }
                }
            }
            foreach (var item in orderingDetail)
            {
                // Sold-out rows are matched by foodSpecId. The count is reduced by the quantity
                // and floored at 0, so 3 left with 5 ordered becomes 0.
                var foodSoldoutInfo = foodSoldoutList.Find(p => p.foodSpecId == item.foodSpecId);
                if (foodSoldoutInfo != null)
                {
                    foodSoldoutInfo.soldout = foodSoldoutInfo.soldout - item.quantity;
                    if (foodSoldoutInfo.soldout < 0)
                        foodSoldoutInfo.soldout = 0;
                }
            }
            if (foodSoldoutList != null)
                foodSoldoutService.UpdateRange(foodSoldoutList);

            // With no matching schemes, printTask is empty and the result is whatever
            // InsertOrUpdate returns for an empty list.
            result = new weldetoprinttaskdetailServices().InsertOrUpdate(printTask);

            return result;
        }

        /// <summary>
        /// 保存订单数据
        /// </summary>
        /// <returns></returns>
        public bool SaveOrderData(sysuser sysUser, weldetofoodorderingmaster orderingMaster, List<weldetofoodordering> orderingDetail,
            List<weldetofoodorderingtag> orderingTag, List<weldetofoodorderpayment> orderPayment, long classId, ref weldetofoodordermaster orderMaster, weldetouserbalance balance = null)
        {
            // Turns a pending ordering record into stored order rows inside one transaction. It
            // returns true only when the master, detail and payment writes all succeed, and hands
            // back through orderMaster the master filled in here.
            bool result = false;
            try
            {
                base.Context.Ado.BeginTran();

                var feedService = new weldetofoodorderingfeedServices();
                var taskService = new weldetofoodorderingtaskServices();

                // Feeds and tastes are read from the pending tables by order id, not passed in.
                var feedList = feedService.QueryByOrderId(orderingMaster.orderId);
                var taskList = taskService.QueryByOrderId(orderingMaster.orderId);

                // Each part is serialized so it can be deserialized into the matching stored-order
                // type, copying fields by name.
                var OrderMasterStr = JsonConvert.SerializeObject(orderingMaster);
                var OrderDetailStr = JsonConvert.SerializeObject(orderingDetail);
                var feedListStr = JsonConvert.SerializeObject(feedList);
                var taskListStr = JsonConvert.SerializeObject(taskList);
                var tagListStr = JsonConvert.SerializeObject(orderingTag);

                //规格成本价
                var foodSpecList = new weldetofoodspecServices().AsQueryable().Where(p => orderingDetail.Select(d => d.foodSpecId).Contains(p.id)).ToList();
                //除赠送以外的总价
                decimal presendAmount = orderingDetail.Where(p => p.dataType == 0).Sum(p => p.amount);
                // The master is rebuilt from the pending record, then set to status 1, payStatus
                // 1, sourceType 0 and isUpload false. Corp, store, user and class come from the
                // caller, and orderDate is set to now.
                orderMaster = JsonConvert.DeserializeObject<weldetofoodordermaster>(OrderMasterStr);
                orderMaster.isUpload = false;
                orderMaster.classId = classId;
                orderMaster.status = 1;
                orderMaster.payStatus = 1;
                orderMaster.corpId = sysUser.corpId;
                orderMaster.storeId = sysUser.storeId;
                orderMaster.sysUserId = sysUser.id;
                orderMaster.orderDate = DateTime.Now;
                orderMaster.sourceType = 0;
                // Example: sumAmount 100, dataType 0 amounts of 100, feeds 5, tastes 0 and
                // sumAllAmount 95 give 100 - 100 + 5 + 0 - 95 = 10.
                orderMaster.sumReduceAmount = orderMaster.sumAmount - presendAmount + orderMaster.sumFeedAmount + orderMaster.sumTaskAmount - orderMaster.sumAllAmount;
                orderMaster.sumPresentAmount = presendAmount;
                // A master with no number and deskId 0 takes the counter's current value, padded
                // to four digits. The counter is read here but not advanced.
                if (string.IsNullOrEmpty(orderMaster.number) && orderingMaster.deskId == 0)
                {
                    var detailinfo = new weldetonumberdetailService().SelectDataById(8);
                    orderMaster.number = detailinfo.lastNumber.ToString().PadLeft(4, '0');
                }
                // Change counts paymentId 5 rows only: payAmount 80 with takeAmount 100 gives
                // changeAmount 20. When takeAmount does not exceed payAmount, changeAmount keeps
                // its copied value.
                decimal paymentAmount = orderPayment.Where(p => p.paymentId == 5).Sum(p => p.payAmount);
                decimal takeAmount = orderPayment.Where(p => p.paymentId == 5).Sum(p => p.takeAmount);
                //获取找零
                if (takeAmount > paymentAmount)
                    orderMaster.changeAmount = takeAmount - paymentAmount;

                List<weldetofoodorderdetail> OrderDetail = JsonConvert.DeserializeObject<List<weldetofoodorderdetail>>(OrderDetailStr);
                // Points are counted only over details whose dataType is not -1.
                orderMaster.userPoint = GetUserintegral(orderMaster, OrderDetail.Where(p => p.dataType != -1).ToList());
                List<weldetofoodorderfeed> orderFeed = JsonConvert.DeserializeObject<List<weldetofoodorderfeed>>(feedListStr);
                List<weldetofoodordertask> orderTask = JsonConvert.DeserializeObject<List<weldetofoodordertask>>(taskListStr);
                List<weldetofoodordertag> orderTag = JsonConvert.DeserializeObject<List<weldetofoodordertag>>(tagListStr);
                if (orderFeed.Count > 0)
                {
                    //获取备注的成本价
                    var feedIds = orderFeed.Select(p => p.feedId).ToList();
                    // Each feed's cost price comes from its feed row's purPrice, or 0 when
                    // purPrice is null.
                    var feedinfolist = new weldetofoodfeedServices().AsQueryable().Where(p => feedIds.Contains(p.id)).ToList();
                    foreach (var feedItem in orderFeed)
                    {
                        var feedInfo = feedinfolist.Find(p => p.id == feedItem.feedId);
                        if (feedInfo != null)
                        {
                            feedItem.costPirce = feedInfo.purPrice ?? 0;
                        }
                    }
                }
                foreach (var item in OrderDetail)
                {
                    //先计算备注成本
                    if (orderFeed.Count > 0)
                    {
                        // feedCostAmount sums costPirce times quantity over this detail's feeds;
                        // with no feeds at all it keeps its copied value.
                        item.feedCostAmount = orderFeed.Where(p => p.detailId == item.id).Sum(p => p.costPirce * p.quantity);
                    }
                    // New ids carry the store id through GetCorpNextId; feeds, tasks and tags
                    // follow their detail to its new id.
                    var oldDetailId = item.id;
                    item.id = CommFunc.GetCorpNextId(sysUser.storeId, YitIdHelper.NextId());
                    orderFeed.Where(p => p.detailId == oldDetailId).ToList().ForEach(p => p.detailId = item.id);
                    orderTask.Where(p => p.detailId == oldDetailId).ToList().ForEach(p => p.detailId = item.id);
                    orderTag.Where(p => p.detailId == oldDetailId).ToList().ForEach(p => p.detailId = item.id);
                    // orderNo is copied from the master, which carries the value taken over from
                    // the pending record.
                    item.orderNo = orderMaster.orderNo;
                    var specInfo = foodSpecList.Find(p => p.id == item.foodSpecId);
                    if (specInfo != null)
                    {
                        // Cost is taken the same way as in CreateFoodOrder: purPrice times
                        // quantity.
                        item.costPrice = specInfo.purPrice;
                        item.costAmount = item.costPrice.Value * item.quantity;
                    }
                }
                foreach (var item in orderPayment)
                {
                    // Payment ids are regenerated in the same store-based way, so saved payments
                    // do not keep their incoming ids.
                    item.id = CommFunc.GetCorpNextId(sysUser.storeId, YitIdHelper.NextId());
                }
                // Example: detail costs 25 and 10 with feed costs 3 give sumCostAmount 35,
                // sumFeedCostAmount 3 and sumAllCostAmount 38.
                orderMaster.sumCostAmount = OrderDetail.Sum(p => p.costAmount);
                orderMaster.sumFeedCostAmount = OrderDetail.Sum(p => p.feedCostAmount);
                orderMaster.sumAllCostAmount = orderMaster.sumCostAmount + orderMaster.sumFeedCostAmount;
                // A payment with paymentId 106 marks the order isCredit and not writtenOff.
                if (orderPayment.Exists(p => p.paymentId == 106))
                {
                    orderMaster.isCredit = true;
                    orderMaster.writtenOff = false;
                }
                // The detail, payment and other child writes run only when this master write
                // returns true.
                result = new weldetofoodordermasterServices().InsertOrUpdate(orderMaster);
                if (result)
                {
                    result = new weldetofoodorderdetailServices().InsertOrUpdate(OrderDetail);
                    // result is true only when both the detail and payment writes succeed; the
                    // feed, taste, tag and balance writes do not affect it.
                    result = new weldetofoodorderpaymentServices().InsertOrUpdate(orderPayment) && result;
                    new weldetofoodorderfeedServices().InsertOrUpdate(orderFeed);
                    new weldetofoodordertaskServices().InsertOrUpdate(orderTask);
                    new weldetofoodordertagServices().InsertOrUpdate(orderTag);

                    if (balance != null)
                        new weldetouserbalanceServices().InsertOrUpdate(balance);
                }
                if (result)
                {
                    // Pending rows are deleted only after a fully successful save; when result is
                    // false they remain.
                    new weldetofoodorderingmasterServices().DeleteById(orderingMaster.orderId);
                    new weldetofoodorderingServices().Delete(p => p.orderId == orderingMaster.orderId);
                    new weldetofoodorderingfeedServices().Delete(p => p.orderId == orderingMaster.orderId);
                    new weldetofoodorderingtaskServices().Delete(p => p.orderId == orderingMaster.orderId);
                    new weldetofoodorderingtagServices().Delete(p => p.orderId == orderingMaster.orderId);
                }

                // Commit runs even when result is false, so writes that succeeded before the false
                // result are kept.
                base.Context.Ado.CommitTran();
                //处理桌台标签
                try { new weldetofooddesktagServices().UpdateDeskTag(orderingMaster.deskId); } catch { }
            }
            catch (Exception ex)
            {
                // Any exception rolls back, sets the result to false and is not passed on to the
                // caller.
                base.Context.Ado.RollbackTran();
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Counts loyalty points for an order. It returns 0 when the order has no userId, the store
        /// has no rule row, or the rule turns points off; otherwise it scores each detail by its
        /// food or divides the order total.
        /// </summary>
        public int GetUserintegral(weldetofoodordermaster master, List<weldetofoodorderdetail> details)
        {
            // Divisor for percentage-type food points: pointValue 200 on a line with allAmount 30
            // gives 200 / 100 × 30 = 60 points.
            int fendaRoIntegral = 100;
            if (master.userId == 0)
                return 0;
            //用户积分获取规则
            var model = new weldetouserintegralrulesServices().AsQueryable().Where(p => p.storeId == master.storeId).First();
            if (model == null)
                return 0;
            if (!model.enableIntegral)
                return 0;
            //用户所得积分
            int integral = 0;
            // With isFoodIntegral each line is scored below. Otherwise sumAllAmount 250 with
            // consumeIntegral 20 gives 12 points after flooring, and a consumeIntegral of 0 or
            // less gives none.
            if (model.isFoodIntegral)
            {
                var foodIds = details.Select(p => p.foodId).ToList();

                var foodList = new weldetofoodServices().AsQueryable().Where(p => foodIds.Contains(p.id)).ToList();
                foreach (var item in details)
                {
                    // Details whose food row is not found earn nothing.
                    var foodInfo = foodList.Find(p => p.id == item.foodId);
                    //获取商品信息
                    if (foodInfo == null)
                        continue;

                    //是否有特殊积分  反结算则跳过
                    if (item.realPrice < item.price && model.specialIntegral < 0)
                    {
                        // A discounted line, with realPrice below price, earns nothing when
                        // specialIntegral is negative.
                        continue;
                    }

                    //存在特殊积分
                    if (item.realPrice < item.price && model.specialIntegral > 0)
                    {
                        // A discounted line with a positive specialIntegral earns allAmount
                        // divided by it, floored: allAmount 90 and specialIntegral 10 give 9. When
                        // specialIntegral is 0, a discounted line uses the food-based rules below.
                        integral += (int)Math.Floor((item.allAmount) / model.specialIntegral);
                    }
                    else
                    {    //如果积分为固定积分
                        // pointType 1 awards pointValue per unit, with quantity passed through
                        // Convert.ToInt32 before multiplying; every other pointType uses the
                        // percentage rule.
                        if (foodInfo.pointType == 1)
                            integral += (int)Math.Floor((foodInfo.pointValue * Convert.ToInt32(item.quantity)).ObjToDecimal(0));
                        else
                            integral += (int)Math.Floor(((foodInfo.pointValue / fendaRoIntegral) * item.allAmount).ObjToDecimal(0));
                    }
                }

            }
            else
            {
                //统一积分规则 消费多少积分
                if (model.consumeIntegral > 0)
                    integral += (int)Math.Floor((master.sumAllAmount / model.consumeIntegral).ObjToDecimal(0));

            }
            return integral;
        }

        /// <summary>
        /// 加载第一个账单
        /// </summary>
        /// <returns></returns>
        public weldetofoodordermaster QueryFirst()
        {
            // Sorting orderDate descending makes First return the most recent master among rows
            // with a positive orderId.
            var result = base.Change<weldetofoodordermaster>().AsQueryable().Where(a => a.orderId > 0).OrderBy(a => a.orderDate, OrderByType.Desc).First();

            return result;
        }
    }
}
