/*
 * Stores payment methods and looks them up by id or by part of their code.
 */
using FendaRo.Repository;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using FendaRo.Model;

namespace FendaRo.Services
{
    public class weldetopaymentsService : Repository<weldetopayments>, IweldetopaymentsService
    {
        public bool InsertAsync(weldetopayments entity)
        {
            return Change<weldetopayments>().Insert(entity);
        }
        /// <summary>
        /// 执行修改数据操作
        /// </summary>
        /// <param name="sysPayment"></param>
        /// <returns></returns>
        public bool UpdDataInfo(weldetopayments sysPayment)
        {
            // Changes only code, name, memo and isEnable on the row with sysPayment.id.
            bool returnValue = base.Update(a => new weldetopayments
            {
                code = sysPayment.code,
                name = sysPayment.name,
                memo = sysPayment.memo,
                isEnable = sysPayment.isEnable
            }, a => a.id == sysPayment.id);
            return returnValue;
        }

        public List<weldetopayments> SelectDataAll()
        {
            List<weldetopayments> returnValue = new List<weldetopayments>();

            var where = Expressionable.Create<weldetopayments>();
            where = where.And(a => a.id > 0);

            // Returns every row with a positive id, in id order.
            returnValue = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToList();
            return returnValue;
        }
        public weldetopayments SelectDataByNumber(string number)
        {
            // Matches code exactly; returns null when no row matches.
            weldetopayments returnValue = base.GetFirst(a => a.code == number);
            return returnValue;
        }

        public weldetopayments SelectDataById(int id)
        {
            // Looks up the single row whose id equals id.
            weldetopayments returnValue = base.GetSingle(a => a.id == id);
            return returnValue;
        }

    }
}
