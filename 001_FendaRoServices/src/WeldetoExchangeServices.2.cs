/*
 * Reads and updates one weldetoexchange record keyed by storeId. It appears to hold, for each kind
 * of data, an id plus a time. GetById, Updateable and every branch of UpdateAsync select the row
 * by storeId, not by an id column. UpdateAsync writes one field group per call, chosen by the
 * first set field in a fixed order. A caller changing several groups must therefore call it once
 * per group, leaving the earlier fields zero or empty.
 */
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using FendaRo.Library;
using SqlSugar;
using System.Data;

namespace FendaRo.Services
{
    /// <summary>
    /// weldetoexchangeServices
    /// </summary>	
    public class weldetoexchangeServices : Repository<weldetoexchange>, IweldetoexchangeServices
    {
        /// <summary>
        /// Delegates straight to GetList and returns every row.
        /// </summary>
        public List<weldetoexchange> GetCaChe()
        {            
            return base.GetList();
        }
		/// <summary>
		/// The parameter is compared with storeId, so the lookup returns the row for a store. What
		/// happens when no row or several rows match depends on the base GetSingle.
		/// </summary>
		public weldetoexchange GetById(long id)
        {
			return base.GetSingle(a => a.storeId == id);
        }

        public bool InsertAsync(weldetoexchange entity)
        {
			// Unlike the other writes, this goes through base.Insert rather than
			// Change<weldetoexchange>().
			return base.Insert(entity);
        }
		
		 public bool  Updateable(weldetoexchange entity)
        {
            // Writes the whole entity to every row with the same storeId. It is true when at least
            // one row changed, and false when no row exists yet for that store.
            return base.Context.Updateable<weldetoexchange>(entity).Where(p => p.storeId == entity.storeId).ExecuteCommand() > 0;
        }
		
        /// <summary>
        /// The if/else-if order is the priority. Only the first branch whose test passes writes
        /// anything, and later fields are ignored even when set. For example, an entity with foodId
        /// 5 and userId 7 writes only foodId, foodTime and corpFoodTime. A second call with foodId
        /// 0 is needed to store userId.
        /// </summary>
        public bool UpdateAsync(weldetoexchange entity)
        {
			// A non-empty content takes precedence over every id. It is written alone, and any ids
			// on the same entity are dropped.
			if (!string.IsNullOrEmpty(entity.content))
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    content = entity.content
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodId > 0)
            {
                // This branch writes three columns; the extra corpFoodTime travels with foodId and
                // foodTime.
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodId = entity.foodId,
                    foodTime = entity.foodTime,
                    corpFoodTime= entity.corpFoodTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodCategoryId > 0)
            {
                // Reached only when content is empty and foodId is not positive. Each later branch
                // likewise requires every earlier test to have failed.
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodCategoryId = entity.foodCategoryId,
                    foodCategoryTime = entity.foodCategoryTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodTaskCategoryId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodTaskCategoryId = entity.foodTaskCategoryId,
                    foodTaskCategoryTime = entity.foodTaskCategoryTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodTaskId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodTaskId = entity.foodTaskId,
                    foodTaskTime = entity.foodTaskTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodDetailTaskId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodDetailTaskId = entity.foodDetailTaskId,
                    foodDetailTaskTime = entity.foodDetailTaskTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodFeedId > 0)
            {
                // As in the other id branches, the time is copied as given with its id, even if
                // the caller left it unset.
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodFeedId = entity.foodFeedId,
                    foodFeedTime = entity.foodFeedTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodFeedCategoryId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodFeedCategoryId = entity.foodFeedCategoryId,
                    foodFeedCategoryTime= entity.foodFeedCategoryTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodDetailFeedId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodDetailFeedId = entity.foodDetailFeedId,
                    foodDetailFeedTime = entity.foodDetailFeedTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodPackId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodPackId = entity.foodPackId,
                    foodPackTime = entity.foodPackTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodSpecId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodSpecId = entity.foodSpecId,
                    foodSpecTime= entity.foodSpecTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodDeskId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodDeskId = entity.foodDeskId,
                    foodDeskTime = entity.foodDeskTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodDeskCategoryId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodDeskCategoryId = entity.foodDeskCategoryId,
                    foodDeskCategoryTime= entity.foodDeskCategoryTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodPackDetailId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodPackDetailId = entity.foodPackDetailId,
                    foodPackDetailTime= entity.foodPackDetailTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodSoldoutId > 0)
            {
                // The id test alone picks the branch; foodSoldoutTime is not checked.
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodSoldoutId = entity.foodSoldoutId,
                    foodSoldoutTime = entity.foodSoldoutTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.userId > 0)
            {
                // userId is tested before the other user fields, so an entity carrying userId and
                // userGradeId updates only userId and userTime.
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    userId = entity.userId,
                    userTime= entity.userTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.userCategoryId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    userCategoryId = entity.userCategoryId,
                    userCategoryTime = entity.userCategoryTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.userDepositrulesId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    userDepositrulesId = entity.userDepositrulesId,
                    userDepositrulesTime= entity.userDepositrulesTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.userGradeId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    userGradeId = entity.userGradeId,
                    userGradeTime = entity.userGradeTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodTagId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodTagId = entity.foodTagId,
                    foodTagTime = entity.foodTagTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.storeMarketId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    storeMarketId = entity.storeMarketId,
                    storeMarketTime = entity.storeMarketTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodOrderId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodOrderId = entity.foodOrderId,
                    foodOrderTime = entity.foodOrderTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.roleId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    roleId = entity.roleId,
                    roleTime = entity.roleTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodDeskFeeId > 0)
            {
                // foodDeskFeeId sits far below foodDeskId and foodDeskCategoryId in the chain, so
                // it is written only when both of those are not positive.
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodDeskFeeId = entity.foodDeskFeeId,
                    foodDeskFeeTime = entity.foodDeskFeeTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.screenId >0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    screenId = entity.screenId,
                    screenTime = entity.screenTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.discountRulesId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    discountRulesId = entity.discountRulesId,
                    discountRulesTime = entity.discountRulesTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.departmentId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    departmentId = entity.departmentId,
                    departmentTime = entity.departmentTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.userIntegralRulesTime > 0)
            {
                // Unlike its neighbours, this branch tests the time value itself and writes only
                // that column, with no id alongside it.
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    userIntegralRulesTime = entity.userIntegralRulesTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.sysUserId > 0)
            {
                // sysUserId is tested only after roleId, departmentId and the other ids above are
                // all not positive.
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    sysUserId = entity.sysUserId,
                    sysUserTime = entity.sysUserTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodDetailGroupId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodDetailGroupId = entity.foodDetailGroupId,
                    foodDetailGroupTime = entity.foodDetailGroupTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodGroupId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    foodGroupId = entity.foodGroupId,
                    foodGroupTime = entity.foodGroupTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.organizationId > 0)
            {
                // organizationId is the last field checked, so it is written only when every
                // earlier test fails.
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    organizationId = entity.organizationId,
                    organizationTime = entity.organizationTime
                }, a => a.storeId == entity.storeId);
            }
			// If no field qualifies, nothing is written and the call still reports success. A
			// caller cannot tell this case apart from a real update.
			return true;
        }
    }
}
