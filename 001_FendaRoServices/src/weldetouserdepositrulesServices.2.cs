/*
 * Provides data access for deposit rule records on top of the generic Repository base, with every
 * write going through Change<weldetouserdepositrules>(). Deletion is soft: the delete methods only
 * set isDelete to true, and the query methods then exclude those rows, while the money, paged and
 * id queries also require depositRuleStatus equal to 1. GetCaChe returns the base GetList result
 * with no filter of its own. The batch update and batch delete make one database call per item and
 * combine the results with a logical AND.
 */
using System.Collections.Generic;
using System.Linq;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;


namespace FendaRo.Services
{
    /// <summary>
    /// 用户储值规则表接口
    /// </summary>
	public  class weldetouserdepositrulesServices : Repository<weldetouserdepositrules>, IweldetouserdepositrulesServices
    {
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="entity">实体类</param>
        public  bool InsertAsync(weldetouserdepositrules entity)
        {
            return Change<weldetouserdepositrules>().Insert(entity);
        }

        /// <summary>
        /// 批量新增或更新
        /// </summary>
        /// <param name="entity">实体类集合</param>
        public  bool InsertOrUpdate(List<weldetouserdepositrules> entity)
        {
			return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体类</param>
        public  bool UpdateAsync(weldetouserdepositrules entity)
        {
			// Only the listed columns are written, and id is used only to find the row, so it is
			// never changed.
			return Change<weldetouserdepositrules>().Update(a=>new weldetouserdepositrules() {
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
			}, a=> a.id == entity.id);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体类</param>
        public  bool UpdateAsync(List<weldetouserdepositrules> entity)
        {
			// Starting at true means an empty list returns true without touching the database.
			bool result=true;
			foreach (var item in entity)
			{
				// Each rule is updated on its own; result is false if any item's update fails.
				result&= Change<weldetouserdepositrules>().Update(a=>new weldetouserdepositrules() {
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
                    modifyTime = item.modifyTime
					}, a=> a.id == item.id);
			}
			return result;
        }
        /// <summary>
        /// 按照ID删除
        /// </summary>
        /// <param name="id">ID</param>
        public  bool DeleteByIdAsync(long id)
        {
			// Marks the row instead of removing it, so the rule stays in the table but drops out
			// of every query here that requires isDelete to be false.
			return Change<weldetouserdepositrules>().Update(a=> new weldetouserdepositrules() { isDelete =true}, a => a.id == id);
		}

        /// <summary>
        /// 按照ID批量删除
        /// </summary>
        /// <param name="ids">ID集合</param>
        public  bool DeleteByIdsAsync(int[] ids)
        {
            // An empty ids array returns true and makes no database call.
            bool result=true;
            foreach (var id in ids)
            {
               // Each id is flagged separately; result is false if any update fails, as a failure
               // is never overwritten.
               result&= Change<weldetouserdepositrules>().Update(a=> new weldetouserdepositrules() { isDelete =true}, a => a.id ==id);
            }
            return result;
        }
		
        /// <summary>
        /// 获取缓存中的数据
        /// </summary>
        public List<weldetouserdepositrules> GetCaChe()
        {
			// Applies no isDelete or status filter, so flagged and inactive rules are returned
			// alongside active ones.
			return base.GetList();
        }

        /// <summary>
        /// 按储值金额查询有效规则
        /// </summary>
        public List<weldetouserdepositrules> SelectByMoney(int corpId, int storeId, decimal Money)
        {
            // Matches depositMoney exactly rather than by range: with a rule stored for 100, a
            // Money of 150 finds nothing. Results are ordered by id after they are fetched.
            return GetList(a => a.corpId == corpId && a.storeId == storeId && a.isDelete==false && a.depositRuleStatus==1 && a.depositMoney==Money).OrderBy(a => a.id).ToList();
        }

        /// <summary>
        /// 根据条件查询分页数据
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="sName">模糊搜索</param>
        /// <returns></returns>
        public List<weldetouserdepositrules> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            // Only deleted and inactive rules are excluded by the filter built below.
            var d = new List<weldetouserdepositrules>();
            //创建Expression表达式
            Expressionable<weldetouserdepositrules> where = Expressionable.Create<weldetouserdepositrules>();
            where = where.And(a => a.isDelete == false && a.depositRuleStatus==1);
			
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The rows are sorted by id before the page is cut, so the order holds across
                // pages. count gets the total.
                d = AsQueryable()
                    .WhereIF(true, where.ToExpression())
                    .OrderBy(a => a.id, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // Reached when either paging value is null, pageIndex is below 1 or pageSize is 0
                // or less; every matching row is returned and count keeps the value the caller
                // passed in.
                d = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a=> a.id, OrderByType.Asc).ToList();
            }
            return d;
        }

        /// <summary>
        /// 根据条件查询数据
        /// </summary>
        /// <param name="typeId">ID</param>
        /// <returns></returns>
        public List<weldetouserdepositrules> QueryAsync(long typeId)
        {
            // The a.id > 0 condition below is always applied, so a row with id 0 or less is never
            // returned, even when typeId is 0.
            var d = new List<weldetouserdepositrules>();
            //创建Expression表达式
            Expressionable<weldetouserdepositrules> where = Expressionable.Create<weldetouserdepositrules>();
            where = where.And(a => a.isDelete == false && a.depositRuleStatus == 1 && a.id>0);

            // A typeId of 0 or less adds no id filter and returns every active, undeleted rule;
            // for example, a typeId of 7 returns at most the one rule with id 7.
            if (typeId > 0)
            {
                where = where.And(a => a.id == typeId );
            }
            // Sorting happens in the query, so the list comes back in ascending id order.
            d = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            return d;
        }
    }
}
