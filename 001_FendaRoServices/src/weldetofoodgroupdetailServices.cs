/*
 * Stores set-meal detail rows. It can insert one row, upsert a list through the inherited
 * repository, and physically delete a row by id with DeleteById. Writes go through
 * Change<weldetofoodgroupdetail>(). This class does not declare an interface, unlike the other
 * services.
 */
using System.Collections.Generic;
using FendaRo.Repository;
using FendaRo.Model;
using SqlSugar;
namespace FendaRo.Services
{
    public class weldetofoodgroupdetailServices : Repository<weldetofoodgroupdetail>
    {
        /// <summary>
        /// 新增套餐明细信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodgroupdetail entity)
        {
            return Change<weldetofoodgroupdetail>().Insert(entity);
        }

        /// <summary>
        ///批量添加或修改套餐明细信息
        /// </summary>
        /// <param name="entity"></param>
        public bool InsertOrUpdate(List<weldetofoodgroupdetail> entity)
        {
            return base.InsertOrUpdate(entity);
        }
        
        /// <summary>
        /// 删除套餐明细信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // The row is removed outright, not flagged, so a deleted set-meal detail cannot be
            // restored from the table.
            return Change<weldetofoodgroupdetail>().DeleteById(id);
        }
    }
}
