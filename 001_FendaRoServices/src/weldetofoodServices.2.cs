/*
 * Reads and writes weldetofood rows through a SqlSugar-based repository. Writes insert rows,
 * overwrite listed columns of the row with a given id, and soft-delete rows by setting isDelete. A
 * price write goes to the linked weldetofoodspec row instead of the food row. Most queries build
 * their conditions with Expressionable and then run them through AsQueryable. The store-aware page
 * query joins spec and category rows and copies spec prices and codes onto each returned food,
 * filling the foodSpecIds value that UpdatePriceAsync later uses as its key.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Library;
using FendaRo.Repository;
using System.Linq.Expressions;

namespace FendaRo.Services
{
    public class weldetofoodServices : Repository<weldetofood>, IweldetofoodServices
    {
        /// <summary>
        /// Passes null to the repository base; every method reaches the database through
        /// Change&lt;T&gt;() or AsQueryable() from that base.
        /// </summary>
        public weldetofoodServices() : base(null)
        {
        }

        /// <summary>
        /// Runs synchronously despite its name and returns the insert's bool result.
        /// </summary>
        public bool InsertAsync(weldetofood entity)
        {
            return Change<weldetofood>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofood> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Overwrites every listed column of the row whose id equals entity.id, including isDelete,
        /// so an entity with isDelete false restores a soft-deleted row. Columns not listed, such
        /// as sort and organizationId, keep their stored values.
        /// </summary>
        public bool UpdateAsync(weldetofood entity)
        {
            return Change<weldetofood>().Update(a => new weldetofood
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                foodTypeId = entity.foodTypeId,
                foodSpecId = entity.foodSpecId,
                type = entity.type,
                number = entity.number,
                name = entity.name,
                byName = entity.byName,
                businessType = entity.businessType,
                sellStatus = entity.sellStatus,
                specFlag = entity.specFlag,
                isHeft = entity.isHeft,
                helpCode = entity.helpCode,
                pinYin = entity.pinYin,
                warrantyValue = entity.warrantyValue,
                warrantyType = entity.warrantyType,
                isPrint = entity.isPrint,
                isChangePrice = entity.isChangePrice,
                isDiscount = entity.isDiscount,
                minDiscount = entity.minDiscount,
                upSell = entity.upSell,
                addSell = entity.addSell,
                image = entity.image,
                remark = entity.remark,
                pointType = entity.pointType,
                pointValue = entity.pointValue,
                modifyTime = entity.modifyTime,
                isDelete = entity.isDelete
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// Items are updated one at a time, and a false result on one item does not stop the loop,
        /// so later items are still written. An empty list returns true.
        /// </summary>
        public bool UpdateAsync(List<weldetofood> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                // The result is true only if every item's update succeeds. Unlike the single-item update,
                // isDelete is not written here, so a batch update never deletes or restores an
                // item.
                result &= Change<weldetofood>().Update(a => new weldetofood
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    foodTypeId = item.foodTypeId,
                    foodSpecId = item.foodSpecId,
                    type = item.type,
                    number = item.number,
                    name = item.name,
                    byName = item.byName,
                    businessType = item.businessType,
                    sellStatus = item.sellStatus,
                    specFlag = item.specFlag,
                    isHeft = item.isHeft,
                    helpCode = item.helpCode,
                    pinYin = item.pinYin,
                    warrantyValue = item.warrantyValue,
                    warrantyType = item.warrantyType,
                    isPrint = item.isPrint,
                    isChangePrice = item.isChangePrice,
                    isDiscount = item.isDiscount,
                    minDiscount = item.minDiscount,
                    upSell = item.upSell,
                    addSell = item.addSell,
                    image = item.image,
                    remark = item.remark,
                    pointType = item.pointType,
                    pointValue = item.pointValue,
                    modifyTime = item.modifyTime
                }, a => a.id == item.id);
            }

            return result;
        }

        /// <summary>
        /// An empty list returns true. Each item needs foodSpecIds set, as the store-aware page
        /// query does, or no spec row matches its update.
        /// </summary>
        public bool UpdatePriceAsync(List<weldetofood> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                // Sets the price on the spec row whose id is item.foodSpecIds, not on the food row
                // itself. The result is true only if every item's update succeeds.
                result &= Change<weldetofoodspec>().Update(a => new weldetofoodspec
                {
                    posPrice = item.posPrice
                }, a => a.id == item.foodSpecIds);
            }
            return result;
        }

        /// <summary>
        /// Soft delete: the row stays in the table, and the queries that check isDelete leave it
        /// out.
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetofood>().Update(a => new weldetofood
            {
                isDelete = true
            }, a => a.id == id);
        }

        /// <summary>
        /// Ids here are int, while the single delete takes a long. An empty array returns true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (var id in ids)
            {
                // Each id is soft-deleted in its own update. The result is true only if every
                // id's update succeeds.
                result &= Change<weldetofood>().Update(a => new weldetofood
                {
                    isDelete = true
                }, a => a.id == id);
            }
            return result;
        }

        /// <summary>
        /// No isDelete condition is added here, unlike the filtered queries below.
        /// </summary>
        public List<weldetofood> GetCaChe()
        {
            return this.GetList();
        }

        /// <summary>
        /// Matches on id alone, so a soft-deleted row is still returned.
        /// </summary>
        public weldetofood QueryById(long id)
        {
            var list = Change<weldetofood>().GetSingle(a => a.id == id);
            return list;
        }

        /// <summary>
        /// Keeps rows that are not soft-deleted. When sName is non-empty, it also keeps only rows
        /// where name, number, helpCode, pinYin or byName contains it.
        /// </summary>
        public List<weldetofood> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofood> list = new List<weldetofood>();

            Expressionable<weldetofood> exp1 = Expressionable.Create<weldetofood>();

            exp1 = exp1.And(a => a.isDelete == false);

            if (!string.IsNullOrEmpty(sName))
            {
                exp1 = exp1.And(a => a.name.Contains(sName) || a.number.Contains(sName) || a.helpCode.Contains(sName) || a.pinYin.Contains(sName) || a.byName.Contains(sName));
            }

            // A null pageIndex or pageSize makes this comparison false, so the query falls through
            // to the unpaged branch.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // Matches are sorted by number before paging, so each page is a slice of the
                // sorted matches. The count gets the total number of matches.
                list = AsQueryable().WhereIF(true, exp1.ToExpression()).OrderBy(a => a.number, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // The count is not assigned on this path, so the caller keeps the value it passed
                // in.
                list = AsQueryable().WhereIF(true, exp1.ToExpression()).OrderBy(a => a.number, OrderByType.Asc).ToList();
            }

            return list;
        }


        /// <summary>
        /// Builds a condition over food f, spec s and category c, then pages the joined rows by
        /// sort. Any null pageIndex or pageSize becomes 1 or int.MaxValue, so passing both as null
        /// returns every match on one page. The count receives the total number of matches.
        /// </summary>
        public List<weldetofood> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, long foodTypeId, string sName = "", int sPrinterType = 0, int printSchemeId = 0, int billType = 0, weldetostore store = null)
        {
            List<weldetofood> list = new List<weldetofood>();

            Expressionable<weldetofood, weldetofoodspec, weldetofoodcategory> exp1 = Expressionable.Create<weldetofood, weldetofoodspec, weldetofoodcategory>();

            // When a store is given, with no category filter, or a category id that differs from the store's corpId,
            // results are limited to this store's own items.
            if (store != null && (foodTypeId == 0 || (foodTypeId > 0 && foodTypeId != store.corpId)))
                exp1 = exp1.And((f, s, c) => f.storeId == store.id);

            // Collects the organizations linked to this store (not deleted, orgType 0). The lookup
            // runs only when the store has a positive corpId.
            List<int> orgIds = new List<int>();
            if (store != null && store.corpId > 0)
            {
                var storeList = Change<weldetostoreorganization>()
                    .AsQueryable()
                    .Where(p => p.isDelete == false && p.orgType == 0 && p.storeId == store.id).ToList();
                if (storeList.Count > 0)
                {
                    orgIds = storeList.Select(p => p.organizationId.Value).ToList();
                }
            }
            // Or joins this with the conditions built so far, so a row passes as this store's own
            // item or as a corp-level item (storeId equal to store.corpId) in one of those
            // organizations. Each condition added later applies to both alternatives.
            if (orgIds.Count > 0)
                exp1 = exp1.Or((f, s, c) => f.storeId == store.corpId && orgIds.Contains(f.organizationId));

            exp1 = exp1.And((f, s, c) => f.isDelete == false);

            // Matches the category and its direct children only. For example, if category 5 has
            // children 7 and 8, foods in 5, 7 or 8 match, but children of 7 do not.
            if (foodTypeId > 0 && (store == null || foodTypeId != store.corpId))
            {
                var typeIds = new weldetofoodcategoryServices().AsQueryable().Where(p => p.parentId == foodTypeId).Select(p => p.id).ToList();
                if (typeIds.Count > 0)
                    exp1 = exp1.And((f, s, c) => f.foodTypeId == foodTypeId || typeIds.Contains(f.foodTypeId));
                else
                    exp1 = exp1.And((f, s, c) => f.foodTypeId == foodTypeId);
            }
            // Trimming means a whitespace-only name adds no search, and the null-conditional keeps
            // a null name from throwing.
            sName = sName?.Trim();
            if (!string.IsNullOrEmpty(sName))
                exp1 = exp1.And((f, s, c) => f.name.Contains(sName) || f.number.Contains(sName) || s.code.Contains(sName) || f.byName.Contains(sName) || f.helpCode.Contains(sName) || f.pinYin.Contains(sName));

            // A value of 1 keeps foods not assigned to print scheme printSchemeId. Any other
            // positive value keeps only the assigned ones, and zero or less adds no print filter.
            if (sPrinterType > 0)
            {
                var foodprintschemeIds = new weldetofoodprintschemeServices().AsQueryable().Where(p => p.printSchemeId == printSchemeId).Select(p => p.foodId).ToList();
                if (sPrinterType == 1)
                    exp1 = exp1.And((f, s, c) => !foodprintschemeIds.Contains(f.id));
                else
                    exp1 = exp1.And((f, s, c) => foodprintschemeIds.Contains(f.id));
            }

            // Only billType 1 or 3 limits food type, to 1 or 3; other billType values add nothing.
            if (billType == 1 || billType == 3)
            {
                exp1 = exp1.And((f, s, c) => f.type == 1 || f.type == 3);
            }


            // A food whose left join found no spec has a NULL s.id, which fails this test, so such
            // foods are dropped as if the spec join were inner.
            exp1 = exp1.And((f, s, c) => s.id > 0);

            try
            {
                // foodSpecId and foodSpecIds both receive the spec's id, and posPrice, vipPrice,
                // purPrice, rmoPrice and code come from the spec row rather than the food row.
                list = AsQueryable().LeftJoin<weldetofoodspec>((f, s) => f.foodSpecId == s.id)
              .LeftJoin<weldetofoodcategory>((f, s, c) => f.foodTypeId == c.id)
              .WhereIF(true, exp1.ToExpression())
             .Select((f, s, c) => new weldetofood
             {
                 id = f.id,
                 number = f.number,
                 name = f.name,
                 byName = f.byName,
                 helpCode = f.helpCode,
                 pinYin = f.pinYin,
                 isChangePrice = f.isChangePrice,
                 isDiscount = f.isDiscount,
                 minDiscount = f.minDiscount,
                 image = f.image,
                 foodSpecName = s.specName,
                 posPrice = s.posPrice,
                 isHeft = f.isHeft,
                 code = s.code,
                 foodSpecIds = s.id,
                 foodSpecId = s.id,
                 vipPrice = s.vipPrice,
                 purPrice = s.purPrice,
                 rmoPrice = s.rmoPrice,
                 type = f.type,
                 sellStatus = f.sellStatus,
                 categoryName = c.name,
                 sort = f.sort
             }).OrderBy(f => f.sort).ToPageList(pageIndex ?? 1, pageSize ?? int.MaxValue, ref count);
                
            }
            catch (Exception)
            {

                // A bare throw rethrows with the original stack trace, so this catch does not
                // change what callers see.
                throw;
            }






            return list;



        }



        /// <summary>
        /// Excludes soft-deleted rows and ids of zero or less. A positive typeId matches that
        /// category exactly, without its children, and the name filter checks name only. Results
        /// are ordered by id and not paged.
        /// </summary>
        public List<weldetofood> QueryAsync(long typeId, string foodName)
        {
            List<weldetofood> list = new List<weldetofood>();


            Expressionable<weldetofood> exp1 = Expressionable.Create<weldetofood>();

            exp1 = exp1.And(a => a.isDelete == false && a.id > 0);

            if (typeId > 0)
            {
                exp1 = exp1.And(a => a.foodTypeId == typeId);
            }

            if (foodName != null && foodName != "")
            {
                exp1 = exp1.And(a => a.name.Contains(foodName));
            }

            list = AsQueryable().WhereIF(true, exp1.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();

            return list;
        }

        /// <summary>
        /// Ids must not be null. There is no isDelete condition, so soft-deleted rows are returned
        /// too.
        /// </summary>
        public List<weldetofood> QueryByIdsAsync(List<long> Ids)
        {
            List<weldetofood> list = new List<weldetofood>();
            Expressionable<weldetofood> exp1 = Expressionable.Create<weldetofood>();

            // An empty id list matches no row.
            if (Ids.Count == 0) return list;
            if (Ids.Count > 0)
            {
                // The list is sent as a set of ids, so a repeated id still returns its row once.
                exp1 = exp1.And(a => Ids.Contains(a.id));
            }

            list = AsQueryable().WhereIF(true, exp1.ToExpression()).ToList();


            return list;
        }
    }
}
