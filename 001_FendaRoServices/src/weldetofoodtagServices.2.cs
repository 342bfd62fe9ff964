/*
 * Manages food tags with soft deletion: both delete methods set isDelete to true instead of
 * removing rows, and QueryPageAsync and QueryAsync keep only rows whose isDelete is false. Updates
 * match by id and overwrite type, content, modifyTime, corpId, storeId and isDelete together.
 * GetCaChe returns GetList without adding the isDelete filter, so soft-deleted rows can appear
 * there.
 */
using FendaRo.Model;
using FendaRo.Repository;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using Yitter.IdGenerator;
using Newtonsoft.Json;
using FendaRo.Library;

namespace FendaRo.Services
{
	/// <summary>
	/// 食物标记表

	/// </summary>
	public class weldetofoodtagServices : Repository<weldetofoodtag>, IweldetofoodtagServices
 	{
		 
		public bool InsertAsync(weldetofoodtag entity)
    	{
			return Change<weldetofoodtag>().Insert(entity);
		}

		/// <summary>
		/// 批量添加
		/// </summary>
		/// <returns></returns>
		public bool InsertOrUpdate(List<weldetofoodtag> entity)
		{
			 
			return base.InsertOrUpdate(entity);
			 

		}

		/// <summary>
		/// isDelete is written from the entity as well, so an entity that carries isDelete false
		/// brings a soft-deleted row back into the queries.
		/// </summary>
		public bool UpdateAsync(weldetofoodtag entity)
    	{
			return Change<weldetofoodtag>().Update(a => new weldetofoodtag
			{
				type = entity.type,
				content = entity.content,
				modifyTime = entity.modifyTime,
				corpId=entity.corpId,
				storeId=entity.storeId,
				isDelete=entity.isDelete
			}, a => a.id == entity.id);
		}

		/// <summary>
		/// The result is false if any update fails; an empty list returns true.
		/// </summary>
		public bool UpdateAsync(List<weldetofoodtag> entity)
		{
			bool result = true;
			foreach (weldetofoodtag m in entity)
			{
				result&=Change<weldetofoodtag>().Update(a => new weldetofoodtag
				{
					type = m.type,
					content = m.content,
					modifyTime = m.modifyTime,
					corpId = m.corpId,
					storeId = m.storeId,
					isDelete = m.isDelete
				}, a => a.id == m.id);
			}
			return result;
		}

		/// <summary>
		/// This is a soft delete: the row stays in the table and only isDelete changes.
		/// </summary>
		public bool DeleteByIdAsync(long id)
		{
			return Change<weldetofoodtag>().Update(a => new weldetofoodtag
			{
				 
				isDelete=true
			}, a => a.id == id);
		}

		public bool DeleteByIdsAsync(int[] ids)
		{
			// The result is false if any update fails; an empty array returns true.
			bool result = true;
			foreach (var id in ids)
			{
				result &= Change<weldetofoodtag>().Update(a => new weldetofoodtag
				{

					isDelete = true
				}, a => a.id == id);
			}
			return result;
		}
 
		public List<weldetofoodtag> GetCaChe() {
  			return GetList();
  		}

		/// <summary>
		/// sName is not used here; the only condition is isDelete false.
		/// </summary>
		public List<weldetofoodtag> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
		{
			List<weldetofoodtag> list = new List<weldetofoodtag>();
			var where = Expressionable.Create<weldetofoodtag>();
			where = where.And(a => a.isDelete==false);
			// The rows are sorted by id before the page is cut. An invalid page index or size returns
			// all rows and leaves count untouched.
			if (pageIndex >= 1 && pageSize > 0)
				list = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
			else
				list = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToList();
			return list;
		}

		public List<weldetofoodtag> QueryAsync(long typeId)
		{
			 
			List<weldetofoodtag> list = new List<weldetofoodtag>();
			var where = Expressionable.Create<weldetofoodtag>();
			where = where.And(a => a.isDelete==false&&a.id>0);

			// typeId filters the type column, not id. A typeId of 3 gives the non-deleted rows of
			// type 3, while 0 or less gives every non-deleted row with a positive id.
			if (typeId > 0)
				where = where.And(a => a.type == typeId);
			 

			list = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToList();
			return list;
		}
		 



	}
}
