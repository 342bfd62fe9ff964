using FendaRo.Repository;
using FendaRo.Model;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model.UI;
using FendaRo.Library;

namespace FendaRo.Services
{
    public  class sysuserServices : Repository<sysuser>, IsysuserServices
    {
        /// <summary>
        /// 添加单条信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(sysuser entity)
        {
            return Change<sysuser>().Insert(entity);
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public new bool InsertOrUpdate(List<sysuser> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 修改单条信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(sysuser entity)
        {
            return Change<sysuser>().Update(a => new sysuser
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

        /// <summary>
        /// 批量更新信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<sysuser> entity)
        {
            bool res = true;
            foreach (var item in entity)
            {
                res &= Change<sysuser>().Update(a => new sysuser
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
                    organizationId =item.organizationId,
                    state = item.state,
                    deleted = item.deleted,
                    registerFlag = item.registerFlag
                }, a => a.id == item.id);
            }
            return res;
        }


        /// <summary>
        /// 根据ID修改删除状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            return Change<sysuser>().Update(a => new sysuser { deleted = true }, a => a.id == id);
        }


        /// <summary>
        /// 根据ids更新对象
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            bool res = true;
            foreach (var id in ids)
            {
                res &= Change<sysuser>().Update(a => new sysuser { deleted = true }, a => a.id == id);
            }
            return res;
        }

        /// <summary>
        /// 获取所有缓存
        /// </summary>
        /// <returns></returns>
        public List<sysuser> GetCaChe()
        {
            return GetList();
        }
        /// <summary>
        ///  根据用户名和分页查询用户
        /// </summary>
        /// <returns></returns>
        public List<sysuser> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)

        {
            List<sysuser> list = new List<sysuser>();
            var exp = Expressionable.Create<sysuser>();
            exp = exp.And(a => a.deleted == false);
            if (!string.IsNullOrEmpty(sName))
            {
                exp = exp.And(a => a.userName.Contains(sName) || a.nickName.Contains(sName) || a.trueName.Contains(sName));
            }
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            }
            return list;
        }

        /// <summary>
        /// 检查登录名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public sysuser QueryByNameAsync(string name, string pwd, string adminPwd)
        {
            var exp = Expressionable.Create<sysuser>();
            exp = exp.And(a => a.userName== name || a.phone== name);
            if (pwd!= adminPwd)
                exp = exp.And(a => a.passWord == pwd);
            return Change<sysuser>().GetFirst(exp.ToExpression());         
        }

        /// <summary>
        /// 将登录信息保存服务端
        /// </summary>
        /// <param name="sysuser">用户信息</param>
        /// <param name="data">登录数据</param>
        /// <returns></returns>
        public bool SetLoginData(ref sysuser sysuser, LoginData data)
        {
            bool res;
            try
            {
                if (data.store.payAccount==null)
                    data.store.payAccount = "";
                //商家信息
                res = new weldetostoreServices().InsertOrUpdate(data.store);
                //第一用户信息
                res = new sysuserServices().InsertOrUpdate(sysuser);
                //业务市场设置
                var marekts = data.market;                
                var excrService= new weldetoexchangeServices();
                var excr=excrService.GetById(data.store.id);
                if (excr==null)
                {
                    var entity = new weldetoexchange();
                    entity.storeId = data.store.id;                   
                    res = excrService.InsertAsync(entity);
                }

                //本店<->总店 通信设置
                var url= data.store.corehubUrl;
                var scService = new weldetosystemsetupService();
                var scDefSetup = scService.GetFirst(a => a.id > 0);
                if (scDefSetup == null)
                {
                    //第一次云配置
                    scDefSetup = new weldetosystemsetup();
                    scDefSetup.storeId = data.store.id;
                    scDefSetup.sxfMno = data.store.payAccount;
                    if (scDefSetup.sxfMno.Trim().Length>0)
                        scDefSetup.mobilePayType = 1;
                    res = scService.Insert(scDefSetup);
                }
                else
                {
                    res =scService.Update(a => new weldetosystemsetup
                    {
                        storeId = data.store.id
                    }, a => a.id>0);
                    //首次云配置
                    if (data.store.payAccount.Trim().Length>0 && string.IsNullOrEmpty(scDefSetup.sxfMno))
                    {
                        res = scService.Update(a => new weldetosystemsetup
                        {
                            sxfMno = data.store.payAccount,
                            mobilePayType = 1
                        }, a => a.id > 0 && a.sxfMno.Trim()==string.Empty);
                    }
                    sysuser.corehubUrl = scDefSetup.corehubUrl;//最后一次的云设置
                }

                if (marekts.Count>0)
                {
                    res = new weldetostoremarketServices().InsertOrUpdate(marekts);
                    //数据更新顺序
                    long marketId = marekts.Max(p => p.id);
                    long modifyTime = CommFunc.ConvertToBtInt(marekts.Max(p => p.modifyTime));
                    excr = new weldetoexchangeServices().GetById(data.store.id);
                    res = new weldetoexchangeServices().UpdateAsync(new weldetoexchange { storeId = excr.storeId, storeMarketId = marketId, storeMarketTime = modifyTime });
                }
                new weldetofooddeskServices().SetDeskSnack(data.store);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 清空基础数据
        /// </summary>
        public bool ClearBaseData(int storeId)
        {
            bool res;
            try
            {
                res = new weldetostoreServices().Delete(p => p.id != storeId);

                res = new weldetoemployeeServices().Delete(p => p.storeId != storeId);
                res = new weldetoexchangeServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodcategoryServices().Delete(p => p.storeId != storeId);
                res = new weldetofooddeskServices().Delete(p => p.storeId != storeId);
                res = new weldetofooddeskcategoryServices().Delete(p => p.storeId != storeId);
                res = new weldetofooddetailfeedServices().Delete(p => p.storeId != storeId);
                res = new weldetofooddetailtaskServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodfeedServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodfeedcategoryServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodorderclassServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodorderingmasterServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodordermasterServices().Delete(p => p.storeId != storeId);
                res = new weldetoexchangeServices().Delete(p => p.storeId != storeId);
                List<long> orderIds = new weldetofoodordermasterServices().GetList().Select(p => p.orderId).ToList();
                res = new weldetofoodorderdetailServices().Delete(p => !orderIds.Contains(p.orderId));
                res = new weldetofoodorderfeedServices().Delete(p => !orderIds.Contains(p.orderId));
                res = new weldetofoodorderpaymentServices().Delete(p => !orderIds.Contains(p.orderId));
                res = new weldetofoodordertagServices().Delete(p => !orderIds.Contains(p.orderId));
                res = new weldetofoodordertaskServices().Delete(p => !orderIds.Contains(p.orderId));
                List<long> orderingIds = new weldetofoodorderingmasterServices().GetList().Select(p => p.orderId).ToList();
                res = new weldetofoodorderingServices().Delete(p => !orderingIds.Contains(p.orderId));
                res = new weldetofoodorderingfeedServices().Delete(p => !orderingIds.Contains(p.orderId));
                res = new weldetofoodorderingtagServices().Delete(p => !orderingIds.Contains(p.orderId));
                res = new weldetofoodorderingtaskServices().Delete(p => !orderingIds.Contains(p.orderId));
                res = new weldetofoodpackServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodpackdetailServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodsoldoutServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodspecServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodtagServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodtaskServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodtaskcategoryServices().Delete(p => p.storeId != storeId);
                res = new weldetofoodtotalServices().Delete(p => p.storeId != storeId);
                res = new weldetostoremarketServices().Delete(p => p.storeId != storeId);
                res = new weldetouserServices().Delete(p => p.storeId != storeId);
                res = new weldetouserbalanceServices().Delete(p => p.storeId != storeId);
                res = new weldetousercategoryServices().Delete(p => p.storeId != storeId);
                res = new weldetouserdepositrulesServices().Delete(p => p.storeId != storeId);
                res = new weldetousergradeServices().Delete(p => p.storeId != storeId);
                res = new weldetouserpointServices().Delete(p => p.storeId != storeId);
                res = new sysuserServices().Delete(p => p.storeId != storeId);

                res = new weldetopaymentsService().Delete(p => p.storeId != storeId && p.storeId>0 && p.id > 7);
                res = new weldetodiscountrulesServices().Delete(p => p.storeId != storeId);
                res = new weldetouserintegralrulesServices().Delete(p => p.storeId != storeId);
                res = new weldetodepartmentService().Delete(p => p.storeId != storeId);

                res = new weldetodiscountrulesServices().Delete(p => p.storeId != storeId);
                res = new weldetofooddeskfeeServices().Delete(p => p.storeId != storeId);
                res = new weldetouserintegralrulesServices().Delete(p => p.storeId != storeId);

                res = Change<weldetostoreorganization>().Delete(p => p.storeId != storeId);

                List<long> foodIds = new weldetofoodServices().GetList().Select(p => p.id).ToList();
                res = new weldetofoodprintschemeServices().Delete(p => !foodIds.Contains(p.foodId));
                var sysSetup= new weldetosystemsetupService().SelectDataFirst();
                if (sysSetup==null)
                    sysSetup = new weldetosystemsetup();
                sysSetup.storeId = storeId;
                sysSetup.sxfMno = "";
                string strUrl = IniFiles.ReadIniData("WebAPI", "adminApiUrl");
                if (strUrl != null)
                    sysSetup.adminApiUrl = strUrl;
                strUrl = IniFiles.ReadIniData("WebAPI", "corehubUrl");
                if (strUrl != null)
                    sysSetup.corehubUrl = strUrl;
                strUrl = IniFiles.ReadIniData("WebAPI", "carouselUrl");
                if (strUrl != null)
                    sysSetup.carouselUrl = strUrl;
                new weldetosystemsetupService().InsertOrUpdate(sysSetup);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
