using System;

using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// Extra dish details carried by weldetofoodimport.detail; all fields are IsIgnore, so they
    /// never reach a table through this class.
    /// </summary>
    public class weldetofooddetail
    {
           /// <summary>
           /// It starts at 0, so a detail whose dish has not yet been linked carries foodId 0.
           /// </summary>
           [SugarColumn(IsIgnore =true)]
           public long foodId { get; set; } = 0;
        /// <summary>
        /// Desc:品牌ID
        /// </summary>     
        [SugarColumn(IsIgnore = true)]
        public int corpId { get; set; } = 0;
        /// <summary>
        /// Starts at 0 like corpId and foodId, so an unset detail cannot be told apart from an
        /// explicit 0.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int storeId { get; set; } = 0;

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
        /// Desc:是否称重菜
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool isHeft { get; set; } = true;
        /// <summary>
        /// Desc:保修长度
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public int warrantyValue { get; set; } = 0;
        /// <summary>
        /// Desc:保修单位
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public int warrantyType { get; set; } = 0;
        /// <summary>
        /// Desc:菜品附属
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool isPrint { get; set; } = false;
        /// <summary>
        /// Desc:档口开台类型枚举定义 0：不开台，1：自动开台，2接单确认开台
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string gearOpening { get; set; }

        /// <summary>
        /// Desc:可否修改单价
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool isChangePrice { get; set; }
        /// <summary>
        /// Desc:是否可以折扣
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool isDiscount { get; set; }
        /// <summary>
        /// Desc:最低折扣(0-1)
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public decimal minDiscount { get; set; }
        /// <summary>
        /// Desc:上架时间
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public int upSell { get; set; } = 0;
        /// <summary>
        /// Desc:下架时间
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public int addSell { get; set; } = 0;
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
        /// Desc:不在终端展示
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool isShow { get; set; }

        /// <summary>
        /// Desc:角标
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string subscript { get; set; }

        /// <summary>
        /// Desc:菜品备注
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string remark { get; set; }
        /// <summary>
        /// Desc:分类备注
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string remarkDetail { get; set; }
        /// <summary>
        /// Not nullable, so it reads DateTime.MinValue unless set, whereas updateTime stays null.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime createTime { get; set; }

        /// <summary>
        /// Null until set, unlike createTime, which always has a value.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime? updateTime { get; set; }
        /// <summary>
        /// Desc:出单科室ID
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public long departId { get; set; }
        /// <summary>
        /// Desc:出单科室名称
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public string departName { get; set; }
    }
}
