using System.Collections.Generic;
using System.Linq;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;

namespace FendaRo.Services
{
    /// <summary>
    /// Service for dish specifications. Deletes are soft and set the isDelete flag.
    /// </summary>
    public class weldetofoodspecServices : Repository<weldetofoodspec>, IweldetofoodspecServices
    {
        public bool InsertAsync(weldetofoodspec entity)
        {
            return base.Change<weldetofoodspec>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofoodspec> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Overwrites the listed columns, with modifyTime taken from the caller rather than from
        /// the clock. A stale or unset value is stored as given.
        /// </summary>
        public bool UpdateAsync(weldetofoodspec entity)
        {
            return base.Change<weldetofoodspec>().Update(a => new weldetofoodspec()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                foodId = entity.foodId,
                code = entity.code,
                specName = entity.specName,
                onLine = entity.onLine,
                isShare = entity.isShare,
                modifyTime = entity.modifyTime
            },
            a => a.id == entity.id);
        }

        /// <summary>
        /// Updates run one at a time, and the result is false if any fails. An empty list returns
        /// true.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodspec> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                result &= base.Change<weldetofoodspec>().Update(a => new weldetofoodspec()
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    foodId = item.foodId,
                    code = item.code,
                    specName = item.specName,
                    onLine = item.onLine,
                    isShare = item.isShare,
                    modifyTime = item.modifyTime
                },
            a => a.id == item.id);
            }
            return result;
        }

        public bool DeleteByIdAsync(long id)
        {
            return base.Change<weldetofoodspec>().Update(a => new weldetofoodspec()
            {
                isDelete = true,
            }, a => a.id == id);
        }

        /// <summary>
        /// Each id is soft-deleted on its own. The return value is false if any update fails.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (var id in ids)
            {
                result &= base.Change<weldetofoodspec>().Update(a => new weldetofoodspec()
                {
                    isDelete = true,
                }, a => a.id == id);
            }
            return result;
        }

        public List<weldetofoodspec> GetCaChe()
        {
            return base.GetList();
        }

        public weldetofoodspec QueryById(long id)
        {
            var dto = base.Change<weldetofoodspec>().GetSingle(a => a.id == id);
            return dto;
        }

        /// <summary>
        /// sName matches either code or specName as a substring. With paging, the database sorts by
        /// specName before the page is taken, so pages follow that order across the whole result.
        /// Without valid paging, the database sorts everything and count is not set.
        /// </summary>
        public List<weldetofoodspec> QueryPageAsync(ref int count, int? pageIndex = null, int? pageSize = 20, string sName = null)
        {
            var dto = new List<weldetofoodspec>();

            var predicate = Expressionable.Create<weldetofoodspec>();

            predicate = predicate.And(a => a.isDelete == false);

            if (!string.IsNullOrEmpty(sName))
            {
                predicate = predicate.And(a => a.code.Contains(sName) || a.specName.Contains(sName));
            }

            if (pageIndex != null && pageIndex >= 1 && pageSize != null && pageSize > 0)
            {
                dto = base.AsQueryable()
                    .WhereIF(true, predicate.ToExpression())
                    .OrderBy(a => a.specName, OrderByType.Asc)
                    .OrderBy(a => a.id, OrderByType.Asc)
                    .ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                dto = base.AsQueryable()
                    .WhereIF(true, predicate.ToExpression())
                    .OrderBy(a => a.specName, OrderByType.Asc).ToList();
            }
            return dto;
        }

        public weldetofoodspecServices() : base(null)
        {
        }
    }
}
