/*
 * Stores the points (integral) rule rows for each company and store through the generic
 * repository. The single and batch updates write the same twelve columns, matched by id, and the
 * batch version attempts every row. GetCaChe reads the whole table.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using FendaRo.Model;
using FendaRo.Repository;


namespace FendaRo.Services
{
    /// <summary>
    /// weldetouserintegralrules表数据操作层服务接口实现
    /// </summary>
    public class weldetouserintegralrulesServices : Repository<weldetouserintegralrules>, IweldetouserintegralrulesServices
    {
       		#region 修改
		/// <summary>
		/// Returns the insert result of the repository switched to this entity type.
		/// </summary>
		public bool InsertAsync(weldetouserintegralrules entity)
		{
            return Change<weldetouserintegralrules>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetouserintegralrules> entity)
        {
            return base.InsertOrUpdate(entity);
		}
        /// <summary>
        /// modifyTime is copied from the entity as given and is not set here, so the caller
        /// supplies it.
        /// </summary>
        public bool UpdateAsync(weldetouserintegralrules entity)
        {
            return Change<weldetouserintegralrules>().Update(a => new weldetouserintegralrules
            {
                corpId = entity.corpId,                //公司Id
                storeId = entity.storeId,                //门店Id
                enableIntegral = entity.enableIntegral,                //是否启用
                isFoodIntegral = entity.isFoodIntegral,                //产生积分规则菜品设置【是否启用即否参与积分】
                consumeIntegral = entity.consumeIntegral,                //于菜品无关的规则【消费积分】
                specialIntegral = entity.specialIntegral,                //于菜品无关的规则【菜品特殊的积分不受此表的参数影响】
                integralToCash = entity.integralToCash,                //积分折现比例
                parentIntegral = entity.parentIntegral,                //上级用户获积分比例
                giftConsumRuleType = entity.giftConsumRuleType,                //赠送积分与消费用积分规则设置 [0:积分规则计算,1：会员充值规则结算]
                giftproportion = entity.giftproportion,                //赠送积分与消费用积分规则设置 [0:积分规则计算,1：会员充值规则结算]时的赠送比例
                rechargeProportion = entity.rechargeProportion,                //赠送积分与消费用积分规则设置 [0:积分规则计算,1：会员充值规则结算]时赠送积分充值比例
                modifyTime = entity.modifyTime
            }, p => p.id == entity.id);
        }
        /// <summary>
        /// Uses `&amp;=`, so every rule is updated even after a failure. The return value is true
        /// only when every update succeeds, and an empty list returns true.
        /// </summary>
        public bool UpdateAsync(List<weldetouserintegralrules> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                result &= Change<weldetouserintegralrules>().Update(a => new weldetouserintegralrules
                {
                    corpId = item.corpId,                //公司Id
                    storeId = item.storeId,                //门店Id
                    enableIntegral = item.enableIntegral,                //是否启用
                    isFoodIntegral = item.isFoodIntegral,                //产生积分规则菜品设置【是否启用即否参与积分】
                    consumeIntegral = item.consumeIntegral,                //于菜品无关的规则【消费积分】
                    specialIntegral = item.specialIntegral,                //于菜品无关的规则【菜品特殊的积分不受此表的参数影响】
                    integralToCash = item.integralToCash,                //积分折现比例
                    parentIntegral = item.parentIntegral,                //上级用户获积分比例
                    giftConsumRuleType = item.giftConsumRuleType,                //赠送积分与消费用积分规则设置 [0:积分规则计算,1：会员充值规则结算]
                    giftproportion = item.giftproportion,                //赠送积分与消费用积分规则设置 [0:积分规则计算,1：会员充值规则结算]时的赠送比例
                    rechargeProportion = item.rechargeProportion,                //赠送积分与消费用积分规则设置 [0:积分规则计算,1：会员充值规则结算]时赠送积分充值比例
                    modifyTime = item.modifyTime
                }, p => p.id == item.id);
            }
            return result;
        }

        public List<weldetouserintegralrules> GetCaChe()
        {
            // Reads every rule row with GetList each time it is called.
            return GetList();
        }
        #endregion
    }
}
