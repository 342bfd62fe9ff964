/*
 * Loads the POS front end's runtime settings and builds its order and bill data, all through
 * static methods that share state in AppConstVars. GetSystemPara fills the globals in a fixed
 * order: system setup, print scheme, local ini settings, payment methods, store and merged user
 * role. It needs AppConstVars.sysUser to be set before it runs. Later calls read those globals:
 * the serial-number methods use systemsetup and classId, and the permission checks use
 * sysUserRole. Whenever a choice or an authorisation is needed, the methods open a modal dialog,
 * take its result and dispose it.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using SqlSugar;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Yitter.IdGenerator;
using static FendaRo.Library.GlobalEnumVars;

namespace FendaRo.App
{
    /// <summary>
    /// 程序静态类
    /// </summary>
    public class ProcessUtil
    {
        /// <summary>
        /// 重新启动WEB后台时重新计算WEBAPI的连接
        /// </summary>
        public static void SetWebUrlInit()
        {
            // Ini values under WebAPI override the three URLs stored in the first system-setup
            // row, and only keys that come back non-null replace the stored value. The row is then
            // written back. Any exception is swallowed, so a failure leaves the database and
            // AppConstVars.sUrl as they were.
            try
            {
                weldetosystemsetup systemSetup = new weldetosystemsetupService().SelectDataFirst();
                string sVal = IniFiles.ReadIniData("WebAPI", "adminApiUrl");
                if (systemSetup != null)
                {
                    if (sVal != null) systemSetup.adminApiUrl = sVal;

                    sVal = IniFiles.ReadIniData("WebAPI", "corehubUrl");
                    if (sVal != null) systemSetup.corehubUrl = sVal;

                    sVal = IniFiles.ReadIniData("WebAPI", "carouselUrl");
                    if (sVal != null) systemSetup.carouselUrl = sVal;

                    bool bLs = new weldetosystemsetupService().Update(systemSetup);
                    // AppConstVars.sUrl is assigned only when a setup row exists; with no row it
                    // keeps its previous value.
                    AppConstVars.sUrl = systemSetup.adminApiUrl;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 数据库对应参数初始化
        /// </summary>
        public static void SetSystemInit()
        {
            // The scheme id comes from the ini file and goes through CommFunc.ConvertToInt32. When
            // GetById finds no scheme with that id, the user is asked to set one up.
            int printscheme_id = CommFunc.ConvertToInt32(IniFiles.ReadIniData("SystemPara", "printscheme_id"));
            weldetoprintscheme printScheme = new weldetoprintschemeServices().GetById(printscheme_id);

            if (printScheme == null)
            {
                // Nothing is saved here. The prefilled scheme only seeds the dialog's fields, and
                // whatever is stored is up to frmPrintSchemeInfo.
                printScheme = new weldetoprintscheme
                {
                    printerType = 1,
                    sendPrintWay = 2,
                    gearName = "前台收银",
                    printerName = "默认打印机",
                    region = "前台收银",
                    printerIP = "127.0.0.1",
                    defaultFlag = true,
                };

                frmPrintSchemeInfo frmPSInfo = new frmPrintSchemeInfo(printScheme);
                frmPSInfo.ShowDialog();
                frmPSInfo.Dispose();
            }
        }

        /// <summary>
        /// 获取会员信息
        /// </summary>
        /// <param name="sNumber"></param>
        /// <param name="iTag"></param>
        /// <returns></returns>
        public static weldetouser GetMembers(string sNumber, int iTag, Form form)
        {
            //登录账号
            weldetouser mMember = null;
            // The search predicate is built before the branch, but only the iTag != 1 path uses
            // it. It matches active users (status 1) whose mobile, number or userName contains
            // sNumber.
            Expressionable<weldetouser> expressionable = Expressionable.Create<weldetouser>();
            expressionable.And(p => p.mobile.Contains(sNumber) || p.number.Contains(sNumber) || p.userName.Contains(sNumber));
            expressionable.And(p => p.status == 1);

            if (iTag == 1)
            {
                // With iTag 1, sNumber is read as a numeric user id and the result is returned as
                // SelectUserById gives it. The grade lookup below runs only in the else branch.
                mMember = new weldetouserServices().SelectUserById(CommFunc.ConvertToInt64(sNumber));
            }
            else
            {
                var lsUser = new weldetouserServices().GetList(expressionable.ToExpression());
                // Zero matches leave mMember null. Exactly one match is used directly.
                if (lsUser.Count == 1)
                {
                    //获取到用户
                    mMember = lsUser.First();
                }
                else if (lsUser.Count > 1)
                {
                    // Several matches open the user picker, owned by the calling form. Only a
                    // DialogResult.Yes takes its selection, and any other result returns null.
                    FrmUser frmUser = new FrmUser(sNumber, true);
                    frmUser.Owner = form;
                    if (frmUser.ShowDialog() == DialogResult.Yes)
                    {
                        mMember = frmUser.member_sel;
                    }
                    frmUser.Dispose();
                }

                if (mMember != null)
                {
                    weldetousergrade userGrade = new weldetousergradeServices().GetById(mMember.grade);
                    // A member with no grade row found gets discount 100. Otherwise the grade's
                    // title is used, and its type and value, as SelectUserById sets them.
                    mMember.discountValue = 100;
                    if (userGrade != null) { mMember.gradeName = userGrade.title; mMember.discountType = userGrade.discountType; mMember.discountValue = userGrade.discountValue; }
                }
            }
            return mMember;
        }
        /// <summary>
        /// 获取系统参数
        /// </summary>
        public static void GetSystemPara()
        {
            // The order matters for callers. After this runs, AppConstVars holds the setup, print
            // service, ini values, payments, store and role that later calls read. sysUser must
            // already be set, since both the store lookup and the role lookup read its fields.
            GetSystemSetup();   //系统设置

            GetPrintScheme();     //打印方案

            GetIniParaSetup();     //电子秤设置

            GetSystemPayment();   //系统支付方式

            //当前门店资料
            AppConstVars.sysStore = new weldetostoreServices().GetById(AppConstVars.sysUser.storeId);

            //用户角色权限
            AppConstVars.sysUserRole = GetUserRolePos(AppConstVars.sysUser.id);
        }
        /// <summary>
        /// 系统可用支付方式
        /// </summary>
        public static void GetSystemPayment()
        {
            // This reads as (this store or storeId 0) and enabled.
            // Rows with storeId 0 are included only when enabled.
            AppConstVars.sysPayments = new weldetopaymentsService().AsQueryable().Where(p => (p.storeId == AppConstVars.sysUser.storeId || p.storeId == 0) && p.isEnable == true).ToList();
        }

        /// <summary>
        /// 系统本地存储信息初始化
        /// </summary>
        public static void GetIniParaSetup()
        {
            // The cash-box port text is the description of the CashBoxType enum member whose value
            // equals the ini number.
            AppConstVars.mCashBoxType = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Local", "CashBoxType"));
            AppConstVars.mCashBoxPort = EnumHelper.GetDescByValue<GlobalEnumVars.CashBoxType>(AppConstVars.mCashBoxType);

            AppConstVars.mWeighMode = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Weight", "WeighMode"));
            // The stored Convert setting is shifted up by one, so an ini value of 0 becomes 1 and
            // a value of 2 becomes 3.
            AppConstVars.mConvert = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Weight", "Convert")) + 1;
            AppConstVars.mScaleType = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Weight", "ScaleType"));
            AppConstVars.mReadType = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Weight", "ReadType"));

            // IsSummation is true only when the ini value is exactly "1". Any other text,
            // including "true", gives false.
            AppConstVars.IsSummation = CommFunc.ConvertToBooten(IniFiles.ReadIniData("Local", "IsSummation") == "1");
            string strMobilePayOnPos = IniFiles.ReadIniData("Local", "mobilePayOnPos");
            // mobilePayOnPos changes only when the key has a value, so a missing key keeps
            // whatever the global already held.
            if(!string.IsNullOrEmpty(strMobilePayOnPos))
                AppConstVars.mobilePayOnPos = CommFunc.ConvertToBooten(strMobilePayOnPos);
        }

        /// <summary>
        /// 清除历史数据
        /// </summary>
        public static void ClearHistoryData(weldetostore store)
        {
            try
            {
                // Deletes discount rules whose status is not 1 and whose endTime is already past.
                // Any exception from the delete is swallowed.
                Expressionable<weldetodiscountrules> expressionablex = Expressionable.Create<weldetodiscountrules>();//创建表达式
                expressionablex.And(p => p.status != 1);
                expressionablex.And(p => p.endTime < DateTime.Now);
                bool discout = new weldetodiscountrulesServices().Delete(expressionablex.ToExpression());
            }
            catch
            {

            }
        }
        /// <summary>
        /// 获取单号
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetNumberBill(int type)
        {
            string sNumber;
            switch (type)
            {
                case 7://餐吧餐饮单号
                    // Types 7 and 8 build the number the same way: the type digit followed by the
                    // next Yitter snowflake id. For type 7 and an id of 12345, the result is
                    // "712345".
                    sNumber = type.ToString() + YitIdHelper.NextId();
                    break;
                case 8://餐吧餐饮单号
                    sNumber = type.ToString() + YitIdHelper.NextId();
                    break;
                default:
                    // Other types get a 17-character timestamp in the pattern yyyyMMddHHssmmfff,
                    // with hour, second, minute and milliseconds in that order, and no counter.
                    sNumber = DateTime.Now.ToString("yyyyMMddHHssmmfff");
                    break;
            }
            return sNumber;
        }

        /// <summary>
        /// 重置流水号
        /// </summary>
        public static void SetNumberPos()
        {

        }

        /// <summary>
        /// 获取流水号
        /// </summary>
        /// <param name="serialNumberType"></param>
        /// <returns></returns>
        public static string GetNumberPos(int serialNumberType)
        {
            // Reads the counter row for serialNumberType, advances it or restarts it at 1
            // depending on systemsetup.billNumberFirst, writes the row back and formats the
            // result. systemsetup must already be loaded by GetSystemSetup. Unknown modes fall
            // back to the timestamp used by GetNumberBill.
            string sNumber = "";

            weldetonumberdetailService numberService = new weldetonumberdetailService();
            weldetonumberdetail OrderDetail = numberService.SelectDataById(serialNumberType);

            switch (AppConstVars.systemsetup.billNumberFirst)
            {
                case 1: //按班次重置
                    {
                        // Mode 1 restarts the counter whenever the stored classId differs from the
                        // current shift in AppConstVars.classId, so numbering begins at 1 for each
                        // new shift.
                        if (CommFunc.ConvertToBigInt(OrderDetail.classId) != AppConstVars.classId)
                        {
                            OrderDetail.classId = AppConstVars.classId;
                            OrderDetail.numberDate = DateTime.Now;
                            OrderDetail.lastNumber = 1;
                        }
                        else
                            OrderDetail.lastNumber += 1;

                        // The counter is saved before the number is formatted, so the next call
                        // continues from this value.
                        numberService.Update(OrderDetail);
                        int number = OrderDetail.lastNumber;
                        // The number is left-padded with zeros to billNumberLast digits. With
                        // billNumberLast 4 and lastNumber 13, the result is "0013". A counter
                        // longer than that width is not cut.
                        sNumber = number.ToString().PadLeft(AppConstVars.systemsetup.billNumberLast, '0');
                    }
                    break;
                case 2://按天重置，格式：位数
                    {
                        // Each date is turned into a yyyyMMdd integer, and the counter restarts at
                        // 1 when those integers differ, which is on the first call of a new day.
                        if (OrderDetail.numberDate.ToString("yyyyMMdd").ObjToInt(0) != DateTime.Now.ToString("yyyyMMdd").ObjToInt())
                        {
                            OrderDetail.numberDate = DateTime.Now;
                            OrderDetail.lastNumber = 1;
                        }
                        else
                            OrderDetail.lastNumber += 1;

                        numberService.Update(OrderDetail);
                        int number = OrderDetail.lastNumber;
                        sNumber = number.ToString().PadLeft(AppConstVars.systemsetup.billNumberLast, '0');
                    }
                    break;
                case 3://按天重置，无前缀，格式：YYMMDD+ 位数
                    {
                        if (OrderDetail.numberDate.ToString("yyyyMMdd").ObjToInt(0) != DateTime.Now.ToString("yyyyMMdd").ObjToInt())
                        {
                            OrderDetail.numberDate = DateTime.Now;
                            OrderDetail.lastNumber = 1;
                        }
                        else
                            OrderDetail.lastNumber += 1;

                        numberService.Update(OrderDetail);
                        int number = OrderDetail.lastNumber;
                        // Mode 3 puts the current yyMMdd in front of the padded counter. The 13th
                        // bill of the day with width 4 gives yyMMdd followed by "0013".
                        sNumber = DateTime.Now.ToString("yyMMdd") + number.ToString().PadLeft(AppConstVars.systemsetup.billNumberLast, '0');
                    }
                    break;
                case 4://按月重置，无前缀，格式：YYMM+ 位数
                    {
                        // Modes 4 and 6 compare yyyyMM, so the counter restarts at 1 on the first
                        // call of each new month rather than each day.
                        if (OrderDetail.numberDate.ToString("yyyyMM").ObjToInt(0) != DateTime.Now.ToString("yyyyMM").ObjToInt())
                        {
                            OrderDetail.numberDate = DateTime.Now;
                            OrderDetail.lastNumber = 1;
                        }
                        else
                            OrderDetail.lastNumber += 1;

                        numberService.Update(OrderDetail);
                        int number = OrderDetail.lastNumber;
                        sNumber = DateTime.Now.ToString("yyMM") + number.ToString().PadLeft(AppConstVars.systemsetup.billNumberLast, '0');
                    }
                    break;
                case 5://按天重置，无前缀，格式：YYYYMMDD+ 位数
                    {
                        if (OrderDetail.numberDate.ToString("yyyyMMdd").ObjToInt(0) != DateTime.Now.ToString("yyyyMMdd").ObjToInt())
                        {
                            OrderDetail.numberDate = DateTime.Now;
                            OrderDetail.lastNumber = 1;
                        }
                        else
                            OrderDetail.lastNumber += 1;

                        numberService.Update(OrderDetail);
                        int number = OrderDetail.lastNumber;
                        // Mode 5 uses the full yyyyMMdd prefix, and mode 6 below uses yyyyMM.
                        sNumber = DateTime.Now.ToString("yyyyMMdd") + number.ToString().PadLeft(AppConstVars.systemsetup.billNumberLast, '0');
                    }
                    break;
                case 6://按月重置，无前缀，格式：YYYYMM+ 位数
                    {
                        if (OrderDetail.numberDate.ToString("yyyyMM").ObjToInt(0) != DateTime.Now.ToString("yyyyMM").ObjToInt())
                        {
                            OrderDetail.numberDate = DateTime.Now;
                            OrderDetail.lastNumber = 1;
                        }
                        else
                            OrderDetail.lastNumber += 1;

                        numberService.Update(OrderDetail);
                        int number = OrderDetail.lastNumber;
                        sNumber = DateTime.Now.ToString("yyyyMM") + number.ToString().PadLeft(AppConstVars.systemsetup.billNumberLast, '0');
                    }
                    break;
                default:
                    sNumber = DateTime.Now.ToString("yyyyMMddHHssmmfff");
                    break;
            }
            return sNumber;
        }

        public static bool GetUserRole(int type,decimal value = 0)
        {
            // Wraps GetUserRoleAny and shows a message box when access is refused. Callers that
            // must not show a message call GetUserRoleAny directly.
            if (!GetUserRoleAny(type,value))
            {
                UIMessageBox.Show("该用户没有使用该功能的权限。", "提示:", UIStyle.Green, UIMessageBoxButtons.OK);
                return false;
            }
            
            return true;
        }

        public static bool GetUserRoleAny(int type, decimal value)
        {
            // The fallback role starts as a fresh sysrolepos. It is replaced only when another
            // user authorises through the dialog.
            sysrolepos checkUserRole = new sysrolepos();
            switch (type)
            {
                case 1://交班操作
                    // Every case follows one pattern. The logged-in user's merged role in
                    // AppConstVars.sysUserRole is checked first. If that fails, frmGetUserRole
                    // asks someone else to authorise, and the same flag or limit is checked on
                    // that person's role. Cancelling the dialog returns false.
                    if(AppConstVars.sysUserRole.isClassOff)
                        return true;
                    else
                    {
                        if(GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isClassOff;
                        else
                            return false;
                    }
                case 2://退菜操作
                    if (AppConstVars.sysUserRole.isFoodRefund)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isFoodRefund;
                        else
                            return false;
                    }
                case 3://餐(菜)品折扣权限
                    if (AppConstVars.sysUserRole.isFoodDiscount)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isFoodDiscount;
                        else
                            return false;
                    }
                case 4://单据折扣权限
                    if (AppConstVars.sysUserRole.isAllDiscount)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isAllDiscount;
                        else
                            return false;
                    }
                case 5://打印重打，并台操作， 翻台操作     并台翻台还需要单据正在使用
                    if (AppConstVars.sysUserRole.isPrintRepair)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isPrintRepair;
                        else
                            return false;
                    }
                case 6://系统设置权限
                    if (AppConstVars.sysUserRole.isSysSetup)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isSysSetup;
                        else
                            return false;
                    }
                case 7://赠菜权限
                    if (AppConstVars.sysUserRole.isFoodGift)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isFoodGift;
                        else
                            return false;
                    }
                case 8://会员储值权限
                    if (AppConstVars.sysUserRole.isUserDeposit)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isUserDeposit;
                        else
                            return false;
                    }
                case 9://挂账权限
                    if (AppConstVars.sysUserRole.isSettlementUn)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isSettlementUn;
                        else
                            return false;
                    }
                case 10://会员储值退款权限
                    if (AppConstVars.sysUserRole.isUserDepositRefund)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isUserDepositRefund;
                        else
                            return false;
                    }
                case 11:// 清理数据权限
                    if (AppConstVars.sysUserRole.isClearData)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isClearData;
                        else
                            return false;
                    }
                case 12://折扣设置权限
                    // A lower maxDiscountValue allows more. With a limit of 80, a requested value
                    // of 85 passes at once, while a value of 70 falls through to the authorisation
                    // dialog.
                    if (AppConstVars.sysUserRole.maxDiscountValue <= value)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            if (checkUserRole.maxDiscountValue <= value)
                                return true;
                            else
                                return false;
                        else
                            return false;
                    }
                case 13://减免设置权限
                    // A higher maxReduceAmount allows more. With a limit of 50, a reduction of 30
                    // passes, while 60 needs another user's authorisation.
                    if (AppConstVars.sysUserRole.maxReduceAmount >= value)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            if (checkUserRole.maxReduceAmount >= value)
                                return true;
                            else
                                return false;
                        else
                            return false;
                    }
                case 14://录入会员权限
                    if (AppConstVars.sysUserRole.isAddUserInfo)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isAddUserInfo;
                        else
                            return false;
                    }
                case 15://录入套餐权限
                    if (AppConstVars.sysUserRole.isAddFoodInfo)
                        return true;
                    else
                    {
                        if (GetUserRoleMore(ref checkUserRole))
                            return checkUserRole.isAddFoodInfo;
                        else
                            return false;
                    }
                // An unknown type is always refused, without showing the dialog.
                default:
                    return false;
            }
        }

        /// <summary>
        /// 检查指定用户
        /// </summary>
        /// <param name="checkUserRole"></param>
        /// <returns></returns>
        public static bool GetUserRoleMore(ref sysrolepos checkUserRole)
        {
            bool res = false;
            // checkUserRole is overwritten only when the dialog returns OK. On any other result
            // the caller's object is left untouched and false is returned.
            frmGetUserRole frmRole = new frmGetUserRole();
            if (frmRole.ShowDialog() == DialogResult.OK)
            {
                res = true;
                checkUserRole = frmRole.checkUserRole;
            }
            frmRole.Dispose();
            return res;
        }

        /// <summary>
        /// 取餐单号  每天重置
        /// </summary>
        /// <returns></returns>
        public static string GetNumberClass(long classId)
        {
            var service = new weldetonumberdetailService();
            // Shares one counter row (SerialNumberType.交班单号) across calls and restarts it at 1 on
            // the first call of each day.
            var OrderDetail = service.SelectDataById((int)SerialNumberType.交班单号);

            if (OrderDetail.numberDate.ToString("yyyyMMdd").ObjToInt(0) != DateTime.Now.ToString("yyyyMMdd").ObjToInt())
            {
                OrderDetail.numberDate = DateTime.Now;
                OrderDetail.lastNumber = 1;
            }
            else
            {
                OrderDetail.lastNumber = OrderDetail.lastNumber + 1;
            }

            // The current classId is stamped on the row before saving, so the counter row also
            // records which shift used it last.
            OrderDetail.classId = classId;
            service.Update(OrderDetail);

            string sn = OrderDetail.lastNumber.ToString();//累加编码不足前缀补足前缀
            // The counter is padded to 4 digits and put after today's yyyyMMdd, so the second
            // number of a day is the date followed by "0002". Past 9999 the counter part grows to
            // 5 digits.
            string num = sn.PadLeft(4, '0');

            string barCodeNo = DateTime.Now.ToString("yyyyMMdd") + num;
            return barCodeNo;
        }

        /// <summary>
        /// 根据编号创建订单数据
        /// </summary>
        public static weldetofoodordering CreateByFoodId(Form form, long id, weldetouser member)
        {
            // Returns null when the food, its non-deleted specs or the created order line are
            // missing, or when the user cancels a spec, price or fixed-price dialog.
            weldetofood food = new weldetofoodServices().GetSingle(a => a.id == id);
            if (food == null) return null;

            //获取规格
            List<weldetofoodspec> lsFoodSpec = new weldetofoodspecServices().AsQueryable().Where(p => p.foodId == food.id && p.isDelete == false).ToList();
            if (lsFoodSpec == null || lsFoodSpec.Count == 0) return null;

            //默认规格
            weldetofoodspec model = lsFoodSpec.FirstOrDefault();

            //选择规格
            if (lsFoodSpec.Count > 1)
            {
                // With several specs, no default is taken: the user must pick one, and a cancel
                // aborts the whole creation.
                model = null;
                frmFoodSpecSelect frmSea = new frmFoodSpecSelect(lsFoodSpec, food, true);
                if (frmSea.ShowDialog() == DialogResult.OK)
                {
                    model = frmSea.specModel;
                }
                frmSea.Dispose();
                if (model == null) return null;
            }

            decimal quantity = 1;
            weldetofoodorderingServices orderingServices = new weldetofoodorderingServices();
            // The order line starts with a quantity of 1 for the chosen spec and the current user,
            // and each step below adjusts that line.
            weldetofoodordering orderingInfo = orderingServices.CreateByFoodId(model.id, quantity, AppConstVars.sysUser.id);
            if (orderingInfo == null) return orderingInfo;

            // Type 3 foods take their name and all three prices from the user's input, so the
            // amounts are price × 1. In this branch the member price is skipped.
            if (food.type == 3)
            {
                //套餐  定价套餐 允许输入综合价格
                frmFoodTemporary frmFood = new frmFoodTemporary();
                if (frmFood.ShowDialog() == DialogResult.OK)
                {
                    orderingInfo.name = frmFood.txtName.Text;
                    orderingInfo.price = CommFunc.ConvertToDecimal(frmFood.txtPrice.Text);
                    orderingInfo.realPrice = CommFunc.ConvertToDecimal(frmFood.txtPrice.Text);
                    orderingInfo.sourcePrice = CommFunc.ConvertToDecimal(frmFood.txtPrice.Text);
                    orderingInfo.amount = orderingInfo.price * quantity;
                    orderingInfo.realAmount = orderingInfo.realPrice * quantity;
                    orderingInfo.allAmount = orderingInfo.realPrice * quantity;
                }
                else
                {
                    frmFood.Dispose();
                    return null;
                }
                frmFood.Dispose();
            }
            else if (member != null)
                //会员有单独的价格
                orderingServices.SetMemberPrice(orderingInfo, member, model);  //会员价

            // Weighing runs after the pricing steps, so the weighed amounts use the typed-in or
            // member price. It is skipped when the spec is not weighed (weighType 1) or when
            // AppConstVars.mWeighMode is not 0.
            if (model.weighType == 1 && AppConstVars.mWeighMode == 0)
            {
                //是否称重商品
                frmFoodSpecWeigh frmFSW = new frmFoodSpecWeigh(orderingInfo, model);
                frmFSW.Owner = form;
                // Amounts are rounded to systemsetup.rowAmountDecimal. Cancelling sets quantity to
                // 0 but leaves the amounts from the one-unit line in place.
                if (frmFSW.ShowDialog() == DialogResult.OK)
                {
                    //称重商品
                    quantity = CommFunc.ConvertToDecimal(frmFSW.mScaleQty);
                    orderingInfo.quantity = quantity;
                    orderingInfo.amount = CommFunc.GetRowAmount(orderingInfo.price * quantity, AppConstVars.systemsetup.rowAmountDecimal);
                    orderingInfo.realAmount = CommFunc.GetRowAmount(orderingInfo.realPrice * quantity, AppConstVars.systemsetup.rowAmountDecimal);
                    orderingInfo.allAmount = CommFunc.GetRowAmount(orderingInfo.realPrice * quantity, AppConstVars.systemsetup.rowAmountDecimal);
                }
                else
                    //取消称重
                    orderingInfo.quantity = 0;
                frmFSW.Dispose();
            }
            if (food.type == 2)
            {
                // For type 2 foods, isSelectSame is true when any non-deleted pack row for this
                // food has it set, and itemCount restarts at 0.
                orderingInfo.isSelectSame = new weldetofoodpackServices().IsAny(p => p.foodId == id && p.isSelectSame == true && p.isDelete == false);
                orderingInfo.itemCount = 0;
            }

            // Foods that have detail groups mark the line as a group parent.
            List<weldetofooddetailgroup> lsFDG = new weldetofooddetailgroupServices().GetFoodDetailGroupList(id);
            if (lsFDG.Count > 0)
            {
                orderingInfo.hasGroup = true;
                orderingInfo.itemType = (int)GlobalEnumVars.FoodType.GroupParent;
            }

            //设置菜品折扣
            long mMemberId = 0;
            if (member != null) mMemberId = member.id;
            // Discount rules are applied last, on the final prices. They use member id 0 when no
            // member is given.
            new weldetodiscountrulesServices().SetFoodDiscount(orderingInfo, AppConstVars.sysUser.storeId, mMemberId);

            return orderingInfo;
        }

        public static weldetofoodspec CreateSpecByFoodId(long id)
        {
            // Gives a single spec without asking. Several specs open the picker with false as its
            // third argument, and the picker decides the result.
            weldetofood food = new weldetofoodServices().GetSingle(a => a.id == id);
            if (food == null) return null;

            //获取规格
            List<weldetofoodspec> lsFoodSpec = new weldetofoodspecServices().AsQueryable().Where(p => p.foodId == food.id && p.isDelete == false).ToList();
            if (lsFoodSpec == null || lsFoodSpec.Count == 0) return null;

            //默认规格
            weldetofoodspec model = lsFoodSpec.FirstOrDefault();

            //选择规格
            if (lsFoodSpec.Count > 1)
            {
                model = null;
                frmFoodSpecSelect frmSea = new frmFoodSpecSelect(lsFoodSpec, food, false);
                // This branch disposes the dialog before returning. Cancelling the dialog returns
                // null.
                if (frmSea.ShowDialog() == DialogResult.OK)
                {
                    model = frmSea.specModel;
                    frmSea.Dispose();
                    return model;
                }
                frmSea.Dispose();
            }
            return model;
        }

        /// <summary>
        /// 开班操作
        /// </summary>
        public static long GetClassData(int sysUserId)
        {
            // classId is cleared first, so the method returns 0 when no open shift is found and
            // nothing sets the global while frmClassOn is open.
            AppConstVars.classId = 0;
            List<weldetofoodorderclass> lsFOC = new weldetofoodorderclassServices().AsQueryable().Where(p =>p.sysUserId==sysUserId && p.classOff==false).ToList();
            if (lsFOC == null || lsFOC.Count == 0)
            {
                frmClassOn frmClass = new frmClassOn();
                frmClass.ShowDialog();
                frmClass.Dispose();
            }
            else
            {
                // When the user has several shifts that are not closed, the first row the query
                // returns becomes the current shift.
                weldetofoodorderclass model = lsFOC.First();
                AppConstVars.classId = model.id;
            }
            return AppConstVars.classId;
        }

        public static void GetSystemSetup()
        {

            var systemSetup = new weldetosystemsetupService().SelectDataFirst();
            if (systemSetup == null)
            {
                systemSetup = new weldetosystemsetup();
                systemSetup.storeId = AppConstVars.sysUser.storeId;
                new weldetosystemsetupService().InsertOrUpdate(systemSetup);
                // After inserting a default row that carries only the store id, the row is read
                // back, so the global holds the stored record and not the local object.
                AppConstVars.systemsetup = new weldetosystemsetupService().SelectDataFirst();
            }
            else
            {
                AppConstVars.systemsetup = systemSetup;//重新读取数据库信息
            }
        }

        /// <summary>
        /// 获取用户权限
        /// </summary>
        /// <param name="sysUserId"></param>
        /// <returns></returns>
        public static sysrolepos GetUserRolePos(int sysUserId)
        {
            sysrolepos UserRole = new sysrolepos();

            sysuser sysuser = new sysuserServices().GetById(sysUserId);
            // No user or an empty roleIds gives a default sysrolepos, so every flag check fails
            // unless another user authorises.
            if (sysuser == null || string.IsNullOrEmpty(sysuser.roleIds)) return UserRole;

            // roleIds is treated as a list of numbers that may be bracketed and spaced. "[1, 3]"
            // is stripped to "1,3" and parsed to ids 1 and 3.
            var sTemp = sysuser.roleIds.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "").Replace("[", "").Replace("]", "");
            if (!string.IsNullOrEmpty(sTemp))
            {
                string[] sArray = sTemp.Split(',');
                // long.Parse throws on an empty or non-numeric entry such as the middle of "1,,3",
                // and this method does not catch it.
                long[] userRoleArray = Array.ConvertAll<string, long>(sArray, new Converter<string, long>(long.Parse));
                List<long> roleIds = userRoleArray.ToList<long>();

                //更具id集合获取用户角色权限集合
                List<sysrolepos> expression = new sysroleposServices().AsQueryable().Where(p => roleIds.Contains(p.id)).ToList();

                // When no role rows match, the default role is returned. A single match is
                // returned as stored.
                if (expression.Count == 0) return UserRole;
                if (expression.Count == 1)
                {
                    UserRole = expression.First();
                    return UserRole;
                }

                //重新整合用户权限集合
                foreach (var item in expression)
                {
                    UserRole.isClassOff = expression.Any(p => p.isClassOff == true);
                    // Inside this loop, every flag is an Any over all roles and every limit is the
                    // most permissive over all roles, so the user gets the union of their roles. The return on
                    // the first pass means the loop body runs exactly once.
                    UserRole.isFoodRefund = expression.Any(p => p.isFoodRefund == true);
                    UserRole.isFoodDiscount = expression.Any(p => p.isFoodDiscount == true);
                    UserRole.isAllDiscount = expression.Any(p => p.isAllDiscount == true);
                    UserRole.isPrintRepair = expression.Any(p => p.isPrintRepair == true);
                    UserRole.isSysSetup = expression.Any(p => p.isSysSetup == true);
                    UserRole.isFoodGift = expression.Any(p => p.isFoodGift == true);
                    UserRole.isUserDeposit = expression.Any(p => p.isUserDeposit == true);
                    UserRole.isSettlementUn = expression.Any(p => p.isSettlementUn == true);
                    UserRole.isUserDepositRefund = expression.Any(p => p.isUserDepositRefund == true);
                    UserRole.isClearData = expression.Any(p => p.isClearData == true);
                    // The most permissive limit across roles is kept. Case 12 passes when the limit is no
                    // greater than the value asked for, while case 13 passes when the limit is at
                    // least the value, so these two comparisons face opposite ways.
                    UserRole.maxDiscountValue = expression.Select(p => p.maxDiscountValue).Min();
                    UserRole.maxReduceAmount = expression.Select(p => p.maxReduceAmount).Max();
                    UserRole.isAddUserInfo = expression.Any(p => p.isAddUserInfo == true);
                    UserRole.isAddFoodInfo = expression.Any(p => p.isAddFoodInfo == true);
                    return UserRole;
                }
            }
            return UserRole;
        }

        /// <summary>
        /// 获取打印方案
        /// </summary>
        public static void GetPrintScheme()
        {
            // The scheme id is read from the same ini key that SetSystemInit uses.
            string str = IniFiles.ReadIniData("SystemPara", "printscheme_id");
            int scheme_id = CommFunc.ConvertToInt32(str);
            var schemeModel = new weldetoprintschemeServices().GetById(scheme_id);

            // With no matching scheme, the global print service is set to null, so callers must
            // check it before printing.
            if(schemeModel == null)
            {
                AppConstVars.printServices = null;
            }
            else
            {
                if (AppConstVars.printServices == null)
                {
                    AppConstVars.printServices = new PrintService.PrintServices();
                }
                else
                {
                    // An existing service has its printer closed before reconfiguring, so calling
                    // this again replaces the settings rather than adding to them.
                    AppConstVars.printServices.ClosePrinter();
                }
                // Only the bill templates for the PosApp client type are attached to the scheme.
                var schemeDetailList = new weldetoprintschemedetailServices().QueryPrintBilltemplate(schemeModel, (int)GlobalEnumVars.ClientType.PosApp);
                schemeModel.printschemedetails = schemeDetailList;
                AppConstVars.printServices.PrintSchemeInfo = schemeModel;
                AppConstVars.printServices.IPAddress = schemeModel.printerIP;
                // The printer is opened only when the scheme sends by command. Other send ways
                // just keep the scheme and IP address.
                if (schemeModel.sendPrintWay == (int)GlobalEnumVars.SendPrintWay.Command) AppConstVars.printServices.OpenPrinter();
            }
        }
    }
}
