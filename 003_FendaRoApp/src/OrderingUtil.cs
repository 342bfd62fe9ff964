using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Yitter.IdGenerator;

namespace FendaRo.App
{
    /// <summary>Adding combo dishes to an order, and the sold-out label of a dish tile.</summary>
    public class OrderingUtil
    {
        /// <summary>
        /// A combo line (itemType 2 套菜 or 4 临时套菜) with its contents. A 套菜 takes the dishes of its
        /// pack (priced in the combo, itemType 5); a 临时套菜 has its dishes chosen in frmSelectFoods.
        /// True when the lines were saved.
        /// </summary>
        public bool AddDataPack(weldetofoodorderingmaster master, weldetofoodordering ordering, Form owner)
        {
            ordering.orderId = master.orderId;
            ordering.realAmount = CommFunc.GetRowAmount(ordering.realPrice * ordering.quantity, AppConstVars.systemsetup.rowAmountDecimal);
            if (ordering.itemType == (int)GlobalEnumVars.FoodType.TempPack)
            {
                using (var frm = new frmSelectFoods(1, ordering.name))
                {
                    frm.orderingParent = ordering;
                    frm.Owner = owner;
                    return frm.ShowDialog() == DialogResult.OK;
                }
            }
            var children = new weldetofoodorderingServices().GetListByFoodPackId(ordering);
            ordering.sourceId = YitIdHelper.NextId();
            var lines = new List<weldetofoodordering> { ordering };
            int rowId = ordering.rowId;
            foreach (var child in children)
            {
                child.orderId = master.orderId;
                child.sourceId = ordering.sourceId;
                child.billerId = AppConstVars.sysUser.id;
                child.quantity = child.foodPackQuantity * ordering.quantity;
                child.rowId = ++rowId;
                lines.Add(child);
            }
            return new weldetofoodorderingServices().InsertRange(lines);
        }

        /// <summary>A dish with side-dish groups: the choice is made in frmFoodgroupOptional, which saves it.</summary>
        public bool AddDataGroup(weldetofoodorderingmaster master, weldetofoodordering ordering, Form owner)
        {
            ordering.orderId = master.orderId;
            ordering.realAmount = CommFunc.GetRowAmount(ordering.realPrice * ordering.quantity, AppConstVars.systemsetup.rowAmountDecimal);
            using (var frm = new frmFoodgroupOptional())
            {
                frm.orderingParent = ordering;
                frm.Owner = owner;
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// The sold-out label of a dish (剩2份, or 已沽清 with food.IsSoldout set when every spec
        /// of it is used up); "" when none of its specs is limited.
        /// </summary>
        public string GetFoodSoldout(List<weldetofoodsoldout> soldouts, weldetofood food, List<weldetofoodspec> specs)
        {
            food.IsSoldout = false;
            if (soldouts == null || soldouts.Count == 0) return "";
            var specIds = specs != null && specs.Count > 0 ? specs.Select(s => s.id).ToList() : new List<long> { food.foodSpecId };
            var limits = soldouts.Where(p => p.foodId == food.id && specIds.Contains(p.foodSpecId)).ToList();
            if (limits.Count == 0) return "";
            if (limits.Count == specIds.Count && limits.All(p => p.soldout <= 0))
            {
                food.IsSoldout = true;
                return "已沽清";
            }
            var first = limits.FirstOrDefault(p => p.foodSpecId == food.foodSpecId) ?? limits.First();
            string specName = specs?.FirstOrDefault(s => s.id == first.foodSpecId)?.specName ?? food.foodSpecName;
            return $"剩{CommFunc.FormatDecimal(first.soldout)}{specName}";
        }

        public string GetFoodSoldout(List<weldetofoodsoldout> soldouts, weldetofood food)
        {
            return GetFoodSoldout(soldouts, food, null);
        }
    }
}
