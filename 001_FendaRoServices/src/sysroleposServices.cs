/*
 * Stores role permission records through the generic repository it extends, with inserts, bulk
 * upserts, updates matched by id and a full-table read. Both update overloads rewrite only the
 * permission flags and the two limit values, so any other column on the row keeps its stored
 * value.
 */
using FendaRo.Model;
using System.Collections.Generic;
using SqlSugar;
using FendaRo.Repository;

namespace FendaRo.Services
{
    public class sysroleposServices : Repository<sysrolepos>, IsysroleposServices
    {
        public bool InsertAsync(sysrolepos entity)
        {
            return Change<sysrolepos>().Insert(entity);
        }

        public bool InsertOrUpdate(List<sysrolepos> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(sysrolepos entity)
        {
            // Writes only the fourteen columns set in this expression, and only on the row whose
            // id equals entity.id; if no row has that id, nothing changes.
            return Change<sysrolepos>().Update(a => new sysrolepos()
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
            }, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<sysrolepos> entity)
        {
            // Starts true so an empty list returns true.
            bool flag = true;

            foreach (var item in entity)
            {
                // Each row is updated in its own call, and &= keeps the result false once any call
                // reports false, while the remaining rows are still updated.
                flag &= Change<sysrolepos>().Update(a => new sysrolepos()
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
            return flag;
        }


        public List<sysrolepos> GetCaChe()
        {
            // Reads the whole table with no filter; nothing here caches the result.
            return GetList();
        }



    }
}
