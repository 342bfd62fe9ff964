/*
 * Reads and writes sale-detail rows for food items through the shared repository base class and
 * returns plain booleans or lists. Inserts, updates and deletes go through base.Change for this
 * entity type. The list forms of update and delete loop over the input and combine the result of
 * each call. The query methods build a SqlSugar condition, order by id ascending and either page
 * the result or return every match.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
	/// <summary>
	/// Adds no state of its own; every method is synchronous and works directly on the inherited
	/// repository for weldetofoodsaledetail.
	/// </summary>
	public class weldetofoodsaledetailServices : Repository<weldetofoodsaledetail>, IweldetofoodsaledetailServices
	{
		/// <summary>
		/// Runs the insert at once and returns its boolean result; nothing is awaited.
		/// </summary>
		public bool InsertAsync(weldetofoodsaledetail entity)
		{
			 return base.Change<weldetofoodsaledetail>().Insert(entity);
		}

		public bool InsertOrUpdate(List<weldetofoodsaledetail> entity)
		{
			return base.InsertOrUpdate(entity);
		}

		public bool UpdateAsync(weldetofoodsaledetail entity)
		{

			// Finds the row by entity.id and writes only the columns listed in the initializer; id
			// itself is the match key and is never changed.
			return base.Change<weldetofoodsaledetail>().Update(a => new weldetofoodsaledetail
			{
                orderId=entity.orderId,
                orderDate=entity.orderDate,
                orderNo=entity.orderNo,
                corpId=entity.corpId,
                storeId=entity.storeId,
                storeName=entity.storeName,
                foodId=entity.foodId,
                foodSpecId=entity.foodSpecId,
                foodCode=entity.foodCode,
                foodName=entity.foodName,
                specName=entity.specName,
                foodCategoryId=entity.foodCategoryId,
                foodCategoryName=entity.foodCategoryName,
                price=entity.price,
                quantity=entity.quantity,
                amount=entity.amount,
                discount=entity.discount,
                discountAmount=entity.discountAmount,
                realAmount=entity.realAmount,
                departId=entity.departId,
                departName=entity.departName,
                ordertype=entity.ordertype,
                deskId=entity.deskId,
                deskName=entity.deskName,
                remark=entity.remark,
                detailId=entity.detailId,
                realPrice=entity.realPrice,
                taskAmount=entity.taskAmount,
                feedAmount=entity.feedAmount,
                reduceAmount=entity.reduceAmount,
                allAmount=entity.allAmount,
                costPrice=entity.costPrice,

			}, a => a.id == entity.id);
		}

		/// <summary>
		/// Runs row by row with no transaction and returns false if any update fails; an empty
		/// list returns true.
		/// </summary>
		public bool UpdateAsync(List<weldetofoodsaledetail> entity)
		{
			var dbEntity = true;
			foreach (var item in entity)
			{
				// The &= operator is not short-circuiting, so each later item is still updated
				// after an earlier one has failed.
				dbEntity &=  base.Change<weldetofoodsaledetail>().Update(a => new weldetofoodsaledetail
				{
                    orderId=item.orderId,
                    orderDate=item.orderDate,
                    orderNo=item.orderNo,
                    corpId=item.corpId,
                    storeId=item.storeId,
                    storeName=item.storeName,
                    foodId=item.foodId,
                    foodSpecId=item.foodSpecId,
                    foodCode=item.foodCode,
                    foodName=item.foodName,
                    specName=item.specName,
                    foodCategoryId=item.foodCategoryId,
                    foodCategoryName=item.foodCategoryName,
                    price=item.price,
                    quantity=item.quantity,
                    amount=item.amount,
                    discount=item.discount,
                    discountAmount=item.discountAmount,
                    realAmount=item.realAmount,
                    departId=item.departId,
                    departName=item.departName,
                    ordertype=item.ordertype,
                    deskId=item.deskId,
                    deskName=item.deskName,
                    remark=item.remark,
                    detailId=item.detailId,
                    realPrice=item.realPrice,
                    taskAmount=item.taskAmount,
                    feedAmount=item.feedAmount,
                    reduceAmount=item.reduceAmount,
                    allAmount=item.allAmount,
                    costPrice=item.costPrice,

				}, a => a.id == item.id);
			}
			return dbEntity;
		}

		public bool DeleteByIdAsync(long id)
		{
			// Deletes the single row whose primary key equals id and passes the boolean result
			// straight back.
			return base.Change<weldetofoodsaledetail>().DeleteById(id);
		}

		/// <summary>
		/// Returns false if any delete fails; an empty array returns true.
		/// </summary>
		public bool DeleteByIdsAsync(int[] ids)
		{
			var dbEntity = true;
			foreach (var item in ids)
			{
				// Each int id widens to the key type when passed to DeleteById, and the &= still
				// runs every delete after a failure.
				dbEntity &= base.Change<weldetofoodsaledetail>().DeleteById(item);
			}
			return dbEntity;
		}

		public List<weldetofoodsaledetail> GetCaChe()
		{

			// Holds no cache itself; it returns whatever base.GetList yields for this entity.
			return base.GetList();
		}
        /// <summary>
        /// A null pageIndex or pageSize makes the lifted comparisons false, so the unpaged branch
        /// runs and count keeps the caller's value. For example, pageIndex 2 with pageSize 20
        /// returns rows 21 to 40 by id and sets count to the total. sName is accepted but adds no
        /// filter.
        /// </summary>
        public List<weldetofoodsaledetail> QueryPageAsync(ref int count,int? pageIndex = null, int? pageSize = null, string sName ="")
        {

            var dbEntity = new List<weldetofoodsaledetail>();
            // No condition is added to this expression, so the WHERE clause matches every row in
            // both branches.
            var expression = Expressionable.Create<weldetofoodsaledetail>();

            if (pageIndex >= 1 && pageSize > 0)
            {

                // The rows are ordered by id in the database before paging, so the pages are
                // ordered by id overall.
                dbEntity = base.AsQueryable()
                  .WhereIF(true, expression.ToExpression())
                  .OrderBy(it => it.id, OrderByType.Asc)
                  .ToPageList(pageIndex.Value, pageSize.Value, ref count)
                  .OrderBy(a => a.id)
                  .ToList();
            }
            else
            {
                dbEntity = base.AsQueryable()
                 .WhereIF(true, expression.ToExpression())
                 .OrderBy(it => it.id, OrderByType.Asc)
                 .ToList();
            }
            return dbEntity;
        }
        /// <summary>
        /// A foodId of 0 or less adds no condition, so every sale-detail row is returned in id
        /// order.
        /// </summary>
        public List<weldetofoodsaledetail> QueryAsync(long foodId)
        {
            var dbEntity = new List<weldetofoodsaledetail>();
            var expression = Expressionable.Create<weldetofoodsaledetail>();
            if (foodId > 0)
            {
                expression = expression.And(it => it.foodId == foodId);
            }

            dbEntity =  base.AsQueryable()
                .WhereIF(true, expression.ToExpression())
                .OrderBy(it => it.id, OrderByType.Asc)
                .ToList();

            return dbEntity;
        }
        public List<weldetofoodsaledetail> SelectAll()
        {

            return null;
        }
    }
}
