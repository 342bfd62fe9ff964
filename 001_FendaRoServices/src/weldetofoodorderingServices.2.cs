/*
 * Keeps the ordered-food lines of an open order in step with their prices, extras, member pricing,
 * refunds, gifts and kitchen print jobs. Every money change ends by setting allAmount to
 * realAmount + feedAmount + taskAmount, and most methods first write that back to the line through
 * Change<weldetofoodordering>(). Child services such as feeds, tasks, tags, sold-out counts and
 * print tasks are created inline with new and written after the parent lines. A checkout or refund
 * turns lines into print-task rows grouped by a batch id. It also moves the sold-out counters in
 * the opposite direction to the quantity served or returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SqlSugar;
using SqlSugar.Extensions;
using FendaRo.Model;
using FendaRo.Library;
using Yitter.IdGenerator;
using FendaRo.Repository;
using Newtonsoft.Json;

namespace FendaRo.Services
{
    /// <summary>
    /// Repository for ordering lines. Its overrides number rowId inside one order, and its other
    /// methods keep each line's derived amounts consistent before saving.
    /// </summary>
    public class weldetofoodorderingServices : Repository<weldetofoodordering>, IweldetofoodorderingServices
    {
        public weldetofoodorderingServices() : base(null)
        {
        }

        public bool InsertAsync(weldetofoodordering entity)
        {
            return Change <weldetofoodordering>().Insert(entity);
        }

        /// <summary>
        /// Gives the new line the next rowId within its order before inserting it. For example, if
        /// the order's highest rowId is 4, the line gets 5.
        /// </summary>
        public override long InsertReturnBigIdentity(weldetofoodordering entity)
        {
            // The max is taken over lines with the same orderId only, so row numbers restart in
            // each order.
            entity.rowId = AsQueryable().Where(p => p.orderId == entity.orderId).Max(p => p.rowId) + 1;
            return Change<weldetofoodordering>().InsertReturnBigIdentity(entity);
        }

        /// <summary>
        /// Numbers a batch of new lines after the current highest rowId of the first line's order,
        /// then inserts them all. With a stored max of 4 and three items, the items get 5, 6 and 7.
        /// </summary>
        public override bool InsertRange(List<weldetofoodordering> entity)
        {
            // An empty or null batch inserts nothing and reports false.
            if (entity == null || entity.Count == 0) return false;
            var first = entity.First();
            // Only the first item's orderId is looked up, so the batch is treated as belonging to
            // one order.
            int rowIdMax = AsQueryable().Where(p => p.orderId == first.orderId).Max(p => p.rowId);
            foreach (var item in entity)
            {
                rowIdMax++;
                item.rowId = rowIdMax;
            }
            // Uses the base insert, so the row numbers set just above are what reach the table.
            return base.InsertRange(entity);
        }

        /// <summary>
        /// Column-level update of one line matched by id. allAmount and remark are not in the list,
        /// so those columns keep their stored values.
        /// </summary>
        public bool UpdateAsync(weldetofoodordering entity)
        {
            return Change <weldetofoodordering>().Update(a=>new weldetofoodordering  { rowId = entity.rowId, foodId = entity.foodId, foodSpecId = entity.foodSpecId, number = entity.number, name = entity.name, specName = entity.specName, quantity = entity.quantity, price = entity.price, realPrice = entity.realPrice, discount = entity.discount, amount = entity.amount, realAmount = entity.realAmount, taskAmount = entity.taskAmount, feedAmount = entity.feedAmount, sourcePrice = entity.sourcePrice, itemType = entity.itemType, itemCount = entity.itemCount, dataType = entity.dataType,  taskTitle = entity.taskTitle, feedTitle = entity.feedTitle, parcel = entity.parcel, itemStatus = entity.itemStatus,  foodTypeId = entity.foodTypeId,  }, a => a.id == entity.id);
        }

        /// <summary>
        /// Applies one of four price changes chosen by dicountInfo.Type and saves it. Type 0
        /// discounts the whole order, 1 sets a rate on one line, 2 sets the line's settle total,
        /// and 3 sets its selling price. In each type only lines with dataType 1 or 2 are touched.
        /// Tag rows carrying dicountInfo.Desc are written afterwards when Desc is not empty. The
        /// result is the update's outcome, or false when nothing was updated.
        /// </summary>
        public bool UpdateDiscount(weldetofoodordering entity,DicountInfo dicountInfo)
        {
            bool result = false;
            List<weldetofoodorderingtag> tagList=new List<weldetofoodorderingtag>();
            decimal discount = 0;
            decimal minDiscount = 0;
            // Reloads the stored line by id, so the cases below work on saved prices rather than
            // on whatever the caller sent.
            weldetofoodordering orderingSelectd = QueryById(entity.id);
            // Template tag for the single-line cases (types 1 to 3), with tagType 1.
            var orderingTag=new weldetofoodorderingtag();
            orderingTag.detailId = entity.id;
            orderingTag.orderId = entity.orderId;
            orderingTag.tagType = 1;
            orderingTag.tagContent = dicountInfo.Desc;
            switch (dicountInfo.Type)
            {
                case 0://全单折扣
                    // Value is a percentage. For example, 85 becomes 0.85.
                    discount = (decimal)dicountInfo.Value / 100;
                    // The whole order is loaded by entity.orderId. With no lines, the method stops
                    // with false before any write.
                    List<weldetofoodordering> orderingList = QueryByOrderId(entity.orderId);
                    if (orderingList == null||orderingList.Count==0) return false;
                    // Loads the food records of every line in one query, to read each food's
                    // isDiscount flag.
                    List<weldetofood> foodList = new weldetofoodServices().AsQueryable().Where(p => orderingList.Select(m => m.foodId).Contains(p.id)).ToList();
                    foreach (var item in orderingList)
                    {
                        var foodInfo = foodList.Find(p => p.id == item.foodId);
                        // Lines whose food is not marked discountable keep their prices but are
                        // still part of the range update below.
                        if (!foodInfo.isDiscount.Value) continue;
                        if (item.dataType == 1 || item.dataType == 2)
                        {
                            minDiscount = discount;
                            // minDiscount is stored as a percentage and acts as a floor. With
                            // discount 0.8 and minDiscount 90, the applied rate is 0.9.
                            if (discount < item.minDiscount / 100) minDiscount = item.minDiscount / 100;
                            item.realPrice = item.price * minDiscount;
                            // Here realAmount scales the stored amount instead of multiplying
                            // realPrice by quantity. Price 20 × 3 = amount 60 at rate 0.9 gives
                            // realPrice 18 and realAmount 54.
                            item.realAmount = item.amount * minDiscount;
                            item.discount = minDiscount;
                            item.allAmount = item.realAmount + item.feedAmount + item.taskAmount;
                            if (!string.IsNullOrEmpty(dicountInfo.Desc))
                            {
                                // In this case one tag per discounted line is added, and only when
                                // Desc has text.
                                tagList.Add(new weldetofoodorderingtag { detailId= item.id, orderId= item.orderId, tagType=1, tagContent= dicountInfo.Desc });
                            }
                        }
                    }
                    // Writes every loaded line of the order, changed or not.
                    result = Change<weldetofoodordering>().UpdateRange(orderingList);
                    break;
                case 1://改折扣率
                    if (orderingSelectd.dataType == 1 || orderingSelectd.dataType == 2)
                    {
                        // Same percentage handling as the whole-order case, but for the one
                        // selected line.
                        discount = (decimal)dicountInfo.Value / 100;
                        // Clamps to the line's floor. Value 80 with minDiscount 90 gives 0.9; at
                        // price 20 and quantity 3, realPrice is 18 and realAmount 54.
                        if (discount < orderingSelectd.minDiscount / 100) discount = orderingSelectd.minDiscount / 100;
                        orderingSelectd.realPrice = orderingSelectd.price * discount;
                        orderingSelectd.realAmount = orderingSelectd.realPrice * orderingSelectd.quantity;
                        orderingSelectd.discount = discount;
                        orderingSelectd.allAmount = orderingSelectd.realAmount + orderingSelectd.feedAmount + orderingSelectd.taskAmount;
                        // Only the four derived price columns are written back.
                        result = Change<weldetofoodordering>().Update(a => new weldetofoodordering {  realPrice = orderingSelectd.realPrice, discount = orderingSelectd.discount, realAmount = orderingSelectd.realAmount, allAmount = orderingSelectd.allAmount }, a => a.id == entity.id);
                        tagList.Add(orderingTag);
                    }
                    break;
                case 2://改结账价
                    // Value is an amount taken off the line's full total, and the price and rate
                    // are derived from what remains.
                    if (orderingSelectd.dataType == 1 || orderingSelectd.dataType == 2)
                    {
                        // A zero quantity returns early because realPrice is found by dividing by
                        // quantity.
                        if (orderingSelectd.quantity == 0) return result;
                        discount = (decimal)dicountInfo.Value;                        

                        // Example: amount 100, feed 10, task 5 and Value 15 give a new total of
                        // 100.
                        decimal ckm = orderingSelectd.amount + orderingSelectd.feedAmount + orderingSelectd.taskAmount - discount;
                    
                        orderingSelectd.allAmount = ckm;
                        // Feeds and tasks keep their own amounts, so only the food part absorbs
                        // the reduction. In the example, realAmount is 85.
                        orderingSelectd.realAmount = ckm- orderingSelectd.feedAmount - orderingSelectd.taskAmount;
                        // With quantity 2, realPrice is 42.5. With price 50, the rate below
                        // becomes 0.85.
                        orderingSelectd.realPrice = orderingSelectd.realAmount / orderingSelectd.quantity;
                        // The rate is derived only when price is non-zero, avoiding a division by
                        // zero; otherwise the old discount stays.
                        if (orderingSelectd.price != 0)
                            orderingSelectd.discount = orderingSelectd.realPrice / orderingSelectd.price;                        
                        result = Change<weldetofoodordering>().Update(a => new weldetofoodordering
                        { 
                            realPrice = orderingSelectd.realPrice, 
                            discount = orderingSelectd.discount, 
                            realAmount = orderingSelectd.realAmount,
                            allAmount = orderingSelectd.allAmount }, a => a.id == entity.id);
                        tagList.Add(orderingTag);
                    }
                    break;
                case 3://改售价
                    // Value becomes the new unit price. Price, realPrice and sourcePrice are all
                    // set to it, and the rate resets to 1.
                    if (orderingSelectd.dataType == 1 || orderingSelectd.dataType == 2)
                    {
                        discount = (decimal)dicountInfo.Value;
                        orderingSelectd.price = discount;
                        // Price 18 with quantity 3 gives amount and realAmount of 54, plus feed
                        // and task amounts in allAmount.
                        orderingSelectd.amount = orderingSelectd.quantity * discount;
                        orderingSelectd.realPrice = discount;
                        orderingSelectd.realAmount = orderingSelectd.quantity * discount;
                        orderingSelectd.sourcePrice = orderingSelectd.realPrice;
                        orderingSelectd.discount = 1;
                        orderingSelectd.allAmount = orderingSelectd.realAmount + orderingSelectd.feedAmount + orderingSelectd.taskAmount;
                        result = Change<weldetofoodordering>().Update(a => new weldetofoodordering { price = orderingSelectd.price, amount = orderingSelectd.amount, realPrice = orderingSelectd.realPrice, discount = orderingSelectd.discount, sourcePrice = orderingSelectd.sourcePrice, realAmount = orderingSelectd.realAmount, allAmount = orderingSelectd.allAmount }, a => a.id == entity.id);
                        tagList.Add(orderingTag);
                    }
                    break;
            }
            // Tags are inserted only when Desc has text, even though cases 1 to 3 add their tag
            // unconditionally.
            if(!string.IsNullOrEmpty (dicountInfo.Desc))
            {        
                new weldetofoodorderingtagServices().InsertRange(tagList);
            }
            return result;
        }

        /// <summary>
        /// Updates each line by id with the same columns as the single-line overload, except
        /// dataType. The returned value is the outcome of the last update only, and true when the
        /// list is empty.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodordering> entity)
        {
            bool result = true;            
            foreach (var item in entity)
            {
                result = Change<weldetofoodordering>().Update(a => new weldetofoodordering { rowId = item.rowId, foodId = item.foodId, foodSpecId = item.foodSpecId, number = item.number, name = item.name, specName = item.specName, quantity = item.quantity, price = item.price, realPrice = item.realPrice, discount = item.discount, amount = item.amount,realAmount=item.realAmount, taskAmount = item.taskAmount, feedAmount = item.feedAmount, sourcePrice = item.sourcePrice, itemType = item.itemType, itemCount = item.itemCount,  taskTitle = item.taskTitle, feedTitle = item.feedTitle, parcel = item.parcel, itemStatus = item.itemStatus,  foodTypeId = item.foodTypeId }, a => a.id == item.id);
            }
            return result;
        }

        /// <summary>
        /// Replaces all feed rows of one line with the feeds whose selectedFlag is set. It then
        /// recomputes the line's feedAmount, feedTitle and allAmount.
        /// </summary>
        public bool SaveOrderingFeed(weldetofoodordering entity, List<weldetofoodfeed> foodFeeds)
        {
            var orderingFeedIds = foodFeeds.Select(x => x.orderingFeedId).ToList();
            // Existing feed rows for the line are deleted first, so the insert below never mixes
            // old and new selections.
            bool result=new weldetofoodorderingfeedServices().Delete(p => p.detailId == entity.id);//清空附加
            // Both totals are rebuilt from zero. This way deselecting every feed leaves feedAmount
            // 0 and an empty title.
            entity.feedAmount = 0;
            entity.feedTitle = "";
            List<weldetofoodorderingfeed> foodOrderingFeedList = new List<weldetofoodorderingfeed>();            
            foreach (var item in foodFeeds)
            {
                if (item.selectedFlag)
                {
                    var foodOrderingFeed = new weldetofoodorderingfeed();
                    foodOrderingFeed.detailId = entity.id;
                    foodOrderingFeed.orderId = entity.orderId;
                    foodOrderingFeed.stockId = 0;
                    foodOrderingFeed.feedId = item.id;
                    foodOrderingFeed.quantity = item.quantity;
                    foodOrderingFeed.feedPrice = item.price;
                    foodOrderingFeedList.Add(foodOrderingFeed);
                    // Each selected feed adds quantity × price. Feeds of 2 × 1.5 and 1 × 4 give a
                    // feedAmount of 7.
                    entity.feedAmount = entity.feedAmount + item.quantity * item.price;
                    // The comma goes in before every name except the first, giving titles like
                    // "a,b".
                    if (!string.IsNullOrEmpty(entity.feedTitle))
                        entity.feedTitle = entity.feedTitle + ",";
                    entity.feedTitle = entity.feedTitle + item.name;
                }
            }
            // With nothing selected, no insert is attempted.
            if (foodOrderingFeedList.Count > 0)
                result = new weldetofoodorderingfeedServices().InsertOrUpdate(foodOrderingFeedList);
            entity.allAmount = entity.realAmount + entity.feedAmount + entity.taskAmount;
            // Only the three feed-related columns are written. The returned result is this
            // update's.
            result = Change<weldetofoodordering>().Update(a=>new weldetofoodordering { feedAmount=entity.feedAmount,feedTitle=entity.feedTitle, allAmount = entity.allAmount }, a=>a.id ==entity.id);
            return result;
        }

        /// <summary>
        /// Saves a whole line. For lines of itemType 2, 4 or 6 that carry a sourceId, it also
        /// rescales their child lines (itemType 5 or 7 with the same sourceId) to the new quantity.
        /// </summary>
        public bool SaveOrderingSelected(weldetofoodordering entity)
        {           
            var result = base.Update(entity);
            if ((entity.itemType == 2 || entity.itemType == 6 || entity.itemType == 4) && entity.sourceId > 0)
            {
                // The right-hand side reads each child's own columns in SQL. For example,
                // foodPackQuantity 2 and parent quantity 3 give quantity 6, amount 6 × price, and
                // allAmount 6 × realPrice + 2 × taskAmount + 2 × feedAmount. In this branch, the
                // child update's result is returned instead of the parent's.
                return Change<weldetofoodordering>().Update(a => new weldetofoodordering { quantity = a.foodPackQuantity * entity.quantity, amount = a.foodPackQuantity * entity.quantity * a.price, realAmount = a.foodPackQuantity * entity.quantity * a.realPrice, allAmount = a.foodPackQuantity * entity.quantity * a.realPrice + a.foodPackQuantity * a.taskAmount + a.foodPackQuantity * a.feedAmount }, a => a.sourceId == entity.sourceId && (a.itemType == 5 || a.itemType == 7));
            }
            return result;
        }

        /// <summary>
        /// Deletes one line by id. When the line is of itemType 2, 4 or 6 with a sourceId, it also
        /// deletes every line of the same order sharing that sourceId.
        /// </summary>
        public bool DeleteBySelected(weldetofoodordering entity)
        {            
            var result = base.DeleteById(entity.id);
            if ((entity.itemType == 2 || entity.itemType == 4|| entity.itemType==6) && entity.sourceId > 0)
            {
                Change<weldetofoodordering>().Delete(a => a.sourceId == entity.sourceId&&a.orderId==entity.orderId);
            }
            return result;
        }

        /// <summary>
        /// Replaces the cooking-method (task) rows and recomputes taskAmount and taskTitle. With
        /// type 0 this runs for every line of the order still at itemStatus 0; with any other type
        /// it runs for the given entity only. The same selected tasks are applied to each line.
        /// </summary>
        public bool SaveOrderingTask(weldetofoodordering entity, List<weldetofoodtask> foodTasks,int type)
        {
            var orderingTaskIds = foodTasks.Select(x => x.orderingTastId).ToList();
            bool result= false;
            // Resets the entity's totals so the single-line path starts from zero.
            entity.taskAmount = 0;
            entity.taskTitle = "";
            List<weldetofoodorderingtask> foodOrderingTaskList = new List<weldetofoodorderingtask>();
            List<weldetofoodordering> orderingList = new List<weldetofoodordering>();
            if (type == 0)
            {
                // Lines are reloaded from storage for type 0, and their taskAmount is zeroed here.
                // The passed entity itself is not part of this list.
                orderingList = AsQueryable().Where(p => p.orderId == entity.orderId && p.itemStatus == 0).ToList();
                foreach (var item in orderingList)
                {
                    item.taskAmount = 0;
                }
            }
            else
            {
                // The non-zero path works directly on the caller's object, so the caller sees the
                // recomputed totals.
                orderingList.Add(entity);
            }
            // When no unsent lines exist for type 0, nothing is deleted or written.
            if (orderingList == null || orderingList.Count == 0) return false;
            foreach (var ordering in orderingList)
            {
                // Each line's old task rows are deleted before its new rows are added.
                result = new weldetofoodorderingtaskServices().Delete(p => p.detailId == ordering.id);//清空做法
                ordering.taskTitle = "";
                foreach (var item in foodTasks)
                {
                    if (item.selectedFlag)
                    {
                        var foodOrderingTask = new weldetofoodorderingtask();
                        foodOrderingTask.orderId = ordering.orderId;
                        foodOrderingTask.detailId = ordering.id;
                        foodOrderingTask.tastId = item.id;
                        foodOrderingTask.quantity = item.quantity;
                        foodOrderingTask.taskPrice = item.price;
                        // addPriceWay decides how a task's price counts. 1 adds it once, 2 adds it
                        // per unit of the line's quantity, and any other value adds nothing.
                        foodOrderingTask.addPriceWay = item.addPriceWay.ObjToInt(0);
                        foodOrderingTaskList.Add(foodOrderingTask);
                        if (!string.IsNullOrEmpty(ordering.taskTitle))
                            ordering.taskTitle = ordering.taskTitle + ",";
                        ordering.taskTitle = ordering.taskTitle + item.name;
                        if (foodOrderingTask.addPriceWay==1)
                            ordering.taskAmount = ordering.taskAmount + item.price;
                        else if(foodOrderingTask.addPriceWay == 2)
                        {
                            // Price 3 with quantity 2 adds 6 here, against 3 for way 1.
                            ordering.taskAmount = ordering.taskAmount + item.price*ordering.quantity;
                        }
                    }
                }
                // The total is refreshed per line after all of its selected tasks are applied.
                ordering.allAmount = ordering.realAmount + ordering.feedAmount + ordering.taskAmount;              
            }           
            // All lines' task rows are inserted together after the loop.
            if (foodOrderingTaskList.Count > 0)
                result = new weldetofoodorderingtaskServices().InsertOrUpdate(foodOrderingTaskList);
            // The returned result is that of the line update, not of the task insert.
            result= base.UpdateRange(orderingList); ;
            return result;
        }

        /// <summary>
        /// Writes only the remark column of the line with this id.
        /// </summary>
        public bool SaveOrderingRemark(weldetofoodordering entity)
        {
            return Change<weldetofoodordering>().Update(a => new weldetofoodordering { remark=entity.remark }, a => a.id == entity.id);
        }

        public bool DeleteByIdAsync(long id)
        {
            return Change <weldetofoodordering>().DeleteById(id);
        }

        /// <summary>
        /// Deletes each id in turn. The result is the outcome of the last deletion, and true for an
        /// empty array.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            bool flag = true;
            foreach (var item in ids)
            {
                flag = Change <weldetofoodordering>().DeleteById(item);
            }
            return flag;
        }

        /// <summary>
        /// Returns the full list from the repository's GetList, with no filter.
        /// </summary>
        public List<weldetofoodordering> GetCaChe() {

            return GetList();
        }

        /// <summary>
        /// Builds unsaved child lines (itemType 5) for a set-meal food, one per pack detail row. It
        /// joins pack detail → pack → food → spec and filters on the parent line's foodId. Rows
        /// that are deleted in either the pack detail or the spec are left out.
        /// </summary>
        public List<weldetofoodordering> GetListByFoodPackId(weldetofoodordering orderingParent)
        {
            // Rows come back ordered by packId, so members of the same group stay together before
            // rowIds are assigned.
            var queryData = new weldetofoodpackdetailServices().AsQueryable().LeftJoin<weldetofoodpack>((d, p) => d.packId == p.id).LeftJoin<weldetofood>((d, p, f) => d.foodId == f.id).LeftJoin<weldetofoodspec>((d, p, f, s) => d.foodSpecId == s.id).Where((d, p, f, s) => p.foodId == orderingParent.foodId && d.isDelete == false && s.isDelete == false).OrderBy(d => d.packId, OrderByType.Asc);
            // Child lines start with zero prices. The pack's group limits and per-item quantity
            // come from the pack and pack detail rows.
            List<weldetofoodordering> listData = queryData.Select((d, p, f, s) => new weldetofoodordering
            {
                id = 0,
                foodPackId = orderingParent.foodId,
                foodPackName = orderingParent.name,
                number = f.number,
                name = f.name,
                foodTypeId = f.foodTypeId,
                rowId = 0,
                foodId = f.id,
                foodSpecId = d.foodSpecId,
                quantity = d.quantity,
                itemType = 5,
                itemCount = 0,
                dataType = 1,
                taskTitle = "",
                feedTitle = "",
                parcel = "",
                remark = "",
                itemStatus = 0,
                taskAmount = 0,
                feedAmount = 0,
                specName = s.specName,
                price = 0,
                realPrice = 0,
                discount = 1,
                amount = 0,
                realAmount = 0,
                sourcePrice = 0,
                allAmount = 0,

                packGroupId=p.id,
                packGroupName=p.name,
                foodPackQuantity=d.quantity,
                setPrice=d.setPrice,
                isSelectSame=p.isSelectSame,
                packGroupQuantity=(decimal)p.quantityEnd,
                packDetailQuantity=d.quantity,
                minDiscount=0,                
            }).ToList();
            // rowIds run 1, 2, 3… in query order. These numbers are local to the returned list,
            // not continued from the stored order.
            var rowId = 1;
            foreach (var item in listData)
            {
                item.orderId = orderingParent.orderId;
                item.rowId = rowId;
                rowId++;                      
            }
            return listData;
        }

        /// <summary>
        /// Builds unsaved itemType 5 choice lines for a food's option groups. The rows come from
        /// detail group → group detail → food → spec, filtered on the parent's foodId, ordered by
        /// groupId, and left out when the detail group is deleted.
        /// </summary>
        public List<weldetofoodordering> GetListByFoodGroupdetailId(weldetofoodordering orderingParent)
        {
            var queryData = new weldetofooddetailgroupServices().AsQueryable().
                LeftJoin<weldetofoodgroupdetail>((d, g) => d.groupId == g.groupId).
                LeftJoin<weldetofood>((d, g, f) => g.foodId == f.id).
                LeftJoin<weldetofoodspec>((d, g, f, s) => g.foodSpecId == s.id).
                Where((d, g, f, s) => d.foodId==orderingParent.foodId && d.isDelete == false).OrderBy(d => d.groupId, OrderByType.Asc);
            // Unlike pack rows, these start at the spec's posPrice with quantity 0 and
            // foodPackQuantity 1. The group's maxQuantity and minQuantity fill packGroupQuantity
            // and packDetailQuantity.
            List<weldetofoodordering> listData = queryData.Select((d, p, f, s) => new weldetofoodordering
            {
                id = 0,
                foodPackId = orderingParent.foodId,
                foodPackName = orderingParent.name,
                number = f.number,
                name = f.name,
                foodTypeId = f.foodTypeId,
                rowId = 0,
                foodId = f.id,
                foodSpecId = p.foodSpecId,
                quantity = 0,
                itemType = 5,
                itemCount = 0,
                dataType = 1,
                taskTitle = "",
                feedTitle = "",
                parcel = "",
                remark = "",
                itemStatus = 0,
                taskAmount = 0,
                feedAmount = 0,
                specName = s.specName,
                price = s.posPrice,
                realPrice = s.posPrice,
                discount = 1,
                amount = s.posPrice,
                realAmount = s.posPrice,
                sourcePrice = 0,
                allAmount = s.posPrice,

                packGroupId = p.groupId,
                packGroupName = p.name,
                foodPackQuantity = 1,
                setPrice = 0,
                isSelectSame =d.isSelectSame,
                packGroupQuantity = (decimal)d.maxQuantity.Value,
                packDetailQuantity = (decimal)d.minQuantity.Value,
                minDiscount = 0,
            }).ToList();
            // Numbered from 1 in query order, like the pack version above.
            var rowId = 1;
            foreach (var item in listData)
            {
                item.orderId = orderingParent.orderId;
                item.rowId = rowId;
                rowId++;
            }
            return listData;
        }

        /// <summary>
        /// Builds a new, unsaved line for one spec of a food at the spec's posPrice. For example,
        /// posPrice 12 with quantity 2 gives amount, realAmount and allAmount of 24 and discount 1.
        /// </summary>
        public weldetofoodordering CreateByFoodId(long foodSpecId, decimal quantity, int sBillerId)
        {
            // The inner join means a spec without a matching food produces no row.
            var queryData = new weldetofoodspecServices()
                .AsQueryable().InnerJoin<weldetofood>((s, f) => s.foodId == f.id)
                .Where((s, f) => s.id == foodSpecId);
            var item = queryData.Select((s, f) => new weldetofoodordering
            {
                rowId = 0,
                foodId = f.id,
                foodSpecId = s.id,
                number = f.number,
                name = f.name,
                quantity = quantity,
                itemType = f.type,
                itemCount = 1,
                dataType = 1,
                taskTitle = "",
                feedTitle = "",
                parcel = "",
                itemStatus = 0,
                taskAmount = 0,
                feedAmount = 0,
                foodPackId = 0,
                foodPackName = "",
                remark = "",
                sourceId = 0,
                foodTypeId = f.foodTypeId,
                createTime = DateTime.Now,
                specName = s.specName,
                price = s.posPrice,
                realPrice = s.posPrice,
                discount = 1,
                amount = s.posPrice * quantity,
                realAmount = s.posPrice * quantity,
                sourcePrice = s.posPrice,
                allAmount = s.posPrice * quantity,
                minDiscount = f.minDiscount,
                weighType = s.weighType,
                billerId = sBillerId,
                foodPackQuantity = 0,
                unPrint = false,
                upSell =f.upSell
            }).ToList(); ;
            // Returns null when the spec id is not found.
            return item.FirstOrDefault();
        }

        public weldetofoodordering QueryById(long id)
        {
            return Change<weldetofoodordering>().GetSingle(a => a.id == id);
        }

        /// <summary>
        /// Lines of one order sorted by rowId. The sort runs in memory after GetList returns.
        /// </summary>
        public List<weldetofoodordering> QueryByOrderId(long id)
        {
            var data = Change<weldetofoodordering>().GetList(a => a.orderId == id).OrderBy(p=>p.rowId).ToList();
            return data;
        }

        /// <summary>
        /// Lines of one order with billerName taken from the joined sysuser's nickName. Lines
        /// without a matching user get no name. sourceId is forced to 0 and rowId is not projected.
        /// </summary>
        public List<weldetofoodordering> GetListByOrderId(long id)
        {
            var listData = base.AsQueryable().LeftJoin<sysuser>((p,f)=>p.billerId==f.id) .Where((p, f) => p.orderId == id).Select((p,f) => new weldetofoodordering
            {
                id = p.id,
                foodId = p.foodId,
                foodSpecId = p.foodSpecId,
                number = p.number,
                name = p.name,
                quantity = p.quantity,
                itemType = p.itemType,
                itemCount = p.itemCount,
                dataType = p.dataType,
                taskTitle = p.taskTitle,
                feedTitle = p.feedTitle,
                parcel = p.parcel,
                itemStatus = p.itemStatus,
                taskAmount = p.taskAmount,
                feedAmount = p.feedAmount,
                foodPackId = p.foodPackId,
                foodPackName = p.foodPackName,
                foodPackQuantity=p.foodPackQuantity,
                remark = p.remark,
                sourceId = 0,
                foodTypeId = p.foodTypeId,
                createTime = p.createTime,
                specName=p.specName,
                price=p.price,
                realPrice=p.realPrice,
                discount=p.discount,
                amount=p.amount,
                realAmount=p.realAmount,
                sourcePrice=p.sourcePrice,
                allAmount=p.allAmount,
                minDiscount=p.minDiscount,
                billerId=p.billerId,
                billerName=f.nickName
            }).ToList();
            return listData;
        }

        // 设置会员价
        public void SetMemberPrice(weldetofoodordering orderInfo, weldetouser member,weldetofoodspec foodspec)
        {
            // Lines with dataType 0 or -1, and itemType 5 lines, keep their prices. The chosen
            // member rule sets realPrice only when it comes out lower than the current realPrice;
            // realAmount and allAmount are then recomputed either way.
            if (!(orderInfo.dataType != 0 && orderInfo.dataType != -1) || orderInfo.itemType == 5) return;
            var discount = orderInfo.discount;
            var realPrice = orderInfo.realPrice;
            // For itemType 3 the spec's posPrice is overwritten in memory with the line's
            // realPrice, so the rules below price from what was ordered.
            if (orderInfo.itemType == 3)
                foodspec.posPrice = orderInfo.realPrice;//点餐时，按所选的规格价
            switch (member.discountType)
            {
                case 0://按会员折扣
                    // The larger of the line floor and the member rate wins. Rate 90 with floor 95
                    // gives 95, so price 20 becomes 19 and discount 0.95.
                    discount = orderInfo.minDiscount> member.discountValue? orderInfo.minDiscount : (Decimal)member.discountValue;
                    realPrice = (orderInfo.price * discount/100);               
                    discount = discount / 100;
                    break;
                case 1://按会员价
                    discount = orderInfo.minDiscount > member.discountValue ? orderInfo.minDiscount : (Decimal)member.discountValue;
                    // The VIP price, or posPrice when the VIP price is 0, is scaled by the member
                    // rate itself, not by the clamped value. VIP 20 at rate 90 gives 18; with
                    // price 25 the stored rate is 0.72.
                    realPrice = (foodspec.vipPrice == 0 ? foodspec.posPrice : foodspec.vipPrice) * (Decimal)member.discountValue/100;
                    if (orderInfo.price != 0)
                        discount = realPrice / orderInfo.price;            
                    break;
                case 2:// 按门市价
                    discount = orderInfo.minDiscount > member.discountValue ? orderInfo.minDiscount : (Decimal)member.discountValue;
                    // Starts from posPrice and applies the clamped rate. The stored discount is
                    // expressed against the line's own price.
                    realPrice = (foodspec.posPrice) * discount / 100;
                    if (orderInfo.price != 0)
                        discount = realPrice / orderInfo.price;                    
                    break;
                case 3://按等价价
                    discount = orderInfo.minDiscount > member.discountValue ? orderInfo.minDiscount : (Decimal)member.discountValue;
                    decimal gradeValue = 0;
                    // Looks up a price for the member's grade and this spec. Without one, or when
                    // it is 0, posPrice is used before the clamped rate is applied.
                    var gradedetail = Change<weldetofoodgradeprice>().GetFirst(p => p.gradeId == member.grade && p.specId == orderInfo.foodSpecId);
                    if (gradedetail != null)
                        gradeValue = gradedetail.price;
                    realPrice = (gradeValue== 0 ? foodspec.posPrice : gradeValue)*discount/100;
                    if (orderInfo.price != 0)
                        discount = realPrice / orderInfo.price;
                    break;
            }
           
            // Prices only ever go down here. A member rule that yields a higher price leaves the
            // existing realPrice and discount.
            if(realPrice< orderInfo.realPrice)
            {
                orderInfo.realPrice = realPrice;
                orderInfo.discount = discount;
            }   

            orderInfo.realAmount = orderInfo.realPrice * orderInfo.quantity;
            orderInfo.allAmount = orderInfo.realAmount + orderInfo.feedAmount + orderInfo.taskAmount;
        }

        // 设置会员信息
        public bool SetMemberData(long orderId, weldetouser member)
        {
            // Links the order master to the member (or to 0 when member is null). It then reprices
            // every eligible line and saves them in one range update. The return value is that
            // range update's result, or false when the order has no lines.
            bool result = false;
            long mMemberId = 0;
            // The master row is updated only for a positive orderId.
            if (orderId > 0)
            {
                if (member != null)
                    mMemberId = member.id;
                result=new weldetofoodorderingmasterServices().Update(a => new weldetofoodorderingmaster { userId=mMemberId}, a => a.orderId == orderId);
            }

            var orderingDetail = QueryByOrderId(orderId); 
            if (orderingDetail == null||orderingDetail.Count==0) return false;
            var foodIds = orderingDetail.Select(p => p.foodSpecId).ToList();
            // Loads the spec table through GetList and filters in memory to the specs used by this
            // order.
            var foodSpecList = new weldetofoodspecServices().GetList().Where(p => foodIds.Contains(p.id)).ToList();          
            foreach (var orderInfo in orderingDetail)
            {
                // Skips lines with dataType 0 or -1 and itemType 7 lines, which keep their current
                // prices.
                if (!(orderInfo.dataType != 0 && orderInfo.dataType != -1) || orderInfo.itemType == 7) continue;
                // Without a member, each eligible line goes back to its list price with discount
                // 1.
                if (member == null)
                {
                    orderInfo.realPrice = orderInfo.price;
                    orderInfo.discount = 1;
                    orderInfo.realAmount = orderInfo.realPrice * orderInfo.quantity;
                    orderInfo.allAmount = orderInfo.realAmount + orderInfo.feedAmount + orderInfo.taskAmount;
                    continue;
                }
                mMemberId = member.id;
                var foodspec = foodSpecList.Find(p=>p.id==orderInfo.foodSpecId);
                
                SetMemberPrice(orderInfo,member,foodspec);               
            }
            result=base.Change<weldetofoodordering>().UpdateRange (orderingDetail);
           
            return result;
        }

        /// <summary>
        /// Copies one ordering line and its order master into a print-task row for the given scheme
        /// and bill type. It also fills the desk, biller and call-type texts used on the slip.
        /// </summary>
        public weldetoprinttaskdetail GePrintTaskItem(weldetofoodorderingmaster orderMaster,weldetoprintschemedetail printScheme, weldetofoodordering item, long batchId, sysuser billerInfo, weldetofooddesk deskInfo, int billtypeId, string sBillTitle)
        {
            weldetoprinttaskdetail weldetoprinttask = new weldetoprinttaskdetail();
            weldetoprinttask.detailId = item.id;
            weldetoprinttask.billtypeId = billtypeId;
            weldetoprinttask.batchId = batchId;
            weldetoprinttask.orderNo = orderMaster.orderNo;
            // When the master has no number, the lastNumber of number-detail record 8 is
            // left-padded to four digits. For example, 37 becomes "0037".
            if (string.IsNullOrEmpty(orderMaster.number))
            {
                var numObj = new weldetonumberdetailService().SelectDataById(8);
                weldetoprinttask.orderNumber = numObj.lastNumber.ToString().PadLeft(4, '0');
            }
            else
                weldetoprinttask.orderNumber = orderMaster.number;
            weldetoprinttask.quantity = item.quantity;
            weldetoprinttask.price = item.price;
            weldetoprinttask.discount = item.discount;
            weldetoprinttask.realPrice = item.realPrice;
            weldetoprinttask.amount = item.amount;
            weldetoprinttask.realAmount = item.realAmount;
            weldetoprinttask.taskAmount = item.taskAmount;
            weldetoprinttask.feedAmount = item.feedAmount;
            weldetoprinttask.allAmount = item.allAmount;
            weldetoprinttask.foodId = item.foodId;
            weldetoprinttask.foodSpecId = item.foodSpecId;
            weldetoprinttask.number = item.number;
            weldetoprinttask.name = item.name;
            weldetoprinttask.specName = item.specName;
            weldetoprinttask.taskTitle = item.taskTitle;
            weldetoprinttask.feedTitle = item.feedTitle;
            weldetoprinttask.parcel = item.parcel;
            weldetoprinttask.foodPackId = item.foodPackId;
            weldetoprinttask.foodPackName = item.foodPackName;
            weldetoprinttask.foodTypeId = item.foodTypeId;           
            weldetoprinttask.person = orderMaster.person;
            weldetoprinttask.detailRemark = CommFunc.ConvertToString(item.remark);
            weldetoprinttask.remark = CommFunc.ConvertToString(orderMaster.remark);
            weldetoprinttask.createTime = DateTime.Now;
            weldetoprinttask.billerName = "";
            weldetoprinttask.printSchemeId = printScheme.printSchemeId;
            weldetoprinttask.templateId = printScheme.templateId;
            weldetoprinttask.billTitle = sBillTitle;
            weldetoprinttask.callType = "";
            weldetoprinttask.printStatus = 0;//默认未打印
            // A callType of 0 or less leaves the text empty; a positive value is shown as its enum
            // description.
            if (item.callType > 0)
                weldetoprinttask.callType = EnumHelper.GetDescByValue<GlobalEnumVars.CallType>(item.callType);
            if (billerInfo!=null)
                weldetoprinttask.billerName = billerInfo.nickName;
            if (deskInfo != null)
                weldetoprinttask.deskName = CommFunc.FormatDeskSpellNumber(deskInfo.name, orderMaster.number);

            return weldetoprinttask;
        }
        //结账
        public bool SetOrderingCheck(weldetofoodorderingmaster orderMaster, ref List<weldetoprinttaskdetail> taskdetails,long detailId=0,bool isOrder=true)
        {
           // Turns the order's unsent lines (itemStatus 0), or just the line detailId when it is
           // positive, into kitchen print tasks. When isOrder is set, it also marks those lines as
           // sent and lowers the sold-out counters. Lines and counters are saved only when the
           // print tasks were saved or there were none. taskdetails receives a copy of the lines,
           // and the desk tag is refreshed at the end.
           bool result = false;
            string title = "点 菜 单";
            var expr = Expressionable.Create<weldetofoodordering>();
            // A positive detailId narrows the work to that one line, whatever its status.
            if(detailId>0)
                expr = expr.And(a => a.id == detailId);
            else
                expr = expr.And(a => a.orderId == orderMaster.orderId && a.itemStatus==0);
            var detailData = Change<weldetofoodordering>().GetList(expr.ToExpression()).ToList();
            //清空打印过期任务（5）
            new weldetoprinttaskdetailServices().AsDeleteable().Where(p => p.printStatus == 5).ExecuteCommand();
            //获取订单子项            
            if (detailData == null || detailData.Count == 0) return true;
            //判断是否有加菜记录
            var expr2 = Expressionable.Create<weldetofoodordering>();
            expr2 = expr2.And(a => a.orderId==orderMaster.orderId && a.itemStatus==1);
            // If any line of the order was already sent (itemStatus 1), the slip gets the second
            // title instead of the first.
            if (Change<weldetofoodordering>().AsQueryable().Where(expr2.ToExpression()).Any())
            {
                title = "加 菜 单";
            }
            var foodIds = detailData.Select(p => p.foodId).ToList();
            //获取最新打印方案            
            List<weldetofoodprintscheme> weldetofoodprintschemes = new weldetofoodprintschemeServices().AsQueryable().Where(p => foodIds.Contains(p.foodId)).ToList();
            //获取标签方案
            var schemeIdslist = weldetofoodprintschemes.Select(p => p.printSchemeId).ToList();
            var schemeIds = new HashSet<int>(schemeIdslist);
            // Only selected scheme entries of bill type 4 that are linked to one of these foods
            // produce slips.
            var printSchemelist = new weldetoprintschemedetailServices().AsQueryable().Where(p => schemeIds.Contains(p.printSchemeId) && p.selectedFlag == true&&p.billtypeId==4).ToList();
            weldetofoodsoldoutServices weldetofoodsoldout = new weldetofoodsoldoutServices();
            var soldList = weldetofoodsoldout.QueryFoodSoldoutByIds(foodIds);
            //创建打印任务
            var billerInfo = new sysuserServices().GetById(orderMaster.sysUserId);
            var deskInfo = new weldetofooddeskServices().GetById(orderMaster.deskId);
            // Each scheme below gets its own batch id, so slips for one printer scheme are grouped
            // together.
            long bathcId = YitIdHelper.NextId();
            // 获取厨打任务        
            List<weldetoprinttaskdetail> weldetoprinttaskdetails = new List<weldetoprinttaskdetail>();
            foreach (var schemeInfo in printSchemelist)
            {
                bathcId = YitIdHelper.NextId();
                foreach (var item in detailData)
                {
                    item.deskName = deskInfo?.name;
                    var foodprints = weldetofoodprintschemes.Find(p => p.printSchemeId == schemeInfo.printSchemeId && p.foodId == item.foodId);
                    // A food needs a scheme link and a false unPrint flag to appear in that
                    // scheme's batch.
                    if (foodprints != null && !item.unPrint.ObjToBool())
                    {
                        var weldetoprinttask = GePrintTaskItem(orderMaster, schemeInfo, item, bathcId, billerInfo,deskInfo,4, title);
                        if (detailId > 0)
                            weldetoprinttask.printStatus = 3;
                        weldetoprinttaskdetails.Add(weldetoprinttask);
                    }
                }               
            }
            //修改点餐记录和沽清数
            foreach (var item in detailData)
            {
                if (isOrder)
                {
                    item.itemStatus = 1;
                    var soldoutItem = soldList.Find(p => p.foodSpecId == item.foodSpecId);
                    // Refunded lines (dataType -1) do not consume stock. The counter never goes
                    // below 0; for example, a count of 2 with quantity 5 stops at 0.
                    if (soldoutItem != null && item.dataType!=-1)
                    {
                        soldoutItem.soldout = soldoutItem.soldout - item.quantity;
                        if (soldoutItem.soldout < 0)
                            soldoutItem.soldout = 0;
                    }
                }
            }
            if (orderMaster.deskId==0)
            {//外卖取餐更改打印状态
                // For takeaway orders (deskId 0) with isOrder false, the slips are stored with
                // status 5. Status 5 is the value the start of this method deletes on the next
                // call.
                if (!isOrder)
                    weldetoprinttaskdetails.ForEach(p => p.printStatus=5);
            }
            result = new weldetoprinttaskdetailServices().InsertOrUpdate(weldetoprinttaskdetails);
            // Line and stock changes are saved only when the print tasks were saved or there were
            // none to save.
            if (result || weldetoprinttaskdetails == null || weldetoprinttaskdetails.Count == 0)
            {
                result = base.UpdateRange(detailData);
                if (soldList != null)
                {
                    weldetofoodsoldout.UpdateRange(soldList);
                    orderMaster.soldList = soldList;
                }
                //深克隆
                var tempObj = JsonConvert.SerializeObject(detailData);
                // The lines are serialised and read back as print-task objects, so only fields
                // sharing a name are copied into taskdetails.
                taskdetails = JsonConvert.DeserializeObject<List<weldetoprinttaskdetail>>(tempObj);
                if (taskdetails.Count > 0&&string.IsNullOrEmpty(taskdetails[0].deskName))
                {
                    // Fills the desk name on the copies when the first copy has none.
                    taskdetails.ForEach(p=>p.deskName=deskInfo?.name);
                }
            }
            //更新桌台状态
            new weldetofooddesktagServices().UpdateDeskTag(orderMaster.deskId);
            return result;
        }


        /// <summary>
        /// 菜品退菜
        /// </summary>
        /// <param name="reqModel"></param>
        /// <returns></returns>
        public bool SetFoodRefund(FoodRefundReqModel reqModel, ref string msg)
        {
            // Refunds whole or partial quantities of order lines. A full refund marks the line
            // dataType -1. A partial refund shrinks the line and adds a new dataType -1 line for
            // the returned part, with sourceId pointing back. After saving, it queues refund
            // slips, returns stock, and tags the new refund lines with the reason text.
            var refundDetails = reqModel.items;
            if (refundDetails == null || refundDetails.Count == 0) return false;
            //获取退菜原因
            var refundTag = new weldetofoodtagServices().GetById(reqModel.tagId);
            var refund = refundDetails.FirstOrDefault();
            var retrunOderingDetails = new List<weldetofoodordering>();
            var updateDetails = new List<weldetofoodordering>();
            var allOderingDetails = QueryByOrderId(refund.orderId);
            // Highest existing line id, used after saving to find only the refund lines created by
            // this call.
            long orderingMaxId = allOderingDetails.Max(p => p.id); //订单项目最大id
            var isRefund = false;
            foreach (var refundItem in refundDetails)
            {              
                var orderingDetail = allOderingDetails.Find(p => p.id == refundItem.id);
                if (orderingDetail == null) continue;
                // Refunding the full quantity keeps the row and just flips its dataType, so no new
                // row and no tag are created.
                if (orderingDetail.quantity == refundItem.quantity)
                {
                    orderingDetail.dataType = -1;
                    orderingDetail.billerId = reqModel.billerId;
                    orderingDetail.billerName = reqModel.billerName;
                    updateDetails.Add(orderingDetail);
                    retrunOderingDetails.Add(orderingDetail);
                }
                else
                {
                    // An over-large quantity returns false with msg set; nothing has been written
                    // at that point.
                    if (refundItem.quantity > orderingDetail.quantity)
                    {
                        msg = string.Format("第{0}行【{1}】的退菜数量大于可退数据，保存失败。", orderingDetail.rowId, orderingDetail.name);
                        return false;
                    }                      
                    // Quantity 5 with 2 refunded leaves 3. The amounts are recomputed from the
                    // unchanged price and realPrice.
                    orderingDetail.quantity = orderingDetail.quantity - refundItem.quantity;                   
                    orderingDetail.amount = orderingDetail.quantity * orderingDetail.price;//应收
                    orderingDetail.realAmount = orderingDetail.quantity * orderingDetail.realPrice;//实收
                    orderingDetail.allAmount = orderingDetail.realAmount + orderingDetail.taskAmount + orderingDetail.feedAmount;
                    updateDetails.Add(orderingDetail);
                    isRefund = true;
                    //深克隆
                    var tempObj = JsonConvert.SerializeObject(orderingDetail);
                    // The JSON round trip gives an independent copy. id 0 makes InsertOrUpdate
                    // insert it as a new row.
                    weldetofoodordering item = JsonConvert.DeserializeObject<weldetofoodordering>(tempObj);
                    item.id = 0;
                    item.sourceId = refundItem.id;
                    item.quantity = refundItem.quantity;
                    item.dataType = -1;
                    item.amount = orderingDetail.price * refundItem.quantity;//应收
                    item.realAmount = orderingDetail.realPrice * refundItem.quantity;//实收
                    item.taskAmount = 0;
                    item.feedAmount = 0;                    
                    // The refund line carries only the food part: 2 × realPrice, with no task or
                    // feed amounts.
                    item.allAmount = orderingDetail.realPrice * refundItem.quantity;//实收      
                    item.createTime = DateTime.Now;
                    item.billerId = reqModel.billerId;
                    item.billerName = reqModel.billerName;
                    updateDetails.Add(item);
                    retrunOderingDetails.Add(item);
                }
            }
            var isReturn = base.InsertOrUpdate(updateDetails);            
            if (isReturn)
            {
                // New refund lines take their source line's id for printing, so slips point at the
                // original line.
                retrunOderingDetails.ForEach(p => p.id = p.id == 0 ? p.sourceId : p.id);
                SetFoodPrintTask(retrunOderingDetails);
                //更新沽清
                var foodSoldOutServices = new weldetofoodsoldoutServices();
                //获取沽清没
                var foodsoldoutList = foodSoldOutServices.QueryFoodSoldoutByIds(retrunOderingDetails.Select(r => r.foodId).ToList());
                foreach (var item in retrunOderingDetails)
                {
                    // The loop sets itemStatus on the in-memory copies and adds each refunded
                    // quantity back to the matching sold-out counter.
                    item.itemStatus = 1;
                    var weldetofoodsoldout = foodsoldoutList.Find(p => p.foodSpecId == item.foodSpecId);
                    if (weldetofoodsoldout != null)
                    {
                        weldetofoodsoldout.soldout = weldetofoodsoldout.soldout + item.quantity;                   
                    }
                }
                foodSoldOutServices.UpdateRange(foodsoldoutList);
                reqModel.soldList = foodsoldoutList;
            }
            var orderingtag = new List<weldetofoodorderingtag>();
            // Tags are made only when a partial refund created new rows; full refunds only changed
            // existing ones.
            if (isRefund)
            {
                // This query is limited to this order, so only its refund rows above that id are
                // tagged.
                var refundDetail = base.AsQueryable().Where(p => p.id > orderingMaxId && p.dataType == -1 && p.orderId == refund.orderId).ToList();
                foreach (var item in refundDetail)
                {                  
                    var tag = new weldetofoodorderingtag();
                    tag.detailId = item.id;
                    tag.orderId = item.orderId;
                    tag.tagType = 3;
                    if(refundTag!=null)
                        tag.tagContent = refundTag.content;
                    orderingtag.Add(tag);
                }
            }
           
            if (isReturn&&orderingtag!=null&&orderingtag.Count>0)
            {
                new weldetofoodorderingtagServices().InsertRange(orderingtag);
            }
            // Returns whether the lines were saved.
            return isReturn;
        }

        /// <summary>
        /// 赠菜
        /// </summary>
        /// <param name="reqModel"></param>
        /// <returns></returns>
        public bool SetFoodPresent(FoodRefundReqModel reqModel, ref string msg)
        {
            // Marks whole or partial quantities of lines as free (dataType 0). The former
            // realPrice is kept in sourcePrice, and the paid amounts are set to zero. A partial
            // gift shrinks the line and adds a new zero-price line whose sourceId points back.
            // Everything is saved in one InsertOrUpdate.
            var refundDetails = reqModel.items;
            if (refundDetails == null || refundDetails.Count == 0) return false;
            //获取退菜原因
            var refundTag = new weldetofoodtagServices().GetById(reqModel.tagId);
            var refund = refundDetails.FirstOrDefault();
            var updateDetails = new List<weldetofoodordering>();
            var allOderingDetails = QueryByOrderId(refund.orderId);
            long orderingMaxId = allOderingDetails.Max(p => p.id); //订单项目最大id
         
            foreach (var refundItem in refundDetails)
            {
                var orderingDetail = allOderingDetails.Find(p => p.id == refundItem.id);
                if (orderingDetail == null) continue;
                // A full gift also zeroes the line's feed and task amounts.
                if (orderingDetail.quantity == refundItem.quantity)
                {
                    orderingDetail.dataType = 0;
                    orderingDetail.billerId = reqModel.billerId;
                    orderingDetail.billerName = reqModel.billerName;
                    orderingDetail.sourcePrice = orderingDetail.realPrice;
                    orderingDetail.realPrice = 0;
                    orderingDetail.realAmount = 0;
                    orderingDetail.feedAmount = 0;
                    orderingDetail.taskAmount = 0;
                    orderingDetail.allAmount = 0;
                    updateDetails.Add(orderingDetail);
                }
                else
                {
                    // Over-large quantities return false with msg set before anything is saved.
                    if (refundItem.quantity > orderingDetail.quantity)
                    {
                        msg = string.Format("第{0}行【{1}】的赠送数量大于可赠送数据，保存失败。", orderingDetail.rowId, orderingDetail.name);
                        return false;
                    }
                    orderingDetail.quantity = orderingDetail.quantity - refundItem.quantity;
                    orderingDetail.amount = orderingDetail.quantity * orderingDetail.price;//应收
                    orderingDetail.realAmount = orderingDetail.quantity * orderingDetail.realPrice;//实收
                    orderingDetail.allAmount = orderingDetail.realAmount + orderingDetail.taskAmount + orderingDetail.feedAmount;
                    updateDetails.Add(orderingDetail);                 
                    //深克隆
                    var tempObj = JsonConvert.SerializeObject(orderingDetail);
                    weldetofoodordering item = JsonConvert.DeserializeObject<weldetofoodordering>(tempObj);
                    item.id = 0;
                    item.sourceId = refundItem.id;
                    item.quantity = refundItem.quantity;
                    item.dataType = 0;                   
                    // amount still shows the list value of the gifted part, for example price 20 ×
                    // 2 = 40, while every paid amount is 0.
                    item.amount = orderingDetail.price * refundItem.quantity;//应收
                    item.sourcePrice = orderingDetail.realPrice;
                    item.realPrice = 0;
                    item.realAmount = 0;
                    item.taskAmount = 0;
                    item.feedAmount = 0;
                    item.allAmount = 0;  
                    item.createTime = DateTime.Now;
                    item.billerId = reqModel.billerId;
                    item.billerName = reqModel.billerName;
                    updateDetails.Add(item);                 
                }
            }
           var isPresent = base.InsertOrUpdate(updateDetails);          
           return isPresent;
        }

        //生成退菜打印记录
        private void SetFoodPrintTask(List<weldetofoodordering> refundDetails)
        {
            // Creates refund slips (bill type 5) for the given lines, one batch per matching print
            // scheme. Exceptions are caught and ignored, so the calling refund still returns its
            // own result.
            try
            {
                if (refundDetails==null) return;
                var refund = refundDetails.FirstOrDefault();
                var orderMaster = new weldetofoodorderingmasterServices().QueryById(refund.orderId);
                if (orderMaster == null) return;
                var deskInfo = new weldetofooddeskServices().GetById(orderMaster.deskId);
                List<weldetoprinttaskdetail> weldetoprinttaskdetails = new List<weldetoprinttaskdetail>();
                var foodIds = refundDetails.Select(p => p.foodId).ToList();
                List<weldetofoodprintscheme> weldetofoodprintschemes = new weldetofoodprintschemeServices().AsQueryable().Where(p => foodIds.Contains(p.foodId)).ToList();
                var schemeIdslist = weldetofoodprintschemes.Select(p => p.printSchemeId).ToList();
                var schemeIds = new HashSet<int>(schemeIdslist);
                var schemelist = new weldetoprintschemedetailServices().AsQueryable().Where(p => schemeIds.Contains(p.printSchemeId) && p.selectedFlag == true && p.billtypeId == 5).ToList();
                long bathcId = 0;
                foreach (var schemeInfo in schemelist)
                {
                    bathcId = YitIdHelper.NextId();
                    foreach (var item in refundDetails)
                    {
                        // itemStatus and deskName are set on the caller's line objects before they
                        // are copied.
                        item.itemStatus = 1;
                        item.deskName = deskInfo?.name;
                        string tempObj = Newtonsoft.Json.JsonConvert.SerializeObject(item);
                        // The task starts as a JSON copy of the ordering line, and id is reset to
                        // 0 so it inserts as a new row.
                        weldetoprinttaskdetail weldetoprinttask = JsonConvert.DeserializeObject<weldetoprinttaskdetail>(tempObj);
                        weldetoprinttask.id = 0;
                        weldetoprinttask.detailId = item.id;
                        weldetoprinttask.batchId = bathcId;
                        weldetoprinttask.billtypeId = 5;
                        weldetoprinttask.printStatus = 0;//默认未打印                        
                        weldetoprinttask.orderNo = orderMaster.orderNo;
                        weldetoprinttask.orderNumber = orderMaster.number;
                        weldetoprinttask.foodPackName = item.foodPackName;
                        weldetoprinttask.person = orderMaster.person;
                        weldetoprinttask.detailRemark = item.remark;
                        weldetoprinttask.remark = orderMaster.remark;
                        weldetoprinttask.createTime = DateTime.Now;
                        if (deskInfo != null)
                            weldetoprinttask.deskName = CommFunc.FormatDeskSpellNumber(deskInfo.name, orderMaster.number);
                        var foodprints = weldetofoodprintschemes.Find(p => p.printSchemeId == schemeInfo.printSchemeId && p.foodId == item.foodId);
                        if (foodprints != null)
                        {
                            // The scheme's template is taken from the first selected bill-type-5
                            // entry for that scheme id.
                            var printSchemeParams = schemelist.Find(p => p.printSchemeId == foodprints.printSchemeId);
                            if (printSchemeParams != null)
                            {
                                weldetoprinttask.printSchemeId = printSchemeParams.printSchemeId;
                                weldetoprinttask.templateId = printSchemeParams.templateId;
                                weldetoprinttaskdetails.Add(weldetoprinttask);
                            }

                        }
                    }
                }
                var result = new weldetoprinttaskdetailServices().InsertOrUpdate(weldetoprinttaskdetails);
            }
            catch (Exception)
            {
            }
        }

        //生成退菜打印记录
        public void SetRtFoodPrintTask(List<weldetofoodorderdetail> refundDetails)
        {
            // Refund slips (bill type 5) for order-detail rows. The order master is looked up from
            // the first row's orderId. The desk text comes from the master's source-type
            // description plus its number. Errors are caught and dropped.
            try
            {               
                var orderMaster = new weldetofoodordermasterServices().AsQueryable().Where(p => p.orderId == refundDetails[0].orderId).First();
                if (orderMaster == null) return;
                List<weldetoprinttaskdetail> weldetoprinttaskdetails = new List<weldetoprinttaskdetail>();            
                var foodIds = refundDetails.Select(p => p.foodId).ToList();
                List<weldetofoodprintscheme> weldetofoodprintschemes = new weldetofoodprintschemeServices().AsQueryable().Where(p => foodIds.Contains(p.foodId)).ToList();
                var schemeIdslist = weldetofoodprintschemes.Select(p => p.printSchemeId).ToList();
                var schemeIds = new HashSet<int>(schemeIdslist);
                var schemelist = new weldetoprintschemedetailServices().AsQueryable().Where(p => schemeIds.Contains(p.printSchemeId) && p.selectedFlag == true && p.billtypeId == 5).ToList();
                long bathcId = 0;
                foreach (var schemeInfo in schemelist)
                {
                    bathcId = YitIdHelper.NextId();                    
                    foreach (var item in refundDetails)
                    {                        
                        string tempObj = Newtonsoft.Json.JsonConvert.SerializeObject(item);
                        weldetoprinttaskdetail weldetoprinttask = JsonConvert.DeserializeObject<weldetoprinttaskdetail>(tempObj);
                        weldetoprinttask.id = 0;
                        weldetoprinttask.detailId = item.id;
                        weldetoprinttask.batchId = bathcId;
                        weldetoprinttask.billtypeId = 5;
                        weldetoprinttask.printStatus = 0;//默认未打印                        
                        weldetoprinttask.orderNo = orderMaster.orderNo;
                        weldetoprinttask.orderNumber = orderMaster.number;
                        weldetoprinttask.foodPackName = item.foodPackName;
                        weldetoprinttask.person = orderMaster.person;
                        weldetoprinttask.detailRemark = item.remark;                       
                        weldetoprinttask.createTime = DateTime.Now;
                        // The enum description stands in for a desk name when formatting.
                        var sourceType= EnumHelper.GetDescByValue<GlobalEnumVars.FoodOrderSourceType>(orderMaster.sourceType);
                        weldetoprinttask.deskName = CommFunc.FormatDeskSpellNumber(sourceType, orderMaster.number);
                        var foodprints = weldetofoodprintschemes.Find(p => p.printSchemeId == schemeInfo.printSchemeId && p.foodId == item.foodId);
                        if (foodprints != null)
                        {
                            var printSchemeParams = schemelist.Find(p => p.printSchemeId == foodprints.printSchemeId);
                            if (printSchemeParams != null)
                            {
                                weldetoprinttask.printSchemeId = printSchemeParams.printSchemeId;
                                weldetoprinttask.templateId = printSchemeParams.templateId;
                                weldetoprinttaskdetails.Add(weldetoprinttask);
                            }

                        }
                    }
                }
                var result = new weldetoprinttaskdetailServices().InsertOrUpdate(weldetoprinttaskdetails);
            }
            catch (Exception)
            {
            }
        }

        //生成转台打印记录
        public void SetDeskTransferPrint(weldetofoodorderingmaster orderMaster, long soureDeskId)
        {
            // Creates one transfer slip (bill type 9) per selected scheme entry. Each slip is
            // built from the order's first line, with its own batch id. taskTitle carries the
            // source desk's name, and deskName carries the target desk. Errors are caught and
            // dropped.
            try
            {
                var orderingInfo = base.AsQueryable().Where(p => p.orderId == orderMaster.orderId).First();
                if (orderingInfo == null) return;
                var deskInfo = new weldetofooddeskServices().GetById(soureDeskId);
                var targetDesk= new weldetofooddeskServices().GetById(orderMaster.deskId);
                // 设置转台的状态为已点菜，不能被覆盖
                orderingInfo.itemStatus = 1;                
                // 获取打印配置
                var printSchemelist = new weldetoprintschemedetailServices().AsQueryable().Where(p => p.selectedFlag == true && p.billtypeId == 9).ToList();               
                // Without a bill type 9 scheme entry, no slip is written.
                if(printSchemelist.Count> 0)
                {                  
                    foreach (var item in printSchemelist)
                    {
                        var weldetoprinttask = new weldetoprinttaskdetail();
                        weldetoprinttask.detailId = orderingInfo.id;
                        weldetoprinttask.billtypeId = 9;
                        weldetoprinttask.batchId = YitIdHelper.NextId();
                        weldetoprinttask.orderNo = orderMaster.orderNo;
                        weldetoprinttask.orderNumber = orderMaster.number;
                        weldetoprinttask.quantity = orderingInfo.quantity;
                        weldetoprinttask.price = orderingInfo.price;
                        weldetoprinttask.discount = orderingInfo.discount;
                        weldetoprinttask.realPrice = orderingInfo.realPrice;
                        weldetoprinttask.amount = orderingInfo.amount;
                        weldetoprinttask.realAmount = orderingInfo.realAmount;
                        weldetoprinttask.taskAmount = orderingInfo.taskAmount;
                        weldetoprinttask.feedAmount = orderingInfo.feedAmount;
                        weldetoprinttask.allAmount = orderingInfo.allAmount;
                        weldetoprinttask.foodId = orderingInfo.foodId;
                        weldetoprinttask.foodSpecId = orderingInfo.foodSpecId;
                        weldetoprinttask.number = orderingInfo.number;
                        weldetoprinttask.name = orderingInfo.name;
                        weldetoprinttask.specName = orderingInfo.specName;
                        weldetoprinttask.taskTitle = orderingInfo.taskTitle;
                        weldetoprinttask.feedTitle = orderingInfo.feedTitle;
                        weldetoprinttask.parcel = orderingInfo.parcel;
                        weldetoprinttask.foodPackId = orderingInfo.foodPackId;
                        weldetoprinttask.foodPackName = orderingInfo.foodPackName;
                        weldetoprinttask.foodTypeId = orderingInfo.foodTypeId;
                        weldetoprinttask.person = orderMaster.person;
                        weldetoprinttask.detailRemark = orderingInfo.remark;
                        weldetoprinttask.remark = orderMaster.remark;
                        weldetoprinttask.createTime = DateTime.Now;
                        weldetoprinttask.printSchemeId = item.printSchemeId;
                        if (targetDesk != null)
                            weldetoprinttask.deskName = CommFunc.FormatDeskSpellNumber(targetDesk.name, orderMaster.number);
                        if (deskInfo != null)
                            weldetoprinttask.taskTitle = deskInfo.name;
                        var result = new weldetoprinttaskdetailServices().InsertOrUpdate(weldetoprinttask);
                    }
                }
            }
            catch
            {
            }
        }

        //生成菜品打印记录
        public void SetOrderingToPrint(long bathcId,long orderId, int billtypeId)
        {
            // Creates one print task per line that has this batchId, using the caller's bill type.
            // Each task gets a fresh batch id and no scheme or template id. Errors are caught and
            // dropped.
            try
            {
                var orderingDetails= base.AsQueryable().Where(p => p.batchId == bathcId).ToList();
                // No lines or no master means nothing is written.
                if (orderingDetails == null||orderingDetails.Count==0) return;
                var orderMaster = new weldetofoodorderingmasterServices().QueryById(orderId);                
                if (orderMaster == null) return;
                var deskInfo = new weldetofooddeskServices().GetById(orderMaster.deskId);
                List<weldetoprinttaskdetail> weldetoprinttaskdetails = new List<weldetoprinttaskdetail>();
                foreach (var item in orderingDetails)
                {
                    var weldetoprinttask = new weldetoprinttaskdetail();
                    weldetoprinttask.detailId = item.id;
                    weldetoprinttask.billtypeId = billtypeId;
                    weldetoprinttask.batchId = YitIdHelper.NextId();
                    weldetoprinttask.orderNo = orderMaster.orderNo;
                    weldetoprinttask.orderNumber = orderMaster.number;
                    weldetoprinttask.quantity = item.quantity;
                    weldetoprinttask.price = item.price;
                    weldetoprinttask.discount = item.discount;
                    weldetoprinttask.realPrice = item.realPrice;
                    weldetoprinttask.amount = item.amount;
                    weldetoprinttask.realAmount = item.realAmount;
                    weldetoprinttask.taskAmount = item.taskAmount;
                    weldetoprinttask.feedAmount = item.feedAmount;
                    weldetoprinttask.allAmount = item.allAmount;
                    weldetoprinttask.foodId = item.foodId;
                    weldetoprinttask.foodSpecId = item.foodSpecId;
                    weldetoprinttask.number = item.number;
                    weldetoprinttask.name = item.name;
                    weldetoprinttask.specName = item.specName;
                    weldetoprinttask.taskTitle = item.taskTitle;
                    weldetoprinttask.feedTitle = item.feedTitle;
                    weldetoprinttask.parcel = item.parcel;
                    weldetoprinttask.foodPackId = item.foodPackId;
                    weldetoprinttask.foodPackName = item.foodPackName;
                    weldetoprinttask.foodTypeId = item.foodTypeId;
                    weldetoprinttask.person = orderMaster.person;
                    weldetoprinttask.detailRemark = item.remark;
                    weldetoprinttask.remark = orderMaster.remark;
                    weldetoprinttask.createTime = DateTime.Now;
                    if (deskInfo != null)
                        weldetoprinttask.deskName = CommFunc.FormatDeskSpellNumber(deskInfo.name, orderMaster.number);
                    weldetoprinttaskdetails.Add(weldetoprinttask);
                }
                var result=new weldetoprinttaskdetailServices().InsertOrUpdate(weldetoprinttaskdetails);
            }
            catch
            {
            }
        }
    }
}
