/*
 * Stores, reads and builds kitchen print task rows. Edits go through
 * Change<weldetoprinttaskdetail>() and match rows on id, while reads go through AsQueryable with
 * SqlSugar expressions. A printer station reads its batch groups with QueryPrintTask and its rows
 * with QueryPrintTaskDetail. QueryPrintTaskDetailSpare gives a station the failed rows of every
 * station that names it as its spare. SavePrintTask turns an order into one batch per selected
 * station detail and inserts them all in one range. QueryFromOrderLabel builds label rows in
 * memory only and attaches a template to each food.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SqlSugar;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using Yitter.IdGenerator;

namespace FendaRo.Services
{
    /// <summary>
    /// Gets its base CRUD, GetList and AsQueryable from Repository of the task row type. Helper
    /// services are created with new inside each method, so no state is kept between calls.
    /// </summary>
    public class weldetoprinttaskdetailServices : Repository<weldetoprinttaskdetail>, IweldetoprinttaskdetailServices
    {
        /// <summary>
        /// Inserts one row and returns the bool from Insert. Despite the name, it runs
        /// synchronously.
        /// </summary>
        public bool InsertAsync(weldetoprinttaskdetail entity)
        {
            return this.Change<weldetoprinttaskdetail>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetoprinttaskdetail> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Writes every listed column from entity onto the row whose id equals entity.id. Columns
        /// left out of the list, such as id and billerName, keep their stored values.
        /// </summary>
        public bool UpdateAsync(weldetoprinttaskdetail entity)
        {
            return this.Change<weldetoprinttaskdetail>().Update(a => new weldetoprinttaskdetail()
            {

                batchId = entity.batchId,
                detailId = entity.detailId,
                quantity = entity.quantity,
                printSchemeId = entity.printSchemeId,
                billtypeId = entity.billtypeId,
                price = entity.price,
                discount = entity.discount,
                realPrice = entity.realPrice,
                amount = entity.amount,
                realAmount = entity.realAmount,
                taskAmount = entity.taskAmount,
                feedAmount = entity.feedAmount,
                allAmount = entity.allAmount,
                foodId = entity.foodId,
                foodSpecId = entity.foodSpecId,
                foodTypeId = entity.foodTypeId,
                number = entity.number,
                name = entity.name,
                specName = entity.specName,
                taskTitle = entity.taskTitle,
                feedTitle = entity.feedTitle,
                parcel = entity.parcel,
                foodPackId = entity.foodPackId,
                foodPackName = entity.foodPackName,
                createTime = entity.createTime,
                remark = entity.remark,
                deskName = entity.deskName,
                orderNo = entity.orderNo,
                orderNumber = entity.orderNumber,
                person = entity.person,
                printStatus = entity.printStatus,
                updataTime = entity.updataTime

            }, a => a.id == entity.id);
        }

        /// <summary>
        /// Sends one separate update statement per item, using the same column list as the
        /// single-item overload.
        /// </summary>
        public bool UpdateAsync(List<weldetoprinttaskdetail> entity)
        {
            // Starts as true, so an empty list returns true. Each pass combines its outcome into
            // it, so the value returned is false if any item's update failed.
            bool result = true;
            foreach (var item in entity)
            {
                result &= this.Change<weldetoprinttaskdetail>().Update(a => new weldetoprinttaskdetail()
                {

                    batchId = item.batchId,
                    detailId = item.detailId,
                    quantity = item.quantity,
                    printSchemeId = item.printSchemeId,
                    billtypeId = item.billtypeId,
                    price = item.price,
                    discount = item.discount,
                    realPrice = item.realPrice,
                    amount = item.amount,
                    realAmount = item.realAmount,
                    taskAmount = item.taskAmount,
                    feedAmount = item.feedAmount,
                    allAmount = item.allAmount,
                    foodId = item.foodId,
                    foodSpecId = item.foodSpecId,
                    foodTypeId = item.foodTypeId,
                    number = item.number,
                    name = item.name,
                    specName = item.specName,
                    taskTitle = item.taskTitle,
                    feedTitle = item.feedTitle,
                    parcel = item.parcel,
                    foodPackId = item.foodPackId,
                    foodPackName = item.foodPackName,
                    createTime = item.createTime,
                    remark = item.remark,
                    deskName = item.deskName,
                    orderNo = item.orderNo,
                    orderNumber = item.orderNumber,
                    person = item.person,
                    printStatus = item.printStatus,
                    updataTime = item.updataTime

                }, a => a.id == item.id);
            }
            return result;
        }

        public bool DeleteByIdAsync(long id)
        {
            return this.Change<weldetoprinttaskdetail>().DeleteById(id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            // Starts as true, so an empty array returns true. Each delete combines its outcome
            // into it, so false is returned if any id's delete failed.
            bool result = true;
            foreach (var id in ids)
            {
                result &= this.Change<weldetoprinttaskdetail>().DeleteById(id);
            }

            return result;
        }

        /// <summary>
        /// Returns every stored row, with no filter, ordering or paging.
        /// </summary>
        public List<weldetoprinttaskdetail> GetCaChe()
        {
            return base.GetList();
        }

        /// <summary>
        /// count is an output only in the paged branch. printStatus below zero means any status,
        /// and sName is an optional search text.
        /// </summary>
        public List<weldetoprinttaskdetail> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, int printStatus, string sName)
        {
            var list = new List<weldetoprinttaskdetail>();

            var whereExpression = Expressionable.Create<weldetoprinttaskdetail>();

            // Sorts by id, descending. In the paged branch the sort runs before paging, so page 1
            // holds the newest ids.
            Expression<Func<weldetoprinttaskdetail, object>> orderExpression = (a) => a.id; var orderType = OrderByType.Desc;


            //待打印分组列表
            if (printStatus >= 0)
            {
                // A negative printStatus skips this filter. For example, -1 lists rows of every
                // status, while 2 lists only rows with status 2.
                whereExpression = whereExpression.And(a => a.printStatus == printStatus);
            }


            if (!string.IsNullOrEmpty(sName))
            {
                // sName is matched as a substring of the desk name, the item name or the order
                // number. These three tests are joined by OR, and the result is ANDed with the
                // status filter.
                whereExpression = whereExpression.And(a => a.deskName.Contains(sName) || a.name.Contains(sName) || a.orderNo.Contains(sName));
            }

            // A null pageIndex or pageSize makes the lifted comparison false, so the call falls to
            // the unpaged branch. A pageIndex of 0 or a pageSize of 0 does the same and returns
            // every match.
            if (pageIndex >= 1 && pageSize > 0)
            {
                //连合表查询
                var join = base.AsQueryable().LeftJoin<weldetoprintscheme>((a, b) => a.printSchemeId == b.id).WhereIF(true, whereExpression.ToExpression()).OrderBy(orderExpression, orderType)
                    .Select((a, b) => new weldetoprinttaskdetail
                {
                    id = a.id,
                    batchId = a.batchId,
                    detailId = a.detailId,
                    quantity = a.quantity,
                    printSchemeId = a.printSchemeId,
                    billtypeId = a.billtypeId,
                    price = a.price,
                    discount = a.discount,
                    realPrice = a.realPrice,
                    amount = a.amount,
                    realAmount = a.realAmount,
                    taskAmount = a.taskAmount,
                    feedAmount = a.feedAmount,
                    allAmount = a.allAmount,
                    foodId = a.foodId,
                    foodSpecId = a.foodSpecId,
                    foodTypeId = a.foodTypeId,
                    number = a.number,
                    name = a.name,
                    specName = a.specName,
                    taskTitle = a.taskTitle,
                    feedTitle = a.feedTitle,
                    parcel = a.parcel,
                    foodPackId = a.foodPackId,
                    foodPackName = a.foodPackName,
                    createTime = a.createTime,
                    remark = a.remark,
                    deskName = a.deskName,
                    orderNo = a.orderNo,
                    orderNumber = a.orderNumber,
                    person = a.person,
                    printStatus = a.printStatus,
                    updataTime = a.updataTime,
                    billerName = a.billerName,
                    printschemeName = b.printerName
                });
                // ToPageList fills count with the total number of matching rows. For example,
                // pageIndex 2 with pageSize 20 returns rows 21 to 40 of the id-descending order.
                // The left join keeps task rows that match no scheme, and their printschemeName
                // comes back null.
                list = join.ToPageList(pageIndex.Value, pageSize.Value, ref count).ToList();
            }
            else
            {
                //连合表查询
                list = base.AsQueryable().LeftJoin<weldetoprintscheme>((a, b) => a.printSchemeId == b.id).WhereIF(true, whereExpression.ToExpression())
                    .Select((a, b) => new weldetoprinttaskdetail
                    {
                        id = a.id,
                        batchId = a.batchId,
                        detailId = a.detailId,
                        quantity = a.quantity,
                        printSchemeId = a.printSchemeId,
                        billtypeId = a.billtypeId,
                        price = a.price,
                        discount = a.discount,
                        realPrice = a.realPrice,
                        amount = a.amount,
                        realAmount = a.realAmount,
                        taskAmount = a.taskAmount,
                        feedAmount = a.feedAmount,
                        allAmount = a.allAmount,
                        foodId = a.foodId,
                        foodSpecId = a.foodSpecId,
                        foodTypeId = a.foodTypeId,
                        number = a.number,
                        name = a.name,
                        specName = a.specName,
                        taskTitle = a.taskTitle,
                        feedTitle = a.feedTitle,
                        parcel = a.parcel,
                        foodPackId = a.foodPackId,
                        foodPackName = a.foodPackName,
                        createTime = a.createTime,
                        remark = a.remark,
                        deskName = a.deskName,
                        orderNo = a.orderNo,
                        orderNumber = a.orderNumber,
                        person = a.person,
                        printStatus = a.printStatus,
                        updataTime = a.updataTime,
                        billerName = a.billerName,
                        printschemeName = b.printerName
                    }).OrderBy(orderExpression, orderType).ToList();
            }

            // In the unpaged branch count is never written, so the caller gets back the value it
            // passed in.
            return list;
        }


        /// <summary>
        /// Despite the parameter name, this filters on the row id. A typeId of 0 or less returns
        /// all rows in ascending id order.
        /// </summary>
        public List<weldetoprinttaskdetail> QueryAsync(long typeId)
        {
            var list = new List<weldetoprinttaskdetail>();
            var whereExpression = Expressionable.Create<weldetoprinttaskdetail>();
            if (typeId > 0)
            {
                whereExpression = whereExpression.And(a => a.id == typeId);
            }

            list = base.AsQueryable().WhereIF(true, whereExpression.ToExpression()).OrderBy(a => a.id).ToList();
            return list;
        }

        /// <summary>
        /// 获取任务单
        /// </summary>
        /// <param name="printSchemeId"></param>
        /// <returns></returns>
        public List<PrintTaskDto> QueryPrintTask(int printSchemeId)
        {
            // Takes rows with status 0, 2 or 3 for one station. Grouping by batch, bill type and
            // station gives one PrintTaskDto per batch and bill type. NoLock reads without waiting
            // on write locks, so the result can include rows that are not yet committed.
            var list = base.AsQueryable().Where(p => (p.printStatus == 0 || p.printStatus == 2 || p.printStatus == 3)
            && p.printSchemeId == printSchemeId)
                .GroupBy(p => new { p.batchId,  p.billtypeId, p.printSchemeId })
                .Select(p => new PrintTaskDto
            {
                
                batchId = p.batchId,
                billtypeId = p.billtypeId,
                printSchemeId = p.printSchemeId
                
                
            }).With(SqlWith.NoLock).ToList();
            return list;
        }
        public List<weldetoprinttaskdetail> QueryPrintTaskDetail(int printSchemeId)
        {
            // Uses the same status and station filter as QueryPrintTask but returns the single
            // rows. A caller can therefore match them to the groups by batchId and billtypeId.
            var list = base.AsQueryable().Where(p => (p.printStatus == 0 || p.printStatus == 2 || p.printStatus == 3)
            && p.printSchemeId == printSchemeId).With(SqlWith.NoLock).ToList();
            return list;
        }

        public List<weldetoprinttaskdetail> QueryPrintTaskDetailSpare(int printSchemeId)
        {
            // Finds the stations that have printSchemeId set as their spare. If there are none, it
            // returns null rather than an empty list, so callers must check for null.
            var schemeList = new weldetoprintschemeServices().AsQueryable().Where(p => p.spareSchemeId == printSchemeId).ToList();
            if (schemeList.Count == 0)
                return null;
            // Only status 2 rows of those stations are taken. Rows with status 0 or 3 stay with
            // their own station.
            var printSchemeIds = schemeList.Select(x => x.id).ToList();
            //失败的，得到主打印机的失败的
            var lst = base.AsQueryable().Where(p => p.printStatus == 2 && printSchemeIds.Contains(p.printSchemeId)).With(SqlWith.NoLock).ToList();
            //将主打印机失败的，换成新的
            foreach (var item in lst)
            {
                // The station id is changed only on the objects in memory; nothing is written back
                // here. For example, if stations 4 and 7 name 9 as their spare, the status 2 rows
                // of 4 and 7 come back with printSchemeId 9, while the stored rows still point to
                // 4 and 7.
                item.printSchemeId = printSchemeId;
            }
            return lst;
        }

        /// <summary>
        /// 查询订单标签
        /// </summary>
        /// <param name="orderingmaster"></param>
        /// <returns></returns>
        public List<weldetoprinttaskdetail> QueryFromOrderLabel(weldetofoodordermaster orderingmaster)
        {
            //标签打印，标签模板13  
            //查询模板
            string deskName = "";
            // If the desk is not found, deskName stays empty. Otherwise it is built from the desk
            // name and the order number by CommFunc.FormatDeskSpellNumber.
            var deskEntity = new weldetofooddeskServices().GetById(orderingmaster.deskId);
            if (deskEntity != null)
                deskName = CommFunc.FormatDeskSpellNumber( deskEntity.name, orderingmaster.number);
            // Builds one label row per order detail, with billtypeId 13 and batchId 0. These rows
            // are returned rather than inserted, so id stays unset and foodPackName is blank.
            var lst = new weldetofoodorderdetailServices().AsQueryable().Where(p => p.orderId == orderingmaster.orderId)
                .Select(p => new weldetoprinttaskdetail()
            {
                detailId = p.id,
                billtypeId = 13,
                batchId = 0,
                orderNo = orderingmaster.orderNo,
                orderNumber = orderingmaster.number,
                quantity = p.quantity,
                price = p.price,
                discount = p.discount,
                realPrice = p.realPrice,
                amount = p.amount,
                realAmount = p.realAmount,
                taskAmount = p.taskAmount,
                feedAmount = p.feedAmount,
                allAmount = p.allAmount,
                foodId = p.foodId,
                foodSpecId = p.foodSpecId,
                number = p.number,
                name = p.name,
                specName = p.specName,
                taskTitle = p.taskTitle,
                feedTitle = p.feedTitle,
                parcel = p.parcel,
                foodPackId = p.foodPackId,
                foodPackName = "",
                foodTypeId = p.foodTypeId,
                person = orderingmaster.person,
                deskName = deskName,
                createTime = orderingmaster.orderDate,
                remark = p.remark
            }).With(SqlWith.NoLock).ToList();
            
            //需要一次性查一下菜品档口设定，用于打印模板的选取
            var foodIds = lst.Select(p => p.foodId).ToList();
            
            // Joins each food's station link to the station, to that station's selected detail for
            // bill type 13, and to the detail's template. Only foods that have such a detail get a
            // match, and printerName is taken from the station.
            var tableSchemeList = new weldetofoodprintschemeServices().AsQueryable()
                .InnerJoin<weldetoprintscheme>((a, b) => a.printSchemeId == b.id)
                .InnerJoin<weldetoprintschemedetail>((a, b, c) => a.printSchemeId == c.printSchemeId)
                .InnerJoin<weldetoprintbilltemplate>((a, b, c, d) => c.templateId == d.id)
                .Where((a, b, c, d) => foodIds.Contains(a.foodId) && c.selectedFlag == true && c.billtypeId == 13)
                .Select((a, b, c, d) => 
                    new weldetoprintbilltemplate()
                    {id = d.id,foodId = a.foodId,printSchemeId = a.printSchemeId,printerName = b.printerName,reportFile = d.reportFile,reportData = d.reportData,foodPrintType = d.foodPrintType}
                ).ToList();
            
            
            //找到打印模板
            foreach (var item in lst)
            {
                // Find takes the first match, so a food linked to several label stations gets a
                // single template, chosen by result order. A food with no match gets a null
                // labeltemplate.
                weldetoprintbilltemplate labeltemplate = tableSchemeList.Find(p => p.foodId == item.foodId);
                item.labeltemplate = labeltemplate;
            }
            

            return lst;
        }

        /// <summary>
        /// 预结账小票：未结单(点菜行)的打印行，不含退菜行；首行带主单合计供 SumPrintTaskDetail 计算优惠
        /// </summary>
        public List<weldetoprinttaskdetail> QueryFromOrdering(weldetofoodorderingmaster orderMaster, weldetoprintbilltemplate billtemplate)
        {
            string deskName = DeskName(orderMaster.deskId, orderMaster.number);
            string orderNo = orderMaster.orderNo ?? "", orderNumber = orderMaster.number ?? "", remark = orderMaster.remark ?? "";
            int refund = (int)GlobalEnumVars.OrderingDataType.Refund;
            var lst = new weldetofoodorderingServices().AsQueryable()
                .LeftJoin<sysuser>((p, u) => p.billerId == u.id)
                .Where((p, u) => p.orderId == orderMaster.orderId && p.dataType != refund)
                .OrderBy(p => p.rowId)
                .Select((p, u) => new weldetoprinttaskdetail
                {
                    detailId = p.id,
                    billtypeId = billtemplate.billtypeId,
                    templateId = billtemplate.id,
                    batchId = 0,
                    orderNo = orderNo,
                    orderNumber = orderNumber,
                    person = orderMaster.person,
                    deskName = deskName,
                    createTime = orderMaster.orderDate,
                    quantity = p.quantity,
                    price = p.price,
                    discount = p.discount,
                    realPrice = p.realPrice,
                    amount = p.amount,
                    realAmount = p.realAmount,
                    taskAmount = p.taskAmount,
                    feedAmount = p.feedAmount,
                    allAmount = p.allAmount,
                    foodId = p.foodId,
                    foodSpecId = p.foodSpecId,
                    foodTypeId = p.foodTypeId,
                    foodPackId = p.foodPackId,
                    foodPackName = p.foodPackName ?? "",
                    number = p.number,
                    name = p.name,
                    specName = p.specName,
                    taskTitle = p.taskTitle,
                    feedTitle = p.feedTitle,
                    parcel = p.parcel,
                    detailRemark = p.remark ?? "",
                    remark = remark,
                    billerName = u.nickName ?? "",
                    callType = p.callType.ToString(),
                    billTitle = "",
                    sumQuantity = orderMaster.sumQuantity,
                    sumAmount = orderMaster.sumAmount,
                    sumRealAmount = orderMaster.sumRealAmount,
                    sumTaskAmount = orderMaster.sumTaskAmount,
                    sumFeedAmount = orderMaster.sumFeedAmount,
                    sumAllAmount = orderMaster.sumAllAmount
                }).With(SqlWith.NoLock).ToList();
            // The call type comes back as its number; as in GePrintTaskItem only a positive one
            // prints, as its description.
            foreach (var item in lst)
            {
                int.TryParse(item.callType, out int callType);
                item.callType = callType > 0 ? EnumHelper.GetDescByValue<GlobalEnumVars.CallType>(callType) : "";
            }
            return lst;
        }

        /// <summary>
        /// 结账小票：已结单(细单)的打印行，不含退菜行；首行带主单合计供 SumPrintTaskDetail 计算优惠
        /// </summary>
        public List<weldetoprinttaskdetail> QueryFromOrderDetail(weldetofoodordermaster orderMaster, weldetoprintbilltemplate billtemplate)
        {
            string deskName = DeskName(orderMaster.deskId, orderMaster.number);
            string orderNo = orderMaster.orderNo ?? "", orderNumber = orderMaster.number ?? "", remark = orderMaster.remark ?? "";
            int refund = (int)GlobalEnumVars.OrderingDataType.Refund;
            return new weldetofoodorderdetailServices().AsQueryable()
                .LeftJoin<sysuser>((p, u) => p.billerId == u.id)
                .Where((p, u) => p.orderId == orderMaster.orderId && p.dataType != refund)
                .OrderBy(p => p.entryNo)
                .Select((p, u) => new weldetoprinttaskdetail
                {
                    detailId = p.id,
                    dataType = p.dataType,
                    billtypeId = billtemplate.billtypeId,
                    templateId = billtemplate.id,
                    batchId = 0,
                    orderNo = orderNo,
                    orderNumber = orderNumber,
                    person = orderMaster.person,
                    deskName = deskName,
                    createTime = orderMaster.orderDate,
                    quantity = p.quantity,
                    price = p.price,
                    discount = p.discount,
                    realPrice = p.realPrice,
                    amount = p.amount,
                    realAmount = p.realAmount,
                    taskAmount = p.taskAmount,
                    feedAmount = p.feedAmount,
                    allAmount = p.allAmount,
                    foodId = p.foodId,
                    foodSpecId = p.foodSpecId,
                    foodTypeId = p.foodTypeId,
                    foodPackId = p.foodPackId,
                    foodPackName = "",
                    number = p.number,
                    name = p.name,
                    specName = p.specName,
                    taskTitle = p.taskTitle,
                    feedTitle = p.feedTitle,
                    parcel = p.parcel,
                    detailRemark = p.remark ?? "",
                    remark = remark,
                    billerName = u.nickName ?? "",
                    callType = "",
                    billTitle = "",
                    sumQuantity = orderMaster.sumQuantity,
                    sumAmount = orderMaster.sumAmount,
                    sumRealAmount = orderMaster.sumRealAmount,
                    sumTaskAmount = orderMaster.sumTaskAmount,
                    sumFeedAmount = orderMaster.sumFeedAmount,
                    sumAllAmount = orderMaster.sumAllAmount
                }).With(SqlWith.NoLock).ToList();
        }

        /// <summary>
        /// 桌台名(带流水号)，桌台不存在时为空串
        /// </summary>
        private static string DeskName(long deskId, string number)
        {
            var desk = new weldetofooddeskServices().GetById(deskId);
            return desk == null ? "" : CommFunc.FormatDeskSpellNumber(desk.name, number);
        }

        /// <summary>
        /// 保存任务单
        /// </summary>
        /// <param name="orderings"></param>
        /// <param name="orderMaster"></param>
        /// <param name="billtypeId">单据类型</param>
        /// <param name="batchId">批次号</param>
        /// <returns></returns>
        public bool SavePrintTask(List<weldetofoodordering> orderings, weldetofoodorderingmaster orderMaster,int billtypeId,long batchId)
        {
            // An empty order list returns false without touching the database.
            if (orderings.Count == 0)
                return false;

            var foodIds = orderings.Select(p => p.foodId).ToList();
            //查找所有菜品打印档口.foodSchemeList
            var foodSchemeList = new weldetofoodprintschemeServices().AsQueryable().Where(p => foodIds.Contains(p.foodId)).ToList();
            //这个只需要档口ID
            var schemeIdsList = foodSchemeList.Select(p => p.printSchemeId).ToList();
            // The set removes the repeated station ids that arise when several foods share a
            // station.
            var schemeIds = new HashSet<int>(schemeIdsList);

            //根据档口查找打印机
            var schemeDetailList = new weldetoprintschemedetailServices().AsQueryable()
                .Where(p => schemeIds.Contains(p.printSchemeId) && p.selectedFlag == true && p.billtypeId == billtypeId).ToList();
            
            // The user and the desk are loaded once and shared by every row that is built.
            // GePrintTaskItem receives them as found, including null when a lookup misses.
            var userInfo = new sysuserServices().GetById(orderMaster.sysUserId);
            var deskInfo = new weldetofooddeskServices().GetById(orderMaster.deskId);
            var serviceordering = new weldetofoodorderingServices();
            List<weldetoprinttaskdetail> taskLst = new List<weldetoprinttaskdetail>();
            foreach (var schemeInfo in schemeDetailList)
            {

                // Each selected station detail gets a fresh id from YitIdHelper, which replaces
                // the batchId argument, so all rows for one station share a batch. Example: food A
                // at stations 1 and 2 and food B at station 2 give batch X holding A and batch Y
                // holding A and B, three rows in all.
                batchId = YitIdHelper.NextId();
                //数据行
                foreach (var item in orderings)
                {
                    //档口菜品关系存在，打印的菜品内容需要保存到数据库
                    var entity = foodSchemeList.Find(p => p.printSchemeId == schemeInfo.printSchemeId && p.foodId == item.foodId);

                    // A row is built only when the food is linked to this detail's station. Foods
                    // on other stations are skipped for this batch.
                    if (entity != null)
                    {
                        var model = serviceordering.GePrintTaskItem(orderMaster, schemeInfo, item, batchId, userInfo, deskInfo, billtypeId, "");
                        taskLst.Add(model);
                    }

                }
            }

            // All built rows go in with one InsertRange on a new service instance, and its result
            // is returned as is.
            var rtcount = new weldetoprinttaskdetailServices().InsertRange(taskLst);
            //插入数据

            return rtcount;
        }

    }

}
