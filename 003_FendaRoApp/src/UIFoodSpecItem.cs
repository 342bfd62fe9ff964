/*
 * Edits one food spec as a row of inputs: the constructor copies the given model's default flag,
 * name, three prices and code into the controls, and GetModelValue copies them back. The delete
 * button only raises DeleteSpec, leaving any removal to its handler.
 */
using FendaRo.Model;
using Newtonsoft.Json;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class UIFoodSpecItem : UIUserControl
    {

        public weldetofoodspecPost foodspec { get; set; }

        public int number = 0;

        public UIFoodSpecItem(int _number,weldetofoodspecPost _foodspec)
        {
            this.foodspec = _foodspec;
            InitializeComponent();
            // When the row number passed in is 1, the delete button is hidden, so that row offers
            // no delete.
            if(_number==1)this.btnDelete.Visible = false;
            swhIsDefault.Active = foodspec.isDefault;
            lblSpecName.Text = foodspec.specName.ObjToString();
            txtPosPrice.Text = foodspec.posPrice.ObjToString();
            txtVipPrice.Text = foodspec.vipPrice.ObjToString();
            txtPurPrice.Text = foodspec.purPrice.ObjToString();
            txtCode.Text = foodspec.code.ObjToString();
            lblSpecName.Focus();
        }
        /// <summary>
        ///获取选择信息的内置Model
        /// </summary>
        /// <returns></returns>
        public weldetofoodspecPost GetModelValue()
        {
            // Writes into the same object passed to the constructor and returns it, so any holder
            // of that reference sees the edits.
            foodspec.isDefault = swhIsDefault.Active;
            foodspec.specName = lblSpecName.Text;
            // Price text that can't be converted becomes 0.
            foodspec.posPrice = txtPosPrice.Text.ObjToDecimal(0);
            foodspec.vipPrice = txtVipPrice.Text.ObjToDecimal(0);
            foodspec.purPrice = txtPurPrice.Text.ObjToDecimal(0);
            foodspec.code = txtCode.Text;
            return foodspec;
        }
        public event EventHandler DeleteSpec;
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The sender is this row, so a handler can tell which item was clicked.
            this.DeleteSpec?.Invoke(this, e);
        }
    }
}
