using System.Collections.Generic;

using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// A row for a dish import with no table behind it; every field is IsIgnore, so SqlSugar never
    /// reads or writes this class and it is only carried in memory.
    /// </summary>
    public class weldetofoodimport
    {
        /// <summary>
        /// Desc:规格名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string foodSpecName { get; set; }
        /// <summary>
        /// Desc:序列
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public long id { get; set; }

        /// <summary>
        /// Desc:品牌id
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public int corpId { get; set; }

        /// <summary>
        /// Desc:门店id
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public int storeId { get; set; }
        /// <summary>
        /// Desc:类型名称
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string foodTypeName { get; set; }
        /// <summary>
        /// Desc:出单科室名称
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string departName { get; set; }
        /// <summary>
        /// Desc:菜品最小一级类型
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public long foodTypeId { get; set; }
        /// <summary>
        /// Desc:菜品规格Id
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public long foodSpecId { get; set; }
        /// <summary>
        /// Desc:菜品类型 0商品 1套餐 2优惠券 3 小吃
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public int type { get; set; }

        /// <summary>
        /// Desc:菜品编码
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string number { get; set; }

        /// <summary>
        /// Desc:菜品名称
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string name { get; set; }

        /// <summary>
        /// Desc:菜品别名
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string byName { get; set; }

        /// <summary>
        /// Desc:业务类型0称重菜1普通计件菜2时价菜3计时收费
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string businessType { get; set; }

        /// <summary>
        /// Desc:计时套餐--时间段集合
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public object businessObject { get; set; }

        /// <summary>
        /// Desc:售罄状态0不限量1今日沽清
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public int sellStatus { get; set; }

        /// <summary>
        /// Desc:是否有规格
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool specFlag { get; set; }
        /// <summary>
        /// Desc:是否删除
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool isDelete { get; set; }
        /// <summary>
        /// Desc:是否称重菜
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool? isHeft { get; set; }
        /// <summary>
        /// Desc:助记码
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string helpCode { get; set; }
        /// <summary>
        /// Desc:拼音
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string pinYin { get; set; }
        /// <summary>
        /// Desc:保修长度
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public int? warrantyValue { get; set; }
        /// <summary>
        /// Desc:保修单位
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public int? warrantyType { get; set; }
        /// <summary>
        /// Desc:菜品主科室
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool? isPrint { get; set; }
        /// <summary>
        /// Desc:档口开台类型枚举定义 0：不开台，1：自动开台，2接单确认开台
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string gearOpening { get; set; }

        /// <summary>
        /// Desc:可否修改单价
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool? isChangePrice { get; set; }
        /// <summary>
        /// Desc:是否可以折扣
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool? isDiscount { get; set; }
        /// <summary>
        /// Desc:最低折扣(0-1)
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public decimal? minDiscount { get; set; }
        /// <summary>
        /// Desc:上架时间
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public int? upSell { get; set; }
        /// <summary>
        /// Desc:下架时间
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public int? addSell { get; set; }
        /// <summary>
        /// Desc:分类单位
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string division { get; set; }
        /// <summary>
        /// Desc:图片
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string image { get; set; }
        /// <summary>
        /// Desc:备注
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string remark { get; set; }

        /// <summary>
        /// Desc:修改时间
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public long? modifyTime { get; set; }
        /// <summary>
        /// Desc:菜品相关信息
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public weldetofooddetail detail { get; set; }
        /// <summary>
        /// Specs of the imported dish; null when the import has none, so check for null before use.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public List<weldetofoodspec> speclist { get; set; }
        /// <summary>
        /// Side dish links to carry over; the same selection limits apply as on
        /// weldetofooddetailtask.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public List<weldetofooddetailtask> tasklist { get; set; }
        /// <summary>
        /// Preparation links to carry over, as weldetofooddetailfeed rows.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public List<weldetofooddetailfeed> feedlist { get; set; }
        /// <summary>
        /// Null unless the import fills it; an empty list and null may both mean no items.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public List<weldetofoodpack> packlist { get; set; }
         /// <summary>
         /// Desc:POS价格
         /// </summary>          
         [SugarColumn(IsIgnore = true)]
         public decimal posPrice { get; set; } = 0;
        /// <summary>
        /// Desc:会员价格
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public decimal vipPrice { get; set; } = 0;
    }
}
