// Written for this build from its callers (PrintServices.GetMenuObject, UIEditor): the fields a
// ticket template can print, each with the label the template editor shows for it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using FendaRo.Model;

namespace FendaRo.PrintService
{
    /// <summary>One ticket row as text; a template's DataPropertyName names one of these properties.</summary>
    public class MenuObject
    {
        /// <summary>
        /// Every field is a string, so amounts, counts and times must already be formatted text
        /// when a row is filled; each property here has a [Description], so ModelHelper lists all
        /// of them.
        /// </summary>
        [Description("序号")] public string Number { get; set; }
        [Description("菜品名称")] public string FoodName { get; set; }
        [Description("订单号")] public string OrderID { get; set; }
        /// <summary>
        /// The value ModelHelper returns for a property is its name exactly as written, so the
        /// lowercase orderSort and foodPackName are what the list offers, and renaming any property
        /// changes that value.
        /// </summary>
        [Description("流水号")] public string orderSort { get; set; }
        [Description("人数")] public string Person { get; set; }
        [Description("桌台")] public string TableID { get; set; }
        [Description("下单时间")] public string CreateTime { get; set; }
        [Description("打印时间")] public string DateTime { get; set; }
        [Description("做法")] public string TaskName { get; set; }
        [Description("加料")] public string FeedName { get; set; }
        [Description("数量")] public string FQuantity { get; set; }
        [Description("金额")] public string Amount { get; set; }
        [Description("实收金额")] public string RealAmount { get; set; }
        [Description("做法金额")] public string TaskAmount { get; set; }
        [Description("加料金额")] public string FeedAmount { get; set; }
        [Description("小计")] public string AllAmount { get; set; }
        [Description("合计数量")] public string SumQuantity { get; set; }
        [Description("合计金额")] public string SumAmount { get; set; }
        [Description("合计实收")] public string SumRealAmount { get; set; }
        [Description("合计做法金额")] public string SumTaskAmount { get; set; }
        [Description("合计加料金额")] public string SumFeedAmount { get; set; }
        [Description("合计优惠")] public string SumDisAmount { get; set; }
        [Description("总计")] public string SumAllAmount { get; set; }
        [Description("菜品备注")] public string Remark { get; set; }
        [Description("菜品编号")] public string FoodNumber { get; set; }
        [Description("打包")] public string Parcel { get; set; }
        [Description("操作员")] public string Operator { get; set; }
        [Description("叫起")] public string CallType { get; set; }
        [Description("单据标题")] public string BillTitle { get; set; }
        [Description("折扣")] public string DisAmount { get; set; }
        [Description("会员姓名")] public string MemberName { get; set; }
        [Description("会员电话")] public string MemberPhone { get; set; }
        [Description("地址")] public string Address { get; set; }
        [Description("整单备注")] public string OrderRemark { get; set; }
        [Description("套餐名称")] public string foodPackName { get; set; }
    }

    /// <summary>
    /// Turns a type's labelled properties into label/name pairs.
    /// </summary>
    public static class ModelHelper
    {
        /// <summary>
        /// The labelled properties of T, in declaration order: name = the [Description] label,
        /// value = the property name.
        /// </summary>
        public static IEnumerable<ComboxListDto> GetCustomAttribute<T>(T model)
        {
            // The list is built in full before returning, so callers can enumerate it more than
            // once.
            var list = new List<ComboxListDto>();
            // Only public instance properties are read; static or non-public ones never appear.
            foreach (PropertyInfo p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // The model argument is never read, since the type comes from typeof(T): a null
                // model works, and a derived object passed as its base type yields only the base
                // type's properties.
                var label = p.GetCustomAttribute<DescriptionAttribute>();
                // A property without a [Description] is skipped; for MenuObject.FoodName this adds
                // name "菜品名称" with value "FoodName".
                if (label != null) list.Add(new ComboxListDto { name = label.Description, value = p.Name });
            }
            // A type with no labelled properties gives an empty list, never null.
            return list;
        }
    }
}
