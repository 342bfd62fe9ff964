/*
 * Declares the weldetofooddesktag writes and reads, including UpdateDeskTag, which takes only a
 * desk id rather than a tag entity.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofooddesktagServices
    {
        bool InsertAsync(weldetofooddesktag entity);

        /// <summary>
        /// 根据桌位查询桌位标签不使用
        /// </summary>
        /// <param name="deskId"></param>
        /// <returns></returns>
        bool UpdateDeskTag(long deskId);
        /// <summary>
        /// The list-based writes take whole batches of tags.
        /// </summary>
        bool InsertOrUpdate(List<weldetofooddesktag> entity);
        bool UpdateAsync(weldetofooddesktag entity);
        bool UpdateAsync(List<weldetofooddesktag> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofooddesktag> GetCaChe();
        /// <summary>
        /// QueryAsync and QueryDeskIdsAsync both filter on a lastId; the second returns only desk
        /// ids as longs instead of full tag records.
        /// </summary>
        List<weldetofooddesktag> QueryAsync(long lastId);
        List<long> QueryDeskIdsAsync(long lastId);
    }
}
