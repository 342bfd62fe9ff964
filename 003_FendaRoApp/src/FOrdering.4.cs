/*
 * Lays out the ordering page's panels and buttons, and wires their events to handlers.
 */
using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class FOrdering : UIPage
    {
        /// <summary>
        /// The fill-docked dish grid is added first so that it docks last and takes the space the
        /// other panels leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_top_cmd = new UIPanel();
            this.btnMore = new UISymbolButton();
            this.btnOpenMoneyBox = new UISymbolButton();
            this.btnTableOpt = new UISymbolButton();
            this.txtInput = new UIKeyboardEditBox();
            this.btnGotoTables = new UISymbolButton();
            this.avtUserInfo = new UIAvatar();
            this.sbtNetStatus = new UISymbolButton();
            this.sbtPrinterStatus = new UISymbolButton();
            this.sbtHelp = new UISymbolButton();
            this.sbtMore = new UISymbolButton();
            this.sbtCallNo = new UISymbolButton();
            this.sbtMessage = new UISymbolButton();
            this.lblDeskName = new UILabel();
            this.sbtHome = new UISymbolButton();
            this.pnl_tottom = new UIPanel();
            this.pnl_left = new UIPanel();
            this.layOrdering = new UIFlowLayoutPanel();
            this.pnl_left_top = new UIPanel();
            this.lblMemberPhone = new UILabel();
            this.lblMemberAmount = new UILabel();
            this.uiLine2 = new UILine();
            this.uiLine1 = new UILine();
            this.btnGetMember = new UISymbolLabel();
            this.uiSymbolButton8 = new UISymbolButton();
            this.uiLabel2 = new UILabel();
            this.pnl_left_bottom = new UIPanel();
            this.lblAllAmount = new System.Windows.Forms.Label();
            this.btnSetReduceAmount = new UISymbolButton();
            this.uiLabel4 = new UILabel();
            this.btnOrderingCheck = new UISymbolButton();
            this.btnSetPayment = new UISymbolButton();
            this.lblAmount = new UILabel();
            this.uiLabel1 = new UILabel();
            this.btnPrintOrdering = new UISymbolButton();
            this.lblSumQuantity = new UILabel();
            this.pnl_left_cmd = new UIPanel();
            this.btnChangePrice = new UIButton();
            this.btnRefund = new UIButton();
            this.btnCancel = new UIButton();
            this.btnOrderData = new UIButton();
            this.btnRemoveRow = new UIButton();
            this.btnSetDiscount = new UIButton();
            this.btnPresent = new UIButton();
            this.btnParcel = new UIButton();
            this.btnRowRemark = new UIButton();
            this.pnl_left_number = new UIPanel();
            this.btnCutQty = new UISymbolButton();
            this.btnAddQty = new UISymbolButton();
            this.btnSetFeed = new UIButton();
            this.btnSetTask = new UIButton();
            this.pnl_center_top_foodtype = new UIPanel();
            this.pnl_center_top_foodtype1 = new UIPanel();
            this.btnFoodListNext = new UISymbolButton();
            this.btnFoodListPre = new UISymbolButton();
            this.btnFoodType_1 = new UIButton();
            this.btnAllType = new UIButton();
            this.btnFoodTypeNext = new UISymbolButton();
            this.btnFoodTypePre = new UISymbolButton();
            this.fly_foodlist = new UIFlowLayoutPanel();
            this.pnl_top_cmd.SuspendLayout();
            this.pnl_left.SuspendLayout();
            this.pnl_left_top.SuspendLayout();
            this.pnl_left_bottom.SuspendLayout();
            this.pnl_left_cmd.SuspendLayout();
            this.pnl_center_top_foodtype.SuspendLayout();
            this.pnl_center_top_foodtype1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_top_cmd
            // 
            this.pnl_top_cmd.Controls.Add(this.btnMore);
            this.pnl_top_cmd.Controls.Add(this.btnOpenMoneyBox);
            this.pnl_top_cmd.Controls.Add(this.btnTableOpt);
            this.pnl_top_cmd.Controls.Add(this.txtInput);
            this.pnl_top_cmd.Controls.Add(this.btnGotoTables);
            this.pnl_top_cmd.Controls.Add(this.avtUserInfo);
            this.pnl_top_cmd.Controls.Add(this.sbtNetStatus);
            this.pnl_top_cmd.Controls.Add(this.sbtPrinterStatus);
            this.pnl_top_cmd.Controls.Add(this.sbtHelp);
            this.pnl_top_cmd.Controls.Add(this.sbtMore);
            this.pnl_top_cmd.Controls.Add(this.sbtCallNo);
            this.pnl_top_cmd.Controls.Add(this.sbtMessage);
            this.pnl_top_cmd.Controls.Add(this.lblDeskName);
            this.pnl_top_cmd.Controls.Add(this.sbtHome);
            this.pnl_top_cmd.Dock = DockStyle.Top;
            this.pnl_top_cmd.FillColor = Color.FromArgb(8, 12, 16);
            this.pnl_top_cmd.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnl_top_cmd.Location = new Point(0, 0);
            this.pnl_top_cmd.Margin = new Padding(4, 5, 4, 5);
            this.pnl_top_cmd.MinimumSize = new Size(1, 1);
            this.pnl_top_cmd.Name = "pnl_top_cmd";
            this.pnl_top_cmd.RadiusSides = UICornerRadiusSides.None;
            this.pnl_top_cmd.RectColor = Color.FromArgb(8, 12, 16);
            this.pnl_top_cmd.RectSides = ToolStripStatusLabelBorderSides.None;
            this.pnl_top_cmd.Size = new Size(1366, 52);
            this.pnl_top_cmd.Style = UIStyle.Custom;
            this.pnl_top_cmd.StyleCustomMode = true;
            this.pnl_top_cmd.TabIndex = 0;
            this.pnl_top_cmd.Text = null;
            this.pnl_top_cmd.TextAlignment = ContentAlignment.MiddleCenter;
            this.pnl_top_cmd.Click += new EventHandler(this.pnl_top_cmd_Click);
            // 
            // btnMore
            // 
            this.btnMore.Cursor = Cursors.Hand;
            this.btnMore.FillColor = Color.FromArgb(73, 75, 85);
            this.btnMore.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnMore.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnMore.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnMore.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnMore.Font = new Font("宋体", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnMore.ImageAlign = ContentAlignment.MiddleRight;
            this.btnMore.Location = new Point(403, 6);
            this.btnMore.MinimumSize = new Size(1, 1);
            this.btnMore.Name = "btnMore";
            this.btnMore.Padding = new Padding(0, 0, 5, 0);
            this.btnMore.Radius = 9;
            this.btnMore.RectColor = Color.FromArgb(73, 75, 85);
            this.btnMore.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnMore.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnMore.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnMore.Size = new Size(109, 40);
            this.btnMore.Style = UIStyle.Custom;
            this.btnMore.StyleCustomMode = true;
            this.btnMore.Symbol = 67;
            this.btnMore.TabIndex = 52;
            this.btnMore.Text = "更多操作";
            this.btnMore.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnMore.Click += new EventHandler(this.btnMore_Click);
            // 
            // btnOpenMoneyBox
            // 
            this.btnOpenMoneyBox.Cursor = Cursors.Hand;
            this.btnOpenMoneyBox.FillColor = Color.FromArgb(73, 75, 85);
            this.btnOpenMoneyBox.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnOpenMoneyBox.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnOpenMoneyBox.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnOpenMoneyBox.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnOpenMoneyBox.Font = new Font("宋体", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenMoneyBox.Location = new Point(891, 6);
            this.btnOpenMoneyBox.MinimumSize = new Size(1, 1);
            this.btnOpenMoneyBox.Name = "btnOpenMoneyBox";
            this.btnOpenMoneyBox.Radius = 9;
            this.btnOpenMoneyBox.RectColor = Color.FromArgb(73, 75, 85);
            this.btnOpenMoneyBox.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnOpenMoneyBox.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnOpenMoneyBox.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnOpenMoneyBox.Size = new Size(119, 40);
            this.btnOpenMoneyBox.Style = UIStyle.Custom;
            this.btnOpenMoneyBox.StyleCustomMode = true;
            this.btnOpenMoneyBox.Symbol = 61596;
            this.btnOpenMoneyBox.TabIndex = 51;
            this.btnOpenMoneyBox.Text = "开钱箱";
            this.btnOpenMoneyBox.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenMoneyBox.Click += new EventHandler(this.btnOpenMoneyBox_Click);
            // 
            // btnTableOpt
            // 
            this.btnTableOpt.Cursor = Cursors.Hand;
            this.btnTableOpt.FillColor = Color.FromArgb(73, 75, 85);
            this.btnTableOpt.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnTableOpt.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnTableOpt.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnTableOpt.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnTableOpt.Font = new Font("宋体", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnTableOpt.ImageAlign = ContentAlignment.MiddleRight;
            this.btnTableOpt.Location = new Point(779, 6);
            this.btnTableOpt.MinimumSize = new Size(1, 1);
            this.btnTableOpt.Name = "btnTableOpt";
            this.btnTableOpt.Padding = new Padding(0, 0, 5, 0);
            this.btnTableOpt.Radius = 9;
            this.btnTableOpt.RectColor = Color.FromArgb(73, 75, 85);
            this.btnTableOpt.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnTableOpt.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnTableOpt.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnTableOpt.Size = new Size(109, 40);
            this.btnTableOpt.Style = UIStyle.Custom;
            this.btnTableOpt.StyleCustomMode = true;
            this.btnTableOpt.Symbol = 67;
            this.btnTableOpt.TabIndex = 46;
            this.btnTableOpt.Text = "桌台操作";
            this.btnTableOpt.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnTableOpt.Click += new EventHandler(this.btnTableOpt_Click);
            // 
            // txtInput
            // 
            this.txtInput.FillColor = Color.FromArgb(84, 85, 102);
            this.txtInput.FillColor2 = Color.FromArgb(253, 249, 241);
            this.txtInput.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtInput.ForeColor = Color.White;
            this.txtInput.ImeMode = ImeMode.Disable;
            this.txtInput.Location = new Point(516, 5);
            this.txtInput.Margin = new Padding(4, 5, 4, 5);
            this.txtInput.MinimumSize = new Size(63, 0);
            this.txtInput.Name = "txtInput";
            this.txtInput.Padding = new Padding(5, 0, 60, 2);
            this.txtInput.Radius = 9;
            this.txtInput.RectColor = Color.White;
            this.txtInput.RectSides = ToolStripStatusLabelBorderSides.None;
            this.txtInput.ShowText = false;
            this.txtInput.Size = new Size(260, 42);
            this.txtInput.Style = UIStyle.Custom;
            this.txtInput.StyleCustomMode = true;
            this.txtInput.SymbolDropDown = 261724;
            this.txtInput.SymbolNormal = 261724;
            this.txtInput.SymbolSize = 40;
            this.txtInput.TabIndex = 45;
            this.txtInput.TextAlignment = ContentAlignment.MiddleLeft;
            this.txtInput.Watermark = "桌台名称/首字母/助记码";
            this.txtInput.OkButtonClick += new UIKeyboardEditBox.OnOkButtonClick(this.txtInput_OkButtonClick);
            this.txtInput.KeyPress += new KeyPressEventHandler(this.txtInput_KeyPress);
            this.txtInput.TextChanged += new EventHandler(this.txtInput_TextChanged);
            this.txtInput.Enter += new EventHandler(this.txtInput_Enter);
            this.txtInput.Leave += new EventHandler(this.txtInput_Leave);
            // 
            // btnGotoTables
            // 
            this.btnGotoTables.Cursor = Cursors.Hand;
            this.btnGotoTables.FillColor = Color.FromArgb(73, 75, 85);
            this.btnGotoTables.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnGotoTables.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnGotoTables.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnGotoTables.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnGotoTables.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnGotoTables.Location = new Point(106, 7);
            this.btnGotoTables.MinimumSize = new Size(1, 1);
            this.btnGotoTables.Name = "btnGotoTables";
            this.btnGotoTables.Radius = 40;
            this.btnGotoTables.RectColor = Color.FromArgb(73, 75, 85);
            this.btnGotoTables.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnGotoTables.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnGotoTables.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnGotoTables.Size = new Size(112, 40);
            this.btnGotoTables.Style = UIStyle.Custom;
            this.btnGotoTables.StyleCustomMode = true;
            this.btnGotoTables.Symbol = 61573;
            this.btnGotoTables.TabIndex = 10;
            this.btnGotoTables.Text = "桌台";
            this.btnGotoTables.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnGotoTables.Click += new EventHandler(this.btnGotoTables_Click);
            // 
            // avtUserInfo
            // 
            this.avtUserInfo.AvatarSize = 42;
            this.avtUserInfo.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.avtUserInfo.Icon = UIAvatar.UIIcon.Image;
            this.avtUserInfo.Image = Properties.Resources.tx;
            this.avtUserInfo.Location = new Point(1337, 3);
            this.avtUserInfo.MinimumSize = new Size(1, 1);
            this.avtUserInfo.Name = "avtUserInfo";
            this.avtUserInfo.Size = new Size(42, 42);
            this.avtUserInfo.Style = UIStyle.Custom;
            this.avtUserInfo.SymbolSize = 28;
            this.avtUserInfo.TabIndex = 9;
            this.avtUserInfo.Text = "uiAvatar1";
            this.avtUserInfo.Visible = false;
            // 
            // sbtNetStatus
            // 
            this.sbtNetStatus.Cursor = Cursors.Hand;
            this.sbtNetStatus.FillColor = Color.FromArgb(73, 75, 85);
            this.sbtNetStatus.FillColor2 = Color.FromArgb(230, 80, 80);
            this.sbtNetStatus.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtNetStatus.FillPressColor = Color.FromArgb(184, 64, 64);
            this.sbtNetStatus.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtNetStatus.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sbtNetStatus.IsCircle = true;
            this.sbtNetStatus.Location = new Point(1254, 6);
            this.sbtNetStatus.MinimumSize = new Size(1, 1);
            this.sbtNetStatus.Name = "sbtNetStatus";
            this.sbtNetStatus.Radius = 40;
            this.sbtNetStatus.RadiusSides = UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom;
            this.sbtNetStatus.RectColor = Color.FromArgb(73, 75, 85);
            this.sbtNetStatus.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtNetStatus.RectPressColor = Color.FromArgb(184, 64, 64);
            this.sbtNetStatus.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtNetStatus.Size = new Size(40, 40);
            this.sbtNetStatus.Style = UIStyle.Custom;
            this.sbtNetStatus.StyleCustomMode = true;
            this.sbtNetStatus.Symbol = 361931;
            this.sbtNetStatus.SymbolOffset = new Point(-5, 0);
            this.sbtNetStatus.SymbolSize = 32;
            this.sbtNetStatus.TabIndex = 8;
            this.sbtNetStatus.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sbtNetStatus.Visible = false;
            // 
            // sbtPrinterStatus
            // 
            this.sbtPrinterStatus.Cursor = Cursors.Hand;
            this.sbtPrinterStatus.FillColor = Color.FromArgb(73, 75, 85);
            this.sbtPrinterStatus.FillColor2 = Color.FromArgb(230, 80, 80);
            this.sbtPrinterStatus.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtPrinterStatus.FillPressColor = Color.FromArgb(184, 64, 64);
            this.sbtPrinterStatus.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtPrinterStatus.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sbtPrinterStatus.IsCircle = true;
            this.sbtPrinterStatus.Location = new Point(1210, 6);
            this.sbtPrinterStatus.MinimumSize = new Size(1, 1);
            this.sbtPrinterStatus.Name = "sbtPrinterStatus";
            this.sbtPrinterStatus.Radius = 40;
            this.sbtPrinterStatus.RadiusSides = UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom;
            this.sbtPrinterStatus.RectColor = Color.FromArgb(73, 75, 85);
            this.sbtPrinterStatus.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtPrinterStatus.RectPressColor = Color.FromArgb(184, 64, 64);
            this.sbtPrinterStatus.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtPrinterStatus.Size = new Size(40, 40);
            this.sbtPrinterStatus.Style = UIStyle.Custom;
            this.sbtPrinterStatus.StyleCustomMode = true;
            this.sbtPrinterStatus.Symbol = 57594;
            this.sbtPrinterStatus.SymbolOffset = new Point(1, 1);
            this.sbtPrinterStatus.SymbolSize = 28;
            this.sbtPrinterStatus.TabIndex = 7;
            this.sbtPrinterStatus.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sbtPrinterStatus.Visible = false;
            // 
            // sbtHelp
            // 
            this.sbtHelp.Cursor = Cursors.Hand;
            this.sbtHelp.FillColor = Color.FromArgb(73, 75, 85);
            this.sbtHelp.FillColor2 = Color.FromArgb(230, 80, 80);
            this.sbtHelp.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtHelp.FillPressColor = Color.FromArgb(184, 64, 64);
            this.sbtHelp.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtHelp.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sbtHelp.IsCircle = true;
            this.sbtHelp.Location = new Point(1166, 6);
            this.sbtHelp.MinimumSize = new Size(1, 1);
            this.sbtHelp.Name = "sbtHelp";
            this.sbtHelp.Radius = 40;
            this.sbtHelp.RadiusSides = UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom;
            this.sbtHelp.RectColor = Color.FromArgb(73, 75, 85);
            this.sbtHelp.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtHelp.RectPressColor = Color.FromArgb(184, 64, 64);
            this.sbtHelp.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtHelp.Size = new Size(40, 40);
            this.sbtHelp.Style = UIStyle.Custom;
            this.sbtHelp.StyleCustomMode = true;
            this.sbtHelp.Symbol = 358595;
            this.sbtHelp.SymbolSize = 28;
            this.sbtHelp.TabIndex = 6;
            this.sbtHelp.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sbtHelp.Visible = false;
            // 
            // sbtMore
            // 
            this.sbtMore.Cursor = Cursors.Hand;
            this.sbtMore.FillColor = Color.FromArgb(73, 75, 85);
            this.sbtMore.FillColor2 = Color.FromArgb(230, 80, 80);
            this.sbtMore.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtMore.FillPressColor = Color.FromArgb(184, 64, 64);
            this.sbtMore.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtMore.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sbtMore.IsCircle = true;
            this.sbtMore.Location = new Point(1123, 6);
            this.sbtMore.MinimumSize = new Size(1, 1);
            this.sbtMore.Name = "sbtMore";
            this.sbtMore.Radius = 40;
            this.sbtMore.RadiusSides = UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom;
            this.sbtMore.RectColor = Color.FromArgb(73, 75, 85);
            this.sbtMore.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtMore.RectPressColor = Color.FromArgb(184, 64, 64);
            this.sbtMore.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtMore.Size = new Size(40, 40);
            this.sbtMore.Style = UIStyle.Custom;
            this.sbtMore.StyleCustomMode = true;
            this.sbtMore.Symbol = 61449;
            this.sbtMore.SymbolOffset = new Point(0, 2);
            this.sbtMore.SymbolSize = 28;
            this.sbtMore.TabIndex = 5;
            this.sbtMore.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sbtMore.Visible = false;
            // 
            // sbtCallNo
            // 
            this.sbtCallNo.Cursor = Cursors.Hand;
            this.sbtCallNo.FillColor = Color.FromArgb(73, 75, 85);
            this.sbtCallNo.FillColor2 = Color.FromArgb(230, 80, 80);
            this.sbtCallNo.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtCallNo.FillPressColor = Color.FromArgb(184, 64, 64);
            this.sbtCallNo.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtCallNo.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.sbtCallNo.Location = new Point(1036, 4);
            this.sbtCallNo.MinimumSize = new Size(1, 1);
            this.sbtCallNo.Name = "sbtCallNo";
            this.sbtCallNo.Radius = 40;
            this.sbtCallNo.RectColor = Color.FromArgb(73, 75, 85);
            this.sbtCallNo.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtCallNo.RectPressColor = Color.FromArgb(184, 64, 64);
            this.sbtCallNo.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtCallNo.Size = new Size(95, 40);
            this.sbtCallNo.Style = UIStyle.Custom;
            this.sbtCallNo.StyleCustomMode = true;
            this.sbtCallNo.Symbol = 361479;
            this.sbtCallNo.TabIndex = 4;
            this.sbtCallNo.Text = "叫号";
            this.sbtCallNo.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sbtCallNo.Visible = false;
            this.sbtCallNo.Click += new EventHandler(this.sbtCallNo_Click);
            // 
            // sbtMessage
            // 
            this.sbtMessage.Cursor = Cursors.Hand;
            this.sbtMessage.FillColor = Color.FromArgb(73, 75, 85);
            this.sbtMessage.FillColor2 = Color.FromArgb(230, 80, 80);
            this.sbtMessage.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtMessage.FillPressColor = Color.FromArgb(184, 64, 64);
            this.sbtMessage.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtMessage.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sbtMessage.IsCircle = true;
            this.sbtMessage.Location = new Point(1286, 6);
            this.sbtMessage.MinimumSize = new Size(1, 1);
            this.sbtMessage.Name = "sbtMessage";
            this.sbtMessage.Radius = 40;
            this.sbtMessage.RadiusSides = UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom;
            this.sbtMessage.RectColor = Color.FromArgb(73, 75, 85);
            this.sbtMessage.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtMessage.RectPressColor = Color.FromArgb(184, 64, 64);
            this.sbtMessage.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtMessage.ShowTips = true;
            this.sbtMessage.Size = new Size(60, 40);
            this.sbtMessage.Style = UIStyle.Custom;
            this.sbtMessage.StyleCustomMode = true;
            this.sbtMessage.Symbol = 361683;
            this.sbtMessage.SymbolOffset = new Point(-2, 0);
            this.sbtMessage.SymbolSize = 28;
            this.sbtMessage.TabIndex = 2;
            this.sbtMessage.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sbtMessage.TipsText = "3";
            this.sbtMessage.Visible = false;
            // 
            // lblDeskName
            // 
            this.lblDeskName.Font = new Font("宋体", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblDeskName.ForeColor = Color.White;
            this.lblDeskName.Location = new Point(233, 8);
            this.lblDeskName.Name = "lblDeskName";
            this.lblDeskName.Size = new Size(172, 40);
            this.lblDeskName.Style = UIStyle.Custom;
            this.lblDeskName.StyleCustomMode = true;
            this.lblDeskName.TabIndex = 1;
            this.lblDeskName.Text = "点餐";
            this.lblDeskName.TextAlign = ContentAlignment.MiddleLeft;
            this.lblDeskName.Click += new EventHandler(this.lblDeskName_Click);
            // 
            // sbtHome
            // 
            this.sbtHome.Cursor = Cursors.Hand;
            this.sbtHome.FillColor = Color.FromArgb(84, 85, 102);
            this.sbtHome.FillColor2 = Color.FromArgb(230, 80, 80);
            this.sbtHome.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtHome.FillPressColor = Color.FromArgb(184, 64, 64);
            this.sbtHome.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtHome.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.sbtHome.Location = new Point(0, 6);
            this.sbtHome.MinimumSize = new Size(1, 1);
            this.sbtHome.Name = "sbtHome";
            this.sbtHome.Radius = 40;
            this.sbtHome.RadiusSides = UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom;
            this.sbtHome.RectColor = Color.FromArgb(84, 85, 102);
            this.sbtHome.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.sbtHome.RectPressColor = Color.FromArgb(184, 64, 64);
            this.sbtHome.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.sbtHome.Size = new Size(100, 40);
            this.sbtHome.Style = UIStyle.Custom;
            this.sbtHome.StyleCustomMode = true;
            this.sbtHome.Symbol = 61514;
            this.sbtHome.TabIndex = 0;
            this.sbtHome.Text = "返回";
            this.sbtHome.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sbtHome.Click += new EventHandler(this.sbtHome_Click);
            // 
            // pnl_tottom
            // 
            this.pnl_tottom.Dock = DockStyle.Bottom;
            this.pnl_tottom.FillColor = Color.FromArgb(8, 12, 16);
            this.pnl_tottom.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnl_tottom.Location = new Point(0, 783);
            this.pnl_tottom.Margin = new Padding(4, 5, 4, 5);
            this.pnl_tottom.MinimumSize = new Size(1, 1);
            this.pnl_tottom.Name = "pnl_tottom";
            this.pnl_tottom.RadiusSides = UICornerRadiusSides.None;
            this.pnl_tottom.RectColor = Color.FromArgb(8, 12, 16);
            this.pnl_tottom.RectSides = ToolStripStatusLabelBorderSides.None;
            this.pnl_tottom.Size = new Size(1366, 5);
            this.pnl_tottom.Style = UIStyle.Custom;
            this.pnl_tottom.StyleCustomMode = true;
            this.pnl_tottom.TabIndex = 0;
            this.pnl_tottom.Text = null;
            this.pnl_tottom.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // pnl_left
            // 
            this.pnl_left.Controls.Add(this.layOrdering);
            this.pnl_left.Controls.Add(this.pnl_left_top);
            this.pnl_left.Controls.Add(this.uiSymbolButton8);
            this.pnl_left.Controls.Add(this.uiLabel2);
            this.pnl_left.Controls.Add(this.pnl_left_bottom);
            this.pnl_left.Dock = DockStyle.Left;
            this.pnl_left.FillColor = Color.White;
            this.pnl_left.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left.Location = new Point(0, 52);
            this.pnl_left.Margin = new Padding(4, 5, 4, 5);
            this.pnl_left.MinimumSize = new Size(1, 1);
            this.pnl_left.Name = "pnl_left";
            this.pnl_left.RadiusSides = UICornerRadiusSides.None;
            this.pnl_left.RectColor = Color.FromArgb(224, 224, 224);
            this.pnl_left.RectSides = ToolStripStatusLabelBorderSides.None;
            this.pnl_left.Size = new Size(400, 731);
            this.pnl_left.Style = UIStyle.Custom;
            this.pnl_left.StyleCustomMode = true;
            this.pnl_left.TabIndex = 1;
            this.pnl_left.Text = null;
            this.pnl_left.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // layOrdering
            // 
            this.layOrdering.Dock = DockStyle.Fill;
            this.layOrdering.FillColor = Color.White;
            this.layOrdering.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.layOrdering.Location = new Point(0, 41);
            this.layOrdering.Margin = new Padding(4, 5, 4, 5);
            this.layOrdering.MinimumSize = new Size(1, 1);
            this.layOrdering.Name = "layOrdering";
            this.layOrdering.Padding = new Padding(2);
            this.layOrdering.RadiusSides = UICornerRadiusSides.None;
            this.layOrdering.RectColor = Color.White;
            this.layOrdering.ScrollBarBackColor = Color.White;
            this.layOrdering.ScrollBarColor = Color.Silver;
            this.layOrdering.ScrollBarHandleWidth = 16;
            this.layOrdering.ScrollBarWidth = 30;
            this.layOrdering.ShowText = false;
            this.layOrdering.Size = new Size(400, 544);
            this.layOrdering.Style = UIStyle.Custom;
            this.layOrdering.StyleCustomMode = true;
            this.layOrdering.TabIndex = 9;
            this.layOrdering.Text = "fly_shipping";
            this.layOrdering.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // pnl_left_top
            // 
            this.pnl_left_top.BackColor = Color.White;
            this.pnl_left_top.Controls.Add(this.lblMemberPhone);
            this.pnl_left_top.Controls.Add(this.lblMemberAmount);
            this.pnl_left_top.Controls.Add(this.uiLine2);
            this.pnl_left_top.Controls.Add(this.uiLine1);
            this.pnl_left_top.Controls.Add(this.btnGetMember);
            this.pnl_left_top.Dock = DockStyle.Top;
            this.pnl_left_top.FillColor = Color.White;
            this.pnl_left_top.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left_top.Location = new Point(0, 0);
            this.pnl_left_top.Margin = new Padding(4, 5, 4, 5);
            this.pnl_left_top.MinimumSize = new Size(1, 1);
            this.pnl_left_top.Name = "pnl_left_top";
            this.pnl_left_top.Padding = new Padding(15, 0, 15, 0);
            this.pnl_left_top.Radius = 9;
            this.pnl_left_top.RadiusSides = UICornerRadiusSides.None;
            this.pnl_left_top.RectColor = Color.FromArgb(224, 224, 224);
            this.pnl_left_top.RectSides = ToolStripStatusLabelBorderSides.None;
            this.pnl_left_top.Size = new Size(400, 41);
            this.pnl_left_top.Style = UIStyle.Custom;
            this.pnl_left_top.StyleCustomMode = true;
            this.pnl_left_top.TabIndex = 8;
            this.pnl_left_top.Text = null;
            this.pnl_left_top.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // lblMemberPhone
            // 
            this.lblMemberPhone.BackColor = Color.White;
            this.lblMemberPhone.Font = new Font("宋体", 12F);
            this.lblMemberPhone.ForeColor = Color.Black;
            this.lblMemberPhone.Location = new Point(127, 4);
            this.lblMemberPhone.Name = "lblMemberPhone";
            this.lblMemberPhone.Size = new Size(104, 33);
            this.lblMemberPhone.Style = UIStyle.Custom;
            this.lblMemberPhone.StyleCustomMode = true;
            this.lblMemberPhone.TabIndex = 10;
            this.lblMemberPhone.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMemberAmount
            // 
            this.lblMemberAmount.BackColor = Color.White;
            this.lblMemberAmount.Font = new Font("宋体", 12F);
            this.lblMemberAmount.ForeColor = Color.Black;
            this.lblMemberAmount.Location = new Point(247, 4);
            this.lblMemberAmount.Name = "lblMemberAmount";
            this.lblMemberAmount.Size = new Size(132, 33);
            this.lblMemberAmount.Style = UIStyle.Custom;
            this.lblMemberAmount.StyleCustomMode = true;
            this.lblMemberAmount.TabIndex = 9;
            this.lblMemberAmount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLine2
            // 
            this.uiLine2.BackColor = Color.White;
            this.uiLine2.Direction = UILine.LineDirection.Vertical;
            this.uiLine2.FillColor = Color.White;
            this.uiLine2.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLine2.LineColor = Color.FromArgb(224, 224, 224);
            this.uiLine2.LineColor2 = Color.FromArgb(80, 160, 255);
            this.uiLine2.Location = new Point(238, 11);
            this.uiLine2.MinimumSize = new Size(1, 1);
            this.uiLine2.Name = "uiLine2";
            this.uiLine2.Size = new Size(6, 19);
            this.uiLine2.Style = UIStyle.Custom;
            this.uiLine2.StyleCustomMode = true;
            this.uiLine2.TabIndex = 3;
            // 
            // uiLine1
            // 
            this.uiLine1.BackColor = Color.White;
            this.uiLine1.FillColor = Color.White;
            this.uiLine1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLine1.LineColor = Color.FromArgb(224, 224, 224);
            this.uiLine1.LineColor2 = Color.FromArgb(80, 160, 255);
            this.uiLine1.Location = new Point(22, 37);
            this.uiLine1.MinimumSize = new Size(1, 1);
            this.uiLine1.Name = "uiLine1";
            this.uiLine1.Size = new Size(360, 7);
            this.uiLine1.Style = UIStyle.Custom;
            this.uiLine1.StyleCustomMode = true;
            this.uiLine1.TabIndex = 2;
            // 
            // btnGetMember
            // 
            this.btnGetMember.BackColor = Color.White;
            this.btnGetMember.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnGetMember.Location = new Point(5, 4);
            this.btnGetMember.MinimumSize = new Size(1, 1);
            this.btnGetMember.Name = "btnGetMember";
            this.btnGetMember.Size = new Size(112, 33);
            this.btnGetMember.Style = UIStyle.Custom;
            this.btnGetMember.StyleCustomMode = true;
            this.btnGetMember.Symbol = 362533;
            this.btnGetMember.SymbolColor = Color.FromArgb(195, 152, 74);
            this.btnGetMember.TabIndex = 0;
            this.btnGetMember.Text = "会员登录";
            this.btnGetMember.Click += new EventHandler(this.btnGetMember_Click);
            // 
            // uiSymbolButton8
            // 
            this.uiSymbolButton8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.uiSymbolButton8.BackColor = Color.FromArgb(249, 235, 235);
            this.uiSymbolButton8.Cursor = Cursors.Hand;
            this.uiSymbolButton8.FillColor = Color.FromArgb(203, 83, 85);
            this.uiSymbolButton8.FillColor2 = Color.FromArgb(230, 80, 80);
            this.uiSymbolButton8.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.uiSymbolButton8.FillPressColor = Color.FromArgb(184, 64, 64);
            this.uiSymbolButton8.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.uiSymbolButton8.Font = new Font("宋体", 9.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton8.ImageAlign = ContentAlignment.MiddleRight;
            this.uiSymbolButton8.Location = new Point(289, 587);
            this.uiSymbolButton8.MinimumSize = new Size(1, 1);
            this.uiSymbolButton8.Name = "uiSymbolButton8";
            this.uiSymbolButton8.Radius = 9;
            this.uiSymbolButton8.RectColor = Color.FromArgb(230, 80, 80);
            this.uiSymbolButton8.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.uiSymbolButton8.RectPressColor = Color.FromArgb(184, 64, 64);
            this.uiSymbolButton8.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.uiSymbolButton8.Size = new Size(80, 32);
            this.uiSymbolButton8.Style = UIStyle.Custom;
            this.uiSymbolButton8.StyleCustomMode = true;
            this.uiSymbolButton8.Symbol = 361701;
            this.uiSymbolButton8.SymbolOffset = new Point(3, 1);
            this.uiSymbolButton8.SymbolSize = 22;
            this.uiSymbolButton8.TabIndex = 7;
            this.uiSymbolButton8.Text = "选择优惠";
            this.uiSymbolButton8.TextAlign = ContentAlignment.MiddleLeft;
            this.uiSymbolButton8.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton8.Visible = false;
            // 
            // uiLabel2
            // 
            this.uiLabel2.BackColor = Color.FromArgb(249, 235, 235);
            this.uiLabel2.Dock = DockStyle.Bottom;
            this.uiLabel2.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.ForeColor = Color.FromArgb(203, 83, 85);
            this.uiLabel2.Location = new Point(0, 585);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Padding = new Padding(28, 0, 0, 0);
            this.uiLabel2.Size = new Size(400, 40);
            this.uiLabel2.Style = UIStyle.Custom;
            this.uiLabel2.StyleCustomMode = true;
            this.uiLabel2.TabIndex = 5;
            this.uiLabel2.Text = "可参与活动4项";
            this.uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
            this.uiLabel2.Visible = false;
            // 
            // pnl_left_bottom
            // 
            this.pnl_left_bottom.Controls.Add(this.lblAllAmount);
            this.pnl_left_bottom.Controls.Add(this.btnSetReduceAmount);
            this.pnl_left_bottom.Controls.Add(this.uiLabel4);
            this.pnl_left_bottom.Controls.Add(this.btnOrderingCheck);
            this.pnl_left_bottom.Controls.Add(this.btnSetPayment);
            this.pnl_left_bottom.Controls.Add(this.lblAmount);
            this.pnl_left_bottom.Controls.Add(this.uiLabel1);
            this.pnl_left_bottom.Controls.Add(this.btnPrintOrdering);
            this.pnl_left_bottom.Controls.Add(this.lblSumQuantity);
            this.pnl_left_bottom.Dock = DockStyle.Bottom;
            this.pnl_left_bottom.FillColor = Color.White;
            this.pnl_left_bottom.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left_bottom.Location = new Point(0, 625);
            this.pnl_left_bottom.Margin = new Padding(4, 5, 4, 5);
            this.pnl_left_bottom.MinimumSize = new Size(1, 1);
            this.pnl_left_bottom.Name = "pnl_left_bottom";
            this.pnl_left_bottom.Padding = new Padding(15, 0, 15, 0);
            this.pnl_left_bottom.Radius = 9;
            this.pnl_left_bottom.RadiusSides = UICornerRadiusSides.None;
            this.pnl_left_bottom.RectColor = Color.FromArgb(224, 224, 224);
            this.pnl_left_bottom.RectSides = ToolStripStatusLabelBorderSides.None;
            this.pnl_left_bottom.Size = new Size(400, 106);
            this.pnl_left_bottom.Style = UIStyle.Custom;
            this.pnl_left_bottom.StyleCustomMode = true;
            this.pnl_left_bottom.TabIndex = 4;
            this.pnl_left_bottom.Text = null;
            this.pnl_left_bottom.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // lblAllAmount
            // 
            this.lblAllAmount.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblAllAmount.AutoSize = true;
            this.lblAllAmount.BackColor = Color.Transparent;
            this.lblAllAmount.Font = new Font("Times New Roman", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAllAmount.ForeColor = Color.Red;
            this.lblAllAmount.Location = new Point(242, 10);
            this.lblAllAmount.Name = "lblAllAmount";
            this.lblAllAmount.Size = new Size(90, 26);
            this.lblAllAmount.TabIndex = 37;
            this.lblAllAmount.Text = "1688.00";
            this.lblAllAmount.Click += new EventHandler(this.btnSetReduceAmount_Click);
            // 
            // btnSetReduceAmount
            // 
            this.btnSetReduceAmount.BackColor = Color.White;
            this.btnSetReduceAmount.Cursor = Cursors.Hand;
            this.btnSetReduceAmount.FillColor = Color.White;
            this.btnSetReduceAmount.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnSetReduceAmount.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnSetReduceAmount.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnSetReduceAmount.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnSetReduceAmount.Font = new Font("宋体", 14F);
            this.btnSetReduceAmount.ForeColor = Color.FromArgb(255, 142, 37);
            this.btnSetReduceAmount.Location = new Point(343, 6);
            this.btnSetReduceAmount.MinimumSize = new Size(1, 1);
            this.btnSetReduceAmount.Name = "btnSetReduceAmount";
            this.btnSetReduceAmount.RectColor = Color.Transparent;
            this.btnSetReduceAmount.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnSetReduceAmount.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnSetReduceAmount.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnSetReduceAmount.Size = new Size(54, 34);
            this.btnSetReduceAmount.Style = UIStyle.Custom;
            this.btnSetReduceAmount.StyleCustomMode = true;
            this.btnSetReduceAmount.Symbol = 0;
            this.btnSetReduceAmount.TabIndex = 204;
            this.btnSetReduceAmount.Tag = "7";
            this.btnSetReduceAmount.Text = "减免";
            this.btnSetReduceAmount.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSetReduceAmount.Click += new EventHandler(this.btnSetReduceAmount_Click);
            // 
            // uiLabel4
            // 
            this.uiLabel4.BackColor = Color.White;
            this.uiLabel4.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.ForeColor = Color.Gray;
            this.uiLabel4.Location = new Point(182, 6);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new Size(78, 30);
            this.uiLabel4.Style = UIStyle.Custom;
            this.uiLabel4.StyleCustomMode = true;
            this.uiLabel4.TabIndex = 142;
            this.uiLabel4.Text = "合计：";
            this.uiLabel4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnOrderingCheck
            // 
            this.btnOrderingCheck.BackColor = Color.White;
            this.btnOrderingCheck.Cursor = Cursors.Hand;
            this.btnOrderingCheck.FillColor = Color.FromArgb(251, 251, 251);
            this.btnOrderingCheck.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnOrderingCheck.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnOrderingCheck.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnOrderingCheck.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnOrderingCheck.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOrderingCheck.ForeColor = Color.Black;
            this.btnOrderingCheck.Location = new Point(3, 44);
            this.btnOrderingCheck.MinimumSize = new Size(1, 1);
            this.btnOrderingCheck.Name = "btnOrderingCheck";
            this.btnOrderingCheck.RectColor = Color.LightGray;
            this.btnOrderingCheck.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnOrderingCheck.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnOrderingCheck.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnOrderingCheck.Size = new Size(111, 56);
            this.btnOrderingCheck.Style = UIStyle.Custom;
            this.btnOrderingCheck.StyleCustomMode = true;
            this.btnOrderingCheck.Symbol = 0;
            this.btnOrderingCheck.TabIndex = 141;
            this.btnOrderingCheck.Text = "下单";
            this.btnOrderingCheck.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOrderingCheck.Click += new EventHandler(this.btnOrderingCheck_Click);
            // 
            // btnSetPayment
            // 
            this.btnSetPayment.BackColor = Color.White;
            this.btnSetPayment.Cursor = Cursors.Hand;
            this.btnSetPayment.FillColor = Color.FromArgb(255, 105, 74);
            this.btnSetPayment.FillColor2 = Color.FromArgb(203, 83, 85);
            this.btnSetPayment.FillColorGradient = true;
            this.btnSetPayment.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnSetPayment.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnSetPayment.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnSetPayment.Font = new Font("宋体", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnSetPayment.ImageAlign = ContentAlignment.TopCenter;
            this.btnSetPayment.Location = new Point(240, 44);
            this.btnSetPayment.MinimumSize = new Size(1, 1);
            this.btnSetPayment.Name = "btnSetPayment";
            this.btnSetPayment.Padding = new Padding(6);
            this.btnSetPayment.RectColor = Color.FromArgb(244, 43, 36);
            this.btnSetPayment.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnSetPayment.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnSetPayment.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnSetPayment.Size = new Size(157, 56);
            this.btnSetPayment.Style = UIStyle.Custom;
            this.btnSetPayment.StyleCustomMode = true;
            this.btnSetPayment.Symbol = 0;
            this.btnSetPayment.TabIndex = 140;
            this.btnSetPayment.Text = "结 帐";
            this.btnSetPayment.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSetPayment.Click += new EventHandler(this.btnSetPayment_Click);
            // 
            // lblAmount
            // 
            this.lblAmount.BackColor = Color.White;
            this.lblAmount.Font = new Font("宋体", 14F, FontStyle.Bold | FontStyle.Strikeout, GraphicsUnit.Point, ((byte)(134)));
            this.lblAmount.ForeColor = Color.Gray;
            this.lblAmount.Location = new Point(113, 7);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new Size(86, 28);
            this.lblAmount.Style = UIStyle.Custom;
            this.lblAmount.StyleCustomMode = true;
            this.lblAmount.TabIndex = 10;
            this.lblAmount.Text = "118.0";
            this.lblAmount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel1
            // 
            this.uiLabel1.BackColor = Color.White;
            this.uiLabel1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.ForeColor = Color.Gray;
            this.uiLabel1.Location = new Point(63, 5);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new Size(56, 32);
            this.uiLabel1.Style = UIStyle.Custom;
            this.uiLabel1.StyleCustomMode = true;
            this.uiLabel1.TabIndex = 139;
            this.uiLabel1.Text = "原价：";
            this.uiLabel1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnPrintOrdering
            // 
            this.btnPrintOrdering.BackColor = Color.White;
            this.btnPrintOrdering.Cursor = Cursors.Hand;
            this.btnPrintOrdering.FillColor = Color.FromArgb(251, 251, 251);
            this.btnPrintOrdering.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnPrintOrdering.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnPrintOrdering.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnPrintOrdering.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnPrintOrdering.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintOrdering.ForeColor = Color.Black;
            this.btnPrintOrdering.Location = new Point(119, 44);
            this.btnPrintOrdering.MinimumSize = new Size(1, 1);
            this.btnPrintOrdering.Name = "btnPrintOrdering";
            this.btnPrintOrdering.RectColor = Color.LightGray;
            this.btnPrintOrdering.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnPrintOrdering.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnPrintOrdering.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnPrintOrdering.Size = new Size(117, 56);
            this.btnPrintOrdering.Style = UIStyle.Custom;
            this.btnPrintOrdering.StyleCustomMode = true;
            this.btnPrintOrdering.Symbol = 0;
            this.btnPrintOrdering.TabIndex = 2;
            this.btnPrintOrdering.Text = "预结账单";
            this.btnPrintOrdering.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintOrdering.Click += new EventHandler(this.btnPrintOrdering_Click);
            // 
            // lblSumQuantity
            // 
            this.lblSumQuantity.BackColor = Color.White;
            this.lblSumQuantity.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblSumQuantity.ForeColor = Color.Gray;
            this.lblSumQuantity.Location = new Point(3, 5);
            this.lblSumQuantity.Name = "lblSumQuantity";
            this.lblSumQuantity.Size = new Size(56, 32);
            this.lblSumQuantity.Style = UIStyle.Custom;
            this.lblSumQuantity.StyleCustomMode = true;
            this.lblSumQuantity.TabIndex = 8;
            this.lblSumQuantity.Text = "共4项";
            this.lblSumQuantity.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnl_left_cmd
            // 
            this.pnl_left_cmd.Controls.Add(this.btnChangePrice);
            this.pnl_left_cmd.Controls.Add(this.btnRefund);
            this.pnl_left_cmd.Controls.Add(this.btnCancel);
            this.pnl_left_cmd.Controls.Add(this.btnOrderData);
            this.pnl_left_cmd.Controls.Add(this.btnRemoveRow);
            this.pnl_left_cmd.Controls.Add(this.btnSetDiscount);
            this.pnl_left_cmd.Controls.Add(this.btnPresent);
            this.pnl_left_cmd.Controls.Add(this.btnParcel);
            this.pnl_left_cmd.Controls.Add(this.btnRowRemark);
            this.pnl_left_cmd.Controls.Add(this.pnl_left_number);
            this.pnl_left_cmd.Controls.Add(this.btnCutQty);
            this.pnl_left_cmd.Controls.Add(this.btnAddQty);
            this.pnl_left_cmd.Controls.Add(this.btnSetFeed);
            this.pnl_left_cmd.Controls.Add(this.btnSetTask);
            this.pnl_left_cmd.Dock = DockStyle.Left;
            this.pnl_left_cmd.FillColor = Color.White;
            this.pnl_left_cmd.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left_cmd.Location = new Point(400, 52);
            this.pnl_left_cmd.Margin = new Padding(4, 5, 4, 5);
            this.pnl_left_cmd.MinimumSize = new Size(1, 1);
            this.pnl_left_cmd.Name = "pnl_left_cmd";
            this.pnl_left_cmd.Radius = 9;
            this.pnl_left_cmd.RadiusSides = UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom;
            this.pnl_left_cmd.RectColor = Color.FromArgb(224, 224, 224);
            this.pnl_left_cmd.RectSides = ToolStripStatusLabelBorderSides.Left;
            this.pnl_left_cmd.Size = new Size(110, 731);
            this.pnl_left_cmd.Style = UIStyle.Custom;
            this.pnl_left_cmd.StyleCustomMode = true;
            this.pnl_left_cmd.TabIndex = 2;
            this.pnl_left_cmd.Text = null;
            this.pnl_left_cmd.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnChangePrice
            // 
            this.btnChangePrice.BackColor = Color.White;
            this.btnChangePrice.Cursor = Cursors.Hand;
            this.btnChangePrice.FillColor = Color.FromArgb(255, 205, 100);
            this.btnChangePrice.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnChangePrice.FillDisableColor = Color.White;
            this.btnChangePrice.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnChangePrice.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnChangePrice.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnChangePrice.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnChangePrice.ForeColor = Color.Black;
            this.btnChangePrice.Location = new Point(11, 372);
            this.btnChangePrice.MinimumSize = new Size(1, 1);
            this.btnChangePrice.Name = "btnChangePrice";
            this.btnChangePrice.RectColor = Color.Silver;
            this.btnChangePrice.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnChangePrice.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnChangePrice.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnChangePrice.Size = new Size(90, 40);
            this.btnChangePrice.Style = UIStyle.Custom;
            this.btnChangePrice.StyleCustomMode = true;
            this.btnChangePrice.TabIndex = 17;
            this.btnChangePrice.Text = "改价";
            this.btnChangePrice.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnChangePrice.Click += new EventHandler(this.btnChangePrice_Click);
            // 
            // btnRefund
            // 
            this.btnRefund.BackColor = Color.White;
            this.btnRefund.Cursor = Cursors.Hand;
            this.btnRefund.FillColor = Color.FromArgb(255, 205, 100);
            this.btnRefund.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnRefund.FillDisableColor = Color.White;
            this.btnRefund.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnRefund.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnRefund.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnRefund.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRefund.ForeColor = Color.Black;
            this.btnRefund.Location = new Point(11, 511);
            this.btnRefund.MinimumSize = new Size(1, 1);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.RectColor = Color.Silver;
            this.btnRefund.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnRefund.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnRefund.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnRefund.Size = new Size(90, 40);
            this.btnRefund.Style = UIStyle.Custom;
            this.btnRefund.StyleCustomMode = true;
            this.btnRefund.TabIndex = 16;
            this.btnRefund.Text = "退菜";
            this.btnRefund.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRefund.Click += new EventHandler(this.btnRefund_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FillColor = Color.FromArgb(255, 205, 100);
            this.btnCancel.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnCancel.FillDisableColor = Color.White;
            this.btnCancel.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnCancel.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnCancel.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnCancel.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.Location = new Point(11, 630);
            this.btnCancel.MinimumSize = new Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = Color.Silver;
            this.btnCancel.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnCancel.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnCancel.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnCancel.Size = new Size(90, 40);
            this.btnCancel.Style = UIStyle.Custom;
            this.btnCancel.StyleCustomMode = true;
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "整单取消";
            this.btnCancel.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOrderData
            // 
            this.btnOrderData.BackColor = Color.White;
            this.btnOrderData.Cursor = Cursors.Hand;
            this.btnOrderData.FillColor = Color.FromArgb(255, 205, 100);
            this.btnOrderData.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnOrderData.FillDisableColor = Color.White;
            this.btnOrderData.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnOrderData.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnOrderData.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnOrderData.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOrderData.ForeColor = Color.Black;
            this.btnOrderData.Location = new Point(11, 555);
            this.btnOrderData.MinimumSize = new Size(1, 1);
            this.btnOrderData.Name = "btnOrderData";
            this.btnOrderData.RectColor = Color.Silver;
            this.btnOrderData.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnOrderData.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnOrderData.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnOrderData.Size = new Size(90, 40);
            this.btnOrderData.Style = UIStyle.Custom;
            this.btnOrderData.StyleCustomMode = true;
            this.btnOrderData.TabIndex = 12;
            this.btnOrderData.Text = "菜单详情";
            this.btnOrderData.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOrderData.Click += new EventHandler(this.btnOrderData_Click);
            // 
            // btnRemoveRow
            // 
            this.btnRemoveRow.BackColor = Color.White;
            this.btnRemoveRow.Cursor = Cursors.Hand;
            this.btnRemoveRow.FillColor = Color.FromArgb(255, 205, 100);
            this.btnRemoveRow.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnRemoveRow.FillDisableColor = Color.White;
            this.btnRemoveRow.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnRemoveRow.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnRemoveRow.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnRemoveRow.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRemoveRow.ForeColor = Color.Black;
            this.btnRemoveRow.Location = new Point(11, 467);
            this.btnRemoveRow.MinimumSize = new Size(1, 1);
            this.btnRemoveRow.Name = "btnRemoveRow";
            this.btnRemoveRow.RectColor = Color.Silver;
            this.btnRemoveRow.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnRemoveRow.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnRemoveRow.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnRemoveRow.Size = new Size(90, 40);
            this.btnRemoveRow.Style = UIStyle.Custom;
            this.btnRemoveRow.StyleCustomMode = true;
            this.btnRemoveRow.TabIndex = 10;
            this.btnRemoveRow.Text = "删除";
            this.btnRemoveRow.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRemoveRow.Click += new EventHandler(this.btnRemoveRow_Click);
            // 
            // btnSetDiscount
            // 
            this.btnSetDiscount.BackColor = Color.White;
            this.btnSetDiscount.Cursor = Cursors.Hand;
            this.btnSetDiscount.FillColor = Color.FromArgb(255, 205, 100);
            this.btnSetDiscount.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnSetDiscount.FillDisableColor = Color.White;
            this.btnSetDiscount.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnSetDiscount.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnSetDiscount.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnSetDiscount.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSetDiscount.ForeColor = Color.Black;
            this.btnSetDiscount.Location = new Point(11, 328);
            this.btnSetDiscount.MinimumSize = new Size(1, 1);
            this.btnSetDiscount.Name = "btnSetDiscount";
            this.btnSetDiscount.RectColor = Color.Silver;
            this.btnSetDiscount.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnSetDiscount.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnSetDiscount.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnSetDiscount.Size = new Size(90, 40);
            this.btnSetDiscount.Style = UIStyle.Custom;
            this.btnSetDiscount.StyleCustomMode = true;
            this.btnSetDiscount.TabIndex = 9;
            this.btnSetDiscount.Text = "打折";
            this.btnSetDiscount.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSetDiscount.Click += new EventHandler(this.btnSetDiscount_Click);
            // 
            // btnPresent
            // 
            this.btnPresent.BackColor = Color.White;
            this.btnPresent.Cursor = Cursors.Hand;
            this.btnPresent.FillColor = Color.FromArgb(255, 205, 100);
            this.btnPresent.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnPresent.FillDisableColor = Color.White;
            this.btnPresent.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnPresent.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnPresent.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnPresent.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnPresent.ForeColor = Color.Black;
            this.btnPresent.Location = new Point(11, 423);
            this.btnPresent.MinimumSize = new Size(1, 1);
            this.btnPresent.Name = "btnPresent";
            this.btnPresent.RectColor = Color.Silver;
            this.btnPresent.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnPresent.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnPresent.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnPresent.Size = new Size(90, 40);
            this.btnPresent.Style = UIStyle.Custom;
            this.btnPresent.StyleCustomMode = true;
            this.btnPresent.TabIndex = 8;
            this.btnPresent.Text = "赠菜";
            this.btnPresent.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnPresent.Click += new EventHandler(this.btnPresent_Click);
            // 
            // btnParcel
            // 
            this.btnParcel.BackColor = Color.White;
            this.btnParcel.Cursor = Cursors.Hand;
            this.btnParcel.FillColor = Color.FromArgb(255, 205, 100);
            this.btnParcel.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnParcel.FillDisableColor = Color.White;
            this.btnParcel.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnParcel.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnParcel.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnParcel.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnParcel.ForeColor = Color.Black;
            this.btnParcel.Location = new Point(11, 279);
            this.btnParcel.MinimumSize = new Size(1, 1);
            this.btnParcel.Name = "btnParcel";
            this.btnParcel.RectColor = Color.Silver;
            this.btnParcel.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnParcel.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnParcel.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnParcel.Size = new Size(90, 40);
            this.btnParcel.Style = UIStyle.Custom;
            this.btnParcel.StyleCustomMode = true;
            this.btnParcel.TabIndex = 7;
            this.btnParcel.Text = "打包";
            this.btnParcel.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnParcel.Click += new EventHandler(this.btnParcel_Click);
            // 
            // btnRowRemark
            // 
            this.btnRowRemark.BackColor = Color.White;
            this.btnRowRemark.Cursor = Cursors.Hand;
            this.btnRowRemark.FillColor = Color.FromArgb(255, 205, 100);
            this.btnRowRemark.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnRowRemark.FillDisableColor = Color.White;
            this.btnRowRemark.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnRowRemark.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnRowRemark.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnRowRemark.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRowRemark.ForeColor = Color.Black;
            this.btnRowRemark.Location = new Point(11, 236);
            this.btnRowRemark.MinimumSize = new Size(1, 1);
            this.btnRowRemark.Name = "btnRowRemark";
            this.btnRowRemark.RectColor = Color.Silver;
            this.btnRowRemark.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnRowRemark.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnRowRemark.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnRowRemark.Size = new Size(90, 40);
            this.btnRowRemark.Style = UIStyle.Custom;
            this.btnRowRemark.StyleCustomMode = true;
            this.btnRowRemark.TabIndex = 6;
            this.btnRowRemark.Text = "备注";
            this.btnRowRemark.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRowRemark.Click += new EventHandler(this.btnRowRemark_Click);
            // 
            // pnl_left_number
            // 
            this.pnl_left_number.BackColor = Color.White;
            this.pnl_left_number.BackgroundImage = Properties.Resources.edit;
            this.pnl_left_number.FillColor = Color.White;
            this.pnl_left_number.Font = new Font("宋体", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left_number.Location = new Point(11, 50);
            this.pnl_left_number.Margin = new Padding(4, 5, 4, 5);
            this.pnl_left_number.MinimumSize = new Size(1, 1);
            this.pnl_left_number.Name = "pnl_left_number";
            this.pnl_left_number.Padding = new Padding(4, 0, 0, 0);
            this.pnl_left_number.Radius = 9;
            this.pnl_left_number.RadiusSides = UICornerRadiusSides.None;
            this.pnl_left_number.RectColor = Color.Silver;
            this.pnl_left_number.RectSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
            this.pnl_left_number.Size = new Size(90, 45);
            this.pnl_left_number.Style = UIStyle.Custom;
            this.pnl_left_number.StyleCustomMode = true;
            this.pnl_left_number.TabIndex = 5;
            this.pnl_left_number.Text = "1";
            this.pnl_left_number.TextAlignment = ContentAlignment.MiddleCenter;
            this.pnl_left_number.Click += new EventHandler(this.pnl_left_number_Click);
            // 
            // btnCutQty
            // 
            this.btnCutQty.BackColor = Color.White;
            this.btnCutQty.Cursor = Cursors.Hand;
            this.btnCutQty.FillColor = Color.White;
            this.btnCutQty.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnCutQty.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnCutQty.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnCutQty.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnCutQty.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCutQty.ForeColor = Color.Black;
            this.btnCutQty.Location = new Point(11, 95);
            this.btnCutQty.MinimumSize = new Size(1, 1);
            this.btnCutQty.Name = "btnCutQty";
            this.btnCutQty.RadiusSides = UICornerRadiusSides.RightBottom | UICornerRadiusSides.LeftBottom;
            this.btnCutQty.RectColor = Color.Silver;
            this.btnCutQty.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnCutQty.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnCutQty.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnCutQty.Size = new Size(90, 46);
            this.btnCutQty.Style = UIStyle.Custom;
            this.btnCutQty.StyleCustomMode = true;
            this.btnCutQty.Symbol = 361543;
            this.btnCutQty.SymbolColor = Color.Black;
            this.btnCutQty.TabIndex = 4;
            this.btnCutQty.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCutQty.Click += new EventHandler(this.btnCutQty_Click);
            // 
            // btnAddQty
            // 
            this.btnAddQty.BackColor = Color.White;
            this.btnAddQty.Cursor = Cursors.Hand;
            this.btnAddQty.FillColor = Color.White;
            this.btnAddQty.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnAddQty.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnAddQty.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnAddQty.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnAddQty.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnAddQty.ForeColor = Color.Black;
            this.btnAddQty.Location = new Point(11, 5);
            this.btnAddQty.MinimumSize = new Size(1, 1);
            this.btnAddQty.Name = "btnAddQty";
            this.btnAddQty.RadiusSides = UICornerRadiusSides.LeftTop | UICornerRadiusSides.RightTop;
            this.btnAddQty.RectColor = Color.Silver;
            this.btnAddQty.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnAddQty.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnAddQty.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnAddQty.Size = new Size(90, 45);
            this.btnAddQty.Style = UIStyle.Custom;
            this.btnAddQty.StyleCustomMode = true;
            this.btnAddQty.Symbol = 361544;
            this.btnAddQty.SymbolColor = Color.Black;
            this.btnAddQty.TabIndex = 3;
            this.btnAddQty.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnAddQty.Click += new EventHandler(this.btnAddQty_Click);
            // 
            // btnSetFeed
            // 
            this.btnSetFeed.BackColor = Color.White;
            this.btnSetFeed.Cursor = Cursors.Hand;
            this.btnSetFeed.Enabled = false;
            this.btnSetFeed.FillColor = Color.FromArgb(255, 205, 100);
            this.btnSetFeed.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnSetFeed.FillDisableColor = Color.White;
            this.btnSetFeed.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnSetFeed.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnSetFeed.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnSetFeed.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSetFeed.ForeColor = Color.Black;
            this.btnSetFeed.Location = new Point(11, 193);
            this.btnSetFeed.MinimumSize = new Size(1, 1);
            this.btnSetFeed.Name = "btnSetFeed";
            this.btnSetFeed.RectColor = Color.Silver;
            this.btnSetFeed.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnSetFeed.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnSetFeed.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnSetFeed.Size = new Size(90, 40);
            this.btnSetFeed.Style = UIStyle.Custom;
            this.btnSetFeed.StyleCustomMode = true;
            this.btnSetFeed.TabIndex = 2;
            this.btnSetFeed.Text = "加料";
            this.btnSetFeed.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSetFeed.Click += new EventHandler(this.btnSetFeed_Click);
            // 
            // btnSetTask
            // 
            this.btnSetTask.BackColor = Color.White;
            this.btnSetTask.Cursor = Cursors.Hand;
            this.btnSetTask.FillColor = Color.FromArgb(255, 205, 100);
            this.btnSetTask.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnSetTask.FillDisableColor = Color.White;
            this.btnSetTask.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnSetTask.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnSetTask.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnSetTask.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSetTask.ForeColor = Color.Black;
            this.btnSetTask.Location = new Point(11, 149);
            this.btnSetTask.MinimumSize = new Size(1, 1);
            this.btnSetTask.Name = "btnSetTask";
            this.btnSetTask.RectColor = Color.Silver;
            this.btnSetTask.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnSetTask.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnSetTask.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnSetTask.Size = new Size(90, 40);
            this.btnSetTask.Style = UIStyle.Custom;
            this.btnSetTask.StyleCustomMode = true;
            this.btnSetTask.TabIndex = 1;
            this.btnSetTask.Text = "做法";
            this.btnSetTask.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSetTask.Click += new EventHandler(this.btnSetTask_Click);
            // 
            // pnl_center_top_foodtype
            // 
            this.pnl_center_top_foodtype.Controls.Add(this.pnl_center_top_foodtype1);
            this.pnl_center_top_foodtype.Dock = DockStyle.Top;
            this.pnl_center_top_foodtype.FillColor = Color.FromArgb(8, 12, 16);
            this.pnl_center_top_foodtype.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnl_center_top_foodtype.Location = new Point(510, 52);
            this.pnl_center_top_foodtype.Margin = new Padding(4, 5, 4, 5);
            this.pnl_center_top_foodtype.MinimumSize = new Size(1, 1);
            this.pnl_center_top_foodtype.Name = "pnl_center_top_foodtype";
            this.pnl_center_top_foodtype.Padding = new Padding(6, 0, 6, 0);
            this.pnl_center_top_foodtype.Radius = 10;
            this.pnl_center_top_foodtype.RadiusSides = UICornerRadiusSides.RightTop;
            this.pnl_center_top_foodtype.RectColor = Color.FromArgb(8, 12, 16);
            this.pnl_center_top_foodtype.RectSides = ToolStripStatusLabelBorderSides.Right;
            this.pnl_center_top_foodtype.Size = new Size(856, 130);
            this.pnl_center_top_foodtype.Style = UIStyle.Custom;
            this.pnl_center_top_foodtype.StyleCustomMode = true;
            this.pnl_center_top_foodtype.TabIndex = 3;
            this.pnl_center_top_foodtype.Text = null;
            this.pnl_center_top_foodtype.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // pnl_center_top_foodtype1
            // 
            this.pnl_center_top_foodtype1.Controls.Add(this.btnFoodListNext);
            this.pnl_center_top_foodtype1.Controls.Add(this.btnFoodListPre);
            this.pnl_center_top_foodtype1.Controls.Add(this.btnFoodType_1);
            this.pnl_center_top_foodtype1.Controls.Add(this.btnAllType);
            this.pnl_center_top_foodtype1.Controls.Add(this.btnFoodTypeNext);
            this.pnl_center_top_foodtype1.Controls.Add(this.btnFoodTypePre);
            this.pnl_center_top_foodtype1.Dock = DockStyle.Fill;
            this.pnl_center_top_foodtype1.FillColor = Color.White;
            this.pnl_center_top_foodtype1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnl_center_top_foodtype1.Location = new Point(6, 0);
            this.pnl_center_top_foodtype1.Margin = new Padding(4, 5, 4, 5);
            this.pnl_center_top_foodtype1.MinimumSize = new Size(1, 1);
            this.pnl_center_top_foodtype1.Name = "pnl_center_top_foodtype1";
            this.pnl_center_top_foodtype1.Padding = new Padding(15, 0, 15, 0);
            this.pnl_center_top_foodtype1.Radius = 9;
            this.pnl_center_top_foodtype1.RectColor = Color.FromArgb(224, 224, 224);
            this.pnl_center_top_foodtype1.RectSides = ToolStripStatusLabelBorderSides.None;
            this.pnl_center_top_foodtype1.Size = new Size(844, 130);
            this.pnl_center_top_foodtype1.Style = UIStyle.Custom;
            this.pnl_center_top_foodtype1.StyleCustomMode = true;
            this.pnl_center_top_foodtype1.TabIndex = 3;
            this.pnl_center_top_foodtype1.Text = null;
            this.pnl_center_top_foodtype1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnFoodListNext
            // 
            this.btnFoodListNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFoodListNext.BackColor = Color.White;
            this.btnFoodListNext.Cursor = Cursors.Hand;
            this.btnFoodListNext.Enabled = false;
            this.btnFoodListNext.FillColor = Color.White;
            this.btnFoodListNext.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnFoodListNext.FillDisableColor = Color.White;
            this.btnFoodListNext.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnFoodListNext.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnFoodListNext.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnFoodListNext.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodListNext.ForeColor = Color.Black;
            this.btnFoodListNext.ForeDisableColor = Color.LightGray;
            this.btnFoodListNext.Location = new Point(763, 67);
            this.btnFoodListNext.MinimumSize = new Size(1, 1);
            this.btnFoodListNext.Name = "btnFoodListNext";
            this.btnFoodListNext.Radius = 9;
            this.btnFoodListNext.RadiusSides = UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom;
            this.btnFoodListNext.RectColor = Color.LightGray;
            this.btnFoodListNext.RectDisableColor = Color.FromArgb(224, 224, 224);
            this.btnFoodListNext.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnFoodListNext.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnFoodListNext.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnFoodListNext.Size = new Size(75, 55);
            this.btnFoodListNext.Style = UIStyle.Custom;
            this.btnFoodListNext.StyleCustomMode = true;
            this.btnFoodListNext.Symbol = 61518;
            this.btnFoodListNext.SymbolColor = Color.Black;
            this.btnFoodListNext.SymbolDisableColor = Color.FromArgb(224, 224, 224);
            this.btnFoodListNext.TabIndex = 18;
            this.btnFoodListNext.Tag = "1";
            this.btnFoodListNext.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodListNext.Click += new EventHandler(this.btnFoodListNext_Click);
            // 
            // btnFoodListPre
            // 
            this.btnFoodListPre.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFoodListPre.BackColor = Color.White;
            this.btnFoodListPre.Cursor = Cursors.Hand;
            this.btnFoodListPre.Enabled = false;
            this.btnFoodListPre.FillColor = Color.White;
            this.btnFoodListPre.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnFoodListPre.FillDisableColor = Color.White;
            this.btnFoodListPre.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnFoodListPre.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnFoodListPre.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnFoodListPre.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodListPre.ForeColor = Color.Black;
            this.btnFoodListPre.ForeDisableColor = Color.LightGray;
            this.btnFoodListPre.Location = new Point(689, 67);
            this.btnFoodListPre.MinimumSize = new Size(1, 1);
            this.btnFoodListPre.Name = "btnFoodListPre";
            this.btnFoodListPre.Radius = 9;
            this.btnFoodListPre.RadiusSides = UICornerRadiusSides.LeftTop | UICornerRadiusSides.LeftBottom;
            this.btnFoodListPre.RectColor = Color.LightGray;
            this.btnFoodListPre.RectDisableColor = Color.FromArgb(224, 224, 224);
            this.btnFoodListPre.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnFoodListPre.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnFoodListPre.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnFoodListPre.Size = new Size(75, 55);
            this.btnFoodListPre.Style = UIStyle.Custom;
            this.btnFoodListPre.StyleCustomMode = true;
            this.btnFoodListPre.Symbol = 61514;
            this.btnFoodListPre.SymbolColor = Color.Black;
            this.btnFoodListPre.SymbolDisableColor = Color.FromArgb(224, 224, 224);
            this.btnFoodListPre.TabIndex = 17;
            this.btnFoodListPre.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodListPre.Click += new EventHandler(this.btnFoodListPre_Click);
            // 
            // btnFoodType_1
            // 
            this.btnFoodType_1.BackColor = Color.White;
            this.btnFoodType_1.Cursor = Cursors.Hand;
            this.btnFoodType_1.FillColor = Color.FromArgb(224, 224, 224);
            this.btnFoodType_1.FillColor2 = Color.FromArgb(140, 140, 140);
            this.btnFoodType_1.FillHoverColor = Color.FromArgb(227, 175, 83);
            this.btnFoodType_1.FillPressColor = Color.FromArgb(176, 124, 32);
            this.btnFoodType_1.FillSelectedColor = Color.FromArgb(255, 189, 0);
            this.btnFoodType_1.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodType_1.ForeColor = Color.Black;
            this.btnFoodType_1.ForeHoverColor = Color.Black;
            this.btnFoodType_1.ForePressColor = Color.Black;
            this.btnFoodType_1.ForeSelectedColor = Color.Black;
            this.btnFoodType_1.Location = new Point(111, 6);
            this.btnFoodType_1.MinimumSize = new Size(1, 1);
            this.btnFoodType_1.Name = "btnFoodType_1";
            this.btnFoodType_1.Radius = 9;
            this.btnFoodType_1.RectColor = Color.FromArgb(224, 224, 224);
            this.btnFoodType_1.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.btnFoodType_1.RectPressColor = Color.FromArgb(176, 124, 32);
            this.btnFoodType_1.RectSelectedColor = Color.FromArgb(255, 189, 0);
            this.btnFoodType_1.ShowTips = true;
            this.btnFoodType_1.Size = new Size(100, 50);
            this.btnFoodType_1.Style = UIStyle.Custom;
            this.btnFoodType_1.StyleCustomMode = true;
            this.btnFoodType_1.TabIndex = 14;
            this.btnFoodType_1.Text = "示例招牌";
            this.btnFoodType_1.TipsFont = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodType_1.Click += new EventHandler(this.btnFoodType_1_Click);
            // 
            // btnAllType
            // 
            this.btnAllType.BackColor = Color.White;
            this.btnAllType.Cursor = Cursors.Hand;
            this.btnAllType.FillColor = Color.FromArgb(255, 205, 0);
            this.btnAllType.FillColor2 = Color.FromArgb(220, 155, 40);
            this.btnAllType.FillHoverColor = Color.FromArgb(227, 175, 83);
            this.btnAllType.FillPressColor = Color.FromArgb(176, 124, 32);
            this.btnAllType.FillSelectedColor = Color.FromArgb(176, 124, 32);
            this.btnAllType.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnAllType.ForeColor = Color.Black;
            this.btnAllType.Location = new Point(9, 6);
            this.btnAllType.MinimumSize = new Size(1, 1);
            this.btnAllType.Name = "btnAllType";
            this.btnAllType.Radius = 9;
            this.btnAllType.RectColor = Color.FromArgb(255, 205, 0);
            this.btnAllType.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.btnAllType.RectPressColor = Color.FromArgb(176, 124, 32);
            this.btnAllType.RectSelectedColor = Color.FromArgb(176, 124, 32);
            this.btnAllType.Size = new Size(100, 50);
            this.btnAllType.Style = UIStyle.Custom;
            this.btnAllType.StyleCustomMode = true;
            this.btnAllType.TabIndex = 13;
            this.btnAllType.Text = "全部";
            this.btnAllType.TipsColor = Color.FromArgb(255, 205, 0);
            this.btnAllType.TipsFont = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnAllType.TipsForeColor = Color.Black;
            this.btnAllType.TipsText = "463";
            this.btnAllType.Click += new EventHandler(this.btnAllType_Click);
            // 
            // btnFoodTypeNext
            // 
            this.btnFoodTypeNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFoodTypeNext.BackColor = Color.White;
            this.btnFoodTypeNext.Cursor = Cursors.Hand;
            this.btnFoodTypeNext.Enabled = false;
            this.btnFoodTypeNext.FillColor = Color.White;
            this.btnFoodTypeNext.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnFoodTypeNext.FillDisableColor = Color.White;
            this.btnFoodTypeNext.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnFoodTypeNext.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnFoodTypeNext.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnFoodTypeNext.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodTypeNext.ForeColor = Color.Black;
            this.btnFoodTypeNext.ForeDisableColor = Color.LightGray;
            this.btnFoodTypeNext.Location = new Point(763, 5);
            this.btnFoodTypeNext.MinimumSize = new Size(1, 1);
            this.btnFoodTypeNext.Name = "btnFoodTypeNext";
            this.btnFoodTypeNext.Radius = 9;
            this.btnFoodTypeNext.RadiusSides = UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom;
            this.btnFoodTypeNext.RectColor = Color.LightGray;
            this.btnFoodTypeNext.RectDisableColor = Color.FromArgb(224, 224, 224);
            this.btnFoodTypeNext.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnFoodTypeNext.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnFoodTypeNext.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnFoodTypeNext.Size = new Size(75, 55);
            this.btnFoodTypeNext.Style = UIStyle.Custom;
            this.btnFoodTypeNext.StyleCustomMode = true;
            this.btnFoodTypeNext.Symbol = 361697;
            this.btnFoodTypeNext.SymbolColor = Color.Black;
            this.btnFoodTypeNext.SymbolDisableColor = Color.FromArgb(224, 224, 224);
            this.btnFoodTypeNext.TabIndex = 12;
            this.btnFoodTypeNext.Tag = "1";
            this.btnFoodTypeNext.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodTypeNext.Click += new EventHandler(this.btnFoodTypeNext_Click);
            // 
            // btnFoodTypePre
            // 
            this.btnFoodTypePre.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFoodTypePre.BackColor = Color.White;
            this.btnFoodTypePre.Cursor = Cursors.Hand;
            this.btnFoodTypePre.Enabled = false;
            this.btnFoodTypePre.FillColor = Color.White;
            this.btnFoodTypePre.FillColor2 = Color.FromArgb(230, 80, 80);
            this.btnFoodTypePre.FillDisableColor = Color.White;
            this.btnFoodTypePre.FillHoverColor = Color.FromArgb(235, 115, 115);
            this.btnFoodTypePre.FillPressColor = Color.FromArgb(184, 64, 64);
            this.btnFoodTypePre.FillSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnFoodTypePre.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodTypePre.ForeColor = Color.Black;
            this.btnFoodTypePre.ForeDisableColor = Color.LightGray;
            this.btnFoodTypePre.Location = new Point(689, 5);
            this.btnFoodTypePre.MinimumSize = new Size(1, 1);
            this.btnFoodTypePre.Name = "btnFoodTypePre";
            this.btnFoodTypePre.Radius = 9;
            this.btnFoodTypePre.RadiusSides = UICornerRadiusSides.LeftTop | UICornerRadiusSides.LeftBottom;
            this.btnFoodTypePre.RectColor = Color.LightGray;
            this.btnFoodTypePre.RectDisableColor = Color.FromArgb(224, 224, 224);
            this.btnFoodTypePre.RectHoverColor = Color.FromArgb(235, 115, 115);
            this.btnFoodTypePre.RectPressColor = Color.FromArgb(184, 64, 64);
            this.btnFoodTypePre.RectSelectedColor = Color.FromArgb(184, 64, 64);
            this.btnFoodTypePre.Size = new Size(75, 55);
            this.btnFoodTypePre.Style = UIStyle.Custom;
            this.btnFoodTypePre.StyleCustomMode = true;
            this.btnFoodTypePre.Symbol = 361696;
            this.btnFoodTypePre.SymbolColor = Color.Black;
            this.btnFoodTypePre.SymbolDisableColor = Color.FromArgb(224, 224, 224);
            this.btnFoodTypePre.TabIndex = 11;
            this.btnFoodTypePre.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodTypePre.Click += new EventHandler(this.btnFoodTypePre_Click);
            // 
            // fly_foodlist
            // 
            this.fly_foodlist.Dock = DockStyle.Fill;
            this.fly_foodlist.FillColor = Color.FromArgb(8, 12, 16);
            this.fly_foodlist.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.fly_foodlist.Location = new Point(510, 182);
            this.fly_foodlist.Margin = new Padding(4, 5, 4, 5);
            this.fly_foodlist.MinimumSize = new Size(1, 1);
            this.fly_foodlist.Name = "fly_foodlist";
            this.fly_foodlist.Padding = new Padding(3, 3, 3, 0);
            this.fly_foodlist.RectColor = Color.FromArgb(8, 12, 16);
            this.fly_foodlist.ShowText = false;
            this.fly_foodlist.Size = new Size(856, 601);
            this.fly_foodlist.Style = UIStyle.Custom;
            this.fly_foodlist.TabIndex = 4;
            this.fly_foodlist.Text = "uiFlowLayoutPanel1";
            this.fly_foodlist.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // FOrdering
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(8, 12, 16);
            this.ClientSize = new Size(1366, 788);
            this.Controls.Add(this.fly_foodlist);
            this.Controls.Add(this.pnl_center_top_foodtype);
            this.Controls.Add(this.pnl_left_cmd);
            this.Controls.Add(this.pnl_left);
            this.Controls.Add(this.pnl_top_cmd);
            this.Controls.Add(this.pnl_tottom);
            this.KeyPreview = true;
            this.Name = "FOrdering";
            this.Style = UIStyle.Custom;
            this.Text = "Form1";
            this.ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            this.ReceiveParams += new OnReceiveParams(this.FOrdering_ReceiveParams);
            this.Activated += new EventHandler(this.FOrdering_Activated);
            this.FormClosed += new FormClosedEventHandler(this.FOrdering_FormClosed);
            this.Load += new EventHandler(this.FOrdering_Load);
            this.Shown += new EventHandler(this.Form1_Shown);
            this.KeyPress += new KeyPressEventHandler(this.FOrdering_KeyPress);
            this.pnl_top_cmd.ResumeLayout(false);
            this.pnl_left.ResumeLayout(false);
            this.pnl_left_top.ResumeLayout(false);
            this.pnl_left_bottom.ResumeLayout(false);
            this.pnl_left_bottom.PerformLayout();
            this.pnl_left_cmd.ResumeLayout(false);
            this.pnl_center_top_foodtype.ResumeLayout(false);
            this.pnl_center_top_foodtype1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
