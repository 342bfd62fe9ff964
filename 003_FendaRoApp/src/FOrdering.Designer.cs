using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    partial class FOrdering
    {
        private void InitializeComponent()
        {

            pnl_top_cmd = new Sunny.UI.UIPanel();
            btnMore = new Sunny.UI.UISymbolButton();
            btnOpenMoneyBox = new Sunny.UI.UISymbolButton();
            btnTableOpt = new Sunny.UI.UISymbolButton();
            txtInput = new UIKeyboardEditBox();
            btnGotoTables = new Sunny.UI.UISymbolButton();
            avtUserInfo = new Sunny.UI.UIAvatar();
            sbtNetStatus = new Sunny.UI.UISymbolButton();
            sbtPrinterStatus = new Sunny.UI.UISymbolButton();
            sbtHelp = new Sunny.UI.UISymbolButton();
            sbtMore = new Sunny.UI.UISymbolButton();
            sbtCallNo = new Sunny.UI.UISymbolButton();
            sbtMessage = new Sunny.UI.UISymbolButton();
            lblDeskName = new Sunny.UI.UILabel();
            sbtHome = new Sunny.UI.UISymbolButton();
            pnl_tottom = new Sunny.UI.UIPanel();
            pnl_left = new Sunny.UI.UIPanel();
            layOrdering = new Sunny.UI.UIFlowLayoutPanel();
            pnl_left_top = new Sunny.UI.UIPanel();
            lblMemberPhone = new Sunny.UI.UILabel();
            lblMemberAmount = new Sunny.UI.UILabel();
            uiLine2 = new Sunny.UI.UILine();
            uiLine1 = new Sunny.UI.UILine();
            btnGetMember = new Sunny.UI.UISymbolLabel();
            uiSymbolButton8 = new Sunny.UI.UISymbolButton();
            uiLabel2 = new Sunny.UI.UILabel();
            pnl_left_bottom = new Sunny.UI.UIPanel();
            lblAllAmount = new Label();
            btnSetReduceAmount = new Sunny.UI.UISymbolButton();
            uiLabel4 = new Sunny.UI.UILabel();
            btnOrderingCheck = new Sunny.UI.UISymbolButton();
            btnSetPayment = new Sunny.UI.UISymbolButton();
            lblAmount = new Sunny.UI.UILabel();
            uiLabel1 = new Sunny.UI.UILabel();
            btnPrintOrdering = new Sunny.UI.UISymbolButton();
            lblSumQuantity = new Sunny.UI.UILabel();
            pnl_left_cmd = new Sunny.UI.UIPanel();
            btnChangePrice = new Sunny.UI.UIButton();
            btnRefund = new Sunny.UI.UIButton();
            btnCancel = new Sunny.UI.UIButton();
            btnOrderData = new Sunny.UI.UIButton();
            btnRemoveRow = new Sunny.UI.UIButton();
            btnSetDiscount = new Sunny.UI.UIButton();
            btnPresent = new Sunny.UI.UIButton();
            btnParcel = new Sunny.UI.UIButton();
            btnRowRemark = new Sunny.UI.UIButton();
            pnl_left_number = new Sunny.UI.UIPanel();
            btnCutQty = new Sunny.UI.UISymbolButton();
            btnAddQty = new Sunny.UI.UISymbolButton();
            btnSetFeed = new Sunny.UI.UIButton();
            btnSetTask = new Sunny.UI.UIButton();
            pnl_center_top_foodtype = new Sunny.UI.UIPanel();
            pnl_center_top_foodtype1 = new Sunny.UI.UIPanel();
            btnFoodListNext = new Sunny.UI.UISymbolButton();
            btnFoodListPre = new Sunny.UI.UISymbolButton();
            btnFoodType_1 = new Sunny.UI.UIButton();
            btnAllType = new Sunny.UI.UIButton();
            btnFoodTypeNext = new Sunny.UI.UISymbolButton();
            btnFoodTypePre = new Sunny.UI.UISymbolButton();
            fly_foodlist = new Sunny.UI.UIFlowLayoutPanel();
            pnl_top_cmd.SuspendLayout();
            pnl_left.SuspendLayout();
            this.pnl_left_top.SuspendLayout();
            pnl_left_bottom.SuspendLayout();
            pnl_left_cmd.SuspendLayout();
            pnl_center_top_foodtype.SuspendLayout();
            pnl_center_top_foodtype1.SuspendLayout();
            SuspendLayout();
            // 
            // pnl_top_cmd
            // 
            pnl_top_cmd.Controls.Add(btnMore);
            pnl_top_cmd.Controls.Add(btnOpenMoneyBox);
            pnl_top_cmd.Controls.Add(btnTableOpt);
            pnl_top_cmd.Controls.Add(txtInput);
            pnl_top_cmd.Controls.Add(btnGotoTables);
            pnl_top_cmd.Controls.Add(avtUserInfo);
            pnl_top_cmd.Controls.Add(sbtNetStatus);
            pnl_top_cmd.Controls.Add(sbtPrinterStatus);
            pnl_top_cmd.Controls.Add(sbtHelp);
            pnl_top_cmd.Controls.Add(sbtMore);
            pnl_top_cmd.Controls.Add(sbtCallNo);
            pnl_top_cmd.Controls.Add(sbtMessage);
            pnl_top_cmd.Controls.Add(lblDeskName);
            pnl_top_cmd.Controls.Add(sbtHome);
            pnl_top_cmd.Dock = DockStyle.Top;
            pnl_top_cmd.FillColor = Color.FromArgb(8, 12, 16);
            pnl_top_cmd.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnl_top_cmd.Location = new Point(0, 0);
            pnl_top_cmd.Margin = new Padding(4, 5, 4, 5);
            pnl_top_cmd.MinimumSize = new Size(1, 1);
            pnl_top_cmd.Name = "pnl_top_cmd";
            pnl_top_cmd.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            pnl_top_cmd.RectColor = Color.FromArgb(8, 12, 16);
            pnl_top_cmd.RectSides = ToolStripStatusLabelBorderSides.None;
            pnl_top_cmd.Size = new Size(1366, 52);
            pnl_top_cmd.Style = Sunny.UI.UIStyle.Custom;
            pnl_top_cmd.StyleCustomMode = true;
            pnl_top_cmd.TabIndex = 0;
            pnl_top_cmd.Text = null;
            pnl_top_cmd.TextAlignment = ContentAlignment.MiddleCenter;
            pnl_top_cmd.Click += pnl_top_cmd_Click;
            // 
            // btnMore
            // 
            btnMore.Cursor = Cursors.Hand;
            btnMore.FillColor = Color.FromArgb(73, 75, 85);
            btnMore.FillColor2 = Color.FromArgb(230, 80, 80);
            btnMore.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnMore.FillPressColor = Color.FromArgb(184, 64, 64);
            btnMore.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnMore.Font = new Font("宋体", 11F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnMore.ImageAlign = ContentAlignment.MiddleRight;
            btnMore.Location = new Point(403, 6);
            btnMore.MinimumSize = new Size(1, 1);
            btnMore.Name = "btnMore";
            btnMore.Padding = new Padding(0, 0, 5, 0);
            btnMore.Radius = 9;
            btnMore.RectColor = Color.FromArgb(73, 75, 85);
            btnMore.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnMore.RectPressColor = Color.FromArgb(184, 64, 64);
            btnMore.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnMore.Size = new Size(109, 40);
            btnMore.Style = Sunny.UI.UIStyle.Custom;
            btnMore.StyleCustomMode = true;
            btnMore.Symbol = 67;
            btnMore.TabIndex = 52;
            btnMore.Text = "更多操作";
            btnMore.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnMore.Click += btnMore_Click;
            // 
            // btnOpenMoneyBox
            // 
            btnOpenMoneyBox.Cursor = Cursors.Hand;
            btnOpenMoneyBox.FillColor = Color.FromArgb(73, 75, 85);
            btnOpenMoneyBox.FillColor2 = Color.FromArgb(230, 80, 80);
            btnOpenMoneyBox.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnOpenMoneyBox.FillPressColor = Color.FromArgb(184, 64, 64);
            btnOpenMoneyBox.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnOpenMoneyBox.Font = new Font("宋体", 11F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnOpenMoneyBox.Location = new Point(891, 6);
            btnOpenMoneyBox.MinimumSize = new Size(1, 1);
            btnOpenMoneyBox.Name = "btnOpenMoneyBox";
            btnOpenMoneyBox.Radius = 9;
            btnOpenMoneyBox.RectColor = Color.FromArgb(73, 75, 85);
            btnOpenMoneyBox.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnOpenMoneyBox.RectPressColor = Color.FromArgb(184, 64, 64);
            btnOpenMoneyBox.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnOpenMoneyBox.Size = new Size(119, 40);
            btnOpenMoneyBox.Style = Sunny.UI.UIStyle.Custom;
            btnOpenMoneyBox.StyleCustomMode = true;
            btnOpenMoneyBox.Symbol = 61596;
            btnOpenMoneyBox.TabIndex = 51;
            btnOpenMoneyBox.Text = "开钱箱";
            btnOpenMoneyBox.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnOpenMoneyBox.Click += btnOpenMoneyBox_Click;
            // 
            // btnTableOpt
            // 
            btnTableOpt.Cursor = Cursors.Hand;
            btnTableOpt.FillColor = Color.FromArgb(73, 75, 85);
            btnTableOpt.FillColor2 = Color.FromArgb(230, 80, 80);
            btnTableOpt.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnTableOpt.FillPressColor = Color.FromArgb(184, 64, 64);
            btnTableOpt.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnTableOpt.Font = new Font("宋体", 11F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnTableOpt.ImageAlign = ContentAlignment.MiddleRight;
            btnTableOpt.Location = new Point(779, 6);
            btnTableOpt.MinimumSize = new Size(1, 1);
            btnTableOpt.Name = "btnTableOpt";
            btnTableOpt.Padding = new Padding(0, 0, 5, 0);
            btnTableOpt.Radius = 9;
            btnTableOpt.RectColor = Color.FromArgb(73, 75, 85);
            btnTableOpt.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnTableOpt.RectPressColor = Color.FromArgb(184, 64, 64);
            btnTableOpt.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnTableOpt.Size = new Size(109, 40);
            btnTableOpt.Style = Sunny.UI.UIStyle.Custom;
            btnTableOpt.StyleCustomMode = true;
            btnTableOpt.Symbol = 67;
            btnTableOpt.TabIndex = 46;
            btnTableOpt.Text = "桌台操作";
            btnTableOpt.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnTableOpt.Click += btnTableOpt_Click;
            // 
            // txtInput
            // 
            txtInput.FillColor = Color.FromArgb(84, 85, 102);
            txtInput.FillColor2 = Color.FromArgb(253, 249, 241);
            txtInput.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtInput.ForeColor = Color.White;
            txtInput.ImeMode = ImeMode.Disable;
            txtInput.Location = new Point(516, 5);
            txtInput.Margin = new Padding(4, 5, 4, 5);
            txtInput.MinimumSize = new Size(63, 0);
            txtInput.Name = "txtInput";
            txtInput.Padding = new Padding(5, 0, 60, 2);
            txtInput.Radius = 9;
            txtInput.RectColor = Color.White;
            txtInput.RectSides = ToolStripStatusLabelBorderSides.None;
            txtInput.ShowText = false;
            txtInput.Size = new Size(260, 42);
            txtInput.Style = Sunny.UI.UIStyle.Custom;
            txtInput.StyleCustomMode = true;
            txtInput.SymbolDropDown = 261724;
            txtInput.SymbolNormal = 261724;
            txtInput.SymbolSize = 40;
            txtInput.TabIndex = 45;
            txtInput.TextAlignment = ContentAlignment.MiddleLeft;
            txtInput.Watermark = "首字母/助记码/支付码";
            txtInput.OkButtonClick += txtInput_OkButtonClick;
            txtInput.KeyPress += txtInput_KeyPress;
            txtInput.TextChanged += txtInput_TextChanged;
            txtInput.Enter += txtInput_Enter;
            txtInput.Leave += txtInput_Leave;
            // 
            // btnGotoTables
            // 
            btnGotoTables.Cursor = Cursors.Hand;
            btnGotoTables.FillColor = Color.FromArgb(73, 75, 85);
            btnGotoTables.FillColor2 = Color.FromArgb(230, 80, 80);
            btnGotoTables.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnGotoTables.FillPressColor = Color.FromArgb(184, 64, 64);
            btnGotoTables.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnGotoTables.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnGotoTables.Location = new Point(106, 7);
            btnGotoTables.MinimumSize = new Size(1, 1);
            btnGotoTables.Name = "btnGotoTables";
            btnGotoTables.Radius = 40;
            btnGotoTables.RectColor = Color.FromArgb(73, 75, 85);
            btnGotoTables.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnGotoTables.RectPressColor = Color.FromArgb(184, 64, 64);
            btnGotoTables.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnGotoTables.Size = new Size(112, 40);
            btnGotoTables.Style = Sunny.UI.UIStyle.Custom;
            btnGotoTables.StyleCustomMode = true;
            btnGotoTables.Symbol = 61573;
            btnGotoTables.TabIndex = 10;
            btnGotoTables.Text = "桌台";
            btnGotoTables.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnGotoTables.Click += btnGotoTables_Click;
            // 
            // avtUserInfo
            // 
            avtUserInfo.AvatarSize = 42;
            avtUserInfo.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            avtUserInfo.Icon = Sunny.UI.UIAvatar.UIIcon.Image;
            avtUserInfo.Image = Properties.Resources.tx;
            avtUserInfo.Location = new Point(1337, 3);
            avtUserInfo.MinimumSize = new Size(1, 1);
            avtUserInfo.Name = "avtUserInfo";
            avtUserInfo.Size = new Size(42, 42);
            avtUserInfo.Style = Sunny.UI.UIStyle.Custom;
            avtUserInfo.SymbolSize = 28;
            avtUserInfo.TabIndex = 9;
            avtUserInfo.Text = "uiAvatar1";
            avtUserInfo.Visible = false;
            // 
            // sbtNetStatus
            // 
            sbtNetStatus.Cursor = Cursors.Hand;
            sbtNetStatus.FillColor = Color.FromArgb(73, 75, 85);
            sbtNetStatus.FillColor2 = Color.FromArgb(230, 80, 80);
            sbtNetStatus.FillHoverColor = Color.FromArgb(235, 115, 115);
            sbtNetStatus.FillPressColor = Color.FromArgb(184, 64, 64);
            sbtNetStatus.FillSelectedColor = Color.FromArgb(184, 64, 64);
            sbtNetStatus.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sbtNetStatus.IsCircle = true;
            sbtNetStatus.Location = new Point(1254, 6);
            sbtNetStatus.MinimumSize = new Size(1, 1);
            sbtNetStatus.Name = "sbtNetStatus";
            sbtNetStatus.Radius = 40;
            sbtNetStatus.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            sbtNetStatus.RectColor = Color.FromArgb(73, 75, 85);
            sbtNetStatus.RectHoverColor = Color.FromArgb(235, 115, 115);
            sbtNetStatus.RectPressColor = Color.FromArgb(184, 64, 64);
            sbtNetStatus.RectSelectedColor = Color.FromArgb(184, 64, 64);
            sbtNetStatus.Size = new Size(40, 40);
            sbtNetStatus.Style = Sunny.UI.UIStyle.Custom;
            sbtNetStatus.StyleCustomMode = true;
            sbtNetStatus.Symbol = 361931;
            sbtNetStatus.SymbolOffset = new Point(-5, 0);
            sbtNetStatus.SymbolSize = 32;
            sbtNetStatus.TabIndex = 8;
            sbtNetStatus.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sbtNetStatus.Visible = false;
            // 
            // sbtPrinterStatus
            // 
            sbtPrinterStatus.Cursor = Cursors.Hand;
            sbtPrinterStatus.FillColor = Color.FromArgb(73, 75, 85);
            sbtPrinterStatus.FillColor2 = Color.FromArgb(230, 80, 80);
            sbtPrinterStatus.FillHoverColor = Color.FromArgb(235, 115, 115);
            sbtPrinterStatus.FillPressColor = Color.FromArgb(184, 64, 64);
            sbtPrinterStatus.FillSelectedColor = Color.FromArgb(184, 64, 64);
            sbtPrinterStatus.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sbtPrinterStatus.IsCircle = true;
            sbtPrinterStatus.Location = new Point(1210, 6);
            sbtPrinterStatus.MinimumSize = new Size(1, 1);
            sbtPrinterStatus.Name = "sbtPrinterStatus";
            sbtPrinterStatus.Radius = 40;
            sbtPrinterStatus.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            sbtPrinterStatus.RectColor = Color.FromArgb(73, 75, 85);
            sbtPrinterStatus.RectHoverColor = Color.FromArgb(235, 115, 115);
            sbtPrinterStatus.RectPressColor = Color.FromArgb(184, 64, 64);
            sbtPrinterStatus.RectSelectedColor = Color.FromArgb(184, 64, 64);
            sbtPrinterStatus.Size = new Size(40, 40);
            sbtPrinterStatus.Style = Sunny.UI.UIStyle.Custom;
            sbtPrinterStatus.StyleCustomMode = true;
            sbtPrinterStatus.Symbol = 57594;
            sbtPrinterStatus.SymbolOffset = new Point(1, 1);
            sbtPrinterStatus.SymbolSize = 28;
            sbtPrinterStatus.TabIndex = 7;
            sbtPrinterStatus.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sbtPrinterStatus.Visible = false;
            // 
            // sbtHelp
            // 
            sbtHelp.Cursor = Cursors.Hand;
            sbtHelp.FillColor = Color.FromArgb(73, 75, 85);
            sbtHelp.FillColor2 = Color.FromArgb(230, 80, 80);
            sbtHelp.FillHoverColor = Color.FromArgb(235, 115, 115);
            sbtHelp.FillPressColor = Color.FromArgb(184, 64, 64);
            sbtHelp.FillSelectedColor = Color.FromArgb(184, 64, 64);
            sbtHelp.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sbtHelp.IsCircle = true;
            sbtHelp.Location = new Point(1166, 6);
            sbtHelp.MinimumSize = new Size(1, 1);
            sbtHelp.Name = "sbtHelp";
            sbtHelp.Radius = 40;
            sbtHelp.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            sbtHelp.RectColor = Color.FromArgb(73, 75, 85);
            sbtHelp.RectHoverColor = Color.FromArgb(235, 115, 115);
            sbtHelp.RectPressColor = Color.FromArgb(184, 64, 64);
            sbtHelp.RectSelectedColor = Color.FromArgb(184, 64, 64);
            sbtHelp.Size = new Size(40, 40);
            sbtHelp.Style = Sunny.UI.UIStyle.Custom;
            sbtHelp.StyleCustomMode = true;
            sbtHelp.Symbol = 358595;
            sbtHelp.SymbolSize = 28;
            sbtHelp.TabIndex = 6;
            sbtHelp.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sbtHelp.Visible = false;
            // 
            // sbtMore
            // 
            sbtMore.Cursor = Cursors.Hand;
            sbtMore.FillColor = Color.FromArgb(73, 75, 85);
            sbtMore.FillColor2 = Color.FromArgb(230, 80, 80);
            sbtMore.FillHoverColor = Color.FromArgb(235, 115, 115);
            sbtMore.FillPressColor = Color.FromArgb(184, 64, 64);
            sbtMore.FillSelectedColor = Color.FromArgb(184, 64, 64);
            sbtMore.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sbtMore.IsCircle = true;
            sbtMore.Location = new Point(1123, 6);
            sbtMore.MinimumSize = new Size(1, 1);
            sbtMore.Name = "sbtMore";
            sbtMore.Radius = 40;
            sbtMore.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            sbtMore.RectColor = Color.FromArgb(73, 75, 85);
            sbtMore.RectHoverColor = Color.FromArgb(235, 115, 115);
            sbtMore.RectPressColor = Color.FromArgb(184, 64, 64);
            sbtMore.RectSelectedColor = Color.FromArgb(184, 64, 64);
            sbtMore.Size = new Size(40, 40);
            sbtMore.Style = Sunny.UI.UIStyle.Custom;
            sbtMore.StyleCustomMode = true;
            sbtMore.Symbol = 61449;
            sbtMore.SymbolOffset = new Point(0, 2);
            sbtMore.SymbolSize = 28;
            sbtMore.TabIndex = 5;
            sbtMore.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sbtMore.Visible = false;
            sbtMore.Click += sbtMore_Click;
            // 
            // sbtCallNo
            // 
            sbtCallNo.Cursor = Cursors.Hand;
            sbtCallNo.FillColor = Color.FromArgb(73, 75, 85);
            sbtCallNo.FillColor2 = Color.FromArgb(230, 80, 80);
            sbtCallNo.FillHoverColor = Color.FromArgb(235, 115, 115);
            sbtCallNo.FillPressColor = Color.FromArgb(184, 64, 64);
            sbtCallNo.FillSelectedColor = Color.FromArgb(184, 64, 64);
            sbtCallNo.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            sbtCallNo.Location = new Point(1036, 4);
            sbtCallNo.MinimumSize = new Size(1, 1);
            sbtCallNo.Name = "sbtCallNo";
            sbtCallNo.Radius = 40;
            sbtCallNo.RectColor = Color.FromArgb(73, 75, 85);
            sbtCallNo.RectHoverColor = Color.FromArgb(235, 115, 115);
            sbtCallNo.RectPressColor = Color.FromArgb(184, 64, 64);
            sbtCallNo.RectSelectedColor = Color.FromArgb(184, 64, 64);
            sbtCallNo.Size = new Size(95, 40);
            sbtCallNo.Style = Sunny.UI.UIStyle.Custom;
            sbtCallNo.StyleCustomMode = true;
            sbtCallNo.Symbol = 361479;
            sbtCallNo.TabIndex = 4;
            sbtCallNo.Text = "叫号";
            sbtCallNo.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sbtCallNo.Visible = false;
            sbtCallNo.Click += sbtCallNo_Click;
            // 
            // sbtMessage
            // 
            sbtMessage.Cursor = Cursors.Hand;
            sbtMessage.FillColor = Color.FromArgb(73, 75, 85);
            sbtMessage.FillColor2 = Color.FromArgb(230, 80, 80);
            sbtMessage.FillHoverColor = Color.FromArgb(235, 115, 115);
            sbtMessage.FillPressColor = Color.FromArgb(184, 64, 64);
            sbtMessage.FillSelectedColor = Color.FromArgb(184, 64, 64);
            sbtMessage.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sbtMessage.IsCircle = true;
            sbtMessage.Location = new Point(1286, 6);
            sbtMessage.MinimumSize = new Size(1, 1);
            sbtMessage.Name = "sbtMessage";
            sbtMessage.Radius = 40;
            sbtMessage.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            sbtMessage.RectColor = Color.FromArgb(73, 75, 85);
            sbtMessage.RectHoverColor = Color.FromArgb(235, 115, 115);
            sbtMessage.RectPressColor = Color.FromArgb(184, 64, 64);
            sbtMessage.RectSelectedColor = Color.FromArgb(184, 64, 64);
            sbtMessage.ShowTips = true;
            sbtMessage.Size = new Size(60, 40);
            sbtMessage.Style = Sunny.UI.UIStyle.Custom;
            sbtMessage.StyleCustomMode = true;
            sbtMessage.Symbol = 361683;
            sbtMessage.SymbolOffset = new Point(-2, 0);
            sbtMessage.SymbolSize = 28;
            sbtMessage.TabIndex = 2;
            sbtMessage.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sbtMessage.TipsText = "3";
            sbtMessage.Visible = false;
            // 
            // lblDeskName
            // 
            lblDeskName.Font = new Font("宋体", 15F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblDeskName.ForeColor = Color.White;
            lblDeskName.Location = new Point(233, 8);
            lblDeskName.Name = "lblDeskName";
            lblDeskName.Size = new Size(172, 40);
            lblDeskName.Style = Sunny.UI.UIStyle.Custom;
            lblDeskName.StyleCustomMode = true;
            lblDeskName.TabIndex = 1;
            lblDeskName.Text = "点餐";
            lblDeskName.TextAlign = ContentAlignment.MiddleLeft;
            lblDeskName.Click += lblDeskName_Click;
            // 
            // sbtHome
            // 
            sbtHome.Cursor = Cursors.Hand;
            sbtHome.FillColor = Color.FromArgb(84, 85, 102);
            sbtHome.FillColor2 = Color.FromArgb(230, 80, 80);
            sbtHome.FillHoverColor = Color.FromArgb(235, 115, 115);
            sbtHome.FillPressColor = Color.FromArgb(184, 64, 64);
            sbtHome.FillSelectedColor = Color.FromArgb(184, 64, 64);
            sbtHome.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            sbtHome.Location = new Point(0, 6);
            sbtHome.MinimumSize = new Size(1, 1);
            sbtHome.Name = "sbtHome";
            sbtHome.Radius = 40;
            sbtHome.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            sbtHome.RectColor = Color.FromArgb(84, 85, 102);
            sbtHome.RectHoverColor = Color.FromArgb(235, 115, 115);
            sbtHome.RectPressColor = Color.FromArgb(184, 64, 64);
            sbtHome.RectSelectedColor = Color.FromArgb(184, 64, 64);
            sbtHome.Size = new Size(100, 40);
            sbtHome.Style = Sunny.UI.UIStyle.Custom;
            sbtHome.StyleCustomMode = true;
            sbtHome.Symbol = 61514;
            sbtHome.TabIndex = 0;
            sbtHome.Text = "返回";
            sbtHome.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sbtHome.Click += sbtHome_Click;
            // 
            // pnl_tottom
            // 
            pnl_tottom.Dock = DockStyle.Bottom;
            pnl_tottom.FillColor = Color.FromArgb(8, 12, 16);
            pnl_tottom.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnl_tottom.Location = new Point(0, 783);
            pnl_tottom.Margin = new Padding(4, 5, 4, 5);
            pnl_tottom.MinimumSize = new Size(1, 1);
            pnl_tottom.Name = "pnl_tottom";
            pnl_tottom.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            pnl_tottom.RectColor = Color.FromArgb(8, 12, 16);
            pnl_tottom.RectSides = ToolStripStatusLabelBorderSides.None;
            pnl_tottom.Size = new Size(1366, 5);
            pnl_tottom.Style = Sunny.UI.UIStyle.Custom;
            pnl_tottom.StyleCustomMode = true;
            pnl_tottom.TabIndex = 0;
            pnl_tottom.Text = null;
            pnl_tottom.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // pnl_left
            // 
            pnl_left.Controls.Add(layOrdering);
            pnl_left.Controls.Add(pnl_left_top);
            pnl_left.Controls.Add(uiSymbolButton8);
            pnl_left.Controls.Add(uiLabel2);
            pnl_left.Controls.Add(pnl_left_bottom);
            pnl_left.Dock = DockStyle.Left;
            pnl_left.FillColor = Color.White;
            pnl_left.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnl_left.Location = new Point(0, 52);
            pnl_left.Margin = new Padding(4, 5, 4, 5);
            pnl_left.MinimumSize = new Size(1, 1);
            pnl_left.Name = "pnl_left";
            pnl_left.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            pnl_left.RectColor = Color.FromArgb(224, 224, 224);
            pnl_left.RectSides = ToolStripStatusLabelBorderSides.None;
            pnl_left.Size = new Size(400, 731);
            pnl_left.Style = Sunny.UI.UIStyle.Custom;
            pnl_left.StyleCustomMode = true;
            pnl_left.TabIndex = 1;
            pnl_left.Text = null;
            pnl_left.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // layOrdering
            // 
            layOrdering.Dock = DockStyle.Fill;
            layOrdering.FillColor = Color.White;
            layOrdering.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            layOrdering.Location = new Point(0, 41);
            layOrdering.Margin = new Padding(4, 5, 4, 5);
            layOrdering.MinimumSize = new Size(1, 1);
            layOrdering.Name = "layOrdering";
            layOrdering.Padding = new Padding(2);
            layOrdering.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            layOrdering.RectColor = Color.White;
            layOrdering.ScrollBarBackColor = Color.White;
            layOrdering.ScrollBarColor = Color.Silver;
            layOrdering.ScrollBarHandleWidth = 16;
            layOrdering.ScrollBarWidth = 30;
            layOrdering.ShowText = false;
            layOrdering.Size = new Size(400, 544);
            layOrdering.Style = Sunny.UI.UIStyle.Custom;
            layOrdering.StyleCustomMode = true;
            layOrdering.TabIndex = 9;
            layOrdering.Text = "fly_shipping";
            layOrdering.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // pnl_left_top
            // 
            this.pnl_left_top.BackColor = Color.White;
            this.pnl_left_top.Controls.Add(lblMemberPhone);
            this.pnl_left_top.Controls.Add(lblMemberAmount);
            this.pnl_left_top.Controls.Add(uiLine2);
            this.pnl_left_top.Controls.Add(uiLine1);
            this.pnl_left_top.Controls.Add(btnGetMember);
            this.pnl_left_top.Dock = DockStyle.Top;
            this.pnl_left_top.FillColor = Color.White;
            this.pnl_left_top.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.pnl_left_top.Location = new Point(0, 0);
            this.pnl_left_top.Margin = new Padding(4, 5, 4, 5);
            this.pnl_left_top.MinimumSize = new Size(1, 1);
            this.pnl_left_top.Name = "pnl_left_top";
            this.pnl_left_top.Padding = new Padding(15, 0, 15, 0);
            this.pnl_left_top.Radius = 9;
            this.pnl_left_top.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnl_left_top.RectColor = Color.FromArgb(224, 224, 224);
            this.pnl_left_top.RectSides = ToolStripStatusLabelBorderSides.None;
            this.pnl_left_top.Size = new Size(400, 41);
            this.pnl_left_top.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_left_top.StyleCustomMode = true;
            this.pnl_left_top.TabIndex = 8;
            this.pnl_left_top.Text = null;
            this.pnl_left_top.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // lblMemberPhone
            // 
            lblMemberPhone.BackColor = Color.White;
            lblMemberPhone.Font = new Font("宋体", 12F);
            lblMemberPhone.ForeColor = Color.Black;
            lblMemberPhone.Location = new Point(127, 4);
            lblMemberPhone.Name = "lblMemberPhone";
            lblMemberPhone.Size = new Size(104, 33);
            lblMemberPhone.Style = Sunny.UI.UIStyle.Custom;
            lblMemberPhone.StyleCustomMode = true;
            lblMemberPhone.TabIndex = 10;
            lblMemberPhone.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMemberAmount
            // 
            lblMemberAmount.BackColor = Color.White;
            lblMemberAmount.Font = new Font("宋体", 12F);
            lblMemberAmount.ForeColor = Color.Black;
            lblMemberAmount.Location = new Point(247, 4);
            lblMemberAmount.Name = "lblMemberAmount";
            lblMemberAmount.Size = new Size(132, 33);
            lblMemberAmount.Style = Sunny.UI.UIStyle.Custom;
            lblMemberAmount.StyleCustomMode = true;
            lblMemberAmount.TabIndex = 9;
            lblMemberAmount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLine2
            // 
            uiLine2.BackColor = Color.White;
            uiLine2.Direction = Sunny.UI.UILine.LineDirection.Vertical;
            uiLine2.FillColor = Color.White;
            uiLine2.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLine2.LineColor = Color.FromArgb(224, 224, 224);
            uiLine2.LineColor2 = Color.FromArgb(80, 160, 255);
            uiLine2.Location = new Point(238, 11);
            uiLine2.MinimumSize = new Size(1, 1);
            uiLine2.Name = "uiLine2";
            uiLine2.Size = new Size(6, 19);
            uiLine2.Style = Sunny.UI.UIStyle.Custom;
            uiLine2.StyleCustomMode = true;
            uiLine2.TabIndex = 3;
            // 
            // uiLine1
            // 
            uiLine1.BackColor = Color.White;
            uiLine1.FillColor = Color.White;
            uiLine1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLine1.LineColor = Color.FromArgb(224, 224, 224);
            uiLine1.LineColor2 = Color.FromArgb(80, 160, 255);
            uiLine1.Location = new Point(22, 37);
            uiLine1.MinimumSize = new Size(1, 1);
            uiLine1.Name = "uiLine1";
            uiLine1.Size = new Size(360, 7);
            uiLine1.Style = Sunny.UI.UIStyle.Custom;
            uiLine1.StyleCustomMode = true;
            uiLine1.TabIndex = 2;
            // 
            // btnGetMember
            // 
            btnGetMember.BackColor = Color.White;
            btnGetMember.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnGetMember.Location = new Point(5, 4);
            btnGetMember.MinimumSize = new Size(1, 1);
            btnGetMember.Name = "btnGetMember";
            btnGetMember.Size = new Size(112, 33);
            btnGetMember.Style = Sunny.UI.UIStyle.Custom;
            btnGetMember.StyleCustomMode = true;
            btnGetMember.Symbol = 362533;
            btnGetMember.SymbolColor = Color.FromArgb(195, 152, 74);
            btnGetMember.TabIndex = 0;
            btnGetMember.Text = "会员登录";
            btnGetMember.Click += btnGetMember_Click;
            // 
            // uiSymbolButton8
            // 
            uiSymbolButton8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            uiSymbolButton8.BackColor = Color.FromArgb(249, 235, 235);
            uiSymbolButton8.Cursor = Cursors.Hand;
            uiSymbolButton8.FillColor = Color.FromArgb(203, 83, 85);
            uiSymbolButton8.FillColor2 = Color.FromArgb(230, 80, 80);
            uiSymbolButton8.FillHoverColor = Color.FromArgb(235, 115, 115);
            uiSymbolButton8.FillPressColor = Color.FromArgb(184, 64, 64);
            uiSymbolButton8.FillSelectedColor = Color.FromArgb(184, 64, 64);
            uiSymbolButton8.Font = new Font("宋体", 9.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            uiSymbolButton8.ImageAlign = ContentAlignment.MiddleRight;
            uiSymbolButton8.Location = new Point(289, 587);
            uiSymbolButton8.MinimumSize = new Size(1, 1);
            uiSymbolButton8.Name = "uiSymbolButton8";
            uiSymbolButton8.Radius = 9;
            uiSymbolButton8.RectColor = Color.FromArgb(230, 80, 80);
            uiSymbolButton8.RectHoverColor = Color.FromArgb(235, 115, 115);
            uiSymbolButton8.RectPressColor = Color.FromArgb(184, 64, 64);
            uiSymbolButton8.RectSelectedColor = Color.FromArgb(184, 64, 64);
            uiSymbolButton8.Size = new Size(80, 32);
            uiSymbolButton8.Style = Sunny.UI.UIStyle.Custom;
            uiSymbolButton8.StyleCustomMode = true;
            uiSymbolButton8.Symbol = 361701;
            uiSymbolButton8.SymbolOffset = new Point(3, 1);
            uiSymbolButton8.SymbolSize = 22;
            uiSymbolButton8.TabIndex = 7;
            uiSymbolButton8.Text = "选择优惠";
            uiSymbolButton8.TextAlign = ContentAlignment.MiddleLeft;
            uiSymbolButton8.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolButton8.Visible = false;
            // 
            // uiLabel2
            // 
            uiLabel2.BackColor = Color.FromArgb(249, 235, 235);
            uiLabel2.Dock = DockStyle.Bottom;
            uiLabel2.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            uiLabel2.ForeColor = Color.FromArgb(203, 83, 85);
            uiLabel2.Location = new Point(0, 585);
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Padding = new Padding(28, 0, 0, 0);
            uiLabel2.Size = new Size(400, 40);
            uiLabel2.Style = Sunny.UI.UIStyle.Custom;
            uiLabel2.StyleCustomMode = true;
            uiLabel2.TabIndex = 5;
            uiLabel2.Text = "可参与活动4项";
            uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
            uiLabel2.Visible = false;
            // 
            // pnl_left_bottom
            // 
            pnl_left_bottom.Controls.Add(lblAllAmount);
            pnl_left_bottom.Controls.Add(btnSetReduceAmount);
            pnl_left_bottom.Controls.Add(uiLabel4);
            pnl_left_bottom.Controls.Add(btnOrderingCheck);
            pnl_left_bottom.Controls.Add(btnSetPayment);
            pnl_left_bottom.Controls.Add(lblAmount);
            pnl_left_bottom.Controls.Add(uiLabel1);
            pnl_left_bottom.Controls.Add(btnPrintOrdering);
            pnl_left_bottom.Controls.Add(lblSumQuantity);
            pnl_left_bottom.Dock = DockStyle.Bottom;
            pnl_left_bottom.FillColor = Color.White;
            pnl_left_bottom.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnl_left_bottom.Location = new Point(0, 625);
            pnl_left_bottom.Margin = new Padding(4, 5, 4, 5);
            pnl_left_bottom.MinimumSize = new Size(1, 1);
            pnl_left_bottom.Name = "pnl_left_bottom";
            pnl_left_bottom.Padding = new Padding(15, 0, 15, 0);
            pnl_left_bottom.Radius = 9;
            pnl_left_bottom.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            pnl_left_bottom.RectColor = Color.FromArgb(224, 224, 224);
            pnl_left_bottom.RectSides = ToolStripStatusLabelBorderSides.None;
            pnl_left_bottom.Size = new Size(400, 106);
            pnl_left_bottom.Style = Sunny.UI.UIStyle.Custom;
            pnl_left_bottom.StyleCustomMode = true;
            pnl_left_bottom.TabIndex = 4;
            pnl_left_bottom.Text = null;
            pnl_left_bottom.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // lblAllAmount
            // 
            lblAllAmount.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblAllAmount.AutoSize = true;
            lblAllAmount.BackColor = Color.Transparent;
            lblAllAmount.Font = new Font("Times New Roman", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblAllAmount.ForeColor = Color.Red;
            lblAllAmount.Location = new Point(242, 10);
            lblAllAmount.Name = "lblAllAmount";
            lblAllAmount.Size = new Size(90, 26);
            lblAllAmount.TabIndex = 37;
            lblAllAmount.Text = "1688.00";
            lblAllAmount.Click += btnSetReduceAmount_Click;
            // 
            // btnSetReduceAmount
            // 
            btnSetReduceAmount.BackColor = Color.White;
            btnSetReduceAmount.Cursor = Cursors.Hand;
            btnSetReduceAmount.FillColor = Color.White;
            btnSetReduceAmount.FillColor2 = Color.FromArgb(230, 80, 80);
            btnSetReduceAmount.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnSetReduceAmount.FillPressColor = Color.FromArgb(184, 64, 64);
            btnSetReduceAmount.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnSetReduceAmount.Font = new Font("宋体", 14F);
            btnSetReduceAmount.ForeColor = Color.FromArgb(255, 142, 37);
            btnSetReduceAmount.Location = new Point(343, 6);
            btnSetReduceAmount.MinimumSize = new Size(1, 1);
            btnSetReduceAmount.Name = "btnSetReduceAmount";
            btnSetReduceAmount.RectColor = Color.Transparent;
            btnSetReduceAmount.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnSetReduceAmount.RectPressColor = Color.FromArgb(184, 64, 64);
            btnSetReduceAmount.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnSetReduceAmount.Size = new Size(54, 34);
            btnSetReduceAmount.Style = Sunny.UI.UIStyle.Custom;
            btnSetReduceAmount.StyleCustomMode = true;
            btnSetReduceAmount.Symbol = 0;
            btnSetReduceAmount.TabIndex = 204;
            btnSetReduceAmount.Tag = "7";
            btnSetReduceAmount.Text = "减免";
            btnSetReduceAmount.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSetReduceAmount.Click += btnSetReduceAmount_Click;
            // 
            // uiLabel4
            // 
            uiLabel4.BackColor = Color.White;
            uiLabel4.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel4.ForeColor = Color.Gray;
            uiLabel4.Location = new Point(182, 6);
            uiLabel4.Name = "uiLabel4";
            uiLabel4.Size = new Size(78, 30);
            uiLabel4.Style = Sunny.UI.UIStyle.Custom;
            uiLabel4.StyleCustomMode = true;
            uiLabel4.TabIndex = 142;
            uiLabel4.Text = "合计：";
            uiLabel4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnOrderingCheck
            // 
            btnOrderingCheck.BackColor = Color.White;
            btnOrderingCheck.Cursor = Cursors.Hand;
            btnOrderingCheck.FillColor = Color.FromArgb(251, 251, 251);
            btnOrderingCheck.FillColor2 = Color.FromArgb(230, 80, 80);
            btnOrderingCheck.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnOrderingCheck.FillPressColor = Color.FromArgb(184, 64, 64);
            btnOrderingCheck.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnOrderingCheck.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnOrderingCheck.ForeColor = Color.Black;
            btnOrderingCheck.Location = new Point(3, 44);
            btnOrderingCheck.MinimumSize = new Size(1, 1);
            btnOrderingCheck.Name = "btnOrderingCheck";
            btnOrderingCheck.RectColor = Color.LightGray;
            btnOrderingCheck.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnOrderingCheck.RectPressColor = Color.FromArgb(184, 64, 64);
            btnOrderingCheck.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnOrderingCheck.Size = new Size(111, 56);
            btnOrderingCheck.Style = Sunny.UI.UIStyle.Custom;
            btnOrderingCheck.StyleCustomMode = true;
            btnOrderingCheck.Symbol = 0;
            btnOrderingCheck.TabIndex = 141;
            btnOrderingCheck.Text = "下单";
            btnOrderingCheck.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnOrderingCheck.Click += btnOrderingCheck_Click;
            // 
            // btnSetPayment
            // 
            btnSetPayment.BackColor = Color.White;
            btnSetPayment.Cursor = Cursors.Hand;
            btnSetPayment.FillColor = Color.FromArgb(255, 105, 74);
            btnSetPayment.FillColor2 = Color.FromArgb(203, 83, 85);
            btnSetPayment.FillColorGradient = true;
            btnSetPayment.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnSetPayment.FillPressColor = Color.FromArgb(184, 64, 64);
            btnSetPayment.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnSetPayment.Font = new Font("宋体", 16F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnSetPayment.ImageAlign = ContentAlignment.TopCenter;
            btnSetPayment.Location = new Point(240, 44);
            btnSetPayment.MinimumSize = new Size(1, 1);
            btnSetPayment.Name = "btnSetPayment";
            btnSetPayment.Padding = new Padding(6);
            btnSetPayment.RectColor = Color.FromArgb(244, 43, 36);
            btnSetPayment.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnSetPayment.RectPressColor = Color.FromArgb(184, 64, 64);
            btnSetPayment.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnSetPayment.Size = new Size(157, 56);
            btnSetPayment.Style = Sunny.UI.UIStyle.Custom;
            btnSetPayment.StyleCustomMode = true;
            btnSetPayment.Symbol = 0;
            btnSetPayment.TabIndex = 140;
            btnSetPayment.Text = "结 帐";
            btnSetPayment.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSetPayment.Click += btnSetPayment_Click;
            // 
            // lblAmount
            // 
            lblAmount.BackColor = Color.White;
            lblAmount.Font = new Font("宋体", 14F, FontStyle.Bold | FontStyle.Strikeout, GraphicsUnit.Point, 134);
            lblAmount.ForeColor = Color.Gray;
            lblAmount.Location = new Point(113, 7);
            lblAmount.Name = "lblAmount";
            lblAmount.Size = new Size(86, 28);
            lblAmount.Style = Sunny.UI.UIStyle.Custom;
            lblAmount.StyleCustomMode = true;
            lblAmount.TabIndex = 10;
            lblAmount.Text = "118.0";
            lblAmount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel1
            // 
            uiLabel1.BackColor = Color.White;
            uiLabel1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel1.ForeColor = Color.Gray;
            uiLabel1.Location = new Point(63, 5);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new Size(56, 32);
            uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            uiLabel1.StyleCustomMode = true;
            uiLabel1.TabIndex = 139;
            uiLabel1.Text = "原价：";
            uiLabel1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnPrintOrdering
            // 
            btnPrintOrdering.BackColor = Color.White;
            btnPrintOrdering.Cursor = Cursors.Hand;
            btnPrintOrdering.FillColor = Color.FromArgb(251, 251, 251);
            btnPrintOrdering.FillColor2 = Color.FromArgb(230, 80, 80);
            btnPrintOrdering.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnPrintOrdering.FillPressColor = Color.FromArgb(184, 64, 64);
            btnPrintOrdering.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnPrintOrdering.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnPrintOrdering.ForeColor = Color.Black;
            btnPrintOrdering.Location = new Point(119, 44);
            btnPrintOrdering.MinimumSize = new Size(1, 1);
            btnPrintOrdering.Name = "btnPrintOrdering";
            btnPrintOrdering.RectColor = Color.LightGray;
            btnPrintOrdering.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnPrintOrdering.RectPressColor = Color.FromArgb(184, 64, 64);
            btnPrintOrdering.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnPrintOrdering.Size = new Size(117, 56);
            btnPrintOrdering.Style = Sunny.UI.UIStyle.Custom;
            btnPrintOrdering.StyleCustomMode = true;
            btnPrintOrdering.Symbol = 0;
            btnPrintOrdering.TabIndex = 2;
            btnPrintOrdering.Text = "预结账单";
            btnPrintOrdering.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnPrintOrdering.Click += btnPrintOrdering_Click;
            // 
            // lblSumQuantity
            // 
            lblSumQuantity.BackColor = Color.White;
            lblSumQuantity.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblSumQuantity.ForeColor = Color.Gray;
            lblSumQuantity.Location = new Point(3, 5);
            lblSumQuantity.Name = "lblSumQuantity";
            lblSumQuantity.Size = new Size(56, 32);
            lblSumQuantity.Style = Sunny.UI.UIStyle.Custom;
            lblSumQuantity.StyleCustomMode = true;
            lblSumQuantity.TabIndex = 8;
            lblSumQuantity.Text = "共4项";
            lblSumQuantity.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnl_left_cmd
            // 
            pnl_left_cmd.Controls.Add(btnChangePrice);
            pnl_left_cmd.Controls.Add(btnRefund);
            pnl_left_cmd.Controls.Add(btnCancel);
            pnl_left_cmd.Controls.Add(btnOrderData);
            pnl_left_cmd.Controls.Add(btnRemoveRow);
            pnl_left_cmd.Controls.Add(btnSetDiscount);
            pnl_left_cmd.Controls.Add(btnPresent);
            pnl_left_cmd.Controls.Add(btnParcel);
            pnl_left_cmd.Controls.Add(btnRowRemark);
            pnl_left_cmd.Controls.Add(pnl_left_number);
            pnl_left_cmd.Controls.Add(btnCutQty);
            pnl_left_cmd.Controls.Add(btnAddQty);
            pnl_left_cmd.Controls.Add(btnSetFeed);
            pnl_left_cmd.Controls.Add(btnSetTask);
            pnl_left_cmd.Dock = DockStyle.Left;
            pnl_left_cmd.FillColor = Color.White;
            pnl_left_cmd.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnl_left_cmd.Location = new Point(400, 52);
            pnl_left_cmd.Margin = new Padding(4, 5, 4, 5);
            pnl_left_cmd.MinimumSize = new Size(1, 1);
            pnl_left_cmd.Name = "pnl_left_cmd";
            pnl_left_cmd.Radius = 9;
            pnl_left_cmd.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            pnl_left_cmd.RectColor = Color.FromArgb(224, 224, 224);
            pnl_left_cmd.RectSides = ToolStripStatusLabelBorderSides.Left;
            pnl_left_cmd.Size = new Size(110, 731);
            pnl_left_cmd.Style = Sunny.UI.UIStyle.Custom;
            pnl_left_cmd.StyleCustomMode = true;
            pnl_left_cmd.TabIndex = 2;
            pnl_left_cmd.Text = null;
            pnl_left_cmd.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnChangePrice
            // 
            btnChangePrice.BackColor = Color.White;
            btnChangePrice.Cursor = Cursors.Hand;
            btnChangePrice.FillColor = Color.FromArgb(255, 205, 100);
            btnChangePrice.FillColor2 = Color.FromArgb(230, 80, 80);
            btnChangePrice.FillDisableColor = Color.White;
            btnChangePrice.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnChangePrice.FillPressColor = Color.FromArgb(184, 64, 64);
            btnChangePrice.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnChangePrice.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnChangePrice.ForeColor = Color.Black;
            btnChangePrice.Location = new Point(11, 372);
            btnChangePrice.MinimumSize = new Size(1, 1);
            btnChangePrice.Name = "btnChangePrice";
            btnChangePrice.RectColor = Color.Silver;
            btnChangePrice.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnChangePrice.RectPressColor = Color.FromArgb(184, 64, 64);
            btnChangePrice.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnChangePrice.Size = new Size(90, 40);
            btnChangePrice.Style = Sunny.UI.UIStyle.Custom;
            btnChangePrice.StyleCustomMode = true;
            btnChangePrice.TabIndex = 17;
            btnChangePrice.Text = "改价";
            btnChangePrice.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnChangePrice.Click += btnChangePrice_Click;
            // 
            // btnRefund
            // 
            btnRefund.BackColor = Color.White;
            btnRefund.Cursor = Cursors.Hand;
            btnRefund.FillColor = Color.FromArgb(255, 205, 100);
            btnRefund.FillColor2 = Color.FromArgb(230, 80, 80);
            btnRefund.FillDisableColor = Color.White;
            btnRefund.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnRefund.FillPressColor = Color.FromArgb(184, 64, 64);
            btnRefund.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnRefund.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnRefund.ForeColor = Color.Black;
            btnRefund.Location = new Point(11, 511);
            btnRefund.MinimumSize = new Size(1, 1);
            btnRefund.Name = "btnRefund";
            btnRefund.RectColor = Color.Silver;
            btnRefund.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnRefund.RectPressColor = Color.FromArgb(184, 64, 64);
            btnRefund.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnRefund.Size = new Size(90, 40);
            btnRefund.Style = Sunny.UI.UIStyle.Custom;
            btnRefund.StyleCustomMode = true;
            btnRefund.TabIndex = 16;
            btnRefund.Text = "退菜";
            btnRefund.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnRefund.Click += btnRefund_Click;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.White;
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.FillColor = Color.FromArgb(255, 205, 100);
            btnCancel.FillColor2 = Color.FromArgb(230, 80, 80);
            btnCancel.FillDisableColor = Color.White;
            btnCancel.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnCancel.FillPressColor = Color.FromArgb(184, 64, 64);
            btnCancel.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnCancel.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCancel.ForeColor = Color.Black;
            btnCancel.Location = new Point(11, 630);
            btnCancel.MinimumSize = new Size(1, 1);
            btnCancel.Name = "btnCancel";
            btnCancel.RectColor = Color.Silver;
            btnCancel.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnCancel.RectPressColor = Color.FromArgb(184, 64, 64);
            btnCancel.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnCancel.Size = new Size(90, 40);
            btnCancel.Style = Sunny.UI.UIStyle.Custom;
            btnCancel.StyleCustomMode = true;
            btnCancel.TabIndex = 15;
            btnCancel.Text = "整单取消";
            btnCancel.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCancel.Visible = false;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOrderData
            // 
            btnOrderData.BackColor = Color.White;
            btnOrderData.Cursor = Cursors.Hand;
            btnOrderData.FillColor = Color.FromArgb(255, 205, 100);
            btnOrderData.FillColor2 = Color.FromArgb(230, 80, 80);
            btnOrderData.FillDisableColor = Color.White;
            btnOrderData.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnOrderData.FillPressColor = Color.FromArgb(184, 64, 64);
            btnOrderData.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnOrderData.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnOrderData.ForeColor = Color.Black;
            btnOrderData.Location = new Point(11, 555);
            btnOrderData.MinimumSize = new Size(1, 1);
            btnOrderData.Name = "btnOrderData";
            btnOrderData.RectColor = Color.Silver;
            btnOrderData.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnOrderData.RectPressColor = Color.FromArgb(184, 64, 64);
            btnOrderData.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnOrderData.Size = new Size(90, 40);
            btnOrderData.Style = Sunny.UI.UIStyle.Custom;
            btnOrderData.StyleCustomMode = true;
            btnOrderData.TabIndex = 12;
            btnOrderData.Text = "菜单详情";
            btnOrderData.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnOrderData.Click += btnOrderData_Click;
            // 
            // btnRemoveRow
            // 
            btnRemoveRow.BackColor = Color.White;
            btnRemoveRow.Cursor = Cursors.Hand;
            btnRemoveRow.FillColor = Color.FromArgb(255, 205, 100);
            btnRemoveRow.FillColor2 = Color.FromArgb(230, 80, 80);
            btnRemoveRow.FillDisableColor = Color.White;
            btnRemoveRow.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnRemoveRow.FillPressColor = Color.FromArgb(184, 64, 64);
            btnRemoveRow.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnRemoveRow.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnRemoveRow.ForeColor = Color.Black;
            btnRemoveRow.Location = new Point(11, 467);
            btnRemoveRow.MinimumSize = new Size(1, 1);
            btnRemoveRow.Name = "btnRemoveRow";
            btnRemoveRow.RectColor = Color.Silver;
            btnRemoveRow.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnRemoveRow.RectPressColor = Color.FromArgb(184, 64, 64);
            btnRemoveRow.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnRemoveRow.Size = new Size(90, 40);
            btnRemoveRow.Style = Sunny.UI.UIStyle.Custom;
            btnRemoveRow.StyleCustomMode = true;
            btnRemoveRow.TabIndex = 10;
            btnRemoveRow.Text = "删除";
            btnRemoveRow.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnRemoveRow.Click += btnRemoveRow_Click;
            // 
            // btnSetDiscount
            // 
            btnSetDiscount.BackColor = Color.White;
            btnSetDiscount.Cursor = Cursors.Hand;
            btnSetDiscount.FillColor = Color.FromArgb(255, 205, 100);
            btnSetDiscount.FillColor2 = Color.FromArgb(230, 80, 80);
            btnSetDiscount.FillDisableColor = Color.White;
            btnSetDiscount.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnSetDiscount.FillPressColor = Color.FromArgb(184, 64, 64);
            btnSetDiscount.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnSetDiscount.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSetDiscount.ForeColor = Color.Black;
            btnSetDiscount.Location = new Point(11, 328);
            btnSetDiscount.MinimumSize = new Size(1, 1);
            btnSetDiscount.Name = "btnSetDiscount";
            btnSetDiscount.RectColor = Color.Silver;
            btnSetDiscount.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnSetDiscount.RectPressColor = Color.FromArgb(184, 64, 64);
            btnSetDiscount.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnSetDiscount.Size = new Size(90, 40);
            btnSetDiscount.Style = Sunny.UI.UIStyle.Custom;
            btnSetDiscount.StyleCustomMode = true;
            btnSetDiscount.TabIndex = 9;
            btnSetDiscount.Text = "打折";
            btnSetDiscount.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSetDiscount.Click += btnSetDiscount_Click;
            // 
            // btnPresent
            // 
            btnPresent.BackColor = Color.White;
            btnPresent.Cursor = Cursors.Hand;
            btnPresent.FillColor = Color.FromArgb(255, 205, 100);
            btnPresent.FillColor2 = Color.FromArgb(230, 80, 80);
            btnPresent.FillDisableColor = Color.White;
            btnPresent.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnPresent.FillPressColor = Color.FromArgb(184, 64, 64);
            btnPresent.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnPresent.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnPresent.ForeColor = Color.Black;
            btnPresent.Location = new Point(11, 423);
            btnPresent.MinimumSize = new Size(1, 1);
            btnPresent.Name = "btnPresent";
            btnPresent.RectColor = Color.Silver;
            btnPresent.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnPresent.RectPressColor = Color.FromArgb(184, 64, 64);
            btnPresent.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnPresent.Size = new Size(90, 40);
            btnPresent.Style = Sunny.UI.UIStyle.Custom;
            btnPresent.StyleCustomMode = true;
            btnPresent.TabIndex = 8;
            btnPresent.Text = "赠菜";
            btnPresent.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnPresent.Click += btnPresent_Click;
            // 
            // btnParcel
            // 
            btnParcel.BackColor = Color.White;
            btnParcel.Cursor = Cursors.Hand;
            btnParcel.FillColor = Color.FromArgb(255, 205, 100);
            btnParcel.FillColor2 = Color.FromArgb(230, 80, 80);
            btnParcel.FillDisableColor = Color.White;
            btnParcel.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnParcel.FillPressColor = Color.FromArgb(184, 64, 64);
            btnParcel.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnParcel.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnParcel.ForeColor = Color.Black;
            btnParcel.Location = new Point(11, 279);
            btnParcel.MinimumSize = new Size(1, 1);
            btnParcel.Name = "btnParcel";
            btnParcel.RectColor = Color.Silver;
            btnParcel.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnParcel.RectPressColor = Color.FromArgb(184, 64, 64);
            btnParcel.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnParcel.Size = new Size(90, 40);
            btnParcel.Style = Sunny.UI.UIStyle.Custom;
            btnParcel.StyleCustomMode = true;
            btnParcel.TabIndex = 7;
            btnParcel.Text = "打包";
            btnParcel.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnParcel.Click += btnParcel_Click;
            // 
            // btnRowRemark
            // 
            btnRowRemark.BackColor = Color.White;
            btnRowRemark.Cursor = Cursors.Hand;
            btnRowRemark.FillColor = Color.FromArgb(255, 205, 100);
            btnRowRemark.FillColor2 = Color.FromArgb(230, 80, 80);
            btnRowRemark.FillDisableColor = Color.White;
            btnRowRemark.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnRowRemark.FillPressColor = Color.FromArgb(184, 64, 64);
            btnRowRemark.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnRowRemark.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnRowRemark.ForeColor = Color.Black;
            btnRowRemark.Location = new Point(11, 236);
            btnRowRemark.MinimumSize = new Size(1, 1);
            btnRowRemark.Name = "btnRowRemark";
            btnRowRemark.RectColor = Color.Silver;
            btnRowRemark.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnRowRemark.RectPressColor = Color.FromArgb(184, 64, 64);
            btnRowRemark.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnRowRemark.Size = new Size(90, 40);
            btnRowRemark.Style = Sunny.UI.UIStyle.Custom;
            btnRowRemark.StyleCustomMode = true;
            btnRowRemark.TabIndex = 6;
            btnRowRemark.Text = "备注";
            btnRowRemark.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnRowRemark.Click += btnRowRemark_Click;
            // 
            // pnl_left_number
            // 
            pnl_left_number.BackColor = Color.White;
            pnl_left_number.BackgroundImage = Properties.Resources.edit;
            pnl_left_number.FillColor = Color.White;
            pnl_left_number.Font = new Font("宋体", 24F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnl_left_number.Location = new Point(11, 50);
            pnl_left_number.Margin = new Padding(4, 5, 4, 5);
            pnl_left_number.MinimumSize = new Size(1, 1);
            pnl_left_number.Name = "pnl_left_number";
            pnl_left_number.Padding = new Padding(4, 0, 0, 0);
            pnl_left_number.Radius = 9;
            pnl_left_number.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            pnl_left_number.RectColor = Color.Silver;
            pnl_left_number.RectSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
            pnl_left_number.Size = new Size(90, 45);
            pnl_left_number.Style = Sunny.UI.UIStyle.Custom;
            pnl_left_number.StyleCustomMode = true;
            pnl_left_number.TabIndex = 5;
            pnl_left_number.Text = "1";
            pnl_left_number.TextAlignment = ContentAlignment.MiddleCenter;
            pnl_left_number.Click += pnl_left_number_Click;
            // 
            // btnCutQty
            // 
            btnCutQty.BackColor = Color.White;
            btnCutQty.Cursor = Cursors.Hand;
            btnCutQty.FillColor = Color.White;
            btnCutQty.FillColor2 = Color.FromArgb(230, 80, 80);
            btnCutQty.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnCutQty.FillPressColor = Color.FromArgb(184, 64, 64);
            btnCutQty.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnCutQty.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCutQty.ForeColor = Color.Black;
            btnCutQty.Location = new Point(11, 95);
            btnCutQty.MinimumSize = new Size(1, 1);
            btnCutQty.Name = "btnCutQty";
            btnCutQty.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftBottom | Sunny.UI.UICornerRadiusSides.RightBottom;
            btnCutQty.RectColor = Color.Silver;
            btnCutQty.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnCutQty.RectPressColor = Color.FromArgb(184, 64, 64);
            btnCutQty.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnCutQty.Size = new Size(90, 46);
            btnCutQty.Style = Sunny.UI.UIStyle.Custom;
            btnCutQty.StyleCustomMode = true;
            btnCutQty.Symbol = 361543;
            btnCutQty.SymbolColor = Color.Black;
            btnCutQty.TabIndex = 4;
            btnCutQty.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCutQty.Click += btnCutQty_Click;
            // 
            // btnAddQty
            // 
            btnAddQty.BackColor = Color.White;
            btnAddQty.Cursor = Cursors.Hand;
            btnAddQty.FillColor = Color.White;
            btnAddQty.FillColor2 = Color.FromArgb(230, 80, 80);
            btnAddQty.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnAddQty.FillPressColor = Color.FromArgb(184, 64, 64);
            btnAddQty.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnAddQty.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnAddQty.ForeColor = Color.Black;
            btnAddQty.Location = new Point(11, 5);
            btnAddQty.MinimumSize = new Size(1, 1);
            btnAddQty.Name = "btnAddQty";
            btnAddQty.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.RightTop;
            btnAddQty.RectColor = Color.Silver;
            btnAddQty.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnAddQty.RectPressColor = Color.FromArgb(184, 64, 64);
            btnAddQty.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnAddQty.Size = new Size(90, 45);
            btnAddQty.Style = Sunny.UI.UIStyle.Custom;
            btnAddQty.StyleCustomMode = true;
            btnAddQty.Symbol = 361544;
            btnAddQty.SymbolColor = Color.Black;
            btnAddQty.TabIndex = 3;
            btnAddQty.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnAddQty.Click += btnAddQty_Click;
            // 
            // btnSetFeed
            // 
            btnSetFeed.BackColor = Color.White;
            btnSetFeed.Cursor = Cursors.Hand;
            btnSetFeed.Enabled = false;
            btnSetFeed.FillColor = Color.FromArgb(255, 205, 100);
            btnSetFeed.FillColor2 = Color.FromArgb(230, 80, 80);
            btnSetFeed.FillDisableColor = Color.White;
            btnSetFeed.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnSetFeed.FillPressColor = Color.FromArgb(184, 64, 64);
            btnSetFeed.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnSetFeed.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSetFeed.ForeColor = Color.Black;
            btnSetFeed.Location = new Point(11, 193);
            btnSetFeed.MinimumSize = new Size(1, 1);
            btnSetFeed.Name = "btnSetFeed";
            btnSetFeed.RectColor = Color.Silver;
            btnSetFeed.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnSetFeed.RectPressColor = Color.FromArgb(184, 64, 64);
            btnSetFeed.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnSetFeed.Size = new Size(90, 40);
            btnSetFeed.Style = Sunny.UI.UIStyle.Custom;
            btnSetFeed.StyleCustomMode = true;
            btnSetFeed.TabIndex = 2;
            btnSetFeed.Text = "加料";
            btnSetFeed.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSetFeed.Click += btnSetFeed_Click;
            // 
            // btnSetTask
            // 
            btnSetTask.BackColor = Color.White;
            btnSetTask.Cursor = Cursors.Hand;
            btnSetTask.FillColor = Color.FromArgb(255, 205, 100);
            btnSetTask.FillColor2 = Color.FromArgb(230, 80, 80);
            btnSetTask.FillDisableColor = Color.White;
            btnSetTask.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnSetTask.FillPressColor = Color.FromArgb(184, 64, 64);
            btnSetTask.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnSetTask.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSetTask.ForeColor = Color.Black;
            btnSetTask.Location = new Point(11, 149);
            btnSetTask.MinimumSize = new Size(1, 1);
            btnSetTask.Name = "btnSetTask";
            btnSetTask.RectColor = Color.Silver;
            btnSetTask.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnSetTask.RectPressColor = Color.FromArgb(184, 64, 64);
            btnSetTask.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnSetTask.Size = new Size(90, 40);
            btnSetTask.Style = Sunny.UI.UIStyle.Custom;
            btnSetTask.StyleCustomMode = true;
            btnSetTask.TabIndex = 1;
            btnSetTask.Text = "做法";
            btnSetTask.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSetTask.Click += btnSetTask_Click;
            // 
            // pnl_center_top_foodtype
            // 
            pnl_center_top_foodtype.Controls.Add(pnl_center_top_foodtype1);
            pnl_center_top_foodtype.Dock = DockStyle.Top;
            pnl_center_top_foodtype.FillColor = Color.FromArgb(8, 12, 16);
            pnl_center_top_foodtype.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnl_center_top_foodtype.Location = new Point(510, 52);
            pnl_center_top_foodtype.Margin = new Padding(4, 5, 4, 5);
            pnl_center_top_foodtype.MinimumSize = new Size(1, 1);
            pnl_center_top_foodtype.Name = "pnl_center_top_foodtype";
            pnl_center_top_foodtype.Padding = new Padding(6, 0, 6, 0);
            pnl_center_top_foodtype.Radius = 10;
            pnl_center_top_foodtype.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop;
            pnl_center_top_foodtype.RectColor = Color.FromArgb(8, 12, 16);
            pnl_center_top_foodtype.RectSides = ToolStripStatusLabelBorderSides.Right;
            pnl_center_top_foodtype.Size = new Size(856, 130);
            pnl_center_top_foodtype.Style = Sunny.UI.UIStyle.Custom;
            pnl_center_top_foodtype.StyleCustomMode = true;
            pnl_center_top_foodtype.TabIndex = 3;
            pnl_center_top_foodtype.Text = null;
            pnl_center_top_foodtype.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // pnl_center_top_foodtype1
            // 
            pnl_center_top_foodtype1.Controls.Add(btnFoodListNext);
            pnl_center_top_foodtype1.Controls.Add(btnFoodListPre);
            pnl_center_top_foodtype1.Controls.Add(btnFoodType_1);
            pnl_center_top_foodtype1.Controls.Add(btnAllType);
            pnl_center_top_foodtype1.Controls.Add(btnFoodTypeNext);
            pnl_center_top_foodtype1.Controls.Add(btnFoodTypePre);
            pnl_center_top_foodtype1.Dock = DockStyle.Fill;
            pnl_center_top_foodtype1.FillColor = Color.White;
            pnl_center_top_foodtype1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnl_center_top_foodtype1.Location = new Point(6, 0);
            pnl_center_top_foodtype1.Margin = new Padding(4, 5, 4, 5);
            pnl_center_top_foodtype1.MinimumSize = new Size(1, 1);
            pnl_center_top_foodtype1.Name = "pnl_center_top_foodtype1";
            pnl_center_top_foodtype1.Padding = new Padding(15, 0, 15, 0);
            pnl_center_top_foodtype1.Radius = 9;
            pnl_center_top_foodtype1.RectColor = Color.FromArgb(224, 224, 224);
            pnl_center_top_foodtype1.RectSides = ToolStripStatusLabelBorderSides.None;
            pnl_center_top_foodtype1.Size = new Size(844, 130);
            pnl_center_top_foodtype1.Style = Sunny.UI.UIStyle.Custom;
            pnl_center_top_foodtype1.StyleCustomMode = true;
            pnl_center_top_foodtype1.TabIndex = 3;
            pnl_center_top_foodtype1.Text = null;
            pnl_center_top_foodtype1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnFoodListNext
            // 
            btnFoodListNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFoodListNext.BackColor = Color.White;
            btnFoodListNext.Cursor = Cursors.Hand;
            btnFoodListNext.Enabled = false;
            btnFoodListNext.FillColor = Color.White;
            btnFoodListNext.FillColor2 = Color.FromArgb(230, 80, 80);
            btnFoodListNext.FillDisableColor = Color.White;
            btnFoodListNext.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnFoodListNext.FillPressColor = Color.FromArgb(184, 64, 64);
            btnFoodListNext.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnFoodListNext.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFoodListNext.ForeColor = Color.Black;
            btnFoodListNext.ForeDisableColor = Color.LightGray;
            btnFoodListNext.Location = new Point(763, 67);
            btnFoodListNext.MinimumSize = new Size(1, 1);
            btnFoodListNext.Name = "btnFoodListNext";
            btnFoodListNext.Radius = 9;
            btnFoodListNext.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            btnFoodListNext.RectColor = Color.LightGray;
            btnFoodListNext.RectDisableColor = Color.FromArgb(224, 224, 224);
            btnFoodListNext.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnFoodListNext.RectPressColor = Color.FromArgb(184, 64, 64);
            btnFoodListNext.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnFoodListNext.Size = new Size(75, 55);
            btnFoodListNext.Style = Sunny.UI.UIStyle.Custom;
            btnFoodListNext.StyleCustomMode = true;
            btnFoodListNext.Symbol = 61518;
            btnFoodListNext.SymbolColor = Color.Black;
            btnFoodListNext.SymbolDisableColor = Color.FromArgb(224, 224, 224);
            btnFoodListNext.TabIndex = 18;
            btnFoodListNext.Tag = "1";
            btnFoodListNext.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFoodListNext.Click += btnFoodListNext_Click;
            // 
            // btnFoodListPre
            // 
            btnFoodListPre.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFoodListPre.BackColor = Color.White;
            btnFoodListPre.Cursor = Cursors.Hand;
            btnFoodListPre.Enabled = false;
            btnFoodListPre.FillColor = Color.White;
            btnFoodListPre.FillColor2 = Color.FromArgb(230, 80, 80);
            btnFoodListPre.FillDisableColor = Color.White;
            btnFoodListPre.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnFoodListPre.FillPressColor = Color.FromArgb(184, 64, 64);
            btnFoodListPre.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnFoodListPre.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFoodListPre.ForeColor = Color.Black;
            btnFoodListPre.ForeDisableColor = Color.LightGray;
            btnFoodListPre.Location = new Point(689, 67);
            btnFoodListPre.MinimumSize = new Size(1, 1);
            btnFoodListPre.Name = "btnFoodListPre";
            btnFoodListPre.Radius = 9;
            btnFoodListPre.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            btnFoodListPre.RectColor = Color.LightGray;
            btnFoodListPre.RectDisableColor = Color.FromArgb(224, 224, 224);
            btnFoodListPre.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnFoodListPre.RectPressColor = Color.FromArgb(184, 64, 64);
            btnFoodListPre.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnFoodListPre.Size = new Size(75, 55);
            btnFoodListPre.Style = Sunny.UI.UIStyle.Custom;
            btnFoodListPre.StyleCustomMode = true;
            btnFoodListPre.Symbol = 61514;
            btnFoodListPre.SymbolColor = Color.Black;
            btnFoodListPre.SymbolDisableColor = Color.FromArgb(224, 224, 224);
            btnFoodListPre.TabIndex = 17;
            btnFoodListPre.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFoodListPre.Click += btnFoodListPre_Click;
            // 
            // btnFoodType_1
            // 
            btnFoodType_1.BackColor = Color.White;
            btnFoodType_1.Cursor = Cursors.Hand;
            btnFoodType_1.FillColor = Color.FromArgb(224, 224, 224);
            btnFoodType_1.FillColor2 = Color.FromArgb(140, 140, 140);
            btnFoodType_1.FillHoverColor = Color.FromArgb(227, 175, 83);
            btnFoodType_1.FillPressColor = Color.FromArgb(176, 124, 32);
            btnFoodType_1.FillSelectedColor = Color.FromArgb(255, 189, 0);
            btnFoodType_1.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFoodType_1.ForeColor = Color.Black;
            btnFoodType_1.ForeHoverColor = Color.Black;
            btnFoodType_1.ForePressColor = Color.Black;
            btnFoodType_1.ForeSelectedColor = Color.Black;
            btnFoodType_1.Location = new Point(111, 6);
            btnFoodType_1.MinimumSize = new Size(1, 1);
            btnFoodType_1.Name = "btnFoodType_1";
            btnFoodType_1.Radius = 9;
            btnFoodType_1.RectColor = Color.FromArgb(224, 224, 224);
            btnFoodType_1.RectHoverColor = Color.FromArgb(227, 175, 83);
            btnFoodType_1.RectPressColor = Color.FromArgb(176, 124, 32);
            btnFoodType_1.RectSelectedColor = Color.FromArgb(255, 189, 0);
            btnFoodType_1.ShowTips = true;
            btnFoodType_1.Size = new Size(100, 50);
            btnFoodType_1.Style = Sunny.UI.UIStyle.Custom;
            btnFoodType_1.StyleCustomMode = true;
            btnFoodType_1.TabIndex = 14;
            btnFoodType_1.Text = "本店招牌";
            btnFoodType_1.TipsFont = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFoodType_1.Click += btnFoodType_1_Click;
            // 
            // btnAllType
            // 
            btnAllType.BackColor = Color.White;
            btnAllType.Cursor = Cursors.Hand;
            btnAllType.FillColor = Color.FromArgb(255, 205, 0);
            btnAllType.FillColor2 = Color.FromArgb(220, 155, 40);
            btnAllType.FillHoverColor = Color.FromArgb(227, 175, 83);
            btnAllType.FillPressColor = Color.FromArgb(176, 124, 32);
            btnAllType.FillSelectedColor = Color.FromArgb(176, 124, 32);
            btnAllType.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnAllType.ForeColor = Color.Black;
            btnAllType.Location = new Point(9, 6);
            btnAllType.MinimumSize = new Size(1, 1);
            btnAllType.Name = "btnAllType";
            btnAllType.Radius = 9;
            btnAllType.RectColor = Color.FromArgb(255, 205, 0);
            btnAllType.RectHoverColor = Color.FromArgb(227, 175, 83);
            btnAllType.RectPressColor = Color.FromArgb(176, 124, 32);
            btnAllType.RectSelectedColor = Color.FromArgb(176, 124, 32);
            btnAllType.Size = new Size(100, 50);
            btnAllType.Style = Sunny.UI.UIStyle.Custom;
            btnAllType.StyleCustomMode = true;
            btnAllType.TabIndex = 13;
            btnAllType.Text = "全部";
            btnAllType.TipsColor = Color.FromArgb(255, 205, 0);
            btnAllType.TipsFont = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnAllType.TipsForeColor = Color.Black;
            btnAllType.TipsText = "463";
            btnAllType.Click += btnAllType_Click;
            // 
            // btnFoodTypeNext
            // 
            btnFoodTypeNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFoodTypeNext.BackColor = Color.White;
            btnFoodTypeNext.Cursor = Cursors.Hand;
            btnFoodTypeNext.Enabled = false;
            btnFoodTypeNext.FillColor = Color.White;
            btnFoodTypeNext.FillColor2 = Color.FromArgb(230, 80, 80);
            btnFoodTypeNext.FillDisableColor = Color.White;
            btnFoodTypeNext.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnFoodTypeNext.FillPressColor = Color.FromArgb(184, 64, 64);
            btnFoodTypeNext.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnFoodTypeNext.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFoodTypeNext.ForeColor = Color.Black;
            btnFoodTypeNext.ForeDisableColor = Color.LightGray;
            btnFoodTypeNext.Location = new Point(763, 5);
            btnFoodTypeNext.MinimumSize = new Size(1, 1);
            btnFoodTypeNext.Name = "btnFoodTypeNext";
            btnFoodTypeNext.Radius = 9;
            btnFoodTypeNext.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            btnFoodTypeNext.RectColor = Color.LightGray;
            btnFoodTypeNext.RectDisableColor = Color.FromArgb(224, 224, 224);
            btnFoodTypeNext.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnFoodTypeNext.RectPressColor = Color.FromArgb(184, 64, 64);
            btnFoodTypeNext.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnFoodTypeNext.Size = new Size(75, 55);
            btnFoodTypeNext.Style = Sunny.UI.UIStyle.Custom;
            btnFoodTypeNext.StyleCustomMode = true;
            btnFoodTypeNext.Symbol = 361697;
            btnFoodTypeNext.SymbolColor = Color.Black;
            btnFoodTypeNext.SymbolDisableColor = Color.FromArgb(224, 224, 224);
            btnFoodTypeNext.TabIndex = 12;
            btnFoodTypeNext.Tag = "1";
            btnFoodTypeNext.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFoodTypeNext.Click += btnFoodTypeNext_Click;
            // 
            // btnFoodTypePre
            // 
            btnFoodTypePre.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFoodTypePre.BackColor = Color.White;
            btnFoodTypePre.Cursor = Cursors.Hand;
            btnFoodTypePre.Enabled = false;
            btnFoodTypePre.FillColor = Color.White;
            btnFoodTypePre.FillColor2 = Color.FromArgb(230, 80, 80);
            btnFoodTypePre.FillDisableColor = Color.White;
            btnFoodTypePre.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnFoodTypePre.FillPressColor = Color.FromArgb(184, 64, 64);
            btnFoodTypePre.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnFoodTypePre.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFoodTypePre.ForeColor = Color.Black;
            btnFoodTypePre.ForeDisableColor = Color.LightGray;
            btnFoodTypePre.Location = new Point(689, 5);
            btnFoodTypePre.MinimumSize = new Size(1, 1);
            btnFoodTypePre.Name = "btnFoodTypePre";
            btnFoodTypePre.Radius = 9;
            btnFoodTypePre.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            btnFoodTypePre.RectColor = Color.LightGray;
            btnFoodTypePre.RectDisableColor = Color.FromArgb(224, 224, 224);
            btnFoodTypePre.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnFoodTypePre.RectPressColor = Color.FromArgb(184, 64, 64);
            btnFoodTypePre.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnFoodTypePre.Size = new Size(75, 55);
            btnFoodTypePre.Style = Sunny.UI.UIStyle.Custom;
            btnFoodTypePre.StyleCustomMode = true;
            btnFoodTypePre.Symbol = 361696;
            btnFoodTypePre.SymbolColor = Color.Black;
            btnFoodTypePre.SymbolDisableColor = Color.FromArgb(224, 224, 224);
            btnFoodTypePre.TabIndex = 11;
            btnFoodTypePre.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnFoodTypePre.Click += btnFoodTypePre_Click;
            // 
            // fly_foodlist
            // 
            fly_foodlist.Dock = DockStyle.Fill;
            fly_foodlist.FillColor = Color.FromArgb(8, 12, 16);
            fly_foodlist.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            fly_foodlist.Location = new Point(510, 182);
            fly_foodlist.Margin = new Padding(4, 5, 4, 5);
            fly_foodlist.MinimumSize = new Size(1, 1);
            fly_foodlist.Name = "fly_foodlist";
            fly_foodlist.Padding = new Padding(3, 3, 3, 0);
            fly_foodlist.RectColor = Color.FromArgb(8, 12, 16);
            fly_foodlist.ShowText = false;
            fly_foodlist.Size = new Size(856, 601);
            fly_foodlist.Style = Sunny.UI.UIStyle.Custom;
            fly_foodlist.TabIndex = 4;
            fly_foodlist.Text = "uiFlowLayoutPanel1";
            fly_foodlist.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // FOrdering
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(8, 12, 16);
            ClientSize = new Size(1366, 788);
            Controls.Add(fly_foodlist);
            Controls.Add(pnl_center_top_foodtype);
            Controls.Add(pnl_left_cmd);
            Controls.Add(pnl_left);
            Controls.Add(pnl_top_cmd);
            Controls.Add(pnl_tottom);
            KeyPreview = true;
            Name = "FOrdering";
            Style = Sunny.UI.UIStyle.Custom;
            Text = "Form1";
            ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            ReceiveParams += FOrdering_ReceiveParams;
            Activated += FOrdering_Activated;
            FormClosed += FOrdering_FormClosed;
            Load += FOrdering_Load;
            Shown += Form1_Shown;
            KeyPress += FOrdering_KeyPress;
            pnl_top_cmd.ResumeLayout(false);
            pnl_left.ResumeLayout(false);
            this.pnl_left_top.ResumeLayout(false);
            pnl_left_bottom.ResumeLayout(false);
            pnl_left_bottom.PerformLayout();
            pnl_left_cmd.ResumeLayout(false);
            pnl_center_top_foodtype.ResumeLayout(false);
            pnl_center_top_foodtype1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
