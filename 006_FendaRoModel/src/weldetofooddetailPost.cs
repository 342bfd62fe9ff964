using System;
using SqlSugar;
using System.Collections.Generic;

namespace FendaRo.Model
{
    /// <summary>
    /// A dish detail payload used only in memory. Every property is ignored by SqlSugar, so this
    /// class is never read from or written to a table.
    /// </summary>
    public class weldetofooddetailPost
    {

        /// <summary>
        /// Desc:商品ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public long foodId { get; set; }

        /// <summary>
        /// Desc:集团ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int corpId { get; set; }

        /// <summary>
		/// Desc:门店ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		[SugarColumn(IsIgnore = true)]      
      	public int storeId{get;set;}

        /// <summary>
        /// Desc:是否估价菜
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public bool isHeft { get; set; }

        /// <summary>
        /// Desc:助记码
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string helpCode { get; set; }

        /// <summary>
        /// Desc:商品名拼音
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string pinYin { get; set; }


        /// <summary>
        /// Desc:捆绑赠券券有效期
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int warrantyValue { get; set; }

        /// <summary>
        /// Desc:捆绑赠券券有效期类型4.年 3.月 2.日 1.时
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int warrantyType { get; set; }

        /// <summary>
        /// Desc:是否打印true可以，false不打印
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public bool isPrint { get; set; }

        /// <summary>
        /// Desc:制作档口【开】，【关】
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string gearOpening { get; set; }

        /// <summary>
        /// Desc:改价
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public bool isChangePrice { get; set; }

        /// <summary>
        /// Desc:打折
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public bool isDiscount { get; set; }


        /// <summary>
        /// Desc:最大折扣
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public decimal minDiscount { get; set; }

        /// <summary>
        /// Desc:上浮限
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int upSell { get; set; }

        /// <summary>
        /// Desc:下浮限
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int addSell { get; set; }

        /// <summary>
        /// Desc:类型
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public long? departId { get; set; }

        /// <summary>
        /// Desc:制作档口类型
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int? departType { get; set; }

        /// <summary>
		/// Desc:图标
		/// Default:
		/// Nullable:False
		/// </summary>           
		[SugarColumn(IsIgnore = true)]      
      	public string image{get;set;}

        /// <summary>
        /// Desc:是否首页展示true:开启 false:关闭
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public bool isShow { get; set; }

        /// <summary>
        /// Desc:称重 3此菜品不需要称重 1重量按秤重 2前端录入 0计数菜品
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int weighType { get; set; }


        /// <summary>
        /// Desc:角标 HOT,NEW ,标识菜品特性
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string subscript { get; set; }

        /// <summary>
        /// Desc:备注([JSON]详细说明与忌口设置）
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string remark { get; set; }
        /// <summary>
        /// Desc:备注([JSON]详细说明与忌口设置）
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string remarkDetail { get; set; }

        /// <summary>
        /// Desc:排序
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int? sort { get; set; }

        /// <summary>
        /// Desc:积分类型 没有设置
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int? pointType { get; set; }

        /// <summary>
        /// Desc:积分值
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public decimal? pointValue { get; set; }

        /// <summary>
        /// Desc:是否属于进销存 0菜品 1商品条码
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int isGoods { get; set; }

        /// <summary>
        /// Desc:商品ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public long goodsId { get; set; }

        /// <summary>
        /// Desc:库存ID 默认0
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public long houseId { get; set; }


        /// <summary>
        /// A non-nullable DateTime defaults to DateTime.MinValue if it is never set.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime createTime { get; set; }


        /// <summary>
        /// null means no update has been recorded.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime? updateTime { get; set; }

        /// <summary>
        /// null means no goods category has been set.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long? goodsCategoryId { get; set; }

        /// <summary>
        /// A display name matching goodsCategoryId.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string goodsCategoryName { get; set; }

        /// <summary>
        /// Desc:下单最大设置
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public decimal? quantity { get; set; }
    }

    /// <summary>
    /// The main dish payload. Its defaults mean an object built without input is an offline type 1
    /// dish with empty strings and zero ids, not nulls.
    /// </summary>
    public class weldetofoodPost
    {
        /// <summary>
        /// Desc:自增ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        public long id { get; set; }

        /// <summary>
		/// Desc:集团ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		public int corpId{get;set;}

		/// <summary>
		/// Desc:门店ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		      public int storeId{get;set;}

		/// <summary>
		/// Desc:类型: 1菜品 2商品
		/// Default:
		/// Nullable:False
		/// </summary>           
		      public int type{get;set;} = 1;

		/// <summary>
		/// Desc:分类编码
		/// Default:
		/// Nullable:False
		/// </summary>           
		      public string number{get;set;} = "";

		/// <summary>
		/// Desc:商品名称
		/// Default:
		/// Nullable:True
		/// </summary>           
		      public string name{get;set;} = "";
        /// <summary>
        /// Desc:别称
        /// Default:
        /// Nullable:True
        /// </summary>           
        public string byName { get; set; } = "";

        /// <summary>
        /// Desc:商品分类编码
        /// Default:
        /// Nullable:True
        /// </summary>           
        public long foodTypeId { get; set; } = 0;

		/// <summary>
		/// Desc:业务类型 1堂食 5外卖
		/// Default:
		/// Nullable:True
		/// </summary>           
		      public string businessType{get;set;} = "";

		/// <summary>
		/// Desc:销售状态0下线，1上线
		/// Default:
		/// Nullable:False
		/// </summary>           
		      public int sellStatus{get;set;} = 0;

        /// <summary>
        /// Desc:商城状态0下线，1上线
        /// Default:
        /// Nullable:False
        /// </summary>           
        public int mallStatus { get; set; } = 0;
        /// <summary>
        /// Desc:是否有规格
        /// Default:
        /// Nullable:False
        /// </summary>           
        public bool specFlag { get; set; }


        /// <summary>
        /// Desc:是否属于已删除的数据0【正常】，1【已删除】
        /// Default:
        /// Nullable:False
        /// </summary>           
        public bool isDelete{get;set;}

        /// <summary>
        /// Desc:规格id
        /// Default:
        /// Nullable:False
        /// </summary>           
        public long foodSpecId { get; set; } = 0;

        /// <summary>
		/// Desc:部门id 等于0,表示无部门
		/// Default:
		/// Nullable:True
		/// </summary>           
		      public int? organizationId{get;set;} = 0;

        /// <summary>
		/// Desc:修改时间
		/// Default:
		/// Nullable:False
		/// </summary>           
		      public long modifyTime{get;set;} = 0;
        /// <summary>
        /// Desc:状态
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string statusText { get; set; }
        /// <summary>
        /// Desc:类型名称
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string foodCategoryName { get; set; }


        /// <summary>
        /// Desc:编辑一行数据 编辑时触发
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public bool isModify { get; set; } = true;
        /// <summary>
        /// Defaults to the literal placeholder shown when no type name has been filled in.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string foodTypeName { get; set; } =  "无";


        /// <summary>
        /// Desc:图标
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string image { get; set; } = "";

        /// <summary>
        /// 0 means no goods category; this differs from the nullable field in the detail payload.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long goodsCategoryId { get; set; } = 0;

        /// <summary>
        /// Holds an object of any type; callers have to cast it.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public object businessObject { get; set; }

        /// <summary>
        /// Desc:pos端使用4 shop端 3 小程序 2
        /// Default:
        /// Nullable:True
        /// </summary> 
        [SugarColumn(IsIgnore = true)]
        public int clientType { get; set; } = 0;

        /// <summary>
        /// Desc:排序 
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int sort { get; set; } = 0;

        /// <summary>
        /// A display name for foodSpecId; not stored.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string foodSpecName { get; set; }

        /// <summary>
        /// null until a caller fills it; it is not loaded along with this object.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public weldetofooddetailPost detail { get; set; }

        /// <summary>
        /// null until filled; it is not loaded along with this object.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public List<weldetofoodspecPost> speclist { get; set; }


        /// <summary>
        /// null until filled; it is not loaded along with this object.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public List<weldetofooddetailtask> tasklist { get; set; }

        /// <summary>
        /// null until filled; it is not loaded along with this object.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public List<weldetofooddetailfeed> feedlist { get; set; }

        /// <summary>
        /// null until filled. Each weldetofoodpack also has its own detail list that must be filled
        /// separately.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public List<weldetofoodpack> packlist { get; set; }

        /// <summary>
        /// A display name only; not stored.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string departName { get; set; }
    }
}
