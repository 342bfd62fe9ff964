/*
 * Full-screen dish picker that collects order lines in orderingDetail. Depending on mBillType it
 * returns them to the caller, saves them as a set meal under orderingParent, or records them as a
 * member deposit or withdrawal. On Load it builds a fixed grid of category buttons and dish tiles
 * sized to the panels, then reuses those controls page by page: it fills them from the category
 * and dish services and hides unused slots. Clicking a tile, or pressing Enter when one tile is
 * visible, adds a line and rebinds the left order list; the quantity, weighing and delete handlers
 * edit orderingSelected, which is looked up in orderingDetail. A shared 200 ms timer pulls
 * keyboard focus back to the search box, whose text filters every dish query.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.Interface;
using FendaRo.PrintService;
using FendaRo.Services;
using SqlSugar;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class frmSelectFoods : UIForm
    {
        /// <summary>
        /// Static, so only one frmSelectFoods instance at a time creates the timer. Its Elapsed handler
        /// stays bound to that instance and fires every 200 ms until that instance closes.
        /// </summary>
        private static System.Timers.Timer timer_focus;
        /// <summary>
        /// 单据类型:0.点餐,1.套菜,2.存菜,3.领菜
        /// </summary>
        public int mBillType = 0;
        public frmSelectFoods(int _BillType, string sName)
        {
            // Stored before InitializeComponent so that the designer-raised events and the Load
            // handler already see the bill type.
            mBillType = _BillType;
            InitializeComponent();
            lblBillName.Text = sName;
            // The caption comes from the description attached to the BillType enum member whose
            // value equals _BillType.
            lblBillCaption.Text = EnumHelper.GetDescByValue<GlobalEnumVars.BillType>(_BillType);
            // Only the instance that finds no timer creates one and attaches the teardown lambda.
            // A second instance opened while the first is alive adds no handler of its own.
            if (timer_focus == null)
            {
                timer_focus = new System.Timers.Timer();
                timer_focus.Interval = 200;
                timer_focus.Elapsed += Timer_Elapsed;
                timer_focus.Enabled = true;
                // Nulling the static field on close lets the next form instance create a fresh
                // timer bound to itself.
                this.FormClosed += (s, ev) => { timer_focus.Stop(); timer_focus.Elapsed -= Timer_Elapsed; timer_focus.Dispose(); timer_focus = null; };
            }
        }
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the focus call is
        /// marshalled to the UI thread through Invoke.
        /// </summary>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Focus is taken only while the search box does not already have it. isFocusInput
                // is kept by txtInput_Enter and txtInput_Leave.
                if (!isFocusInput)
                {
                    //search这个textBox是显示放大镜的那个textBox  
                    txtInput.Invoke(new Action(() =>
                    {
                        // Any exception, for example one from Invoke after the window handle is
                        // gone, is swallowed by the empty catch so the timer keeps running.
                        txtInput.Focus();
                    }));
                }
            }
            catch { }
        }
        /// <summary>
        /// 菜品分类页码
        /// </summary>
        private int mTypePageIndex = 1;
        /// <summary>
        /// 菜品分类每页显示记录数
        /// </summary>
        private int mTypePageSize = 10;
        /// <summary>
        /// 菜品分类总记录数
        /// </summary>
        private int mTypeRowCount = 0;

        /// <summary>
        /// 菜品菜单页码
        /// </summary>
        private int mFoodPageIndex = 1;
        /// <summary>
        /// 菜品菜单每页显示记录数
        /// </summary>
        private int mFoodPageSize = 10;
        /// <summary>
        /// 菜品菜单总记录数
        /// </summary>
        private int mFoodRowCount = 0;
        /// <summary>
        /// Category filter passed to the dish query; 0 means no category filter. Every all-dishes
        /// path sets it back to 0.
        /// </summary>
        private long mFoodTypeId = 0;
        /// <summary>
        /// 订单明细
        /// </summary>
        public List<weldetofoodordering> orderingDetail = new List<weldetofoodordering>();
        /// <summary>
        /// 订单当前选择明细
        /// </summary>
        public weldetofoodordering orderingSelected = null;
        /// <summary>
        /// 订单当前选中面板
        /// </summary>
        private UIMenuItem uiMenuItemSelected = null;
        /// <summary>
        /// 订单父节点
        /// </summary>
        public weldetofoodordering orderingParent;
        /// <summary>
        /// Stays null until a member is read through btnGetMember_Click. SaveDepositary will not
        /// save without it.
        /// </summary>
        public weldetouser member = null;
        /// <summary>
        /// True while txtInput holds focus. It stops both the timer and FOrdering_KeyPress from
        /// refocusing the box on every tick or key.
        /// </summary>
        private bool isFocusInput = false;

        /// <summary>
        /// 按名称递归查找控件
        /// </summary>
        private object GetControlInstance(object obj, string strControlName)
        {
            // Starts from the form's own Controls when obj is the form, otherwise from the given
            // control's children.
            System.Collections.IEnumerator enumerator = null;
            if (obj.GetType() == this.GetType())
                enumerator = this.Controls.GetEnumerator();
            else
                enumerator = ((Control)obj).Controls.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Control control = (Control)enumerator.Current;
                // A control that has children is searched only through its children; its own Name
                // is never compared. A miss there moves on to the next sibling.
                if (control.HasChildren)
                {
                    object found = GetControlInstance(control, strControlName);
                    if (found == null) continue;
                    return found;
                }
                if (control.Name == strControlName) return control;
            }
            return null;
        }

        /// <summary>
        /// Order matters: BindFoodType finds buttons by name, so they must exist first. The dish
        /// tiles created here are filled later, in Form1_Shown.
        /// </summary>
        private void FOrdering_Load(object sender, EventArgs e)
        {
            CreateFoodType();            //动态创建菜品分类按钮
            BindFoodType();            //动态绑定菜品分类按钮
            CreateFoodList();            //动态创建菜品列表
            SetBillTotal();            //绑定订单总额
            // Bill types 0 and 1 keep the designer caption on the OK button.
            switch (mBillType)
            {
                case 2:
                    btnSetOK.Text = "存入"; break;
                case 3:
                    btnSetOK.Text = "选择"; break;
            }
        }

        /// <summary>
        /// 动态绑定菜品
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            // Binds the first page of all dishes, using whatever text is in the search box, after
            // the form is first shown.
            BindFoodList(0);        //动态绑定菜品列表
        }

        /// <summary>
        /// 动态创建菜品菜单按钮
        /// </summary>
        /// <param name="index">第几项</param>
        /// <param name="mLeft">距离面板左上角的水平位置</param>
        /// <param name="mTop">距离面板左上角的垂直位置</param>
        private void CreateFoodTypeBtn(int index, ref int mLeft, int mTop)
        {
            // Each generated category button copies its look from the designer button
            // btnFoodType_1, which acts as slot 1.
            UIButton btnType = new UIButton();
            btnType.Name = "btnFoodType_" + index;
            // Setting Parent adds the button to the category panel, so GetControlInstance can
            // later find it by its name.
            btnType.Parent = this.pnl_center_top_foodtype1;
            // The Tag holds the slot number until BindFoodType overwrites it with a category id
            // string.
            btnType.Tag = index;
            btnType.Left = mLeft;
            btnType.Top = mTop;
            btnType.Text = "菜品分类" + index;
            btnType.BackColor = this.btnFoodType_1.BackColor;
            btnType.Cursor = this.btnFoodType_1.Cursor;
            btnType.FillColor = this.btnFoodType_1.FillColor;
            btnType.FillColor2 = this.btnFoodType_1.FillColor2;
            btnType.FillHoverColor = this.btnFoodType_1.FillHoverColor;
            btnType.FillPressColor = this.btnFoodType_1.FillPressColor;
            btnType.FillSelectedColor = this.btnFoodType_1.FillSelectedColor;
            btnType.Font = this.btnFoodType_1.Font;
            btnType.ForeHoverColor = this.btnFoodType_1.ForeHoverColor;
            btnType.ForePressColor = this.btnFoodType_1.ForePressColor;
            btnType.ForeSelectedColor = this.btnFoodType_1.ForeSelectedColor;
            btnType.MinimumSize = this.btnFoodType_1.MinimumSize;
            btnType.Radius = this.btnFoodType_1.Radius;
            btnType.RectColor = this.btnFoodType_1.RectColor;
            btnType.RectHoverColor = this.btnFoodType_1.RectHoverColor;
            btnType.RectPressColor = this.btnFoodType_1.RectPressColor;
            btnType.RectSelectedColor = this.btnFoodType_1.RectSelectedColor;
            btnType.Size = this.btnFoodType_1.Size;
            btnType.Style = this.btnFoodType_1.Style;
            btnType.StyleCustomMode = this.btnFoodType_1.StyleCustomMode;
            btnType.TipsFont = this.btnFoodType_1.TipsFont;
            btnType.ForeColor = this.btnFoodType_1.ForeColor;
            btnType.TipsColor = this.btnFoodType_1.TipsColor;
            btnType.TipsForeColor = this.btnFoodType_1.TipsForeColor;
            btnType.ShowTips = this.btnFoodType_1.ShowTips;
            // All category buttons share one click handler, which reads the category id from the
            // Tag.
            btnType.Click += new EventHandler(this.btnFoodType_1_Click);
            // Advances the ref cursor by the button width plus a 2 px gap. With 100 px buttons, a
            // button at Left 213 moves the next one to 315.
            mLeft = btnType.Left + btnType.Width + 2;
        }

        /// <summary>
        /// 动态生成菜品分类按钮项
        /// </summary>
        private void CreateFoodType()
        {
            // Integer division happens before the conversion to decimal. The designer sizes 856 /
            // 100 give 8.
            decimal mTotalPage = pnl_center_top_foodtype.Width / btnFoodType_1.Width;
            // Three button widths are kept free, which leaves room for the 全部 button and the
            // paging arrows; 8 − 3 gives 5 buttons per row.
            int mTotalItems = CommFunc.ConvertToInt32(Math.Floor(mTotalPage)) - 3;
            int mLeft = btnFoodType_1.Left + btnFoodType_1.Width + 2;
            int mTop = btnFoodType_1.Top;
            // Two rows of mTotalItems plus one gives the page size; with 5 per row that is 11
            // category slots, numbered 1..11.
            this.mTypePageSize = (mTotalItems * 2) + 1;
            for (int i = 2; i <= this.mTypePageSize; i++)
            {
                // When the slot number reaches the row length plus one (slot 6 in the example),
                // the cursor wraps to the second row. That row starts at the 全部 button's Left, 15
                // px below the first row: 6 + 50 + 15 = 71.
                if (i == mTotalItems + 1)
                {
                    mLeft = btnAllType.Left; mTop = btnFoodType_1.Top + btnFoodType_1.Height + 15;
                }
                CreateFoodTypeBtn(i, ref mLeft, mTop);
            }
        }
        /// <summary>
        /// 清空菜品分类按钮内容
        /// </summary>
        private void CleareFoodTypeBtn()
        {
            // Hides every slot before rebinding. A short last page then leaves no stale buttons
            // from the previous page visible.
            for (int i = 1; i <= this.mTypePageSize; i++)
            {
                string btnName = "btnFoodType_" + i;
                UIButton btn = (UIButton)GetControlInstance(this, btnName);
                if (btn != null) btn.Visible = false;
            }
        }

        /// <summary>
        ///  设置菜品分类按钮分页
        /// </summary>
        private void SetFoodTypePageState()
        {
            // The four cases share one rule. For example, with 23 categories and 11 per page: page
            // 1 enables only Next, page 2 (22 < 23) enables both, and page 3 (33 ≥ 23) enables
            // only Previous.
            if (mTypeRowCount <= mTypePageSize)
            {
                btnFoodTypePre.Enabled = false;
                btnFoodTypeNext.Enabled = false;
            }
            else if (mTypePageIndex == 1)
            {
                btnFoodTypePre.Enabled = false;
                btnFoodTypeNext.Enabled = true;
            }
            else if (mTypePageIndex * mTypePageSize >= mTypeRowCount)
            {
                btnFoodTypePre.Enabled = true;
                btnFoodTypeNext.Enabled = false;
            }
            else
            {
                btnFoodTypePre.Enabled = true;
                btnFoodTypeNext.Enabled = true;
            }
        }
        /// <summary>
        /// 设置菜品分类显示名称
        /// </summary>
        private void SetFoodTypeTips(long mTypeId)
        {
            for (int i = 1; i <= this.mTypePageSize; i++)
            {
                string btnName = "btnFoodType_" + i;
                UIButton btn = (UIButton)GetControlInstance(this, btnName);
                if (CommFunc.ConvertToBtInt(btn.Tag) == mTypeId)
                {

                }
            }
        }

        /// <summary>
        /// 绑定菜品分类按钮
        /// </summary>
        private void BindFoodType()
        {
            // Slots are hidden first; each category returned for this page then re-shows one slot
            // in order.
            this.CleareFoodTypeBtn();
            int i = 1;
            // The Previous handler can decrement the page below 1; the index is clamped back to 1
            // before querying.
            if (mTypePageIndex < 1) this.mTypePageIndex = 1;
            // mTypeRowCount is filled by ref with the total category count, which
            // SetFoodTypePageState then uses.
            List<weldetofoodcategory> dataList = new weldetofoodcategoryServices().QueryPageAsync(ref mTypeRowCount, mTypePageIndex, this.mTypePageSize, "", AppConstVars.sysStore);
            foreach (var item in dataList)
            {
                string btnName = GetFoodTypeButtonName(i);
                try
                {
                    UIButton btn = (UIButton)GetControlInstance(this, btnName);
                    // The Tag is overwritten with the category id as a string. btnFoodType_1_Click
                    // converts it back with ConvertToInt64.
                    btn.Tag = item.id.ToString();
                    btn.Text = item.name;
                    btn.Visible = true;
                    if (i == 3 || i == 7)
                    {
                    }
                }
                catch { }
                i++;
            }
            SetFoodTypePageState();
        }
        /// <summary>
        /// Tile names follow the pattern uiFoodItem_N. The same pattern is used when creating tiles
        /// and when fly_foodlist.Get looks them up.
        /// </summary>
        private string GetFoodItemName(int index)
        {
            return "uiFoodItem_" + index.ToString();
        }

        /// <summary>
        /// 动态创建菜品面板
        /// </summary>
        /// <param name="index"></param>
        private void CreateFoodListBtn(int index)
        {
            // Tiles start blank and hidden; BindFoodList fills and shows them.
            DishItemInfo info = new DishItemInfo();
            info.Name = "";
            info.Money = "";
            UIDishItem uiDishItem1 = new UIDishItem(info);
            uiDishItem1.Name = GetFoodItemName(index);
            uiDishItem1.Visible = false;
            if (AppConstVars.systemsetup.showFoodImg) uiDishItem1.Image = global::FendaRo.App.Properties.Resources.addprinter;

            uiDishItem1.Margin = new System.Windows.Forms.Padding(3);
            uiDishItem1.Tag = "";
            // Each tile's Tag later holds the dish id; Item_Click reads it to add the dish.
            uiDishItem1.Click += Item_Click;
            fly_foodlist.Add(uiDishItem1);
        }

        /// <summary>
        /// 动态生成
        /// </summary>
        private void CreateFoodList()
        {
            // A throwaway sample tile is built only to measure the item size for the grid
            // calculation. It is never added to the panel.
            this.fly_foodlist.Clear();
            DishItemInfo info = new DishItemInfo();
            info.Name = "默认";
            info.Money = "0.00";
            UIDishItem uiDishItem = new UIDishItem(info);
            if (AppConstVars.systemsetup.showFoodImg) uiDishItem.Image = global::FendaRo.App.Properties.Resources.addprinter;
            uiDishItem.Margin = new System.Windows.Forms.Padding(3);
            // The 10 px inset and 3 px margin keep the grid inside the panel. For example, an
            // 856×601 panel with a 160×100 tile gives 846 / 163 = 5 columns and 591 / 103 = 5
            // rows, so 25 dishes per page.
            decimal mTotalCols = (fly_foodlist.Width - 10) / (uiDishItem.Width + 3);
            decimal mTotalRows = (fly_foodlist.Height - 10) / (uiDishItem.Height + 3);
            mFoodPageSize = CommFunc.ConvertToInt32(Math.Floor(mTotalCols)) * CommFunc.ConvertToInt32(Math.Floor(mTotalRows));

            for (int i = 1; i <= mFoodPageSize; i++)
            {
                CreateFoodListBtn(i);
            }
        }
        /// <summary>
        /// Hides slots from starIndex through the page size. If 7 dishes come back on a 25-slot
        /// page, starIndex is 8 and slots 8..25 are hidden.
        /// </summary>
        private void HiddenFoodList(int starIndex)
        {
            for (int i = starIndex; i <= mFoodPageSize; i++)
            {
                var temp = this.fly_foodlist.Get(GetFoodItemName(i));
                UIDishItem Item = (UIDishItem)temp;
                if (Item != null) Item.Visible = false;
            }
        }
        /// <summary>
        /// 绑定菜品列表
        /// </summary>
        /// <param name="mFoodTypeId">菜品分类ID</param>
        /// <param name="keyValue">0数据库菜品,-1套餐,-2金额</param>
        private void BindFoodList(long mFoodTypeId, int keyValue = 0)
        {
            // The Previous button can push the page below 1, so it is clamped before the query.
            if (mFoodPageIndex < 1) this.mFoodPageIndex = 1;
            List<weldetofoodsoldout> foodSoldouts = new weldetofoodsoldoutServices().QueryFoodSoldouts();
            // mFoodRowCount receives the total match count by ref. The search box text and the
            // bill type are passed as filters on every call.
            List<weldetofood> dataList = new weldetofoodServices().QueryPageAsync(ref mFoodRowCount, mFoodPageIndex, this.mFoodPageSize, mFoodTypeId, txtInput.Text, 0, 0, mBillType, AppConstVars.sysStore);
            int i = 1;
            OrderingUtil orderingUtil = new OrderingUtil();
            //隐藏面板
            fly_foodlist.Visible = false;
            // The flag is reset here, and SetDishItemImage raises it if any tile's image file is
            // missing. downLoadStart then runs the download queue once for the whole page.
            AppConstVars.isDownLoadFile = false;
            // The panel is hidden and its layout suspended while tiles are rewritten, then shown
            // and refreshed once at the end.
            fly_foodlist.SuspendLayout();
            foreach (var item in dataList)
            {
                var temp = this.fly_foodlist.Get(GetFoodItemName(i));
                UIDishItem Item = (UIDishItem)temp;
                if (Item != null)
                {
                    Item.Tag = item.id.ToString();
                    Item.Visible = true;
                    Item.TextName = item.name;
                    var info = Item.Info;
                    info.Name = item.name;
                    info.Money = item.posPrice.ToString();
                    // The sold-out flag is worked out per dish against the list loaded once above,
                    // instead of querying for each tile.
                    info.LabelExist = orderingUtil.GetFoodSoldout(foodSoldouts, item);
                    SetDishItemImage(Item, item);
                    Item.Refresh();
                }
                i++;
            }
            // i is one past the last filled slot, so every slot from there to the end is hidden.
            HiddenFoodList(i);
            fly_foodlist.ResumeLayout();
            //显示面板
            fly_foodlist.Visible = true;
            this.fly_foodlist.Refresh();
            this.SetFoodListPageState();
            downLoadStart();
        }

        /// <summary>
        /// 设置图片
        /// </summary>
        /// <param name="item"></param>
        /// <param name="food"></param>
        private void SetDishItemImage(UIDishItem item, weldetofood food)
        {
            try
            {
                // With images turned off the tile keeps whatever image it already has.
                if (!AppConstVars.systemsetup.showFoodImg) return;
                if (String.IsNullOrEmpty(food.image)) { item.Image = global::FendaRo.App.Properties.Resources.NoImage; return; }
                // Image files are looked for in a foodimg folder under the start-up folder, under
                // the file-name part of the stored image path.
                string sFilePath = Application.StartupPath + "\\foodimg\\";
                string sFileName = sFilePath + System.IO.Path.GetFileName(food.image);
                if (System.IO.File.Exists(sFileName))
                {
                    var oldImage = item.Image;
                    // The file is copied into a new Bitmap and the loaded image is disposed at
                    // once. Image.FromFile keeps the file locked until disposal, so this releases
                    // the file for later downloads.
                    using (var img = System.Drawing.Image.FromFile(sFileName)) item.Image = new Bitmap(img);
                    // The previous bitmap is disposed only after the new one is assigned, so the
                    // tile never points at a disposed image.
                    if (oldImage != null) oldImage.Dispose();
                }
                else
                {
                    // Missing files are only queued here; the download starts later from
                    // downLoadStart.
                    AppConstVars.isDownLoadFile = true;
                    AppConstVars.downLoadFile.AddDown(food.image, sFilePath, 0, sFileName);
                }
            }
            catch
            {
            }
        }
        private void downLoadStart()
        {
            if (AppConstVars.isDownLoadFile) AppConstVars.downLoadFile.StartDown(3);
        }
        /// <summary>
        /// 设置菜品页面状态
        /// </summary>
        private void SetFoodListPageState()
        {
            // Uses the same four-case rule as SetFoodTypePageState, applied to dish pages.
            if (mFoodRowCount <= mFoodPageSize)
            {
                btnFoodListPre.Enabled = false;
                btnFoodListNext.Enabled = false;
            }
            else if (mFoodPageIndex == 1)
            {
                btnFoodListPre.Enabled = false;
                btnFoodListNext.Enabled = true;
            }
            else if (mFoodPageIndex * mFoodPageSize >= mFoodRowCount)
            {
                btnFoodListPre.Enabled = true;
                btnFoodListNext.Enabled = false;
            }
            else
            {
                btnFoodListPre.Enabled = true;
                btnFoodListNext.Enabled = true;
            }
        }
        /// <summary>
        /// 清空菜品分类按钮选择状态
        /// </summary>
        private void SetFoodTypeUnSelect()
        {
            for (int i = 1; i <= mTypePageSize; i++)
            {
                string btnName = "btnFoodType_" + i;
                UIButton btn = (UIButton)GetControlInstance(this, btnName);
                if (btn != null) btn.Selected = false;
            }
        }
        private string GetMenuItemName(long orderingId)
        {
            return "uiMenuItem_" + orderingId.ToString();
        }
        /// <summary>
        /// Called with the slot number (1, 2, …), which matches the names given by
        /// CreateFoodTypeBtn.
        /// </summary>
        private string GetFoodTypeButtonName(long foodTypeId)
        {
            return "btnFoodType_" + foodTypeId.ToString();
        }
        private MenuItemInfo BindOrderingItemInfo(weldetofoodordering item)
        {
            MenuItemInfo itemInfo = new MenuItemInfo();
            // "0.##" drops trailing zeros, so 2.50 shows as 2.5 and 3.00 as 3.
            itemInfo.Count = ((decimal)item.quantity).ToString("0.##");
            // A positive foodPackId marks a line inside a set meal. It is shown with a ">" prefix
            // in green, with the money blank when it is zero.
            if (item.foodPackId > 0)
            {
                itemInfo.Name = ">" + item.name;
                itemInfo.ForeColor = Color.FromArgb(69, 120, 103);
                if (item.allAmount == 0) itemInfo.Money = "";
                else itemInfo.Money = item.allAmount.ToString("0.##");
            }
            else
            {
                itemInfo.Name = item.name;
                itemInfo.Money = item.allAmount.ToString("0.##");
            }
            return itemInfo;
        }
        /// <summary>
        /// 绑定订单列表
        /// </summary>
        private void BindOrdering()
        {
            try
            {
                layOrdering.Visible = false;
                // Dish records for every line are loaded in one query, and each line's foodImage
                // is then taken from them.
                List<weldetofood> foods = new weldetofoodServices().QueryByIdsAsync(orderingDetail.Select(p => p.foodId).ToList());
                // The list is rebuilt from scratch each time. The selected-row reference is reset
                // because the old row controls are discarded.
                this.layOrdering.Clear(); this.uiMenuItemSelected = null;
                List<weldetofoodordering> orderingMW = new List<weldetofoodordering>();
                foreach (var item in orderingDetail)
                {
                    item.foodImage = foods.Find(p => p.id.Equals(item.foodId)).image;
                    if (item.dataType == 0 || item.dataType == 2)
                    {
                        //赠菜及手工菜显示在分隔线后
                        orderingMW.Add(item);
                        continue;
                    }
                    this.layOrdering.SuspendLayout();
                    MenuItemInfo itemInfo = BindOrderingItemInfo(item);
                    UIMenuItem uiMenuItem = new UIMenuItem(itemInfo);
                    uiMenuItem.Name = GetMenuItemName(item.id);
                    uiMenuItem.Margin = new Padding(0);
                    uiMenuItem.Tag = item.id;
                    uiMenuItem.Click += MenuItem_Click;
                    this.layOrdering.Add(uiMenuItem);
                    this.layOrdering.Panel.ScrollControlIntoView(uiMenuItem);
                    this.layOrdering.ResumeLayout();
                    // When nothing is selected, the first line bound becomes the selection. This
                    // is how the list picks a row again after a delete or cancel.
                    if (orderingSelected == null) orderingSelected = item;
                    if (orderingSelected.id == item.id)
                    {
                        uiMenuItemSelected = uiMenuItem;
                        this.pnl_left_number.Text = orderingSelected.quantity.ToString("0.##");
                    }
                }
                // The separator is added only when at least one data type 0 or 2 line exists.
                // Those lines are bound after it, with the same selection rules.
                if (orderingMW != null && orderingMW.Count > 0)
                {
                    UIMenuItemSeparator menuItemSeparator = new UIMenuItemSeparator();
                    this.layOrdering.Add(menuItemSeparator);
                    foreach (var item in orderingMW)
                    {
                        MenuItemInfo itemInfo = BindOrderingItemInfo(item);
                        UIMenuItem uiMenuItem = new UIMenuItem(itemInfo);
                        uiMenuItem.Name = GetMenuItemName(item.id);
                        uiMenuItem.Margin = new Padding(0);
                        uiMenuItem.Tag = item.id;
                        uiMenuItem.Click += MenuItem_Click;
                        this.layOrdering.Add(uiMenuItem);
                        if (orderingSelected == null) orderingSelected = item;
                        if (orderingSelected.id == item.id)
                        {
                            uiMenuItemSelected = uiMenuItem;
                            this.pnl_left_number.Text = orderingSelected.quantity.ToString("0.##");
                        }
                    }
                }
                if (uiMenuItemSelected != null) uiMenuItemSelected.Selected = true;
            }
            catch (Exception ex)
            {
                UIMessageBox.Show(ex.Message, "系统出错-BindOrdering:", UIStyle.Green);
            }
            finally
            {
                // The list is made visible again even when binding fails, so the panel is never
                // left hidden.
                layOrdering.Visible = true;
            }
            //滚动到底部
            int maxScroll = this.layOrdering.VerticalScroll.Maximum;
            // Scrolling to the maximum shows the newest lines. AddDataRow appends the new line to
            // the end of orderingDetail.
            this.layOrdering.AutoScrollPosition = new System.Drawing.Point(0, maxScroll);
            SetBillTotal();
        }

        /// <summary>
        /// 判断订单是否选择
        /// </summary>
        /// <param name="modifyFlag"></param>
        /// <returns></returns>
        private bool IsOrderSelected(bool modifyFlag = false)
        {
            // With modifyFlag the selected line must also be editable: lines with itemStatus 1,
            // and set-meal lines (itemType 5), are refused with a tip.
            if (orderingSelected == null)
            {
                ShowInfoTip("没有选择行,无法操作。", 1000);
                return false;
            }
            else if (modifyFlag && orderingSelected.itemStatus == 1)
            {
                this.ShowInfoTip("该菜品已下单,无法操作", 1000);
                return false;
            }
            else if (modifyFlag && orderingSelected.itemType == 5)
            {
                this.ShowInfoTip("套餐内菜品,无法操作", 1000);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 绑定订单行
        /// </summary>
        private void BindOrderingRow(weldetofoodordering item)
        {
            try
            {
                // A null line clears the whole list.
                if (item == null)
                {
                    this.layOrdering.Clear();
                    return;
                }
                // The row control is found by the name built from the line id in GetMenuItemName.
                // Only the text fields of its Info are updated; the control is not recreated.
                var temp = this.layOrdering.Get(GetMenuItemName(item.id));
                UIMenuItem Item = (UIMenuItem)temp;
                var info = Item.Info;
                info.Name = item.name;
                info.Count = item.quantity.ToString("0.##");
                info.Money = item.allAmount.ToString("0.##");
                // Set-meal lines are shown grey with no money. The green colour used by
                // BindOrderingItemInfo is set only when the list is rebuilt.
                if (item.foodPackId > 0)
                {
                    //套餐内菜品
                    info.Name = ">" + item.name;
                    info.ForeColor = Color.Gray;
                    info.Money = "";
                }
                else
                {
                    info.Name = item.name;
                    info.Money = item.allAmount.ToString("0.##");
                }
                this.layOrdering.Refresh();
                SetBillTotal();
            }
            catch (Exception ex)
            {
                UIMessageBox.Show(ex.Message, "系统出错-BindOrdering:", UIStyle.Green);
            }
        }

        /// <summary>
        /// 添加菜品或规格
        /// </summary>
        /// <param name="foodId"></param>
        /// <param name="hQty"></param>
        private void AddDataRow(long foodId, decimal hQty)
        {
            // ProcessUtil builds the line, and returns null when the dish is missing or no spec
            // was chosen.
            weldetofoodordering ordering = ProcessUtil.CreateByFoodId(Program.frmMainWin, foodId, null);
            if (ordering == null)
            {
                UIMessageBox.Show("所选择的菜品不存在或没有选择菜品规格。", "系统提示", UIStyle.Orange);
                return;
            }
            else
            {
                // A zero quantity from that step ends the add silently.
                if (ordering.quantity == 0) return;
            }
            // Clearing the search box raises txtInput_TextChanged. When more than 100 ms have
            // passed since the last change, that rebinds the dish grid to all dishes.
            this.txtInput.Clear(); txtInput.Focus();
            // Item types 2 and 4 are refused here.
            if (ordering.itemType == 2 || ordering.itemType == 4)
            {
                UIMessageBox.Show("无法添加套菜类型的菜品。", "系统提示", UIStyle.Orange);
            }
            else
            {
                // Each line gets a fresh generated id. Row controls, selection and edits all find
                // the line by this id.
                ordering.id = Yitter.IdGenerator.YitIdHelper.NextId();
                ordering.realPrice = CommFunc.GetRowAmount(ordering.realPrice, AppConstVars.systemsetup.rowAmountDecimal);
                // Both values are rounded to the configured number of decimals. With
                // rowAmountDecimal 2, a price of 12.345 and 2 units gives 12.35 and 24.70.
                ordering.realAmount = CommFunc.GetRowAmount(ordering.realPrice * ordering.quantity, AppConstVars.systemsetup.rowAmountDecimal);
                // On a set-meal bill (type 1) the lines carry no price or amount; SavePackFood
                // zeroes them again when saving.
                if (mBillType == 1)
                {
                    ordering.price = 0;
                    ordering.amount = 0;
                    ordering.realPrice = 0;
                    ordering.allAmount = 0;
                }
                ordering.orderId = 0;
                this.orderingDetail.Add(ordering);
                // The new line becomes the selection, so BindOrdering highlights it and shows its
                // quantity.
                this.orderingSelected = ordering;
                this.BindOrdering();
            }
        }
        #region 保存数据
        /// <summary>
        /// 保存订单录入行数量,价格,金额
        /// </summary>
        /// <param name="saveType">1临时保存,2下单保存</param>
        /// <param name="editFieldType">1修改数量,2修改价格</param>
        private void SaveOrdering(int saveType, int editFieldType)
        {
            bool isSaveData = false;
            if (editFieldType == 1 || editFieldType == 2)
            {
                // Worked example: quantity 2, realPrice 12.5, taskAmount 3 and feedAmount 0 give
                // realAmount 25 and allAmount 28.
                orderingSelected.amount = orderingSelected.quantity * orderingSelected.price;
                orderingSelected.realAmount = orderingSelected.quantity * orderingSelected.realPrice;
                //实际要做的金额
                orderingSelected.allAmount = orderingSelected.realAmount + orderingSelected.taskAmount + orderingSelected.feedAmount;
            }
            // The line is looked up again by id in orderingDetail. When found, its row is
            // refreshed through BindOrderingRow, which also refreshes the totals.
            weldetofoodordering ordering = orderingDetail.Find(p => p.id == orderingSelected.id);
            if (ordering != null)
            {
                ordering.quantity = orderingSelected.quantity;
                ordering.amount = orderingSelected.amount;
                ordering.allAmount = orderingSelected.allAmount;
                this.BindOrderingRow(ordering);
            }
        }
        #endregion

        /// <summary>
        /// 绑定订单总金额
        /// </summary>
        public void SetBillTotal()
        {
            // Labels are reset first so they show zeros whenever orderingDetail is null.
            lblAllAmount.Text = "0.00"; lblSumQuantity.Text = string.Format("共{0}项", 0); lblQuantity.Text = "数量:0";
            if (orderingDetail != null)
            {
                // "#0.0#" keeps one to two decimals, so 28 shows as 28.0 and 12.5 as 12.5.
                lblAllAmount.Text = orderingDetail.Sum(p => p.allAmount).ToString("#0.0#");
                // The 项 count is the number of lines. The 数量 label shows the sum of their
                // quantities, unformatted.
                lblSumQuantity.Text = string.Format("共{0}项", orderingDetail.Count);
                lblQuantity.Text = string.Format("数量:{0}", orderingDetail.Sum(p => p.quantity));
            }
        }
        private void Item_Click(object sender, EventArgs e)
        {
            UIDishItem Item = (UIDishItem)sender;
            // The tile Tag holds the dish id string set by BindFoodList; the quantity passed is 1.
            AddDataRow(CommFunc.ConvertToBigInt(Item.Tag), 1);
        }

        private void btnAllType_Click(object sender, EventArgs e)
        {
            // Both pagers go back to page 1. The category buttons are rebound and un-highlighted,
            // and the dish grid drops the category filter while still using the search text.
            mTypePageIndex = 1; mFoodPageIndex = 1;
            BindFoodType();
            SetFoodTypeUnSelect();
            mFoodTypeId = 0;
            BindFoodList(0);
        }

        private void btnFoodType_1_Click(object sender, EventArgs e)
        {
            // Shared by every category button. It highlights the clicked button without clearing
            // the others; only btnAllType_Click clears them.
            UIButton btnClick = (UIButton)sender;
            btnClick.Selected = true;
            // The Tag holds the category id string written by BindFoodType.
            mFoodPageIndex = 1; mFoodTypeId = CommFunc.ConvertToInt64(btnClick.Tag);
            BindFoodList(mFoodTypeId);
        }

        private void btnFoodTypeNext_Click(object sender, EventArgs e)
        {
            // The button is enabled only when another page exists; see SetFoodTypePageState.
            mTypePageIndex++;
            BindFoodType();
        }

        private void btnFoodTypePre_Click(object sender, EventArgs e)
        {
            // Going below page 1 is clamped inside BindFoodType.
            mTypePageIndex--;
            BindFoodType();
        }
        private void MenuItem_Click(object sender, EventArgs e)
        {
            // The Tag holds the line id set in BindOrdering.
            uiMenuItemSelected = (UIMenuItem)sender;
            long id = CommFunc.ConvertToInt64(uiMenuItemSelected.Tag);
            this.orderingSelected = orderingDetail.Find(p => p.id == id);
            if (orderingSelected == null)
            {
                UIMessageBox.Show("获取数据失败", "系统提示", UIStyle.Green);
            }
            else
            {
                pnl_left_number.Text = this.orderingSelected.quantity.ToString("0.##");
                // The quantity is written back after passing through the "0.##" text, so it is
                // rounded to two decimals; for example 0.333 becomes 0.33.
                orderingSelected.quantity = pnl_left_number.Text.ObjToDecimal();
            }
        }

        private void btnAddQty_Click(object sender, EventArgs e)
        {
            if (!IsOrderSelected(true)) return;
            // The quantity drops by 1 only while it is above 1. So 3 becomes 2 and 1 stays 1, but
            // 1.5 becomes 0.5.
            if (pnl_left_number.Text.ObjToDecimal() > 1)
            {
                pnl_left_number.Text = (pnl_left_number.Text.ObjToDecimal() - 1).ToString();
                orderingSelected.quantity = pnl_left_number.Text.ObjToDecimal();
                SaveOrdering(1, 1);
            }
        }

        private void btnCutQty_Click(object sender, EventArgs e)
        {
            if (!IsOrderSelected(true)) return;
            // The quantity rises by 1 with no upper limit, and the row and totals are refreshed
            // through SaveOrdering.
            pnl_left_number.Text = (pnl_left_number.Text.ObjToDecimal() + 1).ToString();
            orderingSelected.quantity = (pnl_left_number.Text.ObjToDecimal());
            SaveOrdering(1, 1);
        }

        private void btnRemoveRow_Click(object sender, EventArgs e)
        {
            if (!IsOrderSelected(true)) return;
            var id = orderingSelected.id;
            weldetofoodordering removeItem = orderingDetail.Find(p => p.id == id);
            // The selection is cleared, so the rebind selects the first remaining line.
            if (removeItem != null) { orderingDetail.Remove(removeItem); orderingSelected = null; this.BindOrdering(); }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.ShowAskDialog("确认要取消本单数据吗？")) return;
                // The field is pointed at a new empty list; the previous list object itself is not
                // emptied.
                orderingDetail = new List<weldetofoodordering>();
                orderingSelected = null;
                this.BindOrdering();
            }
            catch (Exception ex)
            {
                UIMessageBox.Show(ex.Message, "提示:", UIStyle.Orange);
            }
        }

        private void FOrdering_Activated(object sender, EventArgs e)
        {
            // Re-maximizes the form every time it becomes active.
            this.WindowState = FormWindowState.Maximized;
        }

        private void txtInput_OkButtonClick(object sender, string value)
        {
            // Same reset as a fast text change: first page, no category, filtered by the current
            // search text.
            this.mFoodPageIndex = 1; this.mFoodTypeId = 0; this.BindFoodList(0);
        }


        private void btnFoodListPre_Click(object sender, EventArgs e)
        {
            // The button is enabled only on pages after the first; BindFoodList clamps the index
            // to at least 1.
            mFoodPageIndex--;
            BindFoodList(mFoodTypeId);
        }

        private void btnFoodListNext_Click(object sender, EventArgs e)
        {
            mFoodPageIndex++;
            BindFoodList(mFoodTypeId);
        }
        private void pnl_left_number_Click(object sender, EventArgs e)
        {
            if (orderingSelected == null) { ShowInfoTip("没有选择行,无法操作。", 1000); return; }
            else if (orderingSelected.itemType == 5) { this.ShowInfoTip("套餐内菜品,无法操作", 1000); return; }
            // The weighing dialog needs the line's spec record. Without one, the edit is refused.
            weldetofoodspec _foodSpec = new weldetofoodspecServices().GetById(orderingSelected.foodSpecId);
            if (_foodSpec == null) { ShowInfoTip("该菜品规格不存在,无法操作", 1000); return; }
            frmFoodSpecWeigh _foodSpecWeigh = new frmFoodSpecWeigh(orderingSelected, _foodSpec);
            _foodSpecWeigh.Owner = Program.frmMainWin;
            // On OK, the weighed quantity and the spec name edited in the dialog are copied onto
            // the line, and the row is recalculated.
            if (_foodSpecWeigh.ShowDialog() == DialogResult.OK)
            {
                decimal mQty = CommFunc.ConvertToDecimal(_foodSpecWeigh.mScaleQty);
                orderingSelected.specName = _foodSpecWeigh.txtSpecName.Text;
                orderingSelected.quantity = CommFunc.ConvertToDecimal(mQty);
                pnl_left_number.Text = orderingSelected.quantity.ToString("0.##");
                SaveOrdering(1, 1);
                ShowInfoTip("修改成功。", 1000);
            }
            // The dialog is disposed whether or not OK was pressed.
            _foodSpecWeigh.Dispose();
        }
        /// <summary>
        /// Starts at construction time, so the first text change is measured from when the form was
        /// created.
        /// </summary>
        private DateTime dLastTime = DateTime.Now;
        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            DateTime dNew = DateTime.Now;
            TimeSpan ts = dNew.Subtract(this.dLastTime);
            // A change within 100 ms of the previous one does not rebind. For changes at 0, 50 and
            // 120 ms, only the first can rebind: the later gaps are 50 and 70 ms. The typed text
            // is used by the next rebind.
            if (ts.TotalMilliseconds > 100)
            {
                this.mFoodPageIndex = 1; this.mFoodTypeId = 0; this.BindFoodList(0);
            }
            // Updated on every change, including skipped ones, so a steady stream of quick changes
            // keeps being skipped.
            this.dLastTime = dNew;
        }

        private void FOrdering_ReceiveParams(object sender, Sunny.UI.UIPageParamsArgs e)
        {
            this.txtInput.Focus();
        }

        private void txtInput_Leave(object sender, EventArgs e)
        {
            this.isFocusInput = false;
        }

        private void FOrdering_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so keys pressed anywhere on the form arrive here first. They pull
            // focus back to the search box.
            if (!isFocusInput)
            {
                txtInput.Focus();
            }
        }

        private void txtInput_Enter(object sender, EventArgs e)
        {
            this.isFocusInput = true;
        }

        private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter (character 13) is handled.
            if (e.KeyChar != 13) return;
            long foodId = 0; int pCounter = 0;
            // Counts the visible dish tiles on the form and keeps the id of the last one seen.
            var allControls = this.GetControls<UIDishItem>(true);
            foreach (UIDishItem ctlPanel in allControls)
            {
                if (ctlPanel.Visible == true)
                {
                    pCounter++;
                    foodId = CommFunc.ConvertToInt64(ctlPanel.Tag);
                }
            }
            // A dish is added only when exactly one tile is visible, so Enter after a search that
            // leaves a single match adds it with quantity 1.
            if (pCounter == 1 && foodId > 0) this.AddDataRow(foodId, 1);
        }

        private void sbtHome_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 获取会员信息
        /// </summary>
        private void GetMemberInfo()
        {
            // Labels are reset first, so a null member shows the logged-out state.
            this.btnGetMember.Text = "会员登录";
            this.lblMemberPhone.Text = "";
            this.lblMemberAmount.Text = "";
            if (this.member != null)
            {
                this.btnGetMember.Text = "会员电话";
                this.lblMemberPhone.Text = member.mobile;
                this.lblMemberAmount.Text = "余额：" + member.balance.ObjToString("0.0##");
            }
        }
        private void btnGetMember_Click(object sender, EventArgs e)
        {
            // The current member, which may be null, is passed into the lookup dialog. It is
            // replaced only when the dialog returns OK.
            FrmUserGetInfo _frmUserGetInfo = new FrmUserGetInfo(this.member); _frmUserGetInfo.Owner = this;
            if (_frmUserGetInfo.ShowDialog() == DialogResult.OK)
            {
                this.member = _frmUserGetInfo.member;
                this.GetMemberInfo();
            }
            _frmUserGetInfo.Dispose();
        }
        #region 保存数据
        /// <summary>
        /// orderingParent must be set by the caller before OK on a set-meal bill; it is written
        /// first and gets a new sourceId.
        /// </summary>
        private bool SavePackFood()
        {
            orderingParent.sourceId = Yitter.IdGenerator.YitIdHelper.NextId();
            List<weldetofoodordering> orderings = new List<weldetofoodordering>() { orderingParent };
            int iRowId = orderingParent.rowId;
            foreach (weldetofoodordering order in this.orderingDetail)
            {
                iRowId++;
                // Each line is changed in place: it gets the parent's order and source ids, zero
                // prices, itemType 5, and the parent's foodId as foodPackId.
                order.orderId = orderingParent.orderId;
                order.sourceId = orderingParent.sourceId;
                order.billerId = AppConstVars.sysUser.id;
                order.price = 0;
                order.amount = 0;
                order.realPrice = 0;
                order.allAmount = 0;
                order.foodPackQuantity = order.quantity;
                order.itemType = 5;
                order.foodPackId = orderingParent.foodId;
                order.rowId = iRowId;    //自动外键
                orderings.Add(order);
            }
            // The parent and all lines are sent in one InsertRange call. A false result shows a
            // message and keeps the dialog open.
            bool bResult = new weldetofoodorderingServices().InsertRange(orderings);
            if (!bResult)
            {
                UIMessageBox.Show("保存失败。", "系统出错-SaveOrderingFeed:", UIStyle.Orange);
                return false;
            }
            return true;
        }
        #endregion
        #region 保存存入数据
        /// <summary>
        /// 保存存入数据
        /// </summary>
        /// <returns></returns>
        private bool SaveDepositary()
        {
            // Without a member, the member dialog opens first. Cancelling it leaves member null
            // and stops the save.
            if (this.member == null) this.btnGetMember_Click(null, null);
            if (this.member == null)
            {
                UIMessageBox.Show("没有读取会员，不能保存。", "系统提示:", UIStyle.Orange);
                return false;
            }
            // One generated order id is shared by every detail row of this save.
            long _orderId = CommFunc.GetCorpNextId(AppConstVars.sysUser.storeId, Yitter.IdGenerator.YitIdHelper.NextId());
            List<weldetodepositarydetail> _depositaryDetail = new List<weldetodepositarydetail>();
            foreach (var _orderDetail in this.orderingDetail)
            {
                weldetodepositarydetail _depositary = new weldetodepositarydetail();
                _depositary.orderId = _orderId;
                _depositary.userId = member.id;
                _depositary.sysUserId = AppConstVars.sysUser.id;
                _depositary.storeId = AppConstVars.sysUser.storeId;
                _depositary.foodId = _orderDetail.foodId;
                _depositary.foodSpecId = _orderDetail.foodSpecId;
                // For example, 2 units give a row quantity of 2 on a deposit and -2 on a
                // withdrawal.
                _depositary.quantity = mBillType == 3 ? -_orderDetail.quantity : _orderDetail.quantity;   // 领菜 takes out
                _depositary.orderDate = DateTime.Now;
                _depositary.sourceId = 0;
                _depositaryDetail.Add(_depositary);
            }
            string sMsg = "";
            // The rows go to the remote POS service with the user's access token. On failure, the
            // message it returns in sMsg is shown.
            bool result = new PosRemoteServices(AppConstVars.sUrl).DoCreateDepositary(_depositaryDetail, AppConstVars.sysUser.ccessToken, ref sMsg);
            if (!result)
            {
                UIMessageBox.Show(sMsg, "保存失败", UIStyle.Office2010Silver);
                return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// 确定按钮处理过程
        /// </summary>
        private void btnSetOK_Click(object sender, EventArgs e)
        {
            // Bill type 0 saves nothing here; the caller reads orderingDetail after OK.
            switch (mBillType)
            {
                // A failed save returns before DialogResult is set, so the dialog stays open for
                // another try.
                case 1:
                    //套菜
                    if (!this.SavePackFood()) return;
                    break;
                case 2:
                case 3:
                    //存菜, 领菜
                    if (!this.SaveDepositary()) return;
                    break;
            }
            // Reached for bill type 0, or after the type-specific save succeeds. The modal form
            // closes with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
