/*
 * Keeps the item table of the point-of-sale data in step with callers and reads items back for
 * lists and searches. Writes are column-limited updates keyed on id, so columns left out of a
 * column list keep their stored values, and deletes only set isDelete. Reads build a SqlSugar
 * Expressionable condition step by step, then run it once through the repository queryable, sorted
 * and optionally paged. The store search joins each item to its spec and category, taking prices
 * and codes from the spec row. Price changes go to the spec table, keyed by the spec id that the
 * store search puts on each item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetofoodServices : Repository<weldetofood>, IweldetofoodServices
    {
        public bool InsertAsync(weldetofood entity)
        {
            return Change<weldetofood>().Insert(entity);
        }

        /// <summary>
        /// Hides the inherited InsertOrUpdate with the same signature and hands the whole list
        /// straight to it.
        /// </summary>
        public new bool InsertOrUpdate(List<weldetofood> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetofood entity)
        {
            // Only the listed columns are written, to the row whose id equals entity.id, so
            // columns missing here, such as sort, organizationId and the prices, keep their stored
            // values.
            return Change<weldetofood>().Update(
                a => new weldetofood()
                {
                    corpId = entity.corpId,
                    storeId = entity.storeId,
                    foodTypeId = entity.foodTypeId,
                    foodSpecId = entity.foodSpecId,
                    type = entity.type,
                    number = entity.number,
                    name = entity.name,
                    byName=entity.byName,
                    businessType = entity.businessType,
                    sellStatus = entity.sellStatus,
                    specFlag = entity.specFlag,
                    isHeft = entity.isHeft,
                    helpCode = entity.helpCode,
                    pinYin = entity.pinYin,
                    warrantyValue = entity.warrantyValue,
                    warrantyType= entity.warrantyType,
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
        public bool UpdateAsync(List<weldetofood> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                // The column list matches the single-item update except that isDelete is left out,
                // so a batch update never changes an item's deleted state.
                result &= Change<weldetofood>().Update(
                    a => new weldetofood()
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
                        modifyTime = item.modifyTime,                        
                    }, a => a.id == item.id);
            }
            return result;
        }

        public bool UpdatePriceAsync(List<weldetofood> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                // Writes only posPrice, and writes it to the spec table rather than the item
                // table, using foodSpecIds as the spec row id; the store search sets that field to
                // the joined spec id.
                result &= Change<weldetofoodspec>().Update(
                    a => new weldetofoodspec
                    {
                        posPrice = item.posPrice                      
                    }, a => a.id == item.foodSpecIds);
            }
            return result;
        }

        public bool DeleteByIdAsync(long id)
        {
            // Soft delete: the row stays in the table with isDelete set, and the searches below
            // skip it by filtering on isDelete == false.
            return Change<weldetofood>().Update(a => new weldetofood() { isDelete = true }, a => a.id == id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (var id in ids)
            {
                result &= Change<weldetofood>().Update(a => new weldetofood() { isDelete = true }, a => a.id == id);
            }
            return result;
        }

        public List<weldetofood> GetCaChe()
        {
            // Returns every row with no filter applied here, so soft-deleted items are included.
            return base.GetList();
        }

        public weldetofood QueryById(long id)
        {
            weldetofood Cnpg = Change<weldetofood>().GetSingle(a => a.id == id);
            return Cnpg;
        }

        public List<weldetofood> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofood> List = new List<weldetofood>();

            Expressionable<weldetofood> query = Expressionable.Create<weldetofood>();
            query = query.And(a => a.isDelete == false);
            if (!string.IsNullOrEmpty(sName))
            {
                query = query.And(a =>  a.name.Contains(sName) || a.number.Contains(sName) || a.helpCode.Contains(sName) || a.pinYin.Contains(sName) || a.byName.Contains(sName));
            }

            // With a null pageIndex or pageSize, the lifted comparison is false, so every match is
            // returned and count keeps the value passed in.
            if (pageIndex >= 1 && pageSize > 0)
            {
                List = base.AsQueryable().WhereIF(true, query.ToExpression()).OrderBy(a => a.number).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                List = base.AsQueryable().WhereIF(true, query.ToExpression()).OrderBy(a => a.number).ToList();
            }
            return List; 
        }
        public List<weldetofood> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, long foodTypeId,string sName = "", int sPrinterType = 0, int printSchemeId = 0,int billType = 0, weldetostore store = null)
        {
            List<weldetofood> List = new List<weldetofood>();

            Expressionable<weldetofood,weldetofoodspec, weldetofoodcategory> query = Expressionable.Create<weldetofood, weldetofoodspec, weldetofoodcategory>();
            
            // A foodTypeId of 0 means all categories, and the search then starts from items of
            // this store.
            if (store != null && (foodTypeId == 0 || (foodTypeId > 0 && foodTypeId != store.corpId)))
                query = query.And((f,s,c) => f.storeId == store.id);    
          
            var orgIds = new List<int>();
            if (store != null && store.corpId > 0)
            {
                // Keeps only the store's non-deleted organisation links with orgType 0; their
                // organizationId values decide which items of the corporate store are also shown.
                var organs= Change<weldetostoreorganization>().AsQueryable().Where(p => p.isDelete == false && p.orgType == 0 && p.storeId == store.id).ToList();
                if (organs.Count > 0)
                {
                     orgIds = organs.Select(p => p.organizationId.Value).ToList();
                }
            }
            if (orgIds.Count > 0)
                query = query.Or((f, s, c) => f.storeId == store.corpId && orgIds.Contains(f.organizationId));
           
            query = query.And((f,s, c) => f.isDelete == false);
            if (foodTypeId > 0 && (store == null || foodTypeId != store.corpId))
            {
                // Only direct children are looked up: for foodTypeId 5 with child categories 8 and
                // 9, items in 5, 8 or 9 match, but items in a grandchild category do not.
                var typeIds = new weldetofoodcategoryServices().AsQueryable().Where(p => p.parentId == foodTypeId).Select(p => p.id).ToList();
                if(typeIds.Count > 0)
                    query = query.And((f, s, c) => f.foodTypeId == foodTypeId || typeIds.Contains(f.foodTypeId));
                else
                    query = query.And((f, s, c) => f.foodTypeId == foodTypeId);
            }                
            sName=sName.Trim();
            if (!string.IsNullOrEmpty(sName))
                query = query.And((f, s, c) => f.name.Contains(sName) || f.number.Contains(sName) ||s.code.Contains(sName) || f.byName.Contains(sName) || f.helpCode.Contains(sName) || f.pinYin.Contains(sName));
            // sPrinterType 1 keeps items not linked to printSchemeId, any other positive value
            // keeps only linked items, and 0 skips this filter.
            if (sPrinterType > 0)
            {
                var foodprintschemeIds = new weldetofoodprintschemeServices().AsQueryable().Where(p => p.printSchemeId == printSchemeId).Select(p => p.foodId).ToList();
                if(sPrinterType == 1)
                    query = query.And((f, s, c) => !foodprintschemeIds.Contains(f.id));
                else
                    query = query.And((f, s, c) => foodprintschemeIds.Contains(f.id));
            }
            // For billType 1 or 3 only items of type 1 or 3 are offered; other bill types get no
            // type filter.
            if(billType == 1 || billType == 3)
            {
                query = query.And((f, s, c) => f.type== 1 || f.type == 3);
                    
            }           
            // Drops items whose left-joined spec row is missing, so every result carries spec
            // prices and a spec id.
            query = query.And((f, s, c) => s.id>0);
            List = base.AsQueryable().LeftJoin<weldetofoodspec>((f, s) => f.foodSpecId == s.id)
                    .LeftJoin<weldetofoodcategory>((f, s,c) => f.foodTypeId == c.id).WhereIF(true, query.ToExpression())
                    .Select((f, s, c) => new weldetofood() { id = f.id, number = f.number, name = f.name, byName = f.byName,helpCode=f.helpCode, pinYin=f.pinYin, isChangePrice = f.isChangePrice, isDiscount = f.isDiscount, minDiscount = f.minDiscount, image = f.image, foodSpecName = s.specName, posPrice = s.posPrice,isHeft=f.isHeft,code=s.code,foodSpecIds=s.id, foodSpecId= s.id, vipPrice=s.vipPrice, purPrice=s.purPrice, rmoPrice=s.rmoPrice, type=f.type, sellStatus=f.sellStatus,categoryName=c.name, sort=f.sort})
                    .OrderBy(f=>f.sort).ToPageList(pageIndex ?? 1, pageSize ?? int.MaxValue, ref count) ;
            return List;
        }
        public List<weldetofood> QueryAsync(long typeId, string foodName)
        {
            List<weldetofood> List = new List<weldetofood>();
            Expressionable<weldetofood> query = Expressionable.Create<weldetofood>();
            query = query.And(a => a.isDelete == false && a.id > 0);
            // A typeId of 0 or below lists items of every category; a positive one matches that
            // category exactly, without its children.
            if (typeId > 0)
            {
                query = query.And(a => a.foodTypeId == typeId);
            }
            // Only the item name is searched here, unlike the paged searches that also match
            // codes, aliases and pinyin.
            if (foodName != null && foodName != "")
            {
                query = query.And(a => a.name.Contains(foodName));
            }
            List = base.AsQueryable().WhereIF(true, query.ToExpression()).OrderBy(a => a.id).ToList();
            return List;
        }
        public List<weldetofood> QueryByIdsAsync(List<long> Ids )
        {
            List<weldetofood> List = new List<weldetofood>();
            Expressionable<weldetofood> query = Expressionable.Create<weldetofood>();
            // An empty Ids list matches no row.
            if (Ids.Count == 0) return List;
            if (Ids.Count > 0)
            {
                query = query.And(a => Ids.Contains(a.id));
            }
            List = base.AsQueryable().WhereIF(true, query.ToExpression()).ToList();
            return List;
        }
        /// <summary>
        /// 根据传入的值返回菜品
        /// </summary>
        public List<weldetofood> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, Expressionable<weldetofood, weldetofoodspec> where)
        {
            List<weldetofood> list = new List<weldetofood>();
            // The caller's filter alone decides which rows match. Deleted items are not excluded
            // here unless that filter does it. Both page values must have values.
            list = AsQueryable().LeftJoin<weldetofoodspec>((f, s) => f.foodSpecId == s.id)
            .WhereIF(true, where.ToExpression())
           .Select((f, s) => new weldetofood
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
           }).OrderBy(f => f.sort).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            return list;
        }
    }
}
