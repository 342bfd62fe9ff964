/*
 * Saves restaurant orders and turns their lines into print tasks, stock changes and loyalty
 * points. CreateFoodOrder takes a batch request and runs one transaction. It replaces child rows
 * per order and fills detail names, titles and costs from the catalog. New orders get a bill
 * number from GetNumberPos and points from GetUserintegral, then masters and details are saved.
 * SaveOrderData copies a pending ordering record and its children into the final order tables by
 * JSON round-trips, computes reduction, change and cost totals, saves them and deletes the pending
 * rows. SetOrderDetailPrint builds kitchen print tasks per print scheme and lowers sold-out
 * counts, while GetNumberPos keeps its running counter in a shared number-detail row that each
 * call advances and saves.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using FendaRo.Repository;
using Newtonsoft;
using Yitter.IdGenerator;
using Newtonsoft.Json;
using SqlSugar;
using SqlSugar.Extensions;

namespace FendaRo.Services
{
    /// <summary>
    /// Service over the order master table. Most methods go through Change&lt;T&gt;() or the base
    /// repository, and the transactional methods begin, commit and roll back on this instance's
    /// Context.Ado.
    /// </summary>
    public class weldetofoodordermasterServices : Repository<weldetofoodordermaster>, IweldetofoodordermasterServices
    {    
        #region 实体类操作
        /// <summary>
        /// 新增一条实体数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodordermaster entity)
        {
            // Inserts the entity exactly as given; no ids, numbers or totals are filled in here.
            return Change<weldetofoodordermaster>().Insert(entity);
        }

        /// <summary>
        /// 新增或修改单据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofoodordermaster> entity)
        {
            // Passes the list straight to the base repository's insert-or-update; the
            // single-entity call used in CreateFoodOrder and SaveOrderData also resolves to the
            // base.
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 修改一条实体数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodordermaster entity)
        {
            // Writes only the columns listed below, for the row whose orderId matches. Fields such
            // as classId, person, userPoint, sourceType, sumReduceAmount and the cost totals keep
            // their stored values.
            return Change<weldetofoodordermaster>().Update(a => new weldetofoodordermaster
            {
                 orderId = entity.orderId ,
                 orderNo = entity.orderNo ,
                 number = entity.number ,
                 orderDate = entity.orderDate ,
                 storeId = entity.storeId ,
                 corpId = entity.corpId ,
                 sumQuantity = entity.sumQuantity ,
                 sumAmount = entity.sumAmount ,
                 sumRealAmount = entity.sumRealAmount ,
                 sumTaskAmount = entity.sumTaskAmount ,
                 sumFeedAmount = entity.sumFeedAmount ,
                 sumAllAmount = entity.sumAllAmount ,
                 sumAllAmount1 = entity.sumAllAmount1 ,
                 sumFloorAmount = entity.sumFloorAmount ,
                 sumDiscountAmount = entity.sumDiscountAmount ,
                 sumFreeAmount = entity.sumFreeAmount ,
                 telephone = entity.telephone ,
                 ordertype = entity.ordertype ,
                 deskId = entity.deskId ,
                 userId = entity.userId ,
                 payStatus = entity.payStatus ,
                 status = entity.status ,
                 sysUserId = entity.sysUserId ,
                 isUpload = entity.isUpload 
            }, a => a.orderId==entity.orderId);
        }

        /// <summary>
        /// 修改多条实体数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>

        public bool UpdateAsync(List<weldetofoodordermaster> entity)
        {
            // Starts true, so an empty list returns true; each update overwrites it, so the
            // returned value is that of the last item only.
            var x = true;    

           foreach(var item in entity)
            {
                // Same column set as the single-item overload, with one update statement per item,
                // matched on orderId.
                x= Change<weldetofoodordermaster>().Update(a => new weldetofoodordermaster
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

            return x;
        }

        /// <summary>
        /// 根据ID删除一条数据
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetofoodordermaster>().DeleteById(id);
        }

        /// <summary>
        /// 根据Ids删除多条数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // An empty array leaves this true; otherwise the result of the last delete is
            // returned.
            bool del = true;
            foreach (int id in ids)
            {
                del = Change<weldetofoodordermaster>().DeleteById(id);
            }
            return del;
        }

        /// <summary>
        /// 查询未上传的数据列表
        /// </summary>
        /// <param name="corpId">企业</param>
        /// <param name="storeId">门店</param>
        /// <returns></returns>
        public List<weldetofoodordermaster> SelectByCorpId(int corpId, int storeId)
        {
           // Corp id, store id and an isUpload flag of false must all match together.
           return GetList(a => a.corpId == corpId && a.storeId == storeId && a.isUpload == false).ToList();
        }

        /// <summary>
        /// 加载缓存[到缓存操作类配置加载资源，][更新是清空缓存]
        /// </summary>
        /// <returns></returns>

        public List<weldetofoodordermaster> GetCaChe( )
        {
            // Returns every row of the table with no filter; nothing is cached inside this method.
            return GetList();
        }

        /// <summary>
        /// 查询数据列表
        /// </summary>
        /// <param name="count">总数</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetofoodordermaster> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodordermaster> list = new List<weldetofoodordermaster>();
            // Starts with an empty condition, so without sName the query matches every row.
            var whereExpress = Expressionable.Create<weldetofoodordermaster>();

            if (!string.IsNullOrEmpty(sName))
            {
                // Substring match on number, e.g. sName "12" matches numbers "0012" and "1203".
                whereExpress.And(a => a.number.Contains(sName));
            }
            // Paging runs only when pageIndex is at least 1 and pageSize is positive. Null values
            // fail these comparisons and fall to the unpaged branch, where count is left as passed
            // in.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // ToPageList fills count with the total of matching rows and fetches one page; the
                // rows are ordered by number before the page is taken.
                list = AsQueryable().WhereIF(true, whereExpress.ToExpression()).OrderBy(a=> a.number).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, whereExpress.ToExpression()).OrderBy(a => a.number).ToList();
            }
            return list;
        }

        /// <summary>
        /// 查询实单
        /// </summary>
        /// <param name="sysUser"></param>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public List<weldetofoodsalemaster> QueryUpdataMaster(sysuser sysUser,Expression<Func<weldetofoodordermaster, weldetouser,weldetofooddesk, weldetofooddeskcategory,sysuser, bool>> predicate)
        {
            // Receives the total row count from ToPageList; it is not returned.
            int totalNumber = 0;
            // Joins each order to its member (weldetouser) on userId, to the desk on deskId, to the
            // desk category through the desk's typeId, and to its cashier (sysuser) on sysUserId. The result is
            // projected into the sale-master shape, with storeName taken from the sysUser argument
            // rather than the database.
            var info =new weldetofoodordermasterServices().AsQueryable()
                .LeftJoin<weldetouser>((a, u) => u.id == a.userId)
                .LeftJoin<weldetofooddesk>((a,u,d)=>a.deskId==d.id)
                .LeftJoin<weldetofooddeskcategory>((a,u,d,c)=>d.typeId==c.id)
                .LeftJoin<sysuser>((a, u,d,c,su) => a.sysUserId == su.id)
                .Where(predicate)
                .Select((a, u,d,c,su) => new weldetofoodsalemaster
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
                    sumReduceAmount=a.sumReduceAmount,
                    sumAllAmount = a.sumAllAmount,
                    telephone = a.telephone ?? "",
                    ordertype = a.ordertype,
                    deskId = a.deskId,
                    deskName= d.name,
                    deskCategoryId=c.id,
                    deskCategoryName=c.name,
                    userId = (long)a.userId,
                    userName = u.userName ?? "",
                    payStatus = a.payStatus,
                    status = a.status,
                    sysUserId = (int)a.sysUserId,
                    sysUserName = su.userName,
                    isUpload = (bool)a.isUpload,
                    person = a.person,
                    userPoint = a.userPoint,
                    sourceType=a.sourceType,
                    sumCostAmount=a.sumCostAmount,
                    sumAllCostAmount=a.sumAllCostAmount,
                    sumFeedCostAamount=a.sumFeedCostAmount
                })
                .With(SqlWith.NoLock)
                .ToPageList(1, 10, ref totalNumber).OrderBy(p=> p.orderId).ToList();
            // Holds at most ten rows: page 1 of size 10 read under NOLOCK, then ordered by orderId
            // in memory.
            return info;
        }

        /// <summary>
        /// 按类型、时间段、关键字查询实单列表（营业数据）
        /// </summary>
        /// <param name="ordertype">订单类型，null 或 0(全部) 不过滤</param>
        /// <param name="str">关键字：流水号、单号或电话的一部分</param>
        /// <param name="sSysUserId">操作员，0 不过滤</param>
        /// <param name="sourceType">来源方式，-1 不过滤</param>
        /// <param name="isReport">报表用：只取已支付的单</param>
        public List<weldetofoodsalemaster> SelectByOrdertype(ref int count, int? pageIndex, int? pageSize, int? ordertype, DateTime? startDate, DateTime? endDate, string str, long sSysUserId = 0, int sourceType = -1, bool isReport = false)
        {
            var where = Expressionable.Create<weldetofoodordermaster>();
            if (ordertype.HasValue && ordertype.Value != (int)GlobalEnumVars.ordertype.All)
            {
                int type = ordertype.Value;
                where = where.And(a => a.ordertype == type);
            }
            // Both bounds are inclusive; a null bound leaves that side open.
            if (startDate.HasValue) where = where.And(a => a.orderDate >= startDate);
            if (endDate.HasValue) where = where.And(a => a.orderDate <= endDate);
            if (!string.IsNullOrEmpty(str)) where = where.And(a => a.orderNo.Contains(str) || a.number.Contains(str) || a.telephone.Contains(str));
            if (sSysUserId > 0)
            {
                int userId = (int)sSysUserId;
                where = where.And(a => a.sysUserId == userId);
            }
            if (sourceType >= 0) where = where.And(a => a.sourceType == sourceType);
            if (isReport) where = where.And(a => a.payStatus == (int)GlobalEnumVars.OrderPayStatus.IsPay);

            // Left joins, so an order without a desk, member or operator row is still listed;
            // newest first.
            var query = AsQueryable().WhereIF(true, where.ToExpression())
                .LeftJoin<weldetofooddesk>((a, d) => a.deskId == d.id)
                .LeftJoin<weldetouser>((a, d, u) => a.userId == u.id)
                .LeftJoin<sysuser>((a, d, u, su) => a.sysUserId == su.id)
                .OrderBy(a => a.orderDate, OrderByType.Desc)
                .Select((a, d, u, su) => new weldetofoodsalemaster
                {
                    orderId = a.orderId,
                    orderNo = a.orderNo,
                    number = a.number,
                    orderDate = a.orderDate,
                    corpId = a.corpId,
                    storeId = a.storeId,
                    storeName = a.storeName,
                    sumQuantity = a.sumQuantity,
                    sumAmount = a.sumAmount,
                    sumRealAmount = a.sumRealAmount,
                    sumTaskAmount = a.sumTaskAmount,
                    sumFeedAmount = a.sumFeedAmount,
                    sumPresentAmount = a.sumPresentAmount,
                    sumReduceAmount = a.sumReduceAmount,
                    sumDiscountAmount = a.sumDiscountAmount,
                    sumAllAmount = a.sumAllAmount,
                    telephone = a.telephone ?? "",
                    ordertype = a.ordertype,
                    deskId = a.deskId,
                    deskCategoryId = d.typeId,
                    deskName = d.name,
                    userId = a.userId ?? 0,
                    userName = u.userName ?? "",
                    payStatus = a.payStatus,
                    status = a.status,
                    sysUserId = a.sysUserId ?? 0,
                    sysUserName = su.userName,
                    isUpload = a.isUpload ?? false,
                    person = a.person,
                    userPoint = a.userPoint,
                    sourceType = a.sourceType,
                    takeOutStatus = a.takeOutStatus,
                    sumCostAmount = a.sumCostAmount,
                    sumFeedCostAamount = a.sumFeedCostAmount,
                    sumAllCostAmount = a.sumAllCostAmount,
                    isCredit = a.isCredit,
                    writtenOff = a.writtenOff
                })
                .With(SqlWith.NoLock);
            // Unpaged (count left as passed in) unless both paging values are set.
            if (pageIndex >= 1 && pageSize > 0)
                return query.ToPageList(pageIndex.Value, pageSize.Value, ref count);
            return query.ToList();
        }

        /// <summary>
        /// 创建订单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public object CreateFoodOrder(OrderReqModel model)
        {
            // Everything from BeginTran to CommitTran runs as one transaction; an exception rolls
            // it back and comes back as a status-1 message instead of being thrown.
            try
            {
                Context.Ado.BeginTran();

                //获取当前操作的所有订单的编号
                List<long> orderIds = model.orderMasterList.Select(a => a.orderId).ToList();

                // The catalog rows loaded below feed the detail loop with names, spec names,
                // titles and cost prices; each stays empty when its request list is empty.
                var foodtasklist = new List<weldetofoodtask>();
                var foodfeedlist = new List<weldetofoodfeed>();
                var foodspec = new List<weldetofoodspec>();
                var food = new List<weldetofood>();
                var coreuserbalance = new List<weldetouserbalance>();

                // Delete-then-insert per order id happens only when the request carries at least
                // one taste row; with an empty list the stored taste rows of those orders stay as
                // they are. Feeds and payments below follow the same rule.
                if (model.orderTaskList.Any())
                {
                    // Taste catalog rows referenced by the request, whose names build taskTitle.
                    foodtasklist = Change<weldetofoodtask>().GetList(p => model.orderTaskList.Select(ot => ot.tasteId).Contains(p.id));
                    Change<weldetofoodordertask>().Delete(p => orderIds.Contains(p.orderId));//根据ids先删除再新增
                    Change<weldetofoodordertask>().InsertOrUpdate(model.orderTaskList);
                }
                if (model.orderFeedList.Any())
                {
                    // Feed catalog rows referenced by the request, whose names build feedTitle.
                    foodfeedlist = Change<weldetofoodfeed>().GetList(p => model.orderFeedList.Select(ot => ot.feedId).Contains(p.id));
                    Change<weldetofoodorderfeed>().Delete(p => orderIds.Contains(p.orderId));
                    Change<weldetofoodorderfeed>().InsertOrUpdate(model.orderFeedList);
                }
                if (model.orderPaymentList.Any())
                {
                    //根据ids先删除再新增
                    Change<weldetofoodorderpayment>().Delete(p => orderIds.Contains(p.orderId));
                    Change<weldetofoodorderpayment>().InsertOrUpdate(model.orderPaymentList);
                }
                if (model.orderDetailList.Any())
                {
                    // Spec and food rows are read once for all details, then matched in memory by
                    // id inside the loop.
                    foodspec = Change<weldetofoodspec>().GetList(p => model.orderDetailList.Select(ot => ot.foodSpecId).Contains(p.id));//获取规格
                    food = Change<weldetofood>().GetList(p => model.orderDetailList.Select(ot => ot.foodId).Contains(p.id));//获取菜品
                }
                if (model.userBalanceList != null && model.userBalanceList.Count > 0)
                {
                    // Balance rows are matched by orderId converted to long, and the stored rows
                    // for these orders are replaced by the request's list.
                    coreuserbalance = Change<weldetouserbalance>().GetList(p => orderIds.Contains(Convert.ToInt64(p.orderId)));
                    Change<weldetouserbalance>().Delete(p => orderIds.Contains(Convert.ToInt64(p.orderId)));
                    Change<weldetouserbalance>().InsertOrUpdate(model.userBalanceList);
                }

                if (model.takeoutdetail != null)
                {
                    // The takeout detail is inserted or updated as given, without regard to the
                    // order ids.
                    Change<weldetotakeoutdetail>().InsertOrUpdate(model.takeoutdetail);
                }

                //主从表
                foreach (var item in model.orderDetailList)
                {
                    //记录成本价
                    var spectitem = foodspec.Find(p => p.id == item.foodSpecId);
                    // Cost price comes from the spec's purPrice; e.g. purPrice 8 and quantity 3
                    // give costAmount 24. Details without a matching spec keep the costPrice and
                    // costAmount they arrived with.
                    if (spectitem != null)
                    {
                        item.costPrice = spectitem.purPrice;
                        item.costAmount = item.costPrice.Value * item.quantity;
                    }

                    // Details default to 1; when their order has status 5 they are written as -1,
                    // the value marked for deletion.
                    item.dataType = 1;//新增
                    // Every detail must belong to an order in orderMasterList.
                    var ordermaster = model.orderMasterList.Find(p => p.orderId == item.orderId);
                    if (ordermaster.status == 5)
                    {
                        item.dataType = -1;//删除
                    }

                    // The spec name from the catalog is used only when the request left it empty.
                    if (string.IsNullOrEmpty(item.specName))
                    {
                        var spec = foodspec.Find(p => p.id == item.foodSpecId);
                        if (spec != null)
                        {
                            item.specName = spec.specName;
                        }
                    }

                    var foodInfo= food.Find(p => p.id == item.foodId);
                    if (foodInfo != null)
                    {
                        // The request's name wins when present, but number and foodTypeId are
                        // always overwritten from the food record.
                        if(string.IsNullOrEmpty(item.name)) item.name =foodInfo.name;

                        item.number = foodInfo.number;
                        item.foodTypeId= foodInfo.foodTypeId;
                    }

                    // Lines with itemType 5 take their package name from the line that shares
                    // their sourceId and has foodPackId 0.
                    if (item.itemType == 5) item.foodPackName =model.orderDetailList.Find(p=> p.sourceId==item.sourceId && p.foodPackId==0).name;

                    // feedTitle is the comma-joined catalog names of the feeds tied to this detail
                    // by orderId and detailId; e.g. feeds named A and B give "A,B". A title sent
                    // by the client is kept.
                    if (foodfeedlist.Count > 0)
                    {
                        if (string.IsNullOrEmpty(item.feedTitle))
                        {
                            List<weldetofoodorderfeed> detailFeedList = model.orderFeedList.Where(p => p.orderId == item.orderId && p.detailId == item.id).ToList();
                            if (detailFeedList.Count > 0)
                                item.feedTitle = String.Join(",", foodfeedlist.Where(p => detailFeedList.Select(d => d.feedId).Contains(p.id)).Select(p => p.name));
                        }
                    }

                    // taskTitle is built the same way, from the taste rows of this detail.
                    if (foodtasklist.Count > 0)
                    {
                        if (string.IsNullOrEmpty(item.taskTitle))
                        {
                            List<weldetofoodordertask> detailTaskList = model.orderTaskList.Where(p => p.orderId == item.orderId && p.detailId == item.id).ToList();
                            if (detailTaskList.Count > 0)
                                item.taskTitle = String.Join(",", foodtasklist.Where(p => detailTaskList.Select(d => d.tasteId).Contains(p.id)).Select(p => p.name));
                        }
                    }
                }

                //获取当前操作的所有订单内容
                List<weldetofoodordermaster> orderMasters = Change<weldetofoodordermaster>().GetList(p => orderIds.Contains(p.orderId));
                // Stored masters for the batch were read before any master is saved, so temp below
                // tells whether an order is new or already exists.
                foreach (var item in model.orderMasterList)
                {
                    //获取订单成本价
                    var orderDetailList = model.orderDetailList.Where(p => p.orderId == item.orderId);
                    // Both cost totals equal the sum of the details' costAmount; feed costs are
                    // not added here, unlike in SaveOrderData.
                    item.sumAllCostAmount=item.sumCostAmount = orderDetailList.Sum(p => p.costAmount);

                    // person is reset to 1 and createTime to now on every save, for new and
                    // existing orders alike.
                    item.person = 1;
                    item.createTime = DateTime.Now;
                    //更新子订单号
                    var temp = orderMasters.Find(p => p.orderId == item.orderId);
                    // New order: the bill number, points and shift are assigned only in this
                    // branch.
                    if (temp == null)
                    {
                        //新增
                        weldetofoodorderclass classItem=new weldetofoodorderclassServices().AsQueryable().OrderByDescending(p => p.createTime).Where(p => p.classOff == false).First();
                        // The system setup row decides how GetNumberPos builds the number.
                        weldetosystemsetup setup = new weldetosystemsetupService().SelectDataFirst();
                        // Source types 2 and 3 keep the orderNo they came with. Any other source
                        // takes the next bill number, which advances the shared counter.
                        if (item.sourceType!=2 && item.sourceType!=3) item.orderNo = GetNumberPos(setup,classItem?.id ?? 0);//外卖订单不进行取单操作

                        var detailList = model.orderDetailList.Where(q => q.orderId == item.orderId).ToList();
                        // Points are computed from this order's details as they stand after the
                        // enrichment loop.
                        item.userPoint = GetUserintegral(item,detailList);
                        // A classId supplied by the client is kept; only 0 is replaced by the id
                        // of the latest open shift.
                        if (item.classId == 0 && classItem!=null) item.classId=classItem.id;
                    }
                    else
                    {
                        // For source types 2 and 3, an order stored with takeOutStatus 1 cannot be
                        // saved back with takeOutStatus 0; the method returns a status-1 message
                        // naming the orderNo.
                        if(temp.sourceType==2 || temp.sourceType==3)
                        {
                            if(temp.takeOutStatus==1 && item.takeOutStatus==0)
                            {
                                Context.Ado.RollbackTran();//事物回滚
                                return new FromBodyModel { msg = temp.orderNo+"已接单", status = 1 };
                            }
                        }

                        //更新
                        item.orderNo = temp.orderNo;
                    }
                    // Existing orders keep their stored orderNo, so saving one again never takes a
                    // new bill number.
                    this.InsertOrUpdate(item);
                }

                //删除再新增
                Change<weldetofoodorderdetail>().Delete(p => orderIds.Contains(p.orderId));
                // Details are always deleted and reinserted for all order ids, even when the
                // request's detail list is empty.
                Change<weldetofoodorderdetail>().InsertOrUpdate(model.orderDetailList);
                // Commits only after both masters and details are written.
                Context.Ado.CommitTran();//事物提交
            }
            catch(Exception e)
            {
                Context.Ado.RollbackTran();//事物回滚
                return new FromBodyModel { msg = e.Message, status = 1 };
            }
            // Status 0 means success; status 1 carries the error message.
            return new FromBodyModel { msg = "新增成功", status = 0 };
        }

        /// <summary>
        /// 获取取单号
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="classId"></param>
        /// <returns></returns>
        private string GetNumberPos(weldetosystemsetup setup, long classId) {
            string number = "";
            weldetonumberdetailService numberService = new weldetonumberdetailService();
            // Every numbering mode shares the single counter row with id 8. Its lastNumber,
            // numberDate and classId hold the state between calls.
            weldetonumberdetail numberInfo = numberService.SelectDataById(8);
            // billNumberFirst picks the reset period and the prefix; billNumberLast is the padded
            // width of the counter, e.g. counter 7 with width 4 gives "0007".
            switch (setup.billNumberFirst)
            {
                case 1: //根据班次生成编号
                    // Shift mode: the counter keeps rising while the shift id matches and restarts
                    // at 1 when a different shift appears, e.g. 41 then 42 within one shift, then
                    // 1 in the next.
                    if (FendaRo.Library.CommFunc.ConvertToBigInt(numberInfo.classId) == classId)
                    {
                        numberInfo.lastNumber = numberInfo.lastNumber + 1;
                    }
                    else {
                        numberInfo.classId = classId;
                        numberInfo.numberDate = DateTime.Now;
                        numberInfo.lastNumber = 1;
                    }
                    // The counter row is saved on every call, so each generated number is used up.
                    numberService.Update(numberInfo); //保存状态;
                    // Shift mode adds no prefix; the result is just the padded counter.
                    number = (numberInfo.lastNumber).ToString().PadLeft(setup.billNumberLast, '0');
                    break;
                case 2: //根据日期生成编号(天)
                    // Daily reset: the counter rises while the stored date, compared as a yyyyMMdd
                    // integer, equals today, and restarts at 1 on the first call of a new day.
                    if (numberInfo.numberDate.ToString("yyyyMMdd").ObjToInt(0) == DateTime.Now.ToString("yyyyMMdd").ObjToInt(1))
                    {
                        numberInfo.lastNumber = numberInfo.lastNumber + 1;
                    }
                    else
                    {
                        numberInfo.numberDate = DateTime.Now;
                        numberInfo.lastNumber = 1;
                    }
                    numberService.Update(numberInfo); //保存状态;
                    // Plain padded counter, reset daily.
                    number = (numberInfo.lastNumber).ToString().PadLeft(setup.billNumberLast, '0');
                    break;
                case 3: //根据日期生成编号(天)
                    // Same daily reset as case 2; only the prefix differs.
                    if (numberInfo.numberDate.ToString("yyyyMMdd").ObjToInt(0) == DateTime.Now.ToString("yyyyMMdd").ObjToInt(1))
                    {
                        numberInfo.lastNumber = numberInfo.lastNumber + 1;
                    }
                    else
                    {
                        numberInfo.numberDate = DateTime.Now;
                        numberInfo.lastNumber = 1;
                    }
                    numberService.Update(numberInfo); //保存状态;
                    // Prefixed with the six-digit yyMMdd date, e.g. counter 7 with width 4 gives
                    // the date digits followed by 0007.
                    number = (DateTime.Now.ToString("yyMMdd") + (numberInfo.lastNumber).ToString().PadLeft(setup.billNumberLast, '0'));
                    break;
                case 4: //根据日期生成编号(月)
                    // Monthly reset: yyyyMM values are compared, so the counter runs on across the
                    // days of a month.
                    if (numberInfo.numberDate.ToString("yyyyMM").ObjToInt(0) == DateTime.Now.ToString("yyyyMM").ObjToInt(1))
                    {
                        numberInfo.lastNumber = numberInfo.lastNumber + 1;
                    }
                    else
                    {
                        numberInfo.numberDate = DateTime.Now;
                        numberInfo.lastNumber = 1;
                    }
                    numberService.Update(numberInfo); //保存状态;
                    // The prefix is the four-digit yyMM.
                    number = (DateTime.Now.ToString("yyMM") + (numberInfo.lastNumber).ToString().PadLeft(setup.billNumberLast, '0'));
                    break;
                case 5: //根据日期生成编号(天)
                    if (numberInfo.numberDate.ToString("yyyyMMdd").ObjToInt(0) == DateTime.Now.ToString("yyyyMMdd").ObjToInt(1))
                    {
                        numberInfo.lastNumber = numberInfo.lastNumber + 1;
                    }
                    else
                    {
                        numberInfo.numberDate = DateTime.Now;
                        numberInfo.lastNumber = 1;
                    }
                    numberService.Update(numberInfo); //保存状态;
                    // The prefix is the full eight-digit yyyyMMdd.
                    number = (DateTime.Now.ToString("yyyyMMdd") + (numberInfo.lastNumber).ToString().PadLeft(setup.billNumberLast, '0'));
                    break;
                case 6: //根据日期生成编号(月)
                    if (numberInfo.numberDate.ToString("yyyyMM").ObjToInt(0) == DateTime.Now.ToString("yyyyMM").ObjToInt(1))
                    {
                        numberInfo.lastNumber = numberInfo.lastNumber + 1;
                    }
                    else
                    {
                        numberInfo.numberDate = DateTime.Now;
                        numberInfo.lastNumber = 1;
                    }
                    numberService.Update(numberInfo); //保存状态;
                    // The prefix is the six-digit yyyyMM.
                    number = (DateTime.Now.ToString("yyyyMM") + (numberInfo.lastNumber).ToString().PadLeft(setup.billNumberLast, '0'));
                    break;
                default:
                    // Any other setting produces a timestamp string and leaves the counter row
                    // untouched.
                    number = (DateTime.Now.ToString("yyyyMMddHHssmmfff"));
                    break;
            }
            return number;
        }

        /// <summary>
        /// 设置厨打状态
        /// </summary>
        /// <param name="orderMaster"></param>
        /// <param name="orderDetails"></param>
        /// <returns></returns>
        public bool SetOrderDetailPrint(weldetofoodordermaster orderMaster, List<weldetofoodorderdetail> orderDetails)
        {
            // JSON round-trips copy same-named properties from the order types into the ordering
            // types the print code works with; properties missing on the target are dropped.
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(orderDetails);
            var orderings = Newtonsoft.Json.JsonConvert.DeserializeObject<List<weldetofoodordering>>(json);
            string json1 = Newtonsoft.Json.JsonConvert.SerializeObject(orderMaster);
            var orderingMaster = Newtonsoft.Json.JsonConvert.DeserializeObject<weldetofoodorderingmaster>(json1);

            bool data = false;
            var foodIds = orderings.Select(p => p.foodId).ToList();
            // Title given to every print task built here.
            string taskTitle = "点 菜 单";//任务标题
           
            //获取打印方案
            var mySchemeList = new weldetofoodprintschemeServices().AsQueryable().Where(p => foodIds.Contains(p.foodId)).ToList();//获取所有打印分类
            // These rows link foods to print schemes; a food linked to several schemes yields one
            // task per scheme.
            List<int> schemeIdList = mySchemeList.Select(p => p.printSchemeId).ToList();
            // The HashSet removes repeated scheme ids before the scheme details are queried.
            HashSet<int> schemeIds = new HashSet<int>(schemeIdList);
           
            // Only scheme details that are selected and have billtypeId 4 produce tasks.
            var schemeDitailList = new weldetoprintschemedetailServices()
                .AsQueryable()
                .Where(p => schemeIds.Contains(p.printSchemeId) && p.selectedFlag == true && p.billtypeId == 4).ToList();//单据：点菜单
            
            // The operator and desk are loaded by id once and passed to every task.
            var orderUser = new sysuserServices().GetById(orderMaster.sysUserId);
            var foodSoldout= new weldetofoodsoldoutServices();//沽清
            // Sold-out rows for the ordered foods, lowered further down.
            var foodSoldouts = foodSoldout.QueryFoodSoldoutByIds(foodIds);//获取沽清数据
            var roomDesk = new weldetofooddeskServices().GetById(orderMaster.deskId) ?? new weldetofooddesk();
            // For source types 2 and 3, the desk name in memory is replaced by the source type's
            // enum description, and lines and tasks carry that label; the desk record is not saved
            // here.
            if(orderMaster.sourceType == 2 || orderMaster.sourceType == 3)
            {
                roomDesk.name = EnumHelper.GetDescByValue<GlobalEnumVars.FoodOrderSourceType>(orderMaster.sourceType);
            }
            var orderingService = new weldetofoodorderingServices();//点菜单详情
            var id = YitIdHelper.NextId();//赋值给打印任务详情
            List<weldetoprinttaskdetail> listTask = new List<weldetoprinttaskdetail>();

            foreach (var scheme in schemeDitailList)
            {
                // One id per scheme detail, shared by all task items that the inner loop creates
                // for it.
                id = YitIdHelper.NextId();
                //所有订单
                foreach (var ordering in orderings)
                {
                    ordering.deskName = roomDesk.name;
                    // A line gets a task for this scheme only if its food is linked to the scheme.
                    var schemeInfo = mySchemeList.Find(p => p.printSchemeId == scheme.printSchemeId && p.foodId == ordering.foodId);
                    if (schemeInfo != null)
                    {
                        // GePrintTaskItem builds the task from the master, the scheme detail, the
                        // line, the shared id, the operator, the desk, bill type 4 and the title.
                        var taskItem = orderingService.GePrintTaskItem(orderingMaster, scheme, ordering, id, orderUser, roomDesk, 4, taskTitle);
                        listTask.Add(taskItem);
                    }
                }
            }
         
            //更新沽清数据
            foreach(var ordering in orderings)
            {
               // Matched by spec, so each spec keeps its own count; e.g. soldout 3 with quantity 5
               // gives 0, never a negative number.
               var soldoutItem= foodSoldouts.Find(p => p.foodSpecId == ordering.foodSpecId);
                if (soldoutItem != null)
                {
                    soldoutItem.soldout = soldoutItem.soldout - ordering.quantity;
                    if (soldoutItem.soldout < 0) soldoutItem.soldout = 0;
                }
            }
            // All sold-out rows are written back, changed or not, before the print tasks are
            // stored.
            if (foodSoldouts != null) foodSoldout.UpdateRange(foodSoldouts);//批量更新

            // The returned value reflects only the print-task insert.
            data = new weldetoprinttaskdetailServices().InsertOrUpdate(listTask);

            return data;
        }


        /// <summary>
        /// Turns a pending ordering into a final order inside a transaction. Master, details,
        /// feeds, tastes and tags are cloned into the order types by JSON, given status, totals,
        /// costs and new ids, saved, and the pending rows are deleted. orderMaster is handed back
        /// by ref. On an exception before the commit the transaction is rolled back, the exception
        /// is swallowed and false is returned.
        /// </summary>
        public bool SaveOrderData(sysuser sysUser, weldetofoodorderingmaster orderingMaster, List<weldetofoodordering> orderingDetail, List<weldetofoodorderingtag> orderingTag, List<weldetofoodorderpayment> orderPayment, long classId,ref weldetofoodordermaster orderMaster, weldetouserbalance balance=null)
        {
            bool data = false;
            try
            {
                Context.Ado.BeginTran();
                // Feeds and tastes are read from the database by orderId, while details and tags
                // come from the caller.
                var orderingFeed = new weldetofoodorderingfeedServices().QueryByOrderId(orderingMaster.orderId);
                var orderingTask = new weldetofoodorderingtaskServices().QueryByOrderId(orderingMaster.orderId);

                //克隆对象
                string ordermasterjson = Newtonsoft.Json.JsonConvert.SerializeObject(orderingMaster);
                string orderingdetailjson = Newtonsoft.Json.JsonConvert.SerializeObject(orderingDetail);
                string orderingfeedjson = Newtonsoft.Json.JsonConvert.SerializeObject(orderingFeed);
                string orderingtaskjson = Newtonsoft.Json.JsonConvert.SerializeObject(orderingTask);
                string orderingtagjson = Newtonsoft.Json.JsonConvert.SerializeObject(orderingTag);
                // Spec rows for cost prices, loaded once before the detail loop.
                var foodspec = new weldetofoodspecServices().AsQueryable().Where(p => orderingDetail.Select(d => d.foodSpecId).Contains(p.id)).ToList();
                // Sum of amount over the lines with dataType 0; it becomes sumPresentAmount and
                // enters the reduction below.
                decimal orderPresentAmount = orderingDetail.Where(p => p.dataType == 0).Sum(p => p.amount);//实际售价金额
                // The clone comes from JSON text, so the changes below do not touch
                // orderingMaster.
                orderMaster = Newtonsoft.Json.JsonConvert.DeserializeObject<weldetofoodordermaster>(ordermasterjson);//克隆完成

                //生成单据类型
                orderMaster.isUpload = false;
                orderMaster.classId = classId;
                orderMaster.status = 1;
                orderMaster.payStatus = 1;
                orderMaster.corpId = sysUser.corpId;
                orderMaster.storeId = sysUser.storeId;
                orderMaster.sysUserId = sysUser.id;
                orderMaster.orderDate = DateTime.Now;
                orderMaster.sourceType = 0;
                // Reduction = sumAmount − present + feed + taste − sumAllAmount, e.g. 100 − 10 + 6
                // + 4 − 90 = 10.
                orderMaster.sumReduceAmount = orderMaster.sumAmount - orderPresentAmount + orderMaster.sumFeedAmount + orderMaster.sumTaskAmount - orderMaster.sumAllAmount;
                orderMaster.sumPresentAmount = orderPresentAmount;

                //流水编号
                if (string.IsNullOrEmpty(orderMaster.number) && orderingMaster.deskId == 0)//如果是快餐直接生成编码（堂食加入了取单流程）
                {
                    var number = new weldetonumberdetailService().SelectDataById(8);
                    // Reads the counter row's lastNumber without advancing or saving it and pads
                    // it to four digits, e.g. 23 gives "0023".
                    orderMaster.number = number.lastNumber.ToString().PadLeft(4, '0');
                }

                // Payments with paymentId 5: change is the taken amount minus the paid amount when
                // taken is larger, e.g. 100 taken for 87 paid gives 13; otherwise changeAmount
                // keeps its cloned value.
                decimal payamount = orderPayment.Where(p => p.paymentId == 5).Select(p => p.payAmount).Sum();
                decimal payamount1 = orderPayment.Where(p => p.paymentId == 5).Select(p => p.takeAmount).Sum();
                if (payamount1 > payamount) orderMaster.changeAmount = payamount1 - payamount;

                #region 重新赋值
                //订单详细
                List<weldetofoodorderdetail> orderDetail = Newtonsoft.Json.JsonConvert.DeserializeObject<List<weldetofoodorderdetail>>(orderingdetailjson); //详情
                // Points count only lines whose dataType is not -1.
                orderMaster.userPoint = GetUserintegral(orderMaster, orderDetail.Where(p => p.dataType != -1).ToList());//获取用户积分
                //厨房做法
                List<weldetofoodorderfeed> orderFeed = Newtonsoft.Json.JsonConvert.DeserializeObject<List<weldetofoodorderfeed>>(orderingfeedjson);//加料
                List<weldetofoodordertask> orderTask = Newtonsoft.Json.JsonConvert.DeserializeObject<List<weldetofoodordertask>>(orderingtaskjson);//口味做法
                List<weldetofoodordertag> orderTags = Newtonsoft.Json.JsonConvert.DeserializeObject<List<weldetofoodordertag>>(orderingtagjson);//订单标签
                #endregion

                #region 注1 转成单据数据（重要）
                // A feed's cost price comes from the catalog purPrice, or 0 when purPrice is null;
                // feeds missing from the catalog keep their cloned value.
                if (orderFeed.Count > 0)
                {
                    var feed = new weldetofoodfeedServices().AsQueryable().Where(p => orderFeed.Select(d => d.feedId).Contains(p.id)).ToList();
                    foreach (var feedItem in orderFeed)
                    {
                        var feedInfo= feed.Find(p => p.id == feedItem.feedId);
                        if (feedInfo != null)
                        {
                            feedItem.costPirce = feedInfo.purPrice ?? 0;
                        }
                    }
                }
                foreach (var item in orderDetail)
                {
                    // This must run before the id is replaced below, because feeds reach the
                    // detail through its old id; e.g. two feeds costing 2, each with quantity 3,
                    // give 12.
                    if (orderFeed.Count > 0) item.feedCostAmount = orderFeed.Where(p => p.detailId == item.id).Sum(p => p.costPirce * p.quantity);

                    // Every detail gets a fresh id from GetCorpNextId with the store id and a
                    // Yitter id, and takes its orderNo from the master.
                    var oldDetailId = item.id;
                    item.id = CommFunc.GetCorpNextId(sysUser.storeId, YitIdHelper.NextId());
                    orderFeed.Where(p => p.detailId == oldDetailId).ToList().ForEach(p => p.detailId = item.id);
                    orderTask.Where(p => p.detailId == oldDetailId).ToList().ForEach(p => p.detailId = item.id);
                    orderTags.Where(p => p.detailId == oldDetailId).ToList().ForEach(p => p.detailId = item.id);
                    item.orderNo = orderMaster.orderNo;

                    //记录成本价
                    var spectitem = foodspec.Find(p => p.id == item.foodSpecId);
                    if (spectitem != null)
                    {
                        item.costPrice = spectitem.purPrice;
                        item.costAmount = item.costPrice.Value*item.quantity;
                    }
                }
                foreach (weldetofoodorderpayment paytem in orderPayment)
                {
                    // Payments also get fresh ids, so the caller's payment objects are changed in
                    // place.
                    paytem.id = CommFunc.GetCorpNextId(sysUser.storeId, YitIdHelper.NextId());
                }
                orderMaster.sumCostAmount = orderDetail.Sum(p => p.costAmount);
                orderMaster.sumFeedCostAmount = orderDetail.Sum(p => p.feedCostAmount);
                // sumAllCostAmount adds line costs and feed costs, e.g. 24 + 12 = 36.
                orderMaster.sumAllCostAmount = orderMaster.sumCostAmount+ orderMaster.sumFeedCostAmount;
                #endregion

                //数据库操作
                data = new weldetofoodordermasterServices().InsertOrUpdate(orderMaster);
                if (data)
                {
                    data = new weldetofoodorderdetailServices().InsertOrUpdate(orderDetail);//详情
                    data = new weldetofoodorderpaymentServices().InsertOrUpdate(orderPayment) && data;
                    new weldetofoodorderfeedServices().InsertOrUpdate(orderFeed);
                    new weldetofoodordertaskServices().InsertOrUpdate(orderTask);
                    new weldetofoodordertagServices().InsertOrUpdate(orderTags);
                    if (balance != null) new weldetouserbalanceServices().InsertOrUpdate(balance);
                }

                // The pending master and its children are removed only after the final rows are
                // written, inside the same transaction.
                if (data)//删除订单
                {
                    new weldetofoodorderingmasterServices().DeleteById(orderingMaster.orderId);
                    new weldetofoodorderingServices().Delete(p => p.orderId == orderingMaster.orderId);//从表
                    new weldetofoodorderingfeedServices().Delete(p => p.orderId == orderingMaster.orderId);
                    new weldetofoodorderingtaskServices().Delete(p => p.orderId == orderingMaster.orderId);
                    new weldetofoodorderingtagServices().Delete(p => p.orderId == orderingMaster.orderId);//标签
                }
                // The desk tag update on the next call runs after this commit, so it is not part
                // of the transaction.
                Context.Ado.CommitTran();

                //解锁桌台状态
                try { new weldetofooddesktagServices().UpdateDeskTag(orderingMaster.deskId); } catch { }
            }
            catch (Exception e)
            {
                //回滚事务
                Context.Ado.RollbackTran();
                data = false;
            }

            return data;
        }

        /// <summary>
        /// 获取用户积分
        /// </summary>
        /// <param name="master"></param>
        /// <param name="details"></param>
        /// <returns></returns>
        public int GetUserintegral(weldetofoodordermaster master, List<weldetofoodorderdetail> details)
        {
            // Fixed divisor of 100, used below for amount-based food points.
            int userintegral = 100;
            // Orders without a member (userId 0) earn nothing.
            if (master.userId == 0)
            {
                return  0;//散客获取积分问题
            }
            else
            {
                //计算积分规则
                var rules = new weldetouserintegralrulesServices().AsQueryable().Where(p => p.storeId == master.storeId).First();
                if (rules == null)
                {
                    return 0;
                }
                else if (!rules.enableIntegral)
                {
                    return 0;
                }
                else
                {
                    var integral = 0; //累计积分
                    //积分方式：单菜或累计金额
                    if (rules.isFoodIntegral)
                    {
                        var foodIds = details.Select(p => p.foodId).ToList();
                        var foodList = new weldetofoodServices().AsQueryable().Where(p => foodIds.Contains(p.id)).ToList();//先查询菜品
                        foreach (var item in details)
                        {
                            var foodInfo = foodList.Find(p => p.id == item.foodId);
                            // Lines whose food is not found earn nothing.
                            if (foodInfo == null) continue;
                            // A line counts as discounted when realPrice is below price. A
                            // negative specialIntegral excludes it, a positive one divides
                            // allAmount by it, e.g. 45 / 10 floors to 4, and zero treats it like a
                            // normal line.
                            if (item.realPrice < item.price && rules.specialIntegral < 0) continue;//特价菜品不积分
                            if (item.realPrice < item.price && rules.specialIntegral > 0)
                            {
                                integral += (int)Math.Floor((decimal)(item.allAmount / rules.specialIntegral));
                            }
                            else
                            {
                                // pointType 1 gives pointValue per unit, with the quantity passed
                                // through Convert.ToInt32 first; e.g. pointValue 2 and quantity 3
                                // give 6.
                                if (foodInfo.pointType == 1)
                                {
                                    integral += (int)Math.Floor((foodInfo.pointValue * Convert.ToInt32(item.quantity)).ObjToDecimal((decimal)0));
                                }
                                else
                                {
                                    // Other point types scale allAmount by pointValue divided by
                                    // 100, then floor the result.
                                    integral += (int)Math.Floor((foodInfo.pointValue / userintegral * item.allAmount).ObjToDecimal(0));
                                }
                            }
                        }
                    }
                    else
                    {
                        //按实收金额计算积分
                        if (rules.consumeIntegral > 0) integral += (int)Math.Floor((master.sumAllAmount / rules.consumeIntegral).ObjToDecimal(0));
                    }
                    return integral;
                }    
            }
        }

        /// <summary>
        /// 查询第一条数据
        /// </summary>
        /// <returns></returns>
        public weldetofoodordermaster QueryFirst()
        {
            // The order with the latest orderDate among those with orderId above 0.
            var item= Change<weldetofoodordermaster>().AsQueryable().Where(a => a.orderId>0).OrderBy(a=> a.orderDate, OrderByType.Desc).First();
            return item;
        }
        #endregion
    }
}
