/*
 * Applies time-limited special prices and percentage discounts to ordered dishes, and stores and
 * reads the discount rules that drive them. A rule matches when it is enabled (status 1) and the
 * current time lies between startTime and endTime. It may also be limited to certain weekdays,
 * encoded as digits 1 to 7 with Sunday as 7. SetFoodDiscount picks one matching rule for a single
 * order line and rewrites that line's price fields in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Repository;
using FendaRo.Model;
using SqlSugar;
using FendaRo.Library;

namespace FendaRo.Services
{
    public class weldetodiscountrulesServices : Repository<weldetodiscountrules>, IweldetodiscountrulesServices
    {
        /// <summary>
        /// 新增折扣规则
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetodiscountrules entity)
        {
            return Change<weldetodiscountrules>().Insert(entity);
        }

        /// <summary>
        ///批量添加或修改折扣规则
        /// </summary>
        /// <param name="entity"></param>
        public bool InsertOrUpdate(List<weldetodiscountrules> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Returns at once when no enabled rule is inside its time window. Otherwise it prepares an
        /// update statement that matches order lines to rules by foodSpecId.
        /// </summary>
        public void SetOrderingDiscount(long orderId)
        {
            try
            {
                Expressionable<weldetodiscountrules> expression = Expressionable.Create<weldetodiscountrules>();
                expression = expression.And(p => p.status == 1);
                expression = expression.And(p => p.startTime <= DateTime.Now);
                expression = expression.And(p => p.endTime >= DateTime.Now);

                var rulesService = new weldetodiscountrulesServices();
                if (!rulesService.IsAny(expression.ToExpression()))
                    return;
                //修改
                string sql =
                    "update weldetofoodordering s, weldetodiscountrules c set s.setPrice = c.discountPrice where s.foodSpecId = c.foodOrCategoryId and (c.weekValues = '' or c.weekValues like '%{0}%') and c.startTime <= NOW() and c.endTime >= NOW() and (c.`status` = 1) ";
                // DayOfWeek numbers Sunday as 0. This maps it to 7, so Monday to Saturday stay 1
                // to 6 and Sunday becomes 7, matching the digits kept in weekValues.
                int dateNum = (int)(DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Now.DayOfWeek);
                // The weekday digit fills the {0} placeholder. On a Wednesday, for example, the
                // condition becomes weekValues like '%3%'.
                sql = string.Format(sql, dateNum);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Modifies ordering in place and returns nothing. Any exception is passed on to the
        /// caller, so a failed rule lookup is not mistaken for no matching rule.
        /// </summary>
        public void SetFoodDiscount(weldetofoodordering ordering, int storeId, long memberId)
        {
            try
            {
                Expressionable<weldetodiscountrules> expression = Expressionable.Create<weldetodiscountrules>();
                expression = expression.And(p => p.storeId == storeId);
                expression = expression.And(p => p.status == 1);
                expression = expression.And(p => p.startTime <= DateTime.Now && p.endTime >= DateTime.Now);
                // Only type 1 (special price) and type 2 (discount rate) rules are considered,
                // matching the two branches below.
                expression = expression.And(p => p.discountType == 1 || p.discountType == 2);
                // A member (memberId > 0) may use rules of user type 0 or 2. A non-member may use
                // user type 0 or 1, so type 0 applies to both.
                if (memberId > 0)
                {
                    expression = expression.And(p => p.discountUserType == 0 || p.discountUserType == 2);
                }
                else
                {
                    expression = expression.And(p => p.discountUserType == 0 || p.discountUserType == 1);
                }
                // appointType 0 applies to every dish. Type 1 must match the line's foodSpecId,
                // and type 2 must match its foodTypeId.
                expression = expression.And(p => p.appointType == 0 || (p.appointType == 1 && p.foodOrCategoryId == ordering.foodSpecId) ||
                                                 (p.appointType == 2 && p.foodOrCategoryId == ordering.foodTypeId));
                int dateNum = (int)(DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Now.DayOfWeek);
                // A null or empty weekValues allows every day. Otherwise the digit must appear in
                // the string; for example, "1,3,5" on a Wednesday (3) matches.
                expression = expression.And(p => p.weekValues == null || p.weekValues == "" || p.weekValues.Contains(dateNum.ToString()));

                // Rules are sorted by ascending appointType and the first is taken. When several
                // match, a rule for all dishes (0) wins over a dish rule (1), which wins over a
                // category rule (2).
                var discountRules = new weldetodiscountrulesServices().AsQueryable()
                    .Where(expression.ToExpression()).OrderBy(p => p.appointType).First();
                if (discountRules == null)
                    return;
                //特价
                if (discountRules.discountType == 1)
                {
                    // Example of a special price: price 24, discountPrice 18, quantity 2 gives
                    // realPrice 18, realAmount 36, and discount 0.75. The price != 0 check avoids
                    // dividing by zero.
                    ordering.realPrice = discountRules.discountPrice;
                    ordering.realAmount = discountRules.discountPrice * ordering.quantity;
                    ordering.allAmount = ordering.realAmount + ordering.feedAmount + ordering.taskAmount;
                    if (ordering.price != 0)
                        ordering.discount = ordering.realPrice / ordering.price;
                }
                //折扣
                else if (discountRules.discountType == 2)
                {
                    // Example of a discount rate: price 30, discountValue 0.8, quantity 3 gives
                    // realPrice 24 and realAmount 72. allAmount then adds feedAmount and
                    // taskAmount.
                    ordering.realPrice = ordering.price * discountRules.discountValue;
                    ordering.realAmount = ordering.realPrice * ordering.quantity;
                    ordering.discount = discountRules.discountValue;
                    ordering.allAmount = ordering.realAmount + ordering.feedAmount + ordering.taskAmount;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public List<weldetodiscountrules> GetCaChe()
        {
            return GetList();

        }

        /// <summary>
        /// Returns enabled rules with a positive id. An id of 0 or less drops the discountRulesId
        /// filter, so every enabled rule is returned.
        /// </summary>
        public List<weldetodiscountrules> QueryAsync( long id)
        {
            var list = new List<weldetodiscountrules>();
            var where = Expressionable.Create<weldetodiscountrules>();
            where = where.And(a => a.status == 1 && a.id > 0);
            if (id > 0)
            {
                where = where.And(a => a.discountRulesId == id);
            }

            
            list = AsQueryable().WhereIF(true, where.ToExpression()).ToList();

            return list;

        }
    }
}
