/*
 * Manages the dish lines of an open order: it inserts them with per-order row numbers, reprices
 * them for discounts, member prices, add-ons and tasks, splits them for refunds and free dishes,
 * and turns them into kitchen print task rows. Every operation works against the database tables
 * through repositories, keyed by a line's id and its orderId, with sourceId tying split or package
 * child lines to their parent line. Pricing changes keep the rule allAmount = realAmount +
 * feedAmount + taskAmount. SetOrderingCheck confirms pending lines (itemStatus 0 to 1), lowers
 * sold-out stock and saves print tasks before the updated lines are written back. SetFoodRefund
 * reverses the stock change and queues refund print tasks through SetFoodPrintTask.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using SqlSugar.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Yitter.IdGenerator;

/// <summary> 
///weldetofoodordering数据访问层
///</summary>
namespace FendaRo.Services
{
    /// <summary>
    /// Repository for weldetofoodordering rows; members reach other tables either through
    /// Change&lt;T&gt;() or by creating the matching service class on each call.
    /// </summary>
    public class weldetofoodorderingServices : Repository<weldetofoodordering>, IweldetofoodorderingServices
    {
        #region 点菜 
        /// <summary>
        /// 插入
        /// </summary>
        public bool InsertAsync(weldetofoodordering entity)
        {
            // Inserts the entity as given; unlike InsertReturnBigIdentity and InsertRange, it
            // assigns no rowId, so the caller must set one.
            return Change<weldetofoodordering>().Insert(entity);
        }

        /// <summary>
        /// 插入并返回自增ID
        /// </summary>
        public override long InsertReturnBigIdentity(weldetofoodordering entity)
        {

            // Numbers the new line after the highest rowId already in its order, e.g. an order
            // holding rows 1, 2 and 3 gives the new line rowId 4.
            entity.rowId = AsQueryable().Where(p => p.orderId == entity.orderId).Max(p => p.rowId) + 1;
            return Change<weldetofoodordering>().InsertReturnBigIdentity(entity);
        }

        /// <summary>
        /// 插入列表
        /// </summary>
        public override bool InsertRange(List<weldetofoodordering> entity)
        {
            // A null or empty list returns false without touching the database.
            if (entity == null || entity.Count == 0) return false;
            // Every item is numbered within the order of the first item, so the list is expected
            // to hold lines of a single order.
            var first = entity.First();
            // Continues numbering from the order's current maximum: with a maximum of 5 and three
            // items, the items get 6, 7 and 8.
            int rowId = AsQueryable().Where(p => p.orderId == first.orderId).Max(p => p.rowId);
            foreach (var item in entity)
            {
                rowId++;
                item.rowId = rowId;
            }
            // The rows are inserted only after all of them have their rowId.
            return base.InsertRange(entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        public bool UpdateAsync(weldetofoodordering entity)
        {
            // Writes only the listed columns by id; allAmount, remark, orderId and sourceId are
            // not in the set, so they keep their stored values.
            return Change<weldetofoodordering>().Update(a => new weldetofoodordering
            {
                rowId = entity.rowId,
                foodId = entity.foodId,
                foodSpecId = entity.foodSpecId,
                number = entity.number,
                name = entity.name,
                specName = entity.specName,
                quantity = entity.quantity,
                price = entity.price,
                realPrice = entity.realPrice,
                discount = entity.discount,
                amount = entity.amount,
                realAmount = entity.realAmount,
                taskAmount = entity.taskAmount,
                feedAmount = entity.feedAmount,
                sourcePrice = entity.sourcePrice,
                itemType = entity.itemType,
                itemCount = entity.itemCount,
                dataType = entity.dataType,
                taskTitle = entity.taskTitle,
                feedTitle = entity.feedTitle,
                parcel = entity.parcel,
                itemStatus = entity.itemStatus,
                foodTypeId = entity.foodTypeId,
            }, a => a.id == entity.id);
        }


        /// <summary>
        /// Applies a discount according to dicountInfo.Type: 0 is a percentage on every
        /// discountable line of the order, 1 is a percentage on one line, 2 is a money amount taken
        /// off one line, and 3 sets a new unit price on one line. A percentage is given as a whole
        /// number, and minDiscount is the lowest percentage a line may reach.
        /// </summary>
        public bool UpdateDiscount(weldetofoodordering entity, DicountInfo dicountInfo)
        {
            // The flag stays false for an unknown Type or when the chosen line is not
            // discountable.
            var result = false;
            List<weldetofoodorderingtag> _tag = new List<weldetofoodorderingtag>();
            decimal percent = 0, disprice = 0;
            // Reloads the line from the database, so cases 1 to 3 work from the stored prices
            // rather than from the values the caller holds.
            var orderingSelectd = QueryById(entity.id);
            // Prebuilt tagType 1 tag for the single-line cases; it is only saved when Desc is
            // non-empty.
            weldetofoodorderingtag tag = new weldetofoodorderingtag();
            tag.detailId = entity.id;
            tag.orderId = entity.orderId;
            tag.tagType = 1;
            tag.tagContent = dicountInfo.Desc;
            switch (dicountInfo.Type)
            {
                case 0:
                    // Turns the whole-number percentage into a factor, e.g. a Value of 85 gives
                    // 0.85.
                    percent = (decimal)((float)dicountInfo.Value / 100);
                    var lstByOrders = QueryByOrderId(entity.orderId);
                    // An order with no lines returns false and writes no tags.
                    if (lstByOrders == null || lstByOrders.Count == 0)
                    {
                        return false;
                    }

                    foreach (var item in lstByOrders)
                    {
                        // Only dataType 1 or 2 lines are discounted; lines marked 0 by
                        // SetFoodPresent or -1 by SetFoodRefund are left as they are.
                        if ((item.dataType == 1 || item.dataType == 2))
                        {
                            var disc = percent;
                            // Raises the factor to the line's floor: with minDiscount 90 and a
                            // requested 0.8, the line gets 0.9.
                            if (percent < (item.minDiscount / 100))
                            {
                                disc = (item.minDiscount / 100);
                            }
                            item.realPrice = item.price * disc;
                            // realAmount is rebuilt from the undiscounted amount, e.g. an amount
                            // of 100 with factor 0.9 gives 90.
                            item.realAmount = item.amount * disc;
                            item.discount = disc;
                            // Keeps the line total rule: discounted dish amount plus add-on and
                            // task amounts.
                            item.allAmount = item.realAmount + item.feedAmount + item.taskAmount;
                            // One tag per discounted line, and only when the discount has a
                            // description.
                            if (!string.IsNullOrEmpty(dicountInfo.Desc))
                            {
                                weldetofoodorderingtag _taginfo = new weldetofoodorderingtag();
                                _taginfo.detailId = item.id;
                                _taginfo.orderId = item.orderId;
                                _taginfo.tagType = 1;
                                _taginfo.tagContent = dicountInfo.Desc;
                                _tag.Add(_taginfo);
                            }
                        }
                    }
                    // Writes every line of the order back, including the skipped ones with their
                    // values unchanged.
                    result = Change<weldetofoodordering>().UpdateRange(lstByOrders);
                    break;
                case 1:
                    if (orderingSelectd.dataType == 1 || orderingSelectd.dataType == 2)
                    {
                        // Same whole-number percentage as the order-wide case, floored by this
                        // line's minDiscount.
                        percent = (decimal)((float)dicountInfo.Value / 100);
                        if (percent < (orderingSelectd.minDiscount / 100))
                        {
                            percent = (orderingSelectd.minDiscount / 100);
                        }
                        // Reprices from the list price, so repeating the same discount gives the
                        // same result: price 30 at 0.8 gives realPrice 24, and quantity 2 gives
                        // realAmount 48.
                        orderingSelectd.realPrice = orderingSelectd.price * percent;
                        orderingSelectd.realAmount = orderingSelectd.realPrice * orderingSelectd.quantity;
                        orderingSelectd.discount = percent;
                        orderingSelectd.allAmount = orderingSelectd.realAmount + orderingSelectd.feedAmount + orderingSelectd.taskAmount;
                        // Only the four pricing columns are written; list price and amount stay
                        // untouched.
                        result = Change<weldetofoodordering>().Update(a => new weldetofoodordering
                        {
                            realPrice = orderingSelectd.realPrice,
                            discount = orderingSelectd.discount,
                            realAmount = orderingSelectd.realAmount,
                            allAmount = orderingSelectd.allAmount,
                        }, a => a.id == entity.id);
                        _tag.Add(tag);
                    }
                    break;
                case 2:
                    if (orderingSelectd.dataType == 1 || orderingSelectd.dataType == 2)
                    {
                        // A zero quantity returns false before the per-unit division below.
                        if (orderingSelectd.quantity == 0)
                        {
                            return result;
                        }
                        // Here Value is a money amount, not a percentage.
                        disprice = (decimal)(float)dicountInfo.Value;
                        // The amount is taken off the full line total including add-ons: amount
                        // 60, feedAmount 5, taskAmount 0 and Value 10 give allAmount 55,
                        // realAmount 50, and with quantity 2 a realPrice of 25.
                        var amount = orderingSelectd.amount + orderingSelectd.feedAmount + orderingSelectd.taskAmount - disprice;
                        orderingSelectd.allAmount = amount;
                        orderingSelectd.realAmount = amount - orderingSelectd.feedAmount - orderingSelectd.taskAmount;
                        orderingSelectd.realPrice = orderingSelectd.realAmount / orderingSelectd.quantity;
                        // Skips the ratio for a zero list price, so discount keeps its previous
                        // value; with price 30 and realPrice 25 it becomes about 0.833.
                        if (orderingSelectd.price != 0)
                        {
                            orderingSelectd.discount = orderingSelectd.realPrice / orderingSelectd.price;
                        }

                        result = Change<weldetofoodordering>().Update(a => new weldetofoodordering
                        {
                            realPrice = orderingSelectd.realPrice,
                            discount = orderingSelectd.discount,
                            realAmount = orderingSelectd.realAmount,
                            allAmount = orderingSelectd.allAmount,
                        }, a => a.id == entity.id);
                        _tag.Add(tag);
                    }
                    break;
                case 3:
                    if (orderingSelectd.dataType == 1 || orderingSelectd.dataType == 2)
                    {
                        // Value becomes the new unit price; list price, sourcePrice and realPrice
                        // all take it, and discount resets to 1, e.g. quantity 3 at 12 gives
                        // amount and realAmount 36.
                        disprice = (decimal)(float)dicountInfo.Value;
                        orderingSelectd.price = disprice;
                        orderingSelectd.amount = orderingSelectd.quantity * disprice;
                        orderingSelectd.realPrice = disprice;
                        orderingSelectd.realAmount = orderingSelectd.quantity * disprice;
                        orderingSelectd.sourcePrice = orderingSelectd.realPrice;
                        orderingSelectd.discount = 1;
                        orderingSelectd.allAmount = orderingSelectd.realAmount + orderingSelectd.feedAmount + orderingSelectd.taskAmount;
                        result = Change<weldetofoodordering>().Update(a => new weldetofoodordering
                        {
                            price = orderingSelectd.price,
                            amount = orderingSelectd.amount,
                            realPrice = orderingSelectd.realPrice,
                            discount = orderingSelectd.discount,
                            sourcePrice = orderingSelectd.sourcePrice,
                            realAmount = orderingSelectd.realAmount,
                            allAmount = orderingSelectd.allAmount,
                        }, a => a.id == entity.id);
                        _tag.Add(tag);
                    }
                    break;
            }
            // Tags are inserted only when a description exists; for an unmatched Type or a
            // non-discountable line the list is empty.
            if (!string.IsNullOrEmpty(dicountInfo.Desc))
            {
                new weldetofoodorderingtagServices().InsertRange(_tag);
            }
            return result;
        }

        /// <summary>
        /// 更新列表
        /// </summary>
        public bool UpdateAsync(List<weldetofoodordering> entity)
        {
            // An empty list returns true; otherwise the returned flag is that of the last line
            // updated.
            bool result = true;
            foreach (var item in entity)
            {
                // Same column set as the single-entity overload except dataType, which this
                // overload does not write.
                result = Change<weldetofoodordering>().Update(a => new weldetofoodordering
                {
                    rowId = item.rowId,
                    foodId = item.foodId,
                    foodSpecId = item.foodSpecId,
                    number = item.number,
                    name = item.name,
                    specName = item.specName,
                    quantity = item.quantity,
                    price = item.price,
                    realPrice = item.realPrice,
                    discount = item.discount,
                    amount = item.amount,
                    realAmount = item.realAmount,
                    taskAmount = item.taskAmount,
                    feedAmount = item.feedAmount,
                    sourcePrice = item.sourcePrice,
                    itemType = item.itemType,
                    itemCount = item.itemCount,
                    taskTitle = item.taskTitle,
                    feedTitle = item.feedTitle,
                    parcel = item.parcel,
                    itemStatus = item.itemStatus,
                    foodTypeId = item.foodTypeId,
                }, a => a.id == item.id);
            }
            return result;
        }



        /// <summary>
        /// 柜台-菜品加料
        /// </summary>
        public bool SaveOrderingFeed(weldetofoodordering entity, List<weldetofoodfeed> foodFeeds)
        {
            var ids = foodFeeds.Select(x => x.orderingFeedId).ToList();
            weldetofoodorderingfeedServices serv = new weldetofoodorderingfeedServices();
            // Deletes every stored add-on row of this line first, so the given list replaces the
            // line's add-ons rather than adding to them.
            System.Linq.Expressions.Expression<Func<weldetofoodorderingfeed, bool>> delWhere = (p) => p.detailId == entity.id;
            var resDel = serv.Delete(delWhere);
            // Totals are rebuilt only from the selected entries below; with none selected the line
            // ends with feedAmount 0 and an empty title.
            entity.feedAmount = 0;
            entity.feedTitle = "";
            List<weldetofoodorderingfeed> feeds = new List<weldetofoodorderingfeed>();
            foreach (var item in foodFeeds)
            {
                // Unselected entries are skipped, which is how an add-on is removed from the line.
                if (item.selectedFlag == true)
                {
                    weldetofoodorderingfeed feed = new weldetofoodorderingfeed();
                    feed.detailId = entity.id;
                    feed.orderId = entity.orderId;
                    feed.stockId = 0;
                    feed.feedId = item.id;
                    feed.quantity = item.quantity;
                    feed.feedPrice = item.price;
                    feeds.Add(feed);

                    // Adds quantity times unit price, e.g. 2 portions at 3 add 6.
                    entity.feedAmount += item.quantity * item.price;
                    // Builds a comma-separated title: "A", then "A,B".
                    if (!string.IsNullOrEmpty(entity.feedTitle))
                    {
                        entity.feedTitle += ",";
                    }
                    entity.feedTitle += item.name;
                }
            }
            // New add-on rows are saved only when at least one entry was selected; the delete
            // above has already run either way.
            if (feeds.Count > 0)
            {
                resDel = new weldetofoodorderingfeedServices().InsertOrUpdate(feeds);
            }
            // Rebuilds the line total from its discounted amount, the new add-on amount and the
            // existing task amount.
            entity.allAmount = entity.realAmount + entity.feedAmount + entity.taskAmount;
            // Writes only the three add-on columns, and the method returns this update's result.
            var result = Change<weldetofoodordering>().Update(a => new weldetofoodordering
            {
                feedAmount = entity.feedAmount,
                feedTitle = entity.feedTitle,
                allAmount = entity.allAmount,
            }, a => a.id == entity.id);
            return result;
        }

        /// <summary>
        /// Saves a line and, when it is a package parent (itemType 2, 4 or 6 with a sourceId),
        /// rescales the child lines of that package to the new parent quantity.
        /// </summary>
        public bool SaveOrderingSelected(weldetofoodordering entity)
        {
            // Writes the whole line through the base Update; for non-package lines this is the
            // returned result.
            var result = Update(entity);
            if ((entity.itemType == 2 || entity.itemType == 6 || entity.itemType == 4) && entity.sourceId > 0)
            {

                // Set-based update evaluated per child row from its own columns: a child with
                // foodPackQuantity 2 under a parent quantity of 3 gets quantity 6, amount 6 ×
                // price, realAmount 6 × realPrice, and allAmount 6 × realPrice plus 2 × taskAmount
                // plus 2 × feedAmount. Only children with itemType 5 or 7 that share the parent's
                // sourceId are changed.
                return Change<weldetofoodordering>().Update(a => new weldetofoodordering
                {
                    quantity = a.foodPackQuantity * entity.quantity,
                    amount = a.foodPackQuantity * entity.quantity * a.price,
                    realAmount = a.foodPackQuantity * entity.quantity * a.realPrice,
                    allAmount = a.foodPackQuantity * entity.quantity * a.realPrice + a.foodPackQuantity * a.taskAmount + a.foodPackQuantity * a.feedAmount,
                }, a => a.sourceId == entity.sourceId && (a.itemType == 5 || a.itemType == 7));
            }
            else
            {
                return result;
            }
        }
        /// <summary>
        /// Deletes one line by id; for a package parent it also deletes every line in the same
        /// order that shares its sourceId.
        /// </summary>
        public bool DeleteBySelected(weldetofoodordering entity)
        {
            var result = DeleteById(entity.id);
            // The orderId condition keeps the sourceId match inside this order; the returned flag
            // is only that of the first delete.
            if ((entity.itemType == 2 || entity.itemType == 4 || entity.itemType == 6) && entity.sourceId > 0)
            {
                // 删除
                System.Linq.Expressions.Expression<Func<weldetofoodordering, bool>> where = (a) => a.sourceId == entity.sourceId && a.orderId == entity.orderId;
                var resDel = Change<weldetofoodordering>().Delete(where);
            }
            return result;

        }

        /// <summary>
        /// 柜台-(临时)菜品加料
        /// </summary>
        public bool SaveOrderingTask(weldetofoodordering entity, List<weldetofoodtask> foodTasks, int type)
        {
            var ids = foodTasks.Select(x => x.orderingTastId).ToList();
            bool result = false; ;
            // 清空加项
            entity.taskAmount = 0;
            entity.taskTitle = "";
            var resDel = false;
            List<weldetofoodorderingtask> _task = new List<weldetofoodorderingtask>();
            List<weldetofoodordering> updates = new List<weldetofoodordering>();
            // With type 0 the selected tasks are applied to every unconfirmed line (itemStatus 0)
            // of the order; any other value applies them to the given line only.
            if (type == 0)
            {
                updates = Change<weldetofoodordering>().AsQueryable().Where(p => p.orderId == entity.orderId && p.itemStatus == 0).ToList();
            }
            else
            {
                updates.Add(entity);
            }
            // No matching lines returns false before any task row is deleted.
            if (updates == null || updates.Count == 0) return false;
            foreach (var ordering in updates)
            {
                System.Linq.Expressions.Expression<Func<weldetofoodorderingtask, bool>> delWhere = (p) => p.detailId == ordering.id;
                // Clears the stored task rows of each line, so the new selection replaces them.
                resDel = new weldetofoodorderingtaskServices().Delete(delWhere);
                ordering.taskTitle = "";
                ordering.taskAmount = 0;
                // 加上新加项
                foreach (var item in foodTasks)
                {
                    if (item.selectedFlag == true)
                    {
                        weldetofoodorderingtask fpTask = new weldetofoodorderingtask();
                        fpTask.orderId = ordering.orderId;
                        fpTask.detailId = ordering.id;
                        fpTask.tastId = item.id;
                        fpTask.quantity = item.quantity;
                        fpTask.taskPrice = item.price;
                        // A value that does not convert to an integer becomes 0, which adds the
                        // task title but no amount.
                        fpTask.addPriceWay = SqlSugar.Extensions.UtilExtensions.ObjToInt(item.addPriceWay, 0);
                        _task.Add(fpTask);
                        if (!string.IsNullOrEmpty(ordering.taskTitle))
                        {
                            ordering.taskTitle += ",";
                        }
                        ordering.taskTitle += item.name;
                        // addPriceWay 1 adds the task price once per line, and 2 multiplies it by
                        // the quantity: price 2 with quantity 3 gives 2 or 6.
                        if (fpTask.addPriceWay == 1)
                        {
                            ordering.taskAmount += item.price;
                        }
                        else if (fpTask.addPriceWay == 2)
                        {
                            ordering.taskAmount += item.price * ordering.quantity;
                        }
                    }
                }
                // Recomputes the line total from the line's realAmount and its own add-on and task
                // amounts.
                ordering.allAmount = ordering.realAmount + ordering.feedAmount + ordering.taskAmount;
            }

            // New task rows are inserted only when something was selected; deletions have already
            // happened.
            if (_task.Count > 0)
            {
                resDel = new weldetofoodorderingtaskServices().InsertOrUpdate(_task);
            }
            // Writes all affected lines back, including their rebuilt titles and totals; this is
            // the method's result.
            result = UpdateRange(updates);

            return result;
        }

        /// <summary>
        /// 柜台-菜品备注
        /// </summary>
        public bool SaveOrderingRemark(weldetofoodordering entity)
        {
            // Only the remark column changes.
            var result = Change<weldetofoodordering>().Update(a => new weldetofoodordering
            {
                remark = entity.remark,
            }, a => a.id == entity.id);
            return result;
        }
        #endregion
        #region 基础
        /// <summary>
        /// 根据id删除对象数据
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetofoodordering>().DeleteById(id);
        }
        public bool DeleteByIdsAsync(int[] ids)
        {
            // An empty array returns true; otherwise the flag is that of the last delete.
            bool result = true;
            foreach (var id in ids)
            {
                result = Change<weldetofoodordering>().DeleteById(id);
            }
            return result;
        }

        /// <summary>
        /// 获取所有的list
        /// </summary>
        public List<weldetofoodordering> GetCaChe()
        {
            // Reads every line on each call through GetList; this class keeps no cached copy.
            return GetList();
        }

        /// <summary>
        /// Builds unsaved child lines (id 0, itemType 5) for a package food from its pack detail
        /// rows, joined to the pack, food and spec. Quantities come from the pack detail, prices
        /// are zero and setPrice carries the detail's price, while packGroupQuantity is the pack's
        /// quantityEnd limit.
        /// </summary>
        public List<weldetofoodordering> GetListByFoodPackId(weldetofoodordering orderingParent)
        {
            var pack = new weldetofoodpackdetailServices();
            var lstArray = pack.AsQueryable().LeftJoin<weldetofoodpack>((d, p) => d.packId == p.id)
                .LeftJoin<weldetofood>((d, p, f) => d.foodId == f.id)
                .LeftJoin<weldetofoodspec>((d, p, f, s) => d.foodSpecId == s.id)
                .Where((d, p, f, s) => p.foodId == orderingParent.foodId && d.isDelete == false && s.isDelete == false)
                .OrderBy((d) => d.packId).Select((d, p, f, s) =>
                new weldetofoodordering
                {
                    id = 0,
                    foodPackId = orderingParent.foodId,
                    foodPackName = orderingParent.name,
                    number = f.number,
                    name = f.name,
                    foodId = f.id,
                    rowId = 0,
                    quantity = d.quantity,
                    foodSpecId = d.foodSpecId,
                    itemType = 5,
                    itemCount = 0,
                    dataType = 1,
                    taskTitle = "",
                    feedTitle = "",
                    parcel = "",
                    itemStatus = 0,
                    taskAmount = 0,
                    feedAmount = 0,
                    packGroupId = p.id,
                    packGroupName = p.name,
                    foodPackQuantity = d.quantity,
                    remark = "",
                    specName = s.specName,
                    price = 0,
                    realPrice = 0,
                    discount = 1,
                    amount = 0,
                    realAmount = 0,
                    sourcePrice = 0,
                    allAmount = 0,
                    setPrice = d.setPrice,
                    isSelectSame = p.isSelectSame,
                    packGroupQuantity = p.quantityEnd,
                    packDetailQuantity = d.quantity,
                    foodTypeId = f.foodTypeId,
                    minDiscount = 0,
                }).ToList();
            // Numbers the children 1, 2, 3 in pack order and stamps the parent's orderId after the
            // query; these rowIds are local to the list, and InsertRange renumbers them within the
            // order.
            int i = 1;
            foreach (var f in lstArray)
            {
                f.orderId = orderingParent.orderId;
                f.rowId = i;
                i++;
            }
            return lstArray;
        }

        /// <summary>
        /// Builds unsaved child lines for a food whose choices come from groups: each group food
        /// becomes an itemType 5 line with quantity 0 and foodPackQuantity 1, priced at the spec's
        /// posPrice. The group's maxQuantity and minQuantity go into packGroupQuantity and
        /// packDetailQuantity.
        /// </summary>
        public List<weldetofoodordering> GetListByFoodGroupdetailId(weldetofoodordering orderingParent)
        {
            var services = new weldetofooddetailgroupServices();
            var lstArray = services.AsQueryable().LeftJoin<weldetofoodgroupdetail>((d,g)=>d.groupId == g.groupId).LeftJoin<weldetofood>((d,g,f)=>g.foodId == f.id)
                .LeftJoin<weldetofoodspec>((d,g,f,s)=> g.foodSpecId == s.id)
                .Where((d,g,f,s)=>d.foodId == orderingParent.foodId && d.isDelete == false)
                .OrderBy((d)=>d.groupId).Select((d,g,f,s)=> 
                new weldetofoodordering
                {
                    id = 0,
                    foodPackId = orderingParent.foodId,
                    foodPackName = orderingParent.name,
                    number = f.number,
                    name = f.name,
                    foodTypeId = f.foodTypeId,
                    foodId = f.id,
                    rowId = 0,
                    quantity = 0,
                    foodSpecId = g.foodSpecId,
                    itemType = 5,
                    itemCount = 0,
                    dataType = 1,
                    taskTitle = "",
                    feedTitle = "",
                    parcel = "",
                    itemStatus = 0,
                    taskAmount = 0,
                    feedAmount = 0,
                    packGroupId = g.groupId,
                    packGroupName = g.name,
                    foodPackQuantity = 1,
                    remark = "",
                    specName = s.specName,
                    price = s.posPrice,
                    realPrice = s.posPrice,
                    discount = 1,
                    amount = s.posPrice,
                    realAmount = s.posPrice,
                    sourcePrice = 0,
                    allAmount = s.posPrice,
                    setPrice = 0,
                    isSelectSame = d.isSelectSame,
                    packGroupQuantity = d.maxQuantity.Value,
                    packDetailQuantity = d.minQuantity.Value,
                    minDiscount = 0,
                }).ToList();
            // Same local 1-based numbering and orderId stamping as for pack children.
            int i = 1;
            foreach (var f in lstArray)
            {
                f.orderId = orderingParent.orderId;
                f.rowId = i;
                i++;
            }
            return lstArray;
        }

        /// <summary>
        /// Builds an unsaved line for one spec from the spec and its food, priced at the spec's
        /// posPrice with discount 1, e.g. posPrice 18 and quantity 2 give amount, realAmount and
        /// allAmount of 36. The line type comes from the food's type, and minDiscount and upSell
        /// come from the food.
        /// </summary>
        public weldetofoodordering CreateByFoodId(long foodSpecId, decimal quantity, int sBillerId)
        {
            var food = new weldetofoodspecServices();
            var lstArray = food.AsQueryable().InnerJoin<weldetofood>((s, f) => s.foodId == f.id).Where((s, f) => s.id == foodSpecId)
                .Select((s, f) =>
                new weldetofoodordering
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
                    billerId= sBillerId,
                    foodPackQuantity = 0,
                    unPrint = false,
                    upSell = f.upSell
                }).ToList().FirstOrDefault();
            // Null when no spec with that id is joined to a food, because the inner join drops it
            // and FirstOrDefault returns null.
            return lstArray;
        }


        /// <summary>
        /// 根据id查询一条数据。
        /// </summary>
        public weldetofoodordering QueryById(long id)
        {

            return Change<weldetofoodordering>().GetSingle(a => a.id == id);
        }

        /// <summary>
        /// 根据订单ID查询点菜数据
        /// </summary>
        public List<weldetofoodordering> QueryByOrderId(long id)
        {

            // Lines come back sorted by rowId, the display order inside the order.
            List<weldetofoodordering> weldetofoodorderingSelect = Change<weldetofoodordering>().GetList(a => a.orderId == id).OrderBy(p => p.rowId).ToList();
            return weldetofoodorderingSelect;
        }




        /// <summary>
        /// 根据订单id查询菜品列表
        /// </summary>
        public List<weldetofoodordering> GetListByOrderId(long id)
        {
            // Joins the user table so each line carries the biller's nickName; the left join keeps
            // lines without a biller. sourceId is returned as 0, and no order is applied.
            var lstArray = AsQueryable().LeftJoin<sysuser>((p, f) => p.billerId == f.id).Where((p, f) => p.orderId == id).Select((p, f) =>
            new weldetofoodordering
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
                foodPackQuantity = p.foodPackQuantity,
                remark = p.remark,
                sourceId = 0,
                foodTypeId = p.foodTypeId,
                createTime = p.createTime,
                specName = p.specName,
                price = p.price,
                realPrice = p.realPrice,
                discount = p.discount,
                amount = p.amount,
                realAmount = p.realAmount,
                sourcePrice = p.sourcePrice,
                allAmount = p.allAmount,
                minDiscount = p.minDiscount,
                billerId = p.billerId,
                billerName = f.nickName
            }).ToList();
            return lstArray;
        }
        #endregion

        #region 会员价
        /// <summary>
        /// 设置会员价格
        /// </summary>
        /// <param name="orderInfo"></param>
        /// <param name="member"></param>
        public void SetMemberPrice(weldetofoodordering orderInfo, weldetouser member, weldetofoodspec foodspec)
        {
            // Leaves presented (0), refunded (-1) and package child (itemType 5) lines unpriced by
            // membership.
            if ((orderInfo.dataType == 0 || orderInfo.dataType == -1) || orderInfo.itemType == 5)
                return;
            // Starts from the current values, so an unknown discountType changes nothing but the
            // recomputed totals.
            decimal discount = orderInfo.discount;
            decimal realPrice = orderInfo.realPrice;
            switch (member.discountType)
            {
                case 0:
                    // Uses the larger of the food's floor and the member's percentage: price 50,
                    // minDiscount 80 and discountValue 70 give realPrice 40.
                    discount = orderInfo.minDiscount > member.discountValue ? orderInfo.minDiscount : member.discountValue;
                    realPrice = (orderInfo.price * discount) / 100;
                    discount = discount / 100;
                    break;
                case 1:
                    discount = orderInfo.minDiscount > member.discountValue ? orderInfo.minDiscount : member.discountValue;
                    // Takes the VIP price, or posPrice when it is 0, times the member percentage:
                    // vipPrice 40 at 90 gives 36, and with a list price of 50 the stored discount
                    // becomes 0.72.
                    realPrice = ((foodspec.vipPrice == 0 ? foodspec.posPrice : foodspec.vipPrice) * member.discountValue) / 100;
                    if (orderInfo.price != 0)
                        discount = realPrice / orderInfo.price;
                    break;
                case 2:
                    discount = orderInfo.minDiscount > member.discountValue ? orderInfo.minDiscount : member.discountValue;
                    // Floored percentage applied to the spec's posPrice, then expressed as a ratio
                    // of the line's list price.
                    realPrice = (foodspec.posPrice * discount) / 100;
                    if (orderInfo.price != 0)
                        discount = realPrice / orderInfo.price;
                    break;
                case 3:
                    discount = orderInfo.minDiscount > member.discountValue ? orderInfo.minDiscount : member.discountValue;
                    decimal custPrice = 0;
                    // Looks up a price for the member's grade and this spec; a missing row or a
                    // price of 0 falls back to posPrice.
                    var gradePrice = Change<weldetofoodgradeprice>().GetFirst(p => p.gradeId == member.grade && p.specId == orderInfo.foodSpecId);
                    if (gradePrice != null)
                        custPrice = gradePrice.price;
                    realPrice = ((custPrice == 0 ? foodspec.posPrice : custPrice) * discount) / 100;
                    if (orderInfo.price != 0)
                        discount = realPrice / orderInfo.price;
                    break;
            }
            // The member price is applied only when it is lower than the current real price, so
            // membership never raises a line, e.g. a line already at 30 keeps 30 when the member
            // price is 32.
            if (realPrice < orderInfo.realPrice)
            {
                orderInfo.realPrice = realPrice;
                orderInfo.discount = discount;
            }
            // Totals are recomputed even when the price did not change.
            orderInfo.realAmount = orderInfo.realPrice * orderInfo.quantity;
            orderInfo.allAmount = orderInfo.realAmount + orderInfo.feedAmount + orderInfo.taskAmount;
        }



        /// <summary>
        /// Links the member to the order master (userId 0 when member is null) and then reprices
        /// every line: with a member through SetMemberPrice, without one back to the list price.
        /// </summary>
        public bool SetMemberData(long orderId, weldetouser member)
        {
            bool result = false;
            long mMemberId = 0;
            // A non-positive orderId skips the master update, but the lines are still loaded by
            // that id.
            if (orderId > 0)
            {
                if (member != null) mMemberId = member.id;
                result = new weldetofoodorderingmasterServices().Update(a => new weldetofoodorderingmaster
                {
                    userId = mMemberId
                }, a => a.orderId == orderId);
            }
            var lstArrayUpdate = QueryByOrderId(orderId);
            if (lstArrayUpdate == null || lstArrayUpdate.Count == 0) return false;
            // Collects the spec ids of the lines; all specs are then loaded and filtered in
            // memory.
            List<long> foodIds = lstArrayUpdate.Select(p => p.foodSpecId).ToList();
            List<weldetofoodspec> food_specs = new weldetofoodspecServices().GetList().Where(p => foodIds.Contains(p.id)).ToList();
            foreach (var orderInfo in lstArrayUpdate)
            {
                // Presented, refunded and itemType 7 lines keep their prices in both branches.
                if ((orderInfo.dataType == 0 || orderInfo.dataType == -1) || orderInfo.itemType == 7)
                    continue;
                if (member == null)
                {
                    // Without a member a line returns to its list price with discount 1, dropping
                    // any earlier discount.
                    orderInfo.realPrice = orderInfo.price;
                    orderInfo.discount = 1;
                    orderInfo.realAmount = orderInfo.realPrice * orderInfo.quantity;
                    orderInfo.allAmount = orderInfo.realAmount + orderInfo.feedAmount + orderInfo.taskAmount;
                }
                else
                {
                    mMemberId = member.id;
                    weldetofoodspec foodspec = food_specs.Find(p => p.id == orderInfo.foodSpecId);
                    SetMemberPrice(orderInfo, member, foodspec);
                }
            }
            // Writes every line of the order back, skipped ones unchanged.
            result = Change<weldetofoodordering>().UpdateRange(lstArrayUpdate);
            return result;
        }
        #endregion

        /// <summary>
        /// 构建一条厨打任务打印数据
        /// </summary>
        /// <param name="orderMaster"></param>
        /// <param name="printScheme"></param>
        /// <param name="item"></param>
        /// <param name="batchId"></param>
        /// <param name="billerInfo"></param>
        /// <param name="deskInfo"></param>
        /// <param name="billtypeId"></param>
        /// <param name="sBillTitle"></param>
        /// <returns></returns>
        public weldetoprinttaskdetail GePrintTaskItem(weldetofoodorderingmaster orderMaster, weldetoprintschemedetail printScheme,
            weldetofoodordering item, long batchId, sysuser billerInfo, weldetofooddesk deskInfo, int billtypeId, string sBillTitle)
        {
            // Copies one order line, with its order master, print scheme detail, biller and desk,
            // into a new print task row that starts at printStatus 0.
            weldetoprinttaskdetail detail = new weldetoprinttaskdetail();
            detail.id = YitIdHelper.NextId();
            detail.detailId = item.id;
            detail.billtypeId = billtypeId;
            detail.batchId = batchId;
            detail.orderNo = orderMaster.orderNo;
            // When the master has no number, the lastNumber of number-detail record 1 is used,
            // padded to four digits, e.g. 7 becomes "0007".
            if (string.IsNullOrEmpty(orderMaster.number))
            {
                var number_detail = new weldetonumberdetailService().SelectDataById(1);
                detail.orderNumber = number_detail.lastNumber.ToString().PadLeft(4, '0');
            }
            else
            {
                detail.orderNumber = orderMaster.number;
            }
            detail.quantity = item.quantity;
            detail.price = item.price;
            detail.discount = item.discount;
            detail.realPrice = item.realPrice;
            detail.amount = item.amount;
            detail.realAmount = item.realAmount;
            detail.taskAmount = item.taskAmount;
            detail.feedAmount = item.feedAmount;
            detail.allAmount = item.allAmount;
            detail.foodId = item.foodId;
            detail.foodSpecId = item.foodSpecId;
            detail.number = item.number;
            detail.name = item.name;
            detail.specName = item.specName;
            detail.taskTitle = item.taskTitle;
            detail.feedTitle = item.feedTitle;
            detail.parcel = item.parcel;
            detail.foodPackId = item.foodPackId;
            detail.foodPackName = item.foodPackName;
            detail.foodTypeId = item.foodTypeId;
            detail.person = orderMaster.person;
            detail.detailRemark = CommFunc.ConvertToString(item.remark);
            detail.remark = CommFunc.ConvertToString(orderMaster.remark);
            detail.createTime = DateTime.Now;
            detail.billerName = "";
            detail.printSchemeId = printScheme.printSchemeId;
            detail.templateId = printScheme.templateId;
            detail.billTitle = sBillTitle;
            detail.callType = "";
            detail.printStatus = 0;
            // Only a positive call type is turned into its enum description; otherwise callType
            // stays empty.
            if (item.callType > 0)
                detail.callType = EnumHelper.GetDescByValue<GlobalEnumVars.CallType>(item.callType);
            if (billerInfo != null)
            {
                detail.billerName = billerInfo.nickName;
            }
            if (deskInfo != null)
            {
                // Without a desk the task keeps no deskName.
                detail.deskName = CommFunc.FormatDeskSpellNumber(deskInfo.name, orderMaster.number);
            }
            return detail;
        }

        /// <summary>
        /// 菜品点菜确认
        /// </summary>
        /// <param name="orderMaster"></param>
        /// <param name="taskdetails"></param>
        /// <param name="detailId"></param>
        /// <param name="isOrder"></param>
        /// <returns></returns>
        public bool SetOrderingCheck(weldetofoodorderingmaster orderMaster, ref List<weldetoprinttaskdetail> taskdetails, long detailId=0, bool isOrder=true)
        {
            // Confirms pending lines: it picks one line (detailId > 0) or all unconfirmed lines of
            // the order, builds kitchen print tasks (billtypeId 4) per matching scheme, marks the
            // lines confirmed and lowers sold-out stock. It returns copies of the lines through
            // taskdetails; the flag is true when nothing is pending.
            bool result = false;
            // Default bill title; it switches to the second title below when the order already has
            // confirmed lines.
            string print_type = "点 菜 单";
            Expressionable<weldetofoodordering> whereExp = Expressionable.Create<weldetofoodordering>();
            if (detailId > 0)
            {
                // A single-line call matches by id only, whatever its status, and its tasks are
                // marked printStatus 3.
                whereExp = whereExp.And(a => a.id == detailId);
            }
            else
            {
                whereExp = whereExp.And(a => a.orderId == orderMaster.orderId && a.itemStatus == 0);//未点的
            }
            var updates = Change<weldetofoodordering>().GetList(whereExp.ToExpression()).ToList();
            // Removes every print task left at printStatus 5, across all orders, before new tasks
            // are built; status 5 is set further below for desk-less orders that are not being
            // ordered.
            new weldetoprinttaskdetailServices().AsDeleteable().Where(p => p.printStatus == 5).ExecuteCommand();//删除可能存在的废数据
            if (updates != null && updates.Count > 0)
            {
                Expressionable<weldetofoodordering> whereExpAdd = Expressionable.Create<weldetofoodordering>();
                whereExpAdd = whereExpAdd.And(a => a.orderId == orderMaster.orderId && a.itemStatus == 1);//已点的
                // Any line already at itemStatus 1 means this is a follow-up round for the order.
                var isCheck = Change<weldetofoodordering>().AsQueryable().Where(whereExpAdd.ToExpression()).Any();
                if (isCheck)
                {
                    print_type = "加 菜 单";
                }
                List<long> foodIds = updates.Select(p => p.foodId).ToList();
                List<weldetofoodprintscheme> schemes = new weldetofoodprintschemeServices().AsQueryable().Where(p => foodIds.Contains(p.foodId)).ToList();
                List<int> schemeids = schemes.Select(p => p.printSchemeId).ToList();
                // Duplicate scheme ids from several foods collapse to one, so each scheme detail
                // is read once.
                HashSet<int> schemeIds = new HashSet<int>(schemeids);
                List<weldetoprintschemedetail> print_schemedetails = new weldetoprintschemedetailServices().AsQueryable().Where(p => schemeIds.Contains(p.printSchemeId) && p.selectedFlag == true && p.billtypeId == 4).ToList();
                weldetofoodsoldoutServices service = new weldetofoodsoldoutServices();
                // Sold-out rows are fetched by food ids and then matched to lines by foodSpecId.
                List<weldetofoodsoldout> fsouts = service.QueryFoodSoldoutByIds(foodIds);
                sysuser billerInfo = new sysuserServices().GetById(orderMaster.sysUserId);
                weldetofooddesk deskInfo = new weldetofooddeskServices().GetById(orderMaster.deskId);
                long batchId = YitIdHelper.NextId();
                List<weldetoprinttaskdetail> details = new List<weldetoprinttaskdetail>();
                foreach (var schemeInfo in print_schemedetails)
                {
                    // Each scheme gets its own batch id, shared by all tasks it prints in this
                    // call.
                    batchId = YitIdHelper.NextId();
                    foreach (var item in updates)
                    {
                        item.deskName = deskInfo?.name;
                        // A line prints under a scheme only if its food is assigned to that
                        // scheme.
                        var foodprints = schemes.Find(p => p.printSchemeId == schemeInfo.printSchemeId && p.foodId == item.foodId);
                        if (foodprints != null)
                        {
                            // Lines flagged unPrint are confirmed but not printed; a null flag
                            // converts to false.
                            if (!SqlSugar.Extensions.UtilExtensions.ObjToBool(item.unPrint))
                            {
                                var dit = GePrintTaskItem(orderMaster, schemeInfo, item, batchId, billerInfo, deskInfo, 4, print_type);
                                if (detailId > 0)
                                    dit.printStatus = 3;//追打
                                details.Add(dit);
                            }
                        }
                    }
                }
                foreach (var item in updates)
                {
                    // With isOrder false, the lines keep their status and the stock is not
                    // touched.
                    if (isOrder)
                    {
                        item.itemStatus = 1;
                        var fsout = fsouts.Find(p => p.foodSpecId == item.foodSpecId);
                        if (fsout != null)
                        {
                            // Refunded lines do not reduce stock, and stock is clamped at zero:
                            // soldout 3 with quantity 5 gives 0.
                            if (item.dataType != -1)
                            {
                                fsout.soldout = fsout.soldout - item.quantity;
                                if (fsout.soldout < 0) fsout.soldout = 0;
                            }
                        }
                    }
                }
                // For an order with no desk and isOrder false, the tasks are saved with status 5,
                // which the cleanup at the start of the next call deletes.
                if (orderMaster.deskId == 0)
                {
                    if (!isOrder) details.ForEach(p => p.printStatus = 5);
                }
                result = new weldetoprinttaskdetailServices().InsertOrUpdate(details);
                // Lines and stock are saved only when the tasks were saved, or when there were no
                // tasks to save.
                if (result || details == null || details.Count == 0)
                {
                    result = Change<weldetofoodordering>().UpdateRange(updates);
                    if (fsouts != null)
                    {
                        var serv = new weldetofoodsoldoutServices();
                        serv.UpdateRange(fsouts);
                        // The updated stock rows are handed back on the master for the caller.
                        orderMaster.soldList = fsouts;
                    }
                    // The JSON round trip turns each line into a print task detail by matching
                    // property names; properties the line lacks keep their defaults.
                    var mStrOrderingDetail = JsonConvert.SerializeObject(updates);
                    taskdetails = JsonConvert.DeserializeObject<List<weldetoprinttaskdetail>>(mStrOrderingDetail);
                    // When the first copy has no desk name, every copy receives the desk's name.
                    if(taskdetails.Count>0 && string.IsNullOrEmpty(taskdetails[0].deskName))
                    {
                       taskdetails.ForEach(p => p.deskName = deskInfo?.name);
                    }
                }
                // The desk tag is refreshed after confirming, whether or not the saves succeeded.
                new weldetofooddesktagServices().UpdateDeskTag(orderMaster.deskId);
            }
            else
            {
                result = true;
            }

            return result;
        }


        /// <summary>
        /// 菜品退菜
        /// </summary>
        /// <param name="reqModel"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool SetFoodRefund(FoodRefundReqModel reqModel, ref string msg)
        {
            // Refunds quantities from lines: a full refund marks the line dataType -1, and a
            // partial one lowers the line and adds a new -1 line pointing back to it through
            // sourceId. Saved refunds then get print tasks, return their quantity to sold-out
            // stock and, for split lines, receive a tagType 3 tag.
            long orderingMaxId;
            List<OrderingQuantity> sRefunds = reqModel.items;
            if (sRefunds == null || sRefunds.Count == 0) return false;
            // Without a matching tag, refund tags are saved with no content.
            weldetofoodtag foodtag = new weldetofoodtagServices().GetById(reqModel.tagId);
            bool result = false, resUpd = false;
            var itemref = sRefunds.FirstOrDefault();
            List<weldetofoodordering> lstUpdate = new List<weldetofoodordering>();
            List<weldetofoodordering> up_weldetofoodordering = new List<weldetofoodordering>();
            // All requested items are looked up in the order of the first item.
            var lstQry = QueryByOrderId(itemref.orderId);
            // Highest line id before new rows are added; the tag step later treats lines above it
            // with dataType -1 as the new refund lines.
            orderingMaxId = lstQry.Max(p => p.id);
            foreach (var refund in sRefunds)
            {
                var refundDetail = lstQry.Find(p => p.id == refund.id);
                // Ids not found in the order are skipped silently.
                if (refundDetail == null) continue;
                if (refundDetail.quantity == refund.quantity)
                {
                    // A full refund keeps the row and only flags it, recording who refunded it.
                    refundDetail.dataType = -1;
                    refundDetail.billerId = reqModel.billerId;
                    refundDetail.billerName = reqModel.billerName;
                    lstUpdate.Add(refundDetail);
                    up_weldetofoodordering.Add(refundDetail);
                }
                else
                {
                    // A quantity above the line's quantity aborts with a message naming the row
                    // and dish; nothing from this call has been saved yet.
                    if (refund.quantity > refundDetail.quantity)
                    {
                        msg = string.Format("第{0}行【{1}】的退菜数量大于可退数据，保存失败。", refundDetail.rowId, refundDetail.name);
                        return false;
                    }

                    // The original line keeps the rest: quantity 5 with 2 refunded leaves 3, with
                    // amounts recomputed at the same prices.
                    refundDetail.quantity = refundDetail.quantity - refund.quantity;
                    refundDetail.amount = refundDetail.quantity * refundDetail.price;
                    refundDetail.realAmount = refundDetail.quantity * refundDetail.realPrice;
                    refundDetail.allAmount = refundDetail.realAmount + refundDetail.taskAmount + refundDetail.feedAmount;
                    lstUpdate.Add(refundDetail);
                    resUpd = true;
                    var strSource = JsonConvert.SerializeObject(refundDetail);
                    // Clones the line through JSON so the refund line starts with all its fields.
                    weldetofoodordering info = JsonConvert.DeserializeObject<weldetofoodordering>(strSource);
                    // The cleared id keeps the copy from carrying the original line's key, and
                    // sourceId links it back.
                    info.id = 0;
                    info.sourceId = refund.id;
                    info.quantity = refund.quantity;
                    info.dataType = -1;
                    info.amount = refundDetail.price * refund.quantity;
                    // The refund line carries only dish amounts, e.g. realPrice 20 for 2 refunded
                    // gives 40; add-on and task amounts stay on the original line.
                    info.realAmount = refundDetail.realPrice * refund.quantity;
                    info.taskAmount = 0;
                    info.feedAmount = 0;
                    info.allAmount = refundDetail.realPrice * refund.quantity;
                    info.createTime = DateTime.Now;
                    info.billerId = reqModel.billerId;
                    info.billerName = reqModel.billerName;
                    lstUpdate.Add(info);
                    up_weldetofoodordering.Add(info);
                }
            }
            // Updates reduced or flagged lines and adds the split refund lines in one call.
            result = this.InsertOrUpdate(lstUpdate);
            if (result)
            {
                up_weldetofoodordering.ForEach(p =>
                {
                    // Lines still holding id 0 take their sourceId, so print tasks refer to the
                    // original line.
                    p.id = p.id == 0 ? p.sourceId : p.id;
                });

                // 厨打任务
                SetFoodPrintTask(up_weldetofoodordering);

                // 估清数量
                var serv = new weldetofoodsoldoutServices();
                // Stock rows are fetched by food ids and matched by foodSpecId.
                List<long> ids = up_weldetofoodordering.Select(r => r.foodId).ToList();
                var stockQry = serv.QueryFoodSoldoutByIds(ids);
                foreach (var item in up_weldetofoodordering)
                {
                    // The status is set on the in-memory objects only; this loop does not save the
                    // lines.
                    item.itemStatus = 1;
                    var fsout = stockQry.Find(p => p.foodSpecId == item.foodSpecId);
                    if (fsout != null)
                    {
                        // Refunded quantity goes back into stock: soldout 4 with 2 refunded
                        // becomes 6.
                        fsout.soldout = fsout.soldout + item.quantity;
                    }
                }
                serv.UpdateRange(stockQry);
                // The updated stock rows are returned to the caller on the request model.
                reqModel.soldList = stockQry;
            }
            List<weldetofoodorderingtag> _tag = new List<weldetofoodorderingtag>();
            // Only partial refunds create new rows, so only they receive tags.
            if (resUpd)
            {
                var lstAdd = this.AsQueryable().Where(p => p.id > orderingMaxId && p.dataType == -1 && p.orderId == itemref.orderId).ToList();
                foreach (var item in lstAdd)
                {
                    weldetofoodorderingtag detailtag = new weldetofoodorderingtag();
                    detailtag.detailId = item.id;
                    detailtag.orderId = item.orderId;
                    // Type 3 marks a refund reason, as type 1 marks a discount description.
                    detailtag.tagType = 3;
                    if (foodtag != null)
                        detailtag.tagContent = foodtag.content;
                    _tag.Add(detailtag);
                }
            }
            if (result && _tag != null && _tag.Count > 0)
            {
                new weldetofoodorderingtagServices().InsertRange(_tag);
            }
            return result;
        }

        /// <summary>
        /// 菜品赠送
        /// </summary>
        /// <param name="reqModel"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool SetFoodPresent(FoodRefundReqModel reqModel, ref string msg)
        {
            // Marks quantities of lines as free: a full gift sets dataType 0, keeps the former
            // real price in sourcePrice and zeroes the real amounts. A partial gift lowers the
            // line and adds a dataType 0 line for the given quantity. No print tasks, stock
            // changes or tags are made here.
            var sRefunds = reqModel.items;
            if (sRefunds == null || sRefunds.Count == 0) return false;
            weldetofoodtag foodtag = new weldetofoodtagServices().GetById(reqModel.tagId);
            var itemref = sRefunds.FirstOrDefault();
            List<weldetofoodordering> lstUpdate = new List<weldetofoodordering>();
            var lstQry = QueryByOrderId(itemref.orderId);
            var orderingMaxId = lstQry.Max(p => p.id);
            foreach (var present in sRefunds)
            {
                var presentDetail = lstQry.Find(p => p.id == present.id);
                // Ids not found in the order are skipped.
                if (presentDetail == null) continue;
                if (presentDetail.quantity == present.quantity)
                {
                    presentDetail.dataType = 0;
                    presentDetail.billerId = reqModel.billerId;
                    presentDetail.billerName = reqModel.billerName;
                    presentDetail.sourcePrice = presentDetail.realPrice;
                    presentDetail.realPrice = 0;
                    presentDetail.realAmount = 0;
                    // A free line also drops its add-on and task charges.
                    presentDetail.feedAmount = 0;
                    presentDetail.taskAmount = 0;
                    presentDetail.allAmount = 0;
                    lstUpdate.Add(presentDetail);
                }
                else
                {
                    // Giving more than the line holds aborts with a message before anything is
                    // saved.
                    if (present.quantity > presentDetail.quantity)
                    {
                        msg = string.Format("第{0}行【{1}】的赠送数量大于可赠送数据，保存失败。", presentDetail.rowId, presentDetail.name);
                        return false;
                    }

                    // The paid line keeps the rest: quantity 4 with 1 given away leaves 3,
                    // repriced at the same prices.
                    presentDetail.quantity = presentDetail.quantity - present.quantity;
                    presentDetail.amount = presentDetail.quantity * presentDetail.price;
                    presentDetail.realAmount = presentDetail.quantity * presentDetail.realPrice;
                    presentDetail.allAmount = presentDetail.realAmount + presentDetail.taskAmount + presentDetail.feedAmount;
                    lstUpdate.Add(presentDetail);


                    var strSource = JsonConvert.SerializeObject(presentDetail);
                    weldetofoodordering info = JsonConvert.DeserializeObject<weldetofoodordering>(strSource);
                    info.id = 0;
                    info.sourceId = present.id;
                    info.quantity = present.quantity;
                    info.dataType = 0;
                    // The gift line keeps its list value in amount while charging nothing, e.g.
                    // price 25 for 1 gives amount 25 and realAmount 0.
                    info.amount = presentDetail.price * present.quantity;
                    info.sourcePrice = presentDetail.realPrice;
                    info.realPrice = 0;
                    info.realAmount = 0;
                    info.taskAmount = 0;
                    info.feedAmount = 0;
                    info.allAmount = 0;
                    info.createTime = DateTime.Now;
                    info.billerId = reqModel.billerId;
                    info.billerName = reqModel.billerName;
                    lstUpdate.Add(info);
                }
            }
            // Saves the updated lines and the new gift lines together; this is the method's
            // result.
            bool result = InsertOrUpdate(lstUpdate);
            return result;
        }

        /// <summary>
        /// 保存厨打任务-(点菜/视为退菜)
        /// </summary>
        /// <param name="refundDetails"></param>
        private void SetFoodPrintTask(List<weldetofoodordering> refundDetails)
        {
            // Builds refund print tasks (billtypeId 5) for the given lines and saves them; any
            // exception is swallowed, so a failure never reaches SetFoodRefund and leaves no tasks
            // saved.
            try
            {
                if (refundDetails == null) return;
                // The order and desk come from the first line, so all lines are expected to share
                // one order; an empty list ends in the catch block.
                var refundItem = refundDetails.FirstOrDefault();
                var order_master_info = new weldetofoodorderingmasterServices().QueryById(refundItem.orderId);
                if (order_master_info == null) return;
                var deskInfo = new weldetofooddeskServices().GetById(order_master_info.deskId);
                List<weldetoprinttaskdetail> details = new List<weldetoprinttaskdetail>();
                List<long> foodIds = refundDetails.Select(p => p.foodId).ToList();
                List<weldetofoodprintscheme> schemes = new weldetofoodprintschemeServices().AsQueryable().Where(p => foodIds.Contains(p.foodId)).ToList();
                List<int> schemeids = schemes.Select(p => p.printSchemeId).ToList();
                HashSet<int> schemeIds = new HashSet<int>(schemeids);
                // Only selected scheme details of the refund bill type take part.
                List<weldetoprintschemedetail> print_schemedetails = new weldetoprintschemedetailServices().AsQueryable().Where(p => schemeIds.Contains(p.printSchemeId) && p.selectedFlag == true && p.billtypeId == 5).ToList();
                long batchId = 0;
                foreach (var schemeInfo in print_schemedetails)
                {
                    // One batch id per scheme, shared by every task printed under it.
                    batchId = YitIdHelper.NextId();
                    foreach (var item in refundDetails)
                    {
                        // These assignments change the caller's objects as well.
                        item.itemStatus = 1;
                        item.deskName = deskInfo?.name;
                        var mStrPrint = JsonConvert.SerializeObject(item);
                        // Copies matching properties of the line into the task; the fields set
                        // below override what the copy brought over.
                        weldetoprinttaskdetail print = JsonConvert.DeserializeObject<weldetoprinttaskdetail>(mStrPrint);
                        print.id = 0;
                        // For a split refund this is the original line's id, restored by
                        // SetFoodRefund.
                        print.detailId = item.id;
                        print.batchId = batchId;
                        print.billtypeId = 5;
                        print.printStatus = 0;
                        print.orderNo = order_master_info.orderNo;
                        print.orderNumber = order_master_info.number;
                        print.foodPackName = item.foodPackName;
                        print.person = order_master_info.person;
                        print.detailRemark = item.remark;
                        print.remark = order_master_info.remark;
                        print.createTime = DateTime.Now;
                        if (deskInfo != null)
                            print.deskName = CommFunc.FormatDeskSpellNumber(deskInfo.name, order_master_info.number);
                        var foodprints = schemes.Find(p => p.printSchemeId == schemeInfo.printSchemeId && p.foodId == item.foodId);
                        if (foodprints != null)
                        {
                            // Takes the first selected detail of that scheme, whose template id
                            // the task uses.
                            var foodprintScheme = print_schemedetails.Find(p => p.printSchemeId == foodprints.printSchemeId);
                            if (foodprintScheme != null)
                            {
                                print.printSchemeId = foodprintScheme.printSchemeId;
                                print.templateId = foodprintScheme.templateId;
                                details.Add(print);
                            }
                        }
                    }
                }
                bool result = new weldetoprinttaskdetailServices().InsertOrUpdate(details);
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// 菜品退菜（反结账退菜）
        /// </summary>
        /// <param name="refundDetails"></param>
        public void SetRtFoodPrintTask(List<weldetofoodorderdetail> refundDetails)
        {
            // Builds refund print tasks for detail rows of a settled order, labelled with the
            // order's source type instead of a desk name; an empty list or any other exception
            // ends silently in the catch block.
            try
            {
                // The master is read from the first row's orderId, so all rows are expected to
                // belong to one order.
                var orderMasterInfo = new weldetofoodordermasterServices().AsQueryable().Where(p => p.orderId == refundDetails[0].orderId).First();
                if (orderMasterInfo == null) return;
                List<weldetoprinttaskdetail> details = new List<weldetoprinttaskdetail>();
                List<long> foodIds = refundDetails.Select(p => p.foodId).ToList();
                List<weldetofoodprintscheme> schemes = new weldetofoodprintschemeServices().AsQueryable().Where(p => foodIds.Contains(p.foodId)).ToList();
                List<int> schemeids = schemes.Select(p => p.printSchemeId).ToList();
                HashSet<int> schemeIds = new HashSet<int>(schemeids);
                List<weldetoprintschemedetail> print_schemedetails = new weldetoprintschemedetailServices().AsQueryable().Where(p => schemeIds.Contains(p.printSchemeId) && p.selectedFlag == true && p.billtypeId == 5).ToList();
                long batchId = 0;
                foreach (var schemeInfo in print_schemedetails)
                {
                    batchId = YitIdHelper.NextId();
                    foreach (var item in refundDetails)
                    {
                        var mStrPrint = JsonConvert.SerializeObject(item);
                        weldetoprinttaskdetail print = JsonConvert.DeserializeObject<weldetoprinttaskdetail>(mStrPrint);
                        print.id = 0;
                        print.detailId = item.id;
                        print.batchId = batchId;
                        print.billtypeId = 5;
                        print.printStatus = 0;
                        print.orderNo = orderMasterInfo.orderNo;
                        print.orderNumber = orderMasterInfo.number;
                        print.foodPackName = item.foodPackName;
                        print.person = orderMasterInfo.person;
                        print.detailRemark = item.remark;
                        print.createTime = DateTime.Now;
                        // The source type's enum description stands where a desk name would go,
                        // combined with the order number.
                        var sSourceName = EnumHelper.GetDescByValue<GlobalEnumVars.FoodOrderSourceType>(orderMasterInfo.sourceType);
                        print.deskName = CommFunc.FormatDeskSpellNumber(sSourceName, orderMasterInfo.number);
                        // Same per-scheme matching as SetFoodPrintTask: only foods assigned to the
                        // scheme print, with the first selected detail's template.
                        var foodprints = schemes.Find(p => p.printSchemeId == schemeInfo.printSchemeId && p.foodId == item.foodId);
                        if (foodprints != null)
                        {
                            var foodprintScheme = print_schemedetails.Find(p => p.printSchemeId == foodprints.printSchemeId);
                            if (foodprintScheme != null)
                            {
                                print.printSchemeId = foodprintScheme.printSchemeId;
                                print.templateId = foodprintScheme.templateId;
                                details.Add(print);
                            }
                        }
                    }
                }
                var result = new weldetoprinttaskdetailServices().InsertOrUpdate(details);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 换桌转菜-本单位打印
        /// </summary>
        public void SetDeskTransferPrint(weldetofoodorderingmaster orderMaster, long soureDeskId)
        {
            // Queues a desk-transfer notice (billtypeId 9) for every selected scheme detail;
            // exceptions are swallowed.
            try
            {
                // Only the first line found for the order is used, so each scheme gets one task,
                // not one per dish.
                var orderFoods = base.AsQueryable().Where(p => p.orderId == orderMaster.orderId).First();
                if (orderFoods == null) return;
                var deskInfo = new weldetofooddeskServices().GetById(soureDeskId);
                var curDeskInfo = new weldetofooddeskServices().GetById(orderMaster.deskId);
                // The status change stays in memory; the line itself is not saved.
                orderFoods.itemStatus = 1;
                var print_schemedetails = new weldetoprintschemedetailServices().AsQueryable().Where(p => p.selectedFlag == true && p.billtypeId == 9).ToList();
                if (print_schemedetails.Count > 0)
                {
                    foreach (var schemeInfo in print_schemedetails)
                    {
                        weldetoprinttaskdetail print = new weldetoprinttaskdetail();
                        print.detailId = orderFoods.id;
                        print.billtypeId = 9;
                        // Each task gets its own batch id.
                        print.batchId = YitIdHelper.NextId();
                        print.orderNo = orderMaster.orderNo;
                        print.orderNumber = orderMaster.number;
                        print.quantity = orderFoods.quantity;
                        print.price = orderFoods.price;
                        print.discount = orderFoods.discount;
                        print.realPrice = orderFoods.realPrice;
                        print.amount = orderFoods.amount;
                        print.realAmount = orderFoods.realAmount;
                        print.taskAmount = orderFoods.taskAmount;
                        print.feedAmount = orderFoods.feedAmount;
                        print.allAmount = orderFoods.allAmount;
                        print.foodId = orderFoods.foodId;
                        print.foodSpecId = orderFoods.foodSpecId;
                        print.number = orderFoods.number;
                        print.name = orderFoods.name;
                        print.specName = orderFoods.specName;
                        print.taskTitle = orderFoods.taskTitle;
                        print.feedTitle = orderFoods.feedTitle;
                        print.parcel = orderFoods.parcel;
                        print.foodPackId = orderFoods.foodPackId;
                        print.foodPackName = orderFoods.foodPackName;
                        print.foodTypeId = orderFoods.foodTypeId;
                        print.person = orderMaster.person;
                        print.detailRemark = orderFoods.remark;
                        print.remark = orderMaster.remark;
                        print.createTime = DateTime.Now;
                        print.printSchemeId = schemeInfo.printSchemeId;
                        if (curDeskInfo!=null)
                            print.deskName = CommFunc.FormatDeskSpellNumber(curDeskInfo.name, orderMaster.number);
                        if(deskInfo!=null)
                            print.taskTitle = deskInfo.name;
                      // Each task is saved on its own, one call per scheme detail.
                      bool result = new weldetoprinttaskdetailServices().InsertOrUpdate(print);
                    }

                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// 设置下单指定单位打印
        /// </summary>
        public void SetOrderingToPrint(long bathcId, long orderId, int billtypeId)
        {
            // Creates a print task with the caller's bill type for every line carrying the given
            // batchId; exceptions are swallowed.
            try
            {
                List<weldetofoodordering> orderFoodsInfo = base.AsQueryable().Where(p => p.batchId == bathcId).ToList();
                // No lines in the batch means nothing is queued.
                if (orderFoodsInfo == null || orderFoodsInfo.Count == 0) return;
                var orderMasterInfo = new weldetofoodorderingmasterServices().QueryById(orderId);
                // A missing master also queues nothing.
                if (orderMasterInfo == null) return;
                var deskInfo = new weldetofooddeskServices().GetById(orderMasterInfo.deskId);
                List<weldetoprinttaskdetail> details = new List<weldetoprinttaskdetail>();
                foreach (var item in orderFoodsInfo)
                {
                    weldetoprinttaskdetail print = new weldetoprinttaskdetail();
                    print.detailId = item.id;
                    print.billtypeId = billtypeId;
                    // Each task receives a fresh batch id rather than reusing the line batch it
                    // was selected by.
                    print.batchId = YitIdHelper.NextId();
                    print.orderNo = orderMasterInfo.orderNo;
                    print.orderNumber = orderMasterInfo.number;
                    print.quantity = item.quantity;
                    print.price = item.price;
                    print.discount = item.discount;
                    print.realPrice = item.realPrice;
                    print.amount = item.amount;
                    print.realAmount = item.realAmount;
                    print.taskAmount = item.taskAmount;
                    print.feedAmount = item.feedAmount;
                    print.allAmount = item.allAmount;
                    print.foodId = item.foodId;
                    print.foodSpecId = item.foodSpecId;
                    print.number = item.number;
                    print.name = item.name;
                    print.specName = item.specName;
                    print.taskTitle = item.taskTitle;
                    print.feedTitle = item.feedTitle;
                    print.parcel = item.parcel;
                    print.foodPackId = item.foodPackId;
                    print.foodPackName = item.foodPackName;
                    print.foodTypeId = item.foodTypeId;
                    print.person = orderMasterInfo.person;
                    print.detailRemark = item.remark;
                    print.remark = orderMasterInfo.remark;
                    print.createTime = DateTime.Now;
                    if (deskInfo != null)
                        print.deskName = CommFunc.FormatDeskSpellNumber(deskInfo.name, orderMasterInfo.number);
                    details.Add(print);
                }
                // All tasks are saved together after the loop.
                bool result = new weldetoprinttaskdetailServices().InsertOrUpdate(details);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Reprints the given lines as kitchen tasks titled with a reprint prefix. Tasks are always
        /// status 3, and stock and line status are left unchanged.
        /// </summary>
        public bool SetOrderingCheckRepair(weldetofoodorderingmaster orderMaster, List<long> detailIds, bool isOrder = true)
        {
            bool result = false;
            string title =  "(补)" ;            
            var detailData = Change<weldetofoodordering>().GetList(p => detailIds.Contains(p.id)).ToList();
            //获取订单子项            
            if (detailData == null || detailData.Count == 0) return true;
            var foodIds = detailData.Select(p => p.foodId).ToList();
            //获取最新打印方案            
            List<weldetofoodprintscheme> weldetofoodprintschemes = new weldetofoodprintschemeServices().AsQueryable().Where(p => foodIds.Contains(p.foodId)).ToList();
            //获取标签方案
            var schemeIdslist = weldetofoodprintschemes.Select(p => p.printSchemeId).ToList();
            var schemeIds = new HashSet<int>(schemeIdslist);
            var printSchemelist = new weldetoprintschemedetailServices().AsQueryable().Where(p => schemeIds.Contains(p.printSchemeId) && p.selectedFlag == true && p.billtypeId == 4).ToList();
            //创建打印任务
            var billerInfo = new sysuserServices().GetById(orderMaster.sysUserId);
            var deskInfo = new weldetofooddeskServices().GetById(orderMaster.deskId);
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
                    if (foodprints != null && !item.unPrint.ObjToBool())
                    {
                        var weldetoprinttask = GePrintTaskItem(orderMaster, schemeInfo, item, bathcId, billerInfo, deskInfo, 4, title);
                        weldetoprinttask.printStatus = 3;
                        weldetoprinttaskdetails.Add(weldetoprinttask);
                    }
                }
            }
            result = new weldetoprinttaskdetailServices().InsertOrUpdate(weldetoprinttaskdetails);
            if (result || weldetoprinttaskdetails == null || weldetoprinttaskdetails.Count == 0)
            {
                result = base.UpdateRange(detailData);
            }
            //更新桌台状态
            new weldetofooddesktagServices().UpdateDeskTag(orderMaster.deskId);
            return result;
        }
    }
}
