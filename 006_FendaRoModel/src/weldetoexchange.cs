/*
 * Maps one change record per store. For each kind of store data it tracks, the row holds a pair of
 * columns: an Id and a matching Time, each defaulting to 0. A fresh object therefore shows no
 * change until code fills a pair in. There is no SugarTable attribute, so SqlSugar binds the class
 * to a table of the same name, and each stored property names its column explicitly. The IsIgnore
 * members never reach the database; they carry PosExchangeModel snapshots and a status and code
 * pair alongside the row in memory.
 */
using SqlSugar;
using FendaRo.Model.FromBody;

namespace FendaRo.Model
{
    /// <summary>
    /// 数据变更表
    /// </summary>
    public class weldetoexchange
    {
        /// <summary>
        /// 门店Id，StoreId=0为品牌数据
        /// </summary>
        [SugarColumn(ColumnName = "storeId")]
        public int storeId { get; set; }

        /// <summary>
        /// The only text column in the record. Unlike the numeric pairs it has no initializer, so
        /// it is null on a new object until assigned. This class gives no format for it.
        /// </summary>
        [SugarColumn(ColumnName = "content")]
        public string content { get; set; }

        /// <summary>
        /// 菜品Id
        /// </summary>
        [SugarColumn(ColumnName = "foodId")]
        public long foodId { get; set; } = 0;

        /// <summary>
        /// 菜品变更时间
        /// </summary>
        [SugarColumn(ColumnName = "foodTime")]
        public long foodTime { get; set; } = 0;

        /// <summary>
        /// 菜品种类
        /// </summary>
        [SugarColumn(ColumnName = "foodCategoryId")]
        public long foodCategoryId { get; set; } = 0;

        /// <summary>
        /// 菜品种类变更时间
        /// </summary>
        [SugarColumn(ColumnName = "foodCategoryTime")]
        public long foodCategoryTime { get; set; } = 0;

        /// <summary>
        /// 桌台Id
        /// </summary>
        [SugarColumn(ColumnName = "foodDeskId")]
        public long foodDeskId { get; set; } = 0;

        /// <summary>
        /// 桌台变更时间
        /// </summary>
        [SugarColumn(ColumnName = "foodDeskTime")]
        public long foodDeskTime { get; set; } = 0;

        /// <summary>
        /// 桌台区域Id
        /// </summary>
        [SugarColumn(ColumnName = "foodDeskCategoryId")]
        public long foodDeskCategoryId { get; set; } = 0;

        /// <summary>
        /// 桌台区域变更时间
        /// </summary>
        [SugarColumn(ColumnName = "foodDeskCategoryTime")]
        public long foodDeskCategoryTime { get; set; } = 0;

        /// <summary>
        /// 任务Id
        /// </summary>
        [SugarColumn(ColumnName = "foodTaskId")]
        public long foodTaskId { get; set; } = 0;

        /// <summary>
        /// 任务变更时间
        /// </summary>
        [SugarColumn(ColumnName = "foodTaskTime")]
        public long foodTaskTime { get; set; } = 0;

        /// <summary>
        /// 任务类型Id
        /// </summary>
        [SugarColumn(ColumnName = "foodTaskCategoryId")]
        public long foodTaskCategoryId { get; set; } = 0;

        /// <summary>
        /// 任务类型变更时间
        /// </summary>
        [SugarColumn(ColumnName = "foodTaskCategoryTime")]
        public long foodTaskCategoryTime { get; set; } = 0;

        /// <summary>
        /// 任务设置Id
        /// </summary>
        [SugarColumn(ColumnName = "foodDetailTaskId")]
        public long foodDetailTaskId { get; set; } = 0;

        /// <summary>
        /// 任务设置变更时间
        /// </summary>
        [SugarColumn(ColumnName = "foodDetailTaskTime")]
        public long foodDetailTaskTime { get; set; } = 0;

        /// <summary>
        /// 加料表Id
        /// </summary>
        [SugarColumn(ColumnName = "foodFeedId")]
        public long foodFeedId { get; set; } = 0;

        /// <summary>
        /// 加料表变更时间
        /// </summary>
        [SugarColumn(ColumnName = "foodFeedTime")]
        public long foodFeedTime { get; set; } = 0;

        /// <summary>
        /// 加料表Id
        /// </summary>
        [SugarColumn(ColumnName = "foodFeedCategoryId")]
        public long foodFeedCategoryId { get; set; } = 0;

        /// <summary>
        /// 加料表变更时间
        /// </summary>
        [SugarColumn(ColumnName = "foodFeedCategoryTime")]
        public long foodFeedCategoryTime { get; set; } = 0;

        /// <summary>
        /// 加料详情Id
        /// </summary>
        [SugarColumn(ColumnName = "foodDetailFeedId")]
        public long foodDetailFeedId { get; set; } = 0;

        /// <summary>
        /// 加料详情变更时间
        /// </summary>
        [SugarColumn(ColumnName = "foodDetailFeedTime")]
        public long foodDetailFeedTime { get; set; } = 0;

        /// <summary>
        /// 打包费Id
        /// </summary>
        [SugarColumn(ColumnName = "foodPackId")]
        public long foodPackId { get; set; } = 0;

        /// <summary>
        /// 打包费变更时间
        /// </summary>
        [SugarColumn(ColumnName = "foodPackTime")]
        public long foodPackTime { get; set; } = 0;

        /// <summary>
        /// 打包费详情Id
        /// </summary>
        [SugarColumn(ColumnName = "foodPackDetailId")]
        public long foodPackDetailId { get; set; } = 0;

        /// <summary>
        /// 打包费变更时间
        /// </summary>
        [SugarColumn(ColumnName = "foodPackDetailTime")]
        public long foodPackDetailTime { get; set; } = 0;

        /// <summary>
        /// 菜品规格Id
        /// </summary>
        [SugarColumn(ColumnName = "foodSpecId")]
        public long foodSpecId { get; set; } = 0;

        /// <summary>
        /// 菜品规格时间截
        /// </summary>
        [SugarColumn(ColumnName = "foodSpecTime")]
        public long foodSpecTime { get; set; } = 0;

        /// <summary>
        /// 沽清设置Id
        /// </summary>
        [SugarColumn(ColumnName = "foodSoldoutId")]
        public long foodSoldoutId { get; set; } = 0;

        /// <summary>
        /// 沽清设置时间截
        /// </summary>
        [SugarColumn(ColumnName = "foodSoldoutTime")]
        public long foodSoldoutTime { get; set; } = 0;

        /// <summary>
        /// 服务员Id
        /// </summary>
        [SugarColumn(ColumnName = "userId")]
        public long userId { get; set; } = 0;

        /// <summary>
        /// 服务员变更时间
        /// </summary>
        [SugarColumn(ColumnName = "userTime")]
        public long userTime { get; set; } = 0;

        /// <summary>
        /// 服务员权限Id
        /// </summary>
        [SugarColumn(ColumnName = "userCategoryId")]
        public long userCategoryId { get; set; } = 0;

        /// <summary>
        /// 服务员权限变更时间
        /// </summary>
        [SugarColumn(ColumnName = "userCategoryTime")]
        public long userCategoryTime { get; set; } = 0;

        /// <summary>
        /// 押金Id
        /// </summary>
        [SugarColumn(ColumnName = "userDepositrulesId")]
        public long userDepositrulesId { get; set; } = 0;

        /// <summary>
        /// 押金变更时间
        /// </summary>
        [SugarColumn(ColumnName = "userDepositrulesTime")]
        public long userDepositrulesTime { get; set; } = 0;

        /// <summary>
        /// 会员等级Id
        /// </summary>
        [SugarColumn(ColumnName = "userGradeId")]
        public long userGradeId { get; set; } = 0;

        /// <summary>
        /// 会员等级时间截
        /// </summary>
        [SugarColumn(ColumnName = "userGradeTime")]
        public long userGradeTime { get; set; } = 0;

        /// <summary>
        /// 做法备注Id
        /// </summary>
        [SugarColumn(ColumnName = "foodTagId")]
        public long foodTagId { get; set; } = 0;

        /// <summary>
        /// 做法备注时间截
        /// </summary>
        [SugarColumn(ColumnName = "foodTagTime")]
        public long foodTagTime { get; set; } = 0;

        /// <summary>
        /// Id half of the storeMarket pair and, like the other Id columns, 0 until set. Among the
        /// Id columns only screenId is an int; the rest, this one included, are long, although
        /// screenTime is long too.
        /// </summary>
        [SugarColumn(ColumnName = "storeMarketId")]
        public long storeMarketId { get; set; } = 0;

        /// <summary>
        /// Time half of the storeMarket pair. Like every Time column here it is a long, the same
        /// type as the long modifyTime columns on weldetofood and weldetofoodcategory. It defaults
        /// to 0, which is what an untouched object writes.
        /// </summary>
        [SugarColumn(ColumnName = "storeMarketTime")]
        public long storeMarketTime { get; set; } = 0;

        /// <summary>
        /// 外卖 是否接单Id
        /// </summary>
        [SugarColumn(ColumnName = "foodOrderId")]
        public long foodOrderId { get; set; } = 0;

        /// <summary>
        /// 外卖 是否接单时间截
        /// </summary>
        [SugarColumn(ColumnName = "foodOrderTime")]
        public long foodOrderTime { get; set; } = 0;

        /// <summary>
        /// 职能Id
        /// </summary>
        [SugarColumn(ColumnName = "roleId")]
        public long roleId { get; set; } = 0;

        /// <summary>
        /// 职能时间截
        /// </summary>
        [SugarColumn(ColumnName = "roleTime")]
        public long roleTime { get; set; } = 0;

        /// <summary>
        /// 菜品服务费Id
        /// </summary>
        [SugarColumn(ColumnName = "foodDeskFeeId")]
        public long foodDeskFeeId { get; set; } = 0;

        /// <summary>
        /// 菜品服务费时间截
        /// </summary>
        [SugarColumn(ColumnName = "foodDeskFeeTime")]
        public long foodDeskFeeTime { get; set; } = 0;

        /// <summary>
        /// 副屏菜单Id
        /// </summary>
        [SugarColumn(ColumnName = "screenId")]
        public int screenId { get; set; } = 0;

        /// <summary>
        /// 副屏菜单时间截
        /// </summary>
        [SugarColumn(ColumnName = "screenTime")]
        public long screenTime { get; set; } = 0;

        /// <summary>
        /// 促销方案Id
        /// </summary>
        [SugarColumn(ColumnName = "discountRulesId")]
        public long discountRulesId { get; set; } = 0;

        /// <summary>
        /// 促销方案时间截
        /// </summary>
        [SugarColumn(ColumnName = "discountRulesTime")]
        public long discountRulesTime { get; set; } = 0;

        /// <summary>
        /// 部门Id
        /// </summary>
        [SugarColumn(ColumnName = "departmentId")]
        public long departmentId { get; set; } = 0;

        /// <summary>
        /// 部门时间截
        /// </summary>
        [SugarColumn(ColumnName = "departmentTime")]
        public long departmentTime { get; set; } = 0;

        /// <summary>
        /// 会员积分规则 weldetouserintegralrules
        /// </summary>
        [SugarColumn(ColumnName = "userIntegralRulesTime")]
        public long userIntegralRulesTime { get; set; } = 0;

        /// <summary>
        /// sys_user Id
        /// </summary>
        [SugarColumn(ColumnName = "sysUserId")]
        public long sysUserId { get; set; } = 0;

        /// <summary>
        /// Pairs with sysUserId above. By contrast, userIntegralRulesTime has no Id column of its
        /// own, so for integral rules the record keeps only a time and no row id.
        /// </summary>
        [SugarColumn(ColumnName = "sysUserTime")]
        public long sysUserTime { get; set; } = 0;

        /// <summary>
        /// 菜品规则详情
        /// </summary>
        [SugarColumn(ColumnName = "foodDetailGroupId")]
        public long foodDetailGroupId { get; set; } = 0;

        /// <summary>
        /// 菜品规则详情时间截
        /// </summary>
        [SugarColumn(ColumnName = "foodDetailGroupTime")]
        public long foodDetailGroupTime { get; set; } = 0;

        /// <summary>
        /// 菜品规则总主表
        /// </summary>
        [SugarColumn(ColumnName = "foodGroupId")]
        public long foodGroupId { get; set; } = 0;

        /// <summary>
        /// 菜品规则总主表时间戳
        /// </summary>
        [SugarColumn(ColumnName = "foodGroupTime")]
        public long foodGroupTime { get; set; } = 0;


        /// <summary>
        /// Not mapped, so SqlSugar neither selects nor writes it. It starts null, unlike
        /// corpTimeStampRmo, so code that reads it must assign it first or check for null.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public PosExchangeModel timeStampPos { get; set; }

        /// <summary>
        /// A stored Time column with no Id partner, placed among the unmapped snapshot properties.
        /// It is read and written like the other Time columns and defaults to 0.
        /// </summary>
        [SugarColumn(ColumnName = "corpFoodTime")]
        public long corpFoodTime { get; set; } = 0;

        /// <summary>
        /// Like timeStampPos, not mapped and null until code assigns a PosExchangeModel.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public PosExchangeModel timeStampRmo { get; set; }

        /// <summary>
        /// The only PosExchangeModel property with an initializer. Every weldetoexchange object,
        /// including one SqlSugar builds from a query, holds an empty model here rather than null,
        /// so callers can set its members without creating it first.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public PosExchangeModel corpTimeStampRmo { get; set; } = new PosExchangeModel();

        /// <summary>
        /// 组织机构Id
        /// </summary>
        [SugarColumn(ColumnName = "organizationId")]
        public long organizationId { get; set; } = 0;

        /// <summary>
        /// 组织机构Id时间截
        /// </summary>
        [SugarColumn(ColumnName = "organizationTime")]
        public long organizationTime { get; set; } = 0;

        /// <summary>
        /// Not stored. It starts true on every new object and is never read back from the table, so
        /// it shows only what code in the same process has set.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool status { get; set; } = true;

        /// <summary>
        /// Not stored and starting at 0. Like status above, it lives only as long as the object.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int code { get; set; } = 0;



    }
}
