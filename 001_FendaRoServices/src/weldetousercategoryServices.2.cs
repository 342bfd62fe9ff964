using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;


namespace FendaRo.Services
{
    /// <summary>
    /// 用户分类表接口
    /// </summary>
	public  class weldetousercategoryServices : Repository<weldetousercategory>, IweldetousercategoryServices
    {
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="entity">实体类</param>
        public  bool InsertAsync(weldetousercategory entity)
        {
            // Inserts the entity as given; isDelete is stored with whatever value it carries.
            return Change<weldetousercategory>().Insert(entity);
        }

        /// <summary>
        /// 批量新增或更新
        /// </summary>
        /// <param name="entity">实体类集合</param>
        public  bool InsertOrUpdate(List<weldetousercategory> entity)
        {
			return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体类</param>
        public  bool UpdateAsync(weldetousercategory entity)
        {
			// Overwrites all listed columns of the row with matching id, including isDelete and
			// createTime, so passing a partial entity can undelete a category or reset its
			// creation time.
			return Change<weldetousercategory>().Update(a=>new weldetousercategory() {
				corpId = entity.corpId,
				storeId = entity.storeId,
				name = entity.name,
				sort = entity.sort,
				isShow = entity.isShow,
				createTime = entity.createTime,
				isDelete = entity.isDelete,
				sharingCode = entity.sharingCode,
				imageUrl = entity.imageUrl,
				modifyTime = entity.modifyTime,
				isDeposit = entity.isDeposit,
				isIntegral = entity.isIntegral,
			}, a=> a.id == entity.id);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体类</param>
        public  bool UpdateAsync(List<weldetousercategory> entity)
        {
			// An empty list returns true without any update.
			bool result=true;
			foreach (var item in entity)
			{
				// One update per item; a failure is never overwritten, so the result is false if any
				// item's update fails.
				result&= Change<weldetousercategory>().Update(a=>new weldetousercategory() {
					corpId = item.corpId,
					storeId = item.storeId,
					name = item.name,
					sort = item.sort,
					isShow = item.isShow,
					createTime = item.createTime,
					isDelete = item.isDelete,
					sharingCode = item.sharingCode,
					imageUrl = item.imageUrl,
					modifyTime = item.modifyTime,
					isDeposit = item.isDeposit,
					isIntegral = item.isIntegral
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
			// A soft delete that only sets isDelete. The row stays, and the queries below hide it
			// because they filter on isDelete == false.
			return Change<weldetousercategory>().Update(a=> new weldetousercategory() { isDelete =true}, a => a.id == id);
		}

        /// <summary>
        /// 按照ID批量删除
        /// </summary>
        /// <param name="ids">ID集合</param>
        public  bool DeleteByIdsAsync(int[] ids)
        {
            // Starts at true, so an empty array reports success.
            bool result=true;
            foreach (var id in ids)
            {
               // Flags each id separately; the return value is false if any update fails.
               result&= Change<weldetousercategory>().Update(a=> new weldetousercategory() { isDelete =true}, a => a.id ==id);
            }
            return result;
        }
		
        /// <summary>
        /// 获取缓存中的数据
        /// </summary>
        public List<weldetousercategory> GetCaChe()
        {
			// Unlike the other queries, this returns soft-deleted rows too.
			return base.GetList();
        }
				
        /// <summary>
        /// 按企业和门店查询数据
        /// </summary>
        public List<weldetousercategory> SelectByCorpId(int corpId, int storeId)
        {
            // Excludes soft-deleted categories but ignores isShow, so hidden categories are still
            // returned.
            return GetList(a => a.corpId == corpId && a.storeId == storeId && a.isDelete==false).OrderBy(a => a.id).ToList();
        }
		
        /// <summary>
        /// 根据条件查询分页数据
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="sName">模糊搜索</param>
        /// <returns></returns>
        public List<weldetousercategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName,int storeId)
        {
            List<weldetousercategory> d = new List<weldetousercategory>();
            //创建Expression表达式
            Expressionable<weldetousercategory> where = Expressionable.Create<weldetousercategory>();
            where = where.And(a => a.isDelete == false && a.storeId == storeId);
            // A null or empty sName adds no name filter; only the store and not-deleted conditions
            // apply.
            if (!string.IsNullOrEmpty(sName))
            {
                where = where.And(a => a.name.Contains(sName) || a.id.Equals(sName));
            }
			
            // Null, zero or negative paging values make this false and return the full filtered
            // list.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // Rows are ordered by sort in the database before the page is taken, so sort
                // order holds across pages.
                d = AsQueryable()
                    .WhereIF(true, where.ToExpression()).OrderBy(a => a.sort, OrderByType.Asc)
                    .ToPageList(pageIndex.Value, pageSize.Value, ref count).OrderBy(a => a.sort).ToList();
            }
            else
            {
                d = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a=> a.sort, OrderByType.Asc).ToList();
            }
            return d;
        }

        /// <summary>
        /// 根据条件查询数据
        /// </summary>
        /// <param name="typeId">ID</param>
        /// <returns></returns>
        public List<weldetousercategory> QueryAsync(long typeId,int storeId)
        {
            var d = new List<weldetousercategory>();

            //创建Expression表达式
            Expressionable<weldetousercategory> where = Expressionable.Create<weldetousercategory>();
            where = where.And(a => a.isDelete == false && a.isShow == true && a.id>0 && a.storeId == storeId);
            // With typeId zero or less, all visible, not-deleted categories of the store are
            // returned. Otherwise at most the one matching id is returned.
            if (typeId > 0)
            {
                where = where.And(a => a.id == typeId );
            }

            d = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.sort, OrderByType.Asc).ToList();
            return d;

        }
    }
}
