/*
 * Reads and writes member balance records through the repository base class. It covers single and
 * batch inserts, field-by-field updates keyed on id, hard deletes by id, and lists filtered by
 * company and store or by id. Writes go through Change<weldetouserbalance>(), while reads use the
 * base GetList and AsQueryable. SqlSugar Expressionable builds the filter and ToPageList does
 * optional paging. Batch methods handle one row at a time, so each row is its own database call.
 */
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;


namespace FendaRo.Services
{
    public class weldetouserbalanceServices : Repository<weldetouserbalance>, IweldetouserbalanceServices
    {

        public bool InsertAsync(weldetouserbalance entity)
        {
            return Change<weldetouserbalance>().Insert(entity);
        }

        /// <summary>
        /// The base. prefix reaches the repository method; without it this same-signature method
        /// would call itself.
        /// </summary>
        public bool InsertOrUpdate(List<weldetouserbalance> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Writes every listed column from entity onto the row whose id equals entity.id. The id is
        /// only the match key, and columns not named in the initializer are left as stored. Returns
        /// the result of the Update call.
        /// </summary>
        public bool UpdateAsync(weldetouserbalance entity)
        {
            return Change<weldetouserbalance>().Update(a => new weldetouserbalance
            {
                orderId = entity.orderId,
                userId = entity.userId,
                type = entity.type,
                storeId = entity.storeId,
                money = entity.money,
                giftAmount = entity.giftAmount,
                balance = entity.balance,
                giftBalance = entity.giftBalance,
                sourceId = entity.sourceId,
                memo = entity.memo,
                createTime = entity.createTime,
                corpId = entity.corpId,
                cardItemId = entity.cardItemId,
                quantity = entity.quantity,
                balanceQuantity = entity.balanceQuantity,
                sysUserId = entity.sysUserId,
                payStatus = entity.payStatus,
                paymentCode = entity.paymentCode,
                status = entity.status,


            },
                   a => a.id == entity.id
                );


        }

        /// <summary>
        /// Writes the same columns as the single update except payStatus and status, which keep
        /// their stored values here. Each item is a separate Update, and the returned value is true
        /// only if every item's update succeeded. An empty list returns true.
        /// </summary>
        public bool UpdateAsync(List<weldetouserbalance> entity)
        {
            var flag = true;

            foreach (var item in entity)
            {
                flag &= Change<weldetouserbalance>().Update(a => new weldetouserbalance
                {
                    orderId = item.orderId,
                    userId = item.userId,
                    type = item.type,
                    storeId = item.storeId,
                    money = item.money,
                    giftAmount = item.giftAmount,
                    balance = item.balance,
                    giftBalance = item.giftBalance,
                    sourceId = item.sourceId,
                    memo = item.memo,
                    createTime = item.createTime,
                    corpId = item.corpId,
                    cardItemId = item.cardItemId,
                    quantity = item.quantity,
                    balanceQuantity = item.balanceQuantity,
                    paymentCode = item.paymentCode,
                    sysUserId = item.sysUserId,
                },
                a => a.id == item.id
               );
            }

            return flag;
        }

        /// <summary>
        /// Removes the row outright instead of flagging it, unlike the category and deposit rule
        /// services.
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetouserbalance>().DeleteById(id);
        }

        /// <summary>
        /// Deletes one id at a time; true is returned only if every delete succeeded, and an empty
        /// array gives true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var flag = true;

            foreach (var id in ids)
            {
                flag &= Change<weldetouserbalance>().DeleteById(id);
            }

            return flag;

        }

        /// <summary>
        /// Calls GetList with no predicate, so no company or store filter is applied.
        /// </summary>
        public List<weldetouserbalance> GetCaChe()
        {
            return GetList();
        }

        public List<weldetouserbalance> SelectByCorpId(int corpId, int storeId)
        {
            // Requires both corpId and storeId to match, then sorts by id in memory after GetList
            // returns.
            var item = GetList(a => a.corpId == corpId && a.storeId == storeId).OrderBy(a => a.id).ToList();

            return item;
        }


        public List<weldetouserbalance> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetouserbalance>();
            var pr = Expressionable.Create<weldetouserbalance>();

            // A null pageIndex or pageSize makes these lifted comparisons false, so the unpaged
            // branch runs. A pageIndex of 0 or a pageSize of 0 does the same.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // ToPageList fetches one page and sets count to the total number of matching rows.
                // Rows are ordered by id before paging: with pageIndex 2 and pageSize 10, rows 11
                // to 20 in id order are fetched.
                list = AsQueryable().WhereIF(true, pr.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // Returns every row and leaves count as the caller passed it.
                list = AsQueryable().WhereIF(true, pr.ToExpression()).OrderBy(a => a.id).ToList();
            }
            return list;
        }

        public List<weldetouserbalance> QueryAsync(long typeId)
        {
            var listNews = new List<weldetouserbalance>();
            var pr = Expressionable.Create<weldetouserbalance>();

            // A typeId of 0 or less adds no condition, so all rows come back; a typeId of 7
            // narrows the result to the row with id 7.
            if (typeId > 0)
            {
                pr = pr.And(a => a.id == typeId);
            }

            listNews = AsQueryable().WhereIF(true, pr.ToExpression()).OrderBy(a => a.id).ToList();

            return listNews;
        }
    }

}
