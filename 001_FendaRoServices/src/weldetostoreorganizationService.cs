/*
 * Reports whether any organization that is not marked deleted has the requested organization type.
 */
using FendaRo.Model;
using FendaRo.Model.UI;
using System.Linq;
using SqlSugar;
using FendaRo.Repository;
using System.Linq.Expressions;

namespace FendaRo.Services
{
    public class weldetostoreorganizationService : Repository<weldetostoreorganization>, IweldetostoreorganizationService
    {
        public bool ExistOrg(int orgType)
        {
            return base.AsQueryable().Where(p => p.isDelete == false && p.orgType == orgType).Any();
        }
    }
}
