using System.Collections.Generic;
using System.Linq;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;


namespace FendaRo.Services
{
    /// <summary>
    /// 用户余额表接口
    /// </summary>
	public  class weldetouserbalanceServices : Repository<weldetouserbalance>, IweldetouserbalanceServices
    {
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="entity">实体类</param>
        public  bool InsertAsync(weldetouserbalance entity)
        {
            // Writes every mapped column of the entity as given; nothing is defaulted or checked
            // here.
            return Change<weldetouserbalance>().Insert(entity);
        }

        /// <summary>
        /// 批量新增或更新
        /// </summary>
        /// <param name="entity">实体类集合</param>
        public  bool InsertOrUpdate(List<weldetouserbalance> entity)
        {
			return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体类</param>
        public  bool UpdateAsync(weldetouserbalance entity)
        {
			// Overwrites every listed column of the row whose id matches, including createTime, so
			// the caller must pass the full current record or those fields are replaced with its
			// values.
			return Change<weldetouserbalance>().Update(a=>new weldetouserbalance() {
				orderId = entity.orderId,
				userId = entity.userId,
				type = entity.type,
				storeId = entity.storeId,
				money = entity.money,
				giftAmount = entity.giftAmount,
				balance = entity.balance,
				giftBalance = entity.giftBalance,
				sourceId = entity.sourceId,
				memo = entity.memo,
				createTime = entity.createTime,
				corpId = entity.corpId,
				cardItemId = entity.cardItemId,
				quantity = entity.quantity,
				balanceQuantity = entity.balanceQuantity,
				sysUserId = entity.sysUserId,
				payStatus = entity.payStatus,
				paymentCode = entity.paymentCode,
				status = entity.status,
			}, a=> a.id == entity.id);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体类</param>
        public  bool UpdateAsync(List<weldetouserbalance> entity)
        {
			// Starts at true, so an empty list reports success without touching the database.
			bool result=true;
			foreach (var item in entity)
			{
				// Each item is a separate update, and a failure is never overwritten, so the
				// return value is false if any update fails. Unlike the single-item update,
				// payStatus and status are not written here and keep their stored values.
				result&= Change<weldetouserbalance>().Update(a=>new weldetouserbalance() {
					orderId = item.orderId,
					userId = item.userId,
					type = item.type,
					storeId = item.storeId,
					money = item.money,
					giftAmount = item.giftAmount,
					balance = item.balance,
					giftBalance = item.giftBalance,
					sourceId = item.sourceId,
					memo = item.memo,
					createTime = item.createTime,
					corpId = item.corpId,
					cardItemId = item.cardItemId,
					quantity = item.quantity,
					balanceQuantity = item.balanceQuantity,
					paymentCode = item.paymentCode,
					sysUserId = item.sysUserId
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
			// This is a hard delete: the row is removed, unlike categories and deposit rules,
			// which only get flagged.
			return Change<weldetouserbalance>().DeleteById(id);
        }

        /// <summary>
        /// 按照ID批量删除
        /// </summary>
        /// <param name="ids">ID集合</param>
        public  bool DeleteByIdsAsync(int[] ids)
        {
            // An empty array returns true with no delete issued.
            var result=true;
            foreach (var id in ids)
            {
                // Each id is deleted separately and a failure is never overwritten, so the result
                // is false if any delete fails.
                result &= Change<weldetouserbalance>().DeleteById(id);
            }
            return result;
        }
		
        /// <summary>
        /// 获取缓存中的数据
        /// </summary>
        public List<weldetouserbalance> GetCaChe()
        {
			return base.GetList();
        }
				
        /// <summary>
        /// 按企业和门店查询数据
        /// </summary>
        public List<weldetouserbalance> SelectByCorpId(int corpId,int storeId)
        {
            // Returns every row for the company and store pair with no status filter, sorted by id
            // in memory after loading.
            return GetList(a => a.corpId == corpId && a.storeId == storeId).OrderBy(a => a.id).ToList();
        }
		
        /// <summary>
        /// 根据条件查询分页数据
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="sName">模糊搜索</param>
        /// <returns></returns>
        public List<weldetouserbalance> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var d = new List<weldetouserbalance>();
            //创建Expression表达式
            Expressionable<weldetouserbalance> where = Expressionable.Create<weldetouserbalance>();
			
            // A null pageIndex or pageSize makes these lifted comparisons false, so nulls, zero or
            // negative values fall through to the unpaged query.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // Rows are sorted by id in the database before the page is cut, so the ordering
                // applies across pages. count receives the
                // total row count.
                d = AsQueryable()
                    .WhereIF(true, where.ToExpression())
                    .OrderBy(a => a.id, OrderByType.Asc)
                    .ToPageList(pageIndex.Value, pageSize.Value, ref count).OrderBy(a => a.id).ToList();
            }
            else
            {
                d = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a=> a.id, OrderByType.Asc).ToList();
            }
            return d;
        }

        /// <summary>
        /// 根据条件查询数据
        /// </summary>
        /// <param name="typeId">ID</param>
        /// <returns></returns>
        public List<weldetouserbalance> QueryAsync(long typeId)
        {
            var d = new List<weldetouserbalance>();

            //创建Expression表达式
            Expressionable<weldetouserbalance> where = Expressionable.Create<weldetouserbalance>();

            // A typeId of zero or less adds no condition, so the whole table is returned.
            if (typeId > 0)
            {
                where = where.And(a => a.id == typeId );
            }

            d = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            return d;
        }
    }
}
