/*
 * Lets the user pick the side items for one ordered dish and saves them as child order rows under
 * it. The caller sets orderingParent before showing the form; loading reads the dish's selection
 * groups and candidate rows, then builds one header and one counter control per candidate for each
 * group. Each counter change is checked against its group's limit and written into packdetailList,
 * and OK is enabled only once every group meets its minimum. On OK the counts are read back from
 * the controls, and the chosen rows are numbered after the parent, priced and inserted together
 * with the parent in one call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using Yitter.IdGenerator;

namespace FendaRo.App
{
    public partial class frmFoodgroupOptional : Sunny.UI.UIForm
    {
        /// <summary>
        /// Must be set by the caller before the form loads; its name, foodId, orderId and rowId are
        /// read here, its sourceId is written, and it is inserted as the first row on OK.
        /// </summary>
        public weldetofoodordering orderingParent;

        /// <summary>
        /// Candidate side-item rows; their itemCount holds the current selection, and these same
        /// objects are saved on OK.
        /// </summary>
        private List<weldetofoodordering> packdetailList = null;
        /// <summary>
        /// Selection rules for each group of the parent dish: select type, minimum and maximum,
        /// collect type and whether one row may be picked more than once.
        /// </summary>
        private List<weldetofooddetailgroup> detailgroupList = null;
        private List<weldetofoodgroupdetail> foodGroupdetailList = null;

        public frmFoodgroupOptional()
        {
            InitializeComponent();
        }

        private void frmfoodgroup_Load(object sender, EventArgs e)
        {
            lblFoodName.Text = "配菜：" + orderingParent.name;
            // Only groups for the parent's foodId that are not marked deleted are used.
            detailgroupList = new weldetofooddetailgroupServices().GetList(p =>p.foodId== orderingParent.foodId && p.isDelete == false);
            packdetailList = new weldetofoodorderingServices().GetListByFoodGroupdetailId(orderingParent);
            // With no candidate rows nothing can be chosen, so OK is hidden and the list stays
            // empty.
            if (packdetailList.Count == 0)
            {
                ShowInfoTip("没有配菜明细,无法选择。");
                btnOk.Visible = false;
            }
            else
            {
                BindFoodList();
            }
        }
        /// <summary>
        /// Rebuilds the list from scratch, keeping it hidden while controls are added.
        /// </summary>
        private void BindFoodList()
        {
            layFoodList.Visible = false;
            this.layFoodList.Clear();
            string packTypeName = "";
            // OK starts enabled only when no group has a minimum; for example, minimums 0 and 2
            // sum to 2, so OK starts disabled until FoodsItem_OnValueChanged enables it.
            btnOk.Enabled = detailgroupList.Sum(p => p.minQuantity.Value) == 0;
            foreach (var item in detailgroupList)
            {
                //打包说明
                var selectType = EnumHelper.GetDescByValue<GlobalEnumVars.FoodGroupSelectType>(item.selectType);
                //组名
                var packGroupName = packdetailList.Find(p => p.packGroupId == item.groupId).packGroupName;
                // The group name comes from the first candidate row of that group; an empty name
                // falls back to the group row's id.
                if (string.IsNullOrEmpty(packGroupName))
                    packGroupName = item.id.ToString();
                var subPackDetail = packdetailList.Where(p => p.packGroupId == item.groupId).ToList();
                // Unlimited groups show only the description, required groups add the minimum
                // count, and any other type shows the min~max range.
                if (item.selectType == (int)GlobalEnumVars.FoodGroupSelectType.UnLimit)
                {
                    packTypeName = $"{packGroupName} ---(说明:{selectType})";
                }
                else if (item.selectType == (int)GlobalEnumVars.FoodGroupSelectType.@required)
                {
                    packTypeName = $"{packGroupName} ---(说明:{selectType}{item.minQuantity}项)";
                }
                else
                {
                    packTypeName = $"{packGroupName} ---(说明:{selectType},选择{item.minQuantity}~{item.maxQuantity}项)";
                }

                if (string.IsNullOrEmpty(packTypeName))
                    packTypeName = item.id.ToString();

                AddType(packTypeName);
                AddGroupItems(packTypeName, subPackDetail, item);
            }
            layFoodList.Visible = true;
        }


        public void AddType(string type)
        {
            var item = new UIMenuItemSeparator(type, height: 40);
            item.SetOtherMode();
            // The 30 subtracted matches the list's ScrollBarWidth set in the designer.
            item.Width = layFoodList.Width- 30;
            layFoodList.Add(item);
        }

        public void AddGroupItems(string packTypeName, List<weldetofoodordering> items, weldetofooddetailgroup packItem)
        {
            // Despite its name, minPriceItem is the highest-priced row, since the sort is
            // descending.
            var minPriceItem = items.OrderByDescending(p => p.price).First();
            foreach (var food in items)
            {
                // Because && binds tighter than ||, every row of a non-required group is made
                // free, while a required group is changed only under that collect type, and then
                // all rows except the highest-priced spec. Example: a required group with rows at
                // 12 and 8 under that collect type keeps 12 and makes 8 free.
                if (packItem.selectType != (int)GlobalEnumVars.FoodGroupSelectType.@required  || (packItem.selectType == (int)GlobalEnumVars.FoodGroupSelectType.@required && packItem.collectType == (int)GlobalEnumVars.FoodGroupCollectType.单选两者中价格离高的那个收费) && food.foodSpecId != minPriceItem.foodSpecId)
                {
                    // These fields change on the shared packdetailList objects, so rows zeroed
                    // here are saved with zero amounts on OK.
                    food.price = 0;
                    food.allAmount = 0;
                    food.amount = 0;
                    food.realPrice = 0;
                    food.realAmount = 0;
                    food.discount = 1;
                }
                var money = $"￥{food.price:0.##}";
                var info = new UAddFoodItemInfo(packTypeName, food.name, money, food.itemCount, food.rowId.ToString());
                // Without isSelectSame each row can be picked at most once; otherwise MaxCount is
                // left as UAddFoodItemInfo sets it.
                if (!packItem.isSelectSame)
                    info.MaxCount = 1;

                AddFoods(info);
            }
        }

        /// <summary>
        /// 添加菜品
        /// </summary>
        /// <param name="info">菜品信息</param>
        public void AddFoods(UAddFoodItemInfo info)
        {
            
            var item = new UIAddFoodsItem();
            // Tag carries the row id that FoodsItem_OnValueChanged and btnOk_Click convert back to
            // an int to find the row in packdetailList.
            item.Tag = info.ItemId;
            item.Type = info.Type;
            item.Food = info.Food;
            item.Money = info.Money;
            item.Count = info.Count;
            item.MaxCount = info.MaxCount;
            item.OnValueChanged += FoodsItem_OnValueChanged;
            item.OnAddValueError += FoodsItem_OnAddValueError;
            layFoodList.Add(item);
        }

        /// <summary>
        /// Runs when a counter changes; item.Count is the new count for that row, not an increment.
        /// </summary>
        private void FoodsItem_OnValueChanged(object sender, EventArgs e)
        {
           var item = ((UIAddFoodsItem)sender);
            //增加的数量
            var addNum = item.Count;
            //当前项的id
            var rowId = CommFunc.ConvertToInt32(item.Tag);

            //根据rowid取出本组的菜品
            var packItem = packdetailList.Find(p => p.rowId == rowId);
            if (packItem == null)
            {
                UIMessageBox.Show("选择失败，选择的明细未能找到。", "系统出错:");
                return;
            }

            //点双击两次，前端可能没来的急更新，把数量还原了
            var addNum2 = addNum - packItem.itemCount;
            //增加的数量
            var packGroupId = packItem.packGroupId;
            // totalNum is the group's sum after this change: the stored counts plus the difference
            // between the new and stored count. Example: limit 3, rows stored at 1 and 2, first
            // row raised to 2 gives 3 + 1 = 4.
            var totalNum = packdetailList.Where(p => p.packGroupId == packGroupId).Sum(p => p.itemCount) + addNum2;

            // A packGroupQuantity of 0 or less means no limit; over the limit the control is set
            // back to the stored count and nothing is stored, so the 4 above is rejected.
            if (packItem.packGroupQuantity > 0 // 如果包含0个菜肴则不限制
                && totalNum > packItem.packGroupQuantity)
            {
                item.Count = packItem.itemCount;
                string errMsg = $"本组选择的数量不能超过{packItem.packGroupQuantity}";
                ShowErrorTip(errMsg);
                return;
            }

            packItem.itemCount = addNum;

            //判断是否可以使用下一步了.
            //先判断必选项是否已经选择够
            var allowedNext = true;
            // OK is enabled only if each group's summed count reaches its minimum; a null
            // minQuantity makes the lifted comparison false, so it never blocks.
            foreach (var gItem in detailgroupList)
            {
                var gTotalCount = packdetailList.Where(p => p.packGroupId == gItem.groupId).Sum(p => p.itemCount);

                if (gTotalCount < gItem.minQuantity)
                {
                    allowedNext = false;
                    break;
                }
            }

            btnOk.Enabled = allowedNext;
        }

        /// <summary>
        /// Reports the row's MaxCount when the control rejects an add beyond it.
        /// </summary>
        private void FoodsItem_OnAddValueError(object sender, EventArgs e)
        {
            var item = ((UIAddFoodsItem)sender);
            var maxCount = item.MaxCount;
            string errMsg = $"选择的数量不能超过{maxCount}";
            ShowErrorTip(errMsg);
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form, and the caller sees Cancel.
            this.DialogResult = DialogResult.Cancel;
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Counts are rebuilt from the controls: every row is reset to 0, then each control's
            // Count is copied to the row whose rowId matches its Tag.
            foreach (var item in packdetailList)
            {
                item.itemCount = 0;
            }
            foreach (var f in ControlEx.GetControls<UIAddFoodsItem>(this, true))
            {
                var id = CommFunc.ConvertToInt32(f.Tag);
                var itemCount = f.Count;
                var curDetail = packdetailList.Find(p => p.rowId == id);
                curDetail.itemCount = itemCount;
            }
            var msgNotEqual = "";
            if (!string.IsNullOrEmpty(msgNotEqual))
            {
                if (!ShowAskDialog(msgNotEqual))
                    return;
            }
            // A new id from the Yitter generator links the parent and all its saved children
            // through sourceId.
            orderingParent.sourceId =  YitIdHelper.NextId();
            //插入父项
            var addedItem = new List<weldetofoodordering> { orderingParent };
            //继续插入明细
            var rowId = orderingParent.rowId;
            // Only rows with a count above 0 are saved, with rowIds following the parent's: parent
            // row 5 with two chosen rows gives 6 and 7.
            foreach (var addItem in packdetailList)
            {
                if (addItem.itemCount > 0)
                {
                    rowId = rowId + 1;
                    addItem.orderId = orderingParent.orderId;
                    addItem.sourceId = orderingParent.sourceId;
                    addItem.billerId = AppConstVars.sysUser.id;
                    addItem.rowId = rowId;
                    // quantity is the per-component pack amount times how many were picked, so 2
                    // picked with foodPackQuantity 3 gives 6. foodPackQuantity is then overwritten
                    // with that total, and is put back below if saving fails.
                    addItem.quantity = addItem.itemCount * addItem.foodPackQuantity;
                    addItem.foodPackQuantity = addItem.quantity;
                    // Amounts use the row's price, which is 0 for rows zeroed in AddGroupItems.
                    addItem.amount = addItem.quantity * addItem.price;
                    addItem.realAmount = addItem.quantity * addItem.price;
                    addItem.allAmount = addItem.quantity * addItem.price;
                    addItem.itemType = (int)GlobalEnumVars.FoodType.GroupChild;
                    addedItem.Add(addItem);
                }
            }
            //保存
            var isOk = new weldetofoodorderingServices().InsertRange(addedItem);
            if (!isOk)
            {
                // The parent is first in addedItem and its foodPackQuantity was not changed, so
                // only the children are restored.
                foreach (var addItem in addedItem.Skip(1))
                {
                    addItem.foodPackQuantity = addItem.quantity / addItem.itemCount;
                }
                UIMessageBox.Show("保存失败。", "系统出错-SaveOrderingFeed:");
            }
            else
            {
                // The form closes with OK only after the insert succeeds; on failure it stays
                // open.
                this.DialogResult = DialogResult.OK;
            }
        }
        
    }
}
