using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Spec picker for a dish with several specs: one key per spec with its price; on OK
    /// specModel is the chosen spec. When ordering (checkSoldout), specs sold out to zero are
    /// shown disabled; the sold-out editor (false) may pick any spec.
    /// </summary>
    public class frmFoodSpecSelect : UIForm
    {
        public weldetofoodspec specModel;

        public frmFoodSpecSelect(List<weldetofoodspec> specs, weldetofood food, bool checkSoldout = true)
        {
            int rows = (specs.Count + 2) / 3;
            FormKit.Setup(this, "选择规格 - " + food?.name, 520, 110 + rows * 76);
            List<weldetofoodsoldout> soldouts = checkSoldout ? new weldetofoodsoldoutServices().QueryFoodSoldouts() : new List<weldetofoodsoldout>();
            int i = 0;
            foreach (var spec in specs)
            {
                var soldout = soldouts.FirstOrDefault(p => p.foodSpecId == spec.id);
                string text = (string.IsNullOrEmpty(spec.specName) ? "默认" : spec.specName) + "\n￥" + spec.posPrice.ToString("0.##");
                if (soldout != null) text += soldout.soldout <= 0 ? " 已沽清" : " 剩" + soldout.soldout.ToString("0.##");
                var btn = FormKit.Button(this, text, 20 + (i % 3) * 164, 45 + (i / 3) * 76, null, 154, 68);
                btn.Tag = spec;
                btn.Enabled = soldout == null || soldout.soldout > 0;
                btn.Click += (s, e) =>
                {
                    specModel = (weldetofoodspec)((Control)s).Tag;
                    DialogResult = DialogResult.OK;
                };
                i++;
            }
            FormKit.Button(this, "取消", ClientSize.Width - 120, ClientSize.Height - 56, (s, e) => DialogResult = DialogResult.Cancel);
        }
    }
}
