using System;
using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// A category of flavour options. Each weldetofoodtask points to one of these through
    /// taskTypeId.
    /// </summary>
    public class weldetofoodtaskcategory
    {
        /// <summary>
        /// Desc:自增ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public long id { get; set; }

        /// <summary>
        /// Desc:集团ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "corpId", IsNullable = false)]
        public int corpId { get; set; }

        /// <summary>
        /// Desc:门店ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "storeId", IsNullable = false)]
        public int? storeId { get; set; }

        /// <summary>
        /// Desc:分类名称
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "name", IsNullable = true)]
        public string name { get; set; }

        /// <summary>
        /// Desc:是否属于已删除的数据0【正常】，1【已删除】
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "isDelete", IsNullable = true)]
        public bool? isDelete { get; set; }

        /// <summary>
        /// Desc:创建时间
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "createTime", IsNullable = true)]
        public DateTime? createTime { get; set; }

        /// <summary>
        /// Desc:修改时间
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "updateTime", IsNullable = true)]
        public DateTime? updateTime { get; set; }

        /// <summary>
        /// Desc:修改日期
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "modifyTime", IsNullable = true)]
        public long? modifyTime { get; set; }

        /// <summary>
        /// A UI selection state that is never stored; it starts as false on every new instance,
        /// including rows loaded from the database.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool selectedFlag { get; set; } = false;
    }

    /// <summary>
    /// A flavour option with its own price. The ignored members at the end carry ordering state and
    /// are never saved.
    /// </summary>
    public class weldetofoodtask
    {
        /// <summary>
        /// A display name for the category, filled outside this class; it is not loaded by
        /// SqlSugar.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string tastTypeName { get; set; }

        
        /// <summary>
        /// Desc:自增ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public long id { get; set; }

        /// <summary>
        /// Desc:集团ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "corpId", IsNullable = false)]
        public int? corpId { get; set; }

        /// <summary>
		/// Desc:门店ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		[SugarColumn(ColumnName="storeId",IsNullable = false)]      
      	public int? storeId{get;set;}


        /// <summary>
        /// Desc:口味分类
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "taskTypeId", IsNullable = true)]
        public long taskTypeId { get; set; }
        /// <summary>
		/// Desc:名称
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="name",IsNullable = false)]      
      public string name{get;set;}

		/// <summary>
		/// Desc:加价方式
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="addPriceWay",IsNullable = true)]      
      public int? addPriceWay{get;set;}

		/// <summary>
		/// Desc:口味价格
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="price")]      
      public decimal price{get;set;}

        /// <summary>
        /// Desc:口味价格 对应的币种
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "currencyFlag")]
        public int currencyFlag { get; set; }

        /// <summary>
        /// Desc:是否上线（true上线，false下线
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "onLine", IsNullable = true)]
        public bool? onLine { get; set; }

        /// <summary>
        /// Desc:是否共享
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "isShare", IsNullable = true)]
        public bool? isShare { get; set; }

        /// <summary>
        /// Desc:拼音
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "pinYin", IsNullable = false)]
        public string pinYin { get; set; }

        /// <summary>
        /// Desc:是否属于已删除的数据0【正常】，1【已删除】
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "isDelete", IsNullable = false)]
        public bool? isDelete { get; set; }

        /// <summary>
        /// Desc:修改时间
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "updateTime", IsNullable = true)]
        public DateTime? updateTime { get; set; }

        /// <summary>
        /// Desc:修改日期
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "modifyTime", IsNullable = true)]
        public long? modifyTime { get; set; }

        /// <summary>
        /// Links this option to a line of an order when in memory; 0 means not yet linked.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long orderingTastId { get; set; } = 0;


        /// <summary>
        /// A UI selection state that always starts as false.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool selectedFlag { get; set; } = false;

        /// <summary>
        /// How many times the option is chosen in memory. It defaults to 1 so a newly picked option
        /// counts once without further setup.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int quantity { get; set; } = 1;
    }



    /// <summary>
    /// A flavour chosen on an order line. The database generates the id (identity), so a value set
    /// before insert is not used.
    /// </summary>
    public class weldetofoodordertask
    {
        /// <summary>
        /// Desc:自增ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public long id { get; set; }

        /// <summary>
		/// Desc:菜品项序
		/// Default:
		/// Nullable:True
		/// </summary>           
		[SugarColumn(ColumnName="detailId",IsNullable = true)]      
      	public long? detailId{get;set;}

        /// <summary>
        /// Desc:订单ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "orderId", IsNullable = true)]
        public long orderId { get; set; }

		/// <summary>
		/// Desc:口味ID
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="tasteId",IsNullable = true)]      
      public long? tasteId{get;set;}

		/// <summary>
		/// Desc:口味价格
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="price",IsNullable = true)]      
      public decimal? price{get;set;}


    }

    /// <summary>
    /// Stock totals for one variant in one store. The database generates the id; qty is judged
    /// against minQty and maxQty.
    /// </summary>
    public class weldetofoodtotal
    {

        /// <summary>
        /// Desc:自增ID
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]

        public long id { get; set; }

        /// <summary>
		/// Desc:集团ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		[SugarColumn(ColumnName="corpId",IsNullable = false)]      
      	public int corpId{get;set;}

		/// <summary>
		/// Desc:门店ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="storeId",IsNullable = false)]      
      	public int storeId{get;set;}

		/// <summary>
		/// Desc:商品ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="foodId",IsNullable = false)]      
      	public long foodId{get;set;}

		/// <summary>
		/// Desc:商品规格ID
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="foodSpecId",IsNullable = false)]      
      	public long foodSpecId{get;set;}

		/// <summary>
		/// Desc:库存余量
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="qty",IsNullable = false)]      
      	public decimal qty{get;set;}

		/// <summary>
		/// Desc:成本价
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="price",IsNullable = false)]      
      	public decimal price{get;set;}

		/// <summary>
		/// Desc:最低库存
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="minQty",IsNullable = false)]      
      	public decimal minQty{get;set;}

		/// <summary>
		/// Desc:最高库存
		/// Default:
		/// Nullable:False
		/// </summary>           
		      [SugarColumn(ColumnName="maxQty",IsNullable = false)]      
      	public decimal maxQty{get;set;}

		/// <summary>
		/// Desc:创建时间
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="createTime",IsNullable = true)]      
      	public DateTime? createTime{get;set;}

		/// <summary>
		/// Desc:修改时间
		/// Default:
		/// Nullable:True
		/// </summary>           
		      [SugarColumn(ColumnName="updateTime",IsNullable = true)]      
      	public DateTime? updateTime{get;set;}

    }
    /// <summary>
    /// Delivery details keyed by orderId. Properties without an IsIgnore attribute are mapped to
    /// columns by their own names.
    /// </summary>
    [SugarTable("weldetotakeoutdetail", TableDescription = "外卖配详细")]
    public class weldetotakeoutdetail
    {
            
      /// <summary>
      /// orderId is the primary key, so there is at most one delivery detail row per order.
      /// </summary>
      [SugarColumn(ColumnName="orderId" , IsPrimaryKey = true)]               
      public long orderId{get;set;}

        /// <summary>
        /// Mapped as a column with no attribute, under the property name.
        /// </summary>
        public long orderIdView { get; set; }
        /// <summary>
        /// A long value mapped under its own name; its unit is not stated here.
        /// </summary>
        public long estimateArrivalTime { get; set; }
        /// <summary>
        /// A long value; deliveryTimeStr holds its display form and is not stored.
        /// </summary>
        public long deliveryTime { get; set; }
     
        /// <summary>
        /// ColumnName is set but IsIgnore wins, so nothing is stored for this property.
        /// </summary>
        [SugarColumn(ColumnName="deliveryTimeStr",IsIgnore = true)]   
        public string deliveryTimeStr { get; set; }
        /// <summary>
        /// Mapped as a column with no attribute.
        /// </summary>
        public int daySeq { get; set; }
        /// <summary>
        /// Mapped as a column with no attribute.
        /// </summary>
        public long orderSendTime { get; set; }
        /// <summary>
        /// Mapped as a column with no attribute.
        /// </summary>
        public string recipientPhone { get; set; }
        /// <summary>
        /// Mapped as a column with no attribute.
        /// </summary>
        public string recipientName { get; set; }
        /// <summary>
        /// Mapped as a column with no attribute.
        /// </summary>
        public string recipientAddress { get; set; }
        /// <summary>
        /// Mapped as a column with no attribute.
        /// </summary>
        public string caution { get; set; }

        /// <summary>
        /// Mapped explicitly to packageBagFee.
        /// </summary>
        [SugarColumn(ColumnName="packageBagFee")]               
        public decimal packageBagFee{get;set;}
        /// <summary>
        /// The backing field starts at 0, so shippingFee is 0 until it is set.
        /// </summary>
        private decimal _shippingFee = 0;
        /// <summary>
        /// Mapped by property name; the get and set do nothing beyond the backing field.
        /// </summary>
        public decimal shippingFee { get => _shippingFee; set => _shippingFee = value; }
        /// <summary>
        /// Ignored despite its ColumnName; in memory only.
        /// </summary>
        [SugarColumn(ColumnName="title", IsIgnore = true)]               
        public string title { get; set; }
        /// <summary>
        /// Ignored despite its ColumnName; in memory only.
        /// </summary>
        [SugarColumn(ColumnName="phone", IsIgnore = true)]               
        public string phone { get; set; }
        /// <summary>
        /// Mapped as a column with no attribute.
        /// </summary>
        public string poiName { get; set; }
        /// <summary>
        /// A long value; ctimeStr holds its display form.
        /// </summary>
        public long ctime { get; set; }
        /// <summary>
        /// Display form of ctime; not stored.
        /// </summary>
        [SugarColumn(ColumnName="ctimeStr", IsIgnore = true)]               
        public string ctimeStr { get; set; }
        /// <summary>
        /// Ignored; not stored.
        /// </summary>
        [SugarColumn(ColumnName="dinnersNumber", IsIgnore = true)]               
        public int dinnersNumber { get; set; }
        /// <summary>
        /// Ignored; not stored.
        /// </summary>
        [SugarColumn(ColumnName="remark", IsIgnore = true)]               
        public string remark { get; set; }
        /// <summary>
        /// Mapped as a column with no attribute.
        /// </summary>
        public string backupRecipientPhone { get; set; }

        /// <summary>
        /// Mapped explicitly to originalPrice.
        /// </summary>
        [SugarColumn(ColumnName="originalPrice")]               
        public decimal originalPrice{get;set;}
        /// <summary>
        /// Mapped explicitly to total.
        /// </summary>
        [SugarColumn(ColumnName="total")]               
        public decimal total{get;set;}
    }
}
