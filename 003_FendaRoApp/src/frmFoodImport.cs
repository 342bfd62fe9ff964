/*
 * Shows the checked rows of a dish import and, on 导入, sends the usable ones to the back office. A
 * row is usable when its 提示 is empty; usable rows are grouped by the hidden food column into one
 * import record each, whose specs are the group's rows and whose top-level spec name and prices
 * come from the first spec. A failed or throwing call keeps the dialog open, and success closes it
 * with OK. ImportGrid and GoodRows are shared helpers.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Review of a dish import (frmFoodImportSelect): the rows read from the .xls with the check
    /// result in 提示 (rows with a note are shown red and left out). 导入 sends the good rows,
    /// one dish per code and name with its specs, to the back office, which creates them; the
    /// dishes are then pulled into the local tables.
    /// </summary>
    public class frmFoodImport : UIForm
    {
        private readonly DataTable table;

        public frmFoodImport(DataTable dt)
        {
            table = dt;
            FormKit.Setup(this, "菜品导入", 960, 600);
            // The helper columns spec and food are only hidden from view; they stay in the table,
            // where DoImport reads food.
            var grid = ImportGrid(this, table, "spec", "food");
            FormKit.Label(this, $"共 {table.Rows.Count} 行，可导入 {GoodRows(table).Count} 行", 20, ClientSize.Height - 56, 400);
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoImport(), "导入");
        }

        /// <summary>The table in a read-only grid; rows whose 提示 is not empty are shown red.</summary>
        internal static DataGridView ImportGrid(Form form, DataTable dt, params string[] hidden)
        {
            // The grid fills the form below the title and leaves room for the count line and
            // buttons at the bottom.
            var grid = new UIDataGridView
            {
                Location = new Point(20, 45), Size = new Size(form.ClientSize.Width - 40, form.ClientSize.Height - 115), ReadOnly = true,
                AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, DataSource = dt
            };
            // Hiding and colouring wait until binding completes, because columns and rows exist
            // only then; they run again after every rebinding.
            grid.DataBindingComplete += (s, e) =>
            {
                foreach (var name in hidden) if (grid.Columns.Contains(name)) grid.Columns[name].Visible = false;
                // Each row is cast to DataRowView and read by 提示, so the source must be a
                // DataTable with that column.
                foreach (DataGridViewRow row in grid.Rows)
                    if (!string.IsNullOrEmpty(Convert.ToString(((DataRowView)row.DataBoundItem)["提示"]))) row.DefaultCellStyle.ForeColor = Color.Red;
            };
            form.Controls.Add(grid);
            return grid;
        }

        /// <summary>
        /// A null or DBNull 提示 counts as empty, since Convert.ToString gives an empty string for
        /// both.
        /// </summary>
        internal static List<DataRow> GoodRows(DataTable dt) => dt.Rows.Cast<DataRow>().Where(r => string.IsNullOrEmpty(Convert.ToString(r["提示"]))).ToList();

        private void DoImport()
        {
            var rows = GoodRows(table);
            if (rows.Count == 0) { ShowWarningTip("没有可导入的数据"); return; }
            // Example: good rows with food A, A and B give two imports, A with two specs and
            // specFlag true and B with one spec and specFlag false.
            var foods = rows.GroupBy(r => Convert.ToString(r["food"])).Select(g =>
            {
                var first = g.First();
                var specs = g.Select(r => new weldetofoodspec
                {
                    specName = Convert.ToString(r["规格"]),
                    posPrice = CommFunc.ConvertToDecimal(r["销售价"]),
                    vipPrice = CommFunc.ConvertToDecimal(r["会员价"]),
                    corpId = AppConstVars.sysUser.corpId,
                    storeId = AppConstVars.sysUser.storeId,
                }).ToList();
                return new weldetofoodimport
                {
                    corpId = AppConstVars.sysUser.corpId,
                    storeId = AppConstVars.sysUser.storeId,
                    foodTypeName = Convert.ToString(first["菜品分类"]),
                    number = Convert.ToString(first["菜品编码"]),
                    name = Convert.ToString(first["菜品名称"]),
                    departName = Convert.ToString(first["出品部门"]),
                    foodSpecName = specs[0].specName,
                    posPrice = specs[0].posPrice,
                    vipPrice = specs[0].vipPrice,
                    specFlag = specs.Count > 1,
                    businessType = "1",
                    speclist = specs,
                };
            }).ToList();

            string msg = "";
            try
            {
                var res = new PosRemoteServices(AppConstVars.sUrl).DoImportCreateFood(foods, AppConstVars.sysStore, AppConstVars.sysUser, ref msg);
                // A null reply or a non-zero code is a failure; the reply's message is shown, or
                // msg when the reply has none.
                if (res == null || res.code != 0) { UIMessageBox.Show("导入失败：" + (res?.msg ?? msg), "系统提示", UIStyle.Red); return; }
            }
            catch (Exception ex)
            {
                UIMessageBox.Show("导入失败：" + ex.Message, "系统提示", UIStyle.Red);
                return;
            }
            UIMessageBox.Show($"导入成功，共 {foods.Count} 个菜品", "系统提示", UIStyle.Green);
            DialogResult = DialogResult.OK;
        }
    }
}
