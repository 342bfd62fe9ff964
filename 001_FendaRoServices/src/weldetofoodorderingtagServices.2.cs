using FendaRo.Model;
using FendaRo.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using Yitter.IdGenerator;
using Newtonsoft.Json;
using FendaRo.Library;

namespace FendaRo.Services
{
	/// <summary>
	/// 订单附属标签表

	/// </summary>
	public class weldetofoodorderingtagServices : Repository<weldetofoodorderingtag>, IweldetofoodorderingtagServices
 	{
		 
		/// <summary>
		/// Inserts synchronously despite the name; returns the repository's insert result.
		/// </summary>
		public bool InsertAsync(weldetofoodorderingtag entity)
    	{
			return Change<weldetofoodorderingtag>().Insert(entity);
		}

		public bool InsertOrUpdate(List<weldetofoodorderingtag> entity)
		{
			return base.InsertOrUpdate(entity);
		}

		public bool UpdateAsync(weldetofoodorderingtag entity)
    	{
			return Change<weldetofoodorderingtag>().Update(a => new weldetofoodorderingtag
			{
				orderId = entity.orderId,
				detailId = entity.detailId,
				tagType = entity.tagType,
				tagContent = entity.tagContent
			}, a => a.id == entity.id);
		}

		public bool UpdateAsync(List<weldetofoodorderingtag> entity)
		{
			// The result is false if any row's update fails, so an earlier failure is not hidden when
			// the last update succeeds. An empty list returns true.
			bool result = true;
			foreach (weldetofoodorderingtag m in entity)
			{
				result &= Change<weldetofoodorderingtag>().Update(a => new weldetofoodorderingtag
				{
					orderId = m.orderId,
					detailId = m.detailId,
					tagType = m.tagType,
					tagContent = m.tagContent
				}, a => a.id == m.id);
			}
			return result;
		}

		public bool DeleteByIdAsync(long id)
		{
			return Change<weldetofoodorderingtag>().DeleteById(id);
		}

		public bool DeleteByIdsAsync(int[] ids)
		{
			// The result is false if any delete fails; an empty array returns true. Ids arrive as
			// int and are widened to the long key.
			bool result = true;
			foreach (var id in ids)
			{
				result &= Change<weldetofoodorderingtag>().DeleteById(id);
			}
			return result;
		}

		public List<weldetofoodorderingtag> QueryByOrderId(long id)
		{
			// Rows are fetched and then ordered by id in memory, so the caller gets the tags of
			// one order in insertion-id order.
			return Change<weldetofoodorderingtag>().GetList(a=>a.orderId == id).OrderBy(p => p.id).ToList();
		}

		public List<weldetofoodorderingtag> GetCaChe() {
  			return GetList();
  		}

		public List<weldetofoodorderingtag> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
		{
			 
			List<weldetofoodorderingtag> list = new List<weldetofoodorderingtag>();
			var where = Expressionable.Create<weldetofoodorderingtag>();

			if (!string.IsNullOrEmpty(sName))
			{
				where = where.And(a => a.tagContent.Contains(sName));
			}
			// The rows are sorted by id before the page is cut, so the page boundaries follow id
			// order across the whole result. A null, zero or
			// negative page index or size returns every matching row, and count is then left
			// unchanged.
			if (pageIndex >= 1 && pageSize > 0)
				list = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
			else
				list = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToList();
			
			return list;

		}

		public List<weldetofoodorderingtag> QueryAsync(long typeId)
		{
			 
			List<weldetofoodorderingtag> list = new List<weldetofoodorderingtag>();
			var where = Expressionable.Create<weldetofoodorderingtag>();
			// A typeId of zero or less applies no filter and returns the whole table.
			if (typeId > 0)
				where = where.And(a => a.id == typeId);
			list = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToList();
			return list;
		}
		 



	}
}
