using FendaRo.Repository;
using FendaRo.Model;
using SqlSugar;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public  class sysroleposServices : Repository<sysrolepos>, IsysroleposServices
    {
        /// <summary>
        /// 添加单条信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(sysrolepos entity)
        {
            return Change<sysrolepos>().Insert(entity);
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public new bool InsertOrUpdate(List<sysrolepos> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 修改单条信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(sysrolepos entity)
        {
            return Change<sysrolepos>().Update(a => new sysrolepos
            {
                isClassOff = entity.isClassOff,
                isFoodRefund = entity.isFoodRefund,
                isFoodDiscount = entity.isFoodDiscount,
                isAllDiscount = entity.isAllDiscount,
                isPrintRepair = entity.isPrintRepair,
                isSysSetup = entity.isSysSetup,
                isFoodGift = entity.isFoodGift,
                isUserDeposit = entity.isUserDeposit,
                isSettlementUn = entity.isSettlementUn,
                isUserDepositRefund = entity.isUserDepositRefund,
                isClearData = entity.isClearData,
                maxDiscountValue = entity.maxDiscountValue,
                maxReduceAmount = entity.maxReduceAmount,
                isAddUserInfo = entity.isAddUserInfo
            }, a => a.id==entity.id);
        }

        /// <summary>
        /// 批量更新信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<sysrolepos> entity)
        {
            bool res = true;
            foreach (var item in entity)
            {
                res &= Change<sysrolepos>().Update(a => new sysrolepos
                {
                    isClassOff = item.isClassOff,
                    isFoodRefund = item.isFoodRefund,
                    isFoodDiscount = item.isFoodDiscount,
                    isAllDiscount = item.isAllDiscount,
                    isPrintRepair = item.isPrintRepair,
                    isSysSetup = item.isSysSetup,
                    isFoodGift = item.isFoodGift,
                    isUserDeposit = item.isUserDeposit,
                    isSettlementUn = item.isSettlementUn,
                    isUserDepositRefund = item.isUserDepositRefund,
                    isClearData = item.isClearData,
                    maxDiscountValue = item.maxDiscountValue,
                    maxReduceAmount = item.maxReduceAmount,
                    isAddUserInfo = item.isAddUserInfo
                }, a => a.id == item.id);
            }
            return res;
        } 

        /// <summary>
        /// 获取所有缓存
        /// </summary>
        /// <returns></returns>
        public List<sysrolepos> GetCaChe()
        {
            return GetList();
        }
    }
}
