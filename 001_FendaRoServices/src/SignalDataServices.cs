/*
 * Serves read-only lookup data for a client: food items with their specs and prices, food and desk
 * categories, empty and in-use desks, printers, and a username-and-password login. Most methods
 * build a SqlSugar query over another entity service's AsQueryable, project the rows into a
 * response model and add a WITH(NOLOCK) table hint, so the reads do not wait on row locks. Desk
 * lookups go through weldetofooddeskServices.QueryDeskAndStatus. GetDeskInUseList then attaches
 * the unpaid order masters to each desk in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;

namespace FendaRo.Services
{
    /// <summary>
    /// 基础数据
    /// </summary>
    public class SignalDataServices : Repository<FromBodyModel>, ISignalDataServices
    {
        public List<FoodInfoModel> GetFoodList(FoodReqModel entry)
        {
            // Filters build up with And. Rows flagged isDelete are always excluded, and the type
            // and text filters are added only when the request supplies them.
            var queryWhere = Expressionable.Create<weldetofood>();
            queryWhere = queryWhere.And(f => f.isDelete == false);
            // A foodTypeId of 0 or less means no category filter.
            if (entry.foodTypeId > 0)
                queryWhere = queryWhere.And(f => f.foodTypeId == entry.foodTypeId);
            if (!string.IsNullOrEmpty(entry.name))
            {
                // A search for "ab" matches any food whose name, number, byName, helpCode or
                // pinYin contains "ab".
                string sName = entry.name;
                queryWhere = queryWhere.And(f => f.name.Contains(sName) || f.number.Contains(sName) || f.byName.Contains(sName) || f.helpCode.Contains(sName) || f.pinYin.Contains(sName));
            }
            // The left join ties each food to the one spec named by its foodSpecId, and foods with
            // no matching spec row are still returned. The single-table filter applies to the food
            // side of the join.
            var list = new weldetofoodServices().AsQueryable().LeftJoin<weldetofoodspec>((f, s) => f.foodSpecId == s.id).Where(queryWhere.ToExpression()).Select((f, s) => new FoodInfoModel()
            {
                id = f.id,
                foodTypeId = f.foodTypeId,
                number = f.number,
                name = f.name,
                specFlag = f.specFlag,
                specName = s.specName,
                pinYin = f.pinYin,
                posPrice = s.posPrice,
                vipPrice = s.vipPrice,
                image = f.image
            }).With("WITH(NOLOCK) ").ToList();
            return list;
        }
        public List<FoodSpecModel> GetFoodSpecList(long id)
        {
            // Returns every spec of the given food that is not flagged deleted. An id with no
            // specs yields an empty list.
            var list = new weldetofoodspecServices().AsQueryable().Where(p => p.foodId == id && p.isDelete == false).Select(p => new FoodSpecModel()
            {
                foodSpecId = p.id,
                specName = p.specName,
                posPrice = p.posPrice,
                vipPrice = p.vipPrice,
            }).With("WITH(NOLOCK) ").ToList();
            return list;
        }
        /// <summary>
        /// 获取菜谱分类
        /// </summary>
        /// <returns></returns>
        public List<FoodTypeModel> GetFoodCategoryList()
        {
            // Only categories not flagged as deleted are listed.
            var list = new weldetofoodcategoryServices().AsQueryable().Where(p => p.isDelete == false).Select(p => new FoodTypeModel()
            {
                id = p.id,
                name = p.name,
            }).With("WITH(NOLOCK) ").ToList();
            return list;
        }
        /// <summary>
        /// 身份验证
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public UserResponseModel OnLogin(UserRequestModel model)
        {
            // Username and password must both match. userName is exposed as number and nickName as
            // name.
            var list = new sysuserServices().AsQueryable().Where(p => p.userName == model.userName && p.passWord == model.password).Select(p => new UserResponseModel()
            {
                id = p.id,
                number = p.userName,
                name = p.nickName,
                storeId = p.storeId,
            }).With("WITH(NOLOCK) ").First();
            return list;
        }
        /// <summary>
        /// 结账空台
        /// </summary>
        /// <returns></returns>
        public List<DatabaseModel> GetDeskEmptyList()
        {
            // Per the parameter notes on GetDeskInUseList, type 0 covers every restaurant and
            // status 1 keeps only empty desks. No restaurant id is given.
            var obj = new weldetofooddeskServices().QueryDeskAndStatus(0, 1, "", 0);
            var list = obj.Select(p => new DatabaseModel()
            {
                id = p.id,
                number = p.number,
                name = p.name,
            }).ToList();
            return list;
        }
        /// <summary>
        /// 获取餐桌分类，查询所有分类单列表选择空台
        /// </summary>
        /// <returns></returns>
        public List<DatabaseModel> GetDeskCategoryList()
        {
            // Reads every desk category row with no delete filter and keeps only id, number and
            // name.
            var obj = new weldetofooddeskcategoryServices().GetList();
            var list = obj.Select(p => new DatabaseModel()
            {
                id = p.id,
                number = p.number,
                name = p.name,
            }).ToList();
            return list;
        }
        /// <summary>
        /// 获取打印机
        /// </summary>
        /// <returns></returns>
        public List<DatabaseModel> GetPrinterList()
        {
            // Only print schemes whose sendPrintWay is 2 are listed. The printer IP is returned in
            // the number field.
            var obj = new weldetoprintschemeServices().AsQueryable().Where(p => p.sendPrintWay == 2).ToList();
            var list = obj.Select(p => new DatabaseModel()
            {
                id = p.id,
                number = p.printerIP,
                name = p.printerName,
            }).ToList();
            return list;
        }
        /// <summary>
        /// 获取当前餐桌信息(餐桌列表)
        /// </summary>
        /// <param name="type">0处理所有餐厅，1查询指定的餐厅该参数设置1，餐厅编号将由下一个参数传入</param>
        /// <param name="status">0查询所有餐桌状态 1只查询空台 2只查询已开餐桌</param>
        /// <param name="deskId">餐厅Id,不为0，则只查询该餐厅下的餐桌</param>
        /// <returns></returns>
        public List<DeskIsUseModel> GetDeskInUseList(long type, int status, long deskId)
        {
            // For example, type 1, status 2 and deskId 5 ask for the opened desks of restaurant 5
            // only.
            var obj = new weldetofooddeskServices().QueryDeskAndStatus(type, status, "", deskId);
            var list = obj.Select(p => new DeskIsUseModel()
            {
                id = p.id,
                number = p.number,
                name = p.name,
                deskStatus = p.deskStatus,//0未开台,1已开台,2已预定,3已上客,4已点菜,5已买单,6已清洁
                manQty = p.manQty.Value,
            }).ToList();
            //多订单主表
            var ormaster = new weldetofoodorderingmasterServices().QueryListByUnPay();
            List<OrderModel> ors;
            // Unpaid masters are loaded once and matched to desks in memory, so the method makes
            // one query plus a scan of that list per desk. A desk with no unpaid order gets an
            // empty list, not null.
            foreach (var item in list)
            {
                ors = ormaster.Where(p => p.deskId == item.id).ToList();
                ors.ForEach(p => { p.orderIdStr = p.orderId.ToString(); }); //传给前端的统一用字符串，避免精度丢失
                item.orders = ors;
            }
            return list;
        }
    }
}
