/*
 * Reads and updates per-store change markers: each row, found by storeId, holds pairs of an id and
 * a time for many kinds of data, such as products, categories, tables, members and roles. Reads
 * return all rows or the one row for a store. Writes either insert a row, overwrite a whole row,
 * or, through UpdateAsync, write only the one marker pair chosen by which field of the passed
 * entity is set. A caller that changed several kinds of data must call UpdateAsync once per kind,
 * each time with only that kind's id set, because only the first set field in the check order is
 * written.
 */
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using FendaRo.Library;
namespace FendaRo.Services
{
    /// <summary>
    /// Every method chooses the row by storeId, so each store is handled as owning one marker row.
    /// </summary>
    public class weldetoexchangeServices : Repository<weldetoexchange>, IweldetoexchangeServices
    {

        public List<weldetoexchange> GetCaChe()
        {
            // Returns every store's marker row, unfiltered.
            return base.GetList();
        }

        //根据ID获取实体
        public weldetoexchange GetById(long id)
        {
            // The id argument is compared with storeId, not with a row key, so callers pass a
            // store id here.
            return base.GetSingle(a => a.storeId == id);
        }


        public bool InsertAsync(weldetoexchange entity)
        {
            // Adds the row as given, without looking for an existing row for the same storeId.
            return base.Insert(entity);
        }

        public bool Updateable(weldetoexchange entity)
        {
            // Unlike UpdateAsync, this writes every mapped column of entity, so markers left at
            // their default values in entity overwrite the stored ones. The result is true when at
            // least one row was affected and false when no row has that storeId.
            return base.Context.Updateable(entity).Where(p => p.storeId == entity.storeId).ExecuteCommand() > 0;
        }

        /// <summary>
        /// Exactly one branch runs: the fields are tested top to bottom, and the first one set
        /// decides which columns are written, always for the row matching entity.storeId. Example:
        /// an entity with storeId 7, foodId 3 and foodCategoryId 5 writes only foodId, foodTime and
        /// corpFoodTime for store 7, and the category marker is ignored. The return value is the
        /// update's result, or true when no field is set.
        /// </summary>
        public bool UpdateAsync(weldetoexchange entity)
        {
            // A non-empty content outranks every id below, so a caller that sets content together
            // with any id updates only content.
            if (!string.IsNullOrEmpty(entity.content))
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { content = entity.content }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodId > 0)
            {
                // This is the only branch that writes three columns: the foodId marker plus both
                // foodTime and corpFoodTime.
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodId = entity.foodId, foodTime = entity.foodTime, corpFoodTime = entity.corpFoodTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodCategoryId > 0)
            {
                // Item and category markers are separate pairs, so recording a change to a product
                // and to its category needs two calls, one with foodId set and one with
                // foodCategoryId set.
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodCategoryId = entity.foodCategoryId, foodCategoryTime = entity.foodCategoryTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodTaskCategoryId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodTaskCategoryId = entity.foodTaskCategoryId, foodTaskCategoryTime = entity.foodTaskCategoryTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodTaskId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodTaskId = entity.foodTaskId, foodTaskTime = entity.foodTaskTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodDetailTaskId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodDetailTaskId = entity.foodDetailTaskId, foodDetailTaskTime = entity.foodDetailTaskTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodFeedId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodFeedId = entity.foodFeedId, foodFeedTime = entity.foodFeedTime }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodFeedCategoryId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodFeedCategoryId = entity.foodFeedCategoryId, foodFeedCategoryTime = entity.foodFeedCategoryTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodDetailFeedId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodDetailFeedId = entity.foodDetailFeedId, foodDetailFeedTime = entity.foodDetailFeedTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodPackId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodPackId = entity.foodPackId, foodPackTime = entity.foodPackTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodSpecId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodSpecId = entity.foodSpecId, foodSpecTime = entity.foodSpecTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodDeskId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodDeskId = entity.foodDeskId, foodDeskTime = entity.foodDeskTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodDeskCategoryId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodDeskCategoryId = entity.foodDeskCategoryId, foodDeskCategoryTime = entity.foodDeskCategoryTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodPackId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodPackId = entity.foodPackId, foodPackTime = entity.foodPackTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodPackDetailId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodPackDetailId = entity.foodPackDetailId, foodPackDetailTime = entity.foodPackDetailTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodSoldoutId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodSoldoutId = entity.foodSoldoutId, foodSoldoutTime = entity.foodSoldoutTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.userId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { userId = entity.userId, userTime = entity.userTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.userCategoryId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { userCategoryId = entity.userCategoryId, userCategoryTime = entity.userCategoryTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.userDepositrulesId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { userDepositrulesId = entity.userDepositrulesId, userDepositrulesTime = entity.userDepositrulesTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.userGradeId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { userGradeId = entity.userGradeId, userGradeTime = entity.userGradeTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodTagId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodTagId = entity.foodTagId, foodTagTime = entity.foodTagTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.storeMarketId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { storeMarketId = entity.storeMarketId, storeMarketTime = entity.storeMarketTime }, a => a.storeId == entity.storeId);

            }
            else if (entity.foodOrderId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodOrderId = entity.foodOrderId, foodOrderTime = entity.foodOrderTime }, a => a.storeId == entity.storeId);
            }
            else if (entity.roleId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { roleId = entity.roleId, roleTime = entity.roleTime }, a => a.storeId == entity.storeId);
            }
            else if (entity.foodDeskFeeId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { foodDeskFeeId = entity.foodDeskFeeId, foodDeskFeeTime = entity.foodDeskFeeTime }, a => a.storeId == entity.storeId);
            }
            else if (entity.screenId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { screenId = entity.screenId, screenTime = entity.screenTime }, a => a.storeId == entity.storeId);
            }
            else if (entity.discountRulesId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { discountRulesId = entity.discountRulesId, discountRulesTime = entity.discountRulesTime }, a => a.storeId == entity.storeId);
            }
            else if (entity.departmentId > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() { departmentId = entity.departmentId, departmentTime = entity.departmentTime }, a => a.storeId == entity.storeId);
            }
            else if (entity.userIntegralRulesTime > 0)
            {
                return Change<weldetoexchange>().Update(a => new weldetoexchange() {
                    userIntegralRulesTime = entity.userIntegralRulesTime
                }, a => a.storeId == entity.storeId);
            }
            else if (entity.sysUserId > 0)
            {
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
                return Change<weldetoexchange>().Update(a => new weldetoexchange()
                {
                    organizationId = entity.organizationId,
                    organizationTime = entity.organizationTime
                }, a => a.storeId == entity.storeId);
            }
            else {
                // Reached when content is empty and no tested value is positive; no database call
                // is made, yet the method still reports success.
                return true;
            }
           
        }
    }

}
