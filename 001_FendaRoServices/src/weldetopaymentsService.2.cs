/*
 * Reads and edits payment-method rows: insert, an update of code, name, memo and isEnable by id,
 * and lookups of all rows, of one row by code and of one by id.
 */
using System;
using System.Collections.Generic;
using FendaRo.Model;
using FendaRo.Repository;
using FendaRo.Services;
using SqlSugar;
namespace FendaRo.Services
{
    public class weldetopaymentsService : Repository<weldetopayments>, IweldetopaymentsService
    {
        public bool InsertAsync(weldetopayments entity)
        {
            return Change<weldetopayments>().Insert(entity);
        }

        /// <summary>
        /// 更新支付方式
        /// </summary>
        /// <param name="sysPayment"></param>
        /// <returns></returns>
        public bool UpdDataInfo(weldetopayments sysPayment)
        {
            // Only these four columns change; any other value on sysPayment is ignored, and the
            // row is chosen by sysPayment.id.
            var isSucceed = this.Update(a => new weldetopayments
            {                
                code = sysPayment.code,
                name = sysPayment.name,                
                memo = sysPayment.memo,
                isEnable = sysPayment.isEnable
            }, a => a.id == sysPayment.id);
            return isSucceed;
        }
        

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns></returns>
        public List<weldetopayments> SelectDataAll()
        {
            List<weldetopayments> list = new List<weldetopayments>();
            var expressionable = Expressionable.Create<weldetopayments>();
            // Rows with id 0 or less are left out and the rest come back ordered by id; with no
            // such rows the result is an empty list.
            expressionable = expressionable.And(a => a.id > 0);
            list = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            return list;
        }

        /// <summary>
        /// 根据编码查询数据，返回单个实例
        /// </summary>
        /// <param name="number">编码</param>
        /// <returns></returns>
        public weldetopayments SelectDataByNumber(string number)
        {
            // This is an exact match on code. It returns null when nothing matches.
            var sysPayment = GetFirst(a => a.code == number);
            return sysPayment;
        }

        /// <summary>
        /// 根据ID查询数据，返回单个实例
        /// </summary>
        /// <param name="id">大于0的整数</param>
        /// <returns></returns>
        public weldetopayments SelectDataById(int id)
        {
            // No range check is made here, so an id of 0 or less is queried as given.
            var sysPayment = GetSingle(a => a.id == id);
            return sysPayment;
        }


    }
}
