/*
 * Reads and writes member rows, joining grade rows for the grade title and the discount. Writes go
 * through Change<weldetouser>() or base repository calls. Deletes are soft: they only set
 * isDelete, so rows stay in the table. Most queries filter on isDelete == false, and the list
 * query also narrows by store, category and a search text. Single lookups copy discount fields
 * from the member's grade onto the returned member.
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
    /// <summary>
    /// Inherits the generic repository for weldetouser, so base.InsertOrUpdate, base.GetList and
    /// AsQueryable act on the member table.
    /// </summary>
    public class weldetouserServices : Repository<weldetouser>, IweldetouserServices
    {
        /// <summary>
        /// Inserts the whole entity and returns the bool reported by the insert call.
        /// </summary>
        public bool InsertAsync(weldetouser entity)
        {
            return this.Change<weldetouser>().Insert(entity);       
             
        }

        

        /// <summary>
        /// Hands the whole list to the base repository's InsertOrUpdate and returns its result
        /// unchanged.
        /// </summary>
        public bool InsertOrUpdate(List<weldetouser> entity)
        {
            return base.InsertOrUpdate(entity);
        }


        /// <summary>
        /// Overwrites every listed column of the row whose id equals entity.id. The id itself,
        /// gradeName, rechargeBalance and the discount fields are never written here.
        /// </summary>
        public bool UpdateAsync(weldetouser entity)
        {
           
            return  this.Change<weldetouser>().Update(a => new weldetouser
            {
                
                userName = entity.userName,
                staffId = entity.staffId,
                creatorId = entity.creatorId,
                sysUserId = entity.sysUserId,
                passWord = entity.passWord,
                mobile = entity.mobile,
                sex = entity.sex,
                birthday = entity.birthday,
                avatarImage = entity.avatarImage,
                nickName = entity.nickName,
                balance = entity.balance,
                giftBalance = entity.giftBalance,
                point = entity.point,
                grade = entity.grade,
                createTime = entity.createTime,
                updataTime = entity.updataTime,
                status = entity.status,
                parentId = entity.parentId,
                userWx = entity.userWx,
                isDelete = entity.isDelete,
                quantity = entity.quantity,
                storeId = entity.storeId,
                corpId = entity.corpId,
                userCategoryId = entity.userCategoryId,
                source = entity.source,
                shareFlag = entity.shareFlag,
                modifyTime = entity.modifyTime,
                starDate = entity.starDate,
                endDate = entity.endDate,
                number = entity.number
            }
            , a => a.id == entity.id);
           
        }

        /// <summary>
        /// Runs one column update per item, each matched by its own id.
        /// </summary>
        public bool UpdateAsync(List<weldetouser> entity)
        {
            // Stays true when the list is empty, since the loop never runs.
            var result = true;
            foreach (var item in entity)
            {
                // Each pass is combined into result, so the returned value is true only when every
                // item's update succeeded.
                result &= this.Change<weldetouser>().Update(a => new weldetouser
                {
                    
                    userName = item.userName,
                    staffId = item.staffId,
                    creatorId = item.creatorId,
                    sysUserId = item.sysUserId,
                    passWord = item.passWord,
                    mobile = item.mobile,
                    sex = item.sex,
                    birthday = item.birthday,
                    avatarImage = item.avatarImage,
                    nickName = item.nickName,
                    balance = item.balance,
                    giftBalance = item.giftBalance,
                    point = item.point,
                    grade = item.grade,
                    createTime = item.createTime,
                    updataTime = item.updataTime,
                    status = item.status,
                    parentId = item.parentId,
                    userWx = item.userWx,
                    isDelete = item.isDelete,
                    quantity = item.quantity,
                    storeId = item.storeId,
                    corpId = item.corpId,
                    userCategoryId = item.userCategoryId,
                    source = item.source,
                    shareFlag = item.shareFlag,
                    modifyTime = item.modifyTime,
                    starDate = item.starDate,
                    endDate = item.endDate,
                    number = item.number

                }
                , a => a.id == item.id); ;
            }
            return result;
        }


        /// <summary>
        /// Soft delete: only isDelete is set to true for the matching id, and the row stays in the
        /// table.
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return this.Change<weldetouser>().Update(a => new weldetouser
            {
                    isDelete = true
            }, a => a.id == id);
        }

        /// <summary>
        /// Soft-deletes each id in turn with the same update as DeleteByIdAsync.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Returns true for an empty array. Otherwise it is false if any id's update fails.
            var result = true;
            foreach (var id in ids)
            {
                result &= this.Change<weldetouser>().Update(a => new weldetouser
                {
                        isDelete = true
                }, a => a.id == id);
            }

            return result;
        }


        /// <summary>
        /// Calls GetList with no predicate, so this method does not exclude rows whose isDelete is
        /// set.
        /// </summary>
        public List<weldetouser> GetCaChe()
        {
            return base.GetList();
        }




        /// <summary>
        /// Builds one filter and then chooses between a paged, grade-joined projection and a plain
        /// unpaged list. count is written only in the paged branch.
        /// </summary>
        public List<weldetouser> QueryPageAsync(ref int count, int? pageIndex, int? pageSize,long typeId,string sName,int storeId)
        {

            var list = new List<weldetouser>();

            var context = Expressionable.Create<weldetouser>();
            // Always applied: non-deleted members of the given store.
            context.And(a => a.isDelete == false &&  a.storeId == storeId);
            // A typeId of 0 or less skips the category filter.
            if (typeId > 0)
            {
                context.And(a => a.userCategoryId == typeId);
            }

            // Null or empty sName skips the search. Otherwise it is a substring match on name,
            // number, mobile or nickname, so "13" matches any of those containing "13".
            if (!string.IsNullOrEmpty(sName))
            {
                context.And(a => a.userName.Contains(sName) || a.number.Contains(sName) || a.mobile.Contains(sName) || a.nickName.Contains(sName));
            }
            // With a null pageIndex or pageSize the comparison is false, which falls through to
            // the unpaged branch.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The left join keeps members with no matching grade. For them gradeName comes
                // from a missing s.title.
                list = this.AsQueryable()
                 .WhereIF(true, context.ToExpression())
               .LeftJoin<weldetousergrade>((f, s) => f.grade == s.id)
               .Select((f, s) => new weldetouser
               {
                   id = f.id,                 
                   number = f.number,
                   userName = f.userName,      
                   staffId = f.staffId,
                   creatorId = f.creatorId,
                   sysUserId = f.sysUserId,
                   passWord = f.passWord,
                   mobile = f.mobile,
                   sex = f.sex,
                   birthday = f.birthday,
                   avatarImage = f.avatarImage,
                   nickName = f.nickName,
                   balance = f.balance,
                   giftBalance = f.giftBalance,
                   point = f.point,
                   grade = f.grade,
                   createTime = f.createTime,
                   updataTime = f.updataTime,
                   status = f.status,
                   parentId = f.parentId,
                   userWx = f.userWx,
                   isDelete = f.isDelete,
                   quantity = f.quantity,
                   storeId = f.storeId,
                   corpId = f.corpId,
                   userCategoryId = f.userCategoryId,
                   source = f.source,
                   shareFlag = f.shareFlag,
                   modifyTime = f.modifyTime,
                   gradeName = s.title,
                   starDate = f.starDate,
                   endDate = f.endDate,
                   rechargeBalance=f.balance-f.giftBalance.Value
               }).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // Unpaged results have no join, so gradeName and rechargeBalance are not filled.
                // Rows are sorted by id ascending.
                list = this.AsQueryable()
                .WhereIF(true, context.ToExpression())
                .OrderBy(a => a.id).ToList();
            }

            return list;
        }


        /// <summary>
        /// Returns non-deleted members matching both company and store, ordered by id ascending.
        /// </summary>
        public List<weldetouser> SelectByCorpId(int corpId,int storeId)
        {
                var response = base.GetList(a => a.corpId == corpId && a.storeId == storeId && a.isDelete == false).OrderBy(a => a.id).ToList();

            return response;
        }

        /// <summary>
        /// Searches by the decimal text of typeId rather than by category.
        /// </summary>
        public List<weldetouser> QueryAsync(long typeId)
        {
            var list = new List<weldetouser>();

            var context = Expressionable.Create<weldetouser>();
            // Base condition: not deleted and a positive id.
            context.And(a => a.isDelete == false && a.id > 0);
            if (typeId > 0)
            {
                // For typeId 138 the text "138" is sought inside number or mobile, within the
                // And conditions.
                context.And(a => a.number.Contains(Convert.ToString(typeId)) || a.mobile.Contains(Convert.ToString(typeId)));
            }
          
            
                // A typeId of 0 or less returns every row that meets the base condition, ordered
                // by id.
                list = this.AsQueryable().WhereIF(true, context.ToExpression())
                                         .OrderBy(a => a.id).ToList();
            

            return list;
        }

        /// <summary>
        /// 根据用户ID查询用户数据
        /// </summary>
        /// <param name="id">会员ID</param>
        /// <returns></returns>
        public weldetouser SelectUserById(long id)
        {
            // Returns null when no member has this id, and the grade lookup is then skipped.
            var response = this.Change<weldetouser>().GetSingle(a => a.id == id);

            if (response != null)
            {
                // Looks up the member's grade through a new weldetousergradeServices instance.
                var model = new weldetousergradeServices().GetById(response.grade);
                // If the grade is not found, the discount fields keep whatever the member row
                // carried.
                if (model != null)
                {
                    response.discountType = model.discountType;
                    response.discountValue = model.discountValue;
                }
               
            }

            return response;
        }

    }


}
