/*
 * Stores top-up bonus rules and selects the ones a given top-up amount qualifies for. Deletes are
 * soft and set isDelete. The money, page and id queries return only rules that are undeleted and
 * have depositRuleStatus 1. Writes go through Change<weldetouserdepositrules>(), and reads go
 * through the base GetList and AsQueryable with Expressionable conditions and optional ToPageList
 * paging. Batch updates and deletes issue one call per item and report false if any call
 * failed.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FendaRo.Services
{
    public class weldetouserdepositrulesServices : Repository<weldetouserdepositrules>, IweldetouserdepositrulesServices
    {

        public bool InsertAsync(weldetouserdepositrules entity)
        {

            return Change<weldetouserdepositrules>().Insert(entity);
        }

        /// <summary>
        /// The base. prefix reaches the repository method; without it this method would call
        /// itself.
        /// </summary>
        public bool InsertOrUpdate(List<weldetouserdepositrules> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Writes every listed column onto the row with entity.id, including isDelete and
        /// depositRuleStatus. This call can therefore also restore a deleted rule or change its
        /// status.
        /// </summary>
        public bool UpdateAsync(weldetouserdepositrules entity)
        {

            return Change<weldetouserdepositrules>().Update(a => new weldetouserdepositrules
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                depositType = entity.depositType,
                depositMoney = entity.depositMoney,
                giveMoney = entity.giveMoney,
                giveIntegral = entity.giveIntegral,
                upGiveIntegral = entity.upGiveIntegral,
                twoUpGiveIntegral = entity.twoUpGiveIntegral,
                depositRuleStatus = entity.depositRuleStatus,
                isAccumulation = entity.isAccumulation,
                startTime = entity.startTime,
                endTime = entity.endTime,
                isDelete = entity.isDelete,
                createTime = entity.createTime,
                remark = entity.remark,
                couponId = entity.couponId,
                couponCount = entity.couponCount,
                userCategoryId = entity.userCategoryId,

                modifyTime = entity.modifyTime,

            },
            a => a.id == entity.id
            );

        }

        /// <summary>
        /// Writes the same column list as the single update, item by item. An empty list returns
        /// true; otherwise the result is false if any update fails.
        /// </summary>
        public bool UpdateAsync(List<weldetouserdepositrules> entity)
        {

            var flag = true;

            foreach (var item in entity)
            {
                flag &= Change<weldetouserdepositrules>().Update(a => new weldetouserdepositrules
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    depositType = item.depositType,
                    depositMoney = item.depositMoney,
                    giveMoney = item.giveMoney,
                    giveIntegral = item.giveIntegral,
                    upGiveIntegral = item.upGiveIntegral,
                    twoUpGiveIntegral = item.twoUpGiveIntegral,
                    depositRuleStatus = item.depositRuleStatus,
                    isAccumulation = item.isAccumulation,
                    startTime = item.startTime,
                    endTime = item.endTime,
                    isDelete = item.isDelete,
                    createTime = item.createTime,
                    remark = item.remark,
                    couponId = item.couponId,
                    couponCount = item.couponCount,
                    userCategoryId = item.userCategoryId,

                    modifyTime = item.modifyTime,
                },

                a => a.id == item.id
                );
            }

            return flag;

        }

        /// <summary>
        /// Soft delete: the rule stays in the table with isDelete true and drops out of every
        /// filtered query below.
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {

            return Change<weldetouserdepositrules>().Update(a => new weldetouserdepositrules
            {
                isDelete = true
            }, a => a.id == id);
        }

        /// <summary>
        /// Flags each id separately. Ids are int here, while the single delete takes a long.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var flag = true;

            foreach (var id in ids)
            {
                flag &= Change<weldetouserdepositrules>().Update(a => new weldetouserdepositrules
                {
                    isDelete = true
                },

                a => a.id == id
                );
            }

            return flag;

        }

        /// <summary>
        /// Unfiltered: returns deleted and inactive rules of every company and store.
        /// </summary>
        public List<weldetouserdepositrules> GetCaChe()
        {
            return GetList();
        }


        public List<weldetouserdepositrules> SelectByMoney(int corpId, int storeId, decimal Money)
        {
            // A rule qualifies when its depositMoney threshold is at most the top-up amount. For a
            // Money of 150 with rules at 100 and 200, only the 100 rule is returned; at 200 both
            // are. The result is every qualifying rule sorted by id, and this method does not pick
            // one among them.
            var item = GetList(a => a.corpId == corpId && a.storeId == storeId && a.isDelete == false && a.depositRuleStatus == 1 && a.depositMoney <= Money).OrderBy(a => a.id).ToList();
            return item;
        }



        public List<weldetouserdepositrules> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetouserdepositrules>();
            var pr = Expressionable.Create<weldetouserdepositrules>();
            // Unlike the category service, no store or company filter is applied here.
            pr = pr.And(a => a.isDelete == false && a.depositRuleStatus == 1);
            // Null or non-positive paging arguments fall through to the unpaged list, and count is
            // then left as passed.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // count receives the total number of matching rules, and rows are sorted by id
                // before the page is taken.
                list = AsQueryable().WhereIF(true, pr.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, pr.ToExpression()).OrderBy(a => a.id).ToList();
            }
            return list;
        }

        public List<weldetouserdepositrules> QueryAsync(long typeId)
        {
            var listNews = new List<weldetouserdepositrules>();
            var pr = Expressionable.Create<weldetouserdepositrules>();
            // Candidates are undeleted rules with depositRuleStatus 1 and a positive id, across
            // all companies and stores.
            pr = pr.And(a => a.isDelete == false && a.depositRuleStatus == 1 && a.id > 0);
            // A typeId of 0 or less returns all candidates; a positive typeId returns at most the
            // one rule with that id.
            if (typeId > 0)
            {
                pr = pr.And(a => a.id == typeId);
            }

            listNews = AsQueryable().WhereIF(true, pr.ToExpression()).OrderBy(a => a.id).ToList();

            return listNews;
        }
    }
}
