/*
 * Keeps member point rows through the inherited repository. Unlike grades, deletion removes rows
 * by primary key, and no read filters on a delete flag. Updates overwrite a fixed set of columns
 * for the row with a matching id. The batch versions repeat that work for each item.
 * QueryPageAsync and QueryAsync start from an Expressionable with no condition. Without paging or
 * a positive typeId, they return the whole table sorted by id.
 */
using FendaRo.Model;
using FendaRo.Library;
using static FendaRo.Library.GlobalEnumVars;
using Yitter.IdGenerator;
using System;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    /// <summary>
    /// 会员积分表
    /// </summary>
    public class weldetouserpointServices : Repository<weldetouserpoint>, IweldetouserpointServices
    {
        public weldetouserpointServices() : base(null)
        {
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">weldetouserpoint实体</param>
        /// <returns>bool</returns>
        public bool InsertAsync(weldetouserpoint entity)
        {
            return Change<weldetouserpoint>().Insert(entity);
        }

        /// <summary>
        /// 批量添加/更新
        /// </summary>
        /// <param name="entity">weldetouserpointList实体</param>
        /// <returns>bool</returns>
        public bool InsertOrUpdate(List<weldetouserpoint> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更改
        /// </summary>
        /// <param name="entity">weldetouserpoint实体</param>
        /// <returns>bool</returns>
        public bool UpdateAsync(weldetouserpoint entity)
        {
            // Every listed column is written from entity, so fields left at their defaults replace
            // stored values. id is set to the same value it is matched on.
            return Change<weldetouserpoint>()
                .Update(
                    a => new weldetouserpoint()
                    {
                        id = entity.id,
                        userId = entity.userId,
                        corpId = entity.corpId,
                        storeId = entity.storeId,
                        type = entity.type,
                        num = entity.num,
                        balance = entity.balance,
                        remarks = entity.remarks,
                        createTime = entity.createTime
                    },
                    a => a.id == entity.id);
        }

        /// <summary>
        /// 批量更改
        /// </summary>
        /// <param name="entity">weldetouserpointList实体</param>
        /// <returns>bool</returns>
        public bool UpdateAsync(List<weldetouserpoint> entity)
        {
            // Starts true, so an empty list returns true with no database call.
            var result = true;
            foreach (var item in entity)
            {
                // result stays false once any item's update fails, and that outcome reaches the
                // caller.
                result &= Change<weldetouserpoint>()
                    .Update(
                        a => new weldetouserpoint()
                        {
                            id = item.id,
                            userId = item.userId,
                            corpId = item.corpId,
                            storeId = item.storeId,
                            type = item.type,
                            num = item.num,
                            balance = item.balance,
                            remarks = item.remarks,
                            createTime = item.createTime
                        },
                        a => a.id == item.id);
            }

            return result;
        }

        /// <summary>
        /// 根据id删除对应的信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // Removes the row by primary key; nothing is kept, unlike the flag used for grades.
            return Change<weldetouserpoint>().DeleteById(id);
        }

        /// <summary>
        /// 根据ids删除多条信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Each int id is deleted with its own call. false is returned if any call fails,
            // and an empty array gives true.
            var result = true;
            foreach (var id in ids)
            {
                result &= Change<weldetouserpoint>().DeleteById(id);
            }
            return result;
        }

        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns>List</returns>
        public List<weldetouserpoint> GetCaChe()
        {
            // No condition is applied, so this returns every point row.
            return GetList();
        }

        /// <summary>
        /// 根据企业id查询
        /// </summary>
        /// <param name="corpId"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public List<weldetouserpoint> SelectByCorpId(int corpId, int storeId)
        {
            // Both corpId and storeId must match. The id sort runs in memory after GetList
            // returns.
            return GetList(a => a.corpId == corpId && a.storeId == storeId).OrderBy(a => a.id).ToList();
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetouserpoint> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var dataList = new List<weldetouserpoint>();
            //搜索条件
            var exp = Expressionable.Create<weldetouserpoint>();
            // A null, zero or negative page value makes this test false. That branch returns every
            // row and leaves count unchanged.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // count receives the total number of rows. Rows are sorted by id in the query
                // before the page is cut.
                dataList = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                dataList = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id).ToList();
            }

            return dataList;
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public List<weldetouserpoint> QueryAsync(long typeId)
        {
            var dataList = new List<weldetouserpoint>();
            //搜索条件
            var exp = Expressionable.Create<weldetouserpoint>();

            // typeId is compared with the row's own id; zero or a negative value adds no
            // condition, so every row comes back.
            if (typeId > 0)
            {
                exp = exp.And(a => a.id == typeId);
            }
            dataList = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id).ToList();

            return dataList;
        }
        /// <summary>
        /// 修改用户积分
        /// </summary>
        public bool SetPoint(weldetofoodordermaster orderMaster, string url, sysuser user, weldetouser member, int type = 0)
        {

            // Any exception from building the record, the remote call or the saves is swallowed
            // and reported as false.
            try
            {
                weldetouserpoint userPoint = new weldetouserpoint();
                // The id is built from the operator's store and a fresh Yitter id, while storeId
                // on the record comes from the order.
                userPoint.id = CommFunc.GetCorpNextId(user.storeId, YitIdHelper.NextId()); ;
                userPoint.userId = orderMaster.userId;
                userPoint.corpId = orderMaster.corpId;
                userPoint.type = type;
                userPoint.storeId = orderMaster.storeId;
                userPoint.num = orderMaster.userPoint;
                // balance starts at zero; the remote service fills it in through the ref
                // parameter.
                userPoint.balance = 0;
                userPoint.remarks = EnumHelper.GetDescByValue<UserPointSourceTypes>(type);
                if ((UserPointSourceTypes)type == UserPointSourceTypes.PointRefundReturn)
                {
                    // Refunds store the order's points as a negative change. Example: 30 points
                    // refunded becomes num -30.
                    userPoint.num = -userPoint.num;
                }
                userPoint.createTime = DateTime.Now;
                userPoint.sourceId = orderMaster.orderId;
                var str = "";
                PosRemoteServices posRemoteServices = new PosRemoteServices(url);
                // Local records change only after the remote service accepts the change, so the
                // balance saved locally is the remote one.
                if (posRemoteServices.DoUserPoint(ref userPoint, ref str, user.ccessToken))
                {
                    #region 修改会员积分

                    // The member's point total is set to the remote balance, not computed from
                    // num.
                    member.point = userPoint.balance;

                    // The member is saved before the point record; if the insert then fails, the
                    // new balance stays and the method still returns true, since neither save
                    // result is checked.
                    new weldetouserServices().UpdateAsync(member);//修改会员积分


                    new weldetouserpointServices().InsertAsync(userPoint);


                    #endregion

                    return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }
    }
}
