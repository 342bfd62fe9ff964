/*
 * Shows every desk as a clickable tile, marks the current order's desk as the one being operated
 * on, and on confirm moves the order to an empty desk the user picked. The constructor stores the
 * order and operation type. Shown fills the tile list and then the category buttons. A category
 * click rebuilds the tiles through BindTableList, which replaces the shared desks list. A tile
 * click keeps one selection in selectTableItem and restores the previous tile from desks. Confirm
 * runs SetTableTransfer only for TransferOut; it writes the order, prints, refreshes both desks
 * and returns DialogResult.OK.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using static FendaRo.Library.GlobalEnumVars;

namespace FendaRo.App
{
    /// <summary>
    /// 桌台操作-转台-并台-加台
    /// </summary>

    public partial class frmDeskOperate : Sunny.UI.UIForm
    {
        #region 初始化变量

        //桌台信息
        private weldetofoodorderingmaster orderingMaster = null;
        //桌台操作类型
        private int operateType = 0;
        //选择的目标桌台
        UITableItem selectTableItem = null;

        //选择的目标桌台信息
        List<weldetofooddesk> desks = new List<weldetofooddesk>();
        #endregion

        #region 窗体载入&关闭事件

        /// <summary>
        /// BindTableList later compares every desk id with this order's deskId, so the order passed
        /// in is read on each rebuild.
        /// </summary>
        public frmDeskOperate(weldetofoodorderingmaster _orderingMaster, int _operateType)
        {
            this.orderingMaster = _orderingMaster;
            this.operateType = _operateType;
            InitializeComponent();
        }

        //窗体载入时
        private void FTables_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load, so this is applied after frmDeskOperate_Load has set
            // ShowFullScreen.
            this.WindowState = FormWindowState.Maximized;
            // Type 0 and status 0 are the same arguments a click on the All button gives, since
            // its Tag is "0".
            BindTableList(0, 0);

            //桌台分类
            BindTableType();
        }

        #endregion

        #region 绑定桌台-成功

        //动态生成台类型
        private void BindTableTypeBtn(long typeId, string typeName, int index)
        {
            //将第一个按钮匹配上
            if (index == 1)
            {
                // The first category reuses the designer's second button instead of creating one,
                // so its Tag and caption are overwritten.
                btnTableType1.Tag = typeId;
                btnTableType1.Text = typeName;
            }
            else
            {
                Sunny.UI.UIButton button = new Sunny.UI.UIButton();
                button.Name = "btnTableType_" + typeId;
                button.Tag = typeId;
                button.Parent = pnlTeskType;
                // Buttons are placed from btnTableType1: with Left 122 and Width 120, index 2
                // lands at 122+120*1+2=244 and index 3 at 364.
                button.Left = btnTableType1.Left + btnTableType1.Width * (index - 1) + 2;
                button.Top = btnTableType1.Top;
                button.Text = typeName;
                button.BackColor = btnTableType1.BackColor;
                button.Cursor = btnTableType1.Cursor;
                button.FillColor = btnTableType1.FillColor;
                button.FillColor2 = btnTableType1.FillColor2;
                button.FillHoverColor = btnTableType1.FillHoverColor;
                button.FillPressColor = btnTableType1.FillPressColor;
                button.FillSelectedColor = btnTableType1.FillSelectedColor;
                button.Font = btnTableType1.Font;
                button.ForeColor = btnTableType1.ForeColor;
                button.ForeHoverColor = btnTableType1.ForeHoverColor;
                button.ForePressColor = btnTableType1.ForePressColor;
                button.ForeSelectedColor = btnTableType1.ForeSelectedColor;
                button.MinimumSize = btnTableType1.MinimumSize;
                button.Radius = btnTableType1.Radius;
                button.RectColor = btnTableType1.RectColor;
                button.RectHoverColor = btnTableType1.RectHoverColor;
                button.RectPressColor = btnTableType1.RectPressColor;
                button.RectSelectedColor = btnTableType1.RectSelectedColor;
                button.Size = btnTableType1.Size;
                button.Style = btnTableType1.Style;
                button.StyleCustomMode = btnTableType1.StyleCustomMode;
                button.TipsFont = btnTableType1.TipsFont;
                // Every category button shares one handler, which reads the type id from Tag.
                button.Click += btnTableTypeAll_Click;
            }
        }

        private void BindTableType()
        {
            var list = new weldetofooddeskcategoryServices().QueryAsync();
            // With no categories the panel keeps only the two designer buttons.
            if (list == null || list.Count == 0)
                return;

            int i = 1;
            // Width grows with the category count: for 3 categories, (120+2)*3+120=486.
            pnlTeskType.Width = (btnTableType1.Width + 2) * list.Count + btnTableTypeAll.Width;
            foreach (weldetofooddeskcategory st in list)
            {
                BindTableTypeBtn(st.id, st.name, i);
                i++;
            }

            pnlTeskType.Refresh();
        }
        #endregion

        #region 绑定桌台元素（GetDeskItemName-UITableItem-btnTable_Click）
        //根据菜单ID生成UIButton按钮名
        private string GetDeskItemName(long sDeskId)
        {
            // Each tile name is built from its desk id, so a given desk always gets the same name.
            return "uiDeskItem_" + sDeskId;
        }

        //还原上一次点击的按钮
        private void RestoreLastDesk()
        {
            try
            {
                if (selectTableItem == null)
                    return;

                // Tag holds the desk id as a string; the saved desk record supplies the status and
                // amount that Item_TableClick overwrote on the tile.
                long selectTableId = CommFunc.ConvertToInt64(selectTableItem.Tag);
                weldetofooddesk selectDesk = this.desks.Find(p => p.id == selectTableId);
                if (selectDesk == null)
                    return;

                //更改桌台状态显示
                selectTableItem.TableStatus = EnumHelper.ToObject<TableStatus>(selectDesk.deskStatus);//直接转换
                selectTableItem.Money = selectDesk.amount;
                selectTableItem.Refresh();
            }
            catch (Exception ex)
            {
                Sunny.UI.UIMessageBox.Show(ex.Message, "系统出错-BindOrdering:", Sunny.UI.UIStyle.Green);
            }
        }

        //绑定桌台列表
        private void BindTableList(long mTableTypeId, int status)
        {
            //绑定所有桌台
            desks = new weldetofooddeskServices().QueryDeskAndStatus(mTableTypeId, status, "", 0);
            Thread.Sleep(100);
            // The panel stays hidden while it is cleared and refilled and is shown again once
            // every tile is added.
            layTestList.Visible = false;
            layTestList.Clear();
            //生成桌面
            foreach (weldetofooddesk item in desks)
            {
                UITableItem tabelItem = new UITableItem()
                {
                    TableName = item.name,
                    Tag = item.id.ToString(),
                    TableStatus = EnumHelper.ToObject<TableStatus>(item.deskStatus),
                    Money = item.amount,
                    Person = item.person + "人",
                    Times = item.timeName
                };
                tabelItem.Name = GetDeskItemName(item.id);

                // The order's own desk is marked TobeOperate and shows the operation description
                // in place of its amount; its desk record also receives operateType.
                if (item.id == orderingMaster.deskId)
                {
                    if (orderingMaster != null)
                        tabelItem.TableName = CommFunc.FormatDeskSpellNumber(item.name, orderingMaster.number);

                    item.operateType = this.operateType;
                    tabelItem.TableStatus = EnumHelper.ToObject<TableStatus>((int)TableStatus.TobeOperate);
                    tabelItem.Money = string.Format("...{0}...", EnumHelper.GetDescByValue<DeskOperate>(this.operateType));
                }

                AddItem(tabelItem);
            }
            layTestList.Visible = true;
        }

        public void AddItem(UITableItem item)
        {
            item.TableClick += new EventHandler(Item_TableClick);
            layTestList.Add(item);
            this.StatusFormStepIt();
        }
        #endregion

        #region 按钮操作

        //点击台面
        private void Item_TableClick(object sender, EventArgs e)
        {
            UITableItem item = (UITableItem)sender;

            //选择的桌台
            long sTableId = CommFunc.ConvertToInt64(item.Tag);

            //开台-空台才能操作
            if (item.TableStatus == TableStatus.Empty)
            {
                //重置上一次选中的桌台状态
                RestoreLastDesk();

                item.TableStatus = EnumHelper.ToObject<TableStatus>((int)TableStatus.TobeOperate);
                // The label always shows the TransferIn description, whatever operateType is.
                item.Money = string.Format("...{0}...", EnumHelper.GetDescByValue<DeskOperate>((int)DeskOperate.TransferIn));
                item.Refresh();

                // Kept so the next click can restore this tile and SetTableTransfer can read the
                // target id.
                this.selectTableItem = item;
            }
            else
            {
                ShowInfoTip("必须选择一个未开台的桌台。", 1000, true);
            }
        }
        //返回上一级页面
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //分类点击事件
        private void btnTableTypeAll_Click(object sender, EventArgs e)
        {
            //设置按 钮状态
            Sunny.UI.UIButton btn = (Sunny.UI.UIButton)sender;
            btn.Selected = true;

            long intTableTypeId = CommFunc.ConvertToInt64(btn.Tag);
            // Status 0 is passed again, so a category filter goes with the same status as the
            // first load.
            BindTableList(intTableTypeId, 0);
        }

        private void btnTableSet_Click(object sender, EventArgs e)
        {
        }

        //全部-空台-已开台
        private void btnAllDesk_Click(object sender, EventArgs e)
        {
            //设置按钮选中状态
            Sunny.UI.UISymbolButton btn = (Sunny.UI.UISymbolButton)sender;
            btn.Selected = true;
            // The button's Tag is read as the desk status to filter by.
            int status = CommFunc.ConvertToInt32(btn.Tag);

            BindTableList(0, status);
        }
        #endregion

        #region Set-转台

        //转台-调换
        private void SetTableTransfer()
        {
            try
            {
                // Without a chosen target nothing is written.
                if (this.selectTableItem == null)
                {
                    Sunny.UI.UIMessageBox.Show("请选择一张要转入的空的桌台", "提示:", Sunny.UI.UIStyle.Green);
                    return;
                }

                //选择的桌台
                long selectTableId = CommFunc.ConvertToInt64(this.selectTableItem.Tag);
                weldetofooddesk selectDesk = this.desks.Find(p => p.id == selectTableId);
                if (selectDesk == null)
                    return;

                // The old desk id is needed for rollback, for the transfer print and for
                // refreshing that desk.
                long orgDeskId = this.orderingMaster.deskId;

                //设置新桌台ID
                this.orderingMaster.deskId = selectDesk.id;
                bool result;
                try
                {
                    // deskId is already changed on the shared order object, so an exception or a
                    // false result below puts the old id back before leaving.
                    result = new weldetofoodorderingmasterServices().Update(this.orderingMaster);
                }
                catch
                {
                    this.orderingMaster.deskId = orgDeskId;
                    throw;
                }
                if (result == false)
                {
                    this.orderingMaster.deskId = orgDeskId;
                    Sunny.UI.UIMessageBox.Show("转台失败。", "提示:", Sunny.UI.UIStyle.Green);
                    return;
                }

                // Printing runs only after the update has succeeded and gets both the moved order
                // and its former desk.
                new weldetofoodorderingServices().SetDeskTransferPrint(this.orderingMaster, orgDeskId);

                //刷新桌台状态
                new weldetofooddesktagServices().UpdateDeskTag(orgDeskId);
                // Both the vacated desk and the new desk are refreshed.
                new weldetofooddesktagServices().UpdateDeskTag(this.orderingMaster.deskId);

                // The caller sees OK only on this path; on any error DialogResult is left
                // unchanged.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Sunny.UI.UIMessageBox.Show(ex.Message, "系统出错-BindOrdering:", Sunny.UI.UIStyle.Green);
            }
        }


       
        #endregion

        #region 窗口操作

        //点确定
        private void btnTableOpt_Click(object sender, EventArgs e)
        {
            //转台
            if (this.operateType == (int)DeskOperate.TransferOut)
            {
                SetTableTransfer();
            }
        }


        private void frmDeskOperate_Load(object sender, EventArgs e)
        {
            // The full-screen setting comes from the global AppConstVars value.
            this.ShowFullScreen = AppConstVars.showFullScreen;

        }

        #endregion
    }
}
