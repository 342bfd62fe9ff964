/*
 * Stores integral rules per corp and store: the enable flag, the food, consume, special and parent
 * settings, integralToCash, giftConsumRuleType, giftproportion and rechargeProportion. Insert and
 * bulk insert-or-update go to the base repository. Updates rewrite all twelve listed columns by
 * id, including modifyTime, which comes from the caller's entity and is not set here.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using FendaRo.Model;
using FendaRo.Repository;

namespace FendaRo.Services
{
    public class weldetouserintegralrulesServices : Repository<weldetouserintegralrules>, IweldetouserintegralrulesServices
    {
        public bool InsertAsync(weldetouserintegralrules entity)
        {
            return Change<weldetouserintegralrules>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetouserintegralrules> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Every listed column is overwritten, so a caller must send the complete rule; any field
        /// left at its default is written as that default. The id only selects the row.
        /// </summary>
        public bool UpdateAsync(weldetouserintegralrules entity)
        {
            return Change<weldetouserintegralrules>().Update(a => new weldetouserintegralrules()
            {
                corpId = entity.corpId ,
                storeId = entity.storeId ,
                enableIntegral = entity.enableIntegral ,
                isFoodIntegral = entity.isFoodIntegral ,
                consumeIntegral = entity.consumeIntegral ,
                specialIntegral = entity.specialIntegral ,
                integralToCash = entity.integralToCash ,
                parentIntegral = entity.parentIntegral ,
                giftConsumRuleType = entity.giftConsumRuleType ,
                giftproportion = entity.giftproportion ,
                rechargeProportion = entity.rechargeProportion ,
                modifyTime = entity.modifyTime ,
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// Writes the same column set for each item, one statement each. Returns false if any
        /// update failed and true for an empty list.
        /// </summary>
        public bool UpdateAsync(List<weldetouserintegralrules> entity)
        {
            bool flag = true;
            foreach (var item in entity)
            {
                flag &= Change<weldetouserintegralrules>().Update(a => new weldetouserintegralrules()
                {
                    corpId = item.corpId ,
                    storeId = item.storeId ,
                    enableIntegral = item.enableIntegral ,
                    isFoodIntegral = item.isFoodIntegral ,
                    consumeIntegral = item.consumeIntegral ,
                    specialIntegral = item.specialIntegral ,
                    integralToCash = item.integralToCash ,
                    parentIntegral = item.parentIntegral ,
                    giftConsumRuleType = item.giftConsumRuleType ,
                    giftproportion = item.giftproportion ,
                    rechargeProportion = item.rechargeProportion ,
                    modifyTime = item.modifyTime ,
                }, a => a.id == item.id);
            }
            return flag;
        }

        /// <summary>
        /// Returns every rule row, unfiltered.
        /// </summary>
        public List<weldetouserintegralrules> GetCaChe()
        {
            return GetList();
        }
    }
}
