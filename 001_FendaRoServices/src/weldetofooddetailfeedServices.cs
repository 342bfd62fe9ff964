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
    /// 企多餐饮菜品加料关系表
    /// </summary>
    public class weldetofooddetailfeedServices : Repository<weldetofooddetailfeed>, IweldetofooddetailfeedServices
    {
        #region 新增或保存数据

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofooddetailfeed entity)
        {
            return this.Change<weldetofooddetailfeed>().Insert(entity);

        }

        /// <summary>
        /// 批量新增或根据Id更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofooddetailfeed> entity)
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
        public bool UpdateAsync(weldetofooddetailfeed entity)
        {
            // This single-row update also writes selectType, minQuantity and maxQuantity. The
            // batch update below does not.
            return this.Change<weldetofooddetailfeed>().Update(a => new weldetofooddetailfeed()
            {
                corpId = entity.corpId,//所属企业
                storeId = entity.storeId,//所属门店
                foodId = entity.foodId,//菜品id
                isDefault = entity.isDefault,//是否必选
                feedId = entity.feedId,//加料id
                updateTime = DateTime.Now,
                selectType = entity.selectType,
                minQuantity = entity.minQuantity,
                maxQuantity = entity.maxQuantity

            }, a => a.id == entity.id);

        }


        /// <summary>
        /// 批量快速更新数据(事务执行)
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofooddetailfeed> entity)
        {
            // Batch rows leave selectType, minQuantity and maxQuantity as stored. t turns false if
            // any row fails, and an empty list returns true.
            var t = true;
            foreach (var item in entity)
            {
                t = this.Change<weldetofooddetailfeed>().Update(a => new weldetofooddetailfeed()
                {
                    corpId = item.corpId,//所属企业
                    storeId = item.storeId,//所属门店
                    foodId = item.foodId,//菜品id
                    isDefault = item.isDefault,//是否必选
                    feedId = item.feedId,//加料id
                    updateTime = DateTime.Now,

                }, a => a.id == item.id) && t;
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
            // Soft delete: only isDelete and updateTime change, and the row stays in the table.
            return this.Change<weldetofooddetailfeed>().Update(a => new weldetofooddetailfeed()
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
                t &= this.Change<weldetofooddetailfeed>().Update(a => new weldetofooddetailfeed()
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
        public List<weldetofooddetailfeed> GetCaChe()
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
        public List<weldetofooddetailfeed> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var lst = new List<weldetofooddetailfeed>();
            var exp = Expressionable.Create<weldetofooddetailfeed>();

            // Only the delete flag filters rows here.
            exp = exp.And(a => a.isDelete == false);

            // A null or zero pageIndex or pageSize returns every undeleted row and leaves count
            // unchanged.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // Ordering by id runs before paging, so pages follow a stable id order.
                lst = base.AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count).ToList();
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
