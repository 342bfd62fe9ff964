/*
 * Holds the discount rules for food orders and applies them to order lines. SetFoodDiscount picks
 * one active rule for a store, customer kind, product and weekday, then rewrites the line's prices
 * and totals in place. SetOrderingDiscount stops early when no rule is active, and otherwise
 * builds a per-weekday SQL text from the rule table. QueryAsync lists enabled rules, optionally
 * only those with one discountRulesId.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using Yitter.IdGenerator;

namespace FendaRo.Services
{
    public class weldetodiscountrulesServices : Repository<weldetodiscountrules>, IweldetodiscountrulesServices
    {
        #region base
        public bool InsertAsync(weldetodiscountrules entity)
        {

            return this.Change<weldetodiscountrules>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetodiscountrules> entity)
        {

            return base.InsertOrUpdate(entity);
        }



        #endregion
        #region 扩展

        /// <summary>
        /// 
        /// 在设置订单 还原价格的时候调用
        /// </summary>
        public void SetOrderingDiscount(long orderId)
        {
            try
            {
                // Active means status 1 and the current time lies within startTime to endTime,
                // inclusive at both ends.
                Expressionable<weldetodiscountrules> expressionable = Expressionable.Create<weldetodiscountrules>();
                expressionable = expressionable.And(p => p.status == 1);
                expressionable = expressionable.And(p => p.startTime <= DateTime.Now);
                expressionable = expressionable.And(p => p.endTime >= DateTime.Now);

                // The check runs through a new instance of this service rather than this one; when
                // no rule is active, the method returns before any SQL text is built.
                if (!new weldetodiscountrulesServices().IsAny(expressionable.ToExpression()))
                {
                    return;
                }
                // The {0} placeholder is filled with the weekday digit, so an empty weekValues or
                // one containing that digit qualifies a rule.
                string executeSql = "update weldetofoodordering s, weldetodiscountrules c set s.setPrice = c.discountPrice where s.foodSpecId = c.foodOrCategoryId and (c.weekValues = '' or c.weekValues like '%{0}%') and c.startTime <= NOW() and c.endTime >= NOW() and (c.`status` = 1) ";
                // DayOfWeek numbers Sunday as 0, so it is moved to 7 to give Monday 1 through
                // Sunday 7; on a Wednesday dateNum is 3 and the text gets like '%3%'.
                int dateNum = DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Now.DayOfWeek;
                var sqlString = string.Format(executeSql, dateNum);
            }
            catch (Exception er)
            {
            }
        }


        /// <summary>
        /// 执行时 :设置专门的 在添加订单的时候调用
        /// </summary>
        public void SetFoodDiscount(weldetofoodordering ordering, int storeId,long memberId)
        {
            try
            {
                // Rules are limited to the given store, enabled status, the current time window
                // and discount types 1 (fixed price) or 2 (rate).
                Expressionable<weldetodiscountrules> expressionable = Expressionable.Create<weldetodiscountrules>();
                expressionable = expressionable.And(p => p.storeId == storeId);
                expressionable = expressionable.And(p => p.status == 1);
                expressionable = expressionable.And(p => p.startTime <= DateTime.Now && p.endTime >= DateTime.Now);
                expressionable = expressionable.And(p => p.discountType ==1 || p.discountType == 2);
                // A positive memberId counts as a member and admits user types 0 and 2; zero or
                // negative admits 0 and 1, so type 0 applies to everyone.
                if (memberId>0)
                {
                    expressionable = expressionable.And(p => p.discountUserType == 0 || p.discountUserType == 2);

                }
                else
                {
                    expressionable = expressionable.And(p => p.discountUserType == 0 || p.discountUserType == 1);
                }
                // appointType 0 matches every product, 1 matches when foodOrCategoryId equals the
                // line's foodSpecId, and 2 matches when it equals the line's foodTypeId.
                expressionable = expressionable.And(p => p.appointType == 0||(p.appointType==1&&p.foodOrCategoryId== ordering.foodSpecId)||(p.appointType==2&&p.foodOrCategoryId==ordering.foodTypeId));


                int dateNum = DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Now.DayOfWeek;
                // Contains is a substring test on the digit, so weekValues "1,3,5" matches on
                // Wednesday (3) and a null or empty value matches every day.
                expressionable = expressionable.And(p => p.weekValues==null||p.weekValues==""||p.weekValues.Contains(dateNum.ToString()));
                // Sorting by appointType ascending before First means a rule with appointType 0
                // wins over spec or category rules when several match.
                var rules = new weldetodiscountrulesServices().AsQueryable().Where(expressionable.ToExpression()).OrderBy(p => p.appointType).First();
                // With no rule the ordering is left untouched; the catch below also returns
                // without rethrowing, so fields set before a failure stay set.
                if (rules == null)
                {
                    return;
                }
                // Fixed price: price 20, discountPrice 15, quantity 2, feedAmount 3, taskAmount 0
                // gives realAmount 30, allAmount 33 and discount 15 / 20; a zero price skips the
                // ratio.
                if (rules.discountType == 1)
                {
                    ordering.realPrice = rules.discountPrice;
                    ordering.realAmount = rules.discountPrice * ordering.quantity;
                    ordering.allAmount = ordering.realAmount + ordering.feedAmount + ordering.taskAmount;
                    if (ordering.price != 0)
                        ordering.discount = ordering.realPrice / ordering.price;
                }
                if (rules.discountType == 2)
                {
                    // Rate discount: price 20 with discountValue 0.8 gives realPrice 16; quantity
                    // 2 makes realAmount 32, and allAmount adds feedAmount and taskAmount.
                    ordering.realPrice = ordering.price * rules.discountValue;//折扣计算
                    ordering.realAmount = ordering.realPrice * ordering.quantity;
                    ordering.discount = rules.discountValue;
                    ordering.allAmount = ordering.realAmount + ordering.feedAmount + ordering.taskAmount;
                }


            }
            catch (Exception er)
            {
            }
        }

        public List<weldetodiscountrules> GetCaChe()
        {
            return this.GetList();
        }

        public List<weldetodiscountrules> QueryAsync(long id)
        {
            List<weldetodiscountrules> list = new List<weldetodiscountrules>();
            Expressionable<weldetodiscountrules> expressionable = Expressionable.Create<weldetodiscountrules>();
            // WhereIF(true, ...) always applies the built filter; status 1 and a positive id are
            // required in every case.
            expressionable = expressionable.And(a => a.status == 1 && a.id > 0);
            // An id of zero or less returns every enabled rule instead of one group.
            if (id > 0)
            {
                expressionable = expressionable.And(a => a.discountRulesId == id);
            }
            list = this.AsQueryable().WhereIF(true, expressionable.ToExpression()).ToList();
            return list;
        }

        #endregion
    }
}
