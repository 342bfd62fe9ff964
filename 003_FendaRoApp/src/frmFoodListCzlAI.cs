using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// AI dish list (更多 on the ordering page): the store's dishes for the AI recognition client
    /// (czlai\tofu.exe, GlobalConstVars.AIData), searchable by name or code; 加入订单 adds the
    /// chosen dish to the ordering page's order. 启动识别 starts the recognition program when it
    /// is installed next to the till.
    /// </summary>
    public class frmFoodListCzlAI : UIForm
    {
        private readonly UIDataGridView grid;
        private readonly UITextBox txtKey;

        public frmFoodListCzlAI()
        {
            FormKit.Setup(this, "AI菜品", 760, 560);
            txtKey = FormKit.Field(this, "查找", 44, 60, 300);
            FormKit.Button(this, "查询", 390, 41, (s, e) => LoadList());
            FormKit.Button(this, "启动识别", 500, 41, (s, e) => StartAI(), 120);
            grid = FormKit.Grid(this, 20, 90, 720, 400, "number|编码", "name|菜品", "foodSpecName|规格", "posPrice|售价");
            grid.CellDoubleClick += (s, e) => AddToOrder();
            txtKey.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; LoadList(); } };
            AcceptButton = FormKit.OkCancel(this, (s, e) => AddToOrder(), "加入订单");
            Load += (s, e) => LoadList();
        }

        private void LoadList()
        {
            int count = 0;
            grid.DataSource = new weldetofoodServices().QueryPageAsync(ref count, 1, 500, txtKey.Text.Trim()).ToList();
        }

        private void AddToOrder()
        {
            var food = FormKit.Current<weldetofood>(grid);
            var page = (Owner as FOrdering) ?? Program.frmOrdering;
            if (food == null || page == null) return;
            page.AddDataRow(food.id, 1);
            ShowSuccessTip(food.name + " 已加入订单");
        }

        private void StartAI()
        {
            string exe = Path.Combine(GlobalConstVars.APP_BASEDIRECTORY, GlobalConstVars.AIData.CzlAIPath, GlobalConstVars.AIData.CzlSdkFile);
            if (!File.Exists(exe)) { UIMessageBox.Show("没有安装AI识别程序：" + exe, "系统提示", UIStyle.Orange); return; }
            try
            {
                Process.Start(new ProcessStartInfo(exe) { WorkingDirectory = Path.GetDirectoryName(exe), UseShellExecute = false });
            }
            catch (Exception ex)
            {
                UIMessageBox.Show("AI识别程序启动失败：" + ex.Message, "系统提示", UIStyle.Red);
            }
        }
    }
}
