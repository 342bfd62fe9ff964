/*
 * Stores and reads rows that tie a food to a task, together with a selection type and minimum and
 * maximum quantities. Writes go through Change<weldetofooddetailtask>(), and updates write a fixed
 * set of columns for the row matching the entity's id. Deletes set isDelete and the current time.
 * QueryPageAsync filters isDelete == false, so it no longer returns those rows.
 */
using FendaRo.Repository;
using FendaRo.Model;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    public class weldetofooddetailtaskServices : Repository<weldetofooddetailtask>, IweldetofooddetailtaskServices
    {

        /// <summary>
        /// InsertAsync插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofooddetailtask entity)
        {
            return Change<weldetofooddetailtask>().Insert(entity);

        }

        /// <summary>
        /// Passes the whole list straight to the base repository's InsertOrUpdate and returns its
        /// result.
        /// </summary>
        public bool InsertOrUpdate(List<weldetofooddetailtask> entity)
        {

            return base.InsertOrUpdate(entity);

        }

 

        /// <summary>
        /// UpdateAsync更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofooddetailtask entity)
        {
            // Every listed column, including isDelete, createTime, updateTime and modifyTime, is
            // copied from entity rather than set here, so the caller must send every value it
            // wants stored; an entity whose isDelete is true soft-deletes its row through this
            // call, and a default createTime overwrites the stored one.
            return Change<weldetofooddetailtask>().Update(a => new weldetofooddetailtask()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                foodId = entity.foodId,
                taskId = entity.taskId,
                isDefault = entity.isDefault,
                isDelete = entity.isDelete,
                createTime = entity.createTime,
                selectType = entity.selectType,
                minQuantity = entity.minQuantity,
                maxQuantity = entity.maxQuantity,
                updateTime = entity.updateTime,
                modifyTime = entity.modifyTime
            }, a => a.id == entity.id);

        }

        /// <summary>
        /// UpdateAsync批量更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofooddetailtask> entity)
        {
            // Writes the same columns as the single update, row by row; returns false if any row
            // fails, and an empty list returns true.
            bool isSuccess = true;
            foreach (var item in entity) {
                isSuccess &= Change<weldetofooddetailtask>().Update(a => new weldetofooddetailtask()
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    foodId = item.foodId,
                    taskId = item.taskId,
                    isDefault = item.isDefault,
                    isDelete = item.isDelete,
                    createTime = item.createTime,
                    selectType = item.selectType,
                    minQuantity = item.minQuantity,
                    maxQuantity = item.maxQuantity,
                    updateTime = item.updateTime,
                    modifyTime = item.modifyTime
                }, a => a.id == item.id); 

            }

            return isSuccess;
        }


        /// <summary>
        /// DeleteByIdAsync 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {

            // Only isDelete and updateTime change, with updateTime taken from the server clock,
            // whereas UpdateAsync takes it from the entity.
            return Change<weldetofooddetailtask>().Update(a => new weldetofooddetailtask()
            {
                isDelete = true,
                updateTime = DateTime.Now
            }, a => a.id == id);

        }

        /// <summary>
        /// DeleteByIdsAsync 删除选中的
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // The result is false if any update fails; an empty array returns true.
            var isSuccess = true;
            // Each id is its own update statement, and the loop carries on after a failed update,
            // so later ids are still processed while the result stays false.
            foreach (var id in ids)
            {
                isSuccess &= Change<weldetofooddetailtask>().Update(a => new weldetofooddetailtask()
                {
                    isDelete = true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }

            return isSuccess;
        }



        /// <summary>
        /// Returns the base GetList result; unlike QueryPageAsync, no isDelete filter is added
        /// here.
        /// </summary>
        public List<weldetofooddetailtask> GetCaChe()
        {
            return GetList();
        }


        /// <summary>
        /// QueryPageAsync查询分页
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetofooddetailtask> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetofooddetailtask>();

            var whereExpressionable = Expressionable.Create<weldetofooddetailtask>(); 
            whereExpressionable = whereExpressionable.And(a => a.isDelete == false);

            // A null or non-positive pageIndex or pageSize returns every undeleted row and leaves
            // count unchanged; pageIndex 3 with pageSize 20 returns rows 41 to 60 by id and sets
            // count to the total of undeleted rows.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The id ordering is applied in the database before paging.
                list = AsQueryable()
                .WhereIF(true, whereExpressionable.ToExpression())
                .OrderBy(a => a.id, OrderByType.Asc)
                .ToPageList(pageIndex: pageIndex.Value, pageSize: pageSize.Value, totalCount: ref count);
            }
            else
            {
                list = AsQueryable()
                 .WhereIF(true, whereExpressionable.ToExpression())
                 .OrderBy(a => a.id, OrderByType.Asc).ToList();
            }
            return list;
        }
  

    
    }

}
