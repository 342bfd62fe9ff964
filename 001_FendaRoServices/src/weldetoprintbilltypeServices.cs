/*
 * Keeps the list of bill types that print scheme details refer to, each with a name. Rows are
 * inserted, renamed and deleted through Change<weldetoprintbilltype>(), one row per call, and read
 * back either all together or by id.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FendaRo.Services
{
    /// <summary>
    /// weldetoprintbilltypeServices
    /// </summary>	
    public class weldetoprintbilltypeServices : Repository<weldetoprintbilltype>, IweldetoprintbilltypeServices
    {
        public weldetoprintbilltypeServices() : base(null)
        {
        }

        public bool InsertAsync(weldetoprintbilltype entity)
        {
            return Change<weldetoprintbilltype>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetoprintbilltype> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetoprintbilltype entity)
        {
            // Only name is written, on the row whose id equals entity.id; other columns stay as
            // stored.
            return Change<weldetoprintbilltype>().Update(a => new weldetoprintbilltype
            {
                name = entity.name,             
            }, a => a.id == entity.id);
        }
        public bool UpdateAsync(List<weldetoprintbilltype> entity)
        {
            var isok = true;
            // Each rename is a separate call, and isok is false if any of them fails;
            // an empty list returns true.
            foreach (var item in entity)
            {
                isok &= Change<weldetoprintbilltype>().Update(a => new weldetoprintbilltype
                {
                    name = item.name,
                                 
                }, a => a.id == item.id);
            }
            return isok;
        }
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetoprintbilltype>().DeleteById(id);
        }
        public bool DeleteByIdsAsync(int[] ids)
        {
            var isok = true;
            // Ids are removed in array order, and the returned value is false if any delete
            // fails.
            foreach (var item in ids)
            {
                isok &= Change<weldetoprintbilltype>().DeleteById(item);
            }
            return isok;
        }

        public List<weldetoprintbilltype> GetCaChe()
        {
            return this.GetList();
        }

        public List<weldetoprintbilltype> QueryAsync(long typeId)
        {
            var list = new List<weldetoprintbilltype>();
   
                // Returns every bill type with a positive id, in ascending id order.
                list = base.AsQueryable()
                    .Where(a => a.id > 0)
                    .OrderBy(a => a.id, OrderByType.Asc)                
                    .ToList();
            

            return list;
        }
        public FendaRo.Model.weldetoprintbilltype SelectByType(int type)
        {

            // The argument is matched against the id column, so callers pass a bill type id here.
            return Change<weldetoprintbilltype>().GetSingle(a => a.id == type);
        }
    }
}
