using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Repository;
using FendaRo.Model;
using FendaRo.Library;
using System.Net.Http;


namespace FendaRo.Services
{
    /// <summary>
    /// 企多餐饮菜品与任务的关系表
    /// </summary>
    public class weldetofooddetailtaskServices : Repository<weldetofooddetailtask>, IweldetofooddetailtaskServices
    {
        #region 新增或保存数据

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofooddetailtask entity)
        {
            return this.Change<weldetofooddetailtask>().Insert(entity);

        }

        /// <summary>
        /// 批量新增或根据Id更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofooddetailtask> entity)
        {
            return base.InsertOrUpdate(entity);
        }


        #endregion

        #region 更新数据

        /// <summary>
        /// 更新数据单行
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofooddetailtask entity)
        {
            // Every field is copied from the entity, including isDelete, createTime, updateTime
            // and modifyTime. Callers must fill them all. Passing isDelete true deletes the row,
            // and false restores it.
            return this.Change<weldetofooddetailtask>().Update(a => new weldetofooddetailtask()
            {
                corpId = entity.corpId,//所属企业
                storeId = entity.storeId,//所属门店
                foodId = entity.foodId,//菜品id
                taskId = entity.taskId,//口味id
                isDefault = entity.isDefault,//是否默认口味
                isDelete = entity.isDelete,//删除标记.
                createTime = entity.createTime,
                selectType = entity.selectType,
                minQuantity = entity.minQuantity,
                maxQuantity = entity.maxQuantity,

                updateTime = entity.updateTime,
                modifyTime = entity.modifyTime

            }, a => a.id == entity.id);

        }


        /// <summary>
        /// 批量快速更新数据(事务执行)
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofooddetailtask> entity)
        {
            // Copies the same fields as the single-row update. t turns false if any row fails,
            // and an empty list returns true.
            var t = true;
            foreach (var item in entity)
            {
                t &= this.Change<weldetofooddetailtask>().Update(a => new weldetofooddetailtask()
                {
                    corpId = item.corpId,//所属企业
                    storeId = item.storeId,//所属门店
                    foodId = item.foodId,//菜品id
                    taskId = item.taskId,//口味id
                    isDefault = item.isDefault,//是否默认口味
                    isDelete = item.isDelete,//删除标记.
                    createTime = item.createTime,

                    selectType = item.selectType,
                    minQuantity = item.minQuantity,
                    maxQuantity = item.maxQuantity,

                    updateTime = item.updateTime,
                    modifyTime = item.modifyTime

                }, a => a.id == item.id);
            }
            return t;

        }


        #endregion

        #region 软删除

        /// <summary>
        /// 删除数据根据Id单行
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // Unlike the updates above, this stamps updateTime with the current time rather than
            // taking it from the caller.
            return this.Change<weldetofooddetailtask>().Update(a => new weldetofooddetailtask()
            {
                isDelete = true,
                updateTime = DateTime.Now,
            }, a => a.id == id);

        }


        /// <summary>
        /// 删除数据根据Id多行
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // The result is false if any id's update fails. An empty array returns true.
            var t = true;

            foreach (int id in ids)
            {
                t &= this.Change<weldetofooddetailtask>().Update(a => new weldetofooddetailtask()
                {
                    isDelete = true,
                    updateTime = DateTime.Now,
                }, a => a.id == id);
            }
            return t;

        }


        #endregion

        #region 列表及详情



        /// <summary>
        /// 查询所有数据
        /// </summary>
        /// <returns></returns>
        public List<weldetofooddetailtask> GetCaChe()
        {
            return base.GetList();
        }


        /// <summary>
        /// 分页查询数据
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetofooddetailtask> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var lst = new List<weldetofooddetailtask>();
            var exp = Expressionable.Create<weldetofooddetailtask>();

            exp = exp.And(a => a.isDelete == false);

            // A null or zero pageIndex or pageSize returns every undeleted row and leaves count
            // unchanged.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // Ordering by id runs before paging, so pages follow a stable order.
                lst = base.AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                lst = base.AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            }

            return lst;


        }

        #endregion


    }

}
