/*
 * Loads settings from the database and the INI file into the shared AppConstVars state, saves menu
 * items together with their specs, add-ons, tasks and set menus, builds order lines, looks up
 * members, issues bill and shift numbers from counters in the numbering table, and checks user
 * permissions. GetSystemPara fills AppConstVars in a fixed order and needs AppConstVars.sysUser to
 * be set already. GetNumberPos depends on state set elsewhere in the file: systemsetup from
 * GetSystemSetup, and classId from GetClassData. Many methods open modal forms and act on the
 * dialog result, so user input can change or cancel what they return.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.PrintService;
using FendaRo.Services;
using FastMember;
using Newtonsoft.Json;
using SqlSugar;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using Yitter.IdGenerator;

namespace FendaRo.App
{
    /// <summary>
    /// The two image-path helpers and SaveToFoodByConvert are instance methods; the rest are static
    /// and share state only through AppConstVars.
    /// </summary>
    public class FoodUtil
    {
        public string GetProductImageFile(string image)
        {
            string path = Application.StartupPath + @"\foodimg\";
            string uri = image.Replace("%", "");
            // The test is > 0, not >= 0, so a '?' at position 0 leaves the string as it is.
            int indexOf = uri.IndexOf("?");
            if (indexOf > 0)
            {
                uri = uri.Substring(0, indexOf);
            }
            string imagefile = path + Path.GetFileName(uri);
            return imagefile;
        }

        /// <summary>
        /// The local copy is named only by the food id, so id 1001 gives "...\LocaleImg\1001.jpg".
        /// The method does not check whether the file exists.
        /// </summary>
        public string GetProductLocaImageFile(weldetofood food)
        {
            string imageName = food.id + ".jpg";
            string path = Application.StartupPath + @"\LocaleImg";
            string imagefile = path + @"\" + imageName;
            return imagefile;
        }

        /// <summary>
        /// Turns a posted food record into database rows. A JSON round trip copies the top-level
        /// fields into weldetofood, and the fields held in the separate detail object are then
        /// copied over by hand. Returns false if any save reports false or if anything throws.
        /// </summary>
        public bool SaveToFoodByConvert(weldetofoodPost foodPost)
        {
            try
            {
                // The round trip copies every property whose JSON name matches between
                // weldetofoodPost and weldetofood; properties with no match keep their defaults.
                string json = JsonConvert.SerializeObject(foodPost);
                // detail is read below without a null check, so a post without detail ends in the
                // catch block and returns false.
                weldetofooddetailPost fooddetail = foodPost.detail;
                weldetofood model = JsonConvert.DeserializeObject<weldetofood>(json);
                model.isHeft = fooddetail.isHeft;
                model.helpCode = fooddetail.helpCode;
                model.pinYin = fooddetail.pinYin;
                model.warrantyValue = fooddetail.warrantyValue;
                model.warrantyType = fooddetail.warrantyType;
                model.isPrint = fooddetail.isPrint;
                model.isChangePrice = fooddetail.isChangePrice;
                model.isDiscount = fooddetail.isDiscount;
                model.minDiscount = fooddetail.minDiscount;
                model.addSell = fooddetail.addSell;
                model.departId = fooddetail.departId;
                model.image = fooddetail.image;
                model.remark = fooddetail.remark;
                model.sort = fooddetail.sort;
                model.pointType = fooddetail.pointType;
                model.pointValue = fooddetail.pointValue;
                model.sort = fooddetail.sort;
                // The spec list goes through the same JSON conversion into entity objects. A null
                // speclist deserializes to null, so the ForEach below throws and the method
                // returns false.
                json = JsonConvert.SerializeObject(foodPost.speclist);
                var specs = JsonConvert.DeserializeObject<List<weldetofoodspec>>(json);
                specs.ForEach(p =>
                    {
                        // In the post, weighType is held on the detail, but each spec row carries
                        // its own copy, so the value is written into every spec.
                        p.weighType = fooddetail.weighType;
                    }
                );
                // The results of all InsertOrUpdate calls are combined in rs and returned. An
                // exception also makes the method return false, after showing the message.
                bool rs = new weldetofoodServices().InsertOrUpdate(model);
                // The food row above is always saved; specs are saved only when at least one
                // exists.
                if (specs.Count > 0)
                    rs &= new weldetofoodspecServices().InsertOrUpdate(specs);
                if (foodPost.feedlist != null && foodPost.feedlist.Count > 0)
                    rs &= new weldetofooddetailfeedServices().InsertOrUpdate(foodPost.feedlist);
                if (foodPost.tasklist != null && foodPost.tasklist.Count > 0)
                    rs &= new weldetofooddetailtaskServices().InsertOrUpdate(foodPost.tasklist);
                //套餐
                if (foodPost.packlist != null && foodPost.packlist.Count > 0)
                {
                    rs &= new weldetofoodpackServices().InsertOrUpdate(foodPost.packlist);
                    // Pack details from all packs are gathered into one list and saved in a single
                    // call after the packs themselves.
                    List<weldetofoodpackdetail> list = new List<weldetofoodpackdetail>();
                    foreach (weldetofoodpack p in foodPost.packlist)
                    {
                        if (p.packdetails != null && p.packdetails.Count > 0)
                            list.AddRange(p.packdetails);
                    }
                    if (list != null && list.Count > 0)
                        rs &= new weldetofoodpackdetailServices().InsertOrUpdate(list);
                }
                return rs;
            }
            catch (Exception ex)
            {
                // The error is shown in a masked message box, and control then falls through to
                // return false.
                UIMessageBox.Show("菜品保存失败：" + ex.Message, showMask: true);
            }
            return false;
        }

        /// <summary>
        /// Reads the print scheme id from the SystemPara section of the INI file. When no scheme
        /// with that id exists, it opens frmPrintSchemeInfo filled with front-desk receipt defaults
        /// (local IP, default flag set) so the user can complete it. The dialog result is not
        /// checked and nothing is returned.
        /// </summary>
        public static void SetSystemInit()
        {
            int printscheme_id = CommFunc.ConvertToInt32(IniFiles.ReadIniData("SystemPara", "printscheme_id"));
            weldetoprintscheme gearInfo = new weldetoprintschemeServices().GetById(printscheme_id);
            if (gearInfo == null)
            {
                gearInfo = new weldetoprintscheme();
                gearInfo.printerType = 1;
                gearInfo.sendPrintWay = 2;
                gearInfo.gearName = "前台收银";
                gearInfo.printerName = "默认打印机";
                gearInfo.region = "前台收银";
                gearInfo.printerIP = "127.0.0.1";
                gearInfo.defaultFlag = true;

                frmPrintSchemeInfo frmInfo = new frmPrintSchemeInfo(gearInfo);
                frmInfo.ShowDialog();
                frmInfo.Dispose();
            }
        }

        /// <summary>
        /// With iTag 1, sNumber is parsed as a member id and loaded directly, which skips the
        /// status filter and the grade discount step. With any other iTag, sNumber is matched as a
        /// substring of mobile, number or user name among members with status 1. One match is taken
        /// directly, several open FrmUser so the user can choose, and none gives null.
        /// </summary>
        public static weldetouser GetMembers(string sNumber, int iTag, Form form)
        {
            weldetouser member_sel = null;
            var expMem = Expressionable.Create<weldetouser>()
                .And(p => p.mobile.Contains(sNumber) || p.number.Contains(sNumber) || p.userName.Contains(sNumber))
                .And(p => p.status == 1);
            if (iTag == 1)
            {
                member_sel = new weldetouserServices().SelectUserById(CommFunc.ConvertToInt64(sNumber));
            }
            else
            {
                List<weldetouser> list = new weldetouserServices().GetList(expMem.ToExpression());
                if (list.Count == 1)
                {
                    member_sel = list.First();
                }
                else if (list.Count > 1)
                {
                    FrmUser member = new FrmUser(sNumber, true);
                    member.Owner = form;
                    // Only DialogResult.Yes counts as a choice; closing the picker any other way
                    // leaves member_sel null.
                    if (member.ShowDialog() == DialogResult.Yes)
                    {
                        member_sel = member.member_sel;
                    }
                    member.Dispose();
                }
                // discountValue starts at 100 and takes the grade's value when the member's grade
                // row exists, so a grade with 90 gives 90 and a missing grade leaves 100.
                if (member_sel != null)
                {
                    weldetousergrade grade = new weldetousergradeServices().GetById(member_sel.grade);
                    member_sel.discountValue = 100;
                    if (grade != null) member_sel.discountValue = grade.discountValue;
                }
            }
            return member_sel;
        }

        /// <summary>
        /// Fills AppConstVars in this order: system setup, print scheme, INI settings, payments,
        /// then the store and merged role of the logged-in user. AppConstVars.sysUser must be set
        /// beforehand. The last three steps read it, and GetSystemSetup also reads it when it has
        /// to create the setup row.
        /// </summary>
        public static void GetSystemPara()
        {
            GetSystemSetup();
            GetPrintScheme();
            GetIniParaSetup();
            GetSystemPayment();
            AppConstVars.sysStore = new weldetostoreServices().GetById(AppConstVars.sysUser.storeId);
            AppConstVars.sysUserRole = GetUserRolePos(AppConstVars.sysUser.id);
        }

        public static void GetSystemPayment()
        {
            // Keeps enabled payment methods that belong to the user's store or have storeId 0;
            // rows with storeId 0 are loaded for every store.
            AppConstVars.sysPayments = new weldetopaymentsService().
                AsQueryable().
                Where(p => (p.storeId == AppConstVars.sysUser.storeId || p.storeId == 0) && p.isEnable == true).
                ToList();
        }

        /// <summary>
        /// Loads cash drawer, scale and local options from the INI file into AppConstVars. The cash
        /// drawer port is the description of the CashBoxType enum member that matches the stored
        /// number.
        /// </summary>
        public static void GetIniParaSetup()
        {
            AppConstVars.mCashBoxType = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Local", "CashBoxType"));
            AppConstVars.mCashBoxPort = EnumHelper.GetDescByValue<GlobalEnumVars.CashBoxType>(AppConstVars.mCashBoxType);
            AppConstVars.mWeighMode = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Weight", "WeighMode"));
            // The stored Convert value is shifted up by one, so 0 in the file becomes 1 in
            // mConvert.
            AppConstVars.mConvert = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Weight", "Convert")) + 1;
            AppConstVars.mScaleType = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Weight", "ScaleType"));
            AppConstVars.mReadType = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Weight", "ReadType"));
            // IsSummation is true only when the INI value is exactly "1", while mobilePayOnPos is
            // converted from the raw string.
            AppConstVars.IsSummation = CommFunc.ConvertToBooten(IniFiles.ReadIniData("Local", "IsSummation") == "1");
            AppConstVars.mobilePayOnPos = CommFunc.ConvertToBooten(IniFiles.ReadIniData("Local", "mobilePayOnPos"));
        }

        /// <summary>
        /// Deletes discount rules whose status is not 1 and whose end time has already passed.
        /// Errors are ignored and the Delete result is not passed to the caller.
        /// </summary>
        public static void ClearHistoryData(weldetostore store)
        {
            try
            {
                weldetodiscountrulesServices discount = new weldetodiscountrulesServices();
                var exp = Expressionable.Create<weldetodiscountrules>().
                    And(p => p.status != 1).
                    And(p => p.endTime < DateTime.Now);
                bool rs = discount.Delete(exp.ToExpression());
            }
            catch { }
        }

        /// <summary>
        /// Types 7 and 8 return the type number followed by the digits of a Yitter generated id, so
        /// type 7 gives "7" plus the id. Every other type returns a string formatted from the
        /// current time.
        /// </summary>
        public static string GetNumberBill(int type)
        {
            switch (type)
            {
                case 7:
                    return type + YitIdHelper.NextId().ToString();
                case 8:
                    return type + YitIdHelper.NextId().ToString();
                default:
                    return DateTime.Now.ToString("yyyyMMddHHssmmfff");
            }
        }

        //设置pos单据编号
        public static void SetNumberPos()
        {
        }

        /// <summary>
        /// Returns the next POS bill number using the mode in systemsetup.billNumberFirst. Each
        /// mode adds 1 to lastNumber while the period is unchanged and restarts at 1 when it
        /// changes, writes the row back, and pads the counter with zeros to billNumberLast digits.
        /// Mode 1 resets per shift, modes 2, 3 and 5 per day, and modes 4 and 6 per month. Modes 1
        /// and 2 return the bare counter, while 3 to 6 put a date in front. Any other mode returns
        /// a time string and leaves the counter unchanged.
        /// </summary>
        public static string GetNumberPos(int serialNumberType)
        {
            string rtn = "";
            weldetonumberdetailService serviceNb = new weldetonumberdetailService();
            // numberDetail is used without a null check, so the row for serialNumberType must
            // exist for modes 1 to 6.
            weldetonumberdetail numberDetail = serviceNb.SelectDataById(serialNumberType);
            switch (AppConstVars.systemsetup.billNumberFirst)
            {
                case 1:
                    // In mode 1 the counter continues only while the stored shift id equals
                    // AppConstVars.classId. A new shift stores its id, resets the date and
                    // restarts at 1.
                    if (CommFunc.ConvertToBigInt(numberDetail.classId) == AppConstVars.classId)
                    {
                        numberDetail.lastNumber = numberDetail.lastNumber + 1;
                    }
                    else
                    {
                        numberDetail.classId = AppConstVars.classId;
                        numberDetail.numberDate = DateTime.Now;
                        numberDetail.lastNumber = 1;
                    }
                    serviceNb.Update(numberDetail);
                    // With lastNumber 7 and billNumberLast 4 this gives "0007"; a counter with
                    // more digits than billNumberLast is not shortened.
                    rtn = (numberDetail.lastNumber).ToString().PadLeft(AppConstVars.systemsetup.billNumberLast, '0');
                    break;
                case 2:
                    // The stored and current dates are compared as yyyyMMdd integers, so the first
                    // number drawn on a new day restarts the counter.
                    if (numberDetail.numberDate.ToString("yyyyMMdd").ObjToInt(0) == DateTime.Now.ToString("yyyyMMdd").ObjToInt(1))
                    {
                        numberDetail.lastNumber = numberDetail.lastNumber + 1;
                    }
                    else
                    {
                        numberDetail.numberDate = DateTime.Now;
                        numberDetail.lastNumber = 1;
                    }
                    serviceNb.Update(numberDetail);
                    rtn = (numberDetail.lastNumber).ToString().PadLeft(AppConstVars.systemsetup.billNumberLast, '0');
                    break;
                case 3:
                    if (numberDetail.numberDate.ToString("yyyyMMdd").ObjToInt(0) == DateTime.Now.ToString("yyyyMMdd").ObjToInt(1))
                    {
                        numberDetail.lastNumber = numberDetail.lastNumber + 1;
                    }
                    else
                    {
                        numberDetail.numberDate = DateTime.Now;
                        numberDetail.lastNumber = 1;
                    }
                    serviceNb.Update(numberDetail);
                    // The two-digit year, month and day come before the padded counter, so counter
                    // 12 with billNumberLast 4 gives the yyMMdd date followed by "0012".
                    rtn = System.DateTime.Now.ToString("yyMMdd") + (numberDetail.lastNumber).ToString().PadLeft(AppConstVars.systemsetup.billNumberLast, '0');
                    break;
                case 4:
                    // The monthly modes compare only yyyyMM, so the counter keeps running across
                    // all days of the same month.
                    if (numberDetail.numberDate.ToString("yyyyMM").ObjToInt(0) == DateTime.Now.ToString("yyyyMM").ObjToInt(1))
                    {
                        numberDetail.lastNumber = numberDetail.lastNumber + 1;
                    }
                    else
                    {
                        numberDetail.numberDate = DateTime.Now;
                        numberDetail.lastNumber = 1;
                    }
                    serviceNb.Update(numberDetail);
                    rtn = System.DateTime.Now.ToString("yyMM") + (numberDetail.lastNumber).ToString().PadLeft(AppConstVars.systemsetup.billNumberLast, '0');
                    break;
                case 5:
                    if (numberDetail.numberDate.ToString("yyyyMMdd").ObjToInt(0) == DateTime.Now.ToString("yyyyMMdd").ObjToInt(1))
                    {
                        numberDetail.lastNumber = numberDetail.lastNumber + 1;
                    }
                    else
                    {
                        numberDetail.numberDate = DateTime.Now;
                        numberDetail.lastNumber = 1;
                    }
                    serviceNb.Update(numberDetail);
                    // This mode resets daily like modes 2 and 3 but uses a four-digit year in the
                    // prefix.
                    rtn = System.DateTime.Now.ToString("yyyyMMdd") + (numberDetail.lastNumber).ToString().PadLeft(AppConstVars.systemsetup.billNumberLast, '0');
                    break;
                case 6:
                    if (numberDetail.numberDate.ToString("yyyyMM").ObjToInt(0) == DateTime.Now.ToString("yyyyMM").ObjToInt(1))
                    {
                        numberDetail.lastNumber = numberDetail.lastNumber + 1;
                    }
                    else
                    {
                        numberDetail.numberDate = DateTime.Now;
                        numberDetail.lastNumber = 1;
                    }
                    serviceNb.Update(numberDetail);
                    rtn = System.DateTime.Now.ToString("yyyyMM") + (numberDetail.lastNumber).ToString().PadLeft(AppConstVars.systemsetup.billNumberLast, '0');
                    break;
                default:
                    // This time string is not unique per call, and the numbering row is neither
                    // read nor updated.
                    rtn = DateTime.Now.ToString("yyyyMMddHHssmmfff");
                    break;
            }
            return rtn;
        }

        //查询动态权限号
        public static bool GetUserRole(int type, decimal value)
        {
            // Wraps GetUserRoleAny and shows a permission-denied message box on failure, so
            // callers only need to test the returned flag.
            if (!GetUserRoleAny(type, value))
            {
                UIMessageBox.Show("该用户没有使用该功能的权限。", "提示:", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks one permission, identified by a UserRoleType value, against the logged-in user's
        /// merged role in AppConstVars.sysUserRole. If that role lacks the permission,
        /// frmGetUserRole opens so another user can authorize, and that user's role decides.
        /// Cancelling the form means denied. value is used only by the two limit cases, and a type
        /// with no matching case returns false.
        /// </summary>
        public static bool GetUserRoleAny(int type, decimal value)
        {
            bool rtn = false;
            //查询本用户
            sysrolepos checkUserRole = new sysrolepos();

            switch (type)
            {
                case (int)GlobalEnumVars.UserRoleType.isClassOff:
                    if (AppConstVars.sysUserRole.isClassOff) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isClassOff;
                case (int)GlobalEnumVars.UserRoleType.isFoodRefund:
                    if (AppConstVars.sysUserRole.isFoodRefund) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isFoodRefund;
                case (int)GlobalEnumVars.UserRoleType.isFoodDiscount:
                    if (AppConstVars.sysUserRole.isFoodDiscount) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isFoodDiscount;
                case (int)GlobalEnumVars.UserRoleType.isAllDiscount:
                    if (AppConstVars.sysUserRole.isAllDiscount) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isAllDiscount;
                case (int)GlobalEnumVars.UserRoleType.isPrintRepair:
                    if (AppConstVars.sysUserRole.isPrintRepair) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isPrintRepair;
                case (int)GlobalEnumVars.UserRoleType.isSysSetup:
                    if (AppConstVars.sysUserRole.isSysSetup) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isSysSetup;
                case (int)GlobalEnumVars.UserRoleType.isFoodGift:
                    if (AppConstVars.sysUserRole.isFoodGift) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isFoodGift;
                case (int)GlobalEnumVars.UserRoleType.isUserDeposit:
                    if (AppConstVars.sysUserRole.isUserDeposit) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isUserDeposit;
                case (int)GlobalEnumVars.UserRoleType.isSettlementUn:
                    if (AppConstVars.sysUserRole.isSettlementUn) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isSettlementUn;
                case (int)GlobalEnumVars.UserRoleType.isUserDepositRefund:
                    if (AppConstVars.sysUserRole.isUserDepositRefund) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isUserDepositRefund;
                case (int)GlobalEnumVars.UserRoleType.isClearData:
                    if (AppConstVars.sysUserRole.isClearData) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isClearData;

                // The discount limit passes when the stored maxDiscountValue is below value, so a
                // limit of 80 allows 90 but not 70. The reduction limit passes when
                // maxReduceAmount is above value, so 50 allows 30. The same comparisons are
                // repeated on the authorizing user's role.
                case (int)GlobalEnumVars.UserRoleType.maxDiscountValue:
                    if (AppConstVars.sysUserRole.maxDiscountValue < value) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    if (checkUserRole.maxDiscountValue < value) return true;
                    return false;
                case (int)GlobalEnumVars.UserRoleType.maxReduceAmount:
                    if (AppConstVars.sysUserRole.maxReduceAmount > value) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    if (checkUserRole.maxReduceAmount > value) return true;
                    return false;
                case (int)GlobalEnumVars.UserRoleType.isAddUserInfo:
                    if (AppConstVars.sysUserRole.isAddUserInfo) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isAddUserInfo;
                case (int)GlobalEnumVars.UserRoleType.isAddFoodInfo:
                    if (AppConstVars.sysUserRole.isAddFoodInfo) return true;
                    if (!GetUserRoleMore(ref checkUserRole)) return false;
                    return checkUserRole.isAddFoodInfo;
            }
            return rtn;
        }

        /// <summary>
        /// Opens frmGetUserRole modally. Only an OK result copies the form's checkUserRole into the
        /// caller's variable and returns true; any other result leaves the caller's object
        /// unchanged.
        /// </summary>
        public static bool GetUserRoleMore(ref sysrolepos checkUserRole)
        {
            bool rtn = false;
            frmGetUserRole checkForm = new frmGetUserRole();
            if (checkForm.ShowDialog() == DialogResult.OK)
            {
                rtn = true;
                checkUserRole = checkForm.checkUserRole;
            }
            checkForm.Dispose();
            return rtn;
        }

        /// <summary>
        /// Builds a shift batch number from numbering row 7, which must exist. The counter restarts
        /// at 1 on each new day, the row records the given shift id, and the result is the yyyyMMdd
        /// date followed by the counter padded to four digits, so counter 3 ends in "0003".
        /// </summary>
        public static string GetNumberClass(long classId)
        {
            weldetonumberdetailService serviceNb = new weldetonumberdetailService();
            weldetonumberdetail bill_Class = serviceNb.SelectDataById(7);
            if (bill_Class.numberDate.ToString("yyyyMMdd").ObjToInt(0) == DateTime.Now.ToString("yyyyMMdd").ObjToInt(1))
            {
                bill_Class.lastNumber = bill_Class.lastNumber + 1;
            }
            else
            {
                bill_Class.numberDate = DateTime.Now;
                bill_Class.lastNumber = 1;
            }
            bill_Class.classId = classId;
            serviceNb.Update(bill_Class);
            string aa = bill_Class.lastNumber.ToString();
            string interval = aa.PadLeft(4, '0');
            string batchNo = DateTime.Now.ToString("yyyyMMdd") + interval;
            return batchNo;
        }

        /// <summary>
        /// Builds an order line for a food item: it loads the food and its non-deleted specs, asks
        /// for a spec when there are several, and creates a line with quantity 1. It then handles a
        /// temporary dish's name and price or applies the member price, reads a weight from the
        /// scale, marks set-menu flags and applies discount rules. Returns null when the food, its
        /// specs or the created line are missing, or when the user cancels the spec or
        /// temporary-dish dialog.
        /// </summary>
        public static weldetofoodordering CreateByFoodId(Form form, long id, weldetouser member)
        {
            weldetofood food = new weldetofoodServices().GetSingle(a => a.id == id);
            if (food == null) return null;
            List<weldetofoodspec> list = new weldetofoodspecServices().
                AsQueryable().
                Where(p => p.foodId == food.id && p.isDelete == false).
                ToList();
            if (list == null || list.Count == 0) return null;
            // A food with exactly one spec uses it without asking.
            weldetofoodspec spec = list.FirstOrDefault();
            if (list.Count > 1)
            {
                //如果规格大于1，需要弹窗，让用户手动添加规格
                spec = null;
                frmFoodSpecSelect checkSpec = new frmFoodSpecSelect(list, food);
                if (checkSpec.ShowDialog() == DialogResult.OK)
                {
                    spec = checkSpec.specModel;
                }
                checkSpec.Dispose();
                if (spec == null) return null;
            }

            decimal sellQty = 1;
            weldetofoodorderingServices services_ordering = new weldetofoodorderingServices();
            weldetofoodordering ordering = services_ordering.CreateByFoodId(spec.id, sellQty, AppConstVars.sysUser.id);
            if (ordering == null) return ordering;

            // A temporary dish (type 3) takes its name and all three prices from the typed text
            // and skips the member price; cancelling drops the whole line.
            if (food.type == 3)
            {
                //临时菜输入菜名和价格
                frmFoodTemporary frmFood = new frmFoodTemporary();
                if (frmFood.ShowDialog() == DialogResult.OK)
                {
                    ordering.name = frmFood.txtName.Text;
                    ordering.price = CommFunc.ConvertToDecimal(frmFood.txtPrice.Text);
                    ordering.realPrice = CommFunc.ConvertToDecimal(frmFood.txtPrice.Text);
                    ordering.sourcePrice = CommFunc.ConvertToDecimal(frmFood.txtPrice.Text);
                    // sellQty is still 1 here, so each amount equals its price.
                    ordering.amount = ordering.price * sellQty;
                    ordering.realAmount = ordering.realPrice * sellQty;
                    ordering.allAmount = ordering.realPrice * sellQty;
                }
                else
                {
                    frmFood.Dispose();
                    return null;
                }
                frmFood.Dispose();
            }
            else if (member != null)
            {
                services_ordering.SetMemberPrice(ordering, member, spec);
            }

            //称重菜品
            if (spec.weighType == 1 && AppConstVars.mWeighMode == 0)
            {
                frmFoodSpecWeigh checkFood = new frmFoodSpecWeigh(ordering, spec);
                checkFood.Owner = form;
                if (checkFood.ShowDialog() == DialogResult.OK)
                {
                    sellQty = CommFunc.ConvertToDecimal(checkFood.mScaleQty);
                    ordering.quantity = sellQty;
                    ordering.amount = ordering.price * sellQty;
                    ordering.realAmount = CommFunc.GetRowAmount(ordering.realPrice * sellQty, AppConstVars.systemsetup.rowAmountDecimal);
                    ordering.allAmount = CommFunc.GetRowAmount(ordering.realPrice * sellQty, AppConstVars.systemsetup.rowAmountDecimal);
                }
                else
                {
                    ordering.quantity = 0;
                }
                checkFood.Dispose();
            }


            // For a set menu (type 2), isSelectSame is true when any non-deleted pack row of this
            // food has it set, and itemCount starts at 0.
            if (food.type == 2)
            {
                //判断是否套餐内是否需要选择规格
                ordering.isSelectSame = new weldetofoodpackServices().IsAny(p => p.foodId == id && p.isSelectSame == true && p.isDelete == false);
                ordering.itemCount = 0;
            }

            //会员参与折扣
            long memberId = 0;
            // Discount rules run last, so they see the final price and quantity; memberId 0 is
            // passed when there is no member.
            if (member != null) memberId = member.id;
            weldetodiscountrulesServices services_null = new weldetodiscountrulesServices();
            services_null.SetFoodDiscount(ordering, AppConstVars.sysUser.storeId, memberId);
            return ordering;
        }

        /// <summary>
        /// Finds the user's open shift (classOff false) and stores its id in AppConstVars.classId,
        /// which GetNumberPos mode 1 compares against. With no open shift, frmClassOn is shown.
        /// classId stays 0 unless that form sets it, and whatever value it holds afterward is
        /// returned. When several shifts are open, the first row returned is used.
        /// </summary>
        public static long GetClassData(int sysUserId)
        {
            // The reset means a leftover id from an earlier user or shift is not returned when no
            // open shift is found.
            AppConstVars.classId = 0;
            List<weldetofoodorderclass> list = new weldetofoodorderclassServices().
                AsQueryable().
                Where(p => p.sysUserId == sysUserId && p.classOff == false).
                ToList();
            if (list == null || list.Count == 0)
            {
                frmClassOn checkForm = new frmClassOn();
                checkForm.ShowDialog();
                checkForm.Dispose();
            }
            else
            {
                weldetofoodorderclass model = list.First();
                AppConstVars.classId = model.id;
            }
            return AppConstVars.classId;
        }

        /// <summary>
        /// Loads the first system setup row into AppConstVars.systemsetup. When none exists, a
        /// default row with the current store id is inserted and read back, so later readers such
        /// as GetNumberPos get the stored values.
        /// </summary>
        public static void GetSystemSetup()
        {
            weldetosystemsetup systemsetup = new weldetosystemsetupService().SelectDataFirst();
            if (systemsetup == null)
            {
                systemsetup = new weldetosystemsetup();
                systemsetup.storeId = AppConstVars.sysUser.storeId;
                new weldetosystemsetupService().InsertOrUpdate(systemsetup);
                AppConstVars.systemsetup = new weldetosystemsetupService().SelectDataFirst();
                return;
            }
            AppConstVars.systemsetup = systemsetup;
        }

        /// <summary>
        /// Builds a user's effective role from the comma-separated id list in roleIds, which may
        /// contain brackets and whitespace, so "[3, 5]" becomes ids 3 and 5. The user loaded by
        /// sysUserId only decides whether the lookup runs; the ids themselves come from
        /// AppConstVars.sysUser. An empty list, or ids that match no role, return a newly
        /// constructed sysrolepos, and a non-numeric entry makes long.Parse throw.
        /// </summary>
        public static sysrolepos GetUserRolePos(int sysUserId)
        {
            sysrolepos rolePos = new sysrolepos();
            sysuser model = new sysuserServices().GetById(sysUserId);
            if (model == null || model.roleIds == null) return rolePos;
            string aa = AppConstVars.sysUser.roleIds.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "")
                .Replace("[", "").Replace("]", "");
            if (!string.IsNullOrEmpty(aa))
            {
                var bb = aa.Split(',');
                long[] longArr = Array.ConvertAll<string, long>(bb, new Converter<string, long>(long.Parse));
                List<long> roleIds = longArr.ToList();
                List<sysrolepos> list = new sysroleposServices().AsQueryable().
                    Where(p => roleIds.Contains(p.id)).
                    ToList();
                if (list.Count == 0) return rolePos;
                // A single role is returned as loaded. With several roles, each flag is granted if
                // any role has it, and each limit takes the most permissive value.
                if (list.Count == 1)
                {
                    rolePos = list.First();
                    return rolePos;
                }
                rolePos.isClassOff = list.Any(p => p.isClassOff);
                rolePos.isFoodRefund = list.Any(p => p.isFoodRefund);
                rolePos.isFoodDiscount = list.Any(p => p.isFoodDiscount);
                rolePos.isAllDiscount = list.Any(p => p.isAllDiscount);
                rolePos.isPrintRepair = list.Any(p => p.isPrintRepair);
                rolePos.isSysSetup = list.Any(p => p.isSysSetup);
                rolePos.isFoodGift = list.Any(p => p.isFoodGift);
                rolePos.isUserDeposit = list.Any(p => p.isUserDeposit);
                rolePos.isSettlementUn = list.Any(p => p.isSettlementUn);
                rolePos.isUserDepositRefund = list.Any(p => p.isUserDepositRefund);
                rolePos.isClearData = list.Any(p => p.isClearData);
                rolePos.maxDiscountValue = list.Select(p => p.maxDiscountValue).Min();
                rolePos.maxReduceAmount = list.Select(p => p.maxReduceAmount).Max();
                rolePos.isAddUserInfo = list.Any(p => p.isAddUserInfo);
                rolePos.isAddFoodInfo = list.Any(p => p.isAddFoodInfo);
                return rolePos;
            }
            return rolePos;
        }

        /// <summary>
        /// Rebuilds the shared printer service from the print scheme whose id is stored in the INI
        /// file. A missing scheme sets AppConstVars.printServices to null. Otherwise the existing
        /// service is reused, or a new one is created, and it gets the scheme with the templates
        /// from QueryPrintBilltemplate (argument 1) and the scheme's printer IP.
        /// </summary>
        public static void GetPrintScheme()
        {
            string schemeIdString = IniFiles.ReadIniData("SystemPara", "printscheme_id");
            int gearsId = CommFunc.ConvertToInt32(schemeIdString);
            weldetoprintscheme schemeModel = new weldetoprintschemeServices().GetById(gearsId);
            if (schemeModel == null)
            {
                AppConstVars.printServices = null;
            }
            if (schemeModel != null)
            {
                //1.释放之前的对象
                if (AppConstVars.printServices == null)
                {
                    AppConstVars.printServices = new PrintServices();
                }
                else
                {
                    // The reused service's printer is closed before the new scheme and IP are
                    // assigned; it is reopened below only when sendPrintWay is 1.
                    AppConstVars.printServices.ClosePrinter();
                }
                List<weldetoprintschemedetail> templateDetails = new weldetoprintschemedetailServices().QueryPrintBilltemplate(schemeModel, 1);
                schemeModel.printschemedetails = templateDetails;

                AppConstVars.printServices.PrintSchemeInfo = schemeModel;

                AppConstVars.printServices.IPAddress = schemeModel.printerIP;
                if (schemeModel.sendPrintWay == 1)
                    AppConstVars.printServices.OpenPrinter();
            }
        }
    }
}
