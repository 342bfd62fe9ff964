using FendaRo.Model;
using FendaRo.Repository;
using FendaRo.Model.UI;
using System.Linq;
using SqlSugar;

namespace FendaRo.Services
{
    /// <summary>
    /// weldetostore
    /// </summary>
    public class weldetostoreorganizationService : Repository<weldetostoreorganization>, IweldetostoreorganizationService
    {
        /// <summary>
        /// 存在组织
        /// </summary>
        /// <param name="orgType"></param>
        /// <returns></returns>
        public bool ExistOrg(int orgType)
        {
            return AsQueryable().Where(p => !p.isDelete && p.orgType == orgType).Any();
        }
    }
}
