/*
 * Stores user accounts and runs the login-time setup and store cleanup for a single-store cashier
 * database. Updates, soft deletes and the paged search all work through the inherited repository,
 * and a search skips soft-deleted users. After login, SetLoginData stores the server-supplied
 * store, user and marketing rows and makes sure the exchange and system-setup rows exist.
 * ClearBaseData instead removes every row that belongs to any other store and resets the setup row
 * from the ini file. Both catch every exception and report it only as false.
 */
using FendaRo.Model;
using FendaRo.Model.UI;
using FendaRo.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using FendaRo.Repository;

namespace FendaRo.Services
{
    public class sysuserServices : Repository<sysuser>, IsysuserServices
    {
        public bool InsertAsync(sysuser entity)
        {
            return Change<sysuser>().Insert(entity);
        }

        public bool InsertOrUpdate(List<sysuser> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(sysuser entity)
        {
            // Overwrites the fourteen listed columns on the row with entity.id, so a null field in
            // entity is written as null rather than skipped.
            return Change<sysuser>().Update(a => new sysuser()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                userName = entity.userName,
                phone = entity.phone,
                passWord = entity.passWord,
                nickName = entity.nickName,
                userType = entity.userType,
                sex = entity.sex,
                email = entity.email,
                trueName = entity.trueName,
                organizationId = entity.organizationId,
                state = entity.state,
                deleted = entity.deleted,
                registerFlag = entity.registerFlag

            }, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<sysuser> entity)
        {
            // An empty list returns true; otherwise the result is false if any single row update
            // returned false.
            bool flag = true;

            foreach (var item in entity)
            {
                flag &= Change<sysuser>().Update(a => new sysuser()
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    userName = item.userName,
                    phone = item.phone,
                    passWord = item.passWord,
                    nickName = item.nickName,
                    userType = item.userType,
                    sex = item.sex,
                    email = item.email,
                    trueName = item.trueName,
                    organizationId = item.organizationId,
                    state = item.state,
                    deleted = item.deleted,
                    registerFlag = item.registerFlag

                }, a => a.id == item.id);
            }
            return flag;
        }
        public bool DeleteByIdAsync(long id)
        {
            // Soft delete: only the deleted flag is set, so the row stays in the table, and the
            // paged search below filters it out.
            return Change<sysuser>().Update(a => new sysuser()
            {
                deleted = true
            }, a => a.id == id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            // Each id gets its own update, and the method returns false if any of them reports
            // false; an empty array returns true.
            bool flag = true;
            foreach (var id in ids)
            {
                flag &= Change<sysuser>().Update(a => new sysuser()
                {
                    deleted = true
                }, a => a.id == id);
            }
            return flag;
        }

        public List<sysuser> GetCaChe()
        {
            return GetList();
        }

        public List<sysuser> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<sysuser> request = new List<sysuser>();
            var expressionWhere= Expressionable.Create<sysuser>();
            // Soft-deleted users are always excluded, whatever the search text.
            expressionWhere = expressionWhere
                .And(a => a.deleted == false);
            if (!string.IsNullOrEmpty(sName))
            {
                // The name filter matches the text anywhere in userName, nickName or trueName, so
                // "li" finds both "lily" and "Ali".
                expressionWhere = expressionWhere.And(a => a.userName.Contains(sName) || a.nickName.Contains(sName) || a.trueName.Contains(sName));
            }


            // Paging happens only when both values are present and positive; a null pageIndex
            // makes the comparison false. In that case every match is returned and count keeps its
            // incoming value. With pageIndex 2 and pageSize 10, rows 11 to 20 in id order come
            // back, and count is set to the total number of matches.
            if (pageIndex >= 1 && pageSize > 0)
            {
                request = base.AsQueryable()
                    .WhereIF(true, expressionWhere.ToExpression())
                    .OrderBy(a => a.id)
                    .ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                request = base.AsQueryable()
                    .WhereIF(true, expressionWhere.ToExpression())
                    .OrderBy(a => a.id).ToList();
            }
            return request;

        }

        public sysuser QueryByNameAsync(string  name, string pwd ,string adminPwd)
        {

            var expressionWhere = Expressionable.Create<sysuser>();
            expressionWhere = expressionWhere
                 .And(a => a.userName == name || a.phone==name);

            // The password column is checked only when pwd differs from adminPwd. When they are
            // equal, the first account whose name or phone matches is returned.
            if (pwd!= adminPwd)
                expressionWhere = expressionWhere.And(a => a.passWord == pwd);

          return Change<sysuser>().GetFirst(expressionWhere.ToExpression());

        }

      
        /// <summary>
        /// The order of the steps matters: the exchange row is created before the marketing step
        /// reads it back. sysuser is passed by ref so the caller sees the corehubUrl copied from
        /// the setup row. The method returns true once every step finishes, whatever the
        /// intermediate flag values. Any exception, including one from a null market list, gives
        /// false.
        /// </summary>
        public bool SetLoginData(ref sysuser sysuser, LoginData data)
        {
            try
            {

                // A null pay account is turned into an empty string before it is stored, so the
                // Trim calls below cannot fail on null.
                if (data.store.payAccount == null)
                    data.store.payAccount = "";
                var flag = new weldetostoreServices().InsertOrUpdate(data.store);

                flag = new sysuserServices().InsertOrUpdate(sysuser);

                var marketLst = data.market;

                weldetoexchangeServices excService = new weldetoexchangeServices();
                // The exchange row is looked up by the store id; one is inserted here if missing,
                // so the GetById after the market upsert finds it.
                var excInfo = excService.GetById(data.store.id);
                if (excInfo == null)
                {

                    weldetoexchange newSettlement = new weldetoexchange();

                    newSettlement.storeId = data.store.id;

                    flag = excService.InsertAsync(newSettlement);
                }

                weldetosystemsetupService ssService = new weldetosystemsetupService();
                // The first setup row with a positive id is treated as the only one.
                var ssInfo = ssService.GetFirst(a => a.id > 0);
                if (ssInfo == null)
                {
                    ssInfo = new weldetosystemsetup();
                    ssInfo.storeId = data.store.id;
                    ssInfo.sxfMno= data.store.payAccount;
                    // Mobile pay type is set to 1 only when the pay account is not blank;
                    // otherwise it keeps its default.
                    if(ssInfo.sxfMno.Trim().Length>0)
                        ssInfo.mobilePayType =1;

                    flag = ssService.Insert(ssInfo);

                }
                else
                {
                    // Every setup row with a positive id is moved to this store.
                    flag = ssService.Update(a => new weldetosystemsetup()
                    {
                        storeId = data.store.id,
                       
                    }, a => a.id > 0);

                    // 首次收款码
                    if (data.store.payAccount.Trim().Length > 0 && string.IsNullOrEmpty(ssInfo.sxfMno))
                    {
                        // The pay account is written only to rows whose merchant number is still
                        // blank, so an existing number is never overwritten.
                        flag = ssService.Update(a => new weldetosystemsetup()
                        {
                            sxfMno = data.store.payAccount,
                            mobilePayType = 1
                        }, a => a.id > 0&&a.sxfMno.Trim()==string.Empty);
                    }

                    // corehubUrl is copied only when a setup row already existed, not when one was
                    // just created.
                    sysuser.corehubUrl = ssInfo.corehubUrl;
                }


                if (marketLst.Count > 0)
                {
                    flag = new weldetostoremarketServices().InsertOrUpdate(marketLst);

                    // The largest id and the latest modify time in the market list are saved on
                    // the exchange row; the time is first passed through CommFunc.ConvertToBtInt.
                    var storeMarketId = marketLst.Max(p => p.id);
                    var storeMarketTime = CommFunc.ConvertToBtInt( marketLst.Max(p => p.modifyTime));

                    var exInfo = new weldetoexchangeServices().GetById(data.store.id);

                    flag = new weldetoexchangeServices().UpdateAsync(new weldetoexchange()
                    {
                        storeId = exInfo.storeId,
                        storeMarketId = storeMarketId,
                        storeMarketTime = storeMarketTime
                    });
                }

                new weldetofooddeskServices().SetDeskSnack(data.store);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Everything is deleted except the given store's data. Most tables are filtered on
        /// storeId, the store table on its own id. Child tables with no store column are pruned by
        /// the orderId or foodId values that remain.
        /// </summary>
        public bool ClearBaseData(int storeId)
        {
            try
            {

                var flag = new weldetostoreServices().Delete(p => p.id != storeId);
                flag = new weldetoemployeeServices().Delete(p => p.storeId != storeId);
                flag = new weldetoexchangeServices().Delete(p => p.storeId != storeId);
                flag = new weldetofoodServices().Delete(p => p.storeId != storeId);
                flag = new weldetofoodcategoryServices().Delete(p => p.storeId != storeId);
                flag = new weldetofooddeskServices().Delete(p => p.storeId != storeId);
                flag = new weldetofooddeskcategoryServices().Delete(p => p.storeId != storeId);
                flag = new weldetofooddetailfeedServices().Delete(p => p.storeId != storeId);
                flag = new weldetofooddetailtaskServices().Delete(p => p.storeId != storeId);

                flag = new weldetofoodfeedServices().Delete(p => p.storeId != storeId);

                flag = new weldetofoodfeedcategoryServices().Delete(p => p.storeId != storeId);


                flag = new weldetofoodorderclassServices().Delete(p => p.storeId != storeId);
                flag = new weldetofoodorderingmasterServices().Delete(p => p.storeId != storeId);
                flag = new weldetofoodordermasterServices().Delete(p => p.storeId != storeId);
                flag = new weldetoexchangeServices().Delete(p => p.storeId != storeId);

                // Order ids are read only after the other stores' order masters are gone, so the
                // detail, feed, payment, tag and task deletes below remove rows with no remaining
                // master.
                var orderIds = new weldetofoodordermasterServices().GetList().Select(p => p.orderId).ToList();

                flag = new weldetofoodorderdetailServices().Delete(p => !orderIds.Contains(p.orderId));
                flag = new weldetofoodorderfeedServices().Delete(p => !orderIds.Contains(p.orderId));
                flag = new weldetofoodorderpaymentServices().Delete(p => !orderIds.Contains(p.orderId));
                flag = new weldetofoodordertagServices().Delete(p => !orderIds.Contains(p.orderId));
                flag = new weldetofoodordertaskServices().Delete(p => !orderIds.Contains(p.orderId));

                var orderingIds = new weldetofoodorderingmasterServices().GetList().Select(p => p.orderId).ToList();

                // The ordering children are pruned the same way, against the ordering masters left
                // after the earlier delete.
                flag = new weldetofoodorderingServices().Delete(p => !orderingIds.Contains(p.orderId));
                flag = new weldetofoodorderingfeedServices().Delete(p => !orderingIds.Contains(p.orderId));
                flag = new weldetofoodorderingtagServices().Delete(p => !orderingIds.Contains(p.orderId));
                flag = new weldetofoodorderingtaskServices().Delete(p => !orderingIds.Contains(p.orderId));

                flag = new weldetofoodpackServices().Delete(p => p.storeId != storeId);

                flag = new weldetofoodpackdetailServices().Delete(p => p.storeId != storeId);
                flag = new weldetofoodsoldoutServices().Delete(p => p.storeId != storeId);
                flag = new weldetofoodspecServices().Delete(p => p.storeId != storeId);
                flag = new weldetofoodtagServices().Delete(p => p.storeId != storeId);
                flag = new weldetofoodtaskServices().Delete(p => p.storeId != storeId);
                flag = new weldetofoodtaskcategoryServices().Delete(p => p.storeId != storeId);
                flag = new weldetofoodtotalServices().Delete(p => p.storeId != storeId);
                flag = new weldetostoremarketServices().Delete(p => p.storeId != storeId);
                flag = new weldetouserServices().Delete(p => p.storeId != storeId);

                flag = new weldetouserbalanceServices().Delete(p => p.storeId != storeId);
                flag = new weldetousercategoryServices().Delete(p => p.storeId != storeId);
                flag = new weldetouserdepositrulesServices().Delete(p => p.storeId != storeId);
                flag = new weldetousergradeServices().Delete(p => p.storeId != storeId);
                flag = new weldetouserpointServices().Delete(p => p.storeId != storeId);
                flag = new sysuserServices().Delete(p => p.storeId != storeId);
                // Payment rows with store id 0 or id 7 or lower are kept even when they belong to
                // another store.
                flag = new weldetopaymentsService().Delete(p => p.storeId != storeId && p.storeId>0 && p.id > 7);
                flag = new weldetodiscountrulesServices().Delete(p => p.storeId != storeId);
                flag = new weldetouserintegralrulesServices().Delete(p => p.storeId != storeId);
                flag = new weldetodepartmentService().Delete(p => p.storeId != storeId);
                flag = new weldetodiscountrulesServices().Delete(p => p.storeId != storeId);
                flag = new weldetofooddeskfeeServices().Delete(p => p.storeId != storeId);
                flag = new weldetouserintegralrulesServices().Delete(p => p.storeId != storeId);

                flag = Change<weldetostoreorganization>().Delete(
                        p => p.storeId != storeId);

                var foodIds = new weldetofoodServices().GetList().Select(p => p.id).ToList();
                // Print schemes are kept only for foods that survived the food delete above.
                flag = new weldetofoodprintschemeServices().Delete(p => !foodIds.Contains(p.foodId));
                var m_systemsetup = new weldetosystemsetupService().SelectDataFirst();
                if (m_systemsetup == null)
                    m_systemsetup = new weldetosystemsetup();

                // The setup row is assigned to the kept store and its merchant number is cleared.
                m_systemsetup.storeId = storeId;
                m_systemsetup.sxfMno = "";

                // 收银软件用到的API地址
                string sSetupValue = IniFiles.ReadIniData("WebAPI", "adminApiUrl");
                // Each URL is overwritten only when the WebAPI section of the ini file gives a
                // non-null value; otherwise the stored value stays.
                if (sSetupValue != null)
                    m_systemsetup.adminApiUrl = sSetupValue;
                // 通知地址
                sSetupValue = IniFiles.ReadIniData("WebAPI", "corehubUrl");
                if (sSetupValue != null)
                    m_systemsetup.corehubUrl = sSetupValue;



                sSetupValue = IniFiles.ReadIniData("WebAPI", "carouselUrl");
                if (sSetupValue != null)
                    m_systemsetup.carouselUrl = sSetupValue;
                flag = new weldetosystemsetupService().InsertOrUpdate(m_systemsetup);

                return true;
            }
            catch
            {
                return false;

            }

        }




    }
}
