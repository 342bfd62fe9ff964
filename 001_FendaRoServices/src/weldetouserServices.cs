/*
 * Provides data access for weldetouser rows on top of the SqlSugar-based generic Repository,
 * hiding several base members with new so that they run synchronously and return a bool. Deletion
 * is soft: rows get isDelete set to true, and QueryPageAsync, SelectByCorpId and QueryAsync filter
 * those rows out. GetCaChe and SelectUserById apply no such filter. Updates write a fixed set of
 * columns, matched by id. SelectUserById adds discount details from the user's grade, which it
 * reads through weldetousergradeServices.
 */
using System;
using System.Collections.Generic;
using FendaRo.Repository;
using FendaRo.Model;
using System.Linq;
using SqlSugar;


namespace FendaRo.Services
{
    /// <summary>
    /// The class Services
    ///	Implemented IweldetouserServices
    /// </summary>	

    public class weldetouserServices : Repository<weldetouser>, IweldetouserServices
    {
        public weldetouserServices() : base(null)
        {
        }

        /// <summary>
        /// Despite its name, this method runs synchronously and returns the bool that Insert gives
        /// on the Change&lt;weldetouser&gt;() handle.
        /// </summary>
        public new bool InsertAsync(weldetouser entity)
        {
            return Change<weldetouser>().Insert(entity);
        }

        public new bool InsertOrUpdate(List<weldetouser> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public new bool UpdateAsync(weldetouser entity)
        {
            // Only the columns named in the initializer are written, on the row whose id equals
            // entity.id. id, gradeName, rechargeBalance and the discount fields are not written.
            return Change<weldetouser>().Update(a => new weldetouser { userName = entity.userName, staffId = entity.staffId, creatorId = entity.creatorId, sysUserId = entity.sysUserId, passWord = entity.passWord, mobile = entity.mobile, sex = entity.sex, birthday = entity.birthday, avatarImage = entity.avatarImage, nickName = entity.nickName, balance = entity.balance, giftBalance = entity.giftBalance, point = entity.point, grade = entity.grade, createTime = entity.createTime, updataTime = entity.updataTime, status = entity.status, parentId = entity.parentId, userWx = entity.userWx, isDelete = entity.isDelete, quantity = entity.quantity, storeId = entity.storeId, corpId = entity.corpId, userCategoryId = entity.userCategoryId, source = entity.source, shareFlag = entity.shareFlag, modifyTime = entity.modifyTime, starDate=entity.starDate,endDate= entity.endDate, number = entity.number }, a => a.id == entity.id);
        }

        public new bool UpdateAsync(List<weldetouser> entity)
        {
            // The flag turns false if any update fails. An empty list returns true.
            var reslutAll = true;
            foreach (var item in entity)
            {
                // The &= operator evaluates both sides, so every item still gets its own Update
                // call after an earlier one fails.
                reslutAll &= Change<weldetouser>().Update(a => new weldetouser { userName = item.userName, staffId = item.staffId, creatorId = item.creatorId, sysUserId = item.sysUserId, passWord = item.passWord, mobile = item.mobile, sex = item.sex, birthday = item.birthday, avatarImage = item.avatarImage, nickName = item.nickName, balance = item.balance, giftBalance = item.giftBalance, point = item.point, grade = item.grade, createTime = item.createTime, updataTime = item.updataTime, status = item.status, parentId = item.parentId, userWx = item.userWx, isDelete = item.isDelete, quantity = item.quantity, storeId = item.storeId, corpId = item.corpId, userCategoryId = item.userCategoryId, source = item.source, shareFlag = item.shareFlag, modifyTime = item.modifyTime, starDate = item.starDate, endDate = item.endDate, number = item.number }, a => a.id == item.id);
            }
            return reslutAll;
        }

        public new bool DeleteByIdAsync(long id)
        {
            // The row stays in the table. The query methods below skip it because they filter on
            // isDelete being false.
            return Change<weldetouser>().Update(a => new weldetouser { isDelete = true }, a => a.id == id);
        }

        public new bool DeleteByIdsAsync(int[] ids)
        {
            // As in the list update, any failed id gives false. An empty array returns true.
            var reslutAll = true;
            foreach (var id in ids)
            {
                // The int id widens to long to compare with the id column.
                reslutAll &= Change<weldetouser>().Update(a => new weldetouser { isDelete = true }, a => a.id == id);
            }
            return reslutAll;
        }


        public new List<weldetouser> GetCaChe()
        {
            // GetList has no filter here, so soft-deleted rows and rows from every store are
            // returned.
            return GetList();
        }

        /// <summary>
        /// count is written by ToPageList only in the paged branch. In the unpaged branch it keeps
        /// the caller's value.
        /// </summary>
        public List<weldetouser> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, long typeId, string sName, int storeId)
        {
            var resultList = new List<weldetouser>();
            var whereExpressionable = Expressionable.Create<weldetouser>();
            // The store filter and the not-deleted filter apply on every call. The later
            // conditions are ANDed onto them.
            whereExpressionable = whereExpressionable.And(a => a.isDelete == false && a.storeId == storeId);
            if (typeId > 0)
            {
                // A typeId of zero or below means no category filter.
                whereExpressionable = whereExpressionable.And(a => a.userCategoryId == typeId);
            }
            if (!string.IsNullOrEmpty(sName))
            {
                // The search text matches a substring in any of the four fields, so "13" finds
                // users whose number, mobile, name or nickname contains it.
                whereExpressionable = whereExpressionable.And(a => a.userName.Contains(sName) || a.number.Contains(sName) || a.mobile.Contains(sName) || a.nickName.Contains(sName));
            }

            // Comparisons with a null int? are false, so a null, zero or negative index or size
            // falls through to the unpaged branch. For example, pageIndex 2 with pageSize 10
            // yields rows 11 to 20.
            if (pageIndex >= 1 && pageSize > 0)//分页
            {
                // The left join keeps users whose grade has no match in weldetousergrade.
                // rechargeBalance is balance minus giftBalance, so a balance of 150 with a
                // giftBalance of 50 gives 100.
                resultList = AsQueryable().WhereIF(true, whereExpressionable.ToExpression()).LeftJoin<weldetousergrade>((f, s) => f.grade == s.id).Select((f, s) => new weldetouser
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
                    gradeName=s.title,
                    starDate = f.starDate, 
                    endDate = f.endDate,
                    rechargeBalance = f.balance- f.giftBalance.Value

                }).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else//不分页
            {
                // This branch has no join, so gradeName and rechargeBalance are not filled. Rows
                // come out newest id first.
                resultList = AsQueryable().WhereIF(true, whereExpressionable.ToExpression()).OrderBy(a => a.id, OrderByType.Desc).ToList();
            }
            return resultList;
        }

        public List<weldetouser> SelectByCorpId(int corpId, int storeId)
        {
            // The rows are sorted by ascending id in memory after GetList returns them.
            return GetList(a => a.corpId == corpId && a.storeId == storeId && a.isDelete == false)
                .OrderBy(a => a.id).ToList();
        }

        public List<weldetouser> QueryAsync(long typeId)
        {
            var resultList = new List<weldetouser>();
            var whereExpressionable = Expressionable.Create<weldetouser>();
            // The id > 0 condition leaves out rows with a zero or negative id.
            whereExpressionable = whereExpressionable.And(a => a.isDelete == false&&a.id>0);
            if (typeId > 0)
            {
                // typeId is matched as decimal text inside number or mobile, so 138 matches any
                // mobile containing "138".
                whereExpressionable = whereExpressionable.And(a => a.number.Contains(Convert.ToString(typeId)) || a.mobile.Contains(Convert.ToString(typeId)));
            }
            resultList = AsQueryable().WhereIF(true, whereExpressionable.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            return resultList;
        }

        public weldetouser SelectUserById(long id)
        {
            // No isDelete check is made here, so a soft-deleted user can still be returned.
            var entity= Change<weldetouser>().GetSingle(a => a.id == id);
            if(entity!=null)
            {//附加折扣类型信息
                // A new grade service instance looks up the grade by the user's grade value.
                var grande = new weldetousergradeServices().GetById(entity.grade);
                // When no grade is found, discountType and discountValue keep whatever the loaded
                // entity already holds.
                if(grande!=null)
                {
                    entity.discountType = grande.discountType;
                    entity.discountValue = grande.discountValue;
                }
            }
            return entity;
        }

    }

}
