/*
 * Brings the MySQL schema fendaro_poscy up to the layout the program expects, and keeps some later
 * additions in place on every start. SetDataUpgrade reads a stored version from row 13 of
 * weldetonumberdetail. While that version is below 250819 it runs four dated steps in order. Each
 * step adds missing columns, tables and seed rows, then writes the version back. Changes go
 * through ExecuteCommand and are guarded by CheckColumn, CheckTable or CheckDataRow lookups, so
 * most statements do nothing when repeated. Failed commands are swallowed but set the shared
 * commandFailed flag, which stops SetUpgradeVersion from recording the new version, so the steps
 * run again on the next start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FendaRo.Model;
using FendaRo.Services;
using grproLib;
using Sunny.UI;
using SqlSugar;
namespace FendaRo
{
    /// <summary>
    /// Each new DataHelper starts with commandFailed false, so a failure seen by one instance does
    /// not keep another instance from recording the version. Callers normally need only
    /// SetDataUpgrade. The dated steps are public, though, and when one is called directly it
    /// writes whatever version it is given.
    /// </summary>
    public class DataHelper
    {
        /// <summary>
        /// Report engine used only by SetDataUpgrade_Report, where this one instance is loaded from
        /// each template file in turn and serialized with SaveToStr.
        /// </summary>
        protected GridppReport Report = new grproLib.GridppReport();

        /// <summary>
        /// Set by ExecuteCommand whenever a statement throws, and never cleared in this class.
        /// SetUpgradeVersion checks it, so one failed ALTER anywhere in the run keeps the stored
        /// version unchanged and the dated steps are retried next start. Later steps still run
        /// their statements after a failure; only their version writes are skipped.
        /// </summary>
        private bool commandFailed = false;

        /// <summary>
        /// Reads the schema version from the lastNumber of weldetonumberdetail row 13. If that row
        /// is missing, the version is 0, which sends every upgrade step through.
        /// </summary>
        public int GetUpgradeVersion()
        {
            int sVersion = 0;
            // A new service object is created on each call, and nothing is cached between this
            // method and SetUpgradeVersion. Both methods read the same row afresh.
            weldetonumberdetailService weldetonumberdetail = new weldetonumberdetailService();
            // Row 13 serves as the version slot. SetUpgradeVersion reads and writes the same id,
            // so the two methods must keep agreeing on it.
            weldetonumberdetail coreDetail = weldetonumberdetail.SelectDataById(13); //默认值
            if (coreDetail != null) sVersion = coreDetail.lastNumber;
            // lastNumber is returned as stored, for example 250819 after a full run, and
            // SetDataUpgrade compares it directly with its own newVersion.
            return sVersion;
        }

        public void SetUpgradeVersion(int sVersion)
        {
            // Returns before any database access once a command has failed in this instance. For
            // example, if an ALTER in 240322 throws, the call at the end of 240322 returns here,
            // and so do the calls at the ends of the later steps. GetUpgradeVersion then reports
            // the old number on the next start.
            if (commandFailed) return;
            try
            {
                weldetonumberdetailService weldetonumberdetail = new weldetonumberdetailService();
                // If SelectDataById gives null for row 13, the assignment to lastNumber below
                // throws and the empty catch swallows it. No version is stored, and every start
                // reruns the dated steps. This method does not create the row.
                weldetonumberdetail coreDetail = weldetonumberdetail.SelectDataById(13); //默认值
                coreDetail.lastNumber = sVersion;
                // The whole row read above is written back with only lastNumber changed.
                weldetonumberdetail.UpdateAsync(coreDetail);
            }
            catch (Exception)
            {
            }
        }

        public void SetDataUpgrade_Report(int sVersion)
        {
            try
            {
                // Reads every template, not only those that still need data. The whole list is
                // written back at the end even when no entry changed.
                List<weldetoprintbilltemplate> weldetoprintbilltemplates = new weldetoprintbilltemplateServices().GetList();
                foreach (weldetoprintbilltemplate print in weldetoprintbilltemplates)
                {
                    // Templates that already carry data are left as they are. A second call
                    // therefore converts only templates that are still empty, such as ones whose
                    // file was missing the first time.
                    if (print.reportData.IsNullOrEmpty())
                    {
                        // The path is built from the program folder: a reportFile of Label58.grf
                        // is looked for in the report subfolder of the startup path.
                        string sFile = Application.StartupPath + "\\report\\" + print.reportFile;
                        // A missing file leaves reportData empty with no error, and the template
                        // is still part of the update below.
                        if (System.IO.File.Exists(sFile))
                        {
                            // The loaded layout is serialized with SaveToStr so that it fits the
                            // text column reportData, which 240903 adds just before calling this
                            // method.
                            this.Report.LoadFromFile(sFile);
                            //把自定义报表转换成存储字符流
                            print.reportData = Report.SaveToStr();
                        }
                    }
                }
                // Any exception from reading, loading or saving is swallowed by the catch below
                // without setting commandFailed. A failure here therefore does not stop the
                // version from being recorded.
                new weldetoprintbilltemplateServices().UpdateRangeAsync(weldetoprintbilltemplates);
            }
            catch
            {
            }
        }

        /// <summary>
        /// First dated step. Each block asks CheckColumn whether a column exists and runs its ALTER
        /// only when it does not, so on an up-to-date database the block is skipped. Where a block
        /// also runs an UPDATE, that update fills the new column for existing rows once, right
        /// after it is added, and never again. The version passed in is written at the end whatever
        /// was skipped.
        /// </summary>
        public void SetDataUpgrade_240322(int sVersion)
        {
            // msql is reused by every block, and each block overwrites it before calling
            // ExecuteCommand.
            string msql = "";
            // The ALTER and the UPDATE are sent as one string, so existing rows get orderingMode 0
            // rather than NULL.
            if (!CheckColumn("weldetosystemsetup", "orderingMode"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD orderingMode int;";
                msql += " update weldetosystemsetup set orderingMode = 0;";
                ExecuteCommand(msql);
            }

            // Each column here gets its own check. Pairs on weldetoexchange such as roleId and
            // roleTime can therefore be added independently of each other.
            if (!CheckColumn("sysuser", "roleIds"))
            {
                msql = "ALTER TABLE sysuser ADD roleIds varchar(255);";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetoexchange", "roleId"))
            {
                msql = "ALTER TABLE weldetoexchange ADD roleId bigint;";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetoexchange", "roleTime"))
            {
                msql = "ALTER TABLE weldetoexchange ADD roleTime bigint;";
                ExecuteCommand(msql);
            }
            // sourceType is added without a default or an UPDATE, so existing orders hold NULL in
            // it.
            if (!CheckColumn("weldetofoodordermaster", "sourceType"))
            {
                msql = "ALTER TABLE weldetofoodordermaster ADD sourceType int;";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetoprintbilltemplate", "paperType"))
            {
                msql = "ALTER TABLE weldetoprintbilltemplate ADD paperType int;";
                ExecuteCommand(msql);
            }
            // Only discount1 is tested, although four columns are added together. A database that
            // already has discount1 skips the whole block. The ALTERs run before the UPDATE so it
            // has columns to fill, and each existing row gets 80, 88, 95 and 98 in discount1 to
            // discount4.
            if (!CheckColumn("weldetosystemsetup", "discount1"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD discount1 int;" +
                    "ALTER TABLE weldetosystemsetup ADD discount2 int;" +
                    "ALTER TABLE weldetosystemsetup ADD discount3 int;" +
                    "ALTER TABLE weldetosystemsetup ADD discount4 int;";
                ExecuteCommand(msql);
                msql = "Update weldetosystemsetup Set discount1 = 80,discount2 = 88,discount3 = 95,discount4 = 98";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetofooddesk", "foods"))
            {
                msql = "ALTER TABLE weldetofooddesk ADD foods text;";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetofooddesk", "fastFood"))
            {
                msql = "ALTER TABLE weldetofooddesk ADD fastFood int;";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetofood", "departId"))
            {
                msql = "ALTER TABLE weldetofood ADD departId bigint;";
                ExecuteCommand(msql);
            }
            // minDiscount goes onto both weldetofoodordering and weldetofoodorderdetail with the
            // same decimal(12,2) type, each guarded separately. setPrice below follows the same
            // pattern.
            if (!CheckColumn("weldetofoodordering", "minDiscount"))
            {
                msql = "ALTER TABLE weldetofoodordering ADD minDiscount decimal(12,2);";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetofoodorderdetail", "minDiscount"))
            {
                msql = "ALTER TABLE weldetofoodorderdetail ADD minDiscount decimal(12,2);";
                ExecuteCommand(msql);
            }
            // isDiscountAll starts at 1 on existing rows, whereas showKeyboard further down starts
            // at 0.
            if (!CheckColumn("weldetosystemsetup", "isDiscountAll"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD isDiscountAll tinyint;";
                ExecuteCommand(msql);
                msql = "Update weldetosystemsetup Set isDiscountAll = 1";
                ExecuteCommand(msql);
            }

            // Each create returns at once when CheckTable finds the table, so a table made on an
            // earlier start keeps its data and its current columns.
            Create_sysrolepos();
            Create_weldetosystemappset();

            if (!CheckColumn("weldetofoodordering", "setPrice"))
            {
                msql = "ALTER TABLE weldetofoodordering ADD setPrice decimal(12,2);";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetofoodorderdetail", "setPrice"))
            {
                msql = "ALTER TABLE weldetofoodorderdetail ADD setPrice decimal(12,2);";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetouserbalance", "classId"))
            {
                msql = "ALTER TABLE weldetouserbalance ADD classId bigint;";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetoexchange", "foodDeskFeeId"))
            {
                msql = "ALTER TABLE weldetoexchange ADD foodDeskFeeId int;";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetoexchange", "foodDeskFeeTime"))
            {
                msql = "ALTER TABLE weldetoexchange ADD foodDeskFeeTime bigint;";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetoexchange", "screenTime"))
            {
                msql = "ALTER TABLE weldetoexchange ADD screenTime bigint;";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetoexchange", "screenId"))
            {
                msql = "ALTER TABLE weldetoexchange ADD screenId int;";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetosystemsetup", "carouselUrl"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD carouselUrl varchar(100);";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetosystemsetup", "orderSetType"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD orderSetType int;";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetofoodspec", "weighType"))
            {
                msql = "ALTER TABLE weldetofoodspec ADD weighType int;";
                ExecuteCommand(msql);
            }
            // specName1 guards all three spec name columns. No values are filled in, so existing
            // rows hold NULL in each of them.
            if (!CheckColumn("weldetosystemsetup", "specName1"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD specName1 varchar(10);" +
                       "ALTER TABLE weldetosystemsetup ADD specName2 varchar(10);" +
                       "ALTER TABLE weldetosystemsetup ADD specName3 varchar(10);";
                ExecuteCommand(msql);
            }
            if (!CheckColumn("weldetofoodordering", "billerId"))
            {
                msql = "ALTER TABLE weldetofoodordering ADD billerId bigint;";
                ExecuteCommand(msql);
            }
            // 240903 repeats this same ALTER and UPDATE. Because this step runs first in the same
            // start, the later check normally finds the column and skips.
            if (!CheckColumn("weldetosystemsetup", "showKeyboard"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD showKeyboard tinyint;";
                ExecuteCommand(msql);
                msql = "Update weldetosystemsetup Set showKeyboard = 0";
                ExecuteCommand(msql);
            }
            // Runs every time this step runs, with no column check. Only rows whose uploadTimes is
            // above 200 change: a row with 300 becomes uploadTimes 120 and downBaseTimes 300,
            // while a row with 150 keeps both values. A changed row no longer matches, so
            // repeating the statement has no effect.
            msql = "update weldetosystemsetup set uploadTimes = 120,downBaseTimes = 300 where uploadTimes > 200;";
            ExecuteCommand(msql);

            // Created before the version write, so a failed create, which sets commandFailed, also
            // blocks that write.
            Create_weldetofooddeskfee();
            // Placed last so that every command of the step has been attempted before the version
            // is recorded. The value written is the newVersion handed in by SetDataUpgrade, not
            // this method's date.
            SetUpgradeVersion(sVersion);
        }

        /// <summary>
        /// Sets realAmount on weldetofoodorderdetail to DECIMAL(10,2) with no check. Repeating it
        /// gives the same definition, so running it again changes nothing.
        /// </summary>
        public void SetDataUpgrade_240410(int sVersion)
        {
            // The COMMENT clause is part of the column definition and is rewritten along with the
            // type.
            string msql = "ALTER TABLE weldetofoodorderdetail MODIFY COLUMN realAmount DECIMAL(10,2) COMMENT '实收金额';";
            ExecuteCommand(msql);

            SetUpgradeVersion(sVersion);
        }

        /// <summary>
        /// Role permission table keyed by the role id. The id column has no AUTO_INCREMENT, so rows
        /// must be inserted with their ids. It is created without isAddFoodInfo; 240903 adds that
        /// column and sets it to 1 on the rows present then.
        /// </summary>
        private void Create_sysrolepos()
        {
            if (CheckTable("sysrolepos")) return;
            string msql = @"CREATE TABLE `sysrolepos`  (
                  `id` int NOT NULL COMMENT '角色Id',
                  `isClassOff` tinyint NULL DEFAULT NULL COMMENT '交班处理',
                  `isFoodRefund` tinyint NULL DEFAULT NULL COMMENT '退菜处理',
                  `isFoodDiscount` tinyint NULL DEFAULT NULL COMMENT '菜品打折',
                  `isAllDiscount` tinyint NULL DEFAULT NULL COMMENT '整单打折',
                  `isPrintRepair` tinyint NULL DEFAULT NULL COMMENT '补票打印',
                  `isSysSetup` tinyint NULL DEFAULT NULL COMMENT '系统设置',
                  `isFoodGift` tinyint NULL DEFAULT NULL COMMENT '赠送菜品',
                  `isUserDeposit` tinyint NULL DEFAULT NULL COMMENT '会员充值',
                  `isSettlementUn` tinyint NULL DEFAULT NULL COMMENT '反结帐处理',
                  `isUserDepositRefund` tinyint NULL DEFAULT NULL COMMENT '会员充值退款',
                  `isClearData` tinyint NULL DEFAULT NULL COMMENT '数据清理',
                  `maxDiscountValue` decimal(10, 2) NULL DEFAULT NULL COMMENT '最大折扣',
                  `maxReduceAmount` decimal(10, 2) NULL DEFAULT NULL COMMENT '最大优惠额',
                  `isAddUserInfo` tinyint NULL DEFAULT NULL COMMENT '新增会员',
                  PRIMARY KEY (`id`) USING BTREE
                ) ENGINE = InnoDB CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci ROW_FORMAT = Dynamic;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Points rules table keyed by a caller-supplied bigint id. Several decimal columns are NOT
        /// NULL with no default, so every insert must give consumeIntegral, specialIntegral,
        /// integralToCash and parentIntegral.
        /// </summary>
        private void Create_weldetouserintegralrules()
        {
            if (CheckTable("weldetouserintegralrules")) return;
            string msql = @"CREATE TABLE `weldetouserintegralrules`  (
                  `id` bigint NOT NULL ,
                  `corpId` int NOT NULL COMMENT '总部id',
                  `storeId` int NOT NULL COMMENT '门店id',
                  `enableIntegral` tinyint NULL DEFAULT NULL COMMENT '开启积分功能(1开2否)',
                  `isFoodIntegral` tinyint NOT NULL COMMENT '是否按菜品档案积分(1开2否）',
                  `consumeIntegral` decimal(10, 2) NOT NULL COMMENT '消费积分（消费多少元积1分）',
                  `specialIntegral` decimal(10, 2) NOT NULL COMMENT '特价菜品积分（消费多少元积1分）',
                  `integralToCash` decimal(10, 2) NOT NULL COMMENT '积分抵现金（扣减多少积分抵1元）',
                  `parentIntegral` decimal(10, 2) NOT NULL COMMENT '	\r\n主卡积分时关联卡的积分比例',
                  `modifyTime` bigint NULL DEFAULT NULL COMMENT '修改时间',
                  `giftConsumRuleType` int NULL DEFAULT NULL COMMENT '赠送帐户消费规则（1.优先使用赠送金额,2.优先使用本金,3.赠送金额和本金按比例使用）',
                  `giftproportion` int NULL DEFAULT NULL COMMENT '赠送金额比例',
                  `rechargeProportion` int NULL DEFAULT NULL COMMENT '本金比例',
                  PRIMARY KEY (`id`) USING BTREE
                ) ENGINE = InnoDB AUTO_INCREMENT = 38 CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci COMMENT = '会员积分规则表' ROW_FORMAT = DYNAMIC;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Printer assignments per system user. sysUserId is the primary key, so each user has at
        /// most one row, and any of the three printer ids may be NULL.
        /// </summary>
        private void Create_weldetosystemappset()
        {
            if (CheckTable("weldetosystemappset")) return;
            string msql = @"CREATE TABLE `weldetosystemappset`  (
                  `sysUserId` bigint NOT NULL COMMENT '用户Id',
                  `orderingPrtId` int NULL DEFAULT NULL COMMENT '客单打印机Id',
                  `prePayPrtId` int NULL DEFAULT NULL COMMENT '预结算单打印机Id',
                  `settlementPrtId` int NULL DEFAULT NULL COMMENT '结算单印机Id',
                  PRIMARY KEY (`sysUserId`) USING BTREE
                ) ENGINE = InnoDB CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci ROW_FORMAT = Dynamic;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// One row per desk, holding deskId and a modifyTime. It is created at the start of 250819,
        /// before any of that step's column checks.
        /// </summary>
        private void Create_weldetofooddesktag()
        {
            if (CheckTable("weldetofooddesktag")) return;
            string msql = @"CREATE TABLE `weldetofooddesktag`  (
                  `deskId` bigint NOT NULL COMMENT '桌台ID',
                  `modifyTime` bigint NULL DEFAULT NULL COMMENT '桌台ID',
                  PRIMARY KEY (`deskId`) USING BTREE
                ) ENGINE = InnoDB CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci ROW_FORMAT = Dynamic;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Service fee table. The command string holds the CREATE TABLE followed by SET
        /// FOREIGN_KEY_CHECKS = 1, and both go in one ExecuteCommand call. Many columns are NOT
        /// NULL with no default (name, feeType, feeValue, status, deskIds, validityType,
        /// validityDay, validityTime and isDelete), so every insert must supply them.
        /// </summary>
        private void Create_weldetofooddeskfee()
        {
            if (CheckTable("weldetofooddeskfee")) return;
            string msql = @"CREATE TABLE `weldetofooddeskfee`  (
                          `id` int NOT NULL,
                          `corpId` int NOT NULL COMMENT '品牌id',
                          `storeId` int NOT NULL COMMENT '门店Id',
                          `name` varchar(30) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NOT NULL COMMENT '服务费名称',
                          `feeType` int NOT NULL COMMENT '服务费方案（1.按就餐人数，2.按每桌台收取，3.按消费金额收取(菜品惠后价×设置比例)，4.按消费金额收取(菜品价格合计×设置比例)5.按时间收取，6.消费补齐）',
                          `feeValue` decimal(10, 2) NOT NULL COMMENT '服务费方案收取值',
                          `unitValue` int NULL DEFAULT NULL COMMENT '每x时收取',
                          `unit` int NULL DEFAULT NULL COMMENT '时间单位（1.小时，2.分钟）',
                          `foodSpecIds` text CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL COMMENT '不计入服务费菜品规格id集合',
                          `posChange` tinyint(1) NULL DEFAULT NULL COMMENT '是否允许POS端手动修改服务费金额',
                          `status` tinyint(1) NOT NULL COMMENT '0.关闭，1开启',
                          `departId` bigint NULL DEFAULT NULL COMMENT '出品部门id',
                          `deskIds` text CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NOT NULL COMMENT '适用桌台id集合',
                          `validityType` tinyint(1) NOT NULL COMMENT '使用有效期类型(0.永久有效；1.自定义有效期)',
                          `startDate` datetime NULL DEFAULT NULL COMMENT '自定义开始日期',
                          `endDate` datetime NULL DEFAULT NULL COMMENT '自定义结束日期',
                          `validityDay` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NOT NULL COMMENT '生效星期集合（周一至周日）',
                          `validityTime` varchar(500) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NOT NULL COMMENT '生效时间段集合',
                          `modifyTime` bigint NULL DEFAULT NULL COMMENT '更新时间',
                          `isDelete` tinyint(1) NOT NULL COMMENT '是否删除',
                          `createTime` datetime NULL DEFAULT NULL COMMENT '创建时间',
                          PRIMARY KEY (`id`) USING BTREE
                        ) ENGINE = InnoDB CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci COMMENT = '服务费设置' ROW_FORMAT = Dynamic;
                        SET FOREIGN_KEY_CHECKS = 1;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Discount rules table, with the same two-statement layout as the service fee table.
        /// 240903 creates it before weldetoexchange gets discountRulesId and discountRulesTime.
        /// </summary>
        private void Create_weldetodiscountrules()
        {
            if (CheckTable("weldetodiscountrules")) return;
            string msql = @"CREATE TABLE `weldetodiscountrules`  (
                      `id` bigint NOT NULL COMMENT '序列',
                      `discountRulesId` bigint NOT NULL COMMENT '关联weldetodiscountrules表的id',
                      `corpId` int NOT NULL COMMENT '总店id',
                      `storeId` int NOT NULL COMMENT '门店id',
                      `status` int NOT NULL COMMENT '促销状态(0未审核，1已审核，2停用)',
                      `programmeCode` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NOT NULL COMMENT '方案编码',
                      `programmeName` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NOT NULL COMMENT '方案名称',
                      `discountUserType` int NOT NULL COMMENT '促销人群（0全部 1非会员 2会员）',
                      `startTime` datetime NULL DEFAULT NULL COMMENT '促销开始时间',
                      `endTime` datetime NULL DEFAULT NULL COMMENT '促销结束时间',
                      `weekValues` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NOT NULL COMMENT '一个星期哪几天有优惠(比如,1,2,6代表星期一，二,六）',
                      `appointType` int NOT NULL COMMENT '指定方式（1.菜品，2.类别）',
                      `discountType` int NOT NULL COMMENT '促销模式（1特价，2折扣，3买一送一，4第二份半价)',
                      `modifyTime` bigint NULL DEFAULT NULL COMMENT '修改时间截',
                      `isAllUseStore` tinyint NOT NULL COMMENT '是否促销所有门店',
                      `foodOrCategoryId` bigint NOT NULL COMMENT '菜品规格Id或分类Id,根据主表字段appointType',
                      `discountPrice` decimal(10, 2) NOT NULL COMMENT '特价价格',
                      `discountValue` decimal(10, 2) NOT NULL COMMENT '折扣值(1-99)',
                      `posPrice` decimal(10, 2) NULL DEFAULT NULL COMMENT '零售原单价',
                      PRIMARY KEY (`id`) USING BTREE
                    ) ENGINE = InnoDB CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci COMMENT = '特价折扣设置表' ROW_FORMAT = Dynamic;
                    SET FOREIGN_KEY_CHECKS = 1;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Department table. Its CREATE already includes modifyTime, so the separate modifyTime
        /// check in 240903 only adds the column to a table that existed earlier without it.
        /// </summary>
        private void Create_weldetodepartment()
        {
            if (CheckTable("weldetodepartment")) return;
            string msql = @"CREATE TABLE `weldetodepartment`  (
                  `id` bigint NOT NULL COMMENT '部门Id',
                  `corpId` int NOT NULL COMMENT '总店Id',
                  `storeId` int NOT NULL COMMENT '门店Id',
                  `number` varchar(32) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NOT NULL COMMENT '部门编码',
                  `name` varchar(50) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NOT NULL COMMENT '部门名称',
                  `status` int NOT NULL COMMENT '部门状态（1.启用,2.禁用）',
                  `isDelete` tinyint(1) NOT NULL COMMENT '是否删除',
                  `roleIds` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NOT NULL COMMENT '部门职能',
                  `createTime` datetime NOT NULL COMMENT '创建时间',
                  `updateBy` bigint NULL DEFAULT NULL COMMENT '修改人',
                  `updateTime` datetime NULL DEFAULT NULL COMMENT '更新时间',
                  `remark` varchar(400) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL DEFAULT NULL COMMENT '描述',
                  `modifyTime` bigint NULL DEFAULT NULL,
                  PRIMARY KEY (`id`) USING BTREE
                ) ENGINE = InnoDB CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci COMMENT = '部门资料表' ROW_FORMAT = DYNAMIC;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The only table here whose id is AUTO_INCREMENT, so rows can be inserted without an id.
        /// The other three columns may be NULL.
        /// </summary>
        private void Create_weldetoprintdeskcategory()
        {
            if (CheckTable("weldetoprintdeskcategory")) return;
            string msql = @"CREATE TABLE `weldetoprintdeskcategory`  (
                  `id` bigint NOT NULL AUTO_INCREMENT,
                  `deskCategoryId` bigint NULL DEFAULT NULL,
                  `printSchemeId` int NULL DEFAULT NULL,
                  `selectedFlag` tinyint NULL DEFAULT NULL,
                  PRIMARY KEY (`id`) USING BTREE
                ) ENGINE = InnoDB CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci ROW_FORMAT = Dynamic;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks and creates weldetotakeoutdetail under the method's own name, which differs from
        /// the table name. The table gets its later columns in 250819.
        /// </summary>
        private void Create_weldetotakeoutdetaily()
        {
            if (CheckTable("weldetotakeoutdetail")) return;
            // orderId is the primary key, so each takeout order has one detail row. daySeq,
            // orderSendTime and orderIdView must be given on insert.
            string msql = @"CREATE TABLE `weldetotakeoutdetail`  (
              `orderId` bigint NOT NULL,
              `estimateArrivalTime` bigint NULL DEFAULT NULL COMMENT '预计送达时间',
              `daySeq` int NOT NULL COMMENT '门店当天的订单流水号 每天流水号从1开始',
              `orderSendTime` bigint NOT NULL COMMENT '用户下单时间 整性数据，单位是秒',
              `recipientPhone` varchar(30) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL DEFAULT NULL COMMENT '收货人电话',
              `recipientName` varchar(30) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL DEFAULT NULL COMMENT '收货人姓名',
              `recipientAddress` varchar(150) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL DEFAULT NULL COMMENT '收货人地址',
              `orderIdView` bigint NOT NULL COMMENT '订单展示Id，用户下单时看到的订单号',
              `caution` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL DEFAULT NULL COMMENT '备注',
              `shippingFee` decimal(10, 2) NULL DEFAULT NULL COMMENT '配送费',
              `poiName` varchar(50) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL DEFAULT NULL COMMENT '店名',
              `ctime` bigint NULL DEFAULT NULL COMMENT '订单创建时间',
              `deliveryTime` bigint NULL DEFAULT NULL COMMENT '用户预计送达时间。即用户选择或填写的预计送达时间。“立即送达”时为0。单位:秒',
              PRIMARY KEY (`orderId`) USING BTREE
            ) ENGINE = InnoDB CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci ROW_FORMAT = Dynamic;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Side dish group settings per food. selectType, minQuantity and maxQuantity are nullable,
        /// so code that reads them has to accept NULL.
        /// </summary>
        private void Create_weldetofooddetailgroup()
        {
            if (CheckTable("weldetofooddetailgroup")) return;
            string msql = @"CREATE TABLE `weldetofooddetailgroup`  (
                          `id` bigint NOT NULL COMMENT '序列',
                          `corpId` int NOT NULL COMMENT '品牌id',
                          `storeId` int NOT NULL COMMENT '门店id',
                          `foodId` bigint NOT NULL COMMENT '菜品id',
                          `groupId` bigint NOT NULL COMMENT '分组id',
                          `isDelete` tinyint(1) NOT NULL COMMENT '是否删除',
                          `createTime` datetime NOT NULL COMMENT '创建时间',
                          `updateTime` datetime NULL DEFAULT NULL COMMENT '更新时间',
                          `selectType` int NULL DEFAULT NULL COMMENT '1：数量不限，2：数量必选，3范围',
                          `minQuantity` int NULL DEFAULT NULL COMMENT '必选数量',
                          `maxQuantity` int NULL DEFAULT NULL COMMENT '最多可选数量',
                          `isSelectSame` tinyint(1) NULL DEFAULT NULL COMMENT '可选同样商品',
                          `collectType` int NULL DEFAULT NULL COMMENT '收取金额方式（1：明细合计，最高价明细）',
                          `modifyTime` bigint NULL DEFAULT NULL COMMENT '修改时间',
                          `isAddByfoodCount` tinyint NULL DEFAULT NULL COMMENT '配菜数量随菜品点餐数量增加或减少',
                          PRIMARY KEY (`id`) USING BTREE
                        ) ENGINE = InnoDB AUTO_INCREMENT = 1 CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci COMMENT = '菜品配菜表' ROW_FORMAT = DYNAMIC;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Links a group to a food and a food spec. All three ids are required, while name may be
        /// NULL.
        /// </summary>
        private void Create_weldetofoodgroupdetail()
        {
            if (CheckTable("weldetofoodgroupdetail")) return;
            string msql = @"CREATE TABLE `weldetofoodgroupdetail`  (
                          `id` bigint NOT NULL COMMENT '序列',
                          `storeId` int NOT NULL COMMENT '门店id',
                          `foodId` bigint NOT NULL COMMENT '分组内菜品id',
                          `foodSpecId` bigint NOT NULL COMMENT '分组内菜品规格id',
                          `groupId` bigint NOT NULL COMMENT '分组id',
                          `name` varchar(20) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL DEFAULT NULL COMMENT '分组名称',
                          PRIMARY KEY (`id`) USING BTREE
                        ) ENGINE = InnoDB CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci COMMENT = '菜品分组明细表' ROW_FORMAT = DYNAMIC;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Price per member grade and food spec. Every column except modifyTime is NOT NULL,
        /// including the isDelete flag.
        /// </summary>
        private void Create_weldetofoodgradeprice()
        {
            if (CheckTable("weldetofoodgradeprice")) return;
            string msql = @"CREATE TABLE `weldetofoodgradeprice`  (
                          `id` bigint NOT NULL,
                          `storeId` int NOT NULL,
                          `specId` bigint NOT NULL COMMENT '菜品规格id',
                          `gradeId` bigint NOT NULL COMMENT '用户等级Id',
                          `price` decimal(10, 2) NOT NULL COMMENT '用户等级价格',
                          `foodId` bigint NOT NULL COMMENT '菜品id',
                          `isDelete` tinyint(1) NOT NULL COMMENT '删除标记',
                          `modifyTime` bigint NULL DEFAULT NULL COMMENT '修改时间',
                          PRIMARY KEY (`id`) USING BTREE
                        ) ENGINE = InnoDB CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci ROW_FORMAT = Dynamic;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Store organization detail table. organizationId, corpId and storeId are nullable, while
        /// isDelete is required.
        /// </summary>
        private void Create_weldetostoreorganization()
        {
            if (CheckTable("weldetostoreorganization")) return;
            string msql = @"CREATE TABLE `weldetostoreorganization`  (
              `id` bigint NOT NULL COMMENT 'id号',
              `organizationId` int NULL DEFAULT NULL COMMENT '组织机构Id',
              `corpId` int NULL DEFAULT NULL COMMENT '总店Id',
              `storeId` int NULL DEFAULT NULL COMMENT '门店Id',
              `isDelete` tinyint(1) NOT NULL COMMENT '是否删除',
              `modifyTime` bigint NULL DEFAULT NULL COMMENT '修改时间戳',
              `orgType` int NULL DEFAULT NULL COMMENT '组织机构类型',
              PRIMARY KEY (`id`) USING BTREE
            ) ENGINE = InnoDB CHARACTER SET = utf8mb4 COLLATE = utf8mb4_0900_ai_ci COMMENT = '组织机构明细表' ROW_FORMAT = DYNAMIC;";
            try
            {
                ExecuteCommand(msql);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Besides adding columns, this step seeds rows by copying existing ones: print bill types
        /// 13 and 14 come from type 12, and payment 8 comes from payment 7. Errors from
        /// CheckColumn, CheckDataRow and the schema query below are not caught in this method, so
        /// they end the step before SetUpgradeVersion and pass to the caller.
        /// </summary>
        public void SetDataUpgrade_240903(int sVersion)
        {
            // CheckDataRow runs this query as given, and any returned row counts as present.
            string msql = "SELECT * FROM weldetoprintbilltype where id = 13";
            if (!CheckDataRow(msql))
            {
                // The object read for id 12 is reused with its id changed. The inserted row 13
                // therefore keeps every field of row 12 except id, name and the two report file
                // names.
                weldetoprintbilltype corePrint1 = new weldetoprintbilltypeServices().GetById(12);
                corePrint1.id = 13;
                corePrint1.name = "标签打印";
                corePrint1.reportFile58 = "Label58.grf";
                corePrint1.reportFile80 = "Label80.grf";
                new weldetoprintbilltypeServices().InsertOrUpdateAsync(corePrint1);
            }

            // sort is added here to weldetofood and, further down, to weldetofooddeskcategory and
            // weldetofoodcategory. Each addition has its own check, and all are left NULL on
            // existing rows.
            if (!CheckColumn("weldetofood", "sort"))
            {
                msql = "ALTER TABLE weldetofood ADD sort int;";
                ExecuteCommand(msql);
            }

            // corpId guards both columns. After they are added, every existing payment row gets
            // corpId 0 and storeId 0, the same values given to the payments seeded later.
            if (!CheckColumn("weldetopayments", "corpId"))
            {
                msql = "ALTER TABLE weldetopayments ADD corpId int;";
                ExecuteCommand(msql);
                msql = "ALTER TABLE weldetopayments ADD storeId int;";
                ExecuteCommand(msql);
                msql = "Update weldetopayments Set corpId = 0,storeId = 0";
                ExecuteCommand(msql);
            }

            Create_weldetodiscountrules();

            // dataType is added with no default, so existing detail rows hold NULL.
            if (!CheckColumn("weldetofoodorderdetail", "dataType"))
            {
                msql = "ALTER TABLE weldetofoodorderdetail ADD dataType int;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoexchange", "discountRulesId"))
            {
                msql = "ALTER TABLE weldetoexchange ADD discountRulesId bigint;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoexchange", "discountRulesTime"))
            {
                msql = "ALTER TABLE weldetoexchange ADD discountRulesTime bigint;";
                ExecuteCommand(msql);
            }

            // isKitchen starts at 1 for existing setup rows.
            if (!CheckColumn("weldetosystemsetup", "isKitchen"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD isKitchen tinyint;";
                ExecuteCommand(msql);
                msql = "Update weldetosystemsetup Set isKitchen = 1";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoprinttaskdetail", "billerName"))
            {
                msql = "ALTER TABLE weldetoprinttaskdetail ADD billerName varchar(50);";
                ExecuteCommand(msql);
            }

            Create_weldetoprintdeskcategory();

            if (!CheckColumn("weldetoprinttaskdetail", "templateId"))
            {
                msql = "ALTER TABLE weldetoprinttaskdetail ADD templateId int;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofooddeskcategory", "sort"))
            {
                msql = "ALTER TABLE weldetofooddeskcategory ADD sort int;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofoodcategory", "sort"))
            {
                msql = "ALTER TABLE weldetofoodcategory ADD sort int;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoprinttaskdetail", "detailRemark"))
            {
                msql = "ALTER TABLE weldetoprinttaskdetail ADD detailRemark varchar(200);";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoprinttaskdetail", "callType"))
            {
                msql = "ALTER TABLE weldetoprinttaskdetail ADD callType varchar(20);";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoprintscheme", "spareSchemeId"))
            {
                msql = "ALTER TABLE weldetoprintscheme ADD spareSchemeId int;";
                ExecuteCommand(msql);
            }

            // sumPresentAmount is added to both weldetofoodorderingmaster and
            // weldetofoodordermaster, each guarded separately.
            if (!CheckColumn("weldetofoodorderingmaster", "sumPresentAmount"))
            {
                msql = "ALTER TABLE weldetofoodorderingmaster ADD sumPresentAmount decimal(12,2);";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofoodordermaster", "sumPresentAmount"))
            {
                msql = "ALTER TABLE weldetofoodordermaster ADD sumPresentAmount decimal(12,2);";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoprinttaskdetail", "billTitle"))
            {
                msql = "ALTER TABLE weldetoprinttaskdetail ADD billTitle varchar(20);";
                ExecuteCommand(msql);
            }

            Create_weldetodepartment();

            if (!CheckColumn("weldetodepartment", "modifyTime"))
            {
                msql = "ALTER TABLE `weldetodepartment` ADD COLUMN `modifyTime` bigint NULL AFTER `remark`;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoexchange", "departmentId"))
            {
                msql = "ALTER TABLE `weldetoexchange` ADD COLUMN `departmentId` bigint NULL ;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoexchange", "departmentTime"))
            {
                msql = "ALTER TABLE `weldetoexchange` ADD COLUMN `departmentTime` bigint NULL ;";
                ExecuteCommand(msql);
            }

            // settlementUn is added and then 0 is written to every existing class row, so old rows
            // read 0 instead of NULL.
            if (!CheckColumn("weldetofoodorderclass", "settlementUn"))
            {
                msql = "ALTER TABLE weldetofoodorderclass ADD settlementUn int;";
                ExecuteCommand(msql);
                msql = "Update weldetofoodorderclass Set settlementUn = 0";
                ExecuteCommand(msql);
            }

            // Only sumFloorAmount is tested, so sumDiscountAmount is added only on a run that also
            // adds sumFloorAmount. The two ALTERs are separate calls.
            if (!CheckColumn("weldetofoodorderingmaster", "sumFloorAmount"))
            {
                msql = "ALTER TABLE weldetofoodorderingmaster ADD sumFloorAmount decimal(12,2);";
                ExecuteCommand(msql);
                msql = "ALTER TABLE weldetofoodorderingmaster ADD sumDiscountAmount decimal(12,2);";
                ExecuteCommand(msql);
            }

            // The same pair for weldetofoodordermaster, again guarded by sumFloorAmount alone.
            if (!CheckColumn("weldetofoodordermaster", "sumFloorAmount"))
            {
                msql = "ALTER TABLE weldetofoodordermaster ADD sumFloorAmount decimal(12,2);";
                ExecuteCommand(msql);
                msql = "ALTER TABLE weldetofoodordermaster ADD sumDiscountAmount decimal(12,2);";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofoodordermaster", "sumFreeAmount"))
            {
                msql = "ALTER TABLE weldetofoodordermaster ADD sumFreeAmount decimal(12,2);";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofoodorderingmaster", "sumFreeAmount"))
            {
                msql = "ALTER TABLE weldetofoodorderingmaster ADD sumFreeAmount decimal(12,2);";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofoodordermaster", "sumAllAmount1"))
            {
                msql = "ALTER TABLE weldetofoodordermaster ADD sumAllAmount1 decimal(12,2);";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofoodorderingmaster", "sumAllAmount1"))
            {
                msql = "ALTER TABLE weldetofoodorderingmaster ADD sumAllAmount1 decimal(12,2);";
                ExecuteCommand(msql);
            }

            // The conversion must follow the ALTER because it writes reportData. It runs only on
            // the run that adds the column, so templates added afterwards are not converted here.
            if (!CheckColumn("weldetoprintbilltemplate", "reportData"))
            {
                msql = "ALTER TABLE weldetoprintbilltemplate ADD reportData text;";
                ExecuteCommand(msql);
                this.SetDataUpgrade_Report(20240515);
            }

            if (!CheckColumn("weldetofoodtask", "pinYin"))
            {
                msql = "ALTER TABLE weldetofoodtask ADD pinYin varchar(20);";
                ExecuteCommand(msql);
            }

            // The same block as in 240322, which runs earlier in the same start. Here it acts only
            // when the column is still absent.
            if (!CheckColumn("weldetosystemsetup", "showKeyboard"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD showKeyboard tinyint;";
                ExecuteCommand(msql);
                msql = "Update weldetosystemsetup Set showKeyboard = 0";
                ExecuteCommand(msql);
            }

            // billNumberTime and classOffTime both start at 0 on existing rows.
            if (!CheckColumn("weldetosystemsetup", "billNumberTime"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD billNumberTime int;";
                ExecuteCommand(msql);
                msql = "Update weldetosystemsetup Set billNumberTime = 0";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetosystemsetup", "classOffTime"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD classOffTime int;";
                ExecuteCommand(msql);
                msql = "Update weldetosystemsetup Set classOffTime = 0";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoprintbilltemplate", "taskSign"))
            {
                msql = "ALTER TABLE weldetoprintbilltemplate ADD taskSign varchar(10);";
                ExecuteCommand(msql);
            }

            // Every existing row of weldetofoodordering gets foodPackQuantity 1.
            // weldetofoodorderdetail gets the same treatment below.
            if (!CheckColumn("weldetofoodordering", "foodPackQuantity"))
            {
                msql = "ALTER TABLE weldetofoodordering ADD foodPackQuantity decimal(12,2);";
                ExecuteCommand(msql);
                msql = "Update weldetofoodordering Set foodPackQuantity = 1";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofoodorderdetail", "foodPackQuantity"))
            {
                msql = "ALTER TABLE weldetofoodorderdetail ADD foodPackQuantity decimal(12,2);";
                ExecuteCommand(msql);
                msql = "Update weldetofoodorderdetail Set foodPackQuantity = 1";
                ExecuteCommand(msql);
            }

            // Relies on the sysrolepos table from 240322. Every role present then gets
            // isAddFoodInfo 1.
            if (!CheckColumn("sysrolepos", "isAddFoodInfo"))
            {
                msql = "ALTER TABLE sysrolepos ADD isAddFoodInfo tinyint;";
                ExecuteCommand(msql);
                msql = "Update sysrolepos Set isAddFoodInfo = 1";
                ExecuteCommand(msql);
            }

            #region weldetonumberdetail 表中 classId 从int型改为bigint型，以前装的系统进行更新
            // Changes weldetonumberdetail.classId from int to bigint, but only when
            // information_schema still reports it as int. Databases that already have bigint are
            // left alone.
            List<SugarParameter> pars = new List<SugarParameter>
            {
                new SugarParameter("@database_name", "fendaro_poscy"),
                new SugarParameter("@table_name", "weldetonumberdetail")
            };

            msql = @"SELECT* FROM INFORMATION_SCHEMA.COLUMNS WHERE table_schema = @database_name AND table_name = @table_name AND column_name = 'classId' and DATA_TYPE = 'int'";
            // A new client runs this query. Unlike CheckColumn, it also checks DATA_TYPE, and the
            // schema name is passed as a parameter.
            SqlSugarClient sdb = new sysuserServices().GetInstance();
            DataTable data = sdb.Ado.GetDataTable(msql, pars);
            // No row means the column is already bigint, is missing, or the table is absent. In
            // each of those cases nothing is altered.
            if (data != null && data.Rows.Count > 0)
            {
                msql = "ALTER TABLE weldetonumberdetail MODIFY classId bigint;";
                ExecuteCommand(msql);
            }

            #endregion
            // userPoint is int NULL and has no UPDATE, so existing orders hold NULL.
            if (!CheckColumn("weldetofoodordermaster", "userPoint"))
            {
                msql = "ALTER TABLE `weldetofoodordermaster` ADD COLUMN `userPoint` int NULL ;";
                ExecuteCommand(msql);
            }

            // Created after the userPoint column. The next check adds the matching timestamp to
            // weldetoexchange.
            Create_weldetouserintegralrules();

            if (!CheckColumn("weldetoexchange", "userIntegralRulesTime"))
            {
                msql = "ALTER TABLE weldetoexchange ADD userIntegralRulesTime bigint NULL;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofood", "pointType"))
            {
                msql = "ALTER TABLE weldetofood ADD pointType int NULL;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofood", "pointValue"))
            {
                msql = "ALTER TABLE weldetofood ADD pointValue decimal(12,2) NULL;";
                ExecuteCommand(msql);
            }

            // Row 14 is another copy of row 12, this time with tagId set to 3.
            msql = "SELECT * FROM weldetoprintbilltype where id = 14";
            if (!CheckDataRow(msql))
            {
                weldetoprintbilltype corePrint1 = new weldetoprintbilltypeServices().GetById(12);
                corePrint1.id = 14;
                corePrint1.name = "报表打印";
                corePrint1.tagId = 3;
                corePrint1.reportFile58 = "Report58.grf";
                corePrint1.reportFile80 = "Report80.grf";
                new weldetoprintbilltypeServices().InsertOrUpdateAsync(corePrint1);
            }

            // speechPayInfo guards both speech columns. Existing rows get speechPayInfo 0 and
            // speechRate 1.
            if (!CheckColumn("weldetosystemsetup", "speechPayInfo"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD speechPayInfo int;";
                ExecuteCommand(msql);
                msql = "ALTER TABLE weldetosystemsetup ADD speechRate int;";
                ExecuteCommand(msql);
                msql = "Update weldetosystemsetup Set speechPayInfo = 0,speechRate = 1";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetosystemsetup", "orderPlaySound"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD orderPlaySound int;";
                ExecuteCommand(msql);
                msql = "Update weldetosystemsetup Set orderPlaySound = 0";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofoodorderingtask", "addPriceWay"))
            {
                msql = "ALTER TABLE weldetofoodorderingtask ADD addPriceWay int;";
                ExecuteCommand(msql);
            }

            // tiktokShopID is added as varchar(50) and left NULL.
            if (!CheckColumn("weldetosystemsetup", "tiktokShopID"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD tiktokShopID varchar(50);";
                ExecuteCommand(msql);
            }

            // These two MODIFY statements run every time with no check. They set fixed
            // definitions, so running them again is harmless. Both name the fendaro_poscy schema
            // explicitly.
            msql =
            "ALTER TABLE `fendaro_poscy`.`weldetouserdepositrules`  MODIFY COLUMN `depositMoney` decimal(10, 2) NOT NULL COMMENT '充值金额' AFTER `depositType`, MODIFY COLUMN `giveMoney` decimal(10, 2) NOT NULL COMMENT '赠送金额' AFTER `depositMoney`;" +
            "ALTER TABLE `fendaro_poscy`.`weldetouser`  MODIFY COLUMN `balance` decimal(10, 2) NOT NULL COMMENT '余额' AFTER `nickName`,MODIFY COLUMN `giftBalance` decimal(10, 2) NOT NULL COMMENT '赠款' AFTER `balance`;";
            ExecuteCommand(msql);
            msql = "SELECT * FROM weldetopayments where id = 8";
            if (!CheckDataRow(msql))
            {
                // Payment 8 starts as a copy of payment 7. Name, code, the two flags, sort and the
                // corp and store ids are replaced; any other field of row 7 carries over.
                weldetopayments corePayment = new weldetopaymentsService().GetById(7);
                corePayment.id = 8;
                corePayment.name = "抖音券";
                corePayment.code = "douyin";
                corePayment.isOnline = false;
                corePayment.isEnable = true;
                corePayment.sort = 0;
                corePayment.corpId = 0;
                corePayment.storeId = 0;
                new weldetopaymentsService().InsertOrUpdateAsync(corePayment);
            }

            // syncUrl and syncFlag are checked separately, so either can be added without the
            // other.
            if (!CheckColumn("weldetostore", "syncUrl"))
            {
                msql = "ALTER TABLE weldetostore ADD syncUrl varchar(255);";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetostore", "syncFlag"))
            {
                msql = "ALTER TABLE weldetostore ADD syncFlag tinyint ;";
                ExecuteCommand(msql);
            }

            // sysUserId and sysUserTime go onto weldetoexchange, and modifyTime onto sysuser
            // below, each under its own check.
            if (!CheckColumn("weldetoexchange", "sysUserId"))
            {
                msql = "ALTER TABLE weldetoexchange ADD sysUserId bigint;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoexchange", "sysUserTime"))
            {
                msql = "ALTER TABLE weldetoexchange ADD sysUserTime bigint ;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("sysuser", "modifyTime"))
            {
                msql = "ALTER TABLE sysuser ADD modifyTime bigint ;";
                ExecuteCommand(msql);
            }

            // The version is written only if no command in this instance has failed. That includes
            // failures in 240322 and 240410 earlier in the same start.
            SetUpgradeVersion(sVersion);
        }

        /// <summary>
        /// Latest dated step. Its ALTERs name the fendaro_poscy schema, which matches the fixed
        /// schema that CheckColumn reads.
        /// </summary>
        public void SetDataUpgrade_250819(int sVersion)
        {
            // The desk tag table is created first. No other statement in this step refers to it.
            Create_weldetofooddesktag();
            string msql = "";
            if (!CheckColumn("weldetosystemsetup", "isRegionPrint"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD isRegionPrint tinyint;";
                ExecuteCommand(msql);
                msql = "Update weldetosystemsetup Set isRegionPrint = 0";
                ExecuteCommand(msql);
            }

            // unPrint starts at 0 on existing ordering rows.
            if (!CheckColumn("weldetofoodordering", "unPrint"))
            {
                msql = "ALTER TABLE weldetofoodordering ADD unPrint tinyint;";
                ExecuteCommand(msql);
                msql = "Update weldetofoodordering Set unPrint = 0";
                ExecuteCommand(msql);
            }

            // The AFTER clause names pointValue, which 240903 adds. MySQL rejects an AFTER that
            // names a column the table lacks, so this ALTER depends on the earlier step having
            // succeeded.
            if (!CheckColumn("weldetofood", "quantity"))
            {
                msql = "ALTER TABLE `weldetofood` ADD COLUMN `quantity` decimal(10, 2) NULL AFTER `pointValue`;";
                ExecuteCommand(msql);
            }

            // billerId goes after foodPackQuantity, which 240903 adds to weldetofoodorderdetail.
            if (!CheckColumn("weldetofoodorderdetail", "billerId"))
            {
                msql = "ALTER TABLE `weldetofoodorderdetail` ADD COLUMN `billerId` bigint NULL DEFAULT NULL COMMENT '下单人' AFTER `foodPackQuantity`;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoprintscheme", "status"))
            {
                // status goes after spareSchemeId from 240903. Its DEFAULT 0 fills existing rows,
                // so no separate UPDATE is needed.
                msql = "ALTER TABLE `weldetoprintscheme` ADD COLUMN `status` int NULL DEFAULT 0 AFTER `spareSchemeId`;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoexchange", "foodGroupId"))
            {
                // AFTER sysUserTime also depends on a column added in 240903.
                msql = "ALTER TABLE `fendaro_poscy`.`weldetoexchange` ADD COLUMN `foodGroupId` bigint NULL COMMENT '菜品组id' AFTER `sysUserTime`;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoexchange", "foodGroupTime"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetoexchange` ADD COLUMN `foodGroupTime` bigint NULL COMMENT '菜品组时间戳' AFTER `foodGroupId`;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoexchange", "foodDetailGroupId"))
            {
                // Placed after foodGroupId, not after foodGroupTime. After this block and the next
                // one, the columns read foodGroupId, foodDetailGroupId, foodDetailGroupTime,
                // foodGroupTime.
                msql = "ALTER TABLE `fendaro_poscy`.`weldetoexchange` ADD COLUMN `foodDetailGroupId` bigint NULL COMMENT '配菜组id' AFTER `foodGroupId`;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoexchange", "foodDetailGroupTime"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetoexchange` ADD COLUMN `foodDetailGroupTime` bigint NULL COMMENT '配菜组时间戳' AFTER `foodDetailGroupId`;";
                ExecuteCommand(msql);
            }

            msql = "SELECT * FROM weldetoprintbilltype where id = 15";
            if (!CheckDataRow(msql))
            {
                // Row 15 is copied from bill type 1, not 12, and gets tagId 1.
                weldetoprintbilltype corePrint = new weldetoprintbilltypeServices().GetById(1);
                corePrint.id = 15;
                corePrint.name = "外卖单";
                corePrint.tagId = 1;
                corePrint.reportFile58 = "Waimai58.grf";
                corePrint.reportFile80 = "Waimai80.grf";
                new weldetoprintbilltypeServices().InsertOrUpdateAsync(corePrint);
            }

            if (!CheckColumn("weldetoexchange", "corpFoodTime"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetoexchange` ADD COLUMN `corpFoodTime` bigint NULL COMMENT '共享菜品时间戳' AFTER `foodDetailGroupTime`;";
                ExecuteCommand(msql);
            }

            // The same check again. After the block above has added corpFoodTime, it finds the
            // column and does nothing.
            if (!CheckColumn("weldetoexchange", "corpFoodTime"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetoexchange` ADD COLUMN `corpFoodTime` bigint NULL COMMENT '共享菜品时间戳' AFTER `foodDetailGroupTime`;";
                ExecuteCommand(msql);
            }

            // organizationId goes after corpFoodTime, and organizationTime follows it in the next
            // block.
            if (!CheckColumn("weldetoexchange", "organizationId"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetoexchange` ADD COLUMN `organizationId` bigint NULL COMMENT '门店组织机构id' AFTER `corpFoodTime`;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoexchange", "organizationTime"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetoexchange` ADD COLUMN `organizationTime` bigint NULL COMMENT '门店组织机构时间戳' AFTER `organizationId`;";
                ExecuteCommand(msql);
            }

            // This organizationId is int on weldetofood, while the one just added to
            // weldetoexchange is bigint.
            if (!CheckColumn("weldetofood", "organizationId"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetofood` ADD COLUMN `organizationId` int NULL AFTER `quantity`;;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetoprintscheme", "address"))
            {
                // address guards both address and linkPhone, which one ALTER adds together.
                msql = "ALTER TABLE `fendaro_poscy`.`weldetoprintscheme` ADD COLUMN `address` varchar(100) NULL COMMENT '公司地址' AFTER `status`, ADD COLUMN `linkPhone` varchar(50) NULL COMMENT '联系电话' AFTER `address`;";
                ExecuteCommand(msql);
            }

            // userGrades goes after modifyTime, which weldetouserdepositrules must already have
            // for the AFTER clause to succeed.
            if (!CheckColumn("weldetouserdepositrules", "userGrades"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetouserdepositrules` ADD COLUMN `userGrades` varchar(200) NULL COMMENT '限制会员参与等级' AFTER `modifyTime`;";
                ExecuteCommand(msql);
            }

            // These creations must come before the weldetotakeoutdetail column checks below, so
            // the ALTERs have a table to act on.
            Create_weldetotakeoutdetaily();
            // These four creates do not depend on each other; each returns early if its table
            // exists.
            Create_weldetofooddetailgroup();
            Create_weldetofoodgroupdetail();
            Create_weldetofoodgradeprice();
            Create_weldetostoreorganization();

            // backupRecipientPhone goes after deliveryTime, a column from the CREATE above.
            if (!CheckColumn("weldetotakeoutdetail", "backupRecipientPhone"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetotakeoutdetail` ADD COLUMN `backupRecipientPhone` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL DEFAULT NULL COMMENT '备份隐私号。该信息默认不推送' AFTER `deliveryTime`;";
                ExecuteCommand(msql);
            }

            msql = "SELECT * FROM weldetopayments where id = 9";
            if (!CheckDataRow(msql))
            {
                // Unlike the other payments, row 9 is inserted with literal SQL rather than copied
                // from row 7, and it starts with isEnable 0.
                msql = "INSERT INTO `fendaro_poscy`.`weldetopayments` (`id`, `name`, `code`, `isOnline`, `parameters`, `sort`, `memo`, `isEnable`, `corpId`, `storeId`) VALUES (9, '在线支付', 'online', 0, NULL, 0, '在线支付', 0, 0, 0);";
                ExecuteCommand(msql);
            }

            // packageBagFee guards three columns added in one ALTER, in the order packageBagFee,
            // total, originalPrice.
            if (!CheckColumn("weldetotakeoutdetail", "packageBagFee"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetotakeoutdetail` ADD COLUMN `packageBagFee` decimal(10, 2) NULL COMMENT '打包费' AFTER `backupRecipientPhone`,ADD COLUMN `total` decimal(10, 2) NULL COMMENT '实付' AFTER `packageBagFee`,ADD COLUMN `originalPrice` decimal(10, 2) NULL COMMENT '原价' AFTER `total`;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofoodordermaster", "takeOutStatus"))
            {
                // takeOutStatus goes after userPoint, which 240903 adds.
                msql = "ALTER TABLE `fendaro_poscy`.`weldetofoodordermaster` ADD COLUMN `takeOutStatus` int NULL COMMENT '外卖单状态' AFTER `userPoint`;";
                ExecuteCommand(msql);
            }

            msql = "SELECT * FROM weldetopayments where id = 100";
            // Only id 100 is tested. Ids 100 and 101 are written from separate copies of
            // payment 7.
            if (!CheckDataRow(msql))
            {
                // Row 7 is read again for each new id. Rows 100 and 101 get the same flag values
                // and differ only in id, name and code.
                weldetopayments corePayment = new weldetopaymentsService().GetById(7);
                corePayment.id = 100;
                corePayment.name = "美团外卖";
                corePayment.code = "meituan";
                corePayment.isOnline = false;
                corePayment.isEnable = true;
                corePayment.sort = 0;
                corePayment.corpId = 0;
                corePayment.storeId = 0;
                new weldetopaymentsService().InsertOrUpdateAsync(corePayment);

                corePayment = new weldetopaymentsService().GetById(7);
                corePayment.id = 101;
                corePayment.name = "饿了么外卖";
                corePayment.code = "eleme";
                corePayment.isOnline = false;
                corePayment.isEnable = true;
                corePayment.sort = 0;
                corePayment.corpId = 0;
                corePayment.storeId = 0;
                new weldetopaymentsService().InsertOrUpdateAsync(corePayment);
            }

            msql = "SELECT * FROM weldetopayments where id = 102";
            if (!CheckDataRow(msql))
            {
                // Same pattern: only 102 is tested, so 103 is written only on a run that also
                // writes 102.
                weldetopayments corePayment = new weldetopaymentsService().GetById(7);
                corePayment.id = 102;
                corePayment.name = "美团";
                corePayment.code = "mt";
                corePayment.isOnline = false;
                corePayment.isEnable = true;
                corePayment.sort = 0;
                corePayment.corpId = 0;
                corePayment.storeId = 0;
                new weldetopaymentsService().InsertOrUpdateAsync(corePayment);

                corePayment = new weldetopaymentsService().GetById(7);
                corePayment.id = 103;
                corePayment.name = "抖音";
                corePayment.code = "Tiktok";
                corePayment.isOnline = false;
                corePayment.isEnable = true;
                corePayment.sort = 0;
                corePayment.corpId = 0;
                corePayment.storeId = 0;
                new weldetopaymentsService().InsertOrUpdateAsync(corePayment);
            }

            msql = "SELECT * FROM weldetoprintbilltype where id = 16";
            if (!CheckDataRow(msql))
            {
                // Row 16 is copied from bill type 1, like row 15.
                weldetoprintbilltype corePrint = new weldetoprintbilltypeServices().GetById(1);
                corePrint.id = 16;
                corePrint.name = "外卖取消单";
                corePrint.tagId = 1;
                corePrint.reportFile58 = "WaimaiRt58.grf";
                corePrint.reportFile80 = "WaimaiRt80.grf";
                new weldetoprintbilltypeServices().InsertOrUpdateAsync(corePrint);
            }

            // remark goes after takeOutStatus, added earlier in this step.
            if (!CheckColumn("weldetofoodordermaster", "remark"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetofoodordermaster` ADD COLUMN `remark` varchar(255) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL DEFAULT NULL AFTER `takeOutStatus`;";
                ExecuteCommand(msql);
            }

            // Runs every time this step runs. Widening quantity and sumQuantity to three decimal
            // places lets a value such as 1.255 be stored as is instead of being rounded to two
            // places. The \r\n sequences only break lines inside the SQL.
            msql = "ALTER TABLE `fendaro_poscy`.`weldetofoodordering` MODIFY COLUMN `quantity` decimal(10, 3) NULL DEFAULT NULL COMMENT '数量' AFTER `specName`;" +
            "ALTER TABLE `fendaro_poscy`.`weldetofoodorderdetail` MODIFY COLUMN `quantity` decimal(10, 3) NULL COMMENT '数量' AFTER `convert`;\r\n" +
            "ALTER TABLE `fendaro_poscy`.`weldetofoodorderingmaster` \r\n" +
            "MODIFY COLUMN `sumQuantity` decimal(10, 3) NOT NULL COMMENT '数量' AFTER `foodCount`;\r\n" +
            "ALTER TABLE `fendaro_poscy`.`weldetofoodordermaster` \r\n" +
            "MODIFY COLUMN `sumQuantity` decimal(10, 3) NULL DEFAULT NULL COMMENT '数量' AFTER `classId`;";

            ExecuteCommand(msql);

            if (!CheckColumn("weldetofoodorderfeed", "costPirce"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetofoodorderfeed`  ADD COLUMN `costPirce` decimal(10, 2) NULL AFTER `price`;";
                ExecuteCommand(msql);
            }

            // feedCostAmount goes after billerId, added earlier in this step, and costAmount
            // follows feedCostAmount in the next block.
            if (!CheckColumn("weldetofoodorderdetail", "feedCostAmount"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetofoodorderdetail`  ADD COLUMN `feedCostAmount` decimal(10, 2) NULL AFTER `billerId`;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofoodorderdetail", "costAmount"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetofoodorderdetail` ADD COLUMN `costAmount` decimal(10, 2) NULL AFTER `feedCostAmount`;";
                ExecuteCommand(msql);
            }

            // Tests sumAllCostAmount, the last of the three columns added together after remark:
            // sumCostAmount, sumFeedCostAmount, sumAllCostAmount.
            if (!CheckColumn("weldetofoodordermaster", "sumAllCostAmount"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetofoodordermaster` ADD COLUMN `sumCostAmount` decimal(10, 2) NULL AFTER `remark`,ADD COLUMN `sumFeedCostAmount` decimal(10, 2) NULL AFTER `sumCostAmount`,ADD COLUMN `sumAllCostAmount` decimal(10, 2) NULL AFTER `sumFeedCostAmount`;";
                ExecuteCommand(msql);
            }

            // isPrint goes after sumAllCostAmount, which the block above adds.
            if (!CheckColumn("weldetofoodordermaster", "isPrint"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetofoodordermaster` ADD COLUMN `isPrint` tinyint(1) NULL COMMENT 'app订单是否已经打印' AFTER `sumAllCostAmount`;";
                ExecuteCommand(msql);
            }

            // aiType and starWeight get 0 on existing rows. aiActivateCode and aiSyncData below
            // are left NULL.
            if (!CheckColumn("weldetosystemsetup", "aiType"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD aiType int;";
                ExecuteCommand(msql);
                msql = "Update weldetosystemsetup Set aiType = 0;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetosystemsetup", "starWeight"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD starWeight int;";
                ExecuteCommand(msql);
                msql = "Update weldetosystemsetup Set starWeight = 0;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetosystemsetup", "aiActivateCode"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD aiActivateCode varchar(100);";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetosystemsetup", "aiSyncData"))
            {
                msql = "ALTER TABLE weldetosystemsetup ADD aiSyncData int;";
                ExecuteCommand(msql);
            }

            // This is the last command of the last dated step. Once it succeeds, later starts skip
            // all four steps.
            SetUpgradeVersion(sVersion);
        }

        /// <summary>
        /// Entry point for the upgrade. The stored version is read once into sVersion and is not
        /// reread, so when it is below 250819 all four dated steps run in the same start. Each step
        /// writes 250819 when it finishes and no command has failed. Only the work below the four calls runs on every start,
        /// and it relies on column and row checks to stay repeatable.
        /// </summary>
        public void SetDataUpgrade()
        {
            // Read once. The local is compared four times below, and no step changes it.
            int sVersion = GetUpgradeVersion();
            // The version every step writes. A stored 0 or 240903 makes all four steps run; a
            // stored 250819 or anything larger skips them, and only the checks below execute.
            int newVersion = 250819;
            // The steps run oldest first because later steps alter tables and columns that earlier
            // steps create. For example, 240903 adds isAddFoodInfo to sysrolepos, which 240322
            // creates, and 250819 adds backupRecipientPhone to weldetotakeoutdetail only after
            // creating that table.
            if (sVersion < newVersion) SetDataUpgrade_240322(newVersion);
            if (sVersion < newVersion) SetDataUpgrade_240410(newVersion);
            if (sVersion < newVersion) SetDataUpgrade_240903(newVersion);
            if (sVersion < newVersion) SetDataUpgrade_250819(newVersion);

            // Everything from here on runs on every start, guarded only by checks. No version is
            // written for this part, so a failure here sets commandFailed but leaves the stored
            // version alone.
            string msql = "";
            // Depends on aiSyncData from 250819. If that column is absent, the AFTER clause makes
            // this ALTER fail, and the check repeats it on the next start.
            if (!CheckColumn("weldetosystemsetup", "xyxSn"))
            {
                msql = "ALTER TABLE `fendaro_poscy`.`weldetosystemsetup` ADD COLUMN `xyxSn` varchar(20) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL DEFAULT NULL COMMENT '一卡通设备号' AFTER `aiSyncData`;";
                ExecuteCommand(msql);
            }

            msql = "SELECT * FROM weldetopayments where id = 104";
            if (!CheckDataRow(msql))
            {
                // Payment 104 is copied from payment 7 in the same way as the earlier seeded
                // payments.
                weldetopayments corePayment = new weldetopaymentsService().GetById(7);
                corePayment.id = 104;
                corePayment.name = "一卡通";
                corePayment.code = "xyx";
                corePayment.isOnline = false;
                corePayment.isEnable = true;
                corePayment.sort = 0;
                corePayment.corpId = 0;
                corePayment.storeId = 0;
                new weldetopaymentsService().InsertOrUpdateAsync(corePayment);
            }

            // serialNumberFirst goes after xyxSn, so it can only be added once the block above has
            // succeeded.
            if (!CheckColumn("weldetosystemsetup", "serialNumberFirst"))
            {
                msql = @"ALTER TABLE `fendaro_poscy`.`weldetosystemsetup` 
ADD COLUMN `serialNumberFirst` int NULL COMMENT '每日起始流水号' AFTER `xyxSn`;";
                ExecuteCommand(msql);
            }

            msql = "SELECT * FROM weldetopayments where id = 105";
            if (!CheckDataRow(msql))
            {
                // Payment 105 is another copy of row 7, with id, name, code and the flags
                // replaced.
                weldetopayments corePayment = new weldetopaymentsService().GetById(7);
                corePayment.id = 105;
                corePayment.name = "积分支付";
                corePayment.code = "point";
                corePayment.isOnline = false;
                corePayment.isEnable = true;
                corePayment.sort = 0;
                corePayment.corpId = 0;
                corePayment.storeId = 0;
                new weldetopaymentsService().InsertOrUpdateAsync(corePayment);
            }

            // enableCredit guards the three credit columns that one ALTER adds to weldetouser
            // after endDate.
            if (!CheckColumn("weldetouser", "enableCredit"))
            {
                msql = @"ALTER TABLE `fendaro_poscy`.`weldetouser` ADD COLUMN `enableCredit` tinyint(1) NULL DEFAULT NULL COMMENT '是否开启赊账' AFTER `endDate`,ADD COLUMN `creditLimit` decimal(10, 2) NULL DEFAULT NULL COMMENT '赊账额度' AFTER `enableCredit`,ADD COLUMN `creditAmount` decimal(10, 2) NULL DEFAULT NULL COMMENT '当前赊账金额' AFTER `creditLimit`;";
                ExecuteCommand(msql);
            }

            msql = "SELECT * FROM weldetopayments where id = 106";
            if (!CheckDataRow(msql))
            {
                // Payment 106 is copied from row 7 like 104 and 105.
                weldetopayments corePayment = new weldetopaymentsService().GetById(7);
                corePayment.id = 106;
                corePayment.name = "赊账";
                corePayment.code = "credit";
                corePayment.isOnline = false;
                corePayment.isEnable = true;
                corePayment.sort = 0;
                corePayment.corpId = 0;
                corePayment.storeId = 0;
                new weldetopaymentsService().InsertOrUpdateAsync(corePayment);
            }

            // isCredit, writtenOff and writtenOffTime go after isPrint. storeName below is also
            // placed after isPrint, so it ends up between isPrint and isCredit.
            if (!CheckColumn("weldetofoodordermaster", "isCredit"))
            {
                msql = @"ALTER TABLE `fendaro_poscy`.`weldetofoodordermaster` 
ADD COLUMN `isCredit` tinyint(1) NULL DEFAULT NULL COMMENT '是否挂账' AFTER `isPrint`,
ADD COLUMN `writtenOff` tinyint(1) NULL DEFAULT NULL COMMENT '是否已核销' AFTER `isCredit`,
ADD COLUMN `writtenOffTime` datetime(0) NULL DEFAULT NULL COMMENT '核销时间' AFTER `writtenOff`;";
                ExecuteCommand(msql);
            }

            // writtenOffPId guards the three columns added after takeAmount in one ALTER.
            if (!CheckColumn("weldetofoodorderpayment", "writtenOffPId"))
            {
                msql = @"ALTER TABLE `fendaro_poscy`.`weldetofoodorderpayment` ADD COLUMN `writtenOffPId` int NULL DEFAULT NULL COMMENT '核销方式' AFTER `takeAmount`,ADD COLUMN `writtenOffPCode` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL DEFAULT NULL COMMENT '核销编码' AFTER `writtenOffPId`,ADD COLUMN `writtenOffPResCode` varchar(100) CHARACTER SET utf8mb4 COLLATE utf8mb4_0900_ai_ci NULL DEFAULT NULL COMMENT '核销编码' AFTER `writtenOffPCode`;";
                ExecuteCommand(msql);
            }

            if (!CheckColumn("weldetofoodordermaster", "storeName"))
            {
                msql = @"ALTER TABLE `fendaro_poscy`.`weldetofoodordermaster`  ADD COLUMN `storeName` varchar(50) NULL AFTER `isPrint`;";
                ExecuteCommand(msql);
            }

        }

        /// <summary>
        /// Opens a client from sysuserServices on every call and runs the whole string, which may
        /// hold several statements separated by semicolons. Every exception, including a failure to
        /// get the client, is caught. The only trace left is commandFailed, so callers cannot tell
        /// which statement failed.
        /// </summary>
        public void ExecuteCommand(string msql)
        {
            try
            {
                SqlSugarClient sdb = new sysuserServices().GetInstance();
                sdb.Ado.ExecuteCommand(msql);
            }
            catch
            {
                commandFailed = true;
            }
        }

        /// <summary>
        /// 检测表是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private bool CheckTable(string tableName)
        {
            // The schema is passed here as a parameter, whereas CheckColumn writes it into the
            // SQL; both look only in fendaro_poscy. The CREATE TABLE statements run against the
            // connection's database, so this check and the create agree only when that database is
            // fendaro_poscy.
            List<SugarParameter> pars = new List<SugarParameter>
            {
                new SugarParameter("@database_name", "fendaro_poscy"),
                new SugarParameter("@table_name", tableName)
            };

            string msql = "SELECT table_name FROM information_schema.tables WHERE table_schema = @database_name AND table_name = @table_name;";
            SqlSugarClient sdb = new sysuserServices().GetInstance();
            DataTable data = sdb.Ado.GetDataTable(msql, pars);
            // True when at least one row comes back; a null table or zero rows gives false. Query
            // errors are not caught here and reach the caller.
            if (data != null && data.Rows.Count > 0) return true;
            else return false;
        }

        private bool CheckDataRow(string msql)
        {
            // Runs the caller's SQL with no parameters. The callers pass fixed strings that select
            // by id, so a row with that id counts whatever its other values are.
            SqlSugarClient sdb = new sysuserServices().GetInstance();
            DataTable data = sdb.Ado.GetDataTable(msql);
            if (data != null && data.Rows.Count > 0) return true;
            else return false;
        }

        /// <summary>
        /// 检测字段是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        private bool CheckColumn(string tableName, string columnName)
        {
            List<SugarParameter> pars = new List<SugarParameter>
            {
                new SugarParameter("@tableName", tableName),
                new SugarParameter("@columnName", columnName)
            };
            // The schema name is fixed in the SQL text, and only the table and column names are
            // parameters.
            string msql = "SELECT column_name FROM INFORMATION_SCHEMA.COLUMNS WHERE Table_SCHEMA ='fendaro_poscy' and table_name = @tableName AND column_name = @columnName";
            SqlSugarClient sdb = new sysuserServices().GetInstance();
            DataTable data = sdb.Ado.GetDataTable(msql, pars);
            // Same rule as CheckTable: any returned row means the column exists, and errors
            // propagate.
            if (data != null && data.Rows.Count > 0) return true;
            else return false;
        }
    }
}
