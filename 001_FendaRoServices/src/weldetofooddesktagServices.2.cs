/*
 * Keeps one change marker per desk: each row holds a deskId and a modifyTime taken from
 * YitIdHelper.NextId() rather than a clock. UpdateDeskTag stamps a desk with a fresh id through
 * InsertOrUpdate. QueryAsync and QueryDeskIdsAsync return the rows whose modifyTime is greater
 * than a caller's lastId, ordered by deskId. The update methods match rows by deskId and change
 * only modifyTime.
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
	/// 餐桌标记表

	/// </summary>
	public class weldetofooddesktagServices : Repository<weldetofooddesktag>, IweldetofooddesktagServices
 	{
		 
		public bool InsertAsync(weldetofooddesktag entity)
    	{
			return Change<weldetofooddesktag>().Insert(entity);
		}

		/// <summary>
		/// 标记某一个桌台数据更新
		/// </summary>
		/// <param name="deskId"></param>
		/// <returns></returns>
		public bool UpdateDeskTag(long deskId) {
			
			 
			// Only deskId and modifyTime are set. The query methods compare lastId against these
			// generated values, so lastId has to come from the same generator.
			weldetofooddesktag model=new weldetofooddesktag() { deskId=deskId, modifyTime = YitIdHelper.NextId() };
			var updatelist=new List<weldetofooddesktag>() { model };
			return Change<weldetofooddesktag>().InsertOrUpdate(updatelist);

		}

		/// <summary>
		/// 批量添加
		/// </summary>
		/// <returns></returns>
		public bool InsertOrUpdate(List<weldetofooddesktag> entity)
		{
			 
			return base.InsertOrUpdate(entity);


		}

		/// <summary>
		/// Matches on deskId, not id, so every row that shares this deskId gets the new modifyTime.
		/// </summary>
		public bool UpdateAsync(weldetofooddesktag entity)
    	{
			return Change<weldetofooddesktag>().Update(a => new weldetofooddesktag
			{
				modifyTime = entity.modifyTime
			}, a => a.deskId == entity.deskId);
		}

		public bool UpdateAsync(List<weldetofooddesktag> entity)
		{
			// The result is false if any update fails; an empty list returns true. Rows are
			// matched by deskId, not id.
			bool result = true;
			foreach (weldetofooddesktag m in entity)
			{
				result &= Change<weldetofooddesktag>().Update(a => new weldetofooddesktag
				{
					modifyTime = m.modifyTime
				}, a => a.deskId == m.deskId);
			}
			return result;
		}

		public bool DeleteByIdAsync(long id)
		{
			return Change<weldetofooddesktag>().DeleteById(id);
		}

		public bool DeleteByIdsAsync(int[] ids)
		{
			bool result = true;
			foreach (var id in ids)
			{
				result &= Change<weldetofooddesktag>().DeleteById(id);
			}
			return result;
		}



		public List<weldetofooddesktag> GetCaChe() {
  			return GetList();
  		}

		public List<weldetofooddesktag> QueryAsync(long lastId)
		{
			 
			List<weldetofooddesktag> list = new List<weldetofooddesktag>();
			var where = Expressionable.Create<weldetofooddesktag>();

			// A lastId of 0 or less adds no condition, so every row comes back. A lastId of 500
			// returns only rows whose modifyTime is above 500.
			if (lastId > 0)
			{
				where = where.And(a => a.modifyTime > lastId);
			}

			list = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.deskId).ToList();
			
			return list;

		}

		public List<long> QueryDeskIdsAsync(long lastId)
		{

			List<weldetofooddesktag> list = new List<weldetofooddesktag>();
			var where = Expressionable.Create<weldetofooddesktag>();

			where = where.And(a => a.modifyTime > lastId);
			// Unlike QueryAsync, this condition is always applied, so a lastId of 0 still drops
			// rows whose modifyTime is 0 or less.
			list = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.deskId).ToList();

			// Returns the desk ids, in deskId order.
			return list.Select(p => p.deskId).ToList(); ;

		}



	}
}
