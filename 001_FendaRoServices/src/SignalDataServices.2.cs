/*
 * Serves read-only lookups for dishes, dish specs, dish categories, user login, desks, desk
 * categories and printers, and maps each result into a response model. Each method creates its own
 * service for the table it needs, runs one query and projects the rows, so no state is shared and
 * the methods can be called in any order. Most queries add the SQL Server WITH(NOLOCK) hint, so
 * they read without taking shared locks and can see uncommitted rows. GetDeskInUseList joins desks
 * with unpaid orders in memory.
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
    /// 调用FendaRoSignal的推送服务接口实现
    /// </summary>
    public class SignalDataServices : Repository<FromBodyModel>, ISignalDataServices
    {
        #region 菜品列表
        /// <summary>
        /// Returns non-deleted dishes with their spec name and prices, optionally narrowed by
        /// category and by a search text.
        /// </summary>
        public List<FoodInfoModel> GetFoodList(FoodReqModel entry)
        {
            // The filter starts with the soft-delete condition, and every later condition is ANDed
            // onto it.
            var wheres = Expressionable.Create<weldetofood>();
            wheres = wheres.And(f => f.isDelete == false);
            // A foodTypeId of 0 or below applies no category filter, so dishes of every type are
            // returned.
            if (entry.foodTypeId>0)wheres = wheres.And(f => f.foodTypeId ==entry.foodTypeId);
            if (!string.IsNullOrEmpty(entry.name))
            {
                var sName = entry.name;
                // One search text is matched against five columns at once. For example, "ab" keeps
                // a dish whose name, number, byName, helpCode or pinYin contains "ab".
                wheres = wheres.And(f =>  f.name.Contains(sName)||f.number.Contains(sName)||f.byName.Contains(sName)
                        || f.helpCode.Contains(sName) || f.pinYin.Contains(sName));//!string.IsNullOrEmpty判断如果为真，则筛选
            }

            var da = new weldetofoodServices();
            // The left join on foodSpecId keeps dishes that have no matching spec row. For those
            // dishes the spec-derived fields specName, posPrice and vipPrice have no source row.
            // Prices come from the spec table, not the dish table.
            var list2 = da.AsQueryable().LeftJoin<weldetofoodspec>((f, s) => f.foodSpecId == s.id)
                .Where(wheres.ToExpression())
                .Select((f, s) => new FoodInfoModel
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

            return list2;
        }
        #endregion

        #region 菜品规格
        /// <summary>
        /// Lists the non-deleted specs of one dish, selected by foodId, and gives each spec's id as
        /// foodSpecId.
        /// </summary>
        public List<FoodSpecModel> GetFoodSpecList(long id)
        {
            var da = new weldetofoodspecServices();
            var list2 = da.AsQueryable().Where(p => p.foodId == id && p.isDelete == false)
                .Select(p => new FoodSpecModel
                {
                    foodSpecId = p.id,
                    specName = p.specName,
                    posPrice = p.posPrice,
                    vipPrice = p.vipPrice
                }).With("WITH(NOLOCK) ").ToList();
            return list2;
        }
        #endregion

        #region 菜品类
        /// <summary>
        /// Returns the id and name of every category that is not soft-deleted.
        /// </summary>
        public List<FoodTypeModel> GetFoodCategoryList()
        {
            var da = new weldetofoodcategoryServices();
            var list2 = da.AsQueryable().Where(p => p.isDelete == false)
                .Select(p => new FoodTypeModel
                {
                    id = p.id,
                    name = p.name
                }).With("WITH(NOLOCK) ").ToList();
            return list2;
        }
        #endregion

        #region 登录验证
        /// <summary>
        /// 用户登录验证
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public UserResponseModel OnLogin(UserRequestModel model)
        {
            var da = new sysuserServices();
            // A user matches only when both userName and passWord equal the request values
            // exactly. The first matching row is projected, and its userName is returned as number
            // and its nickName as name.
            var list2 = da.AsQueryable().Where(p => p.userName == model.userName && p.passWord == model.password)
                .Select(p => new UserResponseModel
                {
                    id = p.id,
                    number = p.userName,
                    name = p.nickName,
                    storeId = p.storeId,
                }).With("WITH(NOLOCK) ").First();
            return list2;
        }
        #endregion

        #region 桌位
        public List<DatabaseModel> GetDeskEmptyList()
        {
            // Reuses the desk-status query with type 0, status 1, an empty text and desk 0, then
            // keeps only id, number and name.
            var deskList = new weldetofooddeskServices().QueryDeskAndStatus(0,1,"",0);
            var deskList2= deskList.Select(p => new DatabaseModel
            {
                id=p.id,
                number=p.number,
                name=p.name
            }).ToList();
            return deskList2;
        }
        #endregion

        #region 打印机
        public List<DatabaseModel> GetPrinterList()
        {
            // Only print schemes whose sendPrintWay is 2 are listed. The printer IP is returned in
            // the number field.
            var printList= new weldetoprintschemeServices().AsQueryable().Where(p=>p.sendPrintWay==2).ToList();
            var printList2 = printList.Select(p => new DatabaseModel
            {
                id = p.id,
                number = p.printerIP,
                name = p.printerName
            }).ToList();
            return printList2;
        }
        #endregion

        #region 桌位类型
        public List<DatabaseModel> GetDeskCategoryList()
        {
            // Reads all desk categories and keeps only id, number and name.
            var deskList = new weldetofooddeskcategoryServices().GetList();
            var deskList2 = deskList.Select(p => new DatabaseModel
            {
                id = p.id,
                number = p.number,
                name = p.name
            }).ToList();
            return deskList2;
        }
        #endregion

        #region 已开单的桌位
        /// <summary>
        /// Lists desks with their status, guest count and unpaid orders. The three arguments are
        /// passed straight to QueryDeskAndStatus.
        /// </summary>
        public List<DeskIsUseModel> GetDeskInUseList(long type, int status, long deskId)
        {

            var deskList = new weldetofooddeskServices().QueryDeskAndStatus(type,status,"", deskId);
            var deskList2 = deskList.Select(p => new DeskIsUseModel
            {
                id = p.id,
                number = p.number,
                name = p.name,
                deskStatus=p.deskStatus,
                manQty=p.manQty.Value,
            }).ToList();

            // Unpaid orders are loaded once and then matched to desks in memory, which avoids one
            // query per desk.
            var orderList = new weldetofoodorderingmasterServices().QueryListByUnPay();
            foreach (var item in deskList2)
            {
                // A desk with no unpaid orders gets an empty list, not null.
                var orders = orderList.Where(p => p.deskId == item.id).ToList();
                // Copies each long orderId into its string field orderIdStr before the orders are
                // attached to the desk.
                orders.ForEach(p => p.orderIdStr = p.orderId.ToString());
                item.orders = orders;
            }

            return deskList2;
        }
        #endregion

    }
}
