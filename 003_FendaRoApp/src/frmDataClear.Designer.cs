using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    partial class frmDataClear
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            btnExit = new Sunny.UI.UIButton();
            btnSave = new Sunny.UI.UIButton();
            allBillData = new Sunny.UI.UICheckBox();
            uiPanel4 = new Sunny.UI.UIPanel();
            someBillData = new Sunny.UI.UICheckBox();
            startDate = new Sunny.UI.UIDatetimePicker();
            uiPanel4.SuspendLayout();
            pnlList = new Sunny.UI.UIPanel();
            foodTag = new Sunny.UI.UICheckBox();
            grade = new Sunny.UI.UICheckBox();
            depRole = new Sunny.UI.UICheckBox();
            user = new Sunny.UI.UICheckBox();
            userType = new Sunny.UI.UICheckBox();
            foodTask = new Sunny.UI.UICheckBox();
            task = new Sunny.UI.UICheckBox();
            taskType = new Sunny.UI.UICheckBox();
            feed = new Sunny.UI.UICheckBox();
            feedType = new Sunny.UI.UICheckBox();
            deskType = new Sunny.UI.UICheckBox();
            desk = new Sunny.UI.UICheckBox();
            food = new Sunny.UI.UICheckBox();
            foodCategory = new Sunny.UI.UICheckBox();
            allBaseData = new Sunny.UI.UICheckBox();
            btnDelExchange = new Sunny.UI.UIButton();
            pnlList.SuspendLayout();
            SuspendLayout();
            // 
            // btnExit
            // 
            btnExit.BackColor = Color.White;
            btnExit.Cursor = Cursors.Hand;
            btnExit.FillColor = Color.White;
            btnExit.FillColor2 = Color.FromArgb(220, 155, 40);
            btnExit.FillHoverColor = Color.FromArgb(227, 175, 83);
            btnExit.FillPressColor = Color.FromArgb(176, 124, 32);
            btnExit.FillSelectedColor = Color.FromArgb(176, 124, 32);
            btnExit.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnExit.ForeColor = Color.Black;
            btnExit.Location = new Point(823, 485);
            btnExit.MinimumSize = new Size(1, 1);
            btnExit.Name = "btnExit";
            btnExit.Radius = 9;
            btnExit.RectColor = Color.Silver;
            btnExit.RectHoverColor = Color.FromArgb(227, 175, 83);
            btnExit.RectPressColor = Color.FromArgb(176, 124, 32);
            btnExit.RectSelectedColor = Color.FromArgb(176, 124, 32);
            btnExit.Size = new Size(131, 48);
            btnExit.Style = Sunny.UI.UIStyle.Custom;
            btnExit.StyleCustomMode = true;
            btnExit.TabIndex = 246;
            btnExit.Text = "退出";
            btnExit.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnExit.Click += btnExit_Click;
            // 
            // btnSave
            // 
            btnSave.BackColor = Color.White;
            btnSave.Cursor = Cursors.Hand;
            btnSave.FillColor = Color.White;
            btnSave.FillColor2 = Color.FromArgb(220, 155, 40);
            btnSave.FillHoverColor = Color.FromArgb(227, 175, 83);
            btnSave.FillPressColor = Color.FromArgb(176, 124, 32);
            btnSave.FillSelectedColor = Color.FromArgb(176, 124, 32);
            btnSave.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSave.ForeColor = Color.Black;
            btnSave.Location = new Point(659, 485);
            btnSave.MinimumSize = new Size(1, 1);
            btnSave.Name = "btnSave";
            btnSave.Radius = 9;
            btnSave.RectColor = Color.Silver;
            btnSave.RectHoverColor = Color.FromArgb(227, 175, 83);
            btnSave.RectPressColor = Color.FromArgb(176, 124, 32);
            btnSave.RectSelectedColor = Color.FromArgb(176, 124, 32);
            btnSave.Size = new Size(146, 48);
            btnSave.Style = Sunny.UI.UIStyle.Custom;
            btnSave.StyleCustomMode = true;
            btnSave.TabIndex = 245;
            btnSave.Text = "清理";
            btnSave.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSave.Click += btnSave_Click;
            // 
            // allBillData
            // 
            allBillData.BackColor = Color.Transparent;
            allBillData.CheckBoxColor = Color.DarkGray;
            allBillData.Cursor = Cursors.Hand;
            allBillData.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            allBillData.ForeColor = Color.Green;
            allBillData.Location = new Point(18, 14);
            allBillData.MinimumSize = new Size(1, 1);
            allBillData.Name = "allBillData";
            allBillData.Size = new Size(152, 29);
            allBillData.Style = Sunny.UI.UIStyle.Custom;
            allBillData.StyleCustomMode = true;
            allBillData.TabIndex = 247;
            allBillData.Text = "所有销售数据";
            // 
            // uiPanel4
            // 
            uiPanel4.Controls.Add(someBillData);
            uiPanel4.Controls.Add(startDate);
            uiPanel4.Controls.Add(allBillData);
            uiPanel4.FillColor = Color.White;
            uiPanel4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiPanel4.Location = new Point(81, 97);
            uiPanel4.Margin = new Padding(4, 5, 4, 5);
            uiPanel4.MinimumSize = new Size(1, 1);
            uiPanel4.Name = "uiPanel4";
            uiPanel4.Padding = new Padding(15, 0, 15, 0);
            uiPanel4.RectColor = Color.FromArgb(224, 224, 224);
            uiPanel4.Size = new Size(895, 60);
            uiPanel4.Style = Sunny.UI.UIStyle.Custom;
            uiPanel4.StyleCustomMode = true;
            uiPanel4.TabIndex = 249;
            uiPanel4.Text = null;
            uiPanel4.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // someBillData
            // 
            someBillData.BackColor = Color.Transparent;
            someBillData.CheckBoxColor = Color.DarkGray;
            someBillData.Cursor = Cursors.Hand;
            someBillData.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            someBillData.ForeColor = Color.Green;
            someBillData.Location = new Point(475, 16);
            someBillData.MinimumSize = new Size(1, 1);
            someBillData.Name = "someBillData";
            someBillData.Size = new Size(152, 29);
            someBillData.Style = Sunny.UI.UIStyle.Custom;
            someBillData.StyleCustomMode = true;
            someBillData.TabIndex = 250;
            someBillData.Text = "之前的销售数据";
            // 
            // startDate
            // 
            startDate.FillColor = Color.White;
            startDate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            startDate.Location = new Point(285, 14);
            startDate.Margin = new Padding(4, 5, 4, 5);
            startDate.MaxLength = 19;
            startDate.MinimumSize = new Size(63, 0);
            startDate.Name = "startDate";
            startDate.Padding = new Padding(0, 0, 30, 2);
            startDate.Size = new Size(187, 33);
            startDate.Style = Sunny.UI.UIStyle.Custom;
            startDate.SymbolDropDown = 61555;
            startDate.SymbolNormal = 61555;
            startDate.TabIndex = 248;
            startDate.Text = "2023-12-22 11:19:10";
            startDate.TextAlignment = ContentAlignment.MiddleLeft;
            startDate.Value = new DateTime(2023, 12, 22, 11, 19, 10, 539);
            startDate.Watermark = "";
            // 
            // pnlList
            // 
            pnlList.Controls.Add(foodTag);
            pnlList.Controls.Add(grade);
            pnlList.Controls.Add(depRole);
            pnlList.Controls.Add(user);
            pnlList.Controls.Add(userType);
            pnlList.Controls.Add(foodTask);
            pnlList.Controls.Add(task);
            pnlList.Controls.Add(taskType);
            pnlList.Controls.Add(feed);
            pnlList.Controls.Add(feedType);
            pnlList.Controls.Add(deskType);
            pnlList.Controls.Add(desk);
            pnlList.Controls.Add(food);
            pnlList.Controls.Add(foodCategory);
            pnlList.FillColor = Color.White;
            pnlList.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnlList.Location = new Point(80, 234);
            pnlList.Margin = new Padding(4, 5, 4, 5);
            pnlList.MinimumSize = new Size(1, 1);
            pnlList.Name = "pnlList";
            pnlList.Padding = new Padding(15, 0, 15, 0);
            pnlList.RectColor = Color.FromArgb(224, 224, 224);
            pnlList.Size = new Size(895, 193);
            pnlList.Style = Sunny.UI.UIStyle.Custom;
            pnlList.StyleCustomMode = true;
            pnlList.TabIndex = 250;
            pnlList.Text = null;
            pnlList.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // foodTag
            // 
            foodTag.BackColor = Color.Transparent;
            foodTag.CheckBoxColor = Color.DarkGray;
            foodTag.Cursor = Cursors.Hand;
            foodTag.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            foodTag.ForeColor = Color.Green;
            foodTag.Location = new Point(530, 121);
            foodTag.MinimumSize = new Size(1, 1);
            foodTag.Name = "foodTag";
            foodTag.Size = new Size(152, 29);
            foodTag.Style = Sunny.UI.UIStyle.Custom;
            foodTag.StyleCustomMode = true;
            foodTag.TabIndex = 263;
            foodTag.Tag = "H";
            foodTag.Text = "属性资料";
            foodTag.Click += foodCategory_CheckedChanged;
            // 
            // grade
            // 
            grade.BackColor = Color.Transparent;
            grade.CheckBoxColor = Color.DarkGray;
            grade.Cursor = Cursors.Hand;
            grade.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            grade.ForeColor = Color.Green;
            grade.Location = new Point(372, 121);
            grade.MinimumSize = new Size(1, 1);
            grade.Name = "grade";
            grade.Size = new Size(152, 29);
            grade.Style = Sunny.UI.UIStyle.Custom;
            grade.StyleCustomMode = true;
            grade.TabIndex = 262;
            grade.Tag = "G";
            grade.Text = "会员等级资料";
            grade.Click += foodCategory_CheckedChanged;
            // 
            // depRole
            // 
            depRole.BackColor = Color.Transparent;
            depRole.CheckBoxColor = Color.DarkGray;
            depRole.Cursor = Cursors.Hand;
            depRole.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            depRole.ForeColor = Color.Green;
            depRole.Location = new Point(194, 121);
            depRole.MinimumSize = new Size(1, 1);
            depRole.Name = "depRole";
            depRole.Size = new Size(152, 29);
            depRole.Style = Sunny.UI.UIStyle.Custom;
            depRole.StyleCustomMode = true;
            depRole.TabIndex = 261;
            depRole.Tag = "F";
            depRole.Text = "会员充值规则";
            depRole.Click += foodCategory_CheckedChanged;
            // 
            // user
            // 
            user.BackColor = Color.Transparent;
            user.CheckBoxColor = Color.DarkGray;
            user.Cursor = Cursors.Hand;
            user.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            user.ForeColor = Color.Green;
            user.Location = new Point(18, 121);
            user.MinimumSize = new Size(1, 1);
            user.Name = "user";
            user.Size = new Size(152, 29);
            user.Style = Sunny.UI.UIStyle.Custom;
            user.StyleCustomMode = true;
            user.TabIndex = 260;
            user.Tag = "E1";
            user.Text = "会员资料";
            user.Click += foodCategory_CheckedChanged;
            // 
            // userType
            // 
            userType.BackColor = Color.Transparent;
            userType.CheckBoxColor = Color.DarkGray;
            userType.Cursor = Cursors.Hand;
            userType.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            userType.ForeColor = Color.Green;
            userType.Location = new Point(722, 68);
            userType.MinimumSize = new Size(1, 1);
            userType.Name = "userType";
            userType.Size = new Size(152, 29);
            userType.Style = Sunny.UI.UIStyle.Custom;
            userType.StyleCustomMode = true;
            userType.TabIndex = 259;
            userType.Tag = "E";
            userType.Text = "会员分类";
            userType.Click += foodCategory_CheckedChanged;
            // 
            // foodTask
            // 
            foodTask.BackColor = Color.Transparent;
            foodTask.CheckBoxColor = Color.DarkGray;
            foodTask.Cursor = Cursors.Hand;
            foodTask.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            foodTask.ForeColor = Color.Green;
            foodTask.Location = new Point(530, 68);
            foodTask.MinimumSize = new Size(1, 1);
            foodTask.Name = "foodTask";
            foodTask.Size = new Size(152, 29);
            foodTask.Style = Sunny.UI.UIStyle.Custom;
            foodTask.StyleCustomMode = true;
            foodTask.TabIndex = 258;
            foodTask.Tag = "A2";
            foodTask.Text = "菜品做法明细";
            foodTask.Click += foodCategory_CheckedChanged;
            // 
            // task
            // 
            task.BackColor = Color.Transparent;
            task.CheckBoxColor = Color.DarkGray;
            task.Cursor = Cursors.Hand;
            task.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            task.ForeColor = Color.Green;
            task.Location = new Point(372, 68);
            task.MinimumSize = new Size(1, 1);
            task.Name = "task";
            task.Size = new Size(152, 29);
            task.Style = Sunny.UI.UIStyle.Custom;
            task.StyleCustomMode = true;
            task.TabIndex = 257;
            task.Tag = "D1";
            task.Text = "做法资料";
            task.Click += foodCategory_CheckedChanged;
            // 
            // taskType
            // 
            taskType.BackColor = Color.Transparent;
            taskType.CheckBoxColor = Color.DarkGray;
            taskType.Cursor = Cursors.Hand;
            taskType.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            taskType.ForeColor = Color.Green;
            taskType.Location = new Point(194, 68);
            taskType.MinimumSize = new Size(1, 1);
            taskType.Name = "taskType";
            taskType.Size = new Size(152, 29);
            taskType.Style = Sunny.UI.UIStyle.Custom;
            taskType.StyleCustomMode = true;
            taskType.TabIndex = 256;
            taskType.Tag = "D";
            taskType.Text = "做法分类";
            taskType.Click += foodCategory_CheckedChanged;
            // 
            // feed
            // 
            feed.BackColor = Color.Transparent;
            feed.CheckBoxColor = Color.DarkGray;
            feed.Cursor = Cursors.Hand;
            feed.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            feed.ForeColor = Color.Green;
            feed.Location = new Point(18, 68);
            feed.MinimumSize = new Size(1, 1);
            feed.Name = "feed";
            feed.Size = new Size(152, 29);
            feed.Style = Sunny.UI.UIStyle.Custom;
            feed.StyleCustomMode = true;
            feed.TabIndex = 255;
            feed.Tag = "C1";
            feed.Text = "加料资料";
            feed.Click += foodCategory_CheckedChanged;
            // 
            // feedType
            // 
            feedType.BackColor = Color.Transparent;
            feedType.CheckBoxColor = Color.DarkGray;
            feedType.Cursor = Cursors.Hand;
            feedType.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            feedType.ForeColor = Color.Green;
            feedType.Location = new Point(722, 16);
            feedType.MinimumSize = new Size(1, 1);
            feedType.Name = "feedType";
            feedType.Size = new Size(152, 29);
            feedType.Style = Sunny.UI.UIStyle.Custom;
            feedType.StyleCustomMode = true;
            feedType.TabIndex = 254;
            feedType.Tag = "C";
            feedType.Text = "加料分类";
            feedType.Click += foodCategory_CheckedChanged;
            // 
            // deskType
            // 
            deskType.BackColor = Color.Transparent;
            deskType.CheckBoxColor = Color.DarkGray;
            deskType.Cursor = Cursors.Hand;
            deskType.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            deskType.ForeColor = Color.Green;
            deskType.Location = new Point(530, 16);
            deskType.MinimumSize = new Size(1, 1);
            deskType.Name = "deskType";
            deskType.Size = new Size(152, 29);
            deskType.Style = Sunny.UI.UIStyle.Custom;
            deskType.StyleCustomMode = true;
            deskType.TabIndex = 253;
            deskType.Tag = "B1";
            deskType.Text = "桌台资料";
            deskType.Click += foodCategory_CheckedChanged;
            // 
            // desk
            // 
            desk.BackColor = Color.Transparent;
            desk.CheckBoxColor = Color.DarkGray;
            desk.Cursor = Cursors.Hand;
            desk.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            desk.ForeColor = Color.Green;
            desk.Location = new Point(372, 16);
            desk.MinimumSize = new Size(1, 1);
            desk.Name = "desk";
            desk.Size = new Size(152, 29);
            desk.Style = Sunny.UI.UIStyle.Custom;
            desk.StyleCustomMode = true;
            desk.TabIndex = 252;
            desk.Tag = "B";
            desk.Text = "桌台分类";
            desk.Click += foodCategory_CheckedChanged;
            // 
            // food
            // 
            food.BackColor = Color.Transparent;
            food.CheckBoxColor = Color.DarkGray;
            food.Cursor = Cursors.Hand;
            food.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            food.ForeColor = Color.Green;
            food.Location = new Point(194, 16);
            food.MinimumSize = new Size(1, 1);
            food.Name = "food";
            food.Size = new Size(152, 29);
            food.Style = Sunny.UI.UIStyle.Custom;
            food.StyleCustomMode = true;
            food.TabIndex = 251;
            food.Tag = "A1";
            food.Text = "菜品资料";
            food.Click += foodCategory_CheckedChanged;
            // 
            // foodCategory
            // 
            foodCategory.BackColor = Color.Transparent;
            foodCategory.CheckBoxColor = Color.DarkGray;
            foodCategory.Cursor = Cursors.Hand;
            foodCategory.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            foodCategory.ForeColor = Color.Green;
            foodCategory.Location = new Point(18, 16);
            foodCategory.MinimumSize = new Size(1, 1);
            foodCategory.Name = "foodCategory";
            foodCategory.Size = new Size(152, 29);
            foodCategory.Style = Sunny.UI.UIStyle.Custom;
            foodCategory.StyleCustomMode = true;
            foodCategory.TabIndex = 250;
            foodCategory.Tag = "A";
            foodCategory.Text = "菜品分类";
            foodCategory.CheckedChanged += foodCategory_CheckedChanged;
            // 
            // allBaseData
            // 
            allBaseData.BackColor = Color.Transparent;
            allBaseData.CheckBoxColor = Color.DarkGray;
            allBaseData.Cursor = Cursors.Hand;
            allBaseData.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            allBaseData.ForeColor = Color.Green;
            allBaseData.Location = new Point(99, 197);
            allBaseData.MinimumSize = new Size(1, 1);
            allBaseData.Name = "allBaseData";
            allBaseData.Size = new Size(152, 29);
            allBaseData.Style = Sunny.UI.UIStyle.Custom;
            allBaseData.StyleCustomMode = true;
            allBaseData.TabIndex = 247;
            allBaseData.Text = "所有基本数据";
            allBaseData.CheckedChanged += allBaseData_CheckedChanged;
            // 
            // btnDelExchange
            // 
            btnDelExchange.BackColor = Color.White;
            btnDelExchange.Cursor = Cursors.Hand;
            btnDelExchange.FillColor = Color.White;
            btnDelExchange.FillColor2 = Color.FromArgb(220, 155, 40);
            btnDelExchange.FillHoverColor = Color.FromArgb(227, 175, 83);
            btnDelExchange.FillPressColor = Color.FromArgb(176, 124, 32);
            btnDelExchange.FillSelectedColor = Color.FromArgb(176, 124, 32);
            btnDelExchange.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDelExchange.ForeColor = Color.Black;
            btnDelExchange.Location = new Point(80, 485);
            btnDelExchange.MinimumSize = new Size(1, 1);
            btnDelExchange.Name = "btnDelExchange";
            btnDelExchange.Radius = 9;
            btnDelExchange.RectColor = Color.Silver;
            btnDelExchange.RectHoverColor = Color.FromArgb(227, 175, 83);
            btnDelExchange.RectPressColor = Color.FromArgb(176, 124, 32);
            btnDelExchange.RectSelectedColor = Color.FromArgb(176, 124, 32);
            btnDelExchange.Size = new Size(146, 48);
            btnDelExchange.Style = Sunny.UI.UIStyle.Custom;
            btnDelExchange.StyleCustomMode = true;
            btnDelExchange.TabIndex = 251;
            btnDelExchange.Text = "清除下载记录";
            btnDelExchange.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDelExchange.Click += btnDelExchange_Click;
            // 
            // frmDataClear
            // 
            BackColor = Color.White;
            ClientSize = new Size(1057, 649);
            Controls.Add(btnDelExchange);
            Controls.Add(pnlList);
            Controls.Add(uiPanel4);
            Controls.Add(allBaseData);
            Controls.Add(btnExit);
            Controls.Add(btnSave);
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDataClear";
            RectColor = Color.FromArgb(64, 64, 64);
            ShowInTaskbar = false;
            Style = Sunny.UI.UIStyle.Custom;
            Text = "数据清理";
            TitleColor = Color.FromArgb(64, 64, 64);
            ZoomScaleRect = new Rectangle(15, 15, 916, 544);
            Load += frmTableOpen_Load;
            uiPanel4.ResumeLayout(false);
            pnlList.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

    }
}
