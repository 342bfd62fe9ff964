/*
 * Order header carrying order-level data: order number, class number, store, desk, user, status
 * values and summed quantities and amounts. Only the three cost totals near the end are mapped by
 * SqlSugar, under their own names and in a table named after the class. All other properties are
 * IsIgnore. No sum is derived here, so each total holds whatever is assigned.
 */
using System;
using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    ///餐厅点菜主表
    /// </summary>
    public class weldetofoodsalemaster
    {
        /// <summary>
        /// orderId is ignored and nothing is marked IsPrimaryKey, so the class has no mapped key.
        /// The initial 0 matters only in memory.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long orderId { get; set; } = 0;
        [SugarColumn(IsIgnore = true)]
        public string orderNo { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string number { get; set; }     
        [SugarColumn(IsIgnore = true)]
        public string classNumber { get; set; }
        [SugarColumn(IsIgnore = true)]
        public DateTime orderDate { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int corpId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int storeId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string storeName { get; set; }
        /// <summary>
        /// The sum fields are plain decimals that default to 0. The class never totals them from
        /// weldetofoodsaledetail rows.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal sumQuantity { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal sumAmount { get; set; } 
        [SugarColumn(IsIgnore = true)]
        public decimal sumRealAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal sumTaskAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal sumFeedAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal sumPresentAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal sumReduceAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal sumAllAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal sumDiscountAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string telephone { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int ordertype { get; set; }
        [SugarColumn(IsIgnore = true)]
        public long deskId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public long deskCategoryId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string deskCategoryName { get; set; }  
        [SugarColumn(IsIgnore = true)]
        public string deskName { get; set; }  
        [SugarColumn(IsIgnore = true)]
        public long userId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string userName { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int payStatus { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int status { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int sysUserId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string sysUserName { get; set; }
        [SugarColumn(IsIgnore = true)]
        public bool isUpload { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int person { get; set; }
        /// <summary>
        /// userPoint is int?, so a missing value is null rather than 0.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int? userPoint { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int sourceType { get; set; } = 0;
        [SugarColumn(IsIgnore = true)]
        public int takeOutStatus { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string orderSourceName { get; set; }

        /// <summary>
        /// These three cost totals have no SugarColumn attribute, so SqlSugar maps each one to a
        /// column with the same name, sumFeedCostAamount included.
        /// </summary>
        public decimal sumCostAmount { get; set; }
        public decimal sumFeedCostAamount { get; set; }
        /// <summary>
        /// sumAllCostAmount is stored as given. Nothing here adds it up from the two cost fields
        /// above.
        /// </summary>
        public decimal sumAllCostAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string statusName { get; set; } = "";

        /// <summary>
        /// handlePoint starts false for a new instance and is never persisted, because it is
        /// IsIgnore.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool handlePoint { get; set; } = false;
        /// <summary>
        /// isCredit and writtenOff are bool?, which gives them a third null state beside true and
        /// false.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool? isCredit { get; set; }
        [SugarColumn(IsIgnore = true)]
        public bool? writtenOff { get; set; }
    }
}
