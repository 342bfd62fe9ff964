/*
 * Plain data-transfer shapes with no behavior of their own: a client message, a request/response
 * envelope, store and sync request bodies, and small DTOs for desk foods, print tasks and desk
 * status. None of the classes refer to each other. FromBodyModel carries any payload through its
 * object-typed data, so a reader must already know the concrete type to use it. Its defaults let a
 * bare instance report success with a placeholder message.
 */
namespace FendaRo.Model
{
    public class ClientMessage
    {
        /// <summary>
        /// msgId is a public field, not a property, so a serializer that only handles properties
        /// skips it while still reading type and content.
        /// </summary>
        public string msgId;
        public string type { get; set; }//消息类型
        public string content { get; set; }//消息内容
    }
    public class FromBodyModel
    {
        public string msgId { set; get; }//报文ID
        public int userId { get; set; } = 1;//用户Id
        public int storeId { get; set; } = 1;//子店Id
        /// <summary>
        /// code defaults to 1, and so do status, userId and storeId, with msg set to its
        /// placeholder text, so a response that sets nothing else reads as a successful empty-data
        /// reply.
        /// </summary>
        public int code { get; set; } = 1;//返回状态代码1成功0失败
        public string msg { get; set; } = "空数据返回"; //返回消息
        public int status { get; set; } = 1;//状态
        public object data { get; set; }
        public string sign { get; set; }
    }

    public class FMStorePost
    {
        public int storeId { set; get; }//子店Id
        public object data { get; set; }
    }

    public class FMExchangePost
    {
        public string tableName { set; get; }//表名
        public long lastId { set; get; }//比对Id
        public long lastTime { set; get; }//开台同步账单使用
        public int storeId { set; get; } = 0;//子店
        public int corpId{ set; get; } = 0;//总店
        public int splitId { set; get; } = 0;
        public long lastCorpFoodTime { set; get; } = 0;//总店菜品统一时间戳换种方式取值
    }

    public class DeskFoodsDto
    {
        public long foodSpecId { get; set; } = 0;//规格id
        public int withPerson { get; set; } = 0;//是否需要人数
        /// <summary>
        /// quantity starts at 1, so a request that omits it adds one unit.
        /// </summary>
        public decimal quantity { get; set; }=1;//加了数量
    }

    public class PrintTaskDto
    {
        public long batchId { get; set; }//账单id
        public int billtypeId { get; set; }//单据类型id
        public int printSchemeId { get; set; }//打印方案


    }

    public class DeskStatusDto
    {
        public int All { get; set; } = 0;    //	所有台桌类型数量
        public int Empty { get; set; } = 0;  // 	空台数量
        public int TobePlaced { get; set; } = 0; //	待下单数量
        public int TobeSettled { get; set; } = 0; // 	待结账数量
        /// <summary>
        /// The decimal amounts have no initializer, but decimal defaults to 0, so they start at
        /// zero like the int counts.
        /// </summary>
        public decimal TobeSetAmount { get; set; } // 	待下单金额
        public int PreSettled { get; set; } = 0;//	预结账数量
        public int Settlement { get; set; } = 0; //	结账中数量
        public decimal SettlementAmount { get; set; }  // 	结账中金额
        public string DeskOpenRate { get; set; }////	台桌开台率
    }

    public class DeskStatusList
    {
        public long deskId { get; set; } = 0;
        public int status { get; set; } //	台桌状态
        public decimal amount { get; set; }    //	金额
    }

}
