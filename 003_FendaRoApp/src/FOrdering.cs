/*
 * Runs the till's ordering page: a fixed grid of category buttons and dish tiles is created once,
 * sized to fit their panels, and every page query then fills the first controls in order and hides
 * the rest. Category buttons are found by name through a recursive control search, and after
 * binding their Tag holds the category id as a string. BindFoodList joins a page of dishes with
 * sold-out records and specs to set each tile's label and enabled state, then sets pictures from a
 * local folder and queues downloads for missing files. BindOrdering rebuilds the order list from
 * the database, while RefreshOrdering updates the existing rows in place; both keep
 * orderingSelected and the quantity panel in step. A static timer pulls focus back to the input
 * box every 200 ms unless isFocusInput is set.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using Sunny.UI;
using Sunny.UI.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Yitter.IdGenerator;
using System.Speech.Synthesis;
using System.Timers;
using FendaRo.App.Properties;
using System.Security.Policy;
using FendaRo.Model;
using FendaRo.Library;
using FendaRo.Services;
using FendaRo.Repository;
using System.Diagnostics.Eventing.Reader;
using NPOI.HSSF.Record.Aggregates;

namespace FendaRo.App
{
    /// <summary>
    /// 点菜主界面
    /// </summary>
    public partial class FOrdering : UIPage
    {
        /// <summary>
        /// Static, so it is shared by every FOrdering instance. Only the first constructed page
        /// creates it, and its Elapsed handler stays bound to that first page's txtInput.
        /// </summary>
        private static System.Timers.Timer timer_focus;
        private UIPanel pnl_top_cmd;
        private UIPanel pnl_tottom;
        private UIPanel pnl_left;
        private UIPanel pnl_left_cmd;
        private UIPanel pnl_center_top_foodtype;
        private UIPanel pnl_center_top_foodtype1;
        private UIFlowLayoutPanel fly_foodlist;
        private UISymbolButton sbtHome;
        private UILabel lblDeskName;
        private UISymbolButton sbtMessage;
        private UISymbolButton sbtCallNo;
        private UISymbolButton sbtNetStatus;
        private UISymbolButton sbtPrinterStatus;
        private UISymbolButton sbtHelp;
        private UISymbolButton sbtMore;
        private UIAvatar avtUserInfo;
        private UILabel uiLabel2;
        private UIPanel pnl_left_bottom;
        private UISymbolButton uiSymbolButton8;
        private UIPanel pnl_left_top;
        private UIFlowLayoutPanel layOrdering;
        private UISymbolButton btnPrintOrdering;
        private UISymbolButton btnAddQty;
        private UIButton btnSetFeed;
        private UIButton btnSetTask;
        private UIPanel pnl_left_number;
        private UISymbolButton btnCutQty;
        private UIButton btnOrderData;
        private UIButton btnRemoveRow;
        private UIButton btnSetDiscount;
        private UIButton btnPresent;
        private UIButton btnParcel;
        private UIButton btnRowRemark;
        private UILabel lblSumQuantity;
        private UILabel lblAmount;
        private UISymbolLabel btnGetMember;
        private UILine uiLine1;
        private UILabel lblMemberAmount;
        private UILine uiLine2;
        private UISymbolButton btnFoodTypeNext;
        private UISymbolButton btnFoodTypePre;
        private UIButton btnAllType;
        private UIButton btnFoodType_1;
        private UISymbolButton btnGotoTables;
        public System.Windows.Forms.Label lblAllAmount;
        private UIButton btnCancel;
        private UILabel uiLabel1;
        private UISymbolButton btnSetPayment;
        private UISymbolButton btnOrderingCheck;
        private UILabel uiLabel4;
        private UIKeyboardEditBox txtInput;
        private UISymbolButton btnTableOpt;
        private UILabel lblMemberPhone;
        private UIButton btnRefund;
        private UISymbolButton btnFoodListNext;
        private UISymbolButton btnFoodListPre;
        private UISymbolButton btnOpenMoneyBox;
        private UISymbolButton btnSetReduceAmount;
        private UISymbolButton btnMore;
        private UIButton btnChangePrice;
        /// <summary>
        /// Both page indexes are 1-based. BindFoodType and BindFoodList reset any value below 1
        /// back to 1 before querying.
        /// </summary>
        private int mTypePageIndex = 1;//菜品分类当前索引
        /// <summary>
        /// The starting value is replaced by CreateFoodType, which derives the page size from the
        /// width of the category panel.
        /// </summary>
        private int mTypePageSize = 10; //页大小
        /// <summary>
        /// Total category count, filled by ref from the page query. SetFoodTypePageState compares
        /// it with the page size.
        /// </summary>
        private int mTypeRowCount = 0; //记录数
        private int mFoodPageIndex = 1;//菜品当前索引
        /// <summary>
        /// The starting value is replaced by CreateFoodList, which derives it from how many tiles
        /// fit in fly_foodlist.
        /// </summary>
        private int mFoodPageSize = 10; //页大小
        private int mFoodRowCount = 0; //记录数
        /// <summary>
        /// BindFoodList takes a parameter with the same name, which shadows this field inside that
        /// method.
        /// </summary>
        private long mFoodTypeId = 0;//菜品分类ID

        //当前点菜的主单
        public weldetofoodorderingmaster orderingMaster = null; //工作台显示的主单
        //当前的点菜类下的点菜明细
        public List<weldetofoodordering> orderingDetail = null;
        //选中的那一行明细
        public weldetofoodordering orderingSelected = null;
        //选中的菜单条目
        private UIMenuItem uiMenuItemSelected = null;
        //下单选择的会员卡
        public weldetouser member = null;

        /// <summary>
        /// While this is false, every timer tick moves keyboard focus back to txtInput.
        /// </summary>
        bool isFocusInput = false;
        bool foodSoldoutCheck = true;//菜品沽清检测

        List<Thread> list = new List<Thread>();
        DateTime dLastTime = DateTime.Now;
        private System.ComponentModel.IContainer components = null;

        public FOrdering()
        {
            InitializeComponent();
            // Later instances skip this block, so they reuse the running timer and their own
            // Timer_Elapsed is never attached.
            if (timer_focus == null)
            {
                timer_focus = new System.Timers.Timer();
                timer_focus.Interval = 200;
                timer_focus.Elapsed += Timer_Elapsed;
                timer_focus.Enabled = true;
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread. Invoke marshals the Focus
        /// call onto the control's UI thread.
        /// </summary>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (isFocusInput == false)
                {
                    txtInput.Invoke(new Action(delegate ()
                    {
                        txtInput.Focus();
                    }));
                }
            }
            catch
            {

            }
          
        }
        /// <summary>
        /// Depth-first search that returns the first control whose Name matches, or null. The
        /// children of a container are searched before the container's own name is checked. When
        /// obj is this page, the search starts from this.Controls. Every call walks the tree from
        /// the top, so the loops over category slots repeat a full search for each slot.
        /// </summary>
        private object GetControlInstance(object obj, string strControlName)
        {
            IEnumerator enumerator = null;   //1,建立IEnumerator类型的变量
            Control control = null;    //2,建立Control类型的变量
            object result = null;   //要返回的结果
            if (obj.GetType() == this.GetType())
            {
                enumerator = this.Controls.GetEnumerator();   //9,得到窗体的控件枚举器
            }
            else
            {
                enumerator = ((Control)obj).Controls.GetEnumerator();   //10,得到别的容器控件枚举器
            }
            while (enumerator.MoveNext())   //11,同一层枚举器移动
            {
                control = (Control)enumerator.Current;  //12,当前控件
                if (control.HasChildren)      //13,子节点有控件   
                {
                    //14,递归调用
                    result = GetControlInstance(control, strControlName);   //14,递归回来，找到想要的对象result
                    if (result == null)
                    {
                        continue;      //15,没有返回继续寻找
                    }
                    else
                    {
                        return result;    //16,先进返回if
                    }
                }
                if (control.Name == strControlName)
                {
                    return control;      //才判断是否是要的对象,是，返回对象
                }

            }
            return null;

        }

        /// <summary>
        /// The row name links a list row to its ordering line id, which lets RefreshOrdering find
        /// the row again through layOrdering.Get.
        /// </summary>
        private string GetMenuItemName(long orderingId)
        {
            return "uiMenuItem_" + orderingId.ToString();
        }

        /// <summary>
        /// BindFoodType passes the slot number here, not a category id. The result therefore
        /// matches the "btnFoodType_1".."btnFoodType_N" names that CreateFoodTypeBtn gives the
        /// buttons.
        /// </summary>
        private string GetFoodTypeButtonName(long foodTypeId)
        {
            return "btnFoodType_" + foodTypeId.ToString();
        }

        /// <summary>
        /// CreateFoodType must run before BindFoodType, because it sets mTypePageSize and creates
        /// slots 2..N. Dish tiles are only created here; Form1_Shown fills them.
        /// </summary>
        private void FOrdering_Load(object sender, EventArgs e)
        {
            //初始化创建菜品分类按钮
            CreateFoodType();
            BindFoodType();

            CreateFoodList();

            // When orderingMode is 1, the captions of btnGotoTables and btnTableOpt are swapped
            // for other texts.
            if (AppConstVars.systemsetup.orderingMode == 1)
            {
                btnGotoTables.Text = "挂单";
                btnTableOpt.Text = "取单";
            }
        }
        private void Form1_Shown(object sender, EventArgs e)
        {
            // Category 0 is passed straight to the dish page query, so the service decides which
            // dishes it selects.
            BindFoodList(0);
        }

        /// <summary>
        /// Copies the look of the designer button btnFoodType_1 so that runtime slots match it. Tag
        /// starts as the slot index, and BindFoodType later replaces it with the category id
        /// string. All slots share one click handler. mLeft advances by the button width plus a 2
        /// px gap, ready for the next slot.
        /// </summary>
        private void CreateFoodTypeBtn(int index, ref int mLeft, int mTop)
        {
            UIButton btn = new UIButton();
            btn.Name = "btnFoodType_" + index.ToString();
            btn.Parent = pnl_center_top_foodtype1;
            btn.Tag = index;
            btn.Left = mLeft;
            btn.Top = mTop;
            btn.Text = "菜品分类" + index.ToString();
            btn.BackColor = btnFoodType_1.BackColor;
            btn.Cursor = btnFoodType_1.Cursor;
            btn.FillColor = btnFoodType_1.FillColor;
            btn.FillColor2 = btnFoodType_1.FillColor2;
            btn.FillHoverColor = btnFoodType_1.FillHoverColor;
            btn.FillPressColor = btnFoodType_1.FillPressColor;
            btn.FillSelectedColor = btnFoodType_1.FillSelectedColor;
            btn.Font = btnFoodType_1.Font;
            btn.ForeHoverColor = btnFoodType_1.ForeHoverColor;
            btn.ForePressColor = btnFoodType_1.ForePressColor;
            btn.ForeSelectedColor = btnFoodType_1.ForeSelectedColor;
            btn.MinimumSize = btnFoodType_1.MinimumSize;
            btn.Radius = btnFoodType_1.Radius;
            btn.RectColor = btnFoodType_1.RectColor;
            btn.RectHoverColor = btnFoodType_1.RectHoverColor;
            btn.RectPressColor = btnFoodType_1.RectPressColor;
            btn.RectSelectedColor = btnFoodType_1.RectSelectedColor;
            btn.Size = btnFoodType_1.Size;
            btn.Style = btnFoodType_1.Style;
            btn.StyleCustomMode = btnFoodType_1.StyleCustomMode;
            btn.TipsFont = btnFoodType_1.TipsFont;
            btn.ForeColor = btnFoodType_1.ForeColor;
            btn.TipsColor = btnFoodType_1.TipsColor;
            btn.TipsForeColor = btnFoodType_1.TipsForeColor;
            btn.ShowTips = btnFoodType_1.ShowTips;
            btn.Click += new System.EventHandler(this.btnFoodType_1_Click);

            mLeft = btn.Left + btn.Width + 2;
        }

        private void CreateFoodType()
        {
            // Both operands are int, so the division truncates before the cast. Example: a panel
            // 1000 wide with buttons 90 wide gives 11; minus 3 gives 8 per row.
            decimal mCount1 = (decimal)(pnl_center_top_foodtype.Width / btnFoodType_1.Width);
            int mCount2 = CommFunc.ConvertToInt32(Math.Floor(mCount1)) - 3;//-3用于给添加菜品分类的按钮空开位置
            int mLeft = btnFoodType_1.Left + btnFoodType_1.Width + 2, mTop = btnFoodType_1.Top;
            // Two rows, plus one extra slot. With 8 per row this gives 17 slots. If mCount2 is 0
            // or below, the size is 1 or less and the loop creates nothing.
            mTypePageSize = mCount2 * 2 + 1;
            // Starts at 2 because slot 1 is the designer button. With 8 per row, slots 1..8 fill
            // the first row.
            for (int i = 2; i <= mTypePageSize; i++)
            {
                // Slot 9 wraps to a second row that starts at btnAllType.Left, 15 px below the
                // first row. Slots 9..17 give that row one more button than the first.
                if (i == mCount2 + 1)
                {
                    mLeft = btnAllType.Left;
                    mTop = btnFoodType_1.Top + btnFoodType_1.Height + 15;
                }
                CreateFoodTypeBtn(i, ref mLeft, mTop);
            }
        }
        /// <summary>
        /// Hides every slot, so that any slot the current page does not fill stays hidden.
        /// </summary>
        private void CleareFoodTypeBtn()
        {
            for (int i = 1; i <= mTypePageSize; i++)
            {
                string name = "btnFoodType_" + i.ToString();
                UIButton uc = (UIButton)GetControlInstance(this, name);
                if (uc != null) uc.Visible = false;
            }
        }
        /// <summary>
        /// Example with 25 categories and 17 per page: page 1 enables only Next; on page 2, 34 &gt;
        /// 25, so only Pre is enabled.
        /// </summary>
        private void SetFoodTypePageState()
        {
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
            for (int i = 1; i <= mTypePageSize; i++)
            {
                string name = "btnFoodType_" + i.ToString();
                UIButton uc = (UIButton)GetControlInstance(this, name);
                if (CommFunc.ConvertToBtInt(uc.Tag) == mTypeId)
                {

                }
            }
        }

        /// <summary>
        /// Fills slots 1, 2, 3… in query order and shows them. If a slot fails, the exception is
        /// swallowed and the loop moves on to the next slot.
        /// </summary>
        private void BindFoodType()
        {
            CleareFoodTypeBtn();
            int i = 1;
            if (mTypePageIndex < 1) mTypePageIndex = 1;
            // Runs synchronously despite its name. It returns one page of categories and writes
            // the total count into mTypeRowCount.
            List<weldetofoodcategory> foodCategoryList = new weldetofoodcategoryServices().QueryPageAsync(ref mTypeRowCount, mTypePageIndex, mTypePageSize, "", AppConstVars.sysStore);
            foreach (weldetofoodcategory foodCategoryInfo in foodCategoryList)
            {
                string buttonName = GetFoodTypeButtonName(i);
                try
                {
                    UIButton button = (UIButton)GetControlInstance(this, buttonName);

                    button.Tag = foodCategoryInfo.id.ToString();
                    button.Text = foodCategoryInfo.name;
                    button.Visible = true;
                    if (i == 3 || i == 7)
                    {
                    }
                }
                catch
                {
                }
                i++;
            }
            SetFoodTypePageState();
        }

        private string GetFoodItemName(int index)
        {
            return "uiFoodItem_" + index.ToString();
        }
        /// <summary>
        /// Creates a blank, hidden tile whose Tag stays empty until BindFoodList assigns a dish id.
        /// When pictures are on, the tile starts with a placeholder image.
        /// </summary>
        private void CreateFoodListBtn(int index)
        {
            DishItemInfo itemInfo = new DishItemInfo();
            itemInfo.Name = "";
            itemInfo.Money = "";
            UIDishItem item = new UIDishItem(itemInfo);
            item.Name = GetFoodItemName(index);
            item.Visible = false;
            if (AppConstVars.systemsetup.showFoodImg) item.Image = Resources.addprinter;
            item.Margin = new System.Windows.Forms.Padding(3);
            item.Tag = "";
            item.Click += Item_Click; ;
            fly_foodlist.Add(item);
        }

        /// <summary>
        /// The probe item is never added to the panel. It exists only so its size can be measured
        /// for the grid calculation.
        /// </summary>
        private void CreateFoodList()
        {
            fly_foodlist.Clear();
            DishItemInfo itemInfo = new DishItemInfo();
            itemInfo.Name = "默认";
            itemInfo.Money = "0.00";
            UIDishItem item = new UIDishItem(itemInfo);
            if (AppConstVars.systemsetup.showFoodImg) item.Image = Resources.addprinter;
            item.Margin = new System.Windows.Forms.Padding(3);

            // Integer division again. Example: a panel 810×520 with tiles 150×120 gives 800/153 =
            // 5 columns and 510/123 = 4 rows, so 20 tiles.
            decimal mCount1 = (decimal)((fly_foodlist.Width - 10) / (item.Width + 3));
            decimal mCount2 = (decimal)((fly_foodlist.Height - 10) / (item.Height + 3));

            mFoodPageSize = CommFunc.ConvertToInt32(Math.Floor(mCount1)) * CommFunc.ConvertToInt32(Math.Floor(mCount2));

            for (int i = 1; i <= mFoodPageSize; i++)
            {
                CreateFoodListBtn(i);
            }
        }

        /// <summary>
        /// Called with one past the last filled tile. Example: a page of 7 dishes hides tiles
        /// 8..20.
        /// </summary>
        private void HiddenFoodList(int starIndex)
        {
            for (int i = starIndex; i <= mFoodPageSize; i++)
            {
                Control uControl = fly_foodlist.Get(GetFoodItemName(i));
                UIDishItem uc = (UIDishItem)uControl;
                if (uc != null) uc.Visible = false;
            }
        }
        /// <summary>
        /// txtInput.Text acts as a name filter for the query. Tiles are reused by slot, so each
        /// bind overwrites the tile text, label, enabled state and image.
        /// </summary>
        private void BindFoodList(long mFoodTypeId, int keyValue = 0)
        {
            if (mFoodPageIndex < 1) mFoodPageIndex = 1;

            List<weldetofoodsoldout> foodSoldOutList = new weldetofoodsoldoutServices().QueryFoodSoldouts();
            List<weldetofood> foodList = new weldetofoodServices().QueryPageAsync(ref mFoodRowCount, mFoodPageIndex, mFoodPageSize, mFoodTypeId, txtInput.Text, 0, 0, 0, AppConstVars.sysStore);
            int i = 1;
            OrderingUtil orderingUtil = new OrderingUtil();

            // Hiding the panel and suspending layout keeps it from repainting for every tile
            // change. isDownLoadFile is cleared so that only this bind's missing pictures can set
            // it again.
            fly_foodlist.Visible = false;
            AppConstVars.isDownLoadFile = false;
            fly_foodlist.SuspendLayout();

            //得到规格信息
            List<weldetofoodspec> foodSpecList = new List<weldetofoodspec>();
            // The spec query is skipped for an empty page, which avoids sending an empty id list.
            if (foodList.Count > 0)
                foodSpecList = new weldetofoodspecServices().AsQueryable().Where(p => p.isDelete == false && foodList.Select(f => f.id).Contains(p.foodId)).ToList();

            foreach (weldetofood food in foodList)
            {
                Control uControl = fly_foodlist.Get(GetFoodItemName(i));
                UIDishItem uc = (UIDishItem)uControl;
                if (uc != null)
                {
                    uc.Tag = food.id.ToString();
                    uc.Visible = true;
                    uc.TextName = food.name;
                    DishItemInfo itemInfo = uc.Info;
                    itemInfo.Name = food.name;
                    itemInfo.Money = food.posPrice.ToString();
                    uc.SetEnabled();
                    // The sold-out label comes from all sold-out records together with this dish's
                    // own specs.
                    itemInfo.LabelExist = orderingUtil.GetFoodSoldout(foodSoldOutList, food, foodSpecList.Where(p => p.foodId == food.id).ToList());

                    // These checks run after the label is set, so a sold-out or sellStatus "2"
                    // dish is always disabled. For "2", the label text is replaced as well.
                    if (food.IsSoldout || food.sellStatus == "2")
                    {
                        uc.SetDisabled();
                        if (food.sellStatus == "2") itemInfo.LabelExist = "已停售";
                    }
                    SetDishItemImage(uc, food);
                    uc.Refresh();
                }
                i++;
            }

            // i is now one past the last filled slot, so every remaining tile is hidden.
            HiddenFoodList(i);

            fly_foodlist.ResumeLayout();
            fly_foodlist.Visible = true;
            fly_foodlist.Refresh();

            SetFoodListPageState();

            //如果图片没有下载则开启下载
            downLoadStart();

            //菜品自动恢复沽清
            new weldetofoodsoldoutServices().RecoverySoldout(2, foodSoldOutList);
        }
        //设置菜品图片
        private void SetDishItemImage(UIDishItem item, weldetofood food)
        {
            // Example: for an image path ending "img/dish.jpg", the full picture is
            // foodimg\dish.jpg under the start folder, the thumbnail is foodimg\dish_tb.jpg, and
            // the thumbnail URL becomes "img/dish_tb.jpg". Replace changes every occurrence of the
            // name in the string.
            try
            {
                if (!AppConstVars.systemsetup.showFoodImg) return;
                if (string.IsNullOrEmpty(food.image))
                {
                    item.Image = Resources.NoImage;
                    return;
                }
                string mDirPath = System.Windows.Forms.Application.StartupPath + "\\foodimg\\";
                string mImagePath = mDirPath + System.IO.Path.GetFileName(food.image);
                string mExtName = Path.GetExtension(food.image);
                string oldFileName = Path.GetFileNameWithoutExtension(food.image);
                string newFileName = oldFileName + "_tb";
                string newImagePath = mDirPath + newFileName + mExtName;
                string newDownImgUrl = food.image.Replace(oldFileName, newFileName);

                //如果图片不存在
                if (!File.Exists(mImagePath))
                {
                    //菜品图片
                    AppConstVars.isDownLoadFile = true;
                    // The full picture is queued on the shared downloader whenever it is missing,
                    // even when a thumbnail exists. The actual start happens later in
                    // downLoadStart.
                    AppConstVars.downLoadFile.AddDown(food.image, mDirPath, 0, mImagePath);
                }

                //优先查找缩略图如果缩略图不存在则返回菜品图片
                if (File.Exists(newImagePath))
                {
                    SetItemImageFromFile(item, newImagePath);
                }
                else
                {
                    if (File.Exists(mImagePath))
                    {
                        SetItemImageFromFile(item, mImagePath);
                    }
                    else
                    {
                        // The call is not awaited, so binding continues while the file downloads.
                        // The thumbnail appears only on a later bind, once the file exists.
                        AddDown(newDownImgUrl, newImagePath);
                    }
                }
            }
            catch
            {
            }
        }

        private void SetItemImageFromFile(UIDishItem item, string path)
        {
            Image old = item.Image;
            using (Image img = Image.FromFile(path))
            {
                item.Image = new Bitmap(img);
            }
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// Runs the blocking download on a thread-pool thread. Any failure ends up in the returned
        /// task.
        /// </summary>
        public async Task AddDown(string downUrl, string fileName = "")
        {
            await Task.Run(() => DownloadImage(downUrl, fileName));
        }
        public void DownloadImage(string url, string imgPath)
        {
            using (HttpClient client = new HttpClient())
            {
                // Blocks on .Result inside the pool thread. A non-success status makes
                // EnsureSuccessStatusCode throw, so nothing is written. A successful download
                // overwrites any existing file.
                HttpResponseMessage response = client.GetAsync(url).Result;
                response.EnsureSuccessStatusCode();

                byte[] imageBytes = response.Content.ReadAsByteArrayAsync().Result;
                File.WriteAllBytes(imgPath, imageBytes);
            }
        }

        private void downLoadStart()
        {
            // Runs only when at least one picture was queued during this bind.
            if (AppConstVars.isDownLoadFile) AppConstVars.downLoadFile.StartDown(3);
        }

        /// <summary>
        /// Example with 45 dishes and 20 per page: page 1 enables only Next; page 2 (40 is not &gt;
        /// 45) enables both; page 3 (60 &gt; 45) enables only Pre.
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
        /// Clears the selected highlight on every category slot. Each slot is found through a full
        /// recursive search.
        /// </summary>
        private void SetFoodTypeUnSelect()
        {
            for (int i = 1; i <= mTypePageSize; i++)
            {
                string name = "btnFoodType_" + i.ToString();
                UIButton uc = (UIButton)GetControlInstance(this, name);
                if (uc != null) uc.Selected = false;
            }
        }

        //绑定点餐菜单条目信息
        private MenuItemInfo BindOrderingItemInfo(weldetofoodordering item)
        {
            MenuItemInfo info = new MenuItemInfo();
            // "0.###" drops trailing zeros: 1.5 shows as "1.5" and 2 shows as "2".
            info.Count = item.quantity.ToString("0.###");
            // Lines with foodPackId > 0 get a ">" prefix and their own colour. A zero amount shows
            // as blank rather than "0".
            if (item.foodPackId > 0)
            {
                info.Name = ">" + item.name;
                info.ForeColor = Color.FromArgb(69, 120, 103);
                if (item.allAmount == 0)
                    info.Money = "";
                else
                    info.Money = item.allAmount.ToString("0.##");
            }
            else
            {
                info.Name = item.name;
                info.Money = item.allAmount.ToString("0.##");
                // A line with itemStatus 0 is coloured only when the order belongs to a desk
                // (deskId > 0).
                if (item.itemStatus == 0 && orderingMaster != null && orderingMaster.deskId > 0)
                    info.ForeColor = Color.FromArgb(198, 74, 0);
            }
            // dataType -1 marks the row as returning and 0 marks it as a gift. The flags are only
            // ever set to true here.
            if (item.dataType == -1) info.IsReturning = true;
            if (item.dataType == 0) info.IsPresent = true;
            // Tags are rebuilt in a fixed order: preparation, add-ons, takeaway, call type,
            // remark. The call type tag is the enum description for the stored value.
            info.Tags.Clear();
            if (!string.IsNullOrEmpty(item.taskTitle)) info.Tags.Add("做法：" + item.taskTitle);
            if (!string.IsNullOrEmpty(item.feedTitle)) info.Tags.Add("加料：" + item.feedTitle);
            if (!string.IsNullOrEmpty(item.parcel)) info.Tags.Add("<打包>");
            if (item.callType > 0) info.Tags.Add(FendaRo.Library.EnumHelper.GetDescByValue< FendaRo.Library.GlobalEnumVars.CallType>(item.callType));

            if (!string.IsNullOrEmpty(item.remark)) info.Tags.Add("备注：" + item.remark);
            return info;
        }
        /// <summary>
        /// Rebuilds every row from the database. Selection is kept by line id across rebuilds; when
        /// no line was selected before, the first line bound becomes the selected one.
        /// </summary>
        private void BindOrdering(long orderId)
        {
            try
            {
                layOrdering.Visible = false;
                orderingDetail = new weldetofoodorderingServices().QueryByOrderId(orderId);
                // The dishes are fetched only to copy each line's food image onto the line.
                List<weldetofood> foodList = new weldetofoodServices().QueryByIdsAsync(orderingDetail.Select(p => p.foodId).ToList());
                if (orderingDetail == null || orderingDetail.Count == 0) orderingSelected = null;
                layOrdering.Clear();
                uiMenuItemSelected = null;

                //添加其他项目
                List<weldetofoodordering> outList = new List<weldetofoodordering>();

                foreach (weldetofoodordering item in orderingDetail)
                {
                    item.foodImage = foodList.Find(p => p.id.Equals(item.foodId)).image;

                    // Lines with dataType 0 or 2 are held back and placed below a separator after
                    // all the other lines.
                    if (item.dataType == 0 || item.dataType == 2)
                    {
                        outList.Add(item);
                    }
                    else
                    {
                        layOrdering.SuspendLayout();
                        MenuItemInfo info = BindOrderingItemInfo(item);
                        UIMenuItem uItem = new UIMenuItem(info);
                        uItem.Name = GetMenuItemName(item.id);
                        uItem.Margin = new System.Windows.Forms.Padding(0);
                        uItem.Tag = item.id;
                        uItem.Click += MenuItem_Click;
                        layOrdering.Add(uItem);
                        // Each new row is scrolled into view as it is added, which keeps the list
                        // showing its end.
                        layOrdering.Panel.ScrollControlIntoView(uItem);
                        layOrdering.ResumeLayout();
                        if (orderingSelected == null) orderingSelected = item;
                        if (orderingSelected.id == item.id)
                        {
                            uiMenuItemSelected = uItem;
                            pnl_left_number.Text = orderingSelected.quantity.ToString("0.###");
                            GetItemStatus(item);
                        }
                    }
                }

                // The separator is added only when at least one held-back line exists.
                if (outList != null && outList.Count > 0)
                {
                    UIMenuItemSeparator uItemSeparator = new UIMenuItemSeparator();
                    layOrdering.Add(uItemSeparator);
                    foreach (weldetofoodordering item in outList)
                    {
                        MenuItemInfo info = BindOrderingItemInfo(item);
                        UIMenuItem uItem = new UIMenuItem(info);
                        uItem.Name = GetMenuItemName(item.id);
                        uItem.Margin = new System.Windows.Forms.Padding(0);
                        uItem.Tag = item.id;
                        uItem.Click += MenuItem_Click;
                        layOrdering.Add(uItem);

                        if (orderingSelected == null) orderingSelected = item;
                        if (orderingSelected.id == item.id)
                        {
                            uiMenuItemSelected = uItem;
                            pnl_left_number.Text = orderingSelected.quantity.ToString("0.###");
                            GetItemStatus(item);
                        }
                    }
                }

                // The row is highlighted only after every row has been added, so exactly one row
                // ends up selected.
                if (uiMenuItemSelected != null) uiMenuItemSelected.Selected = true;
                RefreshOrderingMaster(orderId);
                // The customer display, when open, is told to refresh from the updated order.
                if(Program.frmCustShow!=null) Program.frmCustShow.SetCustShowInfo(true);
            }
            catch (Exception ex)
            {
                UIMessageBox.Show(ex.Message, "系统出错-BindOrdering:", UIStyle.Green);
            }
            finally
            {
                // Runs even after an error, so the list is never left hidden.
                layOrdering.Visible = true;
            }
            // Scrolls to the bottom so the newest line is visible.
            int mHeight = layOrdering.VerticalScroll.Maximum;
            layOrdering.AutoScrollPosition = new Point(0, mHeight);
        }

        /// <summary>
        /// Updates existing rows in place, without rebuilding the list. Every line must already
        /// have a row created by BindOrdering. Unlike BindOrderingItemInfo, the money comes from
        /// realAmount, and neither the call-type tag nor the pack styling is applied.
        /// </summary>
        private void RefreshOrdering(long orderId)
        {
            try
            {
                orderingDetail = new weldetofoodorderingServices().QueryByOrderId(orderId);
                uiMenuItemSelected = null;
                foreach (weldetofoodordering item in orderingDetail)
                {
                    Control uControl = layOrdering.Get(GetMenuItemName(item.id));
                    UIMenuItem uItem = (UIMenuItem)uControl;
                    MenuItemInfo info = uItem.Info;
                    info.Name = item.name;
                    info.Count = item.quantity.ToString("0.###");
                    info.Money = item.realAmount.ToString("0.##");
                    if (item.dataType == -1) info.IsReturning = true;
                    if (item.dataType == 0) info.IsPresent = true;
                    info.Tags.Clear();
                    if (!string.IsNullOrEmpty(item.taskTitle)) info.Tags.Add("做法：" + item.taskTitle);
                    if (!string.IsNullOrEmpty(item.feedTitle)) info.Tags.Add("加料：" + item.feedTitle);
                    if (!string.IsNullOrEmpty(item.parcel)) info.Tags.Add("<打包>");
                    if (!string.IsNullOrEmpty(item.remark)) info.Tags.Add("备注：" + item.remark);
                    if (orderingSelected == null) orderingSelected = item;
                    if (orderingSelected.id == item.id)
                    {
                        uiMenuItemSelected = uItem;
                        pnl_left_number.Text = orderingSelected.quantity.ToString("0.###");
                        GetItemStatus(item);
                    }
                }
                // Relies on the loop having matched the selected line to a row.
                uiMenuItemSelected.Selected = true;
            }
            catch (Exception ex)
            {
                UIMessageBox.Show(ex.Message, "系统出错-BindOrdering:", UIStyle.Green);
            }
        }
    }
}
