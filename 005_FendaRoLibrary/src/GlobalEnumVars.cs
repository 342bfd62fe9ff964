using System;
using System.ComponentModel;

namespace FendaRo.Library
{
    /// <summary>
    /// Every enum below gives each member an explicit number, so stored or transmitted values stay
    /// the same if members are reordered or inserted. Renumbering an existing member changes the
    /// meaning of values already saved or sent. The Description text is only for display and can
    /// change without touching the numbers.
    /// </summary>
    public static class GlobalEnumVars
    {
        /// <summary>
        /// All = 0 is the default value of this enum, so an unset field reads as the mixed mode.
        /// </summary>
        public enum OrderingMode
        {
            /// <summary>
            /// 混合模式(开台与快餐)
            /// </summary>
            [Description("混合模式(开台与快餐)")] All = 0,

            /// <summary>
            /// 快餐模式
            /// </summary>
            [Description("快餐模式")] FastFood = 1,

            /// <summary>
            /// 开台模式(桌台列表+点餐)
            /// </summary>
            [Description("开台模式(桌台列表+点餐)")] DeskFood = 2,

            /// <summary>
            /// 开台模式(桌台详情+点餐)
            /// </summary>
            [Description("开台模式(桌台详情+点餐)")]DeskFoodOpr = 3,

            /// <summary>
            /// 混合模式(桌台详情与快餐)
            /// </summary>
            [Description("混合模式(桌台详情与快餐)")]FastDeskOpr = 4,

            /// <summary>
            /// 自助桌台
            /// </summary>
            [Description("自助桌台")]DeskAuto = 5

        }

        /// <summary>
        /// Front = 0 is the default, so an unset value means weighing happens before the order is
        /// placed.
        /// </summary>
        public enum WeighMode
        {
            /// <summary>
            /// 下单前称重
            /// </summary>
            [Description("下单前称重")] Front = 0,

            /// <summary>
            /// 下单后称重
            /// </summary>
            [Description("下单后称重")] After = 1,
        }

        /// <summary>
        /// All = 0 doubles as the default and a "no filter" choice, so it sits beside the two real
        /// order types.
        /// </summary>
        public enum ordertype
        {
            /// <summary>
            /// Zero is the default value, so an unassigned field falls into this bucket.
            /// </summary>
            [Description("全部")] All = 0,
            /// <summary>
            /// Dine-in and takeaway are 1 and 2; 0 is kept for All.
            /// </summary>
            [Description("堂食")] DineIn = 1,
            /// <summary>
            /// The member name is used as it stands; code comparing by name must match this
            /// spelling.
            /// </summary>
            [Description("外带")] Outband = 2

        }

        /// <summary>
        /// 餐台状态
        /// </summary>
        public enum TableStatus
        {
            /// <summary>
            /// 不定
            /// </summary>
            [Description("不定")] All = 0,

            /// <summary>
            /// 空闲
            /// </summary>
            [Description("空台")] Empty = 1,

            /// <summary>
            /// 待下单
            /// </summary>
            [Description("待下单")] TobePlaced = 2,

            /// <summary>
            /// 待结账
            /// </summary>
            [Description("待结账")] TobeSettled = 3,

            /// <summary>
            /// 预结算
            /// </summary>
            [Description("已预结")] PreSettled = 4,

            /// <summary>
            /// 已结账
            /// </summary>
            [Description("已结帐")] Settlement = 5,

            /// <summary>
            /// 待操作
            /// </summary>
            [Description("待操作")] TobeOperate = 6,

            /// <summary>
            /// 使用中
            /// </summary>
            [Description("使用中")] InUse = 7,

            /// <summary>
            /// 制作中 (a table whose dishes are being cooked; the table map's colour for it)
            /// </summary>
            [Description("制作中")] GroupCooking = 8

        }

        /// <summary>
        /// 台桌操作
        /// </summary>
        public enum DeskOperate
        {
            /// <summary>
            /// 拼台
            /// </summary>
            [Description("待拼台")] Spell = 1,

            /// <summary>
            /// 转出
            /// </summary>
            [Description("待转出")] TransferOut = 2,
            /// <summary>
            /// 并台
            /// </summary>
            [Description("待合台")] Merge = 3,

            /// <summary>
            /// 撤台
            /// </summary>
            [Description("撤台")] Cancel = 4,

            /// <summary>
            /// 转入
            /// </summary>
            [Description("待转入")] TransferIn = 5,

            /// <summary>
            /// 联台
            /// </summary>
            [Description("待联台")] Union = 6,

            /// <summary>
            /// 修改人数
            /// </summary>
            [Description("修改人数")] EditPerson = 7
        }
        /// <summary>
        ///  备注类型
        /// </summary>
        public enum FoodTag
        {
            /// <summary>
            ///改价原因
            /// </summary>
            [Description("改价原因")] PriceTag = 1,
            /// <summary>
            ///反结账原因
            /// </summary>
            [Description("反结账原因")] UnCheckTag = 2,

            /// <summary>
            /// 退菜原因
            /// </summary>
            [Description("退菜原因")] RefundTag = 3,

            /// <summary>
            ///开台备注
            /// </summary>
            [Description("开台备注")] OpenTableTag = 4,

            /// <summary>
            /// 菜品备注
            /// </summary>
            [Description("菜品备注")] OrderingTag = 5,

            /// <summary>
            /// 临时菜品备注
            /// </summary>
            [Description("临时菜品")] TemporaryFood = 6
        }
        /// <summary>
        /// 明细数据项类型
        /// </summary>
        public enum OrderingDataType
        {
            /// <summary>
            /// 退菜
            /// </summary>
            [Description("退菜")] Refund = -1,

            /// <summary>
            /// 赠送
            /// </summary>
            [Description("赠送")] Present = 0,

            /// <summary>
            /// 下单
            /// </summary>
            [Description("下单")] Normal = 1,

            /// <summary>
            ///打折
            /// </summary>
            [Description("打折")] Discount = 2
        }

        /// <summary>
        /// 明细数据项状态
        /// </summary>
        public enum OrderingItemStatus
        {
            /// <summary>
            /// 待下单
            /// </summary>
            [Description("待下单")] TobePlaced = 0,

            /// <summary>
            /// 已下单
            /// </summary>
            [Description("已下单")] PreSettled = 1
        }

        /// <summary>
        /// 折扣单类型
        /// </summary>
        public enum DiscountMode
        {
            /// <summary>
            /// 整单打折
            /// </summary>
            [Description("整单打折")] DiscountAll = 0,
            /// <summary>
            /// 单品打折
            /// </summary>
            [Description("单品打折")] Discount = 1,

            /// <summary>
            /// 单品减免
            /// </summary>
            [Description("单品减免")] ReduceAmount = 2,

            /// <summary>
            /// 改价
            /// </summary>
            [Description("改价")] ChangPrice = 3
        }
        /// <summary>
        /// 折扣方案使用范围
        /// </summary>
        public enum DiscountUserType
        {
            /// <summary>
            /// 全部
            /// </summary>
            [Description("全部")] All = 0,

            /// <summary>
            /// 非会员
            /// </summary>
            [Description("非会员")] Unknown = 1,
            /// <summary>
            /// 会员
            /// </summary>
            [Description("会员")] Member = 2
        }

        /// <summary>
        /// 折扣方案类型
        /// </summary>
        public enum DiscountType
        {
            /// <summary>
            /// 特价
            /// </summary>
            [Description("特价")] Special = 1,
            /// <summary>
            /// 折扣
            /// </summary>
            [Description("折扣")] Discount = 2,
            /// <summary>
            /// 买一送一
            /// </summary>
            [Description("买一送一")] BuyOneFree = 3,
            /// <summary>
            /// 第二份半价
            /// </summary>
            [Description("第二份半价")] SecondHalf = 4
        }

        /// <summary>
        /// Each member name repeats its own numeric value, so Page1003 is 1003. A new page should
        /// keep that pairing so the name still gives the number.
        /// </summary>
        public enum MainPageIndex
        {
            /// <summary>
            /// 后台数据交换
            /// </summary>
            [Description("后台数据交换")] Page1001 = 1001,
            /// <summary>
            /// 打印机监控
            /// </summary>
            [Description("打印机监控")] Page1002 = 1002,
            /// <summary>
            /// 厨房打印监控
            /// </summary>
            [Description("厨房打印监控")] Page1003 = 1003,
            /// <summary>
            /// 线上餐厅监控
            /// </summary>
            [Description("线上餐厅监控")] Page1004 = 1004,
            /// <summary>
            /// 前台系统监控
            /// </summary>
            [Description("前台系统监控")] Page1005 = 1005,

            /// <summary>
            /// 其它功能
            /// </summary>
            [Description("其它功能")] Page1006 = 1006
        }
        /// <summary>
        /// Same numbering style as MainPageIndex. Page1002 here is a different page from
        /// MainPageIndex.Page1002, so the two enums must not be mixed even where their values
        /// match.
        /// </summary>
        public enum MainWinPageIndex
        {
            /// <summary>
            /// 首页
            /// </summary>
            [Description("首页")] Page1001 = 1001,
            /// <summary>
            /// 桌台
            /// </summary>
            [Description("桌台")] Page1002 = 1002,
            /// <summary>
            /// 下单
            /// </summary>
            [Description("下单")] Page1003 = 1003
        }

        /// <summary>
        /// This enum starts at 1000, not 1001, so its Page1001 is the second entry. For example,
        /// Page1003 = 1003 is the payment detail report.
        /// </summary>
        public enum RptPageIndex
        {
            /// <summary>
            /// 销售单据列表
            /// </summary>
            [Description("销售单据列表")] Page1000 = 1000,
            /// <summary>
            /// 菜品销售明细
            /// </summary>
            [Description("菜品销售明细")] Page1001 = 1001,
            /// <summary>
            /// 菜品销售汇总
            /// </summary>
            [Description("菜品销售汇总")] Page1002 = 1002,
            /// <summary>
            /// 支付明细
            /// </summary>
            [Description("支付明细")] Page1003 = 1003,
            /// <summary>
            /// 支付汇总
            /// </summary>
            [Description("支付汇总")] Page1004 = 1004,
            /// <summary>
            /// 菜品赠送汇总
            /// </summary>
            [Description("菜品赠送汇总")] Page1005 = 1005,
            /// <summary>
            /// 交班单明细
            /// </summary>
            [Description("交班单明细")] Page1006 = 1006,
            /// <summary>
            /// 收银员汇总
            /// </summary>
            [Description("收银员汇总")] Page1007 = 1007
        }

        /// <summary>
        /// 报表请求类型
        /// </summary>
        public enum ReportRequest
        {
            /// <summary>
            /// 搜索
            /// </summary>
            [Description("搜索")] Query = 0,

            /// <summary>
            /// 导出
            /// </summary>
            [Description("导出")] Export = 1
        }

        /// <summary>
        /// 支付类型
        /// </summary>
        public enum Payment
        {
            /// <summary>
            /// 全部
            /// </summary>
            [Description("全部")] All = 0,
            /// <summary>
            /// 微信
            /// </summary>
            [Description("微信")]wechatpay = 1,
            /// <summary>
            /// 支付宝
            /// </summary>
            [Description("支付宝")]alipay = 2,
            /// <summary>
            /// 储值
            /// </summary>
            [Description("储值卡")] balancepay = 4,
            /// <summary>
            /// 现金
            /// </summary>
            [Description("现金")] cash = 5,
            /// <summary>
            /// 银行卡
            /// </summary>
            [Description("银行卡")] bank = 6,
            /// <summary>
            /// 券支付
            /// </summary>
            [Description("券支付")] coupon = 7,
            /// <summary>
            /// 组合支付
            /// </summary>
            [Description("组合支付")] unionPay = 8,

            /// <summary>
            /// OnlinePay
            /// </summary>
            [Description("在线支付")] OnlinePay = 9,
            /// <summary>
            /// 美团外卖
            /// </summary>
            [Description("美团外卖")] Meituan = 100,
            /// <summary>
            /// 饿了么外卖
            /// </summary>
            [Description("饿了么外卖")] Eleme = 101,
            /// <summary>
            /// 美团
            /// </summary>
            [Description("美团")] Mt = 102,
            /// <summary>
            /// 抖音
            /// </summary>
            [Description("抖音")] Tiktok = 103,

            /// <summary>
            /// 一卡通
            /// </summary>
            [Description("一卡通")] XYX = 104,

            /// <summary>
            /// 积分支付
            /// </summary>
            [Description("积分支付")] Point = 105,

            /// <summary>
            /// 赊账
            /// </summary>
            [Description("赊账")] Credit =106
        }

        /// <summary>
        /// 折扣方案状态
        /// </summary>
        public enum DiscountStatus
        {
            /// <summary>
            /// 未审核
            /// </summary>
            [Description("未审核")] UnCheck = 0,

            /// <summary>
            /// 已审核
            /// </summary>
            [Description("已审核")] IsCheck = 1,

            /// <summary>
            /// 已停用
            /// </summary>
            [Description("已停用")]IsStop= 2
           
        }

        /// <summary>
        /// 打印单据类型
        /// </summary>
        public enum PrintbillType
        {
            /// <summary>
            /// 结帐小票
            /// </summary>
            [Description("结帐小票")]Settlement = 1,
            /// <summary>
            /// 预结算单
            /// </summary>
            [Description("预结算单")] PrePayment = 2,
            /// <summary>
            /// 客户点菜单
            /// </summary>
            [Description("客户点菜单")] FoodList = 3,
            /// <summary>
            /// 厨打点菜单
            /// </summary>
            [Description("厨打点菜单")] Kitchen = 4,
            /// <summary>
            /// 退菜单
            /// </summary>
            [Description("退菜单")] Refund = 5,
            /// <summary>
            ///摧菜单
            /// </summary>
            [Description("摧菜单")]Urge = 6,
            /// <summary>
            ///叫起单
            /// </summary>
            [Description("叫起单")]Await = 7,
            /// <summary>
            ///起菜单
            /// </summary>
            [Description("起菜单")] SendDishes = 8,
            /// <summary>
            ///转台单
            /// </summary>
            [Description("转台单")] DeskTransfer = 9,
            /// <summary>
            ///拆台单
            /// </summary>
            [Description("拆台单")]DeskSplit=10,
            /// <summary>
            ///收银交班单
            /// </summary>
            [Description("收银交班单")]ClassBill = 11,
            /// <summary>
            /// 会员充值小票
            /// </summary>
            [Description("会员充值小票")] UserDeposit = 12,

            /// <summary>
            /// 标签打印
            /// </summary>
            [Description("标签打印")] Label = 13,

            /// <summary>
            /// 报表打印
            /// </summary>
            [Description("报表打印")] Report = 14,

            /// <summary>
            /// 外卖单
            /// </summary>
            [Description("外卖单")] TakeOut = 15,

            /// <summary>
            /// 外卖取消单
            /// </summary>
            [Description("外卖取消单")] TakeOutCancel = 16

        }

        /// <summary>
        /// 打印单列
        /// </summary>
        public enum PrintbillTypeTag
        {
            /// <summary>
            /// 结帐小票
            /// </summary>
            [Description("结账单、预结账单、客户点菜单")] Account = 1,
            /// <summary>
            /// 厨打点菜单
            /// </summary>
            [Description("厨打打印小票")] Kitchen = 2

        }

        /// <summary>
        /// 打印机状态
        /// </summary>
        public enum PrinterStatus
        {
            /// <summary>
            /// Stopped is negative so it sorts before the working state. Zero is kept for the
            /// normal state.
            /// </summary>
            [Description("已停用")] Stop = -1,
            /// <summary>
            /// Zero is the enum default, so a printer with no stored status counts as normal.
            /// </summary>
            [Description("正常")] Default =0
             
        }

        /// <summary>
        /// 餐单号类型
        /// </summary>
        public enum SerialNumberType
        {
            /// <summary>
            /// These member names are Chinese identifiers, so Enum.ToString and Enum.Parse give and
            /// take the Chinese text itself. Code matching by name must use exactly these strings.
            /// </summary>
            [Description("订单编号")] 订单编号=1,
            /// <summary>
            /// The values are explicit and not consecutive (1, 7, 8, 10, 12, 13). Each stored
            /// number must stay tied to its member.
            /// </summary>
            [Description("交班单号")] 交班单号 =7,
            [Description("零售单号")] 零售单号 = 8,
            [Description("提货单号")] 提货单号 = 10,
            [Description("会员充值消费编号")] 会员充值消费编号 = 12,
            /// <summary>
            /// 13 is the last assigned value here; a new member should take a number no other
            /// member uses.
            /// </summary>
            [Description("系统版本号")] 系统版本号 = 13
        }
        /// <summary>
        /// NewOrder = 0 is the default, so an unset sound value plays the new-order prompt.
        /// </summary>
        public enum WmOrderPlaySound
        {
            /// <summary>
            /// 新訂單
            /// </summary>
            [Description("新訂單")] NewOrder = 0,

            /// <summary>
            /// 用户取消申请
            /// </summary>
            [Description("用户取消申请")] CancelApply = 1,

            /// <summary>
            /// 订单取消
            /// </summary>
            [Description("订单取消")]OrderCancel = 2,


        }

        /// <summary>
        /// 是否启用语音播报
        /// </summary>
        public enum SpeechType
        {
            /// <summary>
            /// 不启用
            /// </summary>
            [Description("不播放")] UnSpeech = 0,

            /// <summary>
            /// 播放语音提示(音频一)
            /// </summary>
            [Description("播放语音提示(音频一)")]SpeechOne= 1,

            /// <summary>
            /// 音频二
            /// </summary>
            [Description("播放语音提示(音频二)")]SpeechTrow = 2,
            

        }
        /// <summary>
        /// 打印机品牌
        /// </summary>
        public enum PrinterBrand
        {
            /// <summary>
            /// 通用
            /// </summary>
            [Description("通用")] Currency = 0,

            /// <summary>
            /// 佳博
            /// </summary>
            [Description("佳博")] JiaBo = 1,
            /// <summary>
            /// 芯烨
            /// </summary>
            [Description("芯烨")] XinYe = 2,

            /// <summary>
            /// 昇界
            /// </summary>
            [Description("昇界")] ShengJie = 3
        }

        /// <summary>
        /// 价格范围控制
        /// </summary>
        public enum AmountDecimal
        {
            /// <summary>
            /// 四舍五入到元
            /// </summary>
            [Description("四舍五入到元")] RoundPoint0 = 1,

            /// <summary>
            /// 四舍五入到角
            /// </summary>
            [Description("四舍五入到角")] RoundPoint1 = 2,
            /// <summary>
            /// 四舍五入到分
            /// </summary>
            [Description("四舍五入到分")] RoundPoint2 = 3,

            /// <summary>
            /// 直接抹零到元
            /// </summary>
            [Description("直接抹零到元")] FloorPoint0 = 4,
            /// <summary>
            /// 直接抹零到角
            /// </summary>
            [Description("直接抹零到角")] FloorPoint1 = 5,
            /// <summary>
            /// 直接抹零到分
            /// </summary>
            [Description("直接抹零到分")] FloorPoint2 = 6
        }
        /// <summary>
        /// 会员余额不足支付方式
        /// </summary>
        public enum MemberPayTip
        {
           
            /// <summary>
            /// 余额不足时直接转现金支付
            /// </summary>
            [Description("余额不足时直接转现金支付")] TurnToCash = 0,
            /// <summary>
            /// 余额不足时提示转现金支付
            /// </summary>
            [Description("余额不足时提示转现金支付")] TipToCash = 1,
            /// <summary>
            /// 余额不足时提示组合支付
            /// </summary>
            [Description("余额不足时提示组合支付")] TipToMore = 2,

            /// <summary>
            /// 余额不足时显示可支付金额
            /// </summary>
            [Description("余额不足时显示可支付金额")] ShowBalance=3,
            /// <summary>
            /// 余额不足时仍显示储值全额支付
            /// </summary>
            [Description("余额不足时仍显示储值全额支付")] ShowMemberPay = 4
        }
        /// <summary>
        /// 台卡出单号生成方式
        /// </summary>
        public enum CallType
        {
            /// <summary>
            /// 默认
            /// </summary>
            [Description("默认")] Default = 0,
            /// <summary>
            /// 叫起
            /// </summary>
            [Description("叫起")] Await = 1,
            /// <summary>
            /// 起菜
            /// </summary>
            [Description("起菜")] SendDishes = 2,
            /// <summary>
            /// 划菜
            /// </summary>
            [Description("划菜")] CheckSend=3,

            

        }

        /// <summary>
        /// There is no member for 3; COM1 to COM5 run from 5 to 9. Values are stored as listed, so
        /// the port name cannot be worked out from the number by arithmetic.
        /// </summary>
        public enum CashBoxType
        {
            /// <summary>
            /// Zero is the default, so an unset setting means no cash box is connected.
            /// </summary>
            [Description("不连接")] UnUsed = 0,
            /// <summary>
            /// The Description is the port name itself, so the UI shows the same text as the member
            /// name.
            /// </summary>
            [Description("LPT1")] LPT1 = 1,
            [Description("LPT2")] LPT2 = 2   ,
            /// <summary>
            /// LPT3 is 4, not 3. Code that maps numbers to ports must use the member, not value
            /// plus one.
            /// </summary>
            [Description("LPT3")] LPT3 = 4 ,
            /// <summary>
            /// The serial ports start at 5 and go up by one through COM5 = 9.
            /// </summary>
            [Description("COM1")] COM1 = 5 ,
            [Description("COM2")] COM2 = 6 ,
            [Description("COM3")] COM3 = 7,
            [Description("COM4")] COM4 = 8,
            [Description("COM5")] COM5 = 9,
            /// <summary>
            /// Drive is the last value, 10. It goes through the Windows printer driver, not a raw
            /// port.
            /// </summary>
            [Description("Windows驱动方式")] Drive = 10,
        }

        /// <summary>
        /// 账单号生成方式
        /// </summary>
        public enum BillNumberFirst 
        {
            /// <summary>
            /// Starts at 1, so 0 is not a valid member. A default-initialised field holds a value
            /// with no Description.
            /// </summary>
            [Description("每班编号（空值）")] ByClass=1,
            [Description("每日编号（空值）")] ByDate =2,
            /// <summary>
            /// The two-digit-year forms keep only the last two digits of the year. The example in
            /// the Description shows year 22, month 02, day 12.
            /// </summary>
            [Description("短年月日 (如：220212)")] ByYYMMDD = 3,
            /// <summary>
            /// Short year and month only, four digits, as in the Description example.
            /// </summary>
            [Description("短年月 (如：2202)")] ByYYMM = 4,
            /// <summary>
            /// Same date as the short form but with the full four-digit year, so eight digits.
            /// </summary>
            [Description("长年月日 (如：20220212)")] ByYYYYMMDD = 5,
            /// <summary>
            /// Full year and month, six digits.
            /// </summary>
            [Description("长年月 (如：202202)")] ByYYYYMM = 6,
             
        }
        /// <summary>
        /// 账单号生成方式
        /// </summary>
        public enum BillNumberLast
        {
            /// <summary>
            /// Each value equals the number of digits in the sequence, so the number can be used
            /// directly as the padding width. For example, FiveBit = 5 gives a five-digit sequence.
            /// A new member must keep value equal to width.
            /// </summary>
            [Description("3位数序号")] ThreeBit = 3,
            [Description("4位数序号")] FourBit = 4,
            [Description("5位数序号")] FiveBit = 5,
            [Description("6位数序号")] SixBit = 6,
            [Description("7位数序号")] SevenBit = 7,
            /// <summary>
            /// The largest width is 8 digits.
            /// </summary>
            [Description("8位数序号")] EightBit = 8,
        }

        /// <summary>
        /// 账单号生成方式
        /// </summary>
        public enum BillNumberTime
        {
            /// <summary>
            /// Zero is the default, so the bill number is made when the order is placed unless this
            /// is set.
            /// </summary>
            [Description("下单时生成")] Ordering = 0,
            /// <summary>
            /// With this setting a new bill number is made at checkout, so the number given at
            /// ordering can differ from the one printed on the receipt.
            /// </summary>
            [Description("结帐时重新生成")] Settlement = 1
        }

        /// <summary>
        /// 单据类型
        /// </summary>
        public enum BillType
        {
            /// <summary>
            /// 临时套菜选择菜品
            /// </summary>
            [Description("临时套菜选择菜品")] PackChild = 1,

            /// <summary>
            /// 菜品寄存
            /// </summary>
            [Description("菜品寄存")] TempStorage = 2,

            /// <summary>
            /// 套餐明细
            /// </summary>
            [Description("套餐明细")] PackDetail = 3
        }


        /// <summary>
        /// 个人角色操作权限
        /// </summary>
        public enum UserRoleType
        {
            /// <summary>
            ///交班处理
            /// </summary>
            [Description("交班处理")] isClassOff = 1,
            /// <summary>
            ///退菜处理
            /// </summary>
            [Description("退菜处理")] isFoodRefund = 2,

            /// <summary>
            ///菜品打折
            /// </summary>
            [Description("菜品打折")] isFoodDiscount = 3,

            /// <summary>
            ///整单打折
            /// </summary>
            [Description("整单打折")] isAllDiscount = 4,

            /// <summary>
            ///补票打印
            /// </summary>
            [Description("补票打印")] isPrintRepair = 5,

            /// <summary>
            ///系统设置
            /// </summary>
            [Description("系统设置")] isSysSetup = 6,

            /// <summary>
            ///赠送菜品
            /// </summary>
            [Description("赠送菜品")] isFoodGift = 7,
             

            /// <summary>
            ///会员充值
            /// </summary>
            [Description("会员充值")] isUserDeposit = 8,

            /// <summary>
            ///反结帐处理
            /// </summary>
            [Description("反结帐处理")] isSettlementUn = 9,

            /// <summary>
            ///会员充值退款
            /// </summary>
            [Description("会员充值退款")] isUserDepositRefund = 10,

            /// <summary>
            ///数据清理
            /// </summary>
            [Description("数据清理")] isClearData = 11,

            /// <summary>
            ///菜品折扣率（9折填写0.9,8折填写0.8）
            /// </summary>
            [Description("最大折扣")] maxDiscountValue = 12,

            /// <summary>
            ///最大优惠额
            /// </summary>
            [Description("最大优惠额")] maxReduceAmount = 13,

            /// <summary>
            ///新增会员
            /// </summary>
            [Description("新增会员")] isAddUserInfo = 14,

            /// <summary>
            ///新增菜品
            /// </summary>
            [Description("新增菜品")] isAddFoodInfo = 15,
           
        }
        /// <summary>
        /// 续费方式
        /// </summary>
        public enum MobilePayType
        {
            /// <summary>
            /// Zero is the default and means no mobile payment is bound.
            /// </summary>
            [Description("未绑定")] Nothing = 0,
            /// <summary>
            /// The member name is used as given.
            /// </summary>
            [Description("移动收款SXF")] SXF = 1, 
        }

        /// <summary>
        /// 重量计算方式
        /// </summary>
        public enum WeighType
        {
            /// <summary>
            /// 非称重
            /// </summary>
            [Description("非称重")] Default = 0,

            /// <summary>
            /// 称重菜品
            /// </summary>
            [Description("称重菜品")] Weigh = 1, 
        }

        /// <summary>
        /// 用户等级范围
        /// </summary>
        public enum discountType
        {
            /// <summary>
            /// 零售价
            /// </summary>
            [Description("零售价")] retailPrice = 1,
            /// <summary>
            /// 会员价
            /// </summary>
            [Description("会员价")] vipPrice = 2,
           
        }

        /// <summary>
        /// 会员优惠方式
        /// </summary>
        public enum UserDiscountType
        {
            /// <summary>
            /// 折扣卡
            /// </summary>
            [Description("折扣卡")] Discount = 0,

            /// <summary>
            /// 会员价
            /// </summary>
            [Description("会员价")] VipPrice = 1,

            /// <summary>
            /// 零售价
            /// </summary>
            [Description("零售价")] PosPrice = 2,

            /// <summary>
            /// 会员等级价
            /// </summary>
            [Description("会员等级价")] GradePrice = 3
        }
        /// <summary>
        /// 打印方式
        /// </summary>
        public enum printConnect
        {
            /// <summary>
            /// Starts at 1, so a zero value has no connection type.
            /// </summary>
            [Description("驱动")] Drive = 1,
            [Description("网络IP")] Ip = 2,
            [Description("USB口")] USB = 3,
        }

        /// <summary>
        /// Starts at 1: front receipt printer is 1 and kitchen printer is 2. These match the
        /// numbers used by PrintbillTypeTag.
        /// </summary>
        public enum printerType
        {
            [Description("前台打印机")] PosBill = 1,
            [Description("厨房打印机")] Kitchen = 2,
        }
        /// <summary>
        /// 打印纸张
        /// </summary>
        public enum paperType
        {
            /// <summary>
            /// The member names spell out paper widths in words, not digits, because identifiers
            /// cannot start with a number. The stored value is the 0-based position, not the width.
            /// </summary>
            [Description("58CM")] fifty_eight = 0,
            [Description("75CM")] seventy_five = 1,
            [Description("80CM")] eighty = 2,
            /// <summary>
            /// The custom size is 3; a preset width is never stored as a number of centimetres.
            /// </summary>
            [Description("自定义")] custom = 3,
            
        }
        /// <summary>
        /// 发送打印类型
        /// </summary>
        public enum SendPrintWay
        {
            /// <summary>
            /// 指令
            /// </summary>
            [Description("指令打印")] Command = 1,

            /// <summary>
            /// 驱动
            /// </summary>
            [Description("驱动打印")] Drive = 2,

            /// <summary>
            /// Bestone
            /// </summary>
            [Description("厨房KDS")] KDS_Bestone = 3

        }
        /// <summary>
        /// 打印状态
        /// </summary>
        public enum PrintStatus
        {
            /// <summary>
            /// 全部
            /// </summary>
            [Description("全部")] All = -1,

            /// <summary>
            /// 待打印
            /// </summary>
            [Description("待打印")] Treat = 0,

            /// <summary>
            /// 成功
            /// </summary>
            [Description("打印成功")] Success = 1,

            /// <summary>
            /// 失败/退菜
            /// </summary>
            [Description("打印失败")] Fail = 2,

            /// <summary>
            /// 补打
            /// </summary>
            [Description("补打")] Repair = 3,

        }

        /// <summary>
        /// 终端设备
        /// </summary>
        public enum ClientType
        {
            /// <summary>
            /// 后台管理 
            /// </summary>
            [Description("后台管理")] Website = 0,
            
            /// <summary>
            /// 前台收银
            /// </summary>
            [Description("前台收银")] PosApp = 1,

            /// <summary>
            /// 微信
            /// </summary>
            [Description("微信小程序")] Wechat = 2,
        }

        /// <summary>
        /// Zero is the default, so no table-card number is asked for unless set.
        /// </summary>
        public enum OrderNumberType
        {
            [Description("不输餐牌号")] Without = 0,
            [Description("点菜前输入餐牌号")] Before = 1,
            /// <summary>
            /// The member name is used as it stands; name-based lookups must match this spelling.
            /// </summary>
            [Description("结账时输入餐牌号")] Afler = 2
        }

        /// <summary>
        /// The values skip 3 and 8 and jump from 10 to 20. Each number is kept fixed because it is
        /// stored with orders.
        /// </summary>
        public enum OrderPayStatus
        {
            /// <summary>
            /// 未付款
            /// </summary>
            [Description("未付款")] UnPay = 0,

            /// <summary>
            /// 已支付
            /// </summary>
            [Description("已支付")] IsPay = 1,

            /// <summary>
            /// 已配送
            /// </summary>
            [Description("已配送")] Delivery = 2,

            /// <summary>
            /// 已取消
            /// </summary>
            [Description("已取消")] Cancel = 4,

            /// <summary>
            /// 已退款
            /// </summary>
            [Description("已退款")] Refund = 5,

            /// <summary>
            /// 货到付款
            /// </summary>
            [Description("货到付款")] CashOnDelivery = 6,

            /// <summary>
            /// 已超时
            /// </summary>
            [Description("已超时")] Timeout = 7,

            /// <summary>
            /// 已收货
            /// </summary>
            [Description("已收货")] TakeOver = 9,

            /// <summary>
            /// 已确认收货
            /// </summary>
            [Description("确认收货")] ConfirmReceipt = 10,


            /// <summary>
            /// 推送中台
            /// </summary>
            [Description("推送中台")] SendInterface = 20
        }
        /// <summary>
        /// 订单语音设置
        /// </summary>
        public enum OrderPlaySound
        {
            /// <summary>
            /// Zero is the default, so orders are not announced unless set.
            /// </summary>
            [Description("不播报")] UnPlay = 0,
            [Description("女声播报")] Woman = 1,
            [Description("男声播报")] Man = 2,
            /// <summary>
            /// Value 3 is listed with the voice options but has its own Description.
            /// </summary>
            [Description("小程序订单")] AppOrder = 3,
        }

        /// <summary>
        /// 菜品价格设置方式
        /// </summary>
        public enum AddPriceWay
        {
            /// <summary>
            /// Zero is the default, so items are not marked up unless set.
            /// </summary>
            [Description("不加价")] UnAdd = 0,
            [Description("固定加价")] FixAdd = 1,
            /// <summary>
            /// The markup is multiplied by the quantity. Example: with 2 added per unit, a quantity
            /// of 3 adds 6.
            /// </summary>
            [Description("按数量加价")] QtyAdd = 2
        }

        /// <summary>
        /// 做法加价方式
        /// </summary>
        public enum FoodTaskPriceType
        {
            /// <summary>
            /// Zero is the default, so a preparation method does not change the price unless set.
            /// </summary>
            [Description("不变价")] UnChang = 0,
            [Description("固定加价")] FixedAdd = 1,
            /// <summary>
            /// The markup scales with weight, not with a count of items.
            /// </summary>
            [Description("按重量加价")] Incremental = 2
        }

        /// <summary>
        /// 积分抵扣方式
        /// </summary>
        public enum FoodPointType
        {
            /// <summary>
            /// 固定积分
            /// </summary>
            [Description("固定积分")]
            InFixed = 1,

            /// <summary>
            /// 销售额百分比
            /// </summary>
            [Description("销售额百分比")]
            Percentage = 2
        }

        /// <summary>
        /// 菜品类型
        /// </summary>
        public enum FoodType
        {
            /// <summary>
            /// 普通菜
            /// </summary>
            [Description("普通菜")] NormalFood = 1,

            /// <summary>
            /// 套菜
            /// </summary>
            [Description("套菜")] PackFood = 2,

            /// <summary>
            /// 线下临时菜
            /// </summary>
            [Description("线下临时菜")] TemporaryFood = 3,

            /// <summary>
            /// 临时套菜
            /// </summary>
            [Description("临时套菜")] TempPack = 4,

            /// <summary>
            /// 套菜内品
            /// </summary>
            [Description("套菜内品")] PackChild = 5,

            /// <summary>
            /// 分组主菜
            /// </summary>
            [Description("分组主菜")] GroupParent = 6,

            /// <summary>
            /// 分组配菜
            /// </summary>
            [Description("分组配菜")] GroupChild = 7
        }

        /// <summary>
        /// 菜品库存类型
        /// </summary>
        public enum FoodstockType
        {
            /// <summary>
            /// Zero is the default, so an item is treated as a dish only and not as a raw material.
            /// </summary>
            [Description("仅菜品")] food = 0,
            [Description("也是原材料")] AlsoMaterial = 1,
            [Description("菜品既原料")] material = 2
        }

        /// <summary>
        /// 套餐搭配方式
        /// </summary>
        public enum FoodPackSelectType
        {
            /// <summary>
            /// Starts at 1, so a zero value matches no pairing style.
            /// </summary>
            [Description("可选搭配")] Optional = 1,
            [Description("固定搭配")] Fixed = 2,
            [Description("任选搭配")] Wilfully = 3
        }

        /// <summary>
        /// 分组选择数量方式
        /// </summary>
        public enum FoodGroupSelectType
        {
            /// <summary>
            /// Starts at 1, so a zero value matches no quantity rule.
            /// </summary>
            [Description("数量不限")] UnLimit = 1,
            /// <summary>
            /// The @ prefix only lets the word be used as an identifier. The member's name, as
            /// given by ToString, is "required".
            /// </summary>
            [Description("数量必选")] @required = 2,
            /// <summary>
            /// With Range, the allowed selection count falls between a lower and an upper limit,
            /// not a single exact count.
            /// </summary>
            [Description("数量范围")] Range = 3
        }
        /// <summary>
        /// 分组收取金额方式 (weldetofooddetailgroup.collectType)
        /// </summary>
        public enum FoodGroupCollectType
        {
            [Description("明细合计")] 明细合计 = 1,
            [Description("最高价明细")] 单选两者中价格离高的那个收费 = 2
        }

        /// <summary>
        /// 厨房显示操作类型
        /// </summary>
        public enum KDSOperationType
        {
            /// <summary>
            /// 点即
            /// </summary>
            [Description("点菜")]
            即 = 1,
            /// <summary>
            /// 点叫
            /// </summary>
            [Description("点菜")]
            叫 = 2,
            /// <summary>
            /// 点急
            /// </summary>
            [Description("点菜")]
            急 = 3,
            /// <summary>
            /// 退菜
            /// </summary>
            [Description("退菜")]
            退 = 4,
            /// <summary>
            /// 菜品催单
            /// </summary>
            [Description("催")]
            催 = 5,
            /// <summary>
            /// 起菜
            /// </summary>
            [Description("起菜")]
            起菜 = 6,
            /// <summary>
            /// 换桌
            /// </summary>
            [Description("换台")]
            换台 = 7,

        }

        /// <summary>
        /// 指定任务类型
        /// </summary>
        public enum AppointType
        {
            /// <summary>
            /// 全部
            /// </summary>
            [Description("全部")]
            All = 0,
            
            /// <summary>
            /// 指定菜品
            /// </summary>
            [Description("菜品")]
            Food = 1,

            /// <summary>
            /// 指定类别
            /// </summary>
            [Description("类别")]
            Category = 2
        }


        /// <summary>
        /// 交易状态
        /// </summary>
        public enum BalanceStatus
        {
            /// <summary>
            /// 失败
            /// </summary>
            [Description("失败")]
            UnCheck =0,

            /// <summary>
            /// 成功
            /// </summary>
            [Description("正常")]
            IsCheck = 1,
            /// <summary>
            /// 已退款
            /// </summary>
            [Description("已退款")]
            IsRefund = 2,

            /// <summary>
            /// 退款成功
            /// </summary>
            [Description("退款成功")]
            SuccessRefund =3
        }

        /// <summary>
        /// 自动沽清执行方式
        /// </summary>
        public enum AutoSoldout
        {
            /// <summary>
            /// Zero is the default, so an automatic sold-out rule repeats unless set to run once.
            /// </summary>
            [Description("重复执行")]
            Repeat  = 0,
            /// <summary>
            /// With this value the rule runs a single time only.
            /// </summary>
            [Description("只执行一次")]
            One = 1
        }

        /// <summary>
        /// 沽清取消周期
        /// </summary>
        public enum  SoldoutCycle
        {

            /// <summary>
            /// 每餐段限售
            /// </summary>
            [Description("每餐段限售")] Market = 0,

            /// <summary>
            /// 每班次限售
            /// </summary>
            [Description("每班次限售")] Class = 1,

            /// <summary>
            /// 每日限售
            /// </summary>
            [Description("每日限售")] Day = 2
        }

        /// <summary>
        /// 可售类型
        /// </summary>
        public enum SoldoutType
        {

            /// <summary>
            /// 本餐段可售
            /// </summary>
            [Description("本餐段可售")] Market = 0,

            /// <summary>
            /// 本班次可售
            /// </summary>
            [Description("本班次可售")] Class = 1,

            /// <summary>
            /// 每日可售
            /// </summary>
            [Description("今日可售")] Day = 2
        }
        /// <summary>
        /// 会员状态
        /// </summary>
        public enum MemberStatus
        {
            /// <summary>
            /// Starts at 1, so zero is not a valid member status.
            /// </summary>
            [Description("正常")] Normal = 1,
            [Description("已停用")] StopUsing = 2
        }

        /// <summary>
        /// 点菜清单事件
        /// </summary>
        public enum MoreOperate
        {
           /// <summary>
           /// 叫起
           /// </summary>
            [Description("叫起")] CallFood = 1,
            /// <summary>
            /// 整单叫起
            /// </summary>
            [Description("整单叫起")] CallWaitAll = 2,
            /// <summary>
            /// 整单起菜
            /// </summary>
            [Description("整单起菜")] CallSendAll = 3,
            /// <summary>
            /// 催菜
            /// </summary>
            [Description("催菜")] UrgeFood = 4,
            /// <summary>
            /// 整单催菜
            /// </summary>
            [Description("整单催菜")] UrgeAll = 5,
        }
  

        /// <summary>
        /// 自动接单类型
        /// </summary>
        public enum TakeOutType
        {
            /// <summary>
            /// Zero is the default, so a takeout order with no stored state counts as waiting to be
            /// accepted.
            /// </summary>
            [Description("待接单")] Wait = 0,

            /// <summary>
            /// Accepted.
            /// </summary>
            [Description("已接单")] Confirm = 1,

            /// <summary>
            /// Refunded or returned.
            /// </summary>
            [Description("已退单")] Refund = 2,

            /// <summary>
            /// The customer has asked to cancel and is waiting for a reply; this is separate from
            /// Refund.
            /// </summary>
            [Description("退单申请")] RefApply = 3
        }


        /// <summary>
        /// 外卖订单状態
        /// </summary>
        public enum TakeOutOrderStatus
        {
            /// <summary>
            /// 异常
            /// </summary>
            [Description("异常")] 异常 = -1,
            /// <summary>
            /// 待接单
            /// </summary>
            [Description("待接单")] 待接单 = 0,

            /// <summary>
            /// 已接单
            /// </summary>
            [Description("已接单")] 已接单 = 1,

            /// <summary>
            /// 已配送
            /// </summary>
            [Description("已配送")] 已配送 = 2,

            /// <summary>
            /// 已取消
            /// </summary>
            [Description("取消订单")] 取消订单 = 4,

            /// <summary>
            /// 已退款
            /// </summary>
            [Description("退单退款")] 退单退款 = 5,

            /// <summary>
            /// 货到付款
            /// </summary>
            [Description("货到付款")] 货到付款 = 6,

            /// <summary>
            /// 已超时
            /// </summary>
            [Description("订单超时")] 订单超时 = 7,

            /// <summary>
            /// 已收货
            /// </summary>
            [Description("已收货")] 已收货 = 9,

            /// <summary>
            /// 已确认收货
            /// </summary>
            [Description("已确认收货")] 已确认收货 = 10
        }

        /// <summary>
        /// 优惠券使用方式 
        /// </summary>
        public enum CouponUsage
        {
            /// <summary>
            ///不核销优惠券
            /// </summary>
            [Description("不核销优惠券")] IgnoreNumber = 0,

            /// <summary>
            /// 扫描优惠券号核销
            /// </summary>
            [Description("扫码核销优惠券")] GetNumber = 1,

            /// <summary>
            /// 选择优惠券领取后核销
            /// </summary>
            [Description("选择优惠券核销")] SelCoupon = 2
        }

        /// <summary>
        /// 客用户优惠券状态 
        /// </summary>
        public enum CouponStatus
        {
            /// <summary>
            /// 不定
            /// </summary>
            [Description("不定")] Unknown = 0,

            /// <summary>
            /// 已发放
            /// </summary>
            [Description("已发放")] Send = 1,

            /// <summary>
            /// 已使用
            /// </summary>
            [Description("已使用")] Used = 2,

            /// <summary>
            /// 已停用
            /// </summary>
            [Description("已停用")] Stop = 3
        }

        /// <summary>
        /// Starts at 1, so zero is not a valid source type.
        /// </summary>
        public enum UserBalanceSourceTypes
        {
            /// <summary>
            /// 用户消费
            /// </summary>
            [Description("用户消费")]
            Consume = 1,
            /// <summary>
            /// 消费退款
            /// </summary>
            [Description("消费退款")]
            ConsumeRefund = 2,
            /// <summary>
            /// 余额充值
            /// </summary>
            [Description("余额充值")]
            Deposit = 3,
            /// <summary>
            /// 充值退款
            /// </summary>
            [Description("充值退款")]
            DepositRefund = 4
        }

        /// <summary>
        /// 智能识别类型
        /// </summary>
        public enum AiType
        {
            /// <summary>
            /// Zero is the default, so recognition is off unless set.
            /// </summary>
            [Description("无")] None = 0,
            /// <summary>
            /// The member name is used as it stands.
            /// </summary>
            [Description("创智链")] Czl = 1
        }


        /// <summary>
        /// WebSocket通讯码
        /// </summary>
        public enum MessageCode
        {
            /// <summary>
            /// 登录信框
            /// </summary>
            [Description("登录")]
            Code101 = 101,

            /// <summary>
            /// 修改密码
            /// </summary>
            [Description("修改密码")]
            Code102 = 102,

            /// <summary>
            /// 台桌开台（传参 AreaSeatsID和客户量）
            /// </summary>
            [Description("开台")]
            Code103 = 103,

            /// <summary>
            /// 台桌转台(传参 baseKeyId和目标台餐台Id)
            /// </summary>
            [Description("转台")]
            Code104 = 104,

            /// <summary>
            /// 并桌（传参 baseKeyId和目标台餐台Id）
            /// </summary>
            [Description("并台")]
            Code105 = 105,

            /// <summary>
            /// 台桌撤台(传参 baseKeyId)
            /// </summary>
            [Description("撤台")]
            Code106 = 106,

            /// <summary>
            /// 菜品信息加载(传参 food)
            /// </summary>
            [Description("菜品列表")]
            Code107 = 107,

            /// <summary>
            /// 台桌点菜(传参 data)
            /// </summary>
            [Description("点菜")]
            Code108 = 108,

            /// <summary>
            /// 修改客户需求（传参 baseKeyId）
            /// </summary>
            [Description("客户要求")]
            Code109 = 109,

            /// <summary>
            /// 转菜（传参tableNoRemove）
            /// </summary>
            [Description("转菜")]
            Code110 = 110,

            /// <summary>
            /// 菜品详情（传参dataKeyId）
            /// </summary>
            [Description("菜品详情")]
            Code111 = 111,

            /// <summary>
            /// 退菜（传参 Josn）
            /// </summary>
            [Description("退菜")]
            Code112 = 112,

            /// <summary>
            /// 已点菜单列表（传参）
            /// </summary>
            [Description("点菜清单")]
            Code113 = 113,

            /// <summary>
            /// 催菜（传参）
            /// </summary>
            [Description("整桌催菜")]
            Code114 = 114,

            /// <summary>
            /// 单品催菜（传参）
            /// </summary>
            [Description("单品催菜")]
            Code115 = 115,

            /// <summary>
            /// 菜品列表（传参）
            /// </summary>
            [Description("菜品分类列表")]
            Code116 = 116,

            /// <summary>
            /// 汇总空闲餐台列表（传参）
            /// </summary>
            [Description("空闲餐台汇总")]
            Code117 = 117,

            /// <summary>
            /// 获取餐台区域列表
            /// </summary>
            [Description("餐台区域列表")]
            Code118 = 118,

            /// <summary>
            /// 按照台号查询空闲餐台信息（传参disTextBox）
            /// </summary>
            [Description("按台号查空闲")]
            Code119 = 119,

            /// <summary>
            /// 获取预订台桌信息（传参）
            /// </summary>
            [Description("预订信息汇总")]
            Code120 = 120,

            /// <summary>
            /// 通过台号查预订（传参）
            /// </summary>
            [Description("按台号查预订")]
            Code121 = 121,

            /// <summary>
            /// 会员卡绑定台桌（传参）
            /// </summary>
            [Description("绑定会员卡")]
            Code122 = 122,

            /// <summary>
            /// 通过拼音查询会员信息（传参）
            /// </summary>
            [Description("按拼音查客户")]
            Code123 = 123,

            /// <summary>
            /// 打印结帐单（传参）
            /// </summary>
            [Description("打印结帐单")]
            Code124 = 124,

            /// <summary>
            /// 按菜类催菜（传参）
            /// </summary>
            [Description("按菜类催菜")]
            Code125 = 125,

            /// <summary>
            /// 折扣免单（传参）
            /// </summary>
            [Description("折扣免单")]
            Code126 = 126,

            /// <summary>
            /// 沽清列表
            /// </summary>
            [Description("沽清列表")]
            Code127 = 127,

            /// <summary>
            /// 使用中的餐台汇总列表
            /// </summary>
            [Description("使用餐台汇总")]
            Code128 = 128,

            /// <summary>
            /// 常用备注列表
            /// </summary>
            [Description("常用备注列表")]
            Code129 = 129,

            /// <summary>
            /// 判断pos是否连接
            /// </summary>
            [Description("判断pos是否连接")]
            Code130 = 130,

            /// <summary>
            /// 小程序下单
            /// </summary>
            [Description("APP订单")]
            Code131 = 131,

            /// <summary>
            /// 获取打印机列表
            /// </summary>
            [Description("获取打印机列表")]
            Code132 = 132,

            /// <summary>
            /// 预结账
            /// </summary>
            [Description("打印预结账单")]
            Code134 = 134,

            /// <summary>
            /// 划菜
            /// </summary>
            [Description("划单")]
            Code136 = 136,

            /// <summary>
            /// 赠菜
            /// </summary>
            [Description("赠菜")]
            Code137 = 137,

            /// <summary>
            /// 订单打折
            /// </summary>
            [Description("订单打折")]
            Code138 = 138,

            /// <summary>
            /// 拼台(传参主桌keyId和转入的桌keyIds)
            /// </summary>
            [Description("拼台")]
            Code139 = 139,

            /// <summary>
            /// 并台(传参主桌keyId合和转入的桌keyIds)
            /// </summary>
            [Description("并台")]
            Code140 = 140,

            /// <summary>
            /// 消台(传参main_keyId和talbe_no)
            /// </summary>
            [Description("消台")]
            Code141 = 141,

            /// <summary>
            /// 修改就餐人数(main_keyId和talbe_no和person)
            /// </summary>
            [Description("修改就餐人数")]
            Code142 = 142,

            /// <summary>
            /// 获取参数设置
            /// </summary>
            [Description("获取参数设置")]
            Code143 = 143,

            /// <summary>
            /// 保存参数设置
            /// </summary>
            [Description("保存参数设置")]
            Code144 = 144,

            /// <summary>
            /// 打包或取消打包
            /// </summary>
            [Description("打包或取消打包")]
            Code145 = 145,

            /// <summary>
            /// 等叫
            /// </summary>
            [Description("等叫")]
            Code146 = 146,

            /// <summary>
            /// 备注
            /// </summary>
            [Description("备注")]
            Code147 = 147,

            /// <summary>
            /// 当前班次
            /// </summary>
            [Description("当前班次")]
            Code148 = 148,

            /// <summary>
            /// 订单结算
            /// </summary>
            [Description("订单结算")]
            Code199 = 199,


            /// <summary>外卖退单
            /// 
            /// </summary>
            [Description("外卖退单")]
            Code200 = 200,

            /// <summary>
            /// 外卖订单确认消息
            /// </summary>
            [Description("外卖订单确认消息")]
            Code201 = 201,

            /// <summary>
            /// 用户取消申请
            /// </summary>
            [Description("外卖订单取消申请")]
            Code202 = 202,

            /// <summary>
            /// 后台发送取消订单的结果(同意或拒绝用户的订单取消申请)
            /// </summary>
            [Description("外卖取消申请结果")]
            Code203 = 203
        }

        /// <summary>
        /// WebSocket监控码
        /// </summary>
        public enum SignalPivotCode
        {
            /// <summary>
            ///加载参数
            /// </summary>
            [Description("加载参数")]
            Code100 = 100,

            /// <summary>
            ///厨房打印
            /// </summary>
            [Description("厨房打印")]
            Code101 = 101,

            /// <summary>
            ///菜品详情(传入 keyId)
            /// </summary>
            [Description("菜品详情")]
            Code111 = 111,

            /// <summary>
            ///写交换日志
            /// </summary>
            [Description("写交换日志")]
            Code999 = 999
        }

        /// <summary>
        /// 性别
        /// </summary>
        public enum Sex
        {
            /// <summary>
            /// 男
            /// </summary>
            [Description("男")]Man = 1,
            /// <summary>
            /// 女
            /// </summary>
            [Description("女")]Woman = 2,
            /// <summary>
            /// 保密
            /// </summary>
            [Description("未知")]NotSure = 3
        }

        /// <summary>
        /// 商品状态
        /// </summary>
        public enum GoodsStatus
        {
            /// <summary>
            /// 已删除
            /// </summary>
            [Description("已删除")]Deleted = -1,

            /// <summary>
            /// 正常
            /// </summary>
            [Description("正常")]Normal = 0,

            /// <summary>
            /// 已停用
            /// </summary>
            [Description("已停用")]StopUsing = 1
        }

        /// <summary>
        /// 订单来源
        /// </summary>
        public enum FoodOrderSourceType
        {
            /// <summary>
            /// Negative so that 0 can stay as the front-cash-register value; -1 is used as "no
            /// filter" when searching.
            /// </summary>
            [Description("全部")] All = -1,
            /// <summary>
            /// Zero is the default, so an order with no stored source counts as coming from the
            /// front cash register.
            /// </summary>
            [Description("前台收银")] Pos = 0,
            [Description("微信小程序")] Wechat = 1,
            /// <summary>
            /// Alipay is 4 but is listed before Meituan (2) and Eleme (3). The order in the source
            /// is only display order, and each number stays tied to its member.
            /// </summary>
            [Description("支付宝小程序")] Alipay = 4,
            /// <summary>
            /// 2 and 3 are the two delivery platforms.
            /// </summary>
            [Description("美团外卖")] Meituan = 2,
            /// <summary>
            /// Eleme is 3.
            /// </summary>
            [Description("饿了么外卖")] Eleme = 3
        }

        /// <summary>
        /// 菜品打印类型
        /// </summary>
        public enum foodPrintType
        {
            
            /// <summary>
            /// 跟随下单
            /// </summary>
            [Description("与下单一致")] Order = 0,
            /// <summary>
            /// 一菜一单
            /// </summary>
            [Description("一菜一单")] Food = 1,
            /// <summary>
            /// 一数量一单
            /// </summary>
            [Description("一数量一单")] Number = 2,
            /// <summary>
            /// 菜品汇总方式
            /// </summary>
            [Description("菜品汇总方式")] Summary = 3
        }

        /// <summary>
        /// 显示类型
        /// </summary>
        public enum foodSort
        {
            /// <summary>
            /// 菜品分类
            /// </summary>
            [Description("菜品分类")] Food = 1,

            /// <summary>
            /// 下单顺序
            /// </summary>
            [Description("下单时间")] Order = 2
        }

        /// <summary>
        /// 菜品打印方式
        /// </summary>
        public enum foodPackPrintType
        {
            /// <summary>
            /// 套餐与菜品全部打印
            /// </summary>
            [Description("套餐与菜品全部打印")] PackAndFood = 0,
            /// <summary>
            /// 打印套餐名称
            /// </summary>
            [Description("打印套餐名称")] PackOnly = 1,
            /// <summary>
            /// 打印菜品名称
            /// </summary>
            [Description("打印菜品名称")] FoodOnly = 2
        }

        /// <summary>
        /// 用户积分事件类型
        /// </summary>
        public enum UserPointSourceTypes
        {
            /// <summary>
            /// 前台操作
            /// </summary>
            [Description("前台加减积分")]
            PointTypePos = 0,

            /// <summary>
            /// 签到
            /// </summary>
            [Description("签到")]
            PointTypeSign = 1,

            /// <summary>
            /// 购物返
            /// </summary>
            [Description("购物返")]
            PointTypeRebate = 2,

            /// <summary>
            /// 购物使用
            /// </summary>
            [Description("购物使用")]
            PointTypeDiscount = 3,

            /// <summary>
            /// 后台编辑
            /// </summary>
            [Description("后台编辑")]
            PointTypeAdminEdit = 4,

            /// <summary>
            /// 奖励
            /// </summary>
            [Description("奖励")]
            PointTypePrize = 5,

            /// <summary>
            /// 积分兑换
            /// </summary>
            [Description("积分兑换")]
            PointTypeExchange =6,
          

            
            /// <summary>
            /// 售后退款返还
            /// </summary>
            [Description("售后退款返还")]
            PointRefundReturn = 7,
            
            /// <summary>
            /// 取消订单返还
            /// </summary>
            [Description("取消订单返还")]
            PointCancelOrder = 8, 
            
             
            /// <summary>
            /// 邀请用户注册
            /// </summary>
            [Description("邀请用户注册")]
            PointTypeInviterUser = 9,
            /// <summary>
            /// 充值规则赠送
            /// </summary>
            [Description("充值规则赠送")]
            PointDepositrules = 10,

            /// <summary>
            /// 前台操作撤消
            /// </summary>
            [Description("前台加减撤消")]
            PointCancelPos = 11,

            /// <summary>
            /// 消费赠送
            /// </summary>
            [Description("消费满额赠礼")]
            ConsumeAmount = 12,

            /// <summary>
            /// 活动订单取消
            /// </summary>
            [Description("活动订单取消")]
            ConsumeAmountCancel = 13,
            /// <summary>
            /// 积分支付
            /// </summary>
            [Description("积分支付")]
            OrderPay = 14,
            /// <summary>
            /// 积分支付取消
            /// </summary>
            [Description("支付取消")]
            OrderCancel = 15,
            /// <summary>
            /// 订单积分奖励
            /// </summary>
            [Description("订单消费奖励")]
            OrderPrize = 16,
            /// <summary>
            /// 订单积分奖励取消
            /// </summary>
            [Description("订单奖励取消")]
            OrderPrizeCancel = 17


        }
    }
}
