/*
 * Shows the store's desks as tiles, filtered by the area chosen in a row of buttons. Loading
 * builds the area buttons and then the tiles; picking an area or refreshing rebuilds the tiles
 * from the desk services. A tile click reads that desk again: a free desk goes through OpenDesk,
 * which needs a current shift and a guest count, and a desk in use is handed to the main window
 * with its order id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using SqlSugar.Extensions;
using Sunny.UI;

namespace FendaRo.App
{
    /// <summary>
    /// 桌台 (FMainWin page 1002): desks by area with their status from the desk services. A free
    /// desk is opened with a guest count; a desk in use goes to its order (FMainWin.ShowOrdering).
    /// </summary>
    public class frmDeskMain : UIPage
    {
        private UIFlowLayoutPanel pnlAreas, pnlDesks;
        private UIPanel pnlTop;
        private UIButton btnHome, btnRefresh;
        private UILabel lblSum;
        /// <summary>Area shown (0: all areas).</summary>
        private long mTypeId = 0;
        private List<weldetofooddesk> desks = new List<weldetofooddesk>();

        public frmDeskMain()
        {
            InitializeComponent();
        }

        private void frmDeskMain_Load(object sender, EventArgs e)
        {
            BindDeskAreas();
            GetDeskStatusList();
        }

        /// <summary>The area buttons: 全部 and one per desk area.</summary>
        private void BindDeskAreas()
        {
            pnlAreas.Clear();
            AddAreaButton("全部", 0);
            foreach (var area in new weldetofooddeskcategoryServices().QueryAsync())
                AddAreaButton(area.name, area.id);
            SetAreaSelected();
        }

        private void AddAreaButton(string name, long typeId)
        {
            // The area id is kept in Tag; SetAreaSelected compares it with mTypeId to colour the
            // chosen button red and the rest blue.
            var btn = new UIButton { Name = "btnArea_" + typeId, Text = name, Tag = typeId, Size = new Size(120, 44), Margin = new Padding(4) };
            btn.Click += (s, e) =>
            {
                mTypeId = typeId;
                SetAreaSelected();
                GetDeskStatusList();
            };
            pnlAreas.Add(btn);
        }

        private void SetAreaSelected()
        {
            foreach (Control c in pnlAreas.Controls)
                if (c is UIButton b) b.FillColor = (long)b.Tag == mTypeId ? Color.FromArgb(230, 80, 80) : Color.FromArgb(80, 160, 255);
        }

        /// <summary>
        /// Reads the desks of the area shown with their status (free, waiting for dishes, waiting for
        /// payment, ...), amount, guests and time, and redraws them.
        /// </summary>
        public void GetDeskStatusList()
        {
            // Each call reads the desks anew and rebuilds every tile, so a status change shows
            // only after this runs.
            desks = new weldetofooddeskServices().QueryDeskAndStatus(mTypeId, 0);
            pnlDesks.SuspendLayout();
            // A copy of the control list is iterated because disposing a control removes it from
            // the panel's collection; the old tiles are disposed rather than just dropped.
            foreach (Control c in pnlDesks.Controls.Cast<Control>().ToList()) c.Dispose();
            pnlDesks.Clear();
            foreach (var desk in desks)
            {
                var item = new UITableItem
                {
                    Name = "desk_" + desk.id,
                    Tag = desk.id,
                    TableName = desk.name,
                    Money = desk.amount ?? "",
                    Person = desk.personName,
                    Margin = new Padding(6)
                };
                item.Times = desk.deskStatus == (int)GlobalEnumVars.TableStatus.Empty ? "" : desk.timeName;
                var status = (GlobalEnumVars.TableStatus)desk.deskStatus;
                // A status with no colour entry on the tile is shown as InUse.
                item.TableStatus = item.Colors.ContainsKey(status) ? status : GlobalEnumVars.TableStatus.InUse;
                item.TableClick += Item_TableClick;
                pnlDesks.Add(item);
            }
            pnlDesks.ResumeLayout();
            // Example: 20 desks with 6 not Empty give 共20台  空台14  使用中6.
            int used = desks.Count(d => d.deskStatus != (int)GlobalEnumVars.TableStatus.Empty);
            lblSum.Text = $"共{desks.Count}台  空台{desks.Count - used}  使用中{used}";
        }

        /// <summary>Back to the start of the list, with the areas read again.</summary>
        public void RestoreDeskList()
        {
            // Area buttons are built only when none exist; otherwise the list just scrolls back to
            // the top.
            if (pnlAreas.Controls.Count == 0) BindDeskAreas();
            pnlDesks.AutoScrollPosition = new Point(0, 0);
        }

        private void Item_TableClick(object sender, EventArgs e)
        {
            var item = (UITableItem)sender;
            long deskId = CommFunc.ConvertToInt64(item.Tag);
            // The desk is read again by id since the tile may be out of date; a missing desk
            // triggers a redraw.
            var desk = new weldetofooddeskServices().QueryDeskStatusById(deskId);
            if (desk == null) { ShowWarningTip("该桌台不存在。"); GetDeskStatusList(); return; }
            if (desk.deskStatus == (int)GlobalEnumVars.TableStatus.Empty)
                OpenDesk(desk);
            else
            {
                var master = new weldetofoodorderingmasterServices().QueryByDeskId(deskId, 0);
                // With no order found for the desk, order id 0 is passed on.
                Program.frmMainWin.ShowOrdering(deskId, master != null ? master.orderId : 0);
            }
        }

        /// <summary>开台: asks the guest count, makes the order of the desk and opens it.</summary>
        public void OpenDesk(weldetofooddesk desk)
        {
            // Without a current shift, GetClassData is called for the user; if classId is still 0
            // afterwards, opening stops without a message.
            if (AppConstVars.classId == 0)
            {
                ProcessUtil.GetClassData(AppConstVars.sysUser.id);
                if (AppConstVars.classId == 0) return;
            }
            int person;
            using (var frm = new frmInputNumber(0, "就餐人数"))
            {
                frm.IsNumber = true;
                // The dialog starts at the desk's seat count, or 1 when manQty can't be read as a
                // number.
                frm.txtNumber.Text = desk.manQty.ObjToInt(1).ToString();
                frm.Owner = Program.frmMainWin;
                if (frm.ShowDialog() != DialogResult.OK) return;
                person = CommFunc.ConvertToInt32(frm.txtNumber.Text);
            }
            if (person <= 0) { ShowWarningTip("就餐人数必须大于0。"); return; }
            var master = new weldetofoodorderingmasterServices().GreateOrderingMaster(AppConstVars.sysUser.storeId, desk.id,
                AppConstVars.sysUser.id, person, "", AppConstVars.classId);
            if (master == null) { ShowErrorTip("开台失败。"); return; }
            // The tiles are redrawn before switching, so the opened desk no longer shows as free
            // on return.
            GetDeskStatusList();
            Program.frmMainWin.ShowOrdering(desk.id, master.orderId);
        }

        private void InitializeComponent()
        {
            pnlTop = new UIPanel();
            pnlAreas = new UIFlowLayoutPanel();
            pnlDesks = new UIFlowLayoutPanel();
            btnHome = new UIButton();
            btnRefresh = new UIButton();
            lblSum = new UILabel();
            SuspendLayout();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 56;
            pnlTop.Controls.Add(pnlAreas);
            pnlTop.Controls.Add(btnRefresh);
            pnlTop.Controls.Add(btnHome);
            pnlAreas.Dock = DockStyle.Fill;
            pnlAreas.WrapContents = false;
            btnHome.Dock = DockStyle.Right;
            btnHome.Width = 100;
            btnHome.Text = "首页";
            btnHome.Click += (s, e) => Program.frmMainWin.ShowNavigation();
            btnRefresh.Dock = DockStyle.Right;
            btnRefresh.Width = 100;
            btnRefresh.Text = "刷新";
            btnRefresh.Click += (s, e) => { BindDeskAreas(); GetDeskStatusList(); };
            pnlDesks.Dock = DockStyle.Fill;
            pnlDesks.Padding = new Padding(10);
            lblSum.Dock = DockStyle.Bottom;
            lblSum.Height = 30;
            Controls.Add(pnlDesks);
            Controls.Add(lblSum);
            Controls.Add(pnlTop);
            Name = "frmDeskMain";
            Text = "桌台";
            Load += frmDeskMain_Load;
            ResumeLayout(false);
        }
    }
}
