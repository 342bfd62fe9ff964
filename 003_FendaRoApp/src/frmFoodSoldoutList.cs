/*
 * Shows the dishes that have a sold-out quantity set and lets staff open an editor for any dish.
 * Load first builds a fixed set of category buttons and dish tiles sized to their panels, then
 * fills the category buttons from a paged query and loads the sold-out records into the left grid.
 * Shown then fills the dish tiles. The tiles read those sold-out records, so LoadDataList must run
 * before BindFoodList. Paging for categories and dishes lives in the index, size and count fields:
 * handlers change them, then call the matching Bind method. After an edit dialog returns OK, both
 * the grid and the tiles are reloaded.
 */
using FendaRo.App.Properties;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;
using TextBox = System.Windows.Forms.TextBox;

namespace FendaRo.App
{
    public partial class frmFoodSoldoutList : UIForm
    {
        /// <summary>
        /// Sold-out records bound to the grid and searched by foodSpecId in BindFoodList; null
        /// until LoadDataList runs.
        /// </summary>
        private List<weldetofoodsoldout> foodSoldouts;
        #region 菜品
        /// <summary>
        /// Category page number, 1-based; BindFoodType raises values below 1 back to 1.
        /// </summary>
        private int mTypePageIndex = 1;
        /// <summary>
        /// Replaced in CreateFoodType by the number of category button slots, so 10 is only a
        /// placeholder until Load.
        /// </summary>
        private int mTypePageSize = 10;
        /// <summary>
        /// Total category count, written by the paged query through its ref argument.
        /// </summary>
        private int mTypeRowCount = 0;

        private int mFoodPageIndex = 1;
        /// <summary>
        /// Replaced in CreateFoodList by the number of dish tiles that fit the panel.
        /// </summary>
        private int mFoodPageSize = 10;
        /// <summary>
        /// Total dish count for the current filter, written by the paged query through its ref
        /// argument.
        /// </summary>
        private int mFoodRowCount = 0;

        /// <summary>
        /// Category the dish pager stays in; 0 means all categories.
        /// </summary>
        private long mFoodTypeId = 0;

        #endregion

        public frmFoodSoldoutList()
        {
            InitializeComponent();
            // Replaces the designer's full-screen setting with the application-wide value.
            this.ShowFullScreen = AppConstVars.showFullScreen;
        }
        /// <summary>
        /// Depth-first search of the control tree by Name, returning the first match or null. A
        /// control that has children is only searched inside; its own Name is never compared.
        /// Panels can therefore not be found this way, only leaf controls such as the category
        /// buttons inside pnl_center_top_foodtype1.
        /// </summary>
        private object GetControlInstance(object obj, string strControlName)
        {
            System.Collections.IEnumerator enumerator = null;
            Control _control = null;
            object objRet = null;
            if (obj.GetType() == this.GetType())
            {
                enumerator = this.Controls.GetEnumerator();
            }
            else
            {
                Control _parent = ((Control)obj);
                enumerator = _parent.Controls.GetEnumerator();
            }
            while (enumerator.MoveNext())
            {
                _control = (Control)enumerator.Current;
                if (_control.HasChildren)
                {
                    objRet = this.GetControlInstance(_control, strControlName);

                    if (objRet == null)
                    {
                        continue;
                    }
                    return objRet;
                }
                else
                {
                    if (_control.Name == strControlName)
                    {
                        return _control;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 按照点单id得到菜单名称
        /// </summary>
        /// <param name="orderingId"></param>
        /// <returns></returns>
        private string GetMenuItemName(long orderingId)
        {
            return "uiMenuItem_" + orderingId.ToString();
        }

        private string GetFoodTypeButtonName(long foodTypeId)
        {
            // The argument is the slot position (BindFoodType passes 1, 2, …), not a category id,
            // so the result matches the names made in CreateFoodTypeBtn.
            return "btnFoodType_" + foodTypeId.ToString();
        }


        /// <summary>
        /// Order matters: the slot buttons must exist before BindFoodType looks them up by name,
        /// and the tiles must exist before Shown binds dishes into them.
        /// </summary>
        private void FOrdering_Load(object sender, EventArgs e)
        {
            CreateFoodType();
            BindFoodType();
            CreateFoodList();

            LoadDataList();
        }

        private void LoadDataList()
        {

            // Each call re-queries the records, so the grid and the count label match the store
            // after every edit or clear.
            var foodSoldoutService = new weldetofoodsoldoutServices();
            foodSoldouts = foodSoldoutService.QueryFoodSoldouts();
            new weldetofoodsoldoutServices().RecoverySoldout(2, foodSoldouts);
            // With auto columns off, only the designer's columns appear, matched to record
            // properties by DataPropertyName.
            dgvFoodList.AutoGenerateColumns = false;
            dgvFoodList.DataSource = foodSoldouts;
            lblSoldoutMsg.Text = $"设置沽清菜品数：{foodSoldouts.Count}个";
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // Runs after Load, so foodSoldouts is already filled when the tiles look up sold-out
            // counts.
            BindFoodList(0);
        }

        #region 菜品分类相关方法
        /// <summary>
        /// Clones the look of the template btnFoodType_1 into a new slot named by index, shares its
        /// click handler and moves mLeft past the button with a 2-pixel gap. With the template at
        /// Left 111 and Width 100, slot 2 starts at 213 and slot 3 at 315.
        /// </summary>
        private void CreateFoodTypeBtn(int index, ref int mLeft, int mTop)
        {
            UIButton _newButton = new UIButton();

            _newButton.Name = "btnFoodType_" + index.ToString();
            _newButton.Parent = this.pnl_center_top_foodtype1;

            _newButton.Tag = index;
            _newButton.Left = mLeft;
            _newButton.Top = mTop;
            _newButton.Text = "菜品分类" + index.ToString();

            _newButton.BackColor = this.btnFoodType_1.BackColor;
            _newButton.Cursor = this.btnFoodType_1.Cursor;
            _newButton.FillColor = this.btnFoodType_1.FillColor;
            _newButton.FillColor2 = this.btnFoodType_1.FillColor2;
            _newButton.FillHoverColor = this.btnFoodType_1.FillHoverColor;
            _newButton.FillPressColor = this.btnFoodType_1.FillPressColor;
            _newButton.FillSelectedColor = this.btnFoodType_1.FillSelectedColor;
            _newButton.Font = this.btnFoodType_1.Font;
            _newButton.ForeHoverColor = this.btnFoodType_1.ForeHoverColor;
            _newButton.ForePressColor = this.btnFoodType_1.ForePressColor;
            _newButton.ForeSelectedColor = this.btnFoodType_1.ForeSelectedColor;
            _newButton.MinimumSize = this.btnFoodType_1.MinimumSize;
            _newButton.Radius = this.btnFoodType_1.Radius;
            _newButton.RectColor = this.btnFoodType_1.RectColor;
            _newButton.RectHoverColor = this.btnFoodType_1.RectHoverColor;
            _newButton.RectPressColor = this.btnFoodType_1.RectPressColor;
            _newButton.RectSelectedColor = this.btnFoodType_1.RectSelectedColor;
            _newButton.Size = this.btnFoodType_1.Size;
            _newButton.Style = this.btnFoodType_1.Style;
            _newButton.StyleCustomMode = this.btnFoodType_1.StyleCustomMode;
            _newButton.TipsFont = this.btnFoodType_1.TipsFont;
            _newButton.ForeColor = btnFoodType_1.ForeColor;
            _newButton.TipsColor = btnFoodType_1.TipsColor;
            _newButton.TipsForeColor = btnFoodType_1.TipsForeColor;
            _newButton.ShowTips = btnFoodType_1.ShowTips;
            _newButton.Click += new System.EventHandler(this.btnFoodType_1_Click);
            mLeft = _newButton.Left + _newButton.Width + 2;

        }

        /// <summary>
        /// With the designer's panel width 861 and button width 100, the integer division gives 8,
        /// multi is 5 and the page size is 11. Row one holds slots 1–5 after the All button. At
        /// slot 6, mLeft returns to the All button's Left of 9 and mTop moves to 6 + 50 + 15 = 71.
        /// Row two then holds slots 6–11. Both rows end at x = 619, left of the arrow buttons at
        /// 696.
        /// </summary>
        private void CreateFoodType()
        {
            var mWidth = (decimal)(this.pnl_center_top_foodtype.Width / this.btnFoodType_1.Width);
            var multi = CommFunc.ConvertToInt32(Math.Floor(mWidth)) - 3;
            var mHeight = this.pnl_center_top_foodtype.Height / this.btnFoodType_1.Height;

            var mLeft = this.btnFoodType_1.Left + this.btnFoodType_1.Width + 2;
            var mTop = this.btnFoodType_1.Top;

            //两行等分
            mTypePageSize = multi * 2 + 1;
            for (var i = 2; i <= mTypePageSize; i++)
            {
                if (i == multi + 1)
                {
                    mLeft = this.btnAllType.Left;
                    mTop = this.btnFoodType_1.Top + this.btnFoodType_1.Height + 15;
                }
                CreateFoodTypeBtn(i, ref mLeft, mTop);
            }
        }
        /// <summary>
        /// Hides every slot, the template included, so slots past the last returned category stay
        /// hidden after binding.
        /// </summary>
        private void CleareFoodTypeBtn()
        {
            for (var i = 1; i <= mTypePageSize; i++)
            {
                var mbtnName = "btnFoodType_" + i.ToString();
                var mbtn = GetControlInstance(this, mbtnName) as UIButton;
                if (mbtn != null) mbtn.Visible = false;
            }
        }

        /// <summary>
        /// Clears the highlight on every slot before one is selected, or when All is chosen.
        /// </summary>
        private void SetFoodTypeUnSelect()
        {
            for (var i = 1; i <= mTypePageSize; i++)
            {
                var mbtnName = "btnFoodType_" + i.ToString();
                var mbtn = GetControlInstance(this, mbtnName) as UIButton;
                if (mbtn != null) mbtn.Selected = false;
            }
        }
        private void SetFoodTypePageState()
        {
            // A category list that fits on one page disables both arrows. Otherwise Next turns off
            // once pageIndex * pageSize reaches the row count, e.g. 25 rows at 11 per page turn it
            // off on page 3.
            if (mTypeRowCount <= mTypePageSize)
            {
                btnFoodTypePre.Enabled = false;
                btnFoodTypeNext.Enabled = false;
            }
            else
            {
                if (mTypePageIndex == 1)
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
        }

        private void SetFoodTypeTips(long mTypeId)
        {
            for (var i = 1; i <= mTypePageSize; i++)
            {
                var mbtnName = "btnFoodType_" + i.ToString();
                var mbtn = GetControlInstance(this, mbtnName) as UIButton;
                if (CommFunc.ConvertToBtInt(mbtn.Tag) == mTypeId)
                {

                }
            }
        }

        /// <summary>
        /// Fills slots in order from one page of categories. For example, 25 categories at 11 per
        /// page leave page 3 with 3 rows, so only slots 1–3 show.
        /// </summary>
        private void BindFoodType()
        {
            CleareFoodTypeBtn();
            var mIndex = 1;
            if (mTypePageIndex < 1) mTypePageIndex = 1;

            var foodCategoryService = new weldetofoodcategoryServices();

            List<weldetofoodcategory> dataList = foodCategoryService.QueryPageAsync(ref mTypeRowCount, mTypePageIndex, mTypePageSize, "", AppConstVars.sysStore);

            foreach (var item in dataList)
            {
                var mbtnName = GetFoodTypeButtonName(mIndex);
                // If no slot has that name, the cast yields null and the next line throws; the
                // catch lets the loop move on to the next category.
                try
                {
                    var mbtn = GetControlInstance(this, mbtnName) as UIButton;
                    // Overwrites the int slot index set at creation with the category id string
                    // that btnFoodType_1_Click converts back to a long.
                    mbtn.Tag = item.id.ToString();
                    mbtn.Text = item.name;
                    mbtn.Visible = true;
                }
                catch
                {
                }

                mIndex++;
            }
            // Runs after the query so the arrow buttons use the row count it just wrote.
            SetFoodTypePageState();
        }
        #endregion

        #region 菜品相关方法

        private string GetFoodItemName(int index)
        {
            return "uiFoodItem_" + index.ToString();
        }
        /// <summary>
        /// Adds an empty, hidden placeholder tile; BindFoodList later finds it by name and fills it
        /// in.
        /// </summary>
        private void CreateFoodListBtn(int index)
        {
            var info = new DishItemInfo();
            info.Name = "";
            info.Money = "";

            var item = new UIDishItem(info)
            {
                Name = GetFoodItemName(index),
                Visible = false
            };
            if (AppConstVars.systemsetup.showFoodImg) item.Image = Resources.addprinter;
            item.Margin = new Padding(3);
            item.Tag = "";
            item.Click += Item_Click;

            fly_foodlist.Add(item);
        }

        /// <summary>
        /// The sample tile is only measured, never added. Tiles per page are columns times rows,
        /// each tile taking its size plus a 3-pixel margin. For example, a 160×100 tile in the
        /// 861×634 panel gives 851/163 = 5 columns and 624/103 = 6 rows, so 30 tiles.
        /// </summary>
        private void CreateFoodList()
        {
            fly_foodlist.Clear();

            var info = new DishItemInfo();
            info.Name = "默认";
            info.Money = "0.00";

            var item = new UIDishItem(info);
            if (AppConstVars.systemsetup.showFoodImg) item.Image = Resources.addprinter;
            item.Margin = new Padding(3);

            // The division is on ints before the decimal cast, so it is already whole and
            // Math.Floor does not change it.
            var _listgroupcount = (decimal)((fly_foodlist.Width - 10) / (item.Width + 3));
            var _listgcmulti = CommFunc.ConvertToInt32(Math.Floor(_listgroupcount));
            var _listgroupheight = (decimal)((fly_foodlist.Height - 10) / (item.Height + 3));
            var _listgheightmulti = CommFunc.ConvertToInt32(Math.Floor(_listgroupheight));
            mFoodPageSize = _listgcmulti * _listgheightmulti;
            for (var i = 1; i <= mFoodPageSize; i++)
            {
                CreateFoodListBtn(i);
            }
        }

        /// <summary>
        /// Uses the same rules as SetFoodTypePageState, applied to the dish counts and the dish
        /// arrows.
        /// </summary>
        private void SetFoodListPageState()
        {
            if (mFoodRowCount <= mFoodPageSize)
            {
                btnFoodListPre.Enabled = false;
                btnFoodListNext.Enabled = false;
            }
            else
            {
                if (mFoodPageIndex == 1)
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
        }

        /// <summary>
        /// Hides tiles from starIndex to the end of the page. If 7 dishes were bound, starIndex is
        /// 8 and tiles 8 and onward are hidden.
        /// </summary>
        private void HiddenFoodList(int starIndex)
        {
            for (var i = starIndex; i <= mFoodPageSize; i++)
            {
                var _control = fly_foodlist.Get(GetFoodItemName(i));
                var item = _control as UIDishItem;
                if (item != null) item.Visible = false;
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name, so callers choose the category for this
        /// query; only the page index and search text come from form state.
        /// </summary>
        private void BindFoodList(long mFoodTypeId)
        {
            if (mFoodPageIndex < 1) mFoodPageIndex = 1;

            var foodService = new weldetofoodServices();
            var foodList = foodService.QueryPageAsync(ref mFoodRowCount, mFoodPageIndex, mFoodPageSize, mFoodTypeId, txtInput.Text, 0, 0, 0, AppConstVars.sysStore);
            var bindFoodIndex = 1;
            // The panel is hidden while tiles change and shown again after the unused tiles are
            // hidden.
            fly_foodlist.Visible = false;
            foreach (var food in foodList)
            {
                var _control = fly_foodlist.Get(GetFoodItemName(bindFoodIndex));
                var item = _control as UIDishItem;
                if (item != null)
                {
                    item.Visible = true;
                    item.TextName = food.name;
                    var info = item.Info;
                    info.Name = food.name;
                    info.Money = food.posPrice.ToString();
                    // Matches on the spec id, so a dish shows a remaining count only if its spec
                    // has a sold-out record.
                    var soldout = foodSoldouts.Find(p => p.foodSpecId == food.foodSpecId);
                    if (soldout!=null)
                    {
                        info.LabelExist = $"剩{CommFunc.FormatDecimal(soldout.soldout)}{food.foodSpecName}";
                    }
                    else
                    {
                        // Cleared so a tile reused from an earlier page does not keep another
                        // dish's count.
                        info.LabelExist = "";
                    }
                    if (AppConstVars.systemsetup.showFoodImg) item.Image = Resources.addprinter;
                    // Item_Click reads this id back to open the editor.
                    item.Tag = food.id.ToString();
                    item.Refresh();
                }
                bindFoodIndex++;
            }
            HiddenFoodList(bindFoodIndex);
            fly_foodlist.Visible = true;
            SetFoodListPageState();

        }

        private void BindFoodList_Old(long mFoodTypeId)
        {
            fly_foodlist.Clear();

            var mtotal = 0;
            var foodService = new weldetofoodServices();
            var foodList = foodService.QueryPageAsync(ref mtotal, 1, 500, mFoodTypeId, txtInput.Text, 0, 0, 0, null);
            foreach (var food in foodList)
            {
                var info = new DishItemInfo();
                info.Name = food.name;
                info.Money = food.posPrice.ToString();
                if (food.isHeft.ObjToBool())
                {
                    info.LabelExist = "剩 10,000 份";
                    info.DiscountString = "3个优惠";
                }
                var item = new UIDishItem(info);
                if (AppConstVars.systemsetup.showFoodImg) item.Image = Resources.addprinter;
                item.Margin = new Padding(3);
                item.Tag = food.id.ToString();
                item.Click += Item_Click;
                fly_foodlist.Add(item);
            }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            var btn = (UIDishItem)sender;
            SetFoodSoldoutEdit(CommFunc.ConvertToBigInt(btn.Tag));

        }

        /// <summary>
        /// Builds the dish's spec from its id and does nothing if none comes back. After OK, the
        /// grid and tiles reload; the tiles rebind with category 0 at the current page index.
        /// Disabled is called on the dialog whichever way it closed.
        /// </summary>
        private void SetFoodSoldoutEdit(long foodId)
        {
            var spec = ProcessUtil.CreateSpecByFoodId(foodId);
            if (spec!=null)
            {
                var frm = new frmFoodSoldoutEdit(spec);
                if (frm.ShowDialog()==DialogResult.OK)
                {
                    LoadDataList();
                    BindFoodList(0);
                }
                frm.Disabled();
            }


        }

        #endregion


        #region Event
        private void btnAllType_Click(object sender, EventArgs e)
        {
            SetFoodTypeUnSelect();
            // Resets to the first page so the page number from a previous filter is not carried
            // over.
            mFoodPageIndex = 1;
            this.mFoodTypeId = 0;
            BindFoodList(0);
        }
        /// <summary>
        /// 桌台
        /// </summary>
        private void btnGotoTables_Click(object sender, EventArgs e)
        {
            Program.frmMainWin.ShowTables();
        }
        /// <summary>
        /// 返回主界面
        /// </summary>
        private void sbtHome_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so the form and its paging state remain for the next time
            // it is shown.
            this.Hide();
        }

        /// <summary>
        /// Shared by every category slot; the Tag holds the id string written in BindFoodType.
        /// </summary>
        private void btnFoodType_1_Click(object sender, EventArgs e)
        {
            var mBtn = (UIButton)sender;
            SetFoodTypeUnSelect();
            mBtn.Selected = true;
            mFoodPageIndex = 1;
            this.mFoodTypeId = CommFunc.ConvertToInt64(mBtn.Tag);
            BindFoodList(this.mFoodTypeId);
        }



        private void btnFoodTypeNext_Click(object sender, EventArgs e)
        {
            // Next is only enabled when another page exists; SetFoodTypePageState runs again
            // inside BindFoodType.
            mTypePageIndex++;
            BindFoodType();
        }

        private void btnFoodTypePre_Click(object sender, EventArgs e)
        {
            // BindFoodType raises an index below 1 back to 1.
            mTypePageIndex--;
            BindFoodType();
        }


        private void btnRemark_Click(object sender, EventArgs e)
        {
            var frm = new FButtons();
            frm.ShowDialog();
            frm.Dispose();
        }




        #endregion




        private void FOrdering_Activated(object sender, EventArgs e)
        {
            // Maximizes the window again each time the form is activated.
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

        }

        private void dgvFoodList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Full-row selection lets a double-click select exactly one row; the foodId is read
            // from the hidden foodId column.
            if (this.dgvFoodList.SelectedRows.Count==1)
            {
                var foodId = CommFunc.ConvertToInt64(dgvFoodList.SelectedRows[0].Cells["foodId"].Value);
                SetFoodSoldoutEdit(foodId);
            }


        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            // The remote clear runs first; if its code is not 0, the method returns and the local
            // records are left as they are.
            if (!ShowAskDialog("确定要清空当前所有沽清吗？")) return;
            var _service = new PosRemoteServices(AppConstVars.sUrl);
            var _rt = _service.FoodSoldOutClean(AppConstVars.sysUser.ccessToken);
            if (_rt.code!=0)
            {
                UIMessageBox.Show($"提交保存失败。{_rt.msg}", "提示:", UIStyle.Green, UIMessageBoxButtons.OK);
                return;
            }
            var _foodsoldutservcie = new weldetofoodsoldoutServices();
            // The p.id > 0 condition matches every stored record with a positive id, removing the
            // local sold-out list after the remote clear succeeds.
            var result= _foodsoldutservcie.Delete(p => p.id > 0);
            if (!result)
            {
                UIMessageBox.Show($"提交保存失败。", "提示:", UIStyle.Green, UIMessageBoxButtons.OK);
            }
            else
            {
                LoadDataList();
                BindFoodList(0);
                UIMessageBox.Show($"清空完成", "提示", UIStyle.Green, UIMessageBoxButtons.OK);
            }

        }

        private void txtInput_ValueChanged(object sender, string value)
        {
            // A new search always starts from its first page, across all categories.
            this.mFoodPageIndex = 1;
            this.mFoodTypeId = 0;
            // The dish query reads the search text from txtInput.Text, not from the value
            // argument.
            this.BindFoodList(0);
        }

        private void btnFoodListPre_Click(object sender, EventArgs e)
        {
            // Paging keeps mFoodTypeId so it stays within the chosen category; BindFoodList raises
            // an index below 1 back to 1.
            this.mFoodPageIndex--;
            this.BindFoodList(this.mFoodTypeId);
        }

        private void btnFoodListNext_Click(object sender, EventArgs e)
        {
            // There is no upper bound here; SetFoodListPageState disables this button on the last
            // page.
            this.mFoodPageIndex++;
            this.BindFoodList(this.mFoodTypeId);
        }
    }
}
