/*
 * Manages print-task detail rows: single and batch insert, update and delete, plus searches that
 * join the print scheme to show its printer name. Other methods read the pending tasks for a
 * scheme, either as distinct batch groups or as full rows. One method moves status-2 tasks of the
 * schemes that name a given scheme as their spare over to that spare in memory. Two methods build
 * tasks from orders: one builds unsaved label tasks (bill type 13) with their templates attached,
 * and the other builds tasks for each selected scheme detail and inserts them together. Sibling
 * service classes are created inline to read desks, users, order lines and scheme links.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{

	/// <summary>
	/// Adds no fields; each method uses the inherited repository or builds new sibling service
	/// instances as needed.
	/// </summary>
	public class weldetoprinttaskdetailServices : Repository<weldetoprinttaskdetail>, IweldetoprinttaskdetailServices
	{
		/// <summary>
		/// Inserts one task row synchronously and returns the boolean from the repository.
		/// </summary>
		public bool InsertAsync(weldetoprinttaskdetail entity)
		{
			 return base.Change<weldetoprinttaskdetail>().Insert(entity);
		}

		public bool InsertOrUpdate(List<weldetoprinttaskdetail> entity)
		{
			return base.InsertOrUpdate(entity);
		}

		public bool UpdateAsync(weldetoprinttaskdetail entity)
		{

			// Matches the row by entity.id and writes only the listed columns, including
			// printStatus and updataTime. Columns left out of the list, such as billerName, keep
			// their stored values.
			return base.Change<weldetoprinttaskdetail>().Update(a => new weldetoprinttaskdetail
			{
                batchId=entity.batchId,
                detailId=entity.detailId,
                quantity=entity.quantity,
                printSchemeId=entity.printSchemeId,
                billtypeId=entity.billtypeId,
                price=entity.price,
                discount=entity.discount,
                realPrice=entity.realPrice,
                amount=entity.amount,
                realAmount=entity.realAmount,
                taskAmount=entity.taskAmount,
                feedAmount=entity.feedAmount,
                allAmount=entity.allAmount,
                foodId=entity.foodId,
                foodSpecId=entity.foodSpecId,
                foodTypeId=entity.foodTypeId,
                number=entity.number,
                name=entity.name,
                specName=entity.specName,
                taskTitle=entity.taskTitle,
                feedTitle=entity.feedTitle,
                parcel=entity.parcel,
                foodPackId=entity.foodPackId,
                foodPackName=entity.foodPackName,
                createTime=entity.createTime,
                remark=entity.remark,
                deskName=entity.deskName,
                orderNo=entity.orderNo,
                orderNumber=entity.orderNumber,
                person=entity.person,
                printStatus=entity.printStatus,
                updataTime=entity.updataTime,

			}, a => a.id == entity.id);
		}

		/// <summary>
		/// Each item is updated on its own with no transaction. The result is false if any update
		/// fails, so an earlier failure is not hidden if the last update succeeds. An empty list
		/// returns true.
		/// </summary>
		public bool UpdateAsync(List<weldetoprinttaskdetail> entity)
		{
			var dbEntity = true;
			foreach (var item in entity)
			{
				// Because &= evaluates both sides, every item in the list is still sent to the
				// database after a failure.
				dbEntity &=  base.Change<weldetoprinttaskdetail>().Update(a => new weldetoprinttaskdetail
				{
                    batchId=item.batchId,
                    detailId=item.detailId,
                    quantity=item.quantity,
                    printSchemeId=item.printSchemeId,
                    billtypeId=item.billtypeId,
                    price=item.price,
                    discount=item.discount,
                    realPrice=item.realPrice,
                    amount=item.amount,
                    realAmount=item.realAmount,
                    taskAmount=item.taskAmount,
                    feedAmount=item.feedAmount,
                    allAmount=item.allAmount,
                    foodId=item.foodId,
                    foodSpecId=item.foodSpecId,
                    foodTypeId=item.foodTypeId,
                    number=item.number,
                    name=item.name,
                    specName=item.specName,
                    taskTitle=item.taskTitle,
                    feedTitle=item.feedTitle,
                    parcel=item.parcel,
                    foodPackId=item.foodPackId,
                    foodPackName=item.foodPackName,
                    createTime=item.createTime,
                    remark=item.remark,
                    deskName=item.deskName,
                    orderNo=item.orderNo,
                    orderNumber=item.orderNumber,
                    person=item.person,
                    printStatus=item.printStatus,
                    updataTime=item.updataTime,

				}, a => a.id == item.id);
			}
			return dbEntity;
		}

		public bool DeleteByIdAsync(long id)
		{
			// Deletes one row by primary key and returns the repository's boolean.
			return base.Change<weldetoprinttaskdetail>().DeleteById(id);
		}

		/// <summary>
		/// Deletes one id at a time and returns false if any delete fails. An empty array returns true
		/// without touching the database.
		/// </summary>
		public bool DeleteByIdsAsync(int[] ids)
		{
			var dbEntity = true;
			foreach (var item in ids)
			{
				// Each int id widens to the key type when passed to DeleteById.
				dbEntity &= base.Change<weldetoprinttaskdetail>().DeleteById(item);
			}
			return dbEntity;
		}

		public List<weldetoprinttaskdetail> GetCaChe()
		{

			// Holds no cache itself; it returns whatever base.GetList yields.
			return base.GetList();
		}
        /// <summary>
        /// A negative printStatus means no status filter, and an empty sName means no text filter.
        /// For example, printStatus -1 with sName "" returns every task, newest id first. count is
        /// set only when both paging values are given.
        /// </summary>
        public List<weldetoprinttaskdetail> QueryPageAsync(ref int count, int? pageIndex, int? pageSize,int printStatus, string sName ="")
        {

            var dbEntity = new List<weldetoprinttaskdetail>();
            var expression = Expressionable.Create<weldetoprinttaskdetail>();
            if (printStatus >= 0)
            {
                expression = expression.And(it => it.printStatus == printStatus);
            }
            if (!string.IsNullOrEmpty(sName))
            {
                // sName matches when it is a substring of any one of the three columns: deskName,
                // name or orderNo.
                expression = expression.And(it => it.deskName .Contains(sName)
                || it.name.Contains(sName) || it.orderNo.Contains(sName));
            }

            // Here the sort is applied before the select, so paging takes the newest ids first.
            // The left join keeps tasks that have no matching scheme, and their printschemeName
            // then comes back empty.
            if (pageIndex >= 1 && pageSize > 0)
            {

                dbEntity = base.AsQueryable()
                  .LeftJoin<weldetoprintscheme>((a, b) => a.printSchemeId == b.id)
                  .WhereIF(true, expression.ToExpression())
                  .OrderBy(a => a.id, OrderByType.Desc)
                  .Select((a, b) => new weldetoprinttaskdetail
                  {
                      id= a.id,
                      batchId= a.batchId,
                      detailId= a.detailId,
                      quantity= a.quantity,
                      printSchemeId= a.printSchemeId,
                      billtypeId= a.billtypeId,
                      price= a.price,
                      discount= a.discount,
                      realPrice= a.realPrice,
                      amount= a.amount,
                      realAmount= a.realAmount,
                      taskAmount= a.taskAmount,
                      feedAmount= a.feedAmount,
                      allAmount= a.allAmount,
                      foodId= a.foodId,
                      foodSpecId= a.foodSpecId,
                      foodTypeId= a.foodTypeId,
                      number= a.number,
                      name= a.name,
                      specName= a.specName,
                      taskTitle= a.taskTitle,
                      feedTitle= a.feedTitle,
                      parcel= a.parcel,
                      foodPackId= a.foodPackId,
                      foodPackName= a.foodPackName,
                      createTime= a.createTime,
                      remark= a.remark,
                      deskName= a.deskName,
                      orderNo= a.orderNo,
                      orderNumber= a.orderNumber,
                      person= a.person,
                      printStatus= a.printStatus,
                      updataTime= a.updataTime,
                      billerName = a.billerName,
                      printschemeName = b.printerName
                  })
                  .ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // This branch sorts after the projection, which gives the same id-descending order
                // over the full result.
                dbEntity = base.AsQueryable()
                   .LeftJoin<weldetoprintscheme>((a, b) => a.printSchemeId == b.id)
                 .WhereIF(true, expression.ToExpression())
                 .Select((a, b) => new weldetoprinttaskdetail
                 {
                      id= a.id,
                      batchId= a.batchId,
                      detailId= a.detailId,
                      quantity= a.quantity,
                      printSchemeId= a.printSchemeId,
                      billtypeId= a.billtypeId,
                      price= a.price,
                      discount= a.discount,
                      realPrice= a.realPrice,
                      amount= a.amount,
                      realAmount= a.realAmount,
                      taskAmount= a.taskAmount,
                      feedAmount= a.feedAmount,
                      allAmount= a.allAmount,
                      foodId= a.foodId,
                      foodSpecId= a.foodSpecId,
                      foodTypeId= a.foodTypeId,
                      number= a.number,
                      name= a.name,
                      specName= a.specName,
                      taskTitle= a.taskTitle,
                      feedTitle= a.feedTitle,
                      parcel= a.parcel,
                      foodPackId= a.foodPackId,
                      foodPackName= a.foodPackName,
                      createTime= a.createTime,
                      remark= a.remark,
                      deskName= a.deskName,
                      orderNo= a.orderNo,
                      orderNumber= a.orderNumber,
                      person= a.person,
                      printStatus= a.printStatus,
                      updataTime= a.updataTime,
                      billerName = a.billerName,
                      printschemeName = b.printerName
                  })
                 .OrderBy(it => it.id, OrderByType.Desc)
                 .ToList();
            }
            return dbEntity;
        }
        /// <summary>
        /// typeId is compared with the row's own id, not with a type column, so at most one row
        /// comes back. A value of 0 or less returns every row in ascending id order.
        /// </summary>
        public List<weldetoprinttaskdetail> QueryAsync(long typeId)
        {
            var dbEntity = new List<weldetoprinttaskdetail>();
            var expression = Expressionable.Create<weldetoprinttaskdetail>();
            if (typeId > 0)
            {
                expression = expression.And(it => it.id == typeId);
            }

            dbEntity =  base.AsQueryable()
                .WhereIF(true, expression.ToExpression())
                .OrderBy(it => it.id, OrderByType.Asc)
                .ToList();

            return dbEntity;
        }

        /// <summary>
        /// Returns each distinct (batchId, billtypeId, printSchemeId) group among tasks with
        /// printStatus 0, 2 or 3 for the given scheme. The NOLOCK hint reads without shared locks,
        /// so rows from transactions that have not committed can appear.
        /// </summary>
        public List<PrintTaskDto> QueryPrintTask(int printSchemeId)
        {
            var dbEntity = base.AsQueryable()
                .Where(p=>(p.printStatus==0 || p.printStatus==2|| p.printStatus == 3) && p.printSchemeId== printSchemeId)
                .GroupBy(p => new { batchId = p.batchId, billtypeId = p.billtypeId, printSchemeId = p.printSchemeId })
                .Select(p=>new PrintTaskDto() {batchId=p.batchId,billtypeId=p.billtypeId,printSchemeId=p.printSchemeId})
                .With(SqlWith.NoLock).ToList();

            return dbEntity;
        }
        /// <summary>
        /// Uses the same status filter as QueryPrintTask but returns the full task rows instead of
        /// groups.
        /// </summary>
        public List<weldetoprinttaskdetail> QueryPrintTaskDetail(int printSchemeId)
        {
            var dbEntity = base.AsQueryable()
                .Where(p => (p.printStatus == 0 || p.printStatus == 2 ||p.printStatus==3) && p.printSchemeId== printSchemeId)
                .With(SqlWith.NoLock).ToList();

            return dbEntity;
        }
        /// <summary>
        /// Returns null, not an empty list, when no scheme names printSchemeId as its spare. For
        /// example, if schemes 5 and 6 both have spareSchemeId 9, a call with 9 returns their
        /// status-2 tasks with printSchemeId set to 9.
        /// </summary>
        public List<weldetoprinttaskdetail> QueryPrintTaskDetailSpare(int printSchemeId)
        {
            var department = new weldetoprintschemeServices();

            var printSchemes = department.AsQueryable().Where(p => p.spareSchemeId == printSchemeId).ToList();
            if (printSchemes.Count == 0) return null;
            var schemeids = printSchemes.Select(x => x.id).ToList();
            
            var dbEntity = base.AsQueryable()
                .Where(p => p.printStatus == 2 && schemeids.Contains( p.printSchemeId))
                .With(SqlWith.NoLock).ToList();

            // This reassignment changes only the returned objects; the stored rows still point to
            // their original schemes.
            foreach (var item in dbEntity)
            {
                item.printSchemeId = printSchemeId;
            }


            return dbEntity;
        }

        /// <summary>
        /// Builds one unsaved task per order line, with bill type 13, batch 0, and the line's id in
        /// detailId. deskName stays empty when the desk is not found; otherwise it comes from the
        /// desk name and the order number.
        /// </summary>
        public List<weldetoprinttaskdetail> QueryFromOrderLabel(weldetofoodordermaster orderingmaster)
        {
            string deskName = "";
            var desk = new weldetofooddeskServices().GetById(orderingmaster.deskId);
            if (desk != null)
                deskName = CommFunc.FormatDeskSpellNumber(desk.name, orderingmaster.number);
            //打印单一体
            var tasklist = new weldetofoodorderdetailServices().AsQueryable()
                .Where(p => p.orderId == orderingmaster.orderId).Select(p => new weldetoprinttaskdetail()
                {
                    detailId=p.id, 
                    billtypeId = 13,
                    batchId = 0,
                    orderNo=orderingmaster.orderNo,
                    orderNumber = orderingmaster.number ,
                    quantity=p.quantity,
                    price=p.price,
                    discount = p.discount,
                    realPrice = p.realPrice,
                    amount = p.amount,
                    realAmount = p.realAmount,
                    taskAmount = p.taskAmount,
                    feedAmount =p.feedAmount,
                    allAmount=p.allAmount,
                    foodId=p.foodId,
                    foodSpecId=p.foodSpecId,
                    number=p.number,
                    name=p.name,
                    specName=p.specName,
                    taskTitle=p.taskTitle,
                    feedTitle=p.feedTitle,
                    parcel=p.parcel,
                    foodPackId=p.foodPackId,
                    foodPackName="",
                    foodTypeId =p.foodTypeId,
                    person = orderingmaster.person,
                    deskName = deskName,
                    createTime=orderingmaster.orderDate,
                    remark=p.remark,

                }).With(SqlWith.NoLock).ToList();
            // Duplicate food ids are harmless here because the list is only used in a Contains
            // filter.
            var foodIds = tasklist.Select(p => p.foodId).ToList();
            //标签
            var lables = new weldetofoodprintschemeServices().AsQueryable()
                .InnerJoin<weldetoprintscheme>((a, b) => a.printSchemeId == b.id)
                .InnerJoin<weldetoprintschemedetail>((a, b, c) => a.printSchemeId == c.printSchemeId)
                .InnerJoin< weldetoprintbilltemplate >((a, b, c, d) => c.templateId == d.id)
                .Where((a, b, c, d) =>foodIds.Contains(a.foodId) && c.selectedFlag == true && c.billtypeId == 13).Select((a, b, c, d) => 
                              new weldetoprintbilltemplate()
                              { id = d.id, 
                                foodId = a.foodId, 
                                printSchemeId = a.printSchemeId, 
                                printerName = b.printerName, 
                                reportFile = d.reportFile,
                                reportData = d.reportData,
                                foodPrintType=d.foodPrintType
                })
                .ToList();

            // Find takes the first template for the food, so if a food is linked to several
            // schemes only one label is attached. A food with no match gets a null labeltemplate.
            foreach (var item in tasklist)
            {
                var label = lables.Find(p => p.foodId == item.foodId);
                item.labeltemplate = label;
            }
            return tasklist;
        }

        /// <summary>
        /// An empty orderings list returns false before any database call is made. Otherwise it
        /// loads the food-to-scheme links, the selected scheme details for billtypeId, the user and
        /// the desk, then builds tasks and inserts them in one call.
        /// </summary>
        public bool SavePrintTask(List<weldetofoodordering> orderings, weldetofoodorderingmaster orderMaster,int billtypeId,long batchId)
        {
            if (orderings.Count == 0)
                return false;

            var foodIds = orderings.Select(p => p.foodId).ToList();
            var foodprintschemes = new weldetofoodprintschemeServices().AsQueryable().Where(p => foodIds.Contains(p.foodId)).ToList();

            var schemIds = foodprintschemes.Select(p=>p.printSchemeId).ToList();

            // The HashSet removes repeated scheme ids before they are used in the Contains filter.
            HashSet<int> schemeIds = new HashSet<int>(schemIds);

            var schemeInfos = new weldetoprintschemedetailServices().AsQueryable().Where(p => schemeIds.Contains(p.printSchemeId) && p.selectedFlag==true  &&p.billtypeId == billtypeId).ToList();

            var user = new sysuserServices().GetById(orderMaster.sysUserId);

            var desk = new weldetofooddeskServices().GetById(orderMaster.deskId);

            var service = new weldetofoodorderingServices();
            //生成打印单
            var list = new List<weldetoprinttaskdetail>();

            // For example, if food A is linked to schemes 1 and 2 and food B only to scheme 2,
            // then with one detail row for each scheme the result is one task for A in a first
            // batch and tasks for A and B in a second batch.
            foreach (var schemeInfo in schemeInfos)
            {
                //按单生成批次号
                batchId = Yitter.IdGenerator.YitIdHelper.NextId();

                foreach (var item in orderings)
                {
                    var fs = foodprintschemes.Find(p => p.printSchemeId == schemeInfo.printSchemeId && p.foodId == item.foodId);
                    // Skips items whose food has no link to this detail's scheme, so each task
                    // goes only to the schemes set up for its food.
                    if (fs==null) continue;
                    var task = service.GePrintTaskItem(orderMaster, schemeInfo, item, batchId, user, desk, billtypeId, "");

                    list.Add(task);
                }
            }
            
            // Inserts all built tasks in one range call, and its boolean becomes the method's
            // result.
            var result = new weldetoprinttaskdetailServices().InsertRange(list);

            return result;
        }
    }
}
