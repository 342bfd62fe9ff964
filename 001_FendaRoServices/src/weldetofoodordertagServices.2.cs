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
	public class weldetofoodordertagServices : Repository<weldetofoodordertag>, IweldetofoodordertagServices
 	{
		 
		public bool InsertAsync(weldetofoodordertag entity)
    	{
			return Change<weldetofoodordertag>().Insert(entity);
		}

		public bool InsertOrUpdate(List<weldetofoodordertag> entity)
		{
			return base.InsertOrUpdate(entity);
		}

		public bool UpdateAsync(weldetofoodordertag entity)
    	{
			return Change<weldetofoodordertag>().Update(a => new weldetofoodordertag
			{
				orderId = entity.orderId,
				detailId = entity.detailId,
				tagType = entity.tagType,
				tagContent = entity.tagContent
			}, a => a.id == entity.id);
		}

		public bool UpdateAsync(List<weldetofoodordertag> entity)
		{
			// The result is false if any update fails, so an earlier failure is not hidden when the
			// last row succeeds. An empty list returns true.
			bool result = true;
			foreach (weldetofoodordertag m in entity)
			{
				result&=Change<weldetofoodordertag>().Update(a => new weldetofoodordertag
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
			return Change<weldetofoodordertag>().DeleteById(id);
		}

		public bool DeleteByIdsAsync(int[] ids)
		{
			// The result is false if any delete fails; an empty array returns true.
			bool result = true;
			foreach (var id in ids)
			{
				result &= Change<weldetofoodordertag>().DeleteById(id);
			}
			return result;
		}
 
		public List<weldetofoodordertag> GetCaChe() {
  			return GetList();
  		}

		public List<weldetofoodordertag> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
		{
			 
			List<weldetofoodordertag> list = new List<weldetofoodordertag>();
			var where = Expressionable.Create<weldetofoodordertag>();

			if (!string.IsNullOrEmpty(sName))
			{
				where = where.And(a => a.tagContent.Contains(sName));
			}
			// The rows are sorted by id before the page is cut. Without a valid page
			// index and size, all matching rows are returned and count is not set.
			if (pageIndex >= 1 && pageSize > 0)
				list = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
			else
				list = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToList();
			
			return list;

		}

		public List<weldetofoodordertag> QueryAsync(long typeId)
		{
			 
			List<weldetofoodordertag> list = new List<weldetofoodordertag>();
			var where = Expressionable.Create<weldetofoodordertag>();
			// A typeId of zero or less returns all rows; otherwise it matches the primary key, not
			// a type.
			if (typeId > 0)
				where = where.And(a => a.id == typeId);
			list = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToList();
			return list;
		}
		 



	}
}
